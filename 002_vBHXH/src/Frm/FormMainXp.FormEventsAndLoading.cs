/*
 * Copies the signed-in user and organization into the local tables and session, checks the service
 * registration against the web service, and handles the main form's events. DongBoDuLieuUser fills
 * DangNhap.ThongTinCongTy, which DongBoDuLieuThongTinDangKyDichVu then reads. The loading dialog
 * runs modally on a background thread and is reached through Invoke, and the connecting dialog is
 * closed the same way. A System.Timers timer resizes the support tab by where the mouse is, and
 * the mouse-down handlers keep it open while a button is held.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinTabControl;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using qualaza;
using log4net;
using Timer = System.Timers.Timer;
using vBHXH.Properties;
using System.Security.Cryptography;
using vBHXH.Utils;
using Infragistics.Shared.Serialization;
using HtmlAgilityPack;
using Infragistics.Win.UltraWinTree;


namespace vBHXH.Frm
{
    public partial class FormMainXp
    {
        /// <summary>
        /// Reloads the hospital, district and province catalogues first. When both a user and an
        /// organization are signed in, it writes local rows from the organization: each row is
        /// looked up, created when missing, otherwise overwritten. It then sets the session ids and
        /// moves the company id and latest periods onto the existing data.
        /// </summary>
        public void DongBoDuLieuUser()
        {
            try
            {
                Base.CaseClass.Vlstdm_benhvienAlls();
                Base.CaseClass.VlstQuanhuyenAlls();
                Base.CaseClass.VlstThanhPhosAll();

                if (DangNhap.UserLogin != null && DangNhap.OrgLogin != null)
                {
                    Organization organ = DangNhap.OrgLogin;

                    User user = DangNhap.UserLogin;
                    // Accounts are matched by user name, and an existing account row is left
                    // unchanged. TaiKhoanId below is read back by the same name, so the row added
                    // here is the one it finds.
                    taikhoan tk = _taikhoanSrv.GetByName(user.UserName);
                    if (tk == null)
                    {
                        taikhoan tkAdd = new taikhoan();
                        tkAdd.TaiKhoan = user.UserName;
                        tkAdd.CongTyId = user.OrgId;
                        _taikhoanSrv.AddTaiKhoan(tkAdd);
                    }
                    //Thông tin công ty
                    thongtincongty ttct = _thongtincongtySrv.Getbykey(organ.to_chuc_id);
                    thongtincongty itct;
                    // Whether found or new, the row keeps id to_chuc_id and every field below is
                    // overwritten from the organization. The null test on ttct later chooses
                    // AddDonVi or UpdateDonVi.
                    if (ttct == null)
                    {
                        itct = new thongtincongty();
                        itct.ID = organ.to_chuc_id;
                    }
                    else
                    {
                        itct = ttct;
                    }

                    itct.ID = organ.to_chuc_id;
                    itct.TenCongTy = organ.ten_to_chuc;
                    itct.DiaChi = organ.dia_chi;
                    itct.DienThoai = organ.dien_thoai;
                    itct.DiDong = organ.tel_receiver;
                    itct.NguoiKyToKhai = organ.ten_nguoi_ky;
                    itct.EmailTrinhKy = organ.email_nguoi_ky;
                    itct.Email = organ.mail_lien_lac;
                    itct.MaSoThue = organ.tax_code;
                    itct.NamTaiChinh = organ.fiscal_year;
                    itct.SoTaiKhoan = organ.bank_account;
                    itct.Fax = organ.fax_no;
                    itct.ChucDanh = organ.job_title;
                    // ThanhPhoId is the province whose code is organ.district_id, while
                    // QuanHuyenId on the next line takes organ.province_id. If no province
                    // matches, the field is set to an empty string rather than null.
                    itct.ThanhPhoId = _tinhSrv.layTinh_TheoMa(organ.district_id).Count > 0 ? _tinhSrv.layTinh_TheoMa(organ.district_id)[0].ma_tinh : "";
                    itct.QuanHuyenId = organ.province_id;
                    // The managing office that the BHXH row below gets (the unit profile's general tab shows it).
                    itct.MaCoQuan = Base.CaseClass.GetMaCQQLByMaHuyen(organ.province_id);
                    // MaLoaiHinhKD is the id, as text, of the unit block whose code is the trimmed
                    // business_type, or "" when no block matches. A null business_type throws on
                    // Trim and lands in the general catch below.
                    itct.MaLoaiHinhKD = _danhmuc_khoidonviService.layKhoiDonVi_TheoMa(organ.business_type.Trim()) != null ? _danhmuc_khoidonviService.layKhoiDonVi_TheoMa(organ.business_type.Trim()).Id.ToString() : "";
                    itct.MaDonVi = organ.ma_don_vi;
                    // The package the login gives (DangNhap.GoiSanPham), which the limit checks read
                    // from the company row; none or not a number is 0.
                    itct.GoiSanPham = organ.PackageInfo.ToInt();
                    // The ward is looked up by ward_id and its ID is stored as text. An empty
                    // ward_id or an unknown code stores "".
                    itct.PhuongXaId = organ.ward_id != string.Empty && _dmxaSrv.layXa_TheoMa(organ.ward_id) != null ? _dmxaSrv.layXa_TheoMa(organ.ward_id).ID.ToString() : "";

                    if (ttct == null)
                        _thongtincongtySrv.AddDonVi(itct);
                    else
                        _thongtincongtySrv.UpdateDonVi(itct);
                    //Thông tin giao dịch BHXH
                    ttgdBHXH itgbhxh = _ttgdBhxhSrv.GetTTByCongTyId(user.OrgId);
                    // The BHXH transaction row is found by user.OrgId, not by the organization's
                    // to_chuc_id. When it is missing, it is created with only the province code,
                    // the managing office and the company id. Otherwise the same three fields are
                    // overwritten.
                    if (itgbhxh == null)
                    {
                        ttgdBHXH itgAdd = new ttgdBHXH
                        {
                            ThanhPhoId = _tinhSrv.layTinh_TheoMa(organ.district_id).Count > 0 ? _tinhSrv.layTinh_TheoMa(organ.district_id)[0].ma_tinh.ToString() : "",
                            CoQuanQuanLyId = Base.CaseClass.GetMaCQQLByMaHuyen(organ.province_id),
                            CongTyId = user.OrgId
                        };
                        _ttgdBhxhSrv.AddBhxh(itgAdd);
                    }
                    else
                    {
                        itgbhxh.ThanhPhoId = _tinhSrv.layTinh_TheoMa(organ.district_id).Count > 0 ? _tinhSrv.layTinh_TheoMa(organ.district_id)[0].ma_tinh.ToString() : "";
                        // As in the new-record branch, province_id maps through
                        // GetMaCQQLByMaHuyen to the managing office's code.
                        itgbhxh.CoQuanQuanLyId = Base.CaseClass.GetMaCQQLByMaHuyen(organ.province_id);
                        itgbhxh.CongTyId = user.OrgId;
                        _ttgdBhxhSrv.UpdateBhxh(itgbhxh);
                    }
                    //Thông tin giao dịch QLLD
                    ttgdQLLD itglld = _ttgdQlldSrv.GetTTByCongTyId(user.OrgId);
                    // Same pattern for the QLLD row, except PhongQuanLyId takes province_id as it
                    // is, with no mapping through GetMaCQQLByMaHuyen.
                    if (itglld == null)
                    {
                        ttgdQLLD itgAdd = new ttgdQLLD
                        {
                            ThanhPhoId = _tinhSrv.layTinh_TheoMa(organ.district_id).Count > 0 ? _tinhSrv.layTinh_TheoMa(organ.district_id)[0].ma_tinh.ToString() : "",
                            PhongQuanLyId = organ.province_id,
                            CongTyId = user.OrgId
                        };
                        _ttgdQlldSrv.AddQlld(itgAdd);
                    }
                    else
                    {
                        itglld.ThanhPhoId = _tinhSrv.layTinh_TheoMa(organ.district_id).Count > 0 ? _tinhSrv.layTinh_TheoMa(organ.district_id)[0].ma_tinh.ToString() : "";
                        itglld.PhongQuanLyId = organ.province_id;
                        itglld.CongTyId = user.OrgId;
                        _ttgdQlldSrv.UpdateQlld(itglld);
                    }
                }
                // ThongTinCongTy is read again from the database, so the session holds the company
                // row exactly as it was just saved.
                DangNhap.IDCongTy = DangNhap.OrgLogin.to_chuc_id;
                DangNhap.ThongTinCongTy = _thongtincongtySrv.Getbykey(DangNhap.OrgLogin.to_chuc_id);
                DangNhap.TaiKhoanId = _taikhoanSrv.GetByName(DangNhap.UserLogin.UserName).ID;

                // // Cập nhật ID công ty ở đây
                _ns_phongbanSrv.UpdateCongtyId(DangNhap.ThongTinCongTy.ID);
                _ns_hosonhansuSrv.UpdateCongtyId(DangNhap.ThongTinCongTy.ID);
                _IlichsugiaodichSrv.UpdateCongtyId(DangNhap.ThongTinCongTy.ID);

                // // Cập nhật ID kỳ kê khai mới nhất đây 
                _IkykekhaiSrv.UpdateDotKyKeKhai(1); // Tờ khai  D03-TS Là 1
                // D02 periods are keyed by the THAM_GIA data group, passed as the enum's number in
                // text form.
                _ID02TS_959_dtSrv.UpdateDotKyKeKhai(((int)NhomDuLieuKeKhai.THAM_GIA).ToString()); // Tờ khai D02

            }
            catch (ThreadAbortException ex)
            {
                // An abort of the running thread is only written to the log file. Any other
                // exception is shown through FormatProcess.ShowException.
                log2File.LogExceptionToFile(new Exception("DongBoDuLieuUser thread aborted", ex));
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
            finally
            {
                // Runs on success and on failure. KillLoading() closes the connecting dialog, but
                // only when it exists and lives on another thread.
                KillLoading();
            }
        }

        /// <summary>
        /// Copies the int's four bytes, in machine byte order, to the start of sixteen zero bytes.
        /// On a little-endian machine 1 gives 00000001-0000-0000-0000-000000000000 and 256 gives
        /// 00000100-0000-0000-0000-000000000000.
        /// </summary>
        public static Guid ToGuid(int value)
        {
            var bytes = new byte[16];
            BitConverter.GetBytes(value).CopyTo(bytes, 0);
            return new Guid(bytes);
        }

        /// <summary>
        /// Hàm kiểm tra tổng hợp cập nhật thông tin đăng ký nhận dữ liệu điện tử
        /// </summary>
        /// <returns>Không</returns>
        public void DongBoDuLieuThongTinDangKyDichVu()
        {
            // ----> Lấy thông tin đăng ký dịch vụ từ service web   
            nhibernateCor.Domain.dangky_dichvu oDangKyDichVu = Const.GetDangKyDichVuInfo(DangNhap.ThongTinCongTy.ID.ToString());

            // oDangKyDichVu is the web service's registration for the company, or null. It is
            // compared with the company's local registrations flagged IsActive.
            if (DangNhap.IDCongTy != null)
            {
                // ----> Lấy thông tin đăng ký dịch vụ có đang hoạt động tại trung tâm
                List<nhibernateCor.Domain.dangky_dichvu> oListDangKyDichVu = _idangkyDichvuService.Get_All().Where(item => item.CongTyId == DangNhap.ThongTinCongTy.ID && item.IsActive == true).ToList();

                // There are two outcomes. If a local active registration exists but the web has
                // none, the local one gets DangHoatDong = false. If the web has one but none is
                // active locally, the web record is stored locally. When both exist, or neither
                // does, nothing is written.
                if (oListDangKyDichVu.Count > 0)
                {
                    // When several local registrations are active, only the first is considered.
                    nhibernateCor.Domain.dangky_dichvu oDangKyDichVuServer = oListDangKyDichVu.FirstOrDefault();

                    /// ----> Nếu đăng ký trong phần mềm hết hạn mà bên cổng không hết hạn thì update lại
                    /// ----> Thông tin đăng ký và update lại trong phần mềm.
                    if (oDangKyDichVuServer != null && oDangKyDichVu == null)
                    {
                        // ----> Set lại trạng thái phần mềm hết hạn
                        oDangKyDichVuServer.DangHoatDong = false;
                        _idangkyDichvuService.Update(oDangKyDichVuServer);
                    }
                }
                else
                {
                    /// ----> Bổ sung đăng ký cổng thành công trước của đăng ký phần mềm thì bổ sung lại đăng ký bên phần mềm.
                    /// ----> Update gửi nhận lần đầu.
                    if (oDangKyDichVu != null)
                    {
                        oDangKyDichVu.CoQuanBHXHQuanLy = oDangKyDichVu.ma_co_quan_ql;
                        _idangkyDichvuService.CreateNew(oDangKyDichVu);
                    }
                }
            }
        }

        private void Form1_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Ctrl+O opens the function picker modally. A non-empty StrChucNang is then opened through
        /// ChonChucNang with false, while the explorer bar and buttons pass true.
        /// </summary>
        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Control && e.KeyCode == Keys.O)
                {
                    frmChonChucNang frm = new frmChonChucNang();

                    frm.ShowDialog();

                    frm.Focus();

                    if (frm.StrChucNang != "")
                    {
                        ChonChucNang(frm.StrChucNang, false);
                    }
                }

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }


        /// <summary>
        /// The clicked item's Key is the function code ChonChucNang opens.
        /// </summary>
        private void ultraExplorerBar1_ItemClick(object sender, ItemEventArgs e)
        {
            try
            {
                ChonChucNang(e.Item.Key, true);
            }catch(Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }

        private void ultraExplorerBar1_GroupExpanded(object sender, GroupEventArgs e)
        {

        }

        /// <summary>
        /// When the isRestart setting is on, the form closes without asking. Otherwise OK ends the
        /// UI thread's message loop with ExitThread, and Cancel keeps the form open.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (Properties.Settings.Default.isRestart) return;

                bool formClosing = MessageBox.Show(AlertResource.ThoatChuongTrinh, AlertResource.Error_Title,
                       MessageBoxButtons.OKCancel, MessageBoxIcon.Question,
                       MessageBoxDefaultButton.Button1) == DialogResult.OK;

                if (formClosing) System.Windows.Forms.Application.ExitThread();
                else
                    e.Cancel = true;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }

        }

        /// <summary>
        /// Each call creates a new background thread that runs ThreadLoading, so FrmLoading gets
        /// its own message loop while the UI thread keeps working. A fresh thread with IsBackground
        /// set is in state Background|Unstarted, so the last clause holds and Start runs.
        /// </summary>
        public void ShowThreadLoading(object sender)
        {
            try
            {
                _loadingThread = new Thread(ThreadLoading)
                {
                    IsBackground = true
                };
                if (!(_loadingThread.ThreadState != (ThreadState.Background | ThreadState.Aborted)
                    && _loadingThread.ThreadState != (ThreadState.Background | ThreadState.Stopped))
                    || _loadingThread.ThreadState == (ThreadState.Background | ThreadState.Unstarted))
                {
                    _loadingThread.Start();
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, true);
            }
        }
        private void ThreadLoading()
        {
            try
            {
                ShowLoading(null);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, true);
            }
        }

        /// <summary>
        /// The dialog is first closed on its own thread. If the thread is still alive afterwards,
        /// it is interrupted and then aborted.
        /// </summary>
        private void CloseThreadLoading(object sender)
        {
            try
            {
                KillLoading(null);
                if (_loadingThread.IsAlive)
                {
                    _loadingThread.IsBackground = false;

                    _loadingThread.Interrupt();
                    _loadingThread.Abort();
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, true);
            }
        }

        /// <summary>
        /// _loading is assigned before ShowDialog so UpdateLoading and KillLoading can reach it
        /// while this thread is blocked in the modal loop.
        /// </summary>
        private void ShowLoading(object sender)
        {
            try
            {
                _loading = new FrmLoading();
                _loading.ShowDialog();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, true);
            }
        }

        /// <summary>
        /// Nothing happens until the dialog's handle exists, so a call made just after
        /// ShowThreadLoading, before the other thread has created the form, is dropped. Invoke runs
        /// Update on the dialog's own thread.
        /// </summary>
        public void UpdateLoading(object sender, string strInfo)
        {
            if (_loading == null || !_loading.IsHandleCreated) return;
            try
            {
                _loading.Invoke(new Action(() => _loading.Update(strInfo)));
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, true);
            }
        }

        /// <summary>
        /// Like UpdateLoading, it needs a created handle. Kill runs on the dialog's thread through
        /// Invoke.
        /// </summary>
        public void KillLoading(object sender)
        {
            if (_loading == null || !_loading.IsHandleCreated) return;
            try
            {
                _loading.Invoke(new Action(() => _loading.Kill()));
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, true);
            }
        }

        /// <summary>
        /// Counts callers under _lockTotal and shows the dialog unless this call brings the count
        /// to _totalThread. With _totalThread = 3, the first two calls show it and the third does
        /// not. ShowLoading is modal and runs inside the lock, so a second caller waits until that
        /// dialog closes.
        /// </summary>
        public void ShowWaiting()
        {
            lock (_lockTotal)
            {
                _totalThreadCount++;
                if (_totalThreadCount != _totalThread)
                {
                    ShowLoading(null);
                }
            }
        }
        /// <summary>
        /// Fills ConnectingText with the account name and shows the connecting dialog modally on
        /// the calling thread. KillLoading() later closes it from another thread.
        /// </summary>
        private void ShowConnecting(string account)
        {
            _connecting = new FrmConnecting();
            _connecting.Update(string.Format(Resources.ConnectingText, account));
            _connecting.ShowDialog();
        }

        /// <summary>
        /// Acts only when called from a thread other than the dialog's. Called on the dialog's own
        /// thread, it does nothing.
        /// </summary>
        private void UpdateLoading(string strInfo)
        {
            if (_loading != null && _loading.InvokeRequired)
            {
                _loading.Invoke(new Action(() => _loading.Update(strInfo)));
            }
        }

        /// <summary>
        /// Closes the connecting dialog only through Invoke from another thread. When called on the
        /// dialog's own thread, or before ShowConnecting has run, it does nothing.
        /// </summary>
        private void KillLoading()
        {
            if (_connecting != null && _connecting.InvokeRequired)
            {
                _connecting.Invoke(new Action(() => _connecting.Kill()));
            }
        }

        /// <summary>
        /// The sender is a Base.button, and its Key is the function code.
        /// </summary>
        private void button_Click(object sender, EventArgs e)
        {
            try
            {
                ChonChucNang(((Base.button)sender).Key, true);
            }catch(Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
            
        }

        // // Kiểm tra controls có nằm trong con trỏ chuột hay không
        public bool IsInsideControl(Control _this)
        {
            // Turns the cursor's screen position into the control's client coordinates, so the
            // result is true only while the pointer is over the control's client area.
            return _this.ClientRectangle.Contains(_this.PointToClient(MousePosition));
        }

        /// <summary>
        /// Switches tabHoTro between 180 and 456 pixels wide. It widens from 180 when the pointer
        /// is over it, and narrows from 456 when the pointer has left and no mouse button is held
        /// on the tab panel. Any other width is left as it is.
        /// </summary>
        public void changeSizeTab()
        {
            if (this.tabHoTro.IsDisposed) return;

            if (!IsInsideControl(this.tabHoTro))
            {
                if (tabHoTro.Size.Width == 456 && !this.isMouseDown)
                    this.tabHoTro.Size = new Size(180, this.tabHoTro.Size.Height);
            }
            else
            {
                if (tabHoTro.Size.Width == 180)
                    this.tabHoTro.Size = new Size(456, this.tabHoTro.Size.Height);
            }
        }

        private void scheduleTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // The timer stays stopped while the resize runs and starts again after it, so Elapsed
            // calls do not overlap.
            timer.Stop();
            // Elapsed fires off the UI thread, so the resize is marshalled to the thread that owns
            // tabHoTro.
            if (!tabHoTro.IsDisposed && tabHoTro.InvokeRequired)
                tabHoTro.Invoke(new System.Windows.Forms.MethodInvoker(changeSizeTab));
            else
                changeSizeTab();
            timer.Start();
        }

        /// <summary>
        /// isMouseDown stays true from press to release, which keeps changeSizeTab from narrowing
        /// the tab in between.
        /// </summary>
        private void tabPanel_MouseDown(object sender, MouseEventArgs e)
        {
            this.isMouseDown = true;
            
        }

        private void tabPanel_MouseUp(object sender, MouseEventArgs e)
        {
            this.isMouseDown = false;
            
        }

        private void menuPanelClient_MouseEnter(object sender, EventArgs e)
        {
            var menuPanel = (Infragistics.Win.Misc.UltraPanel)sender;
            menuPanel.Focus();
        }

        private void uTab_ActiveTabChanged(object sender, ActiveTabChangedEventArgs e)
        {
            // Selecting the tab keyed "techsupport-tabind" opens the help form modally.
            // BringToFront and Focus run only after it has closed.
            if (e.Tab.Key == "techsupport-tabind")
            {
                FTroGiup frm = new FTroGiup();
                frm.ShowDialog();
                frm.BringToFront();
                frm.Focus();
            }
        }

        private void uTab_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            
        }

        private void dropMenuThu_DroppingDown(object sender, CancelEventArgs e)
        {

        }

        private void dropMenuSo_DroppingDown(object sender, CancelEventArgs e)
        {

        }

        private void dropMenuQLLD_DroppingDown(object sender, CancelEventArgs e)
        {

        }

        private void menuThu_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Disposes the designer's components container when disposing is true, then the form
        /// itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


    }
}
