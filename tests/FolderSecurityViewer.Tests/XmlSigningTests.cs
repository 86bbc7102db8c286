/*
 * Tests an RSA signing service for XML. A generated key pair signs a document, which verifies with
 * that key and fails once signed content changes. A saved key pair must load back unchanged, and
 * verifying an unsigned document must throw a CryptographicException.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Xml.Linq;
using minenix.Encryption;
using Xunit;

namespace FolderSecurityViewer.Tests
{
    public class XmlSigningTests
    {
        private static readonly XDocument Document = new XDocument(new XElement("licence", new XElement("edition", "Free")));

        [Fact]
        public void SignedDocument_VerifiesWithItsKey_AndFailsAfterAChange()
        {
            var service = new RsaCryptoService();
            var key = service.CreateKeyPair();
            // The public key is imported into a separate provider only to check that the generated
            // key is at least 2048 bits.
            using (var rsa = new RSACryptoServiceProvider())
            {
                rsa.FromXmlString(key.GetPublicKeyXml());
                Assert.True(rsa.KeySize >= 2048);
            }

            var signed = service.CreateSignedXmlDocument(Document, key);
            Assert.True(service.VerifySignedXml(signed, key));

            // Editing a signed element must make verification return false rather than throw.
            signed.Root.Element("edition").Value = "Enterprise";
            Assert.False(service.VerifySignedXml(signed, key));
        }

        [Fact]
        public void SavedKeyPair_LoadsBack()
        {
            var service = new RsaCryptoService();
            var key = service.CreateKeyPair();
            // A GUID-named temporary folder keeps runs apart, and the finally block deletes it
            // recursively.
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            try
            {
                key.Save(folder);

                var loaded = RsaKeyPair.Load(folder);

                Assert.Equal(key.GetPrivateKeyXml(), loaded.GetPrivateKeyXml());
                // Verifying with only the public key proves both halves survived the save and
                // load.
                Assert.True(service.VerifySignedXml(service.CreateSignedXmlDocument(Document, loaded), RsaKeyPair.LoadOnlyPublic(folder)));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void UnsignedDocument_Throws()
        {
            var service = new RsaCryptoService();

            Assert.Throws<CryptographicException>(() => service.VerifySignedXml(Document, service.CreateKeyPair()));
        }
    }
}
