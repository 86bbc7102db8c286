/*
 * Converts between LINQ to XML and XmlDocument so that SignedXml, which works on XmlDocument, can
 * be used. Also attaches or finds the Signature element.
 */
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Xml;
using System.Xml.Linq;

namespace minenix.Encryption
{
    static class XmlDocumentExtensions
    {
        public static XmlDocument ToXmlDocument(this XDocument document)
        {
            // A null XmlResolver stops external resources such as DTDs from being fetched while
            // the document's serialized text is parsed again.
            var doc = new XmlDocument { PreserveWhitespace = false, XmlResolver = null };
            doc.LoadXml(document.ToString(SaveOptions.None));
            return doc;
        }

        public static void AppendSignature(this XmlDocument doc, SignedXml signedXml)
        {
            XmlElement signature = signedXml.GetXml();
            doc.DocumentElement.AppendChild(doc.ImportNode(signature, true));
        }

        public static SignedXml LoadSignature(this XmlDocument doc)
        {
            var signedXml = new SignedXml(doc);
            // Matches elements by qualified name anywhere in the document. Exactly one must be
            // found, so zero, or two or more, throw before any check is made.
            XmlNodeList nodeList = doc.GetElementsByTagName("Signature");
            if (nodeList.Count == 0)
            {
                throw new CryptographicException("Verification failed: No Signature was found in the document.");
            }
            else if (nodeList.Count >= 2)
            {
                throw new CryptographicException("Verification failed: More that one signature was found for the document.");
            }

            signedXml.LoadXml((XmlElement) nodeList[0]);
            return signedXml;
        }

        public static XDocument ToXDocument(this XmlDocument doc)
        {
            using (var ms = new MemoryStream())
            {
                doc.Save(ms);
                ms.Flush();
                // Save leaves the position at the end, so the stream is rewound for XDocument.Load
                // to read from the start.
                ms.Seek(0, SeekOrigin.Begin);
                return XDocument.Load(ms);
            }
        }
    }
}
