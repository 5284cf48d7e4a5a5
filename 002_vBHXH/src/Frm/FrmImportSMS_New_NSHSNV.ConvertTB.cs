/*
 * Converts rows read from an import sheet into the table returned by GetTable. Each destination
 * column name comes from map or map_Luong through NameProperty. ConvertTB walks the source rows in
 * order and appends one destination row per source row, so row i of the result matches row i of
 * the input. Two source layouts are handled: one with more than 62 columns, and one with 62 or
 * fewer that is further split at 55 columns for the BHXH numbers and BHYT card dates. Department,
 * province, district, ward and PhuongAn codes are checked against the lists in
 * vBHXH.Base.CaseClass before they are written, and the company's ThanhPhoId from DangNhap fills
 * the clinic province when the sheet gives none.
 */
using System.Data;
using System.Linq;
using nhibernateCor.Domain;

namespace vBHXH.Frm
{
    public partial class FrmImportSMS_New_NSHSNV : FGiaoDienMau
    {
        /// <summary>
        /// Returns the filled table. When result has no rows, the table from GetTable comes back
        /// with no rows added. A non-numeric DanToc, or a short TuThangHSNS or DenTHangHSNS value,
        /// throws out of the loop, so no table is returned at all in that case.
        /// </summary>
        public DataTable ConvertTB(DataTable result)
        {
            // Rows are written by index right after each Add, which lines up only if GetTable
            // hands back a table with no rows.
            DataTable dt = GetTable();
            if (result.Rows.Count > 0)
            {
                // These locals are scratch holders that are reused across rows and, in some cases,
                // for unrelated fields. Each one is reassigned from the current row just before it
                // is read, so no value carries over from one row to the next.
                string HSNS_NgayNhanViec;
                string HSNS_NgayHetHanThuViec_1;
                string HSNS_GioiTinh;
                string HSNS_PhanQuyen;
                string HSNS_TienElbevo_1;
                string HSNS_DuLieuKhoa;
                string HSNS_PhuongAnHSNS;
                string HSNS_TuThangHSNS;
                string HSNS_DenTHangHSNS;
                string HSNS_HoSoTienElbevoBHTN;
                string HSNS_NoiCapBHXH;

                // More than 62 columns selects the wide layout, which always has SoSoBHXH and
                // MaSoBHXH in separate columns and copies BHYT card dates only when they are
                // present. Every other width takes the else branch.
                if (result.Columns.Count > 62)
                {
                    for (int i = 0; i < result.Rows.Count; i++)
                    {
                        // Adding the empty row first makes dt.Rows[i] valid for all the writes
                        // below.
                        dt.Rows.Add();
                        dt.Rows[i][map.NameProperty(t => t.BoSung1)] = result.Rows[i][FieldValue.TinhCachThanhPhan].ToString();

                        // Department id: with no MaPhongBan, the department with the lowest ID is
                        // used; otherwise the first one whose ma_phong equals MaPhongBan. No
                        // match, or an empty list, leaves the id null. MaPhongBan is not changed
                        // inside the loop, so every row gets the same id.
                        int? PhongBanID = null;
                        if (vBHXH.Utils.ConvertProcess.IsNullOrEmpty(MaPhongBan))
                        {
                            var model = vBHXH.Base.CaseClass.LstPhongBan.OrderBy(c => c.ID).FirstOrDefault();
                            if (model != null)
                                PhongBanID = model.ID;
                        }
                        else
                        {
                            var model = vBHXH.Base.CaseClass.LstPhongBan.Where(c => c.ma_phong == MaPhongBan).FirstOrDefault();
                            if (model != null)
                            {
                                PhongBanID = model.ID;
                            }
                        }

                        dt.Rows[i][map.NameProperty(t => t.PhongBanId)] = PhongBanID;

                        // The NgayNhanViec cell is matched against ma_tinh codes.
                        // KhaiSinhTinhThanh is written only when the code exists in LstTinhs, and
                        // the district is checked only after that succeeds.
                        HSNS_NgayNhanViec = result.Rows[i][FieldValue.NgayNhanViec].ToString();
                        /// Khi tỉnh thành khác null
                        if (vBHXH.Base.CaseClass.LstTinhs.FirstOrDefault(x => x.ma_tinh == HSNS_NgayNhanViec) != null)
                        {
                            dt.Rows[i][map.NameProperty(t => t.KhaiSinhTinhThanh)] = HSNS_NgayNhanViec;

                            HSNS_NgayHetHanThuViec_1 = result.Rows[i][FieldValue.NgayHetHanThuViec].ToString();
                            /// Khi Quận huyện khác null
                            if (vBHXH.Base.CaseClass.Lstdm_huyens.FirstOrDefault(x => x.ma_huyen == HSNS_NgayHetHanThuViec_1) != null)
                            {
                                // The district is stored as district code followed by province
                                // code, e.g. district "D" in province "P" gives "D - P". A code
                                // not in Lstdm_huyens leaves KhaiSinhQuanHuyen unset.
                                dt.Rows[i][map.NameProperty(t => t.KhaiSinhQuanHuyen)] = HSNS_NgayHetHanThuViec_1 + " - " + HSNS_NgayNhanViec;
                            }
                        }

                        // In this layout RecorSolder feeds SoSoBHXH while MaSoBHXH keeps its own
                        // column; the narrow layout below decides this by column count instead.
                        dt.Rows[i][map.NameProperty(t => t.SoSoBHXH)] = result.Rows[i][FieldValue.RecorSolder];
                        dt.Rows[i][map.NameProperty(t => t.MaSoBHXH)] = result.Rows[i][FieldValue.MaSoBHXH];
                        dt.Rows[i][map.NameProperty(t => t.SoTheBHYT)] = result.Rows[i][FieldValue.MaTheBHYT];

                        // TyLeDong goes into a map_Luong column; the salary and allowance values
                        // further down are likewise named through map_Luong and copied as they
                        // stand.
                        dt.Rows[i][map_Luong.NameProperty(t => t.TuyChonMucDong)] = result.Rows[i][FieldValue.TyLeDong];

                        dt.Rows[i][map.NameProperty(t => t.HovaTen)] = result.Rows[i][FieldValue.HovaTen];

                        dt.Rows[i][map.NameProperty(t => t.NgaySinh)] = result.Rows[i][FieldValue.NgaySinh];
                        dt.Rows[i][map.NameProperty(t => t.NoiSinh)] = result.Rows[i][FieldValue.NoiSinh];

                        // Gender in the wide layout: any non-empty text becomes "1" only when it
                        // is exactly "Nam", matched case-sensitively, so "nam" gives "0". An empty
                        // cell is written as an empty string.
                        HSNS_GioiTinh = result.Rows[i][FieldValue.GioiTinh].ToString();

                        if (!string.IsNullOrEmpty(HSNS_GioiTinh))
                        {
                            HSNS_GioiTinh = HSNS_GioiTinh == "Nam" ? "1" : "0";
                        }

                        dt.Rows[i][map.NameProperty(t => t.GioiTinh)] = HSNS_GioiTinh;

                        dt.Rows[i][map.NameProperty(t => t.DiaChi)] = result.Rows[i][FieldValue.NoiElbevoTru];
                        dt.Rows[i][map.NameProperty(t => t.HoKhau)] = result.Rows[i][FieldValue.TiepNhanHoSo];
                        // These address, BHXH-issuer, guardian and CMT cells are copied without
                        // any check or conversion.
                        dt.Rows[i][map.NameProperty(t => t.NoiCapSoBHXH)] = result.Rows[i][FieldValue.NoiCapSoBHXH];
                        dt.Rows[i][map.NameProperty(t => t.NguoiGiamHo)] = result.Rows[i][FieldValue.NguoiGiamHo];

                        dt.Rows[i][map.NameProperty(t => t.CMT)] = result.Rows[i][FieldValue.CMT];

                        // A NgayCap value longer than 10 characters is assumed to start with
                        // YYYY-MM-DD and is rearranged from fixed positions, so "YYYY-MM-DD
                        // hh:mm:ss" becomes "DD/MM/YYYY". Values of 10 characters or fewer are
                        // written unchanged, and an empty cell leaves NgayCap unset.
                        HSNS_PhanQuyen = result.Rows[i][FieldValue.NgayCap].ToString();

                        if (!string.IsNullOrEmpty(HSNS_PhanQuyen.ToString()))
                        {
                            if (HSNS_PhanQuyen.Length > 10)
                            {
                                HSNS_PhanQuyen = HSNS_PhanQuyen.Substring(8, 2) + "/" + HSNS_PhanQuyen.Substring(5, 2) + "/" + HSNS_PhanQuyen.Substring(0, 4);
                            }
                            dt.Rows[i][map.NameProperty(t => t.NgayCap)] = HSNS_PhanQuyen;
                        }

                        dt.Rows[i][map.NameProperty(t => t.NoiCap)] = result.Rows[i][FieldValue.NoiCap].ToString();

                        // The TienElbevo column holds the preferred clinic, either as "province -
                        // clinic" or as a bare clinic code.
                        HSNS_TienElbevo_1 = result.Rows[i][FieldValue.TienElbevo].ToString();

                        // When " - " is present, Split('-') cuts at every hyphen: "P - C" gives
                        // TinhThanhNoiKCB "P " and NoiKhamChuaBenh " C - P ", with the spaces
                        // kept, and anything after a second hyphen is dropped. A bare code is
                        // paired with the company's ThanhPhoId instead. An empty cell sets only
                        // the province.
                        if (vBHXH.Utils.ConvertProcess.IsNotNullOrEmpty(HSNS_TienElbevo_1))
                        {
                            if (HSNS_TienElbevo_1.Contains(" - ") == true)
                            {
                                dt.Rows[i][map.NameProperty(t => t.TinhThanhNoiKCB)] = HSNS_TienElbevo_1.Split('-')[0];
                                dt.Rows[i][map.NameProperty(t => t.NoiKhamChuaBenh)] = HSNS_TienElbevo_1.Split('-')[1] + " - " + HSNS_TienElbevo_1.Split('-')[0];
                            }
                            else
                            {
                                dt.Rows[i][map.NameProperty(t => t.TinhThanhNoiKCB)] = DangNhap.ThongTinCongTy.ThanhPhoId;

                                // HSNS_DuLieuKhoa briefly holds ThanhPhoId here; it is overwritten
                                // from DanToc a few steps later.
                                HSNS_DuLieuKhoa = DangNhap.ThongTinCongTy.ThanhPhoId;

                                dt.Rows[i][map.NameProperty(t => t.NoiKhamChuaBenh)] = HSNS_TienElbevo_1 + " - " + HSNS_DuLieuKhoa;
                            }
                        }
                        else
                        {
                            dt.Rows[i][map.NameProperty(t => t.TinhThanhNoiKCB)] = DangNhap.ThongTinCongTy.ThanhPhoId;
                        }

                        // DanToc is first copied as text so that an empty cell still gets a value;
                        // the block below replaces a non-empty one with its parsed form.
                        dt.Rows[i][map.NameProperty(t => t.DanToc)] = result.Rows[i][FieldValue.DanToc].ToString();

                        // BHYT card dates are copied only when ConvertProcess.IsNullOrEmpty
                        // reports a value, so an empty cell leaves the destination column at its
                        // default.
                        if (!vBHXH.Utils.ConvertProcess.IsNullOrEmpty(result.Rows[i][FieldValue.NgayCapTheBHYT]))
                        {
                            dt.Rows[i][map.NameProperty(t => t.NgayCapTheBHYT)] = result.Rows[i][FieldValue.NgayCapTheBHYT];
                        }
                        if (!vBHXH.Utils.ConvertProcess.IsNullOrEmpty(result.Rows[i][FieldValue.NgayHetHanBHYT]))
                        {
                            dt.Rows[i][map.NameProperty(t => t.NgayHetHanBHYT)] = result.Rows[i][FieldValue.NgayHetHanBHYT];
                        }

                        HSNS_DuLieuKhoa = result.Rows[i][FieldValue.DanToc].ToString();

                        // A non-empty DanToc must be an integer. int.Parse drops leading zeros, so
                        // "05" is stored as "5", and text that is not a number throws
                        // FormatException, which ends the whole conversion.
                        if (!string.IsNullOrEmpty(HSNS_DuLieuKhoa.ToString()))
                        {
                            dt.Rows[i][map.NameProperty(t => t.DanToc)] = int.Parse(HSNS_DuLieuKhoa).ToString();
                        }

                        dt.Rows[i][map.NameProperty(t => t.QuocTich)] = result.Rows[i][FieldValue.QuocTich];
                        dt.Rows[i][map_Luong.NameProperty(t => t.HSL_CB)] = result.Rows[i][FieldValue.HeSoLuong];
                        dt.Rows[i][map_Luong.NameProperty(t => t.MucLuong)] = result.Rows[i][FieldValue.TienLuong];
                        dt.Rows[i][map_Luong.NameProperty(t => t.PC_Luong)] = result.Rows[i][FieldValue.PhuCapLuong];
                        dt.Rows[i][map_Luong.NameProperty(t => t.CacKhoanBoSung)] = result.Rows[i][FieldValue.PhuCapBoSung];
                        dt.Rows[i][map_Luong.NameProperty(t => t.PC_CV)] = result.Rows[i][FieldValue.PhuCapChucVu];
                        dt.Rows[i][map_Luong.NameProperty(t => t.PC_KV)] = result.Rows[i][FieldValue.PhuCapKhuVuc];
                        dt.Rows[i][map_Luong.NameProperty(t => t.PC_TNN)] = result.Rows[i][FieldValue.PhuCapThuHut];
                        dt.Rows[i][map_Luong.NameProperty(t => t.PC_Khac)] = result.Rows[i][FieldValue.PhuCapKhac];
                        dt.Rows[i][map_Luong.NameProperty(t => t.PC_TNVK)] = result.Rows[i][FieldValue.PhuCapThamNienVuotKhung];
                        dt.Rows[i][map.NameProperty(t => t.BoSung2)] = result.Rows[i][FieldValue.LoaiHopDong];

                        // PhuongAn is written only for a code found in Lstdm_phuongans. The value
                        // written is that entry's ma_phuong_an, which equals the input code; an
                        // unknown code leaves the column unset.
                        HSNS_PhuongAnHSNS = result.Rows[i][FieldValue.PhuongAnHSNS].ToString();
                        if (!string.IsNullOrEmpty(HSNS_PhuongAnHSNS.ToString()) && vBHXH.Base.CaseClass.Lstdm_phuongans.FirstOrDefault(t => t.ma_phuong_an == HSNS_PhuongAnHSNS) != null)
                            dt.Rows[i][map.NameProperty(t => t.PhuongAn)] = vBHXH.Base.CaseClass.Lstdm_phuongans.FirstOrDefault(t => t.ma_phuong_an == HSNS_PhuongAnHSNS).ma_phuong_an;

                        // TuThangHSNS and DenTHangHSNS are read as YYYYMM and written as MM/YYYY,
                        // e.g. "YYYYMM" becomes "MM/YYYY". A non-empty value shorter than 6
                        // characters makes Substring throw ArgumentOutOfRangeException.
                        HSNS_TuThangHSNS = result.Rows[i][FieldValue.TuThangHSNS].ToString();

                        if (!string.IsNullOrEmpty(HSNS_TuThangHSNS.ToString()))
                        {
                            dt.Rows[i][map.NameProperty(t => t.tuThang)] = HSNS_TuThangHSNS.Substring(4, 2) + "/" + HSNS_TuThangHSNS.Substring(0, 4);
                        }
                        HSNS_DenTHangHSNS = result.Rows[i][FieldValue.DenTHangHSNS].ToString();

                        if (!string.IsNullOrEmpty(HSNS_DenTHangHSNS.ToString()))
                        {
                            dt.Rows[i][map.NameProperty(t => t.denThang)] = HSNS_DenTHangHSNS.Substring(4, 2) + "/" + HSNS_DenTHangHSNS.Substring(0, 4);
                        }

                        // ThoiGianBiHuongBHTN is stored unchanged in ChucVuNew.
                        dt.Rows[i][map.NameProperty(t => t.ChucVuNew)] = result.Rows[i][FieldValue.ThoiGianBiHuongBHTN];

                        // The current address is resolved top-down: province, then district, then
                        // ward. Each level is checked against its CaseClass list and looked up
                        // only when the level above matched. The stored forms are "P", "D - P" and
                        // "W - D - P".
                        HSNS_DuLieuKhoa = result.Rows[i][FieldValue.DiaChiHien_Tinh].ToString();
                        if (vBHXH.Base.CaseClass.LstTinhs.FirstOrDefault(x => x.ma_tinh == HSNS_DuLieuKhoa) != null)
                        {
                            dt.Rows[i][map.NameProperty(t => t.DiaChiTinhThanh)] = HSNS_DuLieuKhoa;

                            HSNS_HoSoTienElbevoBHTN = result.Rows[i][FieldValue.DiaChiHien_Huyen].ToString();

                            if (vBHXH.Base.CaseClass.Lstdm_huyens.FirstOrDefault(x => x.ma_huyen == HSNS_HoSoTienElbevoBHTN) != null)
                            {
                                dt.Rows[i][map.NameProperty(t => t.DiaChiQuanHuyen)] = HSNS_HoSoTienElbevoBHTN + " - " + HSNS_DuLieuKhoa;

                                HSNS_NoiCapBHXH = result.Rows[i][FieldValue.DiaChiHien_Xa].ToString();

                                if (vBHXH.Base.CaseClass.Lstdm_xas.FirstOrDefault(x => x.ma_xa == HSNS_NoiCapBHXH) != null)
                                {
                                    dt.Rows[i][map.NameProperty(t => t.DiaChiPhuongXa)] = HSNS_NoiCapBHXH
                                        + " - " + HSNS_HoSoTienElbevoBHTN
                                        + " - " + HSNS_DuLieuKhoa;
                                }
                            }
                        }

                        // The same three-level lookup runs for the DiaChiElbevoTru columns and
                        // writes the HoKhau address columns. HSNS_DuLieuKhoa now holds this
                        // province code, replacing the current-address one.
                        HSNS_DuLieuKhoa = result.Rows[i][FieldValue.DiaChiElbevoTru_Tinh].ToString();

                        if (vBHXH.Base.CaseClass.LstTinhs.FirstOrDefault(x => x.ma_tinh == HSNS_DuLieuKhoa) != null)
                        {
                            dt.Rows[i][map.NameProperty(t => t.HoKhauTinhThanh)] = HSNS_DuLieuKhoa;

                            HSNS_HoSoTienElbevoBHTN = result.Rows[i][FieldValue.DiaChiElbevoTru_Huyen].ToString();

                            if (vBHXH.Base.CaseClass.Lstdm_huyens.FirstOrDefault(x => x.ma_huyen == HSNS_HoSoTienElbevoBHTN) != null)
                            {
                                dt.Rows[i][map.NameProperty(t => t.HoKhauQuanHuyen)] = HSNS_HoSoTienElbevoBHTN + " - " + HSNS_DuLieuKhoa;

                                HSNS_NoiCapBHXH = result.Rows[i][FieldValue.DiaChiElbevoTru_Xa].ToString();

                                if (vBHXH.Base.CaseClass.Lstdm_xas.FirstOrDefault(x => x.ma_xa == HSNS_NoiCapBHXH) != null)
                                {
                                    dt.Rows[i][map.NameProperty(t => t.HoKhauPhuongXa)] = HSNS_NoiCapBHXH
                                        + " - " + HSNS_HoSoTienElbevoBHTN
                                        + " - " + HSNS_DuLieuKhoa;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Narrow layout, 62 columns or fewer. The mapping is the same as above, with
                    // these differences: the BHXH numbers and BHYT dates depend on a 55-column
                    // check, gender also accepts a one-character code, the BHYT dates are copied
                    // without an emptiness check, and the clinic province is preset before the
                    // clinic cell is read.
                    for (int i = 0; i < result.Rows.Count; i++)
                    {
                        dt.Rows.Add();
                        dt.Rows[i][map.NameProperty(t => t.BoSung1)] = result.Rows[i][FieldValue.TinhCachThanhPhan].ToString();

                        int? PhongBanID = null;
                        // The department id is chosen exactly as in the wide layout.
                        if (vBHXH.Utils.ConvertProcess.IsNullOrEmpty(MaPhongBan))
                        {
                            var model = vBHXH.Base.CaseClass.LstPhongBan.OrderBy(c => c.ID).FirstOrDefault();
                            if (model != null)
                                PhongBanID = model.ID;
                        }
                        else
                        {
                            var model = vBHXH.Base.CaseClass.LstPhongBan.Where(c => c.ma_phong == MaPhongBan).FirstOrDefault();
                            if (model != null)
                            {
                                PhongBanID = model.ID;
                            }
                        }

                        dt.Rows[i][map.NameProperty(t => t.PhongBanId)] = PhongBanID;

                        // Birth province and district are looked up and stored as in the wide
                        // layout.
                        HSNS_NgayNhanViec = result.Rows[i][FieldValue.NgayNhanViec].ToString();
                        if (vBHXH.Base.CaseClass.LstTinhs.FirstOrDefault(x => x.ma_tinh == HSNS_NgayNhanViec) != null)
                        {
                            dt.Rows[i][map.NameProperty(t => t.KhaiSinhTinhThanh)] = HSNS_NgayNhanViec;

                            HSNS_NgayHetHanThuViec_1 = result.Rows[i][FieldValue.NgayHetHanThuViec].ToString();

                            if (vBHXH.Base.CaseClass.Lstdm_huyens.FirstOrDefault(x => x.ma_huyen == HSNS_NgayHetHanThuViec_1) != null)
                            {
                                dt.Rows[i][map.NameProperty(t => t.KhaiSinhQuanHuyen)] = HSNS_NgayHetHanThuViec_1 + " - " + HSNS_NgayNhanViec;
                            }
                        }

                        // With 55 to 62 columns, both BHXH numbers have their own columns. Below
                        // 55, the sheet's MaSoBHXH cell goes into SoSoBHXH and MaSoBHXH stays
                        // unset.
                        if (result.Columns.Count >= 55)
                        {
                            dt.Rows[i][map.NameProperty(t => t.SoSoBHXH)] = result.Rows[i][FieldValue.RecorSolder];

                            dt.Rows[i][map.NameProperty(t => t.MaSoBHXH)] = result.Rows[i][FieldValue.MaSoBHXH];
                        }
                        else
                        {
                            dt.Rows[i][map.NameProperty(t => t.SoSoBHXH)] = result.Rows[i][FieldValue.MaSoBHXH];
                        }

                        dt.Rows[i][map.NameProperty(t => t.SoTheBHYT)] = result.Rows[i][FieldValue.MaTheBHYT];
                        dt.Rows[i][map_Luong.NameProperty(t => t.TuyChonMucDong)] = result.Rows[i][FieldValue.TyLeDong];

                        dt.Rows[i][map.NameProperty(t => t.HovaTen)] = result.Rows[i][FieldValue.HovaTen];

                        dt.Rows[i][map.NameProperty(t => t.NgaySinh)] = result.Rows[i][FieldValue.NgaySinh];

                        dt.Rows[i][map.NameProperty(t => t.NoiSinh)] = result.Rows[i][FieldValue.NoiSinh];

                        // Gender in this layout: a one-character value maps "0" to "1" and
                        // anything else to "0", so "1" becomes "0". A longer value maps "Nam" to
                        // "1" and other text to "0". The first result is one character long, so it
                        // never triggers the second check.
                        HSNS_GioiTinh = result.Rows[i][FieldValue.GioiTinh].ToString();

                        if (!string.IsNullOrEmpty(HSNS_GioiTinh) && HSNS_GioiTinh.Length == 1)
                        {
                            HSNS_GioiTinh = HSNS_GioiTinh == "0" ? "1" : "0";
                        }
                        if (!string.IsNullOrEmpty(HSNS_GioiTinh) && HSNS_GioiTinh.Length > 1)
                        {
                            HSNS_GioiTinh = HSNS_GioiTinh == "Nam" ? "1" : "0";
                        }

                        dt.Rows[i][map.NameProperty(t => t.GioiTinh)] = HSNS_GioiTinh;

                        dt.Rows[i][map.NameProperty(t => t.DiaChi)] = result.Rows[i][FieldValue.NoiElbevoTru];
                        dt.Rows[i][map.NameProperty(t => t.HoKhau)] = result.Rows[i][FieldValue.TiepNhanHoSo];
                        dt.Rows[i][map.NameProperty(t => t.NoiCapSoBHXH)] = result.Rows[i][FieldValue.NoiCapSoBHXH];
                        dt.Rows[i][map.NameProperty(t => t.NguoiGiamHo)] = result.Rows[i][FieldValue.NguoiGiamHo];
                        dt.Rows[i][map.NameProperty(t => t.CMT)] = result.Rows[i][FieldValue.CMT];

                        // NgayCap is rearranged from YYYY-MM-DD to DD/MM/YYYY under the same
                        // length rule as the wide layout.
                        HSNS_PhanQuyen = result.Rows[i][FieldValue.NgayCap].ToString();
                        if (!string.IsNullOrEmpty(HSNS_PhanQuyen.ToString()))
                        {
                            if (HSNS_PhanQuyen.Length > 10)
                            {
                                HSNS_PhanQuyen = HSNS_PhanQuyen.Substring(8, 2) + "/" + HSNS_PhanQuyen.Substring(5, 2) + "/" + HSNS_PhanQuyen.Substring(0, 4);
                            }
                            dt.Rows[i][map.NameProperty(t => t.NgayCap)] = HSNS_PhanQuyen;
                        }
                        dt.Rows[i][map.NameProperty(t => t.NoiCap)] = result.Rows[i][FieldValue.NoiCap].ToString();

                        // At 55 columns or more, both BHYT dates are copied as they stand, empty
                        // cells included; below 55 they are left unset.
                        if (result.Columns.Count >= 55)
                        {
                            dt.Rows[i][map.NameProperty(t => t.NgayCapTheBHYT)] = result.Rows[i][FieldValue.NgayCapTheBHYT];

                            dt.Rows[i][map.NameProperty(t => t.NgayHetHanBHYT)] = result.Rows[i][FieldValue.NgayHetHanBHYT];
                        }

                        // This preset gives every row a clinic province even before the clinic
                        // cell is read. Each branch below then writes the province again.
                        dt.Rows[i][map.NameProperty(t => t.TinhThanhNoiKCB)] = DangNhap.ThongTinCongTy.ThanhPhoId;

                        // Clinic parsing matches the wide layout, including the spaces kept around
                        // the split parts.
                        HSNS_TienElbevo_1 = result.Rows[i][FieldValue.TienElbevo].ToString();

                        if (vBHXH.Utils.ConvertProcess.IsNotNullOrEmpty(HSNS_TienElbevo_1))
                        {
                            if (HSNS_TienElbevo_1.Contains(" - ") == true)
                            {
                                dt.Rows[i][map.NameProperty(t => t.TinhThanhNoiKCB)] = HSNS_TienElbevo_1.Split('-')[0];
                                dt.Rows[i][map.NameProperty(t => t.NoiKhamChuaBenh)] = HSNS_TienElbevo_1.Split('-')[1] + " - " + HSNS_TienElbevo_1.Split('-')[0];
                            }
                            else
                            {
                                dt.Rows[i][map.NameProperty(t => t.TinhThanhNoiKCB)] = DangNhap.ThongTinCongTy.ThanhPhoId;

                                HSNS_DuLieuKhoa = DangNhap.ThongTinCongTy.ThanhPhoId;

                                dt.Rows[i][map.NameProperty(t => t.NoiKhamChuaBenh)] = HSNS_TienElbevo_1 + " - " + HSNS_DuLieuKhoa;
                            }
                        }
                        else
                        {
                            dt.Rows[i][map.NameProperty(t => t.TinhThanhNoiKCB)] = DangNhap.ThongTinCongTy.ThanhPhoId;
                        }

                        dt.Rows[i][map.NameProperty(t => t.DanToc)] = result.Rows[i][FieldValue.DanToc].ToString();

                        // DanToc goes through int.Parse exactly as in the wide layout, with the
                        // same FormatException on non-numeric text.
                        HSNS_DuLieuKhoa = result.Rows[i][FieldValue.DanToc].ToString();

                        if (!string.IsNullOrEmpty(HSNS_DuLieuKhoa.ToString()))
                        {
                            dt.Rows[i][map.NameProperty(t => t.DanToc)] = int.Parse(HSNS_DuLieuKhoa).ToString();
                        }

                        dt.Rows[i][map.NameProperty(t => t.QuocTich)] = result.Rows[i][FieldValue.QuocTich];
                        dt.Rows[i][map_Luong.NameProperty(t => t.HSL_CB)] = result.Rows[i][FieldValue.HeSoLuong];
                        dt.Rows[i][map_Luong.NameProperty(t => t.MucLuong)] = result.Rows[i][FieldValue.TienLuong];
                        dt.Rows[i][map_Luong.NameProperty(t => t.PC_Luong)] = result.Rows[i][FieldValue.PhuCapLuong];
                        dt.Rows[i][map_Luong.NameProperty(t => t.CacKhoanBoSung)] = result.Rows[i][FieldValue.PhuCapBoSung];
                        dt.Rows[i][map_Luong.NameProperty(t => t.PC_CV)] = result.Rows[i][FieldValue.PhuCapChucVu];
                        dt.Rows[i][map_Luong.NameProperty(t => t.PC_KV)] = result.Rows[i][FieldValue.PhuCapKhuVuc];
                        dt.Rows[i][map_Luong.NameProperty(t => t.PC_TNN)] = result.Rows[i][FieldValue.PhuCapThuHut];
                        dt.Rows[i][map_Luong.NameProperty(t => t.PC_Khac)] = result.Rows[i][FieldValue.PhuCapKhac];
                        dt.Rows[i][map_Luong.NameProperty(t => t.PC_TNVK)] = result.Rows[i][FieldValue.PhuCapThamNienVuotKhung];
                        dt.Rows[i][map.NameProperty(t => t.BoSung2)] = result.Rows[i][FieldValue.LoaiHopDong];

                        // PhuongAn is checked against Lstdm_phuongans as in the wide layout.
                        HSNS_PhuongAnHSNS = result.Rows[i][FieldValue.PhuongAnHSNS].ToString();
                        if (!string.IsNullOrEmpty(HSNS_PhuongAnHSNS.ToString()) && vBHXH.Base.CaseClass.Lstdm_phuongans.FirstOrDefault(t => t.ma_phuong_an == HSNS_PhuongAnHSNS) != null)
                            dt.Rows[i][map.NameProperty(t => t.PhuongAn)] = vBHXH.Base.CaseClass.Lstdm_phuongans.FirstOrDefault(t => t.ma_phuong_an == HSNS_PhuongAnHSNS).ma_phuong_an;

                        // A non-empty month value shorter than 6 characters throws here as well.
                        HSNS_TuThangHSNS = result.Rows[i][FieldValue.TuThangHSNS].ToString();
                        if (!string.IsNullOrEmpty(HSNS_TuThangHSNS.ToString()))
                        {
                            dt.Rows[i][map.NameProperty(t => t.tuThang)] = HSNS_TuThangHSNS.Substring(4, 2) + "/" + HSNS_TuThangHSNS.Substring(0, 4);
                        }
                        HSNS_DenTHangHSNS = result.Rows[i][FieldValue.DenTHangHSNS].ToString();
                        if (!string.IsNullOrEmpty(HSNS_DenTHangHSNS.ToString()))
                        {
                            dt.Rows[i][map.NameProperty(t => t.denThang)] = HSNS_DenTHangHSNS.Substring(4, 2) + "/" + HSNS_DenTHangHSNS.Substring(0, 4);
                        }

                        dt.Rows[i][map.NameProperty(t => t.ChucVuNew)] = result.Rows[i][FieldValue.ThoiGianBiHuongBHTN];

                        // The current and registered addresses use the same three-level lookups as
                        // the wide layout.
                        HSNS_DuLieuKhoa = result.Rows[i][FieldValue.DiaChiHien_Tinh].ToString();

                        if (vBHXH.Base.CaseClass.LstTinhs.FirstOrDefault(x => x.ma_tinh == HSNS_DuLieuKhoa) != null)
                        {
                            dt.Rows[i][map.NameProperty(t => t.DiaChiTinhThanh)] = HSNS_DuLieuKhoa;
                            HSNS_HoSoTienElbevoBHTN = result.Rows[i][FieldValue.DiaChiHien_Huyen].ToString();

                            if (vBHXH.Base.CaseClass.Lstdm_huyens.FirstOrDefault(x => x.ma_huyen == HSNS_HoSoTienElbevoBHTN) != null)
                            {
                                dt.Rows[i][map.NameProperty(t => t.DiaChiQuanHuyen)] = HSNS_HoSoTienElbevoBHTN + " - " + HSNS_DuLieuKhoa;

                                HSNS_NoiCapBHXH = result.Rows[i][FieldValue.DiaChiHien_Xa].ToString();

                                if (vBHXH.Base.CaseClass.Lstdm_xas.FirstOrDefault(x => x.ma_xa == HSNS_NoiCapBHXH) != null)
                                {
                                    dt.Rows[i][map.NameProperty(t => t.DiaChiPhuongXa)] = HSNS_NoiCapBHXH
                                        + " - " + HSNS_HoSoTienElbevoBHTN
                                        + " - " + HSNS_DuLieuKhoa;
                                }
                            }
                        }

                        // The registered-address province code replaces the current-address one in
                        // HSNS_DuLieuKhoa before the district and ward lookups.
                        HSNS_DuLieuKhoa = result.Rows[i][FieldValue.DiaChiElbevoTru_Tinh].ToString();
                        if (vBHXH.Base.CaseClass.LstTinhs.FirstOrDefault(x => x.ma_tinh == HSNS_DuLieuKhoa) != null)
                        {
                            dt.Rows[i][map.NameProperty(t => t.HoKhauTinhThanh)] = HSNS_DuLieuKhoa;

                            HSNS_HoSoTienElbevoBHTN = result.Rows[i][FieldValue.DiaChiElbevoTru_Huyen].ToString();

                            if (vBHXH.Base.CaseClass.Lstdm_huyens.FirstOrDefault(x => x.ma_huyen == HSNS_HoSoTienElbevoBHTN) != null)
                            {
                                dt.Rows[i][map.NameProperty(t => t.HoKhauQuanHuyen)] = HSNS_HoSoTienElbevoBHTN + " - " + HSNS_DuLieuKhoa;

                                HSNS_NoiCapBHXH = result.Rows[i][FieldValue.DiaChiElbevoTru_Xa].ToString();

                                if (vBHXH.Base.CaseClass.Lstdm_xas.FirstOrDefault(x => x.ma_xa == HSNS_NoiCapBHXH) != null)
                                {
                                    dt.Rows[i][map.NameProperty(t => t.HoKhauPhuongXa)] = HSNS_NoiCapBHXH
                                        + " - " + HSNS_HoSoTienElbevoBHTN
                                        + " - " + HSNS_DuLieuKhoa;
                                }
                            }
                        }
                    }
                }
            }
            // dt holds one row per source row, or no added rows when result was empty.
            return dt;
        }
    }
}
