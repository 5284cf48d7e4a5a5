// Stand-in for the BHXH/IVAN gateway: the WCF service of the contract ServiceReference.IServices
// (basicHttpBinding, SOAP 1.1, namespace http://tempuri.org/, one operation Process(token, userId,
// password, serviceId, functionCode, inputParams, fileAttachment, ref outputVal)) that the program
// registers its e-service with, sends declarations to and looks them up on. It is not the real
// gateway: it listens on this machine only and answers each call from what it was sent, kept in
// its folder (Gateway.cs says what each call does). outputVal goes back as an object[] of strings,
// the shape every caller reads. A GET answers 200, so the program's own web check finds it.
// Start: mono GatewayServer.exe <folder> <accounts.json> [http://127.0.0.1:8082/]
// (accounts.json: the sign-in stand-in's accounts, whose passwords ChangePassword changes)
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace GatewayServer
{
    static class Program
    {
        static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        static readonly XNamespace Tempuri = "http://tempuri.org/";
        static readonly XNamespace Arrays = "http://schemas.microsoft.com/2003/10/Serialization/Arrays";
        static readonly XNamespace Xsi = "http://www.w3.org/2001/XMLSchema-instance";
        static readonly XNamespace Xsd = "http://www.w3.org/2001/XMLSchema";

        static void Main(string[] args)
        {
            string folder = Path.GetFullPath(args.Length > 0 ? args[0] : "gateway");
            string accounts = Path.GetFullPath(args.Length > 1 ? args[1] : "accounts.json");
            string prefix = args.Length > 2 ? args[2] : "http://127.0.0.1:8082/";
            var gateway = new Gateway(folder, accounts);
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Console.WriteLine("Gateway on " + prefix + " keeping its state in " + folder + ", accounts of " + accounts);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    if (context.Request.HttpMethod != "POST")
                        Write(context.Response, 200, "text/plain", "vBHXH gateway stand-in");
                    else
                        Write(context.Response, 200, "text/xml; charset=utf-8", Answer(gateway, new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd()));
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                    Write(context.Response, 500, "text/xml; charset=utf-8", new XElement(Soap + "Envelope", new XElement(Soap + "Body",
                        new XElement(Soap + "Fault", new XElement("faultcode", "s:Server"), new XElement("faultstring", ex.Message)))).ToString());
                }
                context.Response.Close();
            }
        }

        static void Write(HttpListenerResponse response, int status, string type, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            response.StatusCode = status;
            response.ContentType = type;
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
        }

        // Reads the Process request, asks the gateway and wraps its reply as ProcessResponse.
        static string Answer(Gateway gateway, string body)
        {
            XElement process = XDocument.Parse(body).Descendants(Tempuri + "Process").First();
            Func<string, string> arg = name => (string)process.Element(Tempuri + name) ?? "";
            string attachment = arg("fileAttachment");
            var call = new Call
            {
                Token = arg("token"), UserId = arg("userId"), Password = arg("password"), ServiceId = arg("serviceId"),
                FunctionCode = arg("functionCode"), Input = arg("inputParams"),
                File = attachment.Length == 0 ? new byte[0] : Convert.FromBase64String(attachment)
            };
            string[] output = gateway.Process(call);
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + call.Token + " / " + call.ServiceId + " / " + call.FunctionCode + " -> " + Shorten(output[0]));
            var outputVal = new XElement(Tempuri + "outputVal", new XAttribute(XNamespace.Xmlns + "a", Arrays), new XAttribute(XNamespace.Xmlns + "i", Xsi),
                new XAttribute(XNamespace.Xmlns + "b", Xsd),
                output.Select(o => new XElement(Arrays + "anyType", new XAttribute(Xsi + "type", "b:string"), o)));
            return new XDocument(new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "s", Soap),
                new XElement(Soap + "Body", new XElement(Tempuri + "ProcessResponse",
                    new XElement(Tempuri + "ProcessResult", output[0].Length > 0 ? "OK" : ""), outputVal)))).ToString(SaveOptions.DisableFormatting);
        }

        static string Shorten(string text)
        {
            text = text.Replace("\n", " ");
            return text.Length > 120 ? text.Substring(0, 120) + "..." : text;
        }
    }

    /// <summary>One Process call: its arguments as the program passes them.</summary>
    class Call
    {
        public string Token, UserId, Password, ServiceId, FunctionCode, Input;
        public byte[] File;
    }
}
