namespace vBHXH.FrmUserControl
{
    /// <summary>
    /// Document list of procedure 500 (compulsory contributions, Decision 959): the collection list
    /// of _502_DanhSachHoSo, filled from the catalogue of this procedure.
    /// </summary>
    public class _500_DanhSachHoSo : _502_DanhSachHoSo
    {
        protected override string MaThuTuc => MainResource.txt500;
    }

    /// <summary>The Hanoi increase report (_959_HN_BaoTang) files the forms of procedure 500.</summary>
    public class _959_HN_BaoTang_DanhSachHoSo : _500_DanhSachHoSo
    {
    }

    /// <summary>Document list of procedure 303 (adjusting a worker's personal details).</summary>
    public class _303_DanhSachHoSo : _502_DanhSachHoSo
    {
        protected override string MaThuTuc => MainResource.txt303;

        /// <summary>The 303 screen hands the month and year over as numbers.</summary>
        public new int Thang { get => System.Convert.ToInt32(base.Thang); set => base.Thang = value.ToString(); }

        public new int Nam { get => System.Convert.ToInt32(base.Nam); set => base.Nam = value.ToString(); }
    }
}
