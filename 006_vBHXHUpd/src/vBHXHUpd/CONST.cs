/*
 * Holds names the updater shares, namely the remote version-list source, an executable name, the
 * local version file and the database file, plus a helper for reporting exceptions.
 */
using System;
using System.CodeDom;
using System.Dynamic;
using System.Windows.Forms;

namespace vBHXHUpd
{
    public static class CONST
    {
        //Source XML Version
        public static string linkXML = "http://121.0.25.29:8080/DanhSachPhienBan281018.xml";
        public static string BHXHFileStart = "vBHXHSoftOfflineCheck.exe";
        public static string LocalVersionApp = "LocalVersionApp.xml";
        public static string AppDB = "BHXH.s3db";

        /// <summary>
        /// Extension method that writes the exception to the log file first, then shows only its
        /// message in a modal error box.
        /// </summary>
        public static void ShowException(this Exception exception)
        {
            log2File.LogExceptionToFile(exception);
            MessageBox.Show(exception.Message, "Lỗi", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
