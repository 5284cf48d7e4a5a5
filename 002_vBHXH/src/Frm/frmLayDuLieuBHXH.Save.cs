/*
 * Saves rows imported from an Excel template into employee records, and lets the user pick the
 * workbook file. The Save handler reads the grid's DataTable and checks it in stages: grid
 * validation, then duplicate rows, then a confirmation if matching data already exists. For each
 * row it either loads an existing employee record or starts a new one, fills it from fixed column
 * positions, and creates any missing positions or child departments along the way. It builds three
 * lists side by side: records, salary entries and contracts. It saves the records first, because
 * the other two lists take their employee IDs and codes from the saved records by list position.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using qualaza;
using sdenum;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH.Frm
{
    public partial class frmLayDuLieuBHXH : FGiaoDienMau
    {
        #region Event

        /// <summary>
        /// Save handler. Every early return leaves the form open so the user can correct the
        /// template, and Close is reached only after records, contracts and salaries have all been
        /// saved.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnLuu_Click(object sender, EventArgs e)
        {
            // The grid must be bound to a DataTable, since the cast throws for any other source
            // type.
            DataTable dt = (DataTable)ugDanhSach.DataSource;
            // A missing or empty table is refused before any validation runs.
            if (dt == null || dt.Rows.Count == 0)
            {
                ZMessageNotify.OkError("Danh sách tải file quyết toán đang trống, dữ liệu chưa hợp lệ. Vui lòng kiểm tra lại Template File Excel.", "Thông báo");
                return;
            }

            // Import continues only when UltraGridError returns false. A true result goes to the
            // final else branch, which refuses the import.
            if (!_validateHighlight.UltraGridError(ugDanhSach, InputValidate))
            {
                #region Xóa lỗi trước khi check

                // Errors left over from an earlier Save attempt are cleared, so dt.HasErrors below
                // reflects only the duplicate check made on this click.
                foreach (DataRow row in dt.Rows)
                {
                    row.ClearErrors();
                }

                #endregion
                // The check below reads only dt.HasErrors, so this call has to record its findings
                // as row errors on dt for duplicates to block the save.
                KiemTraTrungLapDuLieu(dt);

                if (dt.HasErrors)
                {
                    ZMessageNotify.OkError(
                        "Dữ liệu bị trùng lấp, xem lỗi trực quan trên những dòng có <lỗi>. Vui lòng kiểm tra lại Tem1plate File Excel.",
                        "Thông báo");
                    return;
                }

                // flag ends up true either when ValidateData reports nothing to warn about or when
                // the user confirms with OK. Cancel returns without saving.
                bool flag = false;

                #region Check điều kiện
                if (ValidateData())
                {
                    // Shown when ValidateData returns true, asking the user to confirm before
                    // matching data is written.
                    if (DialogResult.OK == MessageBox.Show(AlertResource.Warning_DataExist, 
                            MainResource.textCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                    {
                        flag = true;
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    flag = true;
                }
                #endregion
                if (flag)
                {
                    List<ns_hosonhansu> hsns = new List<ns_hosonhansu>();
                    List<ns_hosonhansu_Luong> luongs = new List<ns_hosonhansu_Luong>();
                    List<ns_hosonhansu_HDLD> hdlds = new List<ns_hosonhansu_HDLD>();
                    List<ns_hosonhansu_GiaDinh> gDinh = new List<ns_hosonhansu_GiaDinh>();
                    // The position list is loaded once here, extended in memory as new names
                    // appear, and reloaded from the service at the end of each row.
                    IList<ns_chucvu> _lstChucVu = _ns_chucvuService.Get_All();
                    List<ns_hosonhansu_HDLD> hdld = new List<ns_hosonhansu_HDLD>();
                    string congtyId = DangNhap.ThongTinCongTy.ID;
                    Dictionary<string, ns_phongban> dicPB = new Dictionary<string, ns_phongban>();
                    try
                    {
                        // The loading form is closed in the finally block, so it also disappears
                        // on the early return after a failed save and when an exception occurs.
                        ZThreadLoadingFrm.ShowForm("Đang cập nhật dữ liệu tải BHXH ...", 0);
                        //Tiến hành thêm mới
                        ns_chucvu cv = new ns_chucvu();

                        // Holds the child departments of the selected department, keyed by name.
                        // DistinctBy keeps the first department of each name, so ToDictionary
                        // never meets a repeated key.
                        dicPB = CaseClass.LstPhongBan.Where(p => p.MaPBCha == MaPhongBan).DistinctBy(p => p.Ten).ToDictionary(p => p.Ten,
                            p => p);

                        // The selected department itself, used when a row gives no department name
                        // and as the salary department for existing records.
                        ns_phongban pb = CaseClass.LstPhongBan.FirstOrDefault(p => p.Ma == MaPhongBan);

                        // Each row produces exactly one record, one salary entry and one contract,
                        // appended at the same index in hsns, luongs and hdlds.
                        foreach (DataRow dr in dt.Rows)
                        {
                            #region add chuc vu
                            bool _exist = false;
                            // A position counts as existing when column 5 matches a stored name
                            // exactly (a case-sensitive Equals) or is empty. An empty cell
                            // therefore never creates a position.
                            foreach (ns_chucvu item in _lstChucVu)
                            {
                                if (dr[5].ToString().Equals(item.Ten) || dr[5].ToString().Equals(""))
                                {
                                    _exist = true;
                                    break;
                                }
                            }
                            if (!_exist)
                            {
                                // The new position goes into the local list as well as the
                                // service, so a later row with the same name matches it and no
                                // second copy is added.
                                cv = new ns_chucvu();
                                cv.Ten = dr[5].ToString();
                                _lstChucVu.Add(cv);
                                _ns_chucvuService.Add_chucvu(cv);
                            }

                            #endregion
                            // The contract starts empty. Its employee ID, code and department are
                            // filled only after the records are saved.
                            ns_hosonhansu_HDLD hdld_new = new ns_hosonhansu_HDLD();
                            ns_hosonhansu hsnsNew;
                            ns_hosonhansu_Luong luongNew = new ns_hosonhansu_Luong();
                            #region Check tồn tại còn ko
                            // The social insurance number is checked first. The ID-card number is
                            // tried only when that column is empty. So a row with a non-empty but
                            // unknown insurance number becomes a new record even if its ID card
                            // matches a stored one.
                            if (dr[_map_hsld.NameProperty(x => x.SoBHXH)].ToString().Length > 0 &&
                                _ns_hosonhansuSrv.CheckSoSoBHXH(
                                    dr[_map_hsld.NameProperty(x => x.SoBHXH)].ToString(), "",
                                    congtyId))
                            {
                                hsnsNew =
                                    _ns_hosonhansuSrv.GetNSBySoSoBHXH(congtyId, dr[_map_hsld.NameProperty(x => x.SoBHXH)].ToString());
                            }
                            else if (dr[_map_hsld.NameProperty(x => x.SoBHXH)].ToString().Length == 0 &&
                                     dr[_map_hsld.NameProperty(x => x.SoCMND)].ToString().Length > 0 &&
                                     _ns_hosonhansuSrv.CheckCMND(
                                         dr[_map_hsld.NameProperty(x => x.SoCMND)].ToString(), "",
                                         congtyId))
                            {
                                hsnsNew =
                                    _ns_hosonhansuSrv.GetNSByCMT(congtyId, dr[_map_hsld.NameProperty(x => x.SoCMND)].ToString());
                            }
                            else
                            {
                                // No match was found, so the row becomes a new record whose Ma is
                                // still empty. The department branch below relies on that empty
                                // Ma.
                                hsnsNew = new ns_hosonhansu();
                            }
                            #endregion


                            #region Thông tin thêm mới
                            // Columns are read by position: 1 insurance number, 2 health card, 3
                            // and 4 family and given name, 6 birth date, 7 gender, 8 ID card. An
                            // empty cell holds DBNull.Value, whose ToString is an empty string, so
                            // an existing record's field is replaced with an empty value.
                            if (dr[1] != null)
                            {
                                hsnsNew.SoSoBHXH = dr[1].ToString();
                            }
                            if (dr[2] != null)
                            {
                                hsnsNew.SoTheBHYT = dr[2].ToString();
                            }
                            if (dr[3] != null)
                            {
                                hsnsNew.Ho = dr[3].ToString();
                            }
                            if (dr[4] != null)
                            {
                                hsnsNew.Ten = dr[4].ToString();
                            }

                            // Both parts are trimmed and joined by one space, e.g. " Nguyen " and
                            // "An" give "Nguyen An".
                            hsnsNew.HovaTen = hsnsNew.Ho.Trim() + " " + hsnsNew.Ten.Trim();
                            if (dr[6] != null)
                                hsnsNew.NgaySinh = ConvertProcess.ConvertDateToStringFix2(dr[6].ToString());
                            if (dr[7] != null)
                            {
                                // Convert.ToInt32 throws on non-numeric gender text. The outer
                                // catch reports it and nothing from this click's records is saved.
                                hsnsNew.GioiTinh = Convert.ToInt32(dr[7]);
                            }

                            if (dr[8] != null)
                            {
                                hsnsNew.CMT = dr[8].ToString();
                            }

                            // The issue date is assigned only when the cell has text, so a loaded
                            // record keeps its stored date when column 9 is blank.
                            if (dr[9] != null && !string.IsNullOrEmpty(dr[9].ToString()))
                            {
                                hsnsNew.NgayCap = ConvertProcess.ConvertDateToStringFix2(dr[9].ToString());
                            }
                            if (dr[10] != null)
                            {
                                hsnsNew.DoiTuong = dr[10].ToString();
                            }

                            // The province of the healthcare facility comes from column 12. If
                            // that cell is blank, it falls back to the company's city only when
                            // that city is "HN" or "HCM". For any other city the field is left as
                            // it was.
                            if (dr[12] != null && !string.IsNullOrEmpty(dr[12].ToString()))
                            {
                                hsnsNew.TinhThanhNoiKCB = dr[12].ToString();
                            }
                            else
                            {
                                if (DangNhap.ThongTinCongTy.ThanhPhoId.Equals("HN"))
                                {
                                    hsnsNew.TinhThanhNoiKCB = "HN";
                                }
                                else if (DangNhap.ThongTinCongTy.ThanhPhoId.Equals("HCM"))
                                {
                                    hsnsNew.TinhThanhNoiKCB = "HCM";
                                }
                            }
                            if (dr[13] != null)
                            {
                                hsnsNew.NoiKhamChuaBenh = dr[13].ToString();
                            }
                            if (dr[14] != null && !string.IsNullOrEmpty(dr[14].ToString()))
                            {
                                // int.Parse throws on non-numeric text. Like the gender column,
                                // this ends the whole save through the outer catch.
                                hsnsNew.DanToc = int.Parse(dr[14].ToString());
                            }

                            // Nationality is set to "VN" for every row, whatever the file
                            // contains.
                            hsnsNew.QuocTich = "VN";

                            if (dr[16] != null)
                            {
                                hsnsNew.NoiSinh = dr[16].ToString();
                            }
                            if (dr[17] != null)
                            {
                                hsnsNew.HoKhau = dr[17].ToString();
                            }
                            if (dr[18] != null)
                            {
                                hsnsNew.NoiCap = dr[18].ToString();
                            }
                            if (dr[19] != null)
                            {
                                hsnsNew.NoiCapSoBHXH = dr[19].ToString();
                            }
                            if (dr[20] != null)
                            {
                                hsnsNew.DiaChiTinhThanh = dr[20].ToString();
                            }
                            if (dr[21] != null)
                            {
                                hsnsNew.DiaChi = dr[21].ToString();
                            }
                            if (dr[21] != null)
                            {
                                hsnsNew.DiaChiQuanHuyen = dr[21].ToString();
                            }
                            if (dr[22] != null)
                            {
                                hsnsNew.DiaChiPhuongXa = dr[22].ToString();
                            }
                            if (dr[23] != null)
                            {
                                hsnsNew.HoKhauTinhThanh = dr[23].ToString();
                            }
                            if (dr[24] != null)
                            {
                                hsnsNew.HoKhauQuanHuyen = dr[24].ToString();
                            }
                            if (dr[25] != null)
                            {
                                hsnsNew.HoKhauPhuongXa = dr[25].ToString();
                            }
                            if (dr[26] != null)
                            {
                                // This value is replaced at the end of the row, where the option
                                // is recomputed from HSL_CB.
                                luongNew.TuyChonMucDong = dr[26].ToString().Equals("X"); //kiểm tra hsl_cb có cũng đc
                            }
                            if (dr[27] != null)
                            {
                                luongNew.HSL_CB = dr[27].ToString();
                            }
                            if (dr[28] != null)
                            {
                                luongNew.PC_CV = dr[28].ToString();
                            }
                            if (dr[29] != null)
                            {
                                luongNew.PC_TNVK = dr[29].ToString();
                            }
                            if (dr[30] != null)
                            {
                                luongNew.PC_TNN = dr[30].ToString();
                            }
                            if (dr[31] != null)
                            {
                                luongNew.PC_KV = dr[31].ToString();
                            }
                            if (dr[32] != null)
                            {
                                luongNew.PC_Khac = dr[32].ToString();
                            }

                            if (dr[33] != null)
                            {
                                luongNew.MucLuong = dr[33].ToString();
                            }

                            // Columns 0, 11, 15, 34 and 37 are not read anywhere in this loop.
                            if (dr[35] != null)
                            {
                                hsnsNew.NgayCapTheBHYT = dr[35].ToString();
                            }
                            if (dr[36] != null)
                            {
                                hsnsNew.NgayHetHanBHYT = dr[36].ToString();
                            }
                            if (dr[38] != null)
                            {
                                hsnsNew.TenPhongBan = dr[38].ToString();
                            }
                            // The position looked up here is the one ensured earlier in the same
                            // iteration, since a non-empty column 5 either matched or was just
                            // added.
                            if (!string.IsNullOrEmpty(dr[5].ToString()))
                            {
                                hsnsNew.ChucVuNew = _ns_chucvuService.Get_ByTen(dr[5].ToString()).FirstOrDefault().Ten;
                            }


                            // Reloading picks up positions the service has stored, including the
                            // one added for this row.
                            _lstChucVu = _ns_chucvuService.Get_All();

                            // Every record first gets the selected department code. Only new
                            // records, those with an empty Ma, may replace it from column 38
                            // below.
                            hsnsNew.MaPhongBan = MaPhongBan;
                            hsnsNew.CongTyId = DangNhap.ThongTinCongTy.ID;

                            // New records take their department from column 38. An unknown name
                            // creates a child of the selected department, and its Ma and ID are
                            // read right after AddOrUpdate. It is also added to dicPB, so later
                            // rows with that name reuse it instead of creating another.
                            if (hsnsNew.Ma == null || hsnsNew.Ma.Length == 0)
                            {
                                string ten = dr[38] != null ? dr[38].ToString() : "";

                                if (ten != null && ten.Length > 0)
                                {
                                    if (!dicPB.ContainsKey(ten))
                                    {
                                        ns_phongban item = new ns_phongban()
                                        {
                                            Ten = ten,
                                            MaPBCha = MaPhongBan,
                                            CongTyId = congtyId
                                        };

                                        if (item != null)
                                        {
                                            _Ins_phongbanService.AddOrUpdate(item);
                                            hsnsNew.MaPhongBan = item.Ma;
                                            hsnsNew.PhongBanId = item.ID;
                                            dicPB.Add(item.Ten, item);
                                        }
                                    }
                                    else
                                    {
                                        ns_phongban item = dicPB[ten];
                                        if (item != null)
                                        {
                                            hsnsNew.MaPhongBan = item.Ma;
                                            hsnsNew.PhongBanId = item.ID;
                                        }
                                    }

                                    // The salary entry stores the department ID as text, taken
                                    // from the department just resolved.
                                    luongNew.PhongBan = hsnsNew.PhongBanId.ToString();
                                }
                                else
                                {
                                    // A new record with no department name in the file falls back
                                    // to the selected department.
                                    hsnsNew.MaPhongBan = pb.Ma;
                                    hsnsNew.PhongBanId = pb.ID;

                                    //ko có phòng ban từ file then chọn phòng ban ban đầu
                                    luongNew.PhongBan = hsnsNew.PhongBanId.ToString();
                                }
                            }
                            else
                            {
                                //nếu update dữ liệu khi resign thì dùng phòng ban chọn từ combobox
                                luongNew.PhongBan = pb.ID.ToString();
                            }
                            #endregion

                            // Existing records are also added here, so SaveOrUpdate updates them
                            // and creates the new ones in the same batch.
                            hsns.Add(hsnsNew);
                            luongNew.TuyChonMucDong = !string.IsNullOrEmpty(luongNew.HSL_CB) && Convert.ToDouble(luongNew.HSL_CB) > 0 ? true : false;
                            luongs.Add(luongNew);
                            hdlds.Add(hdld_new);
                        }

                        // On failure the handler returns before any contract or salary is written.
                        // The finally block still closes the loading form.
                        if (!_ns_hosonhansuSrv.SaveOrUpdate(hsns))
                        {
                            ZMessageNotify.OkError("Lưu hồ sơ nhân sự không thành công.", "Thông báo");
                            return;
                        }
                        // Mở khóa lại để hệ thống tự động đồng bộ
                        Properties.Settings.Default.isSyncHSNS = false;

                        // Pairing relies on the three lists sharing indexes. The IDs and codes
                        // read here exist only after SaveOrUpdate, which is why this loop runs
                        // after the save.
                        for (int err = 0; err < hsns.Count; err++)
                        {
                            luongs[err].MaNhanVien = hsns[err].ID;
                            hdlds[err].MaNhanVien = hsns[err].ID;
                            luongs[err].Ma_Luong = hsns[err].Ma;
                            hdlds[err].Ma_HDLD = hsns[err].Ma;
                            // The contract's department comes from the saved record's PhongBanId,
                            // the same value used for new records' salary entries.
                            hdlds[err].PhongBan = hsns[err].PhongBanId.ToString();
                        }

                        // Contracts are written before salaries. The form closes only if neither
                        // call throws.
                        _ns_hdldService.Add(hdlds);
                        _ns_luongService.Add(luongs);
                        Close();
                    }
                    catch (Exception exception)
                    {
                        // Any exception from reading cells or from the services is shown here, and
                        // the form stays open.
                        exception.ShowException();
                        return;
                    }
                    finally
                    {
                        // Runs on every exit from the try block, including the early return after
                        // a failed save.
                        ZThreadLoadingFrm.CloseForm();
                    }
                }
            }
            else
            {
                // Reached when grid validation flagged invalid data. Nothing is checked for
                // duplicates or saved.
                MessageBox.Show("Không thể import dữ liệu do dữ liệu của bạn không hợp lệ");
                return;
            }
        }

        /// <summary>
        /// Lets the user pick an .xlsx workbook, starting in the desktop folder. FileName changes
        /// only when the dialog returns OK, so Cancel keeps the previous choice.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] private void btnChoosen_Click(object sender, EventArgs e)
        {
            var op1 = new OpenFileDialog();
            op1.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
            op1.Title = "Chọn file cần import";
            op1.Filter = "File Excel(2007) (*.xlsx)|*.xlsx";
            if (op1.ShowDialog() == DialogResult.OK)
            {
                FileName = op1.FileName;
            }
        }

        #endregion
    }
}
