/*
 * Gives the folder the program runs from, and reads the installed version number from the local
 * version XML file beside the executable.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Linq;

namespace vBHXH.Utils
{
    public class Information
    {
        /// <summary>The folder the program runs from (FormMainXpHN starts GuardOnline.exe from it).</summary>
        public static string SoftwareFolder
        {
            get { return Application.StartupPath; }
        }

        public static Version GetLocalVersionNumber()
        {//Lấy số hiệu phiên bản hiện tại
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(UpdateAppLocal));
                // The file is looked up in the directory of the first command-line argument, and
                // the number of its last item becomes the version, for example 9.3.1.0.
                FileInfo xmlLocal = new FileInfo(System.IO.Path.GetDirectoryName(Environment.GetCommandLineArgs()[0]) + @"\" + CONST.LocalVersionApp);
                if (xmlLocal.Exists)
                {
                    using (System.IO.StreamReader reader = new System.IO.StreamReader(xmlLocal.FullName))
                    {
                        UpdateAppLocal _apps = (UpdateAppLocal)serializer.Deserialize(reader);
                        if (_apps != null && _apps.item.Count > 0)
                            return new Version(_apps.item.Last().number);
                    }

                }

                // A missing file or an empty item list falls back to this fixed version. Any
                // exception, such as an unparsable number, falls back to it too, after being
                // passed to ShowException.
                return new Version("9.2.0.0");
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
                return new Version("9.2.0.0");
            }
        }


    }
}
