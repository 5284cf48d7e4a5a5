namespace vBHXH.FrmUserControl
{
    /// <summary>Document list of procedure 503 (re-issuing a BHXH book).</summary>
    public class _503_DanhSachHoSo : _502_DanhSachHoSo
    {
        protected override string MaThuTuc => MainResource.txt503;
    }
}
