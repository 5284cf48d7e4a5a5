namespace vBHXH.Frm {
    using System.Windows.Forms;

    /// <summary>
    /// The Hà Nội variant of the C12 notice history: the same download and list, kept in its own folder.
    /// </summary>
    public class uCHistoryFileC12HN : uCHistoryFileC12 {
        public uCHistoryFileC12HN() {
            path = Application.StartupPath + @"\HoSoC12HN\";
        }
    }
}
