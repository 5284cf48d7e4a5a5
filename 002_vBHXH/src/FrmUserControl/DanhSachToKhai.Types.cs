namespace vBHXH
{
    /// <summary>Type of DanhSachToKhai's report-data field; the screen declares the field and uses no member of it.</summary>
    public class ReportData
    {
    }
}

namespace vBHXH.FrmUserControl
{
    /// <summary>Type of DanhSachToKhai's cc property; the screen declares it and uses no member of it.</summary>
    public class CreateCommonForm
    {
    }
}

namespace vBHXH.FrmUserControl
{
    /// <summary>Signing and sending states that the signing screen writes into its grid's status cells.</summary>
    public enum KyGui
    {
        [System.ComponentModel.Description("Đã ký")]
        Daky,
        [System.ComponentModel.Description("Đã nộp")]
        Danop
    }

    /// <summary>Form codes of the new-template declarations whose result file is opened directly from the list.</summary>
    public enum ToKhaiMauMoi
    {
        BaoHiemTuNguyen = 1,
        BoSung = 2
    }

    /// <summary>Kind of an A01a-TS employee row (its Loai code); a code with no member prints as its number.</summary>
    public enum BHXH_Loai_DSLD
    {
    }

    /// <summary>Kind of a 595 D02-TS record, passed as the TK01 export filter.</summary>
    public enum LoaiHoSo
    {
        GiamDu = 1
    }

    /// <summary>Report templates of the screen, relative to the program folder.</summary>
    public static class ReportPath
    {
        public const string KH19CBH = @"\Reports\19CBH.frx";
        public const string C66HD = @"\Reports\C66HD.frx";
        public const string C65BHD = @"\Reports\C65bHD.frx";
        public const string KH07GDYT = @"\Reports\07GDYT.frx";
    }

    /// <summary>Prefixes of administrative-unit names that the printed forms strip before the bare place name.</summary>
    public static class TenDonVi
    {
        public const string Xa = "Xã";
        public const string Phuong = "Phường";
        public const string Huyen = "Huyện";
        public const string ThanhPho = "Thành phố";
        public const string Tinh = "Tỉnh";
    }
}

namespace vBHXH.FrmUserControl
{
    /// <summary>Values of the open transaction that the list screen shares with the declaration forms.</summary>
    public static class CommonApp
    {
        /// <summary>Form type (Maloaihoso) of the transaction's master row.</summary>
        public static int LoaiHoSo960 { get; set; }
    }
}
