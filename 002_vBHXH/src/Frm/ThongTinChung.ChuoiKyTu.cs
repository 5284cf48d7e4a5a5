namespace vBHXH.Frm
{
    public partial class ThongTinChung
    {
        /// <summary>
        /// Column keys and captions of the combos on the company-information screen: the regional minimum wage
        /// list (CaseClass.lstLuong), provinces (dm_tinh), BHXH offices (dm_cqBHXH) and enum bindings (UnitShortModel).
        /// </summary>
        private static class ChuoiKyTu
        {
            public const string Id = "ID";
            public const string Ten = "ten_tinh";
            public const string TenCQBHXH = "ten_co_quan_bhxh";
            public const string MaCQBHXH = "ma_co_quan_bhxh";
            public const string DisplayProperty = "ValueString";
            public const string ValueProperty = "ValueInt";
            public const string MucLuongToiThieu = "TenVung";
            public const string UyQuyen = "Tien";
            public const string GhiChu = "HieuLucTuNgay";
            public const string NgungApDung = "HieuLucDenNgay";
            public const string ChonMucLuongToiThieu = "Chọn mức lương tối thiểu vùng";
            public const string MucLuongToiThieuTotHon = "Vùng";
            public const string MucLuongDuocUyQuyen = "Mức lương tối thiểu";
            public const string GhiChuVung = "Áp dụng từ ngày";
            public const string LuongNgungApDung = "Ngừng áp dụng từ ngày";
        }
    }
}
