/*
 * Signs XML documents with an enveloped RSA XML-DSig signature and checks such signatures, using
 * the key XML held in an RsaKeyPair. Both paths convert the XDocument to an XmlDocument. Signing
 * computes a signature over the whole document, appends it inside the root and converts back.
 * Verifying loads the single Signature element and checks it against the pair's public key.
 */
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Xml.Linq;

namespace minenix.Encryption
{
    public class RsaCryptoService
    {
        public RsaKeyPair CreateKeyPair()
        {
            // Generates a fresh 2048-bit key and exports it twice: false gives only the public
            // parameters, true adds the private ones.
            using (var rsaCsp = new RSACryptoServiceProvider(2048))
            {
                var publicKey = rsaCsp.ToXmlString(false);
                var privateKey = rsaCsp.ToXmlString(true);

                return new RsaKeyPair(publicKey, privateKey);
            }
        }

        public XDocument CreateSignedXmlDocument(XDocument unsignedDocument, RsaKeyPair key)
        {
            if (unsignedDocument == null) throw new ArgumentNullException(nameof(unsignedDocument));
            if (key == null) throw new ArgumentNullException(nameof(key));

            // The pair must hold private key XML, and FromXmlString replaces the provider's key
            // with it, so the size passed here does not decide the signing key.
            using (var rsaCsp = new RSACryptoServiceProvider(4096))
            {
                rsaCsp.FromXmlString(key.GetPrivateKeyXml());
                var importDoc = unsignedDocument.ToXmlDocument();
                // Embeds the public key in the signature, but VerifySignedXml does not read it and
                // checks against the supplied key instead.
                KeyInfo keyInfo = CreateKeyInfo(rsaCsp);
                var signedXml = new SignedXml(importDoc)
                {
                    SigningKey = rsaCsp,
                    KeyInfo = keyInfo
                };
                var reference = CreateSignatureXmlReference();
                signedXml.AddReference(reference);
                signedXml.ComputeSignature();
                importDoc.AppendSignature(signedXml);

                return importDoc.ToXDocument();
            }
        }

        public bool VerifySignedXml(XDocument signedDocument, RsaKeyPair key)
        {
            if (signedDocument == null) throw new ArgumentNullException(nameof(signedDocument));
            if (key == null) throw new ArgumentNullException(nameof(key));
            
            using (var rsaCsp = new RSACryptoServiceProvider(4096))
            {
                rsaCsp.FromXmlString(key.GetPublicKeyXml());
                var importDoc = signedDocument.ToXmlDocument();
                var signedXml = importDoc.LoadSignature();
                return signedXml.CheckSignature(rsaCsp);
            }
        }

        private static Reference CreateSignatureXmlReference()
        {
            var reference = new Reference();
            // An empty Uri references the whole document, and the enveloped transform leaves the
            // Signature element out of the digest, so appending it after ComputeSignature does not
            // change what was signed.
            reference.Uri = "";
            var transform = new XmlDsigEnvelopedSignatureTransform();
            reference.AddTransform(transform);
            return reference;
        }

        private static KeyInfo CreateKeyInfo(RSA rsaKey)
        {
            var keyInfo = new KeyInfo();
            keyInfo.AddClause(new RSAKeyValue(rsaKey));
            return keyInfo;
        }
    }
}
