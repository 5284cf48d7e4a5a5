using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace vBHXH.Utils
{
    public class FileConfigProcess
    {
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filepath);

        [DllImport("kernel32")]
        private static extern long GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filepath);

        private readonly string _pathFile;

        public FileConfigProcess(string pathFile)
        {
            _pathFile = Path.GetFullPath(pathFile);
        }
        public string ReadValue(string section, string key)
        {
            // Values longer than 254 characters come back cut short, since the buffer holds 255
            // characters including the terminator.
            StringBuilder temp = new StringBuilder(255);
            // A missing section or key, or a missing file, gives an empty string.
            try
            {
                GetPrivateProfileString(section, key, "", temp, 255, _pathFile);
            }
            catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException)
            {
                // Where kernel32 does not load, the same file is read here.
                var lines = ReadLines();
                int end, i = FindKey(lines, section, key, out end);
                if (i >= 0) temp.Append(lines[i].Substring(lines[i].IndexOf('=') + 1).Trim());
                if (temp.Length > 254) temp.Length = 254;
            }
            return temp.ToString();
        }
        public void WriteValue(string section, string key, string values)
        {
            // Passing a null value deletes the key, as the Win32 call treats it; the result code
            // is ignored, so failures pass silently.
            try
            {
                WritePrivateProfileString(section, key, values, _pathFile);
            }
            catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException)
            {
                // Where kernel32 does not load, the same file is written here: the key's line is
                // replaced (or removed for null), else added at the end of its section.
                var lines = ReadLines();
                int end, i = FindKey(lines, section, key, out end);
                if (i >= 0 && values == null) lines.RemoveAt(i);
                else if (i >= 0) lines[i] = key + "=" + values;
                else if (values != null)
                {
                    if (end < 0) { lines.Add("[" + section + "]"); end = lines.Count; }
                    lines.Insert(end, key + "=" + values);
                }
                try { File.WriteAllLines(_pathFile, lines); } catch (IOException) { } catch (UnauthorizedAccessException) { }
            }
        }

        private List<string> ReadLines()
        {
            return File.Exists(_pathFile) ? File.ReadAllLines(_pathFile).ToList() : new List<string>();
        }

        /// <summary>
        /// The line of the key in the section (-1 when there is none); end is the line after the
        /// section's last entry (-1 when the section is missing). Names match without case.
        /// </summary>
        private static int FindKey(List<string> lines, string section, string key, out int end)
        {
            end = -1;
            bool inSection = false;
            for (int i = 0; i < lines.Count; i++)
            {
                var line = lines[i].Trim();
                if (line.StartsWith("["))
                {
                    inSection = string.Equals(line.Trim('[', ']').Trim(), section, StringComparison.OrdinalIgnoreCase);
                    if (inSection) end = i + 1;
                }
                else if (inSection && line.Length > 0)
                {
                    end = i + 1;
                    int eq = line.IndexOf('=');
                    if (eq > 0 && string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                        return i;
                }
            }
            return -1;
        }
    }
}
