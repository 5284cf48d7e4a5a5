/*
 * Saves the employees imported from an Excel sheet, together with their salary records, labour
 * contracts, family members and any missing job titles. The save-button handler first checks the
 * master grid for empty data, invalid cells and duplicate rows, and asks for confirmation when
 * ValidateData reports existing data. Each master row is then matched to an existing employee or
 * turned into a new one, and a salary record is built for it in the same order. The employees are
 * saved first. Family rows from the second grid are then joined to them, and salary, contract and
 * family records are written afterwards. The loading notice opened before the build is closed in
 * finally, whatever the outcome.
 */
using Infragistics.Documents.Excel;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinStatusBar;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using vBHXH;
using vBHXH.Utils;
using nhibernateCor.Domain;

namespace vBHXH.Frm
{
    public partial class FrmImportExcel_NSHSNV : FGiaoDienMau
    {
        /// <summary>
        /// Reads the master grid (employees) and the child grid (family members) as DataTables. All
        /// checks and confirmations run before the loading notice opens, so the early returns need
        /// no cleanup.
        /// </summary>
        private void btnLuu_Click(object sender, EventArgs e)
        {
            //Kiểm tra DSTheoGiam có dữ liệu hay không
            DataTable tableMaster = (DataTable)ugDanhSach.DataSource;
            DataTable tableChildren = (DataTable)ugThanhVien.DataSource;
            // A null or empty master table stops the save before anything else runs.
            if (tableMaster == null || tableMaster.Rows.Count == 0)
            {
                ZMessageNotify.OkError(MainResource.DataIsEmpty, MainResource.textCaption);
                return;
            }
            // UltraGridError returns true when a cell of the master grid fails the InputValidate
            // rules. In that case only a generic message is shown and nothing is saved.
            if (_validateHighlight.UltraGridError(ugDanhSach, InputValidate))
            {
                //Show danh sách lỗi
                ZMessageNotify.OkError("Dữ liệu nhập vào không hợp lệ", MainResource.textCaption);
                return;
            }
            //Xóa lỗi dòng
            foreach (DataRow item in tableMaster.Rows)
            {
                // Row errors from an earlier attempt are cleared first, so that HasErrors below
                // reflects only the duplicate check that follows.
                item.ClearErrors();
            }
            //Lỗi dòng trùng lặp
            KiemTraTrungLapDuLieu(tableMaster);
            // HasErrors is true as soon as KiemTraTrungLapDuLieu has set an error on any row.
            if (tableMaster.HasErrors)
            {
                ZMessageNotify.OkError(AlertResource.GridHasErrors, MainResource.textCaption);
                return;
            }
            bool status = false;
            //Hiển thị thông báo kiểm tra trùng
            if (ValidateData())
            {
                // When ValidateData reports data that already exists, the user must press OK to
                // continue. Cancel leaves status false and ends the handler.
                if (DialogResult.OK==MessageBox.Show(AlertResource.Warning_DataExist, MainResource.textCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                {
                    status = true;
                }
                else
                {
                    status = false;
                }
            }
            else
            {
                status = true;
            }
            if (!status)
            {
                return;
            }
            //Build danh sách kê khai Model
            ZThreadLoadingFrm.ShowForm(MainResource.Thread_Loading_Message, 0);//Wait

            // Job titles are read before any employee is saved. This list is compared at the end
            // against the titles used by employees.
            var all_ns_chucvu = _ns_chucvuService.GetAll();
            
            var rs_hd = new List<ns_hosonhansu_HDLD>();
            var rs = new List<ns_hosonhansu>();
            var ls = new List<ns_hosonhansu_Luong>();
            var ls_gd_add = new List<ns_hosonhansu_GiaDinh>();
            var ls_gd_add_1 = new List<ns_hosonhansu_GiaDinh>();
            // The logged-in company's ID scopes the lookups by social insurance number and ID
            // card, and it is stamped on every saved employee.
            var congTyId = DangNhap.ThongTinCongTy.ID;
            try
            {
            int stt_row = 1;
            // Row counting is 1-based. With 35 rows the notice shows 1 of 35, then 2 of 35, and so
            // on.
            int count_row= tableMaster.Rows.Count;
                foreach (DataRow dr in tableMaster.Rows)
                {
                    // The progress text is only updated for imports of more than 20 rows.
                    if (count_row > 20) {
                        ZThreadLoadingFrm.UpdateLoading(string.Format(MainResource.Thread_Loading_Message_Export,stt_row, count_row));
                    }
                    ns_hosonhansu_Luong luong = null;
                    ns_hosonhansu ns = null;
                    // The employee code is tried first. That lookup is not given the company ID,
                    // unlike the two fallbacks below.
                    ns = this._ns_hosonhansuSrv.GetNVbyMa(dr[map.NameProperty(x => x.Ma)].ToString())
                         .FirstOrDefault();
                    if (ns == null)
                    {
                        // The social insurance number takes precedence over the ID card. CMT is
                        // only tried when the insurance cell is empty, so a filled but unmatched
                        // insurance number leads to a new employee even if the ID card would
                        // match.
                        if (dr[map.NameProperty(x => x.MaSoBHXH)] != null && dr[map.NameProperty(x => x.MaSoBHXH)].ToString().Length > 0)
                        {
                            ns = this._ns_hosonhansuSrv.GetNSByMaSoBHXH(congTyId, dr[map.NameProperty(x => x.MaSoBHXH)].ToString());
                        }
                        else if (dr[map.NameProperty(x => x.CMT)] != null && dr[map.NameProperty(x => x.CMT)].ToString().Length > 0)
                        {
                            ns = this._ns_hosonhansuSrv.GetNSByCMT(congTyId, dr[map.NameProperty(x => x.CMT)].ToString());
                        }
                    }
                    if (ns == null)
                    {
                        ns = new ns_hosonhansu();
                        ns.CongTyId = congTyId;
                    }
                    else
                    {
                        // For a matched employee, the last salary record returned for its code
                        // becomes the template for the new one.
                        var ls_lt = _ns_hosonhansu_LuongSrv.Get_ByMaNhanVien(ns.Ma);
                        if (ls_lt != null)
                        {
                            luong = ls_lt.LastOrDefault();
                        }
                    }
                    if (luong == null)
                    {
                        luong = new ns_hosonhansu_Luong();
                    }
                    else
                    {
                        // The copied salary record keeps its field values as defaults, but its ID
                        // is zeroed before it joins the list passed to Add.
                        luong.ID = 0;
                    }
                    // The column index i is used for both tableMaster.Columns and the row's
                    // values, so both follow the table's column order.
                    for (int i = 0; i < dr.ItemArray.Length; i++)
                    {
                        // Code, ID, BoSung1 and department columns are not copied by the generic
                        // setters. This keeps a matched employee's code and ID, and lets BoSung1 and
                        // the department be handled separately below.
                        if (tableMaster.Columns[i].ColumnName == map.NameProperty(x => x.Ma) ||
                            tableMaster.Columns[i].ColumnName == map.NameProperty(x => x.BoSung1) ||
                            tableMaster.Columns[i].ColumnName == map.NameProperty(x => x.ID)||
                            tableMaster.Columns[i].ColumnName == map.NameProperty(x => x.PhongBanId) ||
                            tableMaster.Columns[i].ColumnName == map.NameProperty(x => x.MaPhongBan)
                            )
                        {
                            continue;
                        }
                        
                        // Every remaining column is offered to both setters, so one sheet column
                        // can fill an employee field and a salary field at once.
                        SetObjectProperty(ns, tableMaster.Columns[i].ColumnName, dr[i]);
                        SetObject_LuongProperty(luong, tableMaster.Columns[i].ColumnName, dr[i]);
                    }
                    // The full name is also kept as surname and given name, split by the Ten
                    // branch of SetObjectProperty (a surname kept from an earlier save is dropped).
                    ns.Ho = null;
                    SetObjectProperty(ns, map.NameProperty(x => x.Ten), ns.HovaTen);
                    // BoSung1 is copied as text because it is the key that joins this employee to
                    // its family rows in the child table.
                    ns.BoSung1 = dr[map.NameProperty(x => x.BoSung1)].ToString();
                    if (ns.MaSoBHXH != null)
                    {
                        // The insurance number is trimmed only after the generic setters have
                        // copied it.
                        ns.MaSoBHXH = ns.MaSoBHXH.Trim();
                    }
                    
                    // The birth date is reformatted according to the employee's CCNS value, which
                    // was set from the row above.
                    ns.NgaySinh = vBHXH.Utils.ConvertProcess.ToStringByCCNS(ns.NgaySinh, ns.CCNS);
                    
                    // The department is taken from the row only when the employee has no
                    // department code or a zero department ID. Otherwise a matched employee keeps
                    // its current department.
                    if (ConvertProcess.StrIsNullOrEmpty(ns.MaPhongBan) || ns.PhongBanId == 0)
                    {
                        // The department ID cell may hold either text or a boxed int, so it is
                        // parsed in the first case and cast in the second.
                        if (dr[map.NameProperty(x => x.PhongBanId)].GetType() == typeof(string))
                        {
                            ns.PhongBanId = int.Parse(dr[map.NameProperty(x => x.PhongBanId)].ToString());
                            // The salary record stores the department ID as text in PhongBan.
                            luong.PhongBan = dr[map.NameProperty(x => x.PhongBanId)].ToString();
                        }
                        else
                        {
                            ns.PhongBanId = (int)dr[map.NameProperty(x => x.PhongBanId)];
                            luong.PhongBan = dr[map.NameProperty(x => x.PhongBanId)].ToString();
                        }
                        // The department's code is filled in from the first department returned
                        // for that ID. If none is found, MaPhongBan stays as it was.
                        var a = this._Ins_phongbanService.Get_ByID(ns.PhongBanId);
                        if (a != null && a.Count > 0)
                        {
                            ns.MaPhongBan = a.FirstOrDefault().Ma;
                        }
                        
                    }
                    
                    // The company ID is set again here, so matched employees are also saved under
                    // the logged-in company.
                    ns.CongTyId = DangNhap.ThongTinCongTy.ID;
                    
                    // rs and ls are appended once per row and in the same order, so ls[k] is the
                    // salary record of rs[k]. This pairing is relied on by the ls[index++] calls
                    // below.
                    rs.Add(ns);
                    // TuyChonMucDong is false when a positive salary amount is given, and true
                    // only when the amount is empty or not positive and HSL_CB is positive. For
                    // example, MucLuong "0" with HSL_CB 2.34 gives true, and an empty MucLuong
                    // with HSL_CB 0 gives false.
                    if (ConvertProcess.IsNotNullOrEmpty(luong.MucLuong))
                    {
                        if (Convert.ToDouble(luong.MucLuong) > 0)
                        {
                            luong.TuyChonMucDong = false; // tuỳ chọn sử dụng mức lương theo lương cơ bản
                        }
                        else
                        {
                            if (Convert.ToDouble(luong.HSL_CB) > 0)
                            {
                                luong.TuyChonMucDong = true;
                            }
                            else luong.TuyChonMucDong = false;
                        }
                    }
                    else
                    {
                        if (Convert.ToDouble(luong.HSL_CB) > 0)
                        {
                            luong.TuyChonMucDong = true;
                        }
                        else luong.TuyChonMucDong = false;
                    }
                    ls.Add(luong);
                    stt_row++;
                }
                    // Cập nhật lại đồng bộ dữ liệu nhân sự
                    if (_ns_hosonhansuSrv.SaveOrUpdate(rs))
                        Properties.Settings.Default.isSyncHSNS = false;
                    else
                    {
                        // When SaveOrUpdate fails, the message is shown and the handler returns.
                        // Nothing further is written, and finally still closes the loading notice.
                        ZMessageNotify.OkError("Lưu dữ liệu không thành công", MainResource.textCaption);
                        return;
                    }
                    // a_1 is the same list as rs, so it is walked in row order to keep index
                    // aligned with ls.
                    var a_1 = rs;
                    int index = 0;
                    // All existing family records are read once, after the employees are saved.
                    // Records added later in this run are not part of this list.
                    List<nhibernateCor.Domain.ns_hosonhansu_GiaDinh> all_ns_GiaDinh = _ns_hosonhansu_GDSrv.Get_All();
                    // Without a child table, the else branch below still saves salary and contract
                    // data for every employee.
                    if (tableChildren != null)
                    {
                        ZThreadLoadingFrm.UpdateLoading(MainResource.Thread_Loading_Message); // Đang tải dữ liệu => Bổ sung thành viên gia đinh
                       foreach (var sub in a_1)
                        {
                            // Child rows are joined by comparing their stt text with the
                            // employee's BoSung1. For example, BoSung1 "3" collects every child
                            // row whose stt is "3".
                            var match_child = tableChildren.AsEnumerable()
                                .Where(t => t[map.NameProperty(x => x.stt)].ToString().Equals(sub.BoSung1));
                            if (match_child != null && match_child.Count() > 0)
                            {
                               foreach (DataRow subItem in match_child)
                                {
                                    // The employee's code, read after the save, becomes
                                    // Ma_GiaDinh, which links the family member to the employee.
                                    ns_hosonhansu_GiaDinh ns_gd = new ns_hosonhansu_GiaDinh();
                                    ns_gd.Ma_GiaDinh = sub.Ma;
                                    // An empty cell holds DBNull, whose ToString is an empty
                                    // string, so blank cells become empty strings rather than
                                    // null.
                                    ns_gd.HoTen = subItem[map.NameProperty(x1 => x1.HoTen)].ToString();
                                    ns_gd.MaSoBHXH = subItem[map.NameProperty(x1 => x1.MaSoBHXH)].ToString();
                                    ns_gd.NamSinh = subItem[map.NameProperty(x1 => x1.NamSinh)].ToString();
                                    ns_gd.GioiTinh = subItem[map.NameProperty(x1 => x1.GioiTinh)].ToString();
                                    ns_gd.MaTinh_KS = subItem[map.NameProperty(x1 => x1.MaTinh_KS)].ToString();
                                    ns_gd.MaHuyen_KS = subItem[map.NameProperty(x1 => x1.MaHuyen_KS)].ToString();
                                    ns_gd.MaXa_KS = subItem[map.NameProperty(x1 => x1.MaXa_KS)].ToString();
                                    ns_gd.QuanHe = subItem[map.NameProperty(x1 => x1.QuanHe)].ToString();
                                    ns_gd.CMND = subItem[map.NameProperty(x1 => x1.CMND)].ToString();
                                    // An empty CCNS cell gives 0. Any other text must parse as an
                                    // int.
                                    ns_gd.CCNS = !string.IsNullOrEmpty(subItem[map.NameProperty(x1 => x1.CCNS)].ToString()) ? int.Parse(subItem[map.NameProperty(x1 => x1.CCNS)].ToString()) : 0;
                                    if (ConvertProcess.IsNotNullOrEmpty(ns_gd.NamSinh)) {
                                        ns_gd.NamSinh = ConvertProcess.ToStringByCCNS(ns_gd.NamSinh, ns_gd.CCNS);
                                    }
                                    // When no family record exists at all, every child row is
                                    // added as new.
                                    if (all_ns_GiaDinh == null || all_ns_GiaDinh.Count == 0)
                                    {
                                        ls_gd_add.Add(ns_gd);
                                    }
                                    else
                                    {
                                       List<nhibernateCor.Domain.ns_hosonhansu_GiaDinh> match_item = new List<nhibernateCor.Domain.ns_hosonhansu_GiaDinh>();
                                        List<nhibernateCor.Domain.ns_hosonhansu_GiaDinh> match_item_cmt = new List<nhibernateCor.Domain.ns_hosonhansu_GiaDinh>();
                                        // Existing family records are narrowed to this employee's
                                        // code. If there are none, the member is new.
                                        match_item = all_ns_GiaDinh.Where(t => t.Ma_GiaDinh == ns_gd.Ma_GiaDinh).ToList();
                                        if (match_item.Count == 0)
                                        {
                                           ls_gd_add.Add(ns_gd);
                                        }
                                        else
                                        {
                                            // A member with neither an insurance number nor an ID
                                            // card cannot be matched, so it is always added, even
                                            // if an identical record exists.
                                            if (string.IsNullOrEmpty(ns_gd.MaSoBHXH) && string.IsNullOrEmpty(ns_gd.CMND)) {
                                                ls_gd_add.Add(ns_gd);
                                            }
                                            // The ID card is checked before the insurance number.
                                            // For an employee with an existing member whose card
                                            // is 123, a row with card 123 updates that record,
                                            // while a row with card 456 is added.
                                            if (!string.IsNullOrEmpty(ns_gd.CMND))
                                            {
                                                match_item_cmt = match_item.Where(t => string.Equals(t.CMND, ns_gd.CMND.ToString())).ToList();
                                                if (match_item_cmt == null || match_item_cmt.Count == 0)
                                                {
                                                   ls_gd_add.Add(ns_gd);
                                                }
                                                else
                                                {
                                                    foreach (var itemss in match_item_cmt)
                                                    {
                                                        // Each matched record is overwritten with the row's
                                                        // values. Here CCNS goes through
                                                        // ConvertProcess.ToInt rather than int.Parse.
                                                        itemss.Ma_GiaDinh = sub.Ma;
                                                        itemss.HoTen = subItem[map.NameProperty(x1 => x1.HoTen)].ToString();
                                                        itemss.MaSoBHXH = subItem[map.NameProperty(x1 => x1.MaSoBHXH)].ToString();
                                                        itemss.NamSinh = subItem[map.NameProperty(x1 => x1.NamSinh)].ToString();
                                                        itemss.GioiTinh = subItem[map.NameProperty(x1 => x1.GioiTinh)].ToString();
                                                        itemss.MaTinh_KS = subItem[map.NameProperty(x1 => x1.MaTinh_KS)].ToString();
                                                        itemss.MaHuyen_KS = subItem[map.NameProperty(x1 => x1.MaHuyen_KS)].ToString();
                                                        itemss.MaXa_KS = subItem[map.NameProperty(x1 => x1.MaXa_KS)].ToString();
                                                        itemss.QuanHe = subItem[map.NameProperty(x1 => x1.QuanHe)].ToString();
                                                        itemss.CCNS = ConvertProcess.ToInt(subItem[map.NameProperty(x1 => x1.CCNS)]);
                                                        if (ConvertProcess.IsNotNullOrEmpty(itemss.NamSinh))
                                                        {
                                                            itemss.NamSinh = ConvertProcess.ToStringByCCNS(itemss.NamSinh, itemss.CCNS);
                                                        }
                                                       // ls_gd_add_1 collects the existing records to
                                                       // update, and ls_gd_add collects the records to
                                                       // insert.
                                                       ls_gd_add_1.Add(itemss);
                                                    }
                                                }
                                            }
                                            // The insurance number is only used for matching when
                                            // the ID card is empty.
                                            if (string.IsNullOrEmpty(ns_gd.CMND) && !string.IsNullOrEmpty(ns_gd.MaSoBHXH))
                                            {
                                                match_item_cmt = match_item.Where(t => string.Equals(t.MaSoBHXH, ns_gd.MaSoBHXH.ToString())).ToList();
                                                if (match_item_cmt == null || match_item_cmt.Count == 0)
                                                {
                                                   ls_gd_add.Add(ns_gd);
                                                }
                                                else
                                                {
                                                    foreach (var itemss in match_item_cmt)
                                                    {
                                                        // The same overwrite as in the ID-card branch,
                                                        // applied to the records that matched by insurance
                                                        // number.
                                                        itemss.Ma_GiaDinh = sub.Ma;
                                                        itemss.HoTen = subItem[map.NameProperty(x1 => x1.HoTen)].ToString();
                                                        itemss.MaSoBHXH = subItem[map.NameProperty(x1 => x1.MaSoBHXH)].ToString();
                                                        itemss.NamSinh = subItem[map.NameProperty(x1 => x1.NamSinh)].ToString();
                                                        itemss.GioiTinh = subItem[map.NameProperty(x1 => x1.GioiTinh)].ToString();
                                                        itemss.MaTinh_KS = subItem[map.NameProperty(x1 => x1.MaTinh_KS)].ToString();
                                                        itemss.MaHuyen_KS = subItem[map.NameProperty(x1 => x1.MaHuyen_KS)].ToString();
                                                        itemss.MaXa_KS = subItem[map.NameProperty(x1 => x1.MaXa_KS)].ToString();
                                                        itemss.QuanHe = subItem[map.NameProperty(x1 => x1.QuanHe)].ToString();
                                                        itemss.CCNS = ConvertProcess.ToInt(subItem[map.NameProperty(x1 => x1.CCNS)]);
                                                        if (ConvertProcess.IsNotNullOrEmpty(itemss.NamSinh))
                                                        {
                                                            itemss.NamSinh = ConvertProcess.ToStringByCCNS(itemss.NamSinh, itemss.CCNS);
                                                        }
                                                       ls_gd_add_1.Add(itemss);
                                                    }
                                                }
                                                }
                                        }
                                    }

                                }
                            }
                            //Lương & Hđ 
                            UpdateLuong_HDLD(sub, ls[index++],rs_hd);
                        }
                    }
                    else
                    {
                        // Without family data, the same per-employee salary and contract step runs
                        // in the same order.
                        foreach (var sub in a_1)
                        {
                            //Lương & Hđ 
                            UpdateLuong_HDLD(sub, ls[index++],rs_hd);
                        }
                    }
                    ZThreadLoadingFrm.UpdateLoading(MainResource.Thread_Loading_Message); // Đang tải dữ liệu => Lưu dữ liệu tải lên
                    //Lưu lương
                    _ns_hosonhansu_LuongSrv.Add(ls);
                    //Lưu hđ lđ
                    _ns_hosonhansu_HDLDSrv.Add(rs_hd);
                    //Lưu gia đình
                    if (ls_gd_add.Count > 0)
                    {
                      // Inserts are skipped when empty, and updates follow inserts.
                      _ns_hosonhansu_GDSrv.Add(ls_gd_add);
                    }
                    if (ls_gd_add_1.Count > 0)
                    {
                       _ns_hosonhansu_GDSrv.Update(ls_gd_add_1);
                    }
                    // listResult is replaced only after all writes above have succeeded. It holds
                    // the employees saved in this run.
                    listResult = new List<ns_hosonhansu>();
                    listResult.AddRange(rs);
                    //Luu nhom chuc danh ns
                    var all_ns = _ns_hosonhansuSrv.Get_All();
                    // Collects the job-title codes used by any stored employee of every company,
                    // then subtracts the codes of the job titles read at the start. For example,
                    // employee titles GD, KT and KT against existing GD leave only KT, because
                    // Except also removes duplicates.
                    var all_ns_Chucdanh = all_ns.Where(t => !string.IsNullOrEmpty(t.MaChucDanh)).Select(t => t.MaChucDanh).ToList();
                    var all_ns_chucvu_Chucdanh = all_ns_chucvu.Where(t => !string.IsNullOrEmpty(t.Ma)).Select(t => t.Ma).ToList();
                    var match_item_ns = all_ns_Chucdanh.Except(all_ns_chucvu_Chucdanh).ToList();
                    // ToListChucVu turns the leftover codes into job-title records, which are
                    // added even when the list is empty.
                    _ns_chucvuService.Add(ToListChucVu(match_item_ns));
                    // The form closes only after everything is saved. On an exception the message
                    // is shown and the form stays open, though records saved earlier in this
                    // method remain. It ends through its DialogResult: under Mono, Close is refused
                    // while the loading notice's modal run (closed in finally) is the active one.
                    DialogResult = DialogResult.OK;
                }
            catch (Exception ex)
            {
                // The exception is shown but not rethrown, and the form stays open.
                FormatProcess.ShowException(ex, false, "");
            }
            finally {
                // Runs on every exit after the loading notice was opened, including the early
                // return after a failed employee save.
                ZThreadLoadingFrm.CloseForm();
            }
        }
    }
}
