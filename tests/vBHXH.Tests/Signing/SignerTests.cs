/*
 * Exercises vBHXHSig.Signer on an in-memory PDF and on a temporary Word package. Each test signs,
 * checks the result with iTextSharp or SignedXml, and the tamper tests then change one byte or the
 * document part and expect the same check to fail. All tests sign with the certificate from
 * Signer.GetCertificate, whose pfx file the constructor creates first through
 * TestCertificate.Ensure. MakePdf and WriteDocumentPart build the inputs; Verifies and
 * OfficeVerifies check the outputs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;
using iTextSharp.text;
using iTextSharp.text.pdf;
using vBHXHSig;
using Xunit;

namespace vBHXH.Tests.Signing
{
    /// <summary>
    /// vBHXHSig.Signer as the declaration screens use it, with the test certificate that App.config
    /// names (Signing/signing-test.pfx, made by the run).
    /// </summary>
    public class SignerTests
    {
        public SignerTests()
        {
            // Runs before every test, so the pfx file exists before any test asks Signer for the
            // certificate.
            TestCertificate.Ensure();
        }

        private static byte[] MakePdf()
        {
            using (var stream = new MemoryStream())
            {
                var document = new Document(PageSize.A4);
                PdfWriter.GetInstance(document, stream);
                document.Open();
                document.Add(new Paragraph("To khai BHXH"));
                // Close must come before ToArray: it writes the rest of the PDF into the stream.
                document.Close();
                return stream.ToArray();
            }
        }

        private static bool Verifies(byte[] pdf)
        {
            AcroFields fields = new PdfReader(pdf).AcroFields;
            // True only for exactly one signature that verifies; a PDF with no signature or with
            // two fails.
            return fields.GetSignatureNames().Count == 1 && fields.VerifySignature(fields.GetSignatureNames()[0]).Verify();
        }

        [Fact]
        public void SignedPdfVerifiesAndTamperedOneFails()
        {
            var cert = Signer.GetCertificate(IntPtr.Zero);
            byte[] signedBytes = null;

            // SignPdf reports success through its return value and hands back the signed file
            // through the ref argument.
            Assert.True(Signer.SignPdf(cert, MakePdf(), DateTime.Now, ref signedBytes));
            Assert.True(Verifies(signedBytes));

            // A byte of the header's binary comment, which the signature covers.
            signedBytes[10] ^= 1;
            // Flipping the low bit of byte 10 changes covered content, so the digest check fails.
            Assert.False(Verifies(signedBytes));
        }

        [Fact]
        public void SignPdfBySerialWritesSignedCopy()
        {
            // GetTempFileName creates both files empty; the signer writes its output into the
            // target.
            string source = Path.GetTempFileName(), target = Path.GetTempFileName();
            File.WriteAllBytes(source, MakePdf());
            string serial = Signer.GetCertificate(IntPtr.Zero).SerialNumber;

            // Each dictionary entry maps a file to sign to the path where the signed copy is
            // written; the certificate is chosen by serial number.
            Signer.SignPdf(serial, new Dictionary<string, string> { { source, target } });

            Assert.True(Verifies(File.ReadAllBytes(target)));
            File.Delete(source);
            File.Delete(target);
        }

        /// <summary>
        /// The main document part; the test creates it, fills it, and rewrites it after signing.
        /// </summary>
        private static readonly Uri DocumentPart = new Uri("/word/document.xml", UriKind.Relative);

        private static void WriteDocumentPart(Package package, string text)
        {
            // FileMode.Create replaces the part's content, which serves for both the first write
            // and the tampering.
            using (Stream stream = package.GetPart(DocumentPart).GetStream(FileMode.Create, FileAccess.Write))
            {
                byte[] bytes = Encoding.UTF8.GetBytes("<w:document xmlns:w=\"http://schemas.openxmlformats.org/wordprocessingml/2006/main\"><w:body><w:p><w:r><w:t>" + text + "</w:t></w:r></w:p></w:body></w:document>");
                stream.Write(bytes, 0, bytes.Length);
            }
        }

        /// <summary>The signature checks out and every part the manifest names still has its digest.</summary>
        private static bool OfficeVerifies(string file)
        {
            using (Package package = Package.Open(file, FileMode.Open, FileAccess.Read))
            {
                var doc = new XmlDocument { PreserveWhitespace = true };
                // The signature part is read from a fixed name, so only that one signature is
                // checked.
                using (Stream stream = package.GetPart(new Uri("/_xmlsignatures/sig1.xml", UriKind.Relative)).GetStream(FileMode.Open, FileAccess.Read))
                    doc.Load(stream);
                var signedXml = new SignedXml(doc);
                signedXml.LoadXml(doc.DocumentElement);
                // With true as the second argument, SignedXml checks the signature against the
                // certificate's key without validating its chain.
                if (!signedXml.CheckSignature(Signer.GetCertificate(IntPtr.Zero), true))
                    return false;
                // Each Reference in the Manifest names a package part; its recorded digest is
                // compared with a fresh SHA-256 of the part as it is now stored, which catches a
                // part changed after signing.
                foreach (XmlElement reference in doc.GetElementsByTagName("Manifest", SignedXml.XmlDsigNamespaceUrl)[0].ChildNodes.OfType<XmlElement>())
                {
                    string uri = reference.GetAttribute("URI");
                    // The reference URI carries a query after '?', such as a content type; the
                    // part name is the text before it.
                    using (Stream stream = package.GetPart(new Uri(uri.Substring(0, uri.IndexOf('?')), UriKind.Relative)).GetStream(FileMode.Open, FileAccess.Read))
                    using (var sha = SHA256.Create())
                        if (Convert.ToBase64String(sha.ComputeHash(stream)) != reference.LastChild.InnerText)
                            return false;
                }
                return true;
            }
        }

        [Fact]
        public void SignedOfficeDocumentVerifiesAndTamperedOneFails()
        {
            // A unique name in the temp folder, deleted at the end of the test.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".docx");
            using (Package package = Package.Open(file, FileMode.Create))
            {
                package.CreatePart(DocumentPart, "application/vnd.openxmlformats-officedocument.wordprocessingml.document.main+xml");
                package.CreateRelationship(DocumentPart, TargetMode.Internal, "http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument");
                WriteDocumentPart(package, "To khai BHXH");
            }

            // Signs the file in place and returns the files it signed.
            var signed = Signer.SignOfficeDocument(new List<string> { file }, Signer.GetCertificate(IntPtr.Zero), DateTime.Now);

            Assert.Equal(new List<string> { file }, signed);
            Assert.True(OfficeVerifies(file));
            // Reopened for writing after signing, so the part's content no longer matches its
            // digest.
            using (Package package = Package.Open(file, FileMode.Open, FileAccess.ReadWrite))
                WriteDocumentPart(package, "To khai da sua");
            Assert.False(OfficeVerifies(file));
            File.Delete(file);
        }
    }
}
