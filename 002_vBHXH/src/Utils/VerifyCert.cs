/*
 * Looks up a signing certificate by serial number, checks it against a tax code and that serial,
 * and rejects it if it has expired or been revoked. A rejected certificate produces an error
 * dialog and a null return. GetX509Certificate2InWindown calls VerifyCRL only after the tax code
 * and serial match. VerifyCRL builds a chain with online revocation checking and also treats any
 * certificate in the current user's Disallowed store as revoked. Error text travels as a
 * "title;detail" string, which is split on ';' just before display.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace vBHXH.Utils
{
    class VerifyCert
    {

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static System.Security.Cryptography.X509Certificates.X509Certificate2 GetX509Certificate2InWindown(string ma_so_thue, string SoSerialCTS, int type = 1)
        {
            string errmsg = "";
            bool isCertValidate = false;
            // May return null, in which case every check is skipped and control reaches the type
            // check near the end.
            System.Security.Cryptography.X509Certificates.X509Certificate2 encryptCert = vBHXHSig.Signer.GetCertificateNotOpenFormChoose(SoSerialCTS);
            if (encryptCert != null)
            {
                //Thong tin cua nguoi ky gắn với CKS
                String SubjectName = encryptCert.SubjectName.Name;
                // When the subject has no "CN=", no check runs and the certificate is returned
                // exactly as found.
                if (SubjectName != null && SubjectName.Contains("CN="))
                {
                    // Splitting on every comma gives pieces such as " OU=..." with leading spaces,
                    // hence the Trim calls below.
                    List<string> splitSubjectName = SubjectName.Split(',').ToList();

                    // Prefers the OU piece and falls back to the L piece; Contains means any piece
                    // holding the text matches.
                    string TEN_CHCNCC = splitSubjectName.FirstOrDefault(c =>
                   {
                       return c.Trim().Contains("OU=");
                   });

                    if (TEN_CHCNCC == null)
                    {
                        TEN_CHCNCC = splitSubjectName.FirstOrDefault(c =>
                       {
                           return c.Trim().Contains("L=");
                       });
                    }

                    // Starts true, so a subject with neither OU nor L, or without "MST", passes
                    // the tax-code test unchecked.
                    bool isTaxCodeMatch = true;
                    if (!String.IsNullOrEmpty(TEN_CHCNCC))
                    {
                        List<string> temp_info = new List<string>();
                        if (TEN_CHCNCC.Contains("OU="))
                        {
                            temp_info = TEN_CHCNCC.Split(new string[] { "OU=" }, StringSplitOptions.None).ToList();
                        }
                        else if (TEN_CHCNCC.Contains("L="))
                        {
                            temp_info = TEN_CHCNCC.Split(new string[] { "L=" }, StringSplitOptions.None).ToList();
                        }
                        // Only pieces mentioning "MST" are compared. Example: " OU=MST:0101234567"
                        // splits on "OU=" into [" ", "MST:0101234567"], element 1 strips to
                        // "0101234567", and that must equal ma_so_thue exactly.
                        if (TEN_CHCNCC.Contains("MST") && ma_so_thue != temp_info[1].Replace("\"", "").Replace("MST:", "").Replace("MST-", "").Trim())
                        {
                            isTaxCodeMatch = false;
                        }
                    }

                    // The serial comparison is an exact, case-sensitive string match against the
                    // certificate's hex serial.
                    if (isTaxCodeMatch && SoSerialCTS == encryptCert.SerialNumber)
                    {
                        VerifyResult vrf = new VerifyResult();
                        vrf.CertName = encryptCert.SubjectName.Name;
                        vrf.CertName = vrf.CertName + ",SerialNumber=" + encryptCert.SerialNumber + "";

                        // Revocation is computed first, but expiry is tested first, so an expired
                        // certificate always reports expiry.
                        VerifyCert.CertificateStatus statusRevoked = VerifyCert.VerifyCRL(encryptCert);

                        bool isExpried = CertCheckInfo.CertInfo.ExpiredCheck.isExpired(encryptCert);
                        //Dang ky con han hay khong
                        if (isExpried)
                        {
                            vrf.CertExprire = "CTS dang ky da het han";
                            errmsg = "CTS đăng ký đã hết hạn;" + "Ký hồ sơ không thành công!";
                        }
                        //Dang ky bi thu hồi
                        else if (statusRevoked.ToString().Equals("Revoked"))
                        {
                            vrf.CertExprire = "Chữ ký số đã bị thu hồi";
                            errmsg = "Chữ ký số đã bị thu hồi;" + "Ký hồ sơ không thành công!";
                        }
                        else
                        {
                            isCertValidate = true;
                        }
                    }
                    else
                    {
                        // Reached on a tax-code mismatch as well as a serial mismatch.
                        errmsg = "Mã số thuế hoặc serial chữ ký số không hợp lệ;" + "Ký hồ sơ không thành công!";
                    }
                }
            }
            if (!isCertValidate && ConvertProcess.IsNotNullOrEmpty(errmsg))
            {
                // Every message above contains exactly one ';', so index 1 always exists.
                var lstErr = errmsg.Split(';');
                System.Windows.Forms.ZMessageNotify.OkError(lstErr[0], lstErr[1]);
                return null;
            }
            // With type 1 a missing certificate gets a message box; any other type returns null
            // silently.
            if (encryptCert == null && type == 1)
            {
                System.Windows.Forms.MessageBox.Show("Không chọn ký hồ sơ do lỗi kết nối đến CQT hoặc không có chữ ký số hoặc say serial chữ  ký số không hợp lệ", "Ký hồ sơ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }



            return encryptCert;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static VerifyCert.CertificateStatus VerifyCRL(System.Security.Cryptography.X509Certificates.X509Certificate2 _Cert)
        {
            // AllFlags tells the chain to ignore the errors those flags cover, so the revocation
            // results are what decide the outcome.
            System.Security.Cryptography.X509Certificates.X509Chain x509Chain = new System.Security.Cryptography.X509Certificates.X509Chain();
            x509Chain.ChainPolicy.RevocationFlag = System.Security.Cryptography.X509Certificates.X509RevocationFlag.ExcludeRoot;
            x509Chain.ChainPolicy.RevocationMode = System.Security.Cryptography.X509Certificates.X509RevocationMode.Online;
            x509Chain.ChainPolicy.VerificationFlags = System.Security.Cryptography.X509Certificates.X509VerificationFlags.AllFlags;
            x509Chain.ChainPolicy.VerificationTime = DateTime.Now;
            bool buildResult = x509Chain.Build(_Cert);
            // A certificate placed in the current user's Disallowed store counts as revoked below.
            System.Security.Cryptography.X509Certificates.X509Store x509Store = new System.Security.Cryptography.X509Certificates.X509Store(System.Security.Cryptography.X509Certificates.StoreName.Disallowed, System.Security.Cryptography.X509Certificates.StoreLocation.CurrentUser);
            x509Store.Open(System.Security.Cryptography.X509Certificates.OpenFlags.ReadWrite);
            var isSaveCert = x509Store.Certificates.Contains(_Cert);
            x509Store.Close();
            bool certStatusRevoked = false;
            bool certStatusUnknown = false;
            // Status is captured before Reset, which clears the chain's state.
            System.Security.Cryptography.X509Certificates.X509ChainStatus[] x509ChainStatus2 = x509Chain.ChainStatus;
            x509Chain.Reset();
            // Stops at the first Revoked, Cyclic or RevocationStatusUnknown entry, so entry order
            // decides which flag is set.
            for (int i = 0; i < x509ChainStatus2.Length; i++)
            {
                System.Security.Cryptography.X509Certificates.X509ChainStatus x509ChainStatus = x509ChainStatus2[i];
                if (x509ChainStatus.Status == System.Security.Cryptography.X509Certificates.X509ChainStatusFlags.Revoked)
                {
                    certStatusRevoked = true;
                    break;
                }
                if (x509ChainStatus.Status == System.Security.Cryptography.X509Certificates.X509ChainStatusFlags.Cyclic || x509ChainStatus.Status == System.Security.Cryptography.X509Certificates.X509ChainStatusFlags.RevocationStatusUnknown)
                {
                    certStatusUnknown = true;
                    break;
                }
            }
            // Verify uses the default chain policy; if it passes and the certificate is not
            // disallowed, the loop results are ignored.
            if (_Cert.Verify() && !isSaveCert)
            {
                return VerifyCert.CertificateStatus.Good;
            }
            // A chain with no status entries is treated as good.
            if (x509ChainStatus2.Length == 0)
            {
                return VerifyCert.CertificateStatus.Good;
            }
            if (isSaveCert | certStatusRevoked)
            {
                return VerifyCert.CertificateStatus.Revoked;
            }
            if (certStatusUnknown)
            {
                return VerifyCert.CertificateStatus.Unknown;
            }
            // Returned when status entries exist but none is revoked, cyclic or of unknown
            // revocation status.
            return VerifyCert.CertificateStatus.Fail;
        }

        /// <summary>
        /// Result of VerifyCRL; callers in this class act only on Revoked.
        /// </summary>
        public enum CertificateStatus
        {
            Good,
            Revoked,
            Unknown,
            Fail
        }
    }
}
