using System.ComponentModel;

namespace vBHXH.Utils
{
    /// <summary>
    /// The Word templates the DOCX exports fill (WordUltil.Write_DOCX*). The description of each
    /// member is the template's name: the embedded resource vBHXH.Template.&lt;name&gt;.docx, or
    /// Template\&lt;name&gt;.docx next to the program. Only the members the exports name.
    /// </summary>
    public enum TemplateWord
    {
        [Description("BB_01_623")] BB_01_623,
        [Description("DNHDKCB_CV3968")] DNHDKCB_CV3968,
        [Description("HSB_207")] HSB_207,
        [Description("HSG_09A_HSB")] HSG_09A_HSB,
        [Description("HSG_PGN_207")] HSG_PGN_207,
        [Description("HSG_PGN_620")] HSG_PGN_620,
        [Description("HSG_PGN_621")] HSG_PGN_621,
        [Description("HSG_PGN_623")] HSG_PGN_623,
        [Description("HSG_PGN_624")] HSG_PGN_624,
        [Description("HSG_PGN_625")] HSG_PGN_625,
        [Description("HSG_PGN_626")] HSG_PGN_626,
        [Description("HSG_PGN_627")] HSG_PGN_627,
        [Description("Mau_05A_HSB")] Mau_05A_HSB,
        [Description("TK01_TS_QD505")] TK01_TS_QD505,
    }
}
