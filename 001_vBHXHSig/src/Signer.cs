using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using iTextSharp.text.pdf;
using iTextSharp.text.pdf.security;

namespace vBHXHSig
{
    /// <summary>
    /// Signs what the declaration screens hand over: PDFs get a detached CMS signature, Office
    /// documents an OPC package signature. The certificate stands where the USB token would: it is
    /// read from the PFX file named by the SigningCertificatePfx setting (password in
    /// SigningCertificatePassword); without that file there is no certificate.
    /// </summary>
    public static class Signer
    {
        /// <summary>
        /// Handle of the active window, which callers pass on as the owner of the certificate choice.
        /// </summary>
        public static int GetForegroundWindow()
        {
            Form form = Form.ActiveForm;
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
        /// Signs every part of each Office document in place and returns the files signed.
        /// </summary>
        public static List<string> SignOfficeDocument(List<string> files, X509Certificate2 cert, DateTime signDate)
        {
            var signedFiles = new List<string>();
            if (cert == null || !cert.HasPrivateKey)
                return signedFiles;
            foreach (string file in files)
            {
                using (Package package = Package.Open(file, FileMode.Open, FileAccess.ReadWrite))
                {
                    var manager = new PackageDigitalSignatureManager(package)
                    {
                        CertificateOption = CertificateEmbeddingOption.InSignaturePart,
                        HashAlgorithm = "http://www.w3.org/2001/04/xmlenc#sha256"
                    };
                    var parts = package.GetParts()
                        .Where(p => !PackUriHelper.IsRelationshipPartUri(p.Uri) && p.Uri != manager.SignatureOrigin)
                        .Select(p => p.Uri).ToList();
                    manager.Sign(parts, cert);
                }
                signedFiles.Add(file);
            }
            return signedFiles;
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
