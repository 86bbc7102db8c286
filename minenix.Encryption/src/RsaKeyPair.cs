/*
 * Holds an RSA key pair as the XML strings that RSACryptoServiceProvider exports, with a required
 * public part and an optional private part. Pairs are built from strings, from two streams, or
 * from a directory holding publicKey.xml and privateKey.xml. Save writes both strings back under
 * those two names. The get methods hand the strings to RsaCryptoService, which imports them for
 * signing and verifying.
 */
using System;
using System.IO;

namespace minenix.Encryption
{
    public class RsaKeyPair
    {
        private const string PublicKeyFilename = "publicKey.xml";
        private const string PrivateKeyFilename = "privateKey.xml";
        /// <summary>
        /// Set once in a constructor: publicKey is never null or whitespace, while privateKey may
        /// be null for a public-only pair.
        /// </summary>
        private readonly string publicKey;
        private readonly string privateKey;
        private Stream PublicKey;
        private Stream PrivateKey;

        public RsaKeyPair(string publicKeyXml)
        {
            if (string.IsNullOrWhiteSpace(publicKeyXml)) throw new ArgumentException("Argument cannot be null or empty.", nameof(publicKeyXml));
            publicKey = publicKeyXml;
        }

        /// <summary>
        /// Only the public part is checked, so a null or empty privateKeyXml is accepted.
        /// </summary>
        internal RsaKeyPair(string publicKeyXml, string privateKeyXml)
        {
            if (string.IsNullOrWhiteSpace(publicKeyXml)) throw new ArgumentException("Argument cannot be null or empty.", nameof(publicKeyXml));
            publicKey = publicKeyXml;
            privateKey = privateKeyXml;
        }
        
        /// <summary>
        /// If publicKey.xml is missing, LoadPublicKey returns null and the constructor throws
        /// ArgumentException. If only privateKey.xml is missing, the pair gets a null private key.
        /// </summary>
        public static RsaKeyPair Load(string path)
        {
            var publicKey = LoadPublicKey(path);
            var privateKey = LoadPrivateKey(path);

            return new RsaKeyPair(publicKey, privateKey);
        }
        
        public static RsaKeyPair LoadOnlyPublic(string path)
        {
            var publicKey = LoadPublicKey(path);

            return new RsaKeyPair(publicKey);
        }
        
        public static RsaKeyPair LoadOnlyPublicFromString(string key)
        {
            return new RsaKeyPair(key);
        }
        
        /// <summary>
        /// Both streams are read to the end and then disposed by their StreamReaders, so callers
        /// cannot reuse them afterwards.
        /// </summary>
        public static RsaKeyPair Load(Stream publicStream, Stream privateStream)
        {
            var publicKey = ReadStream(publicStream);
            var privateKey = ReadStream(privateStream);

            return new RsaKeyPair(publicKey, privateKey);
        }

        public void Save(string path)
        {
            WriteFile(Path.Combine(path, PublicKeyFilename), publicKey);
            WriteFile(Path.Combine(path, PrivateKeyFilename), privateKey);
        }

        private static string LoadPublicKey(string path)
        {
            var publicFilename = Path.Combine(path, PublicKeyFilename);
            if (File.Exists(publicFilename))
            {
                return ReadFile(publicFilename);
            } else
            {
                return null;
            }
        }
        
        private static string LoadPrivateKey(string path)
        {
            var privateFilename = Path.Combine(path, PrivateKeyFilename);
            if (File.Exists(privateFilename))
            {
                return ReadFile(privateFilename);
            }
            else
            {
                return null;
            }
        }

        private static void WriteFile(string path, string data)
        {
            // OpenOrCreate keeps an existing file's contents, so SetLength(0) empties it first.
            // Without this, writing a shorter key over a longer old file would leave the old
            // file's tail after the new text.
            using (var s = File.Open(path, FileMode.OpenOrCreate, FileAccess.Write))
            {
                s.SetLength(0);
                using (var writer = new StreamWriter(s))
                {
                    writer.Write(data);
                    writer.Flush();
                }
            }
        }
        
        private static string ReadFile(string path)
        {
            using (var s = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                using (var reader = new StreamReader(s))
                {
                    return reader.ReadToEnd();
                }
            }
        }
        
        private static string ReadStream(Stream s)
        {
            using (var reader = new StreamReader(s))
            {
                return reader.ReadToEnd();
            }
        }

        public string GetPublicKeyXml()
        {
            return publicKey;
        }

        public string GetPrivateKeyXml()
        {
            return privateKey;
        }
    }
}
