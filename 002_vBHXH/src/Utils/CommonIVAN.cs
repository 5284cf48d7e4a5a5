using System.Xml.Schema;
using System.Xml.XPath;
using System.Windows.Forms;

namespace vBHXH.Utils
{
    public class CommonIVAN
    {//Cac bien sd field id ivan 
        public static string XML_PHIEN_BAN;
        public static string SD_IVAN_ID;
        public static string SD_IVAN_NAME;
    }
}
