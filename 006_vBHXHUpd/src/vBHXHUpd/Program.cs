using System;
using System.Windows.Forms;

namespace vBHXHUpd
{
    static class Program
    {
        // The program starts the updater as CONST.UpdateFile (capnhat.exe) with no arguments.
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmLoading());
        }
    }
}
