/*
 * Fills the shared static lookup collections of CaseClass with fixed literal entries. These are
 * regional amounts with effective dates, document types, relation codes, many code-and-name option
 * lists built from MoiQuanHe, LoaiGiayTo and LoaiDoiTuong, and a map from codes to lists of HO_
 * codes. Nothing is read from outside, and each collection holds its entries in the order they are
 * added here. Most collections are appended to with Add and are not cleared first. lstLuong and
 * QuanHeUpdates are instead replaced by new lists, so a second call would duplicate entries in the
 * appended collections but not in those two. lstNhomHuongAll is built from three other lists, so
 * it depends on them being filled earlier in the same call.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace vBHXH.Base
{
    public static partial class CaseClass
    {
        /// <summary>
        /// NoInlining stops the JIT from folding this method into its callers. The method takes no
        /// arguments and returns nothing, and it works only through the static fields it fills.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoadList()
        {
            // HieuLucDenNgay is built as the first day of a year minus one day, which lands on the
            // last day of the previous year. An inclusive end check on these entries therefore
            // stops just before the new year begins.
            MucLuongToiThieuVung muc1 = new MucLuongToiThieuVung()
            {
                ID = 1,
                TenVung = "Vùng I",
                MaVung = 1,
                Tien = 2700000,
                HieuLucDenNgay = new DateTime(2015, 1, 1).AddDays(-1),
                HieuLucTuNgay = new DateTime(2014, 11, 14)
            };
            MucLuongToiThieuVung muc2 = new MucLuongToiThieuVung()
            {
                ID = 2,
                TenVung = "Vùng II",
                MaVung = 2,
                Tien = 2400000,
                HieuLucDenNgay = new DateTime(2015, 1, 1).AddDays(-1),
                HieuLucTuNgay = new DateTime(2014, 11, 14)
            };
            MucLuongToiThieuVung muc3 = new MucLuongToiThieuVung()
            {
                ID = 3,
                TenVung = "Vùng III",
                MaVung = 3,
                Tien = 2100000,
                HieuLucDenNgay = new DateTime(2015, 1, 1).AddDays(-1),
                HieuLucTuNgay = new DateTime(2014, 11, 14)
            };
            MucLuongToiThieuVung muc4 = new MucLuongToiThieuVung()
            {
                ID = 4,
                TenVung = "Vùng IV",
                MaVung = 4,
                Tien = 1900000,
                HieuLucDenNgay = new DateTime(2015, 1, 1).AddDays(-1),
                HieuLucTuNgay = new DateTime(2014, 11, 14)
            };

            // These four entries reuse MaVung 1 to 4 and the same TenVung values but take IDs 5 to
            // 8. They set only HieuLucTuNgay, so HieuLucDenNgay keeps whatever an unset property
            // holds and the range has no explicit end. As in the first group, Tien falls as MaVung
            // rises, from 4180000 for MaVung 1 down to 2920000 for MaVung 4.
            MucLuongToiThieuVung muc1a = new MucLuongToiThieuVung()
            {
                ID = 5,
                TenVung = "Vùng I",
                MaVung = 1,
                Tien = 4180000,
                HieuLucTuNgay = new DateTime(2019, 1, 1)
            };
            MucLuongToiThieuVung muc2a = new MucLuongToiThieuVung()
            {
                ID = 6,
                TenVung = "Vùng II",
                MaVung = 2,
                Tien = 3710000,
                HieuLucTuNgay = new DateTime(2019, 1, 1)
            };
            MucLuongToiThieuVung muc3a = new MucLuongToiThieuVung()
            {
                ID = 7,
                TenVung = "Vùng III",
                MaVung = 3,
                Tien = 3250000,
                HieuLucTuNgay = new DateTime(2019, 1, 1)
            };
            MucLuongToiThieuVung muc4a = new MucLuongToiThieuVung()
            {
                ID = 8,
                TenVung = "Vùng IV",
                MaVung = 4,
                Tien = 2920000,
                HieuLucTuNgay = new DateTime(2019, 1, 1)
            };

            // lstLuong is replaced rather than appended to, so repeated calls do not grow it. The
            // entries go in MaVung order, so index 0 holds MaVung 1 (ID 5) and index 3 holds
            // MaVung 4 (ID 8).
            lstLuong = new List<MucLuongToiThieuVung>() { muc1a, muc2a, muc3a, muc4a };

            // Document type IDs run from 1 to 5, one more than their list position, so the entry
            // at index 0 has ID 1 and the one at index 4 has ID 5.
            lstLoaiGiayTo.Add(new LoaiGiayTo() { ID = 1, TenGiayTo = "Chứng minh nhân dân" });
            lstLoaiGiayTo.Add(new LoaiGiayTo() { ID = 2, TenGiayTo = "Hộ chiếu" });
            lstLoaiGiayTo.Add(new LoaiGiayTo() { ID = 3, TenGiayTo = "Chứng minh công an" });
            lstLoaiGiayTo.Add(new LoaiGiayTo() { ID = 4, TenGiayTo = "Chứng minh quân đội" });            
            lstLoaiGiayTo.Add(new LoaiGiayTo() { ID = 5, TenGiayTo = "Khác" });

            // Relation codes are four-letter strings paired with display names. Many of the same
            // strings reappear in lstTuyenBenhVien and lstDieuKiemSinhCon with different names, so
            // a code identifies an entry only within the list it came from.
            lstMoiQuanHe.Add(new MoiQuanHe() { Ma_QuanHe = "TVTS", Ten_QuanHe = "Tham gia thông thường" });
            lstMoiQuanHe.Add(new MoiQuanHe() { Ma_QuanHe = "PXPB", Ten_QuanHe = "Đi thương binh" });
            lstMoiQuanHe.Add(new MoiQuanHe() { Ma_QuanHe = "PXUT", Ten_QuanHe = "Đi ưu tú" });
            lstMoiQuanHe.Add(new MoiQuanHe() { Ma_QuanHe = "HDXB", Ten_QuanHe = "Hội đồng xét duyệt" });
            lstMoiQuanHe.Add(new MoiQuanHe() { Ma_QuanHe = "HDTD", Ten_QuanHe = "Hội đồng thẩm định" });
            lstMoiQuanHe.Add(new MoiQuanHe() { Ma_QuanHe = "TVTN", Ten_QuanHe = "Tham gia tối thiểu" });
            lstMoiQuanHe.Add(new MoiQuanHe() { Ma_QuanHe = "HLDD", Ten_QuanHe = "Hoạt động theo DD76" });
            lstMoiQuanHe.Add(new MoiQuanHe() { Ma_QuanHe = "CADD", Ten_QuanHe = "HẾT hoạt động theo DD76" });
            lstMoiQuanHe.Add(new MoiQuanHe() { Ma_QuanHe = "DVXA", Ten_QuanHe = "Được điều vào các xã, phường, thị trấn công tác" });
            lstMoiQuanHe.Add(new MoiQuanHe() { Ma_QuanHe = "XATS", Ten_QuanHe = "Thuộc xã, phường, thị trấn BHXH tạm thu" });
            lstMoiQuanHe.Add(new MoiQuanHe() { Ma_QuanHe = "XBXP", Ten_QuanHe = "Xã, phường, thị trấn bẻ cành" });
            lstMoiQuanHe.Add(new MoiQuanHe() { Ma_QuanHe = "XACX", Ten_QuanHe = "Xã, phường, thị trấn cứng" });
            lstMoiQuanHe.Add(new MoiQuanHe() { Ma_QuanHe = "CPXM", Ten_QuanHe = "Thuộc phường cũ" });
            lstMoiQuanHe.Add(new MoiQuanHe() { Ma_QuanHe = "BDHO", Ten_QuanHe = "Xã, phường, thị trấn đặc biệt khó khăn bẻ cành" });
            lstMoiQuanHe.Add(new MoiQuanHe() { Ma_QuanHe = "TVHD", Ten_QuanHe = "Được điều vào các tổ, đội công tác" });
            lstMoiQuanHe.Add(new MoiQuanHe() { Ma_QuanHe = "XAKH", Ten_QuanHe = "Xã, phường, thị trấn đặc biệt khó khăn" });
            lstMoiQuanHe.Add(new MoiQuanHe() { Ma_QuanHe = "TSTP", Ten_QuanHe = "Thuộc tổ, đội, ngành sản xuất, công việc tách biệt với cơ quan, đơn vị chính" });
            lstMoiQuanHe.Add(new MoiQuanHe() { Ma_QuanHe = "DTTA", Ten_QuanHe = "Thuộc tỉnh Thái Bình" });
            lstMoiQuanHe.Add(new MoiQuanHe() { Ma_QuanHe = "DTBT", Ten_QuanHe = "Thuộc tỉnh Bến Tre" });
            lstMoiQuanHe.Add(new MoiQuanHe() { Ma_QuanHe = "DTCM", Ten_QuanHe = "Thuộc tỉnh Cà Mau" });
            lstMoiQuanHe.Add(new MoiQuanHe() { Ma_QuanHe = "DTAG", Ten_QuanHe = "Thuộc tỉnh An Giang" });
            lstMoiQuanHe.Add(new MoiQuanHe() { Ma_QuanHe = "MCMN", Ten_QuanHe = "Mã cũ tham gia TN" });
            lstMoiQuanHe.Add(new MoiQuanHe() { Ma_QuanHe = "GVTN", Ten_QuanHe = "Khác" });

            // STT values rise but are not consecutive (111, 121, 211, 221, 231). STT cannot be
            // worked out from ID by arithmetic and has to be read from the entry.
            lstLoai.Add(new Loai() { ID = 1, STT = 111 });
            lstLoai.Add(new Loai() { ID = 2, STT = 121 });
            lstLoai.Add(new Loai() { ID = 3, STT = 211 });
            lstLoai.Add(new Loai() { ID = 4, STT = 221 });
            lstLoai.Add(new Loai() { ID = 5, STT = 231 });

            // The four codes XA, DL, DT and TL are the same strings used as keys of
            // mapMucHuongBHYT_DoiTuong at the end of this method, and they are repeated in
            // lstDoiTuongThamGia.
            lstNhomChucVu.Add(new MoiQuanHe() { Ma_QuanHe = "XA", Ten_QuanHe = "Xã" });
            lstNhomChucVu.Add(new MoiQuanHe() { Ma_QuanHe = "DL", Ten_QuanHe = "Du lịch" });
            lstNhomChucVu.Add(new MoiQuanHe() { Ma_QuanHe = "DT", Ten_QuanHe = "Đặc thù" });
            lstNhomChucVu.Add(new MoiQuanHe() { Ma_QuanHe = "TL", Ten_QuanHe = "Thương lượng" });

            // This list mixes two-letter codes with the four-letter CPXM, which is also a code in
            // lstMoiQuanHe and lstTuyenBenhVien. XA carries a different name here than in
            // lstNhomChucVu, so names must be looked up in the list that matches the code's
            // source.
            phuongthucBHYT.Add(new MoiQuanHe() { Ma_QuanHe = "XA", Ten_QuanHe = "Thông thường" });
            phuongthucBHYT.Add(new MoiQuanHe() { Ma_QuanHe = "DT", Ten_QuanHe = "Đặc thù" });
            phuongthucBHYT.Add(new MoiQuanHe() { Ma_QuanHe = "DL", Ten_QuanHe = "Du lịch" });
            phuongthucBHYT.Add(new MoiQuanHe() { Ma_QuanHe = "CPXM", Ten_QuanHe = "Xã" });
            phuongthucBHYT.Add(new MoiQuanHe() { Ma_QuanHe = "XB", Ten_QuanHe = "Xuất bản" });
            phuongthucBHYT.Add(new MoiQuanHe() { Ma_QuanHe = "XH", Ten_QuanHe = "Xã hội thuần tuý" });            
            phuongthucBHYT.Add(new MoiQuanHe() { Ma_QuanHe = "KH", Ten_QuanHe = "Khác" });

            // Each of the four entries has a two-letter code starting with B, and its name is
            // stored as written.
            lstPhuongAnBHYT.Add(new MoiQuanHe() { Ma_QuanHe = "BB", Ten_QuanHe = "Nơi lao động phian 11" });
            lstPhuongAnBHYT.Add(new MoiQuanHe() { Ma_QuanHe = "BK", Ten_QuanHe = "Khách quan - phương án A" });
            lstPhuongAnBHYT.Add(new MoiQuanHe() { Ma_QuanHe = "BL", Ten_QuanHe = "BHXH Tỉnh - phương án B" });
            lstPhuongAnBHYT.Add(new MoiQuanHe() { Ma_QuanHe = "BM", Ten_QuanHe = "Bảo hiểm Xã hội tỉnh - phương án M" });
            
            // LoaiGiayTo is reused here as a plain ID-and-text pair. Its IDs start at 0, so unlike
            // lstLoaiGiayTo each entry's ID equals its list position.
            lstCCNS.Add(new LoaiGiayTo() { ID = 0, TenGiayTo = "Người mẹ nhận nuôi con nuôi sơ sinh" });
            lstCCNS.Add(new LoaiGiayTo() { ID = 1, TenGiayTo = "Người cha nhận nuôi con nuôi sơ sinh" });
            lstCCNS.Add(new LoaiGiayTo() { ID = 2, TenGiayTo = "Lao động nữ mang thai hộ" });

            // lstLoaiDoiTuong and lstPTNhanKetQua both use IDs 0 and 1, matching the positions of
            // their entries.
            lstLoaiDoiTuong.Add(new LoaiDoiTuong() { ID = 0, TenDT = "Bắt buộc" });
            lstLoaiDoiTuong.Add(new LoaiDoiTuong() { ID = 1, TenDT = "Tự nguyện" });

            lstPTNhanKetQua.Add(new LoaiDoiTuong() { ID = 0, TenDT = "Tại Tỉnh" });
            lstPTNhanKetQua.Add(new LoaiDoiTuong() { ID = 1, TenDT = "UBND Xã" });

            // The IDs are 1, 3 and 6 rather than 0 to 2, so position and ID differ: index 1 holds
            // ID 3 and index 2 holds ID 6. A selection made by position has to be mapped back
            // through the entry's ID.
            lstPTDong.Add(new LoaiDoiTuong() { ID = 1, TenDT = "Hàng tháng" });
            lstPTDong.Add(new LoaiDoiTuong() { ID = 3, TenDT = "6 tháng" });
            lstPTDong.Add(new LoaiDoiTuong() { ID = 6, TenDT = "1 năm" });

            // lstChaNghiChamCon and lstNghiDuongThai both use codes CHA and XA. CHA has the same
            // name in both lists while XA is named differently, so XA means different things in
            // the two lists.
            lstChaNghiChamCon.Add(new MoiQuanHe(){Ma_QuanHe="CHA", Ten_QuanHe="Người cha đi làm việc" });
            lstChaNghiChamCon.Add(new MoiQuanHe() { Ma_QuanHe = "XA", Ten_QuanHe = "Cha đơn thân chăm con" });

            lstNghiDuongThai.Add(new MoiQuanHe() { Ma_QuanHe = "CHA", Ten_QuanHe = "Người cha đi làm việc" });
            lstNghiDuongThai.Add(new MoiQuanHe() { Ma_QuanHe = "XA", Ten_QuanHe = "Người vợ đi làm việc" });

            // This list and the next two are two-entry LoaiGiayTo lists. lstHinhThucSinh starts
            // its IDs at 0, while lstDieuChinh_PhatSinh and lstBienPhapTranhThai start at 1.
            lstHinhThucSinh.Add(new LoaiGiayTo() { ID=0, TenGiayTo = "Sinh đơn" });
            lstHinhThucSinh.Add(new LoaiGiayTo() { ID = 1, TenGiayTo = "Sinh đôi trở lên" });

            lstDieuChinh_PhatSinh.Add(new LoaiGiayTo() { ID = 1, TenGiayTo = "Điều chỉnh trong kỳ" });
            lstDieuChinh_PhatSinh.Add(new LoaiGiayTo() { ID = 2, TenGiayTo = "Tham gia trong kỳ" });

            lstBienPhapTranhThai.Add(new LoaiGiayTo() { ID = 1, TenGiayTo = "Bắt đầu" });
            lstBienPhapTranhThai.Add(new LoaiGiayTo() { ID = 2, TenGiayTo = "Kết thúc" });

            // All twelve codes here also occur in lstMoiQuanHe but carry names of their own. For
            // example, PXPB is named differently here than in lstMoiQuanHe.
            lstTuyenBenhVien.Add(new MoiQuanHe() { Ma_QuanHe = "PXPB", Ten_QuanHe = "Xuất bản" });
            lstTuyenBenhVien.Add(new MoiQuanHe() { Ma_QuanHe = "PXUT", Ten_QuanHe = "Thông thường" });
            lstTuyenBenhVien.Add(new MoiQuanHe() { Ma_QuanHe = "HDXB", Ten_QuanHe = "Xã" });
            lstTuyenBenhVien.Add(new MoiQuanHe() { Ma_QuanHe = "HDTD", Ten_QuanHe = "Du lịch" });
            lstTuyenBenhVien.Add(new MoiQuanHe() { Ma_QuanHe = "TVTN", Ten_QuanHe = "Đặc thù" });
            lstTuyenBenhVien.Add(new MoiQuanHe() { Ma_QuanHe = "HLDD", Ten_QuanHe = "Thương lượng" });
            lstTuyenBenhVien.Add(new MoiQuanHe() { Ma_QuanHe = "CADD", Ten_QuanHe = "Phường cũ" });
            lstTuyenBenhVien.Add(new MoiQuanHe() { Ma_QuanHe = "DVXA", Ten_QuanHe = "Bập bẹ" });
            lstTuyenBenhVien.Add(new MoiQuanHe() { Ma_QuanHe = "XATS", Ten_QuanHe = "Thi sinh ting phê" });
            lstTuyenBenhVien.Add(new MoiQuanHe() { Ma_QuanHe = "XBXP", Ten_QuanHe = "Hội đồng xét duyệt" });
            lstTuyenBenhVien.Add(new MoiQuanHe() { Ma_QuanHe = "XACX", Ten_QuanHe = "Hội đồng thẩm định" });
            lstTuyenBenhVien.Add(new MoiQuanHe() { Ma_QuanHe = "CPXM", Ten_QuanHe = "Hoạt động trái pháp luật" });

            // lstHinhThucNhan has four entries, and the three it shares with lstHinhThucNhan2 are
            // built again there as separate objects.
            lstHinhThucNhan.Add(new MoiQuanHe() { Ma_QuanHe = "CHA", Ten_QuanHe = "Tại ban nữ công" });
            lstHinhThucNhan.Add(new MoiQuanHe() { Ma_QuanHe = "BNC", Ten_QuanHe = "Bẹt nữ công" });
            lstHinhThucNhan.Add(new MoiQuanHe() { Ma_QuanHe = "CNV", Ten_QuanHe = "Cao như vũ" });
            lstHinhThucNhan.Add(new MoiQuanHe() { Ma_QuanHe = "XB", Ten_QuanHe = "Trả tại bệnh viện" });

            // This list equals lstHinhThucNhan without the CNV entry, keeping CHA, BNC and XB in
            // the same relative order. Its objects are distinct, so editing an entry in one list
            // does not change the other.
            lstHinhThucNhan2.Add(new MoiQuanHe() { Ma_QuanHe = "CHA", Ten_QuanHe = "Tại ban nữ công" });
            lstHinhThucNhan2.Add(new MoiQuanHe() { Ma_QuanHe = "BNC", Ten_QuanHe = "Bẹt nữ công" });
            lstHinhThucNhan2.Add(new MoiQuanHe() { Ma_QuanHe = "XB", Ten_QuanHe = "Trả tại bệnh viện" });

            // lstDieuKienKhamThai and lstPhauThuatThai32 both use CHA and XA, and both give XA the
            // same name.
            lstDieuKienKhamThai.Add(new MoiQuanHe() { Ma_QuanHe = "CHA", Ten_QuanHe = "Đủ 3 lần khám thai" });
            lstDieuKienKhamThai.Add(new MoiQuanHe() { Ma_QuanHe = "XA", Ten_QuanHe = "Trường hợp đặc biệt" });
            lstDieuKienKhamThai.Add(new MoiQuanHe() { Ma_QuanHe = "DL", Ten_QuanHe = "Thời gian ngắn" });
            
            lstPhauThuatThai32.Add(new MoiQuanHe() { Ma_QuanHe = "CHA", Ten_QuanHe = "Mang thai từ 32-35 tuần tuổi" });
            lstPhauThuatThai32.Add(new MoiQuanHe() { Ma_QuanHe = "XA", Ten_QuanHe = "Trường hợp đặc biệt" });

            // The three lstNhomHuong groups use two-letter codes, and none of the 24 codes repeats
            // across the groups. A code found in lstNhomHuongAll therefore points to exactly one
            // entry.
            lstNhomHuong.Add(new MoiQuanHe() { Ma_QuanHe = "XK", Ten_QuanHe = "Xe kèo" });
            lstNhomHuong.Add(new MoiQuanHe() { Ma_QuanHe = "XB", Ten_QuanHe = "Xối bành" });
            lstNhomHuong.Add(new MoiQuanHe() { Ma_QuanHe = "BX", Ten_QuanHe = "Bụi xương" });

            lstNhomHuong2.Add(new MoiQuanHe() { Ma_QuanHe = "SO", Ten_QuanHe = "Sinh cơ" });
            lstNhomHuong2.Add(new MoiQuanHe() { Ma_QuanHe = "ON", Ten_QuanHe = "Ông" });
            lstNhomHuong2.Add(new MoiQuanHe() { Ma_QuanHe = "BN", Ten_QuanHe = "Bando nasai" });
            lstNhomHuong2.Add(new MoiQuanHe() { Ma_QuanHe = "NI", Ten_QuanHe = "Nin" });
            lstNhomHuong2.Add(new MoiQuanHe() { Ma_QuanHe = "KC", Ten_QuanHe = "Cậu" });
            lstNhomHuong2.Add(new MoiQuanHe() { Ma_QuanHe = "EO", Ten_QuanHe = "Ông 3" });
            lstNhomHuong2.Add(new MoiQuanHe() { Ma_QuanHe = "XH", Ten_QuanHe = "Xe Honda" });
            lstNhomHuong2.Add(new MoiQuanHe() { Ma_QuanHe = "WH", Ten_QuanHe = "Wow" });
            lstNhomHuong2.Add(new MoiQuanHe() { Ma_QuanHe = "EY", Ten_QuanHe = "Ờ hây" });
            lstNhomHuong2.Add(new MoiQuanHe() { Ma_QuanHe = "RO", Ten_QuanHe = "Rô bốt" });
            lstNhomHuong2.Add(new MoiQuanHe() { Ma_QuanHe = "EP", Ten_QuanHe = "ế phạch" });

            lstNhomHuong3.Add(new MoiQuanHe() { Ma_QuanHe = "BO", Ten_QuanHe = "Bê bê thật đáng yêu" });
            lstNhomHuong3.Add(new MoiQuanHe() { Ma_QuanHe = "LM", Ten_QuanHe = "Lai mông" });
            lstNhomHuong3.Add(new MoiQuanHe() { Ma_QuanHe = "LD", Ten_QuanHe = "Lắc đầu" });
            lstNhomHuong3.Add(new MoiQuanHe() { Ma_QuanHe = "TC", Ten_QuanHe = "Táo cắn dở" });
            lstNhomHuong3.Add(new MoiQuanHe() { Ma_QuanHe = "KR", Ten_QuanHe = "Kẹo cứng răng" });
            lstNhomHuong3.Add(new MoiQuanHe() { Ma_QuanHe = "VO", Ten_QuanHe = "Voi" });
            lstNhomHuong3.Add(new MoiQuanHe() { Ma_QuanHe = "KI", Ten_QuanHe = "Quá cảnh giới hạn" });
            lstNhomHuong3.Add(new MoiQuanHe() { Ma_QuanHe = "PA", Ten_QuanHe = "Phổ vả" });
            lstNhomHuong3.Add(new MoiQuanHe() { Ma_QuanHe = "TE", Ten_QuanHe = "Tặng ếch" });
            lstNhomHuong3.Add(new MoiQuanHe() { Ma_QuanHe = "CA", Ten_QuanHe = "Cắn trộm" });

            // The groups are concatenated in order, 3 + 11 + 10 = 24 entries, so index 3 is SO
            // (the first lstNhomHuong2 entry) and index 14 is BO (the first lstNhomHuong3 entry).
            // These lines must run after the three groups are filled. AddRange takes their
            // contents as of this point, so entries added to a group later would not appear here.
            lstNhomHuongAll.AddRange(lstNhomHuong);
            lstNhomHuongAll.AddRange(lstNhomHuong2);
            lstNhomHuongAll.AddRange(lstNhomHuong3);

            // CHA is followed by five codes taken from lstMoiQuanHe, each given a different name
            // than it has there.
            lstDieuKiemSinhCon.Add(new MoiQuanHe() { Ma_QuanHe = "CHA", Ten_QuanHe = "Tinh trùng" });
            lstDieuKiemSinhCon.Add(new MoiQuanHe() { Ma_QuanHe = "PXPB", Ten_QuanHe = "Xe Á" });
            lstDieuKiemSinhCon.Add(new MoiQuanHe() { Ma_QuanHe = "PXUT", Ten_QuanHe = "Du lịch" });
            lstDieuKiemSinhCon.Add(new MoiQuanHe() { Ma_QuanHe = "HDXB", Ten_QuanHe = "Đặc thù" });
            lstDieuKiemSinhCon.Add(new MoiQuanHe() { Ma_QuanHe = "HDTD", Ten_QuanHe = "Thương lượng" });
            lstDieuKiemSinhCon.Add(new MoiQuanHe() { Ma_QuanHe = "TVTN", Ten_QuanHe = "Phường cũ" });

            // These codes range from one to three letters (K, KE, XH, VTE), so code that handles
            // them cannot assume a fixed width.
            lstGDYK.Add(new MoiQuanHe() { Ma_QuanHe = "VTE", Ten_QuanHe = "Vi trùng gan" });
            lstGDYK.Add(new MoiQuanHe() { Ma_QuanHe = "XH", Ten_QuanHe = "Du lịch" });
            lstGDYK.Add(new MoiQuanHe() { Ma_QuanHe = "K", Ten_QuanHe = "Kẹo" });
            lstGDYK.Add(new MoiQuanHe() { Ma_QuanHe = "KE", Ten_QuanHe = "Ken" });

            // CHA, XA and DL are reused here with a mix of names: DL matches lstNhomChucVu, while
            // XA and CHA carry names of their own.
            lstDieuKienLamViec.Add(new MoiQuanHe() { Ma_QuanHe = "CHA", Ten_QuanHe = "Tinh trùng" });
            lstDieuKienLamViec.Add(new MoiQuanHe() { Ma_QuanHe = "XA", Ten_QuanHe = "Xe kéo" });
            lstDieuKienLamViec.Add(new MoiQuanHe() { Ma_QuanHe = "DL", Ten_QuanHe = "Du lịch" });

            // After one leading entry, XA, DL, DT and TL follow in lstNhomChucVu order. Positions
            // here are therefore shifted by one compared with lstNhomChucVu, so DL is at index 2
            // here but index 1 there.
            lstDoiTuongThamGia.Add(new MoiQuanHe() { Ma_QuanHe = "", Ten_QuanHe="Không tham gia"});
            lstDoiTuongThamGia.Add(new MoiQuanHe() { Ma_QuanHe = "XA", Ten_QuanHe = "Xe kéo" });
            lstDoiTuongThamGia.Add(new MoiQuanHe() { Ma_QuanHe = "DL", Ten_QuanHe = "Du lịch" });
            lstDoiTuongThamGia.Add(new MoiQuanHe() { Ma_QuanHe = "DT", Ten_QuanHe = "Đặc thù" });
            lstDoiTuongThamGia.Add(new MoiQuanHe() { Ma_QuanHe = "TL", Ten_QuanHe = "Thương lượng" });

            // The code HŨ contains a non-ASCII letter, so an ordinal string comparison matches it
            // only when the input uses the same Unicode normalization form.
            lstThuTuc.Add(new MoiQuanHe() { Ma_QuanHe = "HD", Ten_QuanHe = "" });
            lstThuTuc.Add(new MoiQuanHe() { Ma_QuanHe = "XA", Ten_QuanHe = "Xe kéo" });
            lstThuTuc.Add(new MoiQuanHe() { Ma_QuanHe = "DL", Ten_QuanHe = "Du lịch" });
            lstThuTuc.Add(new MoiQuanHe() { Ma_QuanHe = "HŨ", Ten_QuanHe = "Hũ" });

            // lstDinhKem, lstCoGiamChet and lstKemHSGiay each get their own HD and XA objects with
            // equal values, so changing one list's entry leaves the others unchanged.
            lstDinhKem.Add(new MoiQuanHe() { Ma_QuanHe = "HD", Ten_QuanHe = "Hợp đồng" });
            lstDinhKem.Add(new MoiQuanHe() { Ma_QuanHe = "XA", Ten_QuanHe = "Xe kéo" });

            lstCoGiamChet.Add(new MoiQuanHe() { Ma_QuanHe = "HD", Ten_QuanHe = "Hợp đồng" });
            lstCoGiamChet.Add(new MoiQuanHe() { Ma_QuanHe = "XA", Ten_QuanHe = "Xe kéo" });

            lstKemHSGiay.Add(new MoiQuanHe() { Ma_QuanHe = "HD", Ten_QuanHe = "Hợp đồng" });
            lstKemHSGiay.Add(new MoiQuanHe() { Ma_QuanHe = "XA", Ten_QuanHe = "Xe kéo" });

            // QuanHeUpdates is replaced with plain strings equal to the first three codes of
            // lstMoiQuanHe, in the same order. Checking a MoiQuanHe against it therefore goes
            // through Ma_QuanHe.
            QuanHeUpdates = new List<string>() { "TVTS", "PXPB", "PXUT" };

            // HD, XA and DL are built again here as new objects, not shared with the earlier lists
            // that use the same values.
            lstMangThaiHo.Add(new MoiQuanHe() { Ma_QuanHe = "HD", Ten_QuanHe = "Hợp đồng" });
            lstMangThaiHo.Add(new MoiQuanHe() { Ma_QuanHe = "XA", Ten_QuanHe = "Xe kéo" });
            lstMangThaiHo.Add(new MoiQuanHe() { Ma_QuanHe = "DL", Ten_QuanHe = "Du lịch" });

            // DT here has a different name than DT in lstNhomChucVu and lstDoiTuongThamGia, so the
            // name depends on which list the code is read from.
            lstLoaiHDLD.Add(new MoiQuanHe() { Ma_QuanHe = "XA", Ten_QuanHe = "Xe kéo" });
            lstLoaiHDLD.Add(new MoiQuanHe() { Ma_QuanHe = "DL", Ten_QuanHe = "Du lịch" });
            lstLoaiHDLD.Add(new MoiQuanHe() { Ma_QuanHe = "DT", Ten_QuanHe = "Hợp đồng" });

            // Each key maps to a list of HO_ codes. Together the five keys cover HO_01 to HO_43,
            // with each code under exactly one key: for example, HO_05 is under XA, HO_37 under XB
            // and HO_40 under TL. Four of the keys match lstNhomChucVu codes, and XB matches a
            // phuongthucBHYT code.
            mapMucHuongBHYT_DoiTuong.Add("XA", new List<string>() { "HO_01", "HO_05" });
            mapMucHuongBHYT_DoiTuong.Add("DL", new List<string>() { "HO_02", "HO_03", "HO_04", "HO_06", "HO_07", "HO_08", "HO_09", "HO_10", "HO_11" });
            mapMucHuongBHYT_DoiTuong.Add("DT", new List<string>() { "HO_12", "HO_13", "HO_14" });
            // TL holds 26 codes: HO_15 to HO_36 (22 codes), then HO_40 to HO_43 (4 codes). It
            // skips HO_37 to HO_39, which go under XB on the next line.
            mapMucHuongBHYT_DoiTuong.Add("TL", new List<string>() { "HO_15", "HO_16", "HO_17", "HO_18", "HO_19", "HO_20", "HO_21", "HO_22", "HO_23", "HO_24", "HO_25", "HO_26", "HO_27", "HO_28", "HO_29", "HO_30", "HO_31", "HO_32", "HO_33", "HO_34", "HO_35", "HO_36", "HO_40", "HO_41", "HO_42", "HO_43" });
            mapMucHuongBHYT_DoiTuong.Add("XB", new List<string>() { "HO_37", "HO_38", "HO_39" });
        }

    }
}
