/*
 * Creates, on first need, the PKCS#12 file the signing tests use: a fresh 2048-bit RSA key with a
 * self-signed certificate valid for about a year, saved at the path and under the password that
 * the tests' App.config gives. Ensure returns at once when the file already exists, and the lock
 * keeps two callers in one process from generating it at the same time.
 */
using System;
using System.IO;
using System.Configuration;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;

namespace vBHXH.Tests.Signing
{
    /// <summary>
    /// The test certificate that the tests' App.config names (SigningCertificatePfx), made by the run and never
    /// shipped: a self-signed key whose subject carries the test company's tax code.
    /// </summary>
    internal static class TestCertificate
    {
        private static readonly object Gate = new object();

        public static void Ensure()
        {
            lock (Gate)
            {
                // The configured path is relative to the folder the test binaries run from.
                string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["SigningCertificatePfx"]);
                // An existing file is kept as it is, so runs after the first sign with the same
                // key.
                if (File.Exists(path))
                    return;
                var generator = new RsaKeyPairGenerator();
                generator.Init(new KeyGenerationParameters(new SecureRandom(), 2048));
                AsymmetricCipherKeyPair keys = generator.GenerateKeyPair();
                var name = new X509Name("CN=vBHXH Test Signer, OU=MST:0100000000");
                var certificate = new X509V3CertificateGenerator();
                // The current UTC ticks give a serial number that differs for each generation.
                certificate.SetSerialNumber(BigInteger.ValueOf(DateTime.UtcNow.Ticks));
                certificate.SetIssuerDN(name);
                certificate.SetSubjectDN(name);
                // Backdated by a day, so the certificate is valid at once even if a clock is
                // slightly behind UTC.
                certificate.SetNotBefore(DateTime.UtcNow.AddDays(-1));
                certificate.SetNotAfter(DateTime.UtcNow.AddYears(1));
                certificate.SetPublicKey(keys.Public);
                var store = new Pkcs12StoreBuilder().Build();
                // Stored under the alias "test" as the private key with a one-certificate chain
                // signed by that same key.
                store.SetKeyEntry("test", new AsymmetricKeyEntry(keys.Private),
                    new[] { new X509CertificateEntry(certificate.Generate(new Asn1SignatureFactory("SHA256WITHRSA", keys.Private))) });
                // Creates the folder of the configured path if it does not exist yet.
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                using (var file = File.Create(path))
                    store.Save(file, ConfigurationManager.AppSettings["SigningCertificatePassword"].ToCharArray(), new SecureRandom());
            }
        }
    }
}
