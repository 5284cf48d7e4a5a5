/*
 * Encrypts and decrypts strings with AES. Both the key and the IV are derived from a
 * caller-supplied passphrase through PBKDF2 (Rfc2898DeriveBytes), using a salt that Encrypt and
 * Decrypt share. Encrypt turns UTF-16 text into Base64 ciphertext, and Decrypt reverses it, so a
 * round trip needs the same key on both sides. Errors raised during the cipher work are passed to
 * FormatProcess.ShowException instead of being thrown.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace vBHXH.Utils
{
	public class EncryptionHelper
	{
		public static string Encrypt(string clearText, string key)
		{
			string PasswordHash = key;
			// The text is encoded as UTF-16, so Decrypt must decode with Encoding.Unicode too; any
			// other encoding would garble the result.
			byte[] password = Encoding.Unicode.GetBytes(clearText);
			byte[] salt = new byte[] { 0x00, 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08, 0x09, 0x0A, 0x0B, 0x0C };
			using (Aes encryptor = Aes.Create())
			{
				try
				{
					Rfc2898DeriveBytes pdb = new Rfc2898DeriveBytes(PasswordHash, salt);
					using (pdb as IDisposable)
					{
						// The 32-byte key (AES-256) is taken before the 16-byte IV from one
						// derived byte stream, and Decrypt must pull them in the same order to get
						// matching values.
						encryptor.Key = pdb.GetBytes(0x20);
						encryptor.IV = pdb.GetBytes(0x10);
						using (MemoryStream ms = new MemoryStream())
						{
							using (CryptoStream cs = new CryptoStream(ms, encryptor.CreateEncryptor(), CryptoStreamMode.Write))
							{
								cs.Write(password, 0, password.Length);
								// Closing flushes the final padded block into ms, so reading ms
								// before this would lose it.
								cs.Close();
							}
							clearText = Convert.ToBase64String(ms.ToArray());
						}
					}
				}
				catch (Exception ex)
				{
					// On failure the original plaintext is returned unchanged instead of
					// ciphertext.
					FormatProcess.ShowException(ex, false, "");
				}
			}
			return clearText;
		}

		public static string Decrypt(string cipherText, string key)
		{
			string PasswordHash = key;
			// Turns spaces back into '+' signs, since valid Base64 contains no spaces. A malformed
			// Base64 string throws to the caller, because the next line sits outside the try.
			cipherText = cipherText.Replace(" ", "+");
            byte[] cipherBytes = Convert.FromBase64String(cipherText);
            byte[] salt = new byte[] { 0x00, 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08, 0x09, 0x0A, 0x0B, 0x0C };
            using (Aes encryptor = Aes.Create())
            {
                try
                {
                    Rfc2898DeriveBytes pdb = new Rfc2898DeriveBytes(PasswordHash, salt);
                    using (pdb as IDisposable)
                    {
                        encryptor.Key = pdb.GetBytes(0x20);
                        encryptor.IV = pdb.GetBytes(0x10);
                        using (MemoryStream ms = new MemoryStream())
                        {
                            using (CryptoStream cs = new CryptoStream(ms, encryptor.CreateDecryptor(), CryptoStreamMode.Write))
                            {
                                cs.Write(cipherBytes, 0, cipherBytes.Length);
                                cs.Close();
                            }
                            cipherText = Encoding.Unicode.GetString(ms.ToArray());
                        }
                    }
                }
                catch (Exception ex)
                {
                    FormatProcess.ShowException(ex, false, "");
                    // Any decryption failure, such as a key that does not match, yields an empty
                    // string.
                    cipherText = "";
                }
            }
            return cipherText;
        }
	}
}
