// Stand-in for the update server that the program (CONST.linkXML, .../updateVersionChannelDVBHXH.aspx?t=)
// and the updater (CONST.linkXML, .../DanhSachPhienBan281018.xml) read their version list from, and
// from which the updater downloads the packages. It listens on this machine only and serves what its
// folder holds: each file <version>.zip there is one version. Both addresses answer the UpdateApp XML
// of those versions in ascending order (number, linkUrl, the files in the package, dateModified),
// and /packages/<version>.zip answers the package itself.
// Start: mono UpdateServer.exe <folder> [http://127.0.0.1:8080/]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Ionic.Zip;
using vBHXHUpd;

namespace UpdateServer
{
    static class Program
    {
        static void Main(string[] args)
        {
            string folder = Path.GetFullPath(args.Length > 0 ? args[0] : "versions");
            string prefix = args.Length > 1 ? args[1] : "http://127.0.0.1:8080/";
            Directory.CreateDirectory(folder);
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Console.WriteLine("Update server on " + prefix + " serving " + folder);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    Answer(context.Request.Url.AbsolutePath, context.Response, folder, prefix);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                    context.Response.StatusCode = 500;
                }
                context.Response.Close();
            }
        }

        static void Answer(string path, HttpListenerResponse response, string folder, string prefix)
        {
            string package = Path.Combine(folder, Path.GetFileName(path));
            if (path == "/updatesoftware/updateVersionChannelDVBHXH.aspx" || path == "/DanhSachPhienBan281018.xml")
            {
                response.ContentType = "text/xml; charset=utf-8";
                using (XmlWriter writer = XmlWriter.Create(response.OutputStream, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
                {
                    new XmlSerializer(typeof(UpdateApp)).Serialize(writer, ListVersions(folder, prefix));
                }
            }
            else if (path.StartsWith("/packages/") && path.EndsWith(".zip") && File.Exists(package))
            {
                byte[] bytes = File.ReadAllBytes(package);
                response.ContentType = "application/zip";
                response.ContentLength64 = bytes.Length;
                response.OutputStream.Write(bytes, 0, bytes.Length);
            }
            else
            {
                response.StatusCode = 404;
            }
        }

        static UpdateApp ListVersions(string folder, string prefix)
        {
            List<VersionApp> items = new List<VersionApp>();
            foreach (string file in Directory.GetFiles(folder, "*.zip"))
            {
                Version number;
                if (!Version.TryParse(Path.GetFileNameWithoutExtension(file), out number))
                {
                    continue;
                }
                using (ZipFile zip = ZipFile.Read(file))
                {
                    items.Add(new VersionApp
                    {
                        number = number.ToString(),
                        linkUrl = prefix + "packages/" + Path.GetFileName(file),
                        fileName = zip.Entries.Where(e => !e.IsDirectory).Select(e => e.FileName).ToList(),
                        dateModified = File.GetLastWriteTime(file).ToString("dd/MM/yyyy")
                    });
                }
            }
            return new UpdateApp { item = items.OrderBy(v => new Version(v.number)).ToList() };
        }
    }
}
