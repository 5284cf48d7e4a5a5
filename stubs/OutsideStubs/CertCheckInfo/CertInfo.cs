// Stand-in for CertCheckInfo, the vendor's certificate check: a certificate is expired outside
// the dates it is valid between.
using System;
using System.Security.Cryptography.X509Certificates;

namespace CertCheckInfo
{
    public class CertInfo
    {
        public static class ExpiredCheck
        {
            public static bool isExpired(X509Certificate2 cert)
            {
                DateTime now = DateTime.Now;
                return now < cert.NotBefore || now > cert.NotAfter;
            }
        }
    }
}
