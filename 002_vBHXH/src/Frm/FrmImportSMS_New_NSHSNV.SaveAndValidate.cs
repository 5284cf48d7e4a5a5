/*
 * Validates the employee rows shown in the ugDanhSach grid and saves them as employee, salary and
 * labour-contract records. btnChoosen_Click picks an Excel file and passes it to Import.
 * btnLuu_Click then runs its checks in a fixed order: grid input validation, the duplicate check,
 * ValidateData, and finally CheckInDB, which asks before overwriting if it flags rows. Saving
 * builds one employee object and one salary object per row and pairs them in temp. Employees are
 * saved first so they have IDs, and only then are salary and contract records linked to those IDs
 * and saved.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using Infragistics.Win.UltraWinGrid;
using qualaza;
using vBHXH.Base;
using vBHXH.FrmHeThong;
using vBHXH.Utils;
using NhibernateCor = nhibernateCor.Domain;
using System.Linq;
using nhibernateCor.IService;
using System.Windows.Forms;
using System.Linq.Expressions;

namespace vBHXH.Frm
{
    public partial class FrmImportSMS_New_NSHSNV : FGiaoDienMau
    {
        private void btnLuu_Click(object sender, EventArgs e)
        {

            // temp is cleared so pairs left over from an earlier save attempt cannot be matched to
            // this run's employees.
            temp.Clear();
            var dtSource = (DataTable)ugDanhSach.DataSource;

            if ((dtSource == null) || (dtSource.Rows.Count == 0))
            {
                ZMessageNotify.OkError(DataMessages.mls_ThongTinNhap, DataMessages.mls_ThongBao);
                return;
            }

            // Any cell that fails the grid's InputValidate rules stops the save before the other
            // checks run.
            if (_validateHighlight.UltraGridError(ugDanhSach, InputValidate))
            {
                new vBHXH.FrmHeThong.FMessage(new vBHXH.FrmHeThong.Error("", "", ""), MainResource.textCaption, MainResource.msgDataError).Ok();
                return;
            }

            // Errors from earlier attempts are removed so that HasErrors below reflects only this
            // run's duplicate check.
            foreach (DataRow row in dtSource.Rows)
            {
                row.ClearErrors();
            }

            //Kiểm tra tính hợp lệ của dữ liệu
            KiemTraTrungLapDuLieu(dtSource);
            // ValidateData is only reached when the duplicate check set no row errors, because ||
            // stops at the first true value.
            if (dtSource.HasErrors || ValidateData())
            {
                ZMessageNotify.OkError(DataMessages.mls_ThongTinNhapLoi, DataMessages.mls_ThongBao);
                return;
            }

            bool flagSave = false;
            //Kiểm tra xem hồ sơ đã tồn tại hay chưa
            if (CheckInDB())
            {
                // OK means existing records are overwritten; Cancel leaves flagSave false and
                // nothing is written.
                if (DialogResult.OK == MessageBox.Show(AlertResource.Warning_DataExist, MainResource.textCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                {
                    //Ghi đè dữ liệu
                    flagSave = true;
                }
                else
                {
                    //Không ghi đè dữ liệu
                    flagSave = false;
                }
            }
            else
            {
                flagSave = true;
            }

            //Lưu dữ liệu vào CSDL
            if (flagSave)
            {
                List<NhibernateCor.ns_hosonhansu> listNhanVien = new List<NhibernateCor.ns_hosonhansu>();
                List<NhibernateCor.ns_hosonhansu_Luong> listNhanVienLuong = new List<NhibernateCor.ns_hosonhansu_Luong>();


                // danh sách chức vụ hiện có
                IList<NhibernateCor.ns_chucvu> iListChucVu = _ns_chucvuService.Get_All();
                List<NhibernateCor.ns_hosonhansu_HDLD> lstHDLD = new List<NhibernateCor.ns_hosonhansu_HDLD>();

                // Every employee saved in this run is stamped with the logged-in company's ID, and
                // existing employees are looked up within that company.
                string cid = DangNhap.ThongTinCongTy.ID;

                try
                {
                    ZThreadLoadingFrm.ShowForm("Đang lưu dư liệu...");

                    var cv = new NhibernateCor.ns_chucvu();
                    int count = 1;
                    foreach (DataRow row in dtSource.Rows)
                    {
                        ZThreadLoadingFrm.UpdateLoading(string.Format("Dữ liệu chuẩn bị import {0} / {1}", count, dtSource.Rows.Count));
                        bool isEmpty = false;
                        //Kiểm tra cả database
                        foreach (NhibernateCor.ns_chucvu item in iListChucVu)
                        {
                            // isEmpty really means "needs no new position": it is true when the
                            // name is blank or already in the list, so only a non-blank unknown
                            // name creates one.
                            if (row["ChucVu"].ToString().Equals(item.Ten) || row["ChucVu"].ToString().Equals(""))
                            {
                                isEmpty = true;
                                break;
                            }
                        }

                        //nếu chưa có thì thêm mới chức vụ và lấy ra danh danh mới cho vòng lập sau dùng
                        if (!isEmpty && !string.IsNullOrEmpty(row["ChucVu"].ToString()))
                        {
                            // The new position is also added to the local list, but the list is
                            // reloaded from the service at the end of each row anyway.
                            cv = new NhibernateCor.ns_chucvu();
                            cv.Ten = row["ChucVu"].ToString();
                            iListChucVu.Add(cv);
                            _ns_chucvuService.Add_chucvu(cv);
                        }

                        var nhanvien = new NhibernateCor.ns_hosonhansu();
                        // Matching an existing employee: a non-empty insurance number that already
                        // exists loads that employee. An empty insurance number plus an existing
                        // ID-card number loads by card instead. Any other row gets a new object;
                        // for example, a row whose insurance number is filled but unknown is never
                        // looked up by card.
                        if (row[map.NameProperty(m => m.MaSoBHXH)].ToString().Length != 0 && _ns_hosonhansuSrv.CheckMaSoBHXH(row[map.NameProperty(m => m.MaSoBHXH)].ToString(), "", cid))//kiểm tra có mã sổ bhxh hay ko.
                        {
                            nhanvien = _ns_hosonhansuSrv.GetNSByMaSoBHXH(cid, row[map.NameProperty(m => m.MaSoBHXH)].ToString());
                        }
                        else if (row[map.NameProperty(m => m.MaSoBHXH)].ToString().Length == 0 && row[map.NameProperty(m => m.CMT)].ToString().Length != 0 && _ns_hosonhansuSrv.CheckCMND(row[map.NameProperty(m => m.CMT)].ToString(), "", cid))
                        {
                            nhanvien = _ns_hosonhansuSrv.GetNSByCMT(cid, row[map.NameProperty(m => m.CMT)].ToString());
                        }

                        var luong = new NhibernateCor.ns_hosonhansu_Luong();
                        _nsHosonhansuHdld = new NhibernateCor.ns_hosonhansu_HDLD();

                        // The salary object is keyed by its employee so it can be found again
                        // after saving, once the employee has its ID.
                        temp.Add(nhanvien, luong);

                        // Each column is copied by name onto both objects. MaNhanVien and Ma_Luong
                        // are skipped because they are filled from the saved employee's ID and Ma
                        // after SaveOrUpdate.
                        for (int i = 0; i < row.ItemArray.Length; i++)
                        {
                            //Không set thông tin mã nhân viên
                            if (dtSource.Columns[i].ColumnName == "MaNhanVien" || dtSource.Columns[i].ColumnName == "Ma_Luong")
                            {
                                continue;
                            }
                            SetObjectProperty(nhanvien, dtSource.Columns[i].ColumnName, row[i]);
                            SetObjectProperty(luong, dtSource.Columns[i].ColumnName, row[i]);
                        }

                        //Loại bỏ những dấu cách
                        if (!string.IsNullOrEmpty(nhanvien.HovaTen))
                        {
                            nhanvien.HovaTen = nhanvien.HovaTen.Trim();
                        }

                        if (!string.IsNullOrEmpty(nhanvien.KhaiSinhQuanHuyen))
                        {
                            // Address and clinic fields are passed through CaseClass.GetValue only
                            // when non-empty.
                            nhanvien.KhaiSinhQuanHuyen = CaseClass.GetValue(nhanvien.KhaiSinhQuanHuyen);
                        }
                        if (!string.IsNullOrEmpty(nhanvien.NoiKhamChuaBenh))
                        {
                            nhanvien.NoiKhamChuaBenh = CaseClass.GetValue(nhanvien.NoiKhamChuaBenh);
                        }
                        if (!string.IsNullOrEmpty(nhanvien.HoKhauQuanHuyen))
                        {
                            nhanvien.HoKhauQuanHuyen = CaseClass.GetValue(nhanvien.HoKhauQuanHuyen);
                        }
                        if (!string.IsNullOrEmpty(nhanvien.HoKhauPhuongXa))
                        {
                            nhanvien.HoKhauPhuongXa = CaseClass.GetValue(nhanvien.HoKhauPhuongXa);
                        }
                        if (!string.IsNullOrEmpty(nhanvien.DiaChiQuanHuyen))
                        {
                            nhanvien.DiaChiQuanHuyen = CaseClass.GetValue(nhanvien.DiaChiQuanHuyen);
                        }
                        if (!string.IsNullOrEmpty(nhanvien.DiaChiPhuongXa))
                        {
                            nhanvien.DiaChiPhuongXa = CaseClass.GetValue(nhanvien.DiaChiPhuongXa);
                        }
                        // The department is taken from the row when the employee has no department
                        // code or a zero department ID.
                        if (ConvertProcess.StrIsNullOrEmpty(nhanvien.MaPhongBan) || nhanvien.PhongBanId == 0)
                        {
                            // The cell may hold text or a boxed int. Text goes through int.Parse;
                            // any other type is cast straight to int, so a blank (DBNull) or
                            // non-int cell throws into the catch below.
                            if (row[map.NameProperty(m => m.PhongBanId)].GetType() == typeof(string))
                            {
                                nhanvien.PhongBanId = int.Parse((row[map.NameProperty(m => m.PhongBanId)]).ToString());
                            }
                            else
                            {
                                nhanvien.PhongBanId = (int)row[map.NameProperty(m => m.PhongBanId)];
                            }
                            IList<NhibernateCor.ns_phongban> iListPhong = _Ins_phongbanService.Get_ByID(nhanvien.PhongBanId);
                            if (iListPhong != null && iListPhong.Count > 0)
                            {
                                // If the lookup returns several departments, the code of the last
                                // one wins.
                                foreach (NhibernateCor.ns_phongban phong in iListPhong)
                                {
                                    nhanvien.MaPhongBan = phong.Ma;
                                }
                            }

                        }
                        nhanvien.CongTyId = cid;

                        if (!string.IsNullOrEmpty(row["ChucVu"].ToString()))
                        {
                            // FirstOrDefault is expected to find a match because any missing
                            // position name was added earlier in this same row.
                            nhanvien.ChucVuNew = _ns_chucvuService.Get_ByTen(row["ChucVu"].ToString()).FirstOrDefault().Ten;
                        }
                        luong.PhongBan = row[map.NameProperty(m => m.PhongBanId)].ToString();
                        // Reloading the positions means a name added for this row is found by
                        // later rows instead of being added again.
                        iListChucVu = _ns_chucvuService.Get_All();


                        listNhanVien.Add(nhanvien);
                        // A positive base salary coefficient turns the option on; for example
                        // "2.34" gives true, while "0" or an empty value gives false.
                        luong.TuyChonMucDong = (!string.IsNullOrEmpty(luong.HSL_CB) && Convert.ToDouble(luong.HSL_CB) > 0);
                        listNhanVienLuong.Add(luong);
                        count++;
                    }

                    // The employees are saved in one call after all rows have been built.
                    ZThreadLoadingFrm.UpdateLoading("Đang lưu dư liệu...");
                    //Lưu nhân viên
                    if (_ns_hosonhansuSrv.SaveOrUpdate(listNhanVien))
                    {
                        // The isSyncHSNS setting is cleared only after a successful save. The
                        // return on failure still runs the finally block, which closes the loading
                        // form.
                        Properties.Settings.Default.isSyncHSNS = false;
                    }
                    else
                    {
                        ZMessageNotify.OkError("Lưu dữ liệu không thành công", MainResource.textCaption);
                        return;
                    }

                    // The saved employees are kept in listResult, which is a field and so still
                    // holds them after the form closes.
                    listResult = new List<NhibernateCor.ns_hosonhansu>();
                    listResult.AddRange(listNhanVien);


                    foreach (var nhanvien in listNhanVien)
                    {
                        // This runs after SaveOrUpdate so that nhanvien.ID and nhanvien.Ma hold
                        // the saved values.
                        NhibernateCor.ns_hosonhansu_Luong luong = (NhibernateCor.ns_hosonhansu_Luong)temp[nhanvien];
                        luong.MaNhanVien = nhanvien.ID;
                        luong.Ma_Luong = nhanvien.Ma;
                        
                    }
                    foreach (var item in listNhanVien)
                    {
                        // Each saved employee gets a new contract record carrying its department
                        // ID, ID and Ma. After this loop the salary list is saved in one call and
                        // the form closes.
                        _nsHosonhansuHdld = new NhibernateCor.ns_hosonhansu_HDLD();
                        _nsHosonhansuHdld.PhongBan = item.PhongBanId.ToString();
                        _nsHosonhansuHdld.MaNhanVien = item.ID;
                        _nsHosonhansuHdld.Ma_HDLD = item.Ma;
                        _ns_hdldService.Add_HDLD(_nsHosonhansuHdld);
                    }
                    //Lưu nhân viên lương
                    _ns_luongService.Add(listNhanVienLuong);

                    //Lưu xong thì đóng Form lại

                    this.Close();
                }
                catch (Exception ex)
                {
                    // Any exception during building or saving is shown to the user and the form
                    // stays open.
                    FormatProcess.ShowException(ex);
                }
                finally
                {
                    ZThreadLoadingFrm.CloseForm();
                }
            }

        }


        /// <summary>
        /// Picks an .xls or .xlsx file, starting in the Desktop folder, and runs Import on it only
        /// if the user confirms.
        /// </summary>
        private void btnChoosen_Click(object sender, EventArgs e)
        {
            var fileDialog = new OpenFileDialog
            {
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
                Title = "Tìm kiếm file Excel",
                Filter = "Excel 97-2003|*.xls|Excel 2007|*.xlsx"
            };

            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                FileName = fileDialog.FileName;
                Import();
            }
        }



        /// <summary>
        /// Returns true when any row's gender is neither "Nam" nor "Nữ", and marks that cell with a
        /// column error. A blank cell holds DBNull, which is not null and turns into "", so it is
        /// flagged as well.
        /// </summary>
        private bool ValidateData()
        {
            bool result = false;
            var dtSource = (DataTable)ugDanhSach.DataSource;
            foreach (DataRow row in dtSource.Rows)
            {
                row.ClearErrors();
                if ((row[map.NameProperty(m => m.GioiTinh)] != null
                    && row[map.NameProperty(m => m.GioiTinh)].ToString() != "Nam"
                     && row[map.NameProperty(m => m.GioiTinh)].ToString() != "Nữ"))
                {
                    row.SetColumnError(row.Table.Columns[map.NameProperty(m => m.GioiTinh)], "Giới tính phải là Nam hoặc Nữ");
                    result = true;
                }
            }
            return result;
        }


        /// <summary>
        /// Returns true when any row is marked as existing, which is when CheckExitsDataInDB
        /// returns false. Each marked grid row is coloured YellowGreen and given a tooltip.
        /// </summary>
        private bool CheckInDB()
        {
            bool result = false;

            var dtSource = (DataTable)ugDanhSach.DataSource;
            foreach (DataRow row in dtSource.Rows)
            {
                row.ClearErrors();
                // The grid row is found by the data row's position, so this relies on grid row i
                // showing table row i.
                ugDanhSach.Rows.ElementAt(dtSource.Rows.IndexOf(row)).ToolTipText = "";

                if (CheckExitsDataInDB(row) == false)
                {

                    ugDanhSach.Rows.ElementAt(dtSource.Rows.IndexOf(row)).CellAppearance.BackColor = Color.YellowGreen;
                    ugDanhSach.Rows.ElementAt(dtSource.Rows.IndexOf(row)).ToolTipText = "Mã nhân viên này đã tồn tại trên hệ thống";
                    result = true;
                }
            }
            return result;
        }
    }
}
