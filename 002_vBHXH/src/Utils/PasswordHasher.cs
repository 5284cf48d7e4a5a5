/*
 * Produces string digests for passwords: an unsalted hex digest of ASCII bytes, random Base64
 * salts, and a salted PBKDF2-SHA256 key. The salted result is deterministic, so the same salt
 * string must be supplied again to reproduce it.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace vBHXH.Utils
{
    public static class PasswordHasher
    {
        public static string GenerateHash(string input)
        {
            using (MD5 md5Hasher = MD5.Create())
            {
                var arrInput = Encoding.ASCII.GetBytes(input);
                var arrOutput = md5Hasher.ComputeHash(arrInput);
                var sb = new StringBuilder();
                // Each of the 16 digest bytes becomes two uppercase hex characters, giving a
                // 32-character string.
                for (int i = 0; i < arrOutput.Length; i++)
                    sb.Append(arrOutput[i].ToString("X2"));

                return sb.ToString();
            }
        }

        public static string GenerateSalt(int size = 32)
        {
            using (var rng = new RNGCryptoServiceProvider())
            {
                // With the default size of 32, the 32 random bytes become a 44-character Base64
                // string.
                var buff = new byte[size];
                rng.GetBytes(buff);
                return Convert.ToBase64String(buff);
            }
        }

        public static string HashPassWithSalt(string password, string salt)
        {
            var passwordBytes = Encoding.UTF8.GetBytes(password);
            var saltBytes = Encoding.UTF8.GetBytes(salt);
            var combinedBytes = new byte[passwordBytes.Length + saltBytes.Length];

            Buffer.BlockCopy(passwordBytes, 0, combinedBytes, 0, passwordBytes.Length);
            Buffer.BlockCopy(saltBytes, 0, combinedBytes, passwordBytes.Length, saltBytes.Length);

            // Runs 100000 PBKDF2 iterations with SHA-256 over the password bytes followed by the
            // salt bytes, and uses the salt's UTF-8 bytes as the PBKDF2 salt; 32 output bytes
            // become 44 Base64 characters.
            using (var pbkdf2 = new Rfc2898DeriveBytes(combinedBytes, saltBytes, 100000, HashAlgorithmName.SHA256))
            {
                var hashBytes = pbkdf2.GetBytes(32);
                return Convert.ToBase64String(hashBytes);
            }
        }
    }
}
