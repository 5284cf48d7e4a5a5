/*
 * Groups a document's text fields in a plain struct with no logic; copies share the same arrays
 * and list, which start null.
 */
using System.Collections;
using System.Windows.Forms;
using Microsoft.Win32;

namespace vBHXHSig
{
    public struct Convert_To_DN_Pdf
    {
        public string fileName;
        public string[] from;
        public string Ref;
        public string ngay;
        public string[] header;
        public string[] subject;
        public string[] to;
        /// <summary>
        /// Untyped list, so items of any type can be added.
        /// </summary>
        public ArrayList data;
        public string[] ghiChu;
        public string footer;
    }
}
