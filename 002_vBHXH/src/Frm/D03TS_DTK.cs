namespace vBHXH.FrmUserControl
{
    /// <summary>
    /// D03-TS for the students' card screen (_104_TheHSSV): the same list as D03TS_DTK_HN
    /// (hs_D03TSDTK_dt); that screen hands the month and year over as text.
    /// </summary>
    public class D03TS_DTK : D03TS_DTK_HN
    {
        public new string Thang { get => base.Thang.ToString(); set => base.Thang = int.Parse(value); }

        public new string Nam { get => base.Nam.ToString(); set => base.Nam = int.Parse(value); }
    }
}
