/*
 * Encrypts and decrypts strings with DES through two static entry points, which create an instance
 * and call the private workers with one fixed key. Encryption turns UTF-8 text into Base64
 * ciphertext. Decryption first swaps a token back to "%", then reverses the Base64 and DES steps,
 * so a round trip needs the same key on both sides.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace vBHXH.Utils
{
   public class CryptographyProcess
    {
        #region Process Decrypt & Encrypt

        private string Decrypt(string stringToDecrypt, String sEncryptionKey)
        {
            using (var des = new DESCryptoServiceProvider())
            {
                var encoding = Encoding.UTF8;
                // The key string's UTF-8 bytes serve as both Key and IV, so they must come to
                // exactly 8 bytes, the DES block and key size; any other length makes these
                // setters throw.
                des.Key = encoding.GetBytes(sEncryptionKey);
                des.IV = encoding.GetBytes(sEncryptionKey);

                // Invalid Base64 throws FormatException here, before any decryption runs.
                var inputByteArray = Convert.FromBase64String(stringToDecrypt);
                using (var ms = new MemoryStream())
                {
                    using (var cs = new CryptoStream(ms, des.CreateDecryptor(), CryptoStreamMode.Write))
                    {
                        cs.Write(inputByteArray, 0, inputByteArray.Length);
                        // FlushFinalBlock strips the padding, so the memory stream then holds the
                        // whole plaintext before it is read.
                        cs.FlushFinalBlock();
                        var text = encoding.GetString(ms.ToArray());
                        return text;
                    }
                }
            }
        }

        private string Encrypt(string stringToEncrypt, String sEncryptionKey)
        {
            using (var des = new DESCryptoServiceProvider())
            {
                var encoding = Encoding.UTF8;
                des.Key = encoding.GetBytes(sEncryptionKey);
                des.IV = encoding.GetBytes(sEncryptionKey);

                var inputByteArray = encoding.GetBytes(stringToEncrypt);

                using (var ms = new MemoryStream())
                {
                    using (var cs = new CryptoStream(ms, des.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        cs.Write(inputByteArray, 0, inputByteArray.Length);
                        cs.FlushFinalBlock();
                    }

                    // The crypto stream was disposed above, which finished the final padded block;
                    // ToArray still works on the closed MemoryStream.
                    return Convert.ToBase64String(ms.ToArray());
                }
            }
        }

        #endregion

        /// <summary>
        /// Ma hoa chuoi strQueryString
        /// </summary>
        /// <param name="strQueryString">chuoi de ma hoa</param>
        /// <returns>chuoi da ma hoa</returns>
        public static string EncryptDes(string strQueryString)
        {
            var crypto = new CryptographyProcess();
            return crypto.Encrypt(strQueryString, "KEY_8CHR");
        }

        /// <summary>
        /// Giai ma chuoi strQueryString
        /// </summary>
        /// <param name="strQueryString">chuoi can giai ma</param>
        /// <returns>Chuoi sau khi giai ma</returns>
        public static string DecryptDes(string strQueryString)
        {
            // Each "DE265" becomes "%" before decoding, so the result must be valid Base64 for the
            // next step.
            strQueryString = strQueryString.Replace("DE265", "%");
            var crypto = new CryptographyProcess();
            return crypto.Decrypt(strQueryString, "KEY_8CHR");
        }
    }
}
