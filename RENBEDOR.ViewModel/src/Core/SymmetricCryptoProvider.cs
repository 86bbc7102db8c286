/*
 * Adds string extension methods that encrypt text with DES into Base64 and turn such Base64 back
 * into text. Both directions use one key and IV, set once in the static constructor, so Decrypt
 * recovers only strings that Encrypt produced with the same values.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace RENBEDOR.ViewModel.Core
{
    internal static class SymmetricCryptoProvider
    {
        private static readonly byte[] key;

        private static readonly byte[] iv;

        public static string Encrypt(this string text)
        {
            // Null and empty input is returned unchanged, so an empty string round-trips as empty
            // rather than as padded ciphertext.
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }
            else
            {
                using (var symmetricAlgorithm = DES.Create())
                {
                    using (var encryptor = symmetricAlgorithm.CreateEncryptor(key, iv))
                    {
                        // The text is converted to UTF-16 bytes, so Decrypt must decode with
                        // Encoding.Unicode as well.
                        var bytes = Encoding.Unicode.GetBytes(text);

                        return Convert.ToBase64String(encryptor.TransformFinalBlock(bytes, 0, bytes.Length));
                    }
                }
            }
        }

        public static string Decrypt(this string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }
            else
            {
                using (var symmetricAlgorithm = DES.Create())
                {
                    using (var decryptor = symmetricAlgorithm.CreateDecryptor(key, iv))
                    {
                        var bytes = Convert.FromBase64String(text);
                        // Input that is not valid Base64 or was encrypted under other key bytes
                        // fails here with an exception instead of returning text.
                        var innerBytes = decryptor.TransformFinalBlock(bytes, 0, bytes.Length);

                        return Encoding.Unicode.GetString(innerBytes);
                    }
                }
            }
        }

        static SymmetricCryptoProvider()
        {
            key = Encoding.ASCII.GetBytes("KEY_HERE");
            iv = Encoding.ASCII.GetBytes("IV__HERE");
        }
    }
}
