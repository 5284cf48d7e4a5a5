/*
 * Gives each sheet column one shared spelling, held as string constants whose values repeat their
 * own names, so code reading the sheet can refer to one literal per column.
 */
namespace vBHXH.Frm
{
    public partial class FrmImportSMS_New_NSHSNV
    {
        // Column names of the SMS export sheet: readFileXLSFromSMSNew names each column after the
        // header cell of the first sheet row, and ConvertTB reads the cells by these names.
        public static class FieldValue
        {
            /// <summary>
            /// Each value is a literal, not taken from an entity property, so renaming a property
            /// of the same name, such as CMT or MaSoBHXH used by the duplicate check, leaves this
            /// key unchanged; being const, a changed value also reaches code in other assemblies
            /// only after they are recompiled.
            /// </summary>
            public const string CMT = "CMT";
            public const string DanToc = "DanToc";
            public const string DenTHangHSNS = "DenTHangHSNS";
            public const string DiaChiElbevoTru_Huyen = "DiaChiElbevoTru_Huyen";
            public const string DiaChiElbevoTru_Tinh = "DiaChiElbevoTru_Tinh";
            public const string DiaChiElbevoTru_Xa = "DiaChiElbevoTru_Xa";
            public const string DiaChiHien_Huyen = "DiaChiHien_Huyen";
            public const string DiaChiHien_Tinh = "DiaChiHien_Tinh";
            public const string DiaChiHien_Xa = "DiaChiHien_Xa";
            public const string GioiTinh = "GioiTinh";
            /// <summary>
            /// The salary keys here are spelled differently from the grid columns built from
            /// map_Luong, such as HSL_CB and PC_Luong, so a sheet key cannot be matched to a grid
            /// column by equal names.
            /// </summary>
            public const string HeSoLuong = "HeSoLuong";
            public const string HovaTen = "HovaTen";
            public const string LoaiHopDong = "LoaiHopDong";
            public const string MaSoBHXH = "MaSoBHXH";
            public const string MaTheBHYT = "MaTheBHYT";
            public const string NgayCap = "NgayCap";
            public const string NgayCapTheBHYT = "NgayCapTheBHYT";
            public const string NgayHetHanBHYT = "NgayHetHanBHYT";
            public const string NgayHetHanThuViec = "NgayHetHanThuViec";
            public const string NgayNhanViec = "NgayNhanViec";
            public const string NgaySinh = "NgaySinh";
            public const string NguoiGiamHo = "NguoiGiamHo";
            public const string NoiCap = "NoiCap";
            public const string NoiCapSoBHXH = "NoiCapSoBHXH";
            public const string NoiElbevoTru = "NoiElbevoTru";
            public const string NoiSinh = "NoiSinh";
            public const string PhuCapBoSung = "PhuCapBoSung";
            public const string PhuCapChucVu = "PhuCapChucVu";
            public const string PhuCapKhac = "PhuCapKhac";
            public const string PhuCapKhuVuc = "PhuCapKhuVuc";
            public const string PhuCapLuong = "PhuCapLuong";
            public const string PhuCapThamNienVuotKhung = "PhuCapThamNienVuotKhung";
            public const string PhuCapThuHut = "PhuCapThuHut";
            public const string PhuongAnHSNS = "PhuongAnHSNS";
            public const string QuocTich = "QuocTich";
            public const string RecorSolder = "RecorSolder";
            public const string ThoiGianBiHuongBHTN = "ThoiGianBiHuongBHTN";
            public const string TienElbevo = "TienElbevo";
            public const string TienLuong = "TienLuong";
            public const string TiepNhanHoSo = "TiepNhanHoSo";
            public const string TinhCachThanhPhan = "TinhCachThanhPhan";
            /// <summary>
            /// TuThangHSNS and DenTHangHSNS likewise differ from the grid's tuThang and denThang
            /// columns, and the capital H in DenTHangHSNS is part of the key.
            /// </summary>
            public const string TuThangHSNS = "TuThangHSNS";
            public const string TyLeDong = "TyLeDong";
        }
    }
}
