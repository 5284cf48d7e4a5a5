/*
 * Appends one semicolon-separated record per call to an "sdlog" file in a given folder. Once that
 * file passes 10000 bytes, it is moved aside before the new record is written.
 */
using System;
using System.IO;

namespace vBHXH.Models
{
    public class BackupLog
    {
        public string PathSave { get; set; }

        public DateTime BackupTime { get; set; }

        public string BackupAccount { get; set; }

        public void WriteLog(string path)
        {
            // Trimming every trailing backslash and then adding one leaves exactly one separator
            // before "sdlog".
            path = path.TrimEnd('\\') + "\\";
            if (!Directory.Exists(path)) Directory.CreateDirectory(path);
            string logFile = path + "sdlog";
            if (File.Exists(logFile))
            {
                var fi = new FileInfo(logFile);
                if (fi.Length > 10000)
                {
                    // The copy gets a file-time suffix, and the delete means the append below
                    // starts a fresh log.
                    File.Copy(logFile, string.Format("{0}sdlog_{1}", path, DateTime.Now.ToFileTime()));
                    File.Delete(logFile);
                }
            }
            BackupTime = DateTime.Now;
            using (var w = File.AppendText(path + "sdlog"))
            {
                w.WriteLine(string.Format("{0};{1};{2}", BackupAccount,
                    BackupTime.ToString("dd/MM/yyyy HH:mm:ss"), PathSave));
            }
        }
    }
}
