// Stand-in for MessageBoxManager, the outside helper that relabels the buttons of the message boxes
// shown after Register() (FrmCauHinh1 sets Yes/No/Cancel before the catalogue import). Relabelling hooks
// the native Windows dialog, which does not exist under Mono; this stand-in keeps the captions and the
// registration so the program's code runs, and the message boxes keep their own captions.
namespace System.Windows.Forms
{
    public static class MessageBoxManager
    {
        public static string Cancel = "&Cancel";
        public static string Yes = "&Yes";
        public static string No = "&No";
        private static bool registered;

        public static void Register()
        {
            registered = true;
        }
    }
}
