/*
 * Starts the remote-support program named by CONST.Teamview, or shows a warning box when that
 * setting is empty.
 */
using System.Diagnostics;
using System.Windows.Forms;

namespace vBHXH.Utils
{
    /// <summary>Remote support: starts the remote-support program that CONST.Teamview names.</summary>
    public static class SupportProcess
    {
        public static void Teamviewer()
        {
            // Both null and empty stop here, so Process.Start never gets an empty name.
            if (string.IsNullOrEmpty(CONST.Teamview))
            {
                ZMessageNotify.OkWarning("Chưa có phần mềm hỗ trợ từ xa trên máy này.", "Thông báo");
                return;
            }
            Process.Start(CONST.Teamview);
        }
    }
}
