using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;
using iTextSharp.text.pdf;
using iTextSharp.text.pdf.security;

namespace vBHXHSig
{
    /// <summary>
    /// Signs what the declaration screens hand over: PDFs get a detached CMS signature, Office
    /// documents an OPC package signature (written here: Mono has no PackageDigitalSignatureManager).
    /// The certificate stands where the USB token would: it is read from the PFX file named by the
    /// SigningCertificatePfx setting (password in SigningCertificatePassword); without that file
    /// there is no certificate.
    /// </summary>
    public static class Signer
    {
        /// <summary>
        /// Handle of the active window, which callers pass on as the owner of the certificate choice.
        /// </summary>
        public static int GetForegroundWindow()
        {
            System.Windows.Forms.Form form = System.Windows.Forms.Form.ActiveForm;
            return form == null ? 0 : form.Handle.ToInt32();
        }

        /// <summary>
        /// The signing certificate, or null when none is at hand. One PFX holds one signer, so
        /// there is nothing to choose and the owner window is not needed.
        /// </summary>
        public static X509Certificate2 GetCertificate(IntPtr hwnd)
        {
            return LoadCertificates().FirstOrDefault();
        }

        /// <summary>
        /// The certificate with the given serial number, or null.
        /// </summary>
        public static X509Certificate2 GetCertificateNotOpenFormChoose(string serial)
        {
            return LoadCertificates().FirstOrDefault(c => string.Equals(c.SerialNumber, serial, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Signs the PDF in pdf and hands the signed document back in signedBytes.
        /// </summary>
        public static bool SignPdf(X509Certificate2 cert, byte[] pdf, DateTime signDate, ref byte[] signedBytes)
        {
            if (cert == null || !cert.HasPrivateKey || pdf == null)
                return false;
            using (var output = new MemoryStream())
            {
                PdfStamper stamper = PdfStamper.CreateSignature(new PdfReader(pdf), output, '\0');
                PdfSignatureAppearance appearance = stamper.SignatureAppearance;
                appearance.SignDate = signDate;
                var chain = new[] { new Org.BouncyCastle.X509.X509CertificateParser().ReadCertificate(cert.RawData) };
                MakeSignature.SignDetached(appearance, new X509Certificate2Signature(cert, "SHA-256"), chain, null, null, null, 0, CryptoStandard.Cms);
                signedBytes = output.ToArray();
            }
            return true;
        }

        /// <summary>
        /// Signs each PDF named by a key with the certificate of that serial and writes the signed
        /// copy to the path in its value.
        /// </summary>
        public static void SignPdf(string serial, Dictionary<string, string> files)
        {
            X509Certificate2 cert = GetCertificateNotOpenFormChoose(serial);
            if (cert == null)
                throw new InvalidOperationException("No signing certificate with serial " + serial);
            foreach (var file in files)
            {
                byte[] signedBytes = null;
                if (SignPdf(cert, File.ReadAllBytes(file.Key), DateTime.Now, ref signedBytes))
                    File.WriteAllBytes(file.Value, signedBytes);
            }
        }

        /// <summary>
        /// Signs each Office document in place and returns the files signed.
        /// </summary>
        public static List<string> SignOfficeDocument(List<string> files, X509Certificate2 cert, DateTime signDate)
        {
            var signedFiles = new List<string>();
            if (cert == null || !cert.HasPrivateKey)
                return signedFiles;
            foreach (string file in files)
            {
                using (Package package = Package.Open(file, FileMode.Open, FileAccess.ReadWrite))
                    SignPackage(package, cert, signDate);
                signedFiles.Add(file);
            }
            return signedFiles;
        }

        /// <summary>
        /// An OPC package signature: a manifest of the SHA-256 digests of the package's parts and
        /// the signing time, signed (RSA-SHA256) in a signature part that the signature origin of
        /// the package points at.
        /// </summary>
        private static void SignPackage(Package package, X509Certificate2 cert, DateTime signDate)
        {
            const string dsig = SignedXml.XmlDsigNamespaceUrl, opc = "http://schemas.openxmlformats.org/package/2006/digital-signature";
            var doc = new XmlDocument { PreserveWhitespace = true };
            XmlElement content = doc.CreateElement("Object", dsig);
            XmlElement manifest = (XmlElement)content.AppendChild(doc.CreateElement("Manifest", dsig));
            foreach (PackagePart part in package.GetParts().Where(p => !PackUriHelper.IsRelationshipPartUri(p.Uri) && !p.Uri.ToString().StartsWith("/_xmlsignatures/")).ToList())
            {
                XmlElement reference = (XmlElement)manifest.AppendChild(doc.CreateElement("Reference", dsig));
                reference.SetAttribute("URI", part.Uri + "?ContentType=" + part.ContentType);
                ((XmlElement)reference.AppendChild(doc.CreateElement("DigestMethod", dsig))).SetAttribute("Algorithm", SignedXml.XmlDsigSHA256Url);
                using (Stream stream = part.GetStream(FileMode.Open, FileAccess.Read))
                using (var sha = SHA256.Create())
                    reference.AppendChild(doc.CreateElement("DigestValue", dsig)).InnerText = Convert.ToBase64String(sha.ComputeHash(stream));
            }
            XmlElement property = (XmlElement)content.AppendChild(doc.CreateElement("SignatureProperties", dsig)).AppendChild(doc.CreateElement("SignatureProperty", dsig));
            property.SetAttribute("Id", "idSignatureTime");
            property.SetAttribute("Target", "#idPackageSignature");
            XmlNode time = property.AppendChild(doc.CreateElement("mdssi", "SignatureTime", opc));
            time.AppendChild(doc.CreateElement("mdssi", "Format", opc)).InnerText = "YYYY-MM-DDThh:mm:ssTZD";
            time.AppendChild(doc.CreateElement("mdssi", "Value", opc)).InnerText = signDate.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ssZ");

            var signedXml = new SignedXml(doc) { SigningKey = cert.PrivateKey };
            signedXml.Signature.Id = "idPackageSignature";
            signedXml.SignedInfo.SignatureMethod = SignedXml.XmlDsigRSASHA256Url;
            signedXml.AddObject(new DataObject { Id = "idPackageObject", Data = content.ChildNodes });
            var objectReference = new Reference("#idPackageObject") { Type = "http://www.w3.org/2000/09/xmldsig#Object", DigestMethod = SignedXml.XmlDsigSHA256Url };
            objectReference.AddTransform(new XmlDsigC14NTransform());
            signedXml.AddReference(objectReference);
            signedXml.KeyInfo = new KeyInfo();
            signedXml.KeyInfo.AddClause(new KeyInfoX509Data(cert));
            signedXml.ComputeSignature();

            var originUri = new Uri("/_xmlsignatures/origin.sigs", UriKind.Relative);
            if (!package.PartExists(originUri))
            {
                package.CreatePart(originUri, "application/vnd.openxmlformats-package.digital-signature-origin");
                package.CreateRelationship(originUri, TargetMode.Internal, "http://schemas.openxmlformats.org/package/2006/relationships/digital-signature/origin");
            }
            int n = 1;
            while (package.PartExists(new Uri("/_xmlsignatures/sig" + n + ".xml", UriKind.Relative)))
                n++;
            PackagePart signaturePart = package.CreatePart(new Uri("/_xmlsignatures/sig" + n + ".xml", UriKind.Relative), "application/vnd.openxmlformats-package.digital-signature-xmlsignature+xml");
            using (Stream stream = signaturePart.GetStream(FileMode.Create, FileAccess.Write))
            {
                byte[] xml = Encoding.UTF8.GetBytes(signedXml.GetXml().OuterXml);
                stream.Write(xml, 0, xml.Length);
            }
            package.GetPart(originUri).CreateRelationship(signaturePart.Uri, TargetMode.Internal, "http://schemas.openxmlformats.org/package/2006/relationships/digital-signature/signature");
        }

        private static IEnumerable<X509Certificate2> LoadCertificates()
        {
            string pfx = ConfigurationManager.AppSettings["SigningCertificatePfx"];
            if (string.IsNullOrEmpty(pfx))
                return Enumerable.Empty<X509Certificate2>();
            pfx = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, pfx);
            if (!File.Exists(pfx))
                return Enumerable.Empty<X509Certificate2>();
            var certificates = new X509Certificate2Collection();
            certificates.Import(pfx, ConfigurationManager.AppSettings["SigningCertificatePassword"], X509KeyStorageFlags.DefaultKeySet);
            return certificates.Cast<X509Certificate2>().Where(c => c.HasPrivateKey).ToList();
        }
    }
}
