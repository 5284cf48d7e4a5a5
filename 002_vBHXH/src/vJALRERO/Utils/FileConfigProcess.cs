using System.IO;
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
            GetPrivateProfileString(section, key, "", temp, 255, _pathFile);
            return temp.ToString();
        }
        public void WriteValue(string section, string key, string values)
        {
            // Passing a null value deletes the key, as the Win32 call treats it; the result code
            // is ignored, so failures pass silently.
            WritePrivateProfileString(section, key, values, _pathFile);
        }
    }
}
