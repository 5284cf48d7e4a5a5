// Stand-in for SD.Ivan.Signning, the vendor's signing library (IvanCert). The USB token is not
// rebuilt: the certificate comes from the PFX file named by the SigningCertificatePfx setting,
// opened with the password in SigningCertificatePassword.
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;

namespace SD.Ivan.Signning
{
    public static class IvanCert
    {
        /// <summary>The first certificate with a private key in the PFX, or null when there is none (no token).</summary>
        public static X509Certificate2 GetCertificate()
        {
            string pfx = ConfigurationManager.AppSettings["SigningCertificatePfx"];
            if (string.IsNullOrEmpty(pfx))
                return null;
            pfx = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, pfx);
            if (!File.Exists(pfx))
                return null;
            var certificates = new X509Certificate2Collection();
            certificates.Import(pfx, ConfigurationManager.AppSettings["SigningCertificatePassword"], X509KeyStorageFlags.DefaultKeySet);
            return certificates.Cast<X509Certificate2>().FirstOrDefault(c => c.HasPrivateKey);
        }
    }
}
