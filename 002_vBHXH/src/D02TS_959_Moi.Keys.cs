/*
 * Holds the string keys, header captions, case codes and row-kind test that the D02-TS (959) grid
 * code of this partial class shares. Grid column keys are plain strings, so each must match the
 * name of a column the grid really has. Captions are built once as static read-only fields and
 * never change afterwards. LoadDetail creates one RowKindFilter for each template row, gives it
 * that row's STT, and uses its two predicates to pick the saved rows of the same kind.
 */
using nhibernateCor.Domain;

namespace vBHXH
{
    public partial class D02TS_959_Moi
    {
        // Names of the grid columns that are no property of hs_D02TS_959_dt; the tick column is the IsCheck that loading clears.
        private static class Name_Field
        {
            /// <summary>
            /// LoadDetail passes IsCheck to DataTableProcess.CreateRow and then sets it to false on
            /// every row. STT has the same text as Columns.STT and FHoSo_959_DT.LOAI_CT50, so all
            /// three name one column. LayDuLieu_HSNS parses that column as an int to find a section
            /// row.
            /// </summary>
            public const string STT = "STT", KiemTraDuLieu = "KiemTraDuLieu", IsCheck = "IsCheck";
        }

        private static class PropertyName
        {
            /// <summary>
            /// Columns.MA_NS is defined through this constant, so changing MaNV here also changes
            /// that grid key.
            /// </summary>
            public const string MaNV = "MaNV";
        }

        // A column header text.
        private sealed class Caption
        {
            /// <summary>
            /// Text is set only in the constructor and has no setter, so a caption never changes
            /// once its static field exists.
            /// </summary>
            public Caption(string text) { Text = text; }
            public string Text { get; }
        }

        // Headers of the D02-TS (959) grid columns.
        private static class PropertyClass
        {
            /// <summary>
            /// The header text is "STT", the same text as the STT column key.
            /// </summary>
            public static readonly Caption _d02ts_959_DaiDienLaoDong = new Caption("STT");
            public static readonly Caption _d02ts_959_MaNhanVien = new Caption("Mã");
            public static readonly Caption _d02ts_959_SoDinhDanh = new Caption("Số định danh");
            public static readonly Caption _d02ts_959_ChucVu = new Caption("Chức vụ");
            public static readonly Caption _d02ts_959_CV_PB = new Caption("Chức vụ theo phòng ban");
            public static readonly Caption _d02ts_959_PC4_DK = new Caption("Phụ cấp thâm niên nghề đăng ký");
            public static readonly Caption _d02ts_959_MucDong = new Caption("Mức lương đề nghị");
            public static readonly Caption _d02ts_959_HeSoLuong = new Caption("Hệ số lương");
            public static readonly Caption _d02ts_959_PhuCapCV = new Caption("Phụ cấp chức vụ lãnh đạo");
            public static readonly Caption _d02ts_959_PhuCapTNVK = new Caption("Phụ cấp thâm niên vượt khung");
            public static readonly Caption _d02ts_959_PhuCapTNN = new Caption("Phụ cấp thâm niên nghề");
            public static readonly Caption _d02ts_959_PhuCapKhac = new Caption("Phụ cấp nghề");
            public static readonly Caption _d02ts_959_TL40 = new Caption("Ngày công");
            public static readonly Caption _d02ts_959_ML1_DK = new Caption("Mức lương đăng ký");
            public static readonly Caption _d02ts_959_HSL_DK = new Caption("Hệ số lương đăng ký");
            public static readonly Caption _d02ts_959_PC1_DK = new Caption("Phụ cấp chức vụ lãnh đạo đăng ký");
            public static readonly Caption _d02ts_959_PC2_DK = new Caption("Phụ cấp thâm niên vượt khung đăng ký");
            /// <summary>
            /// This is the same header text as _d02ts_959_PC4_DK, so the two columns show identical
            /// headers. Editing one of them leaves the other unchanged.
            /// </summary>
            public static readonly Caption _d02ts_959_PC3_DK = new Caption("Phụ cấp thâm niên nghề đăng ký");
            public static readonly Caption _d02ts_959_TuThangNam = new Caption("Từ tháng/năm");
            public static readonly Caption _d02ts_959_DenThangNam = new Caption("Đến tháng/năm");
            public static readonly Caption _d02ts_959_GhiChu = new Caption("Ghi chú");
            public static readonly Caption _d02ts_959_TYLE = new Caption("Được hưởng");
            public static readonly Caption _d02ts_959_PhuAp = new Caption("Trường hợp");
            public static readonly Caption _d02ts_959_DACOSOBool = new Caption("Giải quyết (Nhân viên thay đổi số BHXH)");
            public static readonly Caption _d02ts_959_TraTheBool = new Caption("Trả thẻ BHYT");
            public static readonly Caption _d02ts_959_CT51 = new Caption("Số thẻ BHYT");
            public static readonly Caption _d02ts_959_ChiCoNamSinh = new Caption("Chỉ ghi năm sinh");
            public static readonly Caption _d02ts_959_CT53 = new Caption("Nhóm đối tượng");
            public static readonly Caption _d02ts_959_MVSinhSong = new Caption("Mã đối tượng");
            public static readonly Caption _d02ts_959_TyleDong = new Caption("Tỷ lệ đóng");
            public static readonly Caption _d02ts_959_MVLuongToiThieu = new Caption("Lương cơ sở");
            public static readonly Caption _d02ts_959_MA_NV = new Caption("Mã Nhân viên");
            /// <summary>
            /// This is the same header text as _d02ts_959_CT51.
            /// </summary>
            public static readonly Caption _d02ts_959_MATHE = new Caption("Số thẻ BHYT");
            public static readonly Caption _d02ts_959_TinhLai = new Caption("Tính lại");
            public static readonly Caption _d02ts_959_N_C_S = new Caption("Ngày sinh");
            public static readonly Caption _d02ts_959_GT = new Caption("Giới tính");
            public static readonly Caption _d02ts_959_SO_CMND = new Caption("Số CMT/Passport");
            public static readonly Caption _d02ts_959_DT = new Caption("Ngày cấp CMT/Passport");
            public static readonly Caption _d02ts_959_NOI = new Caption("Nơi cấp CMT/Passport");
            public static readonly Caption _d02ts_959_QUOTICH = new Caption("Quốc tịch");
            public static readonly Caption _d02ts_959_DAN_TOC = new Caption("Dân tộc");
            public static readonly Caption _d02ts_959_TINHKS = new Caption("Sinh tại Tỉnh/Thành phố");
            public static readonly Caption _d02ts_959_HUYENKS = new Caption("Sinh tại Quận/Huyện");
            public static readonly Caption _d02ts_959_XAKS = new Caption("Sinh tại Phường/Xã");
            public static readonly Caption _d02ts_959_CHOTAM_TINH = new Caption("Địa chỉ liên hệ Tỉnh/Thành Phố");
            public static readonly Caption _d02ts_959_CHOTAM_QH = new Caption("Địa chỉ liên hệ Quận/Huyện");
            public static readonly Caption _d02ts_959_CHOTAM_XA = new Caption("Địa chỉ liên hệ Xã/Phường");
            public static readonly Caption _d02ts_959_CHOTAM = new Caption("Địa chỉ liên hệ Thôn/ấp");
            public static readonly Caption _d02ts_959_HOKHAU_TINH = new Caption("Hộ khẩu thường trú Tỉnh/Thành Phố");
            public static readonly Caption _d02ts_959_HOKHAU_QH = new Caption("Hộ khẩu thường trú Quận/Huyện");
            public static readonly Caption _d02ts_959_HOKHAU_XA = new Caption("Hộ khẩu thường trú Xã/Phường");
            public static readonly Caption _d02ts_959_HOKHAU = new Caption("Hộ khẩu thường trú Thôn/Ấp");
            public static readonly Caption _d02ts_959_MA_NOIKCB_TINH = new Caption("Nơi đăng ký khám chữa bệnh lần đầu Tỉnh/TP");
            public static readonly Caption _d02ts_959_MA_NOIKCB_BV = new Caption("Nơi đăng ký KCB ban đầu Bệnh viện");
            public static readonly Caption _d02ts_959_MucTienDong = new Caption("Giá trị thẻ BHYT");
            public static readonly Caption _d02ts_959_PhuongThuc = new Caption("Phương thức đóng");
            public static readonly Caption _d02ts_959_NoiDung = new Caption("Nội dung");
            public static readonly Caption _d02ts_959_TaiLieuKemTheo = new Caption("Tài liệu kèm theo");
            public static readonly Caption _d02ts_959_XuatTK01Bool = new Caption("Xuất TK01");
        }

        // Codes of the D02-TS cases (column PA) that decide how a row moves into the staff records; m02 marks a staff-record id (a Guid) in CT02.
        private static class TenMau
        {
            /// <summary>
            /// LD1 to LD14 are fourteen distinct two-letter codes, and code refers to them only by
            /// constant name.
            /// </summary>
            public const string LD1 = "TM", LD2 = "DC", LD3 = "TC", LD4 = "KL", LD5 = "DH", LD6 = "MB", LD7 = "CD";
            public const string LD8 = "TU", LD9 = "ON", LD10 = "TD", LD11 = "AD", LD12 = "GH", LD13 = "TS", LD14 = "GC";
            /// <summary>
            /// m02 is a single hyphen, unlike the two-letter case codes above.
            /// </summary>
            public const string m02 = "-";
        }

        // Working state of a staff record (ns_hosonhansu.DaNghiViec).
        private enum LoaiNghiViec
        {
            /// <summary>
            /// The values 4 and 5 have no name here. A DaNghiViec of 4 or 5 cast to this enum keeps
            /// its number but matches no member.
            /// </summary>
            DangLamViec = 0, NghiViec = 1, ChamDutHD = 2, ThoiViec = 3, ViecKhac = 6
        }

        // Grid column keys: the row-kind code (D02TS959Enum) sits in STT, the staff code in MaNV; the staff list shows the name and insurance book number.
        private static class Columns
        {
            /// <summary>
            /// MA_NS gets its text through PropertyName.MaNV rather than a literal, so the two keys
            /// cannot drift apart.
            /// </summary>
            public const string STT = "STT", MA_NS = PropertyName.MaNV, HO_TEN = "HovaTen", SO_SO_BHXH = "SoSoBHXH";
        }

        private static class FHoSo_959_DT
        {
            /// <summary>
            /// LOAI_CT50 is also "STT", so it names the same column as Columns.STT.
            /// </summary>
            public const string LOAI_CT50 = "STT";
        }

        // The saved rows that take the place of one template row (same row kind).
        private sealed class RowKindFilter
        {
            /// <summary>
            /// This is a public field that no constructor sets, so it must be assigned before
            /// either predicate is used. If left unset it holds the enum's zero value, and
            /// IsRowKind then matches rows whose STT is 0.
            /// </summary>
            public D02TS959Enum dsTsEnum;
            /// <summary>
            /// The test compares numbers, so it works even when STT has no named enum member. For
            /// example, a template with STT 211 gives dsTsEnum (D02TS959Enum)211, and a saved row
            /// with STT 211 matches because the cast back gives 211.
            /// </summary>
            public bool IsRowKind(hs_D02TS_959_dt p) => p.STT == (int)dsTsEnum;
            /// <summary>
            /// This uses the same predicate as IsRowKind, so LoadDetail copies exactly the rows
            /// whose presence it has just checked.
            /// </summary>
            public bool IsRowKindToCopy(hs_D02TS_959_dt p) => IsRowKind(p);
        }
    }
}
