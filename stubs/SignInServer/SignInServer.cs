// Stand-in for the sign-in server that the login form (vBHXH.Frm.DangNhap) asks over REST
// (RestSharpAPI.LoginByRestSharp, POST <Uri>/api/login with {"userName", "passWord"} and the header KeyAPI).
// It is not the real service: it listens on this machine only and knows the accounts in its data file
// (accounts.json: each entry holds "user" and "organization" as the login answer carries them, and
// "passwordHash", the MD5 hex of the password as PasswordHasher.GenerateHash makes it). The client sends
// the hash encrypted with CONST.PrivateKey (EncryptionHelper); the key is this server's third argument.
// A known user with the right password gets {"user": ..., "organization": ...} (Login_BHXH); anything
// else gets 401 and an empty body.
// Start: mono SignInServer.exe [accounts.json] [http://127.0.0.1:8081/] [key]
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json.Linq;

namespace SignInServer
{
    static class Program
    {
        static void Main(string[] args)
        {
            string accounts = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "accounts.json");
            string prefix = args.Length > 1 ? args[1] : "http://127.0.0.1:8081/";
            string key = args.Length > 2 ? args[2] : "<PRIVATE_KEY>";
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Console.WriteLine("Sign-in server on " + prefix + " with the accounts of " + accounts);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                    string answer = context.Request.Url.AbsolutePath == "/api/login" ? Login(JObject.Parse(body), JArray.Parse(File.ReadAllText(accounts)), key) : null;
                    context.Response.StatusCode = answer == null ? 401 : 200;
                    byte[] bytes = Encoding.UTF8.GetBytes(answer ?? "");
                    context.Response.ContentType = "application/json; charset=utf-8";
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                    context.Response.StatusCode = 400;
                }
                context.Response.Close();
            }
        }

        static string Login(JObject request, JArray accounts, string key)
        {
            string userName = (string)request["userName"];
            JObject account = accounts.OfType<JObject>().FirstOrDefault(a => string.Equals((string)a["user"]["user_name"], userName, StringComparison.OrdinalIgnoreCase));
            if (account == null || !string.Equals(Decrypt((string)request["passWord"], key), (string)account["passwordHash"], StringComparison.OrdinalIgnoreCase))
                return null;
            return new JObject { ["user"] = account["user"], ["organization"] = account["organization"] }.ToString();
        }

        // The AES scheme of the program's EncryptionHelper (key and IV derived from the key with a fixed salt).
        static string Decrypt(string cipherText, string key)
        {
            try
            {
                byte[] salt = { 0x00, 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08, 0x09, 0x0A, 0x0B, 0x0C };
                using (Aes aes = Aes.Create())
                using (Rfc2898DeriveBytes pdb = new Rfc2898DeriveBytes(key, salt))
                {
                    aes.Key = pdb.GetBytes(32);
                    aes.IV = pdb.GetBytes(16);
                    byte[] bytes = Convert.FromBase64String(cipherText.Replace(" ", "+"));
                    return Encoding.Unicode.GetString(aes.CreateDecryptor().TransformFinalBlock(bytes, 0, bytes.Length));
                }
            }
            catch (CryptographicException)
            {
                return null;
            }
        }
    }
}
