namespace vBHXH.Frm {
    using vBHXH.FrmUserControl;

    /// <summary>
    /// The error-fixing guide: the support list of questions and answers (HoTroSuDung), which holds the program's
    /// known problems and their fixes.
    /// </summary>
    public class HuongDanFixLoi : HoTroSuDung {
    }
}
