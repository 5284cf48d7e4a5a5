namespace vBHXH.FrmUserControl
{
    public partial class DK05_TS_959
    {
        /// <summary>Row flags whose names GetTable gives to its last two columns (nameof).</summary>
        private int hasPR;
        private bool hasPA;

        /// <summary>Names read by the plan drop-down and the edit check: the plan's code and name, and the flag that has an edited saved row saved again.</summary>
        private readonly VarClass _varClass = new VarClass();

        private sealed class VarClass
        {
            public readonly string Code = "ma_pa";
            public readonly string PaName = "ten_phuong_an";
            public readonly string IsChecked = "TrangThaiXoa";
        }

        /// <summary>The caption a name stands under: the name itself.</summary>
        private static class GetValueNameObject
        {
            public static string GetCaption(string name)
            {
                return name;
            }
        }
    }

    /// <summary>Grid columns of DK05_TS_959: section (STT), saved id (MA) and the employee-name column.</summary>
    public static class DK05TS_959_dt
    {
        public const string COL_STT = "STT";
        public const string COL_MA = "MA";
        public const string COL_TEN = "CT02";
        /// <summary>The third column of the form: the employee picked for the row (same column as the name).</summary>
        public const string COL_COT3 = COL_TEN;
    }

    /// <summary>Column names of the participant's full name.</summary>
    public static class hostring
    {
        public const string HOVATEN = DK05TS_959_dt.COL_TEN;
    }

    /// <summary>Column names and captions of the DK05 grid.</summary>
    public static class DK05
    {
        public static class LanguageHelper
        {
            public const string SttThanhVien = DK05TS_959_dt.COL_STT;
            public const string SoDinhDanh = "CT01";
            public const string SoDinhDanhCN = "Số định danh cá nhân";
            public const string MaXa = "Mã xã";
            public const string TinhKS = "Tỉnh (khai sinh)";
            public const string HuyenKS = "Huyện (khai sinh)";
            public const string XaKS = "Xã (khai sinh)";
            public const string MaToDVSDL = "Mã tổ/đơn vị";
            public const string ToDVSDL = "Tổ/đơn vị";
            public const string DKST = "STT người tham gia";
            public const string HovaTen = "Họ và tên";
            public const string NgaySinh = "Ngày sinh";
            public const string GioiTinh = "Giới tính";
            public const string NgayThamGia = "Ngày tham gia";
            public const string Sothang = "Số tháng";
            public const string TinhKCB = "Tỉnh KCB";
            public const string KCB_BD = "Nơi KCB ban đầu";
            public const string GhiChu = "Ghi chú";
            public const string Phuongan = "Phương án";
            public const string QuyenLoi = "Quyền lợi";
            public const string ChiCoNamSinh = "Chỉ có năm sinh";
            public const string Mavungss = "Mã vùng sinh sống";
            public const string NguoiThanCham = "Cha, mẹ hoặc người giám hộ";
        }
    }
}
