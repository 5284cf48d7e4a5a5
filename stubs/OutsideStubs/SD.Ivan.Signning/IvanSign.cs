// Stand-in for SD.Ivan.Signning, the vendor's signing library (IvanSign): enveloped XML
// signatures (RSA-SHA256, the certificate in KeyInfo) made with SignedXml.
using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Xml;

namespace SD.Ivan.Signning
{
    public static class IvanSign
    {
        /// <summary>
        /// Signs each XML file in place over the whole document, the signature going into the
        /// first tagToSign element (the root when there is none). Returns the files signed.
        /// </summary>
        public static List<string> SignXML(List<string> files, X509Certificate2 cert, string tagToSign, string name)
        {
            var signed = new List<string>();
            foreach (string file in files)
            {
                var doc = new XmlDocument { PreserveWhitespace = true };
                doc.Load(file);
                XmlNode into = string.IsNullOrEmpty(tagToSign) ? null : doc.GetElementsByTagName(tagToSign)[0];
                Sign(doc, cert, "", into ?? doc.DocumentElement);
                doc.Save(file);
                signed.Add(file);
            }
            return signed;
        }

        /// <summary>
        /// Signs nodeToSign (the whole document when it is the root or null) and puts the signature
        /// into parent (the root when null). Returns the signed XML, or null with "|Error: ..." in err.
        /// </summary>
        public static string SignXmlDvi(XmlDocument doc, X509Certificate2 cert, XmlNode nodeToSign, XmlNode parent, ref string err)
        {
            try
            {
                string uri = "";
                var element = nodeToSign as XmlElement;
                if (element != null && element != doc.DocumentElement)
                {
                    string id = element.GetAttribute("Id");
                    if (id.Length == 0)
                    {
                        id = "Id" + Guid.NewGuid().ToString("N");
                        element.SetAttribute("Id", id);
                    }
                    uri = "#" + id;
                }
                Sign(doc, cert, uri, parent ?? doc.DocumentElement);
                return doc.OuterXml;
            }
            catch (Exception ex)
            {
                err += "|Error: " + ex.Message;
                return null;
            }
        }

        private static void Sign(XmlDocument doc, X509Certificate2 cert, string uri, XmlNode into)
        {
            var signedXml = new SignedXml(doc) { SigningKey = cert.PrivateKey };
            signedXml.SignedInfo.SignatureMethod = "http://www.w3.org/2001/04/xmldsig-more#rsa-sha256";
            var reference = new Reference(uri) { DigestMethod = "http://www.w3.org/2001/04/xmlenc#sha256" };
            reference.AddTransform(new XmlDsigEnvelopedSignatureTransform());
            reference.AddTransform(new XmlDsigC14NTransform());
            signedXml.AddReference(reference);
            var keyInfo = new KeyInfo();
            keyInfo.AddClause(new KeyInfoX509Data(cert));
            signedXml.KeyInfo = keyInfo;
            signedXml.ComputeSignature();
            into.AppendChild(doc.ImportNode(signedXml.GetXml(), true));
        }
    }
}
