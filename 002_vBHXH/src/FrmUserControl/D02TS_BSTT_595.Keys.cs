using System.Collections.Generic;

namespace vBHXH.FrmUserControl
{
    public partial class D02TS_BSTT_595
    {
        /// <summary>Grid columns of GetTable that are not read through _mapName, and the caption keys of the others.</summary>
        private const string colIndex = "Id";
        private const string colIsChoose = "IsChoose";
        private const string colMaDKPhi = "HoTen";
        private const string colMaSo = "MaSoBHXH";
        private const string colChucVu = "ChucVu";
        private const string colNgaySinh = "NgaySinh";
        private const string colCCNS = "CCNS";
        private const string colGioiTinh = "GioiTinh";
        private const string colDienThoai = "SDT";
        private const string colCMND = "CMND";
        private const string colQuocGia = "QuocGia";
        private const string colDanToc = "DanToc";
        private const string colMaTinh_KS = "MaTinh_KS";
        private const string colMaHuyen_KS = "MaHuyen_KS";
        private const string colMaXa_KS = "MaXa_KS";
        private const string colMaTinh_HS = "MaTinh_HS";
        private const string colMaHuyen_HS = "MaHuyen_HS";
        private const string colMaXa_HS = "MaXa_HS";
        private const string colDiaChi_HS = "DiaChi_HS";
        private const string colGhiChu = "GhiChu";

        /// <summary>Closes the column number that follows each caption: "Họ và tên (2)".</summary>
        private const string xCol = ")";

        /// <summary>Column captions, each followed by the column's number.</summary>
        private readonly Dictionary<string, string> dicCaption = new Dictionary<string, string>
        {
            { colIsChoose, "Chọn (" },
            { colMaDKPhi, "Họ và tên (" },
            { colMaSo, "Mã số BHXH (" },
            { colChucVu, "Chức vụ (" },
            { colNgaySinh, "Ngày sinh (" },
            { colCCNS, "Chỉ có năm sinh (" },
            { colGioiTinh, "Giới tính (" },
            { colDienThoai, "Điện thoại (" },
            { colCMND, "Số CMND (" },
            { colQuocGia, "Quốc tịch (" },
            { colDanToc, "Dân tộc (" },
            { colMaTinh_KS, "Tỉnh (khai sinh) (" },
            { colMaHuyen_KS, "Huyện (khai sinh) (" },
            { colMaXa_KS, "Xã (khai sinh) (" },
            { colMaTinh_HS, "Tỉnh (địa chỉ) (" },
            { colMaHuyen_HS, "Huyện (địa chỉ) (" },
            { colMaXa_HS, "Xã (địa chỉ) (" },
            { colDiaChi_HS, "Địa chỉ (" },
            { colGhiChu, "Ghi chú (" },
        };
    }

    /// <summary>How much of a birth date is known (CCNS): day and month missing (SN, year only) or day missing (DB).</summary>
    public enum E_DanhMucDieuKien
    {
        DB = 1,
        SN = 2
    }

    /// <summary>State a declaration period is marked with when it is saved.</summary>
    public enum EIKyKeKhai
    {
        SUA = 1,
        THEM = 2
    }
}
