using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using iTextSharp.text;
using iTextSharp.text.pdf;
using vBHXHSig;
using Xunit;

namespace vBHXH.Tests.Signing
{
    /// <summary>
    /// vBHXHSig.Signer as the declaration screens use it, with the test certificate that App.config
    /// names (Signing/signing-test.pfx).
    /// </summary>
    public class SignerTests
    {
        private static byte[] MakePdf()
        {
            using (var stream = new MemoryStream())
            {
                var document = new Document(PageSize.A4);
                PdfWriter.GetInstance(document, stream);
                document.Open();
                document.Add(new Paragraph("To khai BHXH"));
                document.Close();
                return stream.ToArray();
            }
        }

        private static bool Verifies(byte[] pdf)
        {
            AcroFields fields = new PdfReader(pdf).AcroFields;
            return fields.GetSignatureNames().Count == 1 && fields.VerifySignature(fields.GetSignatureNames()[0]).Verify();
        }

        [Fact]
        public void SignedPdfVerifiesAndTamperedOneFails()
        {
            var cert = Signer.GetCertificate(IntPtr.Zero);
            byte[] signedBytes = null;

            Assert.True(Signer.SignPdf(cert, MakePdf(), DateTime.Now, ref signedBytes));
            Assert.True(Verifies(signedBytes));

            // A byte of the header's binary comment, which the signature covers.
            signedBytes[10] ^= 1;
            Assert.False(Verifies(signedBytes));
        }

        [Fact]
        public void SignPdfBySerialWritesSignedCopy()
        {
            string source = Path.GetTempFileName(), target = Path.GetTempFileName();
            File.WriteAllBytes(source, MakePdf());
            string serial = Signer.GetCertificate(IntPtr.Zero).SerialNumber;

            Signer.SignPdf(serial, new Dictionary<string, string> { { source, target } });

            Assert.True(Verifies(File.ReadAllBytes(target)));
        }
    }
}
