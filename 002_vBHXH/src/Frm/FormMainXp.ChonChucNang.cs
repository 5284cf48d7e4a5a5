/*
 * Routes a menu function code to the screen or dialog it opens in the main form. ChonChucNang
 * compares the code against fixed strings: one code is handled before anything else, an empty code
 * stops at once, and every other code must first pass NotiSaveData. Declaration codes open
 * FrmChonKyKeKhai so the user can pick periods. They then build a new screen from the first picked
 * period or reuse one kept in the form's fields or dictionaries, put it into panel1 and pass it
 * the whole pick through LoadKyKeKhai. Other codes add a list, lookup or settings control to
 * panel1, open a modal dialog, pull an update script from the server into the local SQLite
 * database, or start a cloud backup. Unless an early return or an exception stops it, the code is
 * stored in codeFunction at the end.
 */
using System;
using System.Windows.Forms;
using vBHXH.Utils;
using vBHXH.FrmUserControl;
using NHibernate.Linq;
using System.Data.SQLite;
using vBHXH.Base;
using vBHXH.ServiceReference;
using System.Runtime.CompilerServices;
using System.Drawing.Drawing2D;
using PerpetuumSoft.Reporting.Export;
using Ionic.Zip;
using System.Security.Policy;
namespace vBHXH.Frm
{
    public partial class FormMainXp : BaseForm
    {
        /// <summary>
        /// NoInlining stops the JIT from inlining this method, so it always runs as a call of its
        /// own.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ChonChucNang(string strChucNang, bool phimTat = true)
        {
            // One catch covers every case. An exception from a screen's constructor, a picker, the
            // server call or a panel change is shown to the user, and the assignment to
            // codeFunction after the switch is skipped, so it keeps its previous value.
            try
            {
                // This code is answered before the empty check and before NotiSaveData. A fixed
                // notice is shown and the unit information screen goes into panel1, and the return
                // means Active and codeFunction are left untouched.
                if (strChucNang == "QTHT_ThongTinDonVi")
                {
                    MessageBox.Show("Cảm ơn sự quan tâm, hỗ trợ của TORRAZO! Đây là phiên bản thử nghiệm !");
                    ThongTinDonVi frmThongTinDonVi = new ThongTinDonVi();
                    ControlsProcess.AddControlToPanel(this.panel1, frmThongTinDonVi);
                    return;
                }
                // An empty code returns at once, so nothing is asked about unsaved data and
                // codeFunction keeps its last value.
                if (strChucNang == "")
                    return;
                // Every remaining code needs NotiSaveData to return true first. On false the
                // method leaves without opening anything or recording the code, so whatever is in
                // panel1 stays.
                if (!NotiSaveData())
                    return;
                switch (strChucNang)
                {
                    case "QTHT_ThongTinDonVi":
                        ThongTinDonVi thongtindonvi = new ThongTinDonVi();
                        ControlsProcess.AddControlToPanel(panel1, thongtindonvi);
                        Active = true;
                        break;
                    case "QTHT_ThietLap":
                        Settings setting = new Settings();
                        setting.InitSettings();
                        ControlsProcess.AddControlToPanel(panel1, setting);
                        Active = true;
                        break;
                    // The account, backup, restore and mail screens are placed in panel1 without
                    // setting Active, unlike most screens in this switch.
                    case "QTHT_QuanLyTaiKhoan":
                        ThongTinTaiKhoan ttTaiKhoan = new ThongTinTaiKhoan();
                        ControlsProcess.AddControlToPanel(panel1, ttTaiKhoan);
                        break;
                    case "QTHT_BackupData":
                        ControlsProcess.AddControlToPanel(panel1, new vBHXH.FrmUserControl.DataBackup());
                        break;
                    case "QTHT_RestoreData":
                        ControlsProcess.AddControlToPanel(panel1, new vBHXH.FrmUserControl.DataRestore());
                        break;
                    case "QTHT_SendMail":
                        ControlsProcess.AddControlToPanel(panel1, new vBHXH.FrmUserControl.ConfigEmail());
                        break;
                    // Codes 010 and 020 both open the one _600_BaoTang held in frmQuyetdinh600.
                    // Code 010 first asks for confirmation, and Cancel skips the period picker,
                    // though codeFunction still becomes 010 at the end.
                    case "010":
                        if (MessageBox.Show("Kê khai TK1-TS", MainResource.textCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                        {
                            // The picker is modal. ShowDialog returns once the user closes it, and
                            // LstKyKeKhai then holds the chosen periods, or is empty when none was
                            // picked.
                            FrmChonKyKeKhai tsFrmChonKyKeKhai = new FrmChonKyKeKhai(strChucNang);
                            tsFrmChonKyKeKhai.ShowDialog();
                            tsFrmChonKyKeKhai.BringToFront();
                            tsFrmChonKyKeKhai.Focus();

                            // With no period picked nothing opens and only the picker is disposed;
                            // Active stays as it was.
                            if (tsFrmChonKyKeKhai.LstKyKeKhai.Count > 0)
                            {
                                // The screen is built once and kept in the field, so its
                                // constructor only ever sees the first period of the pick that
                                // created it. Later calls from code 010 or 020 reuse it and hand
                                // over the new periods through LoadKyKeKhai.
                                if (frmQuyetdinh600 == null)
                                {

                                    frmQuyetdinh600 = new _600_BaoTang(tsFrmChonKyKeKhai.LstKyKeKhai[0]);
                                }

                                // Control.Invoke runs the delegate on the thread that owns the
                                // form's handle and waits for it to end. The screen is in panel1
                                // before LoadKyKeKhai fills it, and both finish before Active is
                                // set.
                                Invoke(new Action(delegate
                                {
                                    ControlsProcess.AddControlToPanel(panel1, frmQuyetdinh600);
                                    frmQuyetdinh600.LoadKyKeKhai(tsFrmChonKyKeKhai.LstKyKeKhai);
                                }));
                                Active = true;
                            }
                            // The picker is disposed only after the delegate has read its
                            // LstKyKeKhai; Invoke has already completed that delegate by this
                            // point.
                            tsFrmChonKyKeKhai.Dispose();
                        }
                        break;
                    // Code 020 runs the same flow as 010 on the same cached screen, but without
                    // the confirmation prompt.
                    case "020":
                        FrmChonKyKeKhai dsFrmChonKyKeKhai = new FrmChonKyKeKhai(strChucNang);
                        dsFrmChonKyKeKhai.ShowDialog();
                        dsFrmChonKyKeKhai.BringToFront();
                        dsFrmChonKyKeKhai.Focus();

                        if (dsFrmChonKyKeKhai.LstKyKeKhai.Count > 0)
                        {
                            if (frmQuyetdinh600 == null)
                            {

                                frmQuyetdinh600 = new _600_BaoTang(dsFrmChonKyKeKhai.LstKyKeKhai[0]);
                            }

                            Invoke(new Action(delegate
                            {
                                ControlsProcess.AddControlToPanel(panel1, frmQuyetdinh600);
                                frmQuyetdinh600.LoadKyKeKhai(dsFrmChonKyKeKhai.LstKyKeKhai);
                            }));
                            Active = true;
                        }
                        dsFrmChonKyKeKhai.Dispose();
                        break;
                    // For 021 the screen is cached in frmQuyetdinh630 under the function code, so
                    // each code keeps its own instance. The first pick made for that code supplies
                    // the constructor's period.
                    case "021":
                        if (MessageBox.Show("Kê khai TK1-TS", MainResource.textCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                        {
                            FrmChonKyKeKhai FrmChonKyKeKhai = new FrmChonKyKeKhai(strChucNang);
                            FrmChonKyKeKhai.ShowDialog();
                            FrmChonKyKeKhai.BringToFront();
                            FrmChonKyKeKhai.Focus();

                            if (FrmChonKyKeKhai.LstKyKeKhai.Count > 0)
                            {
                                if (!frmQuyetdinh630.ContainsKey(strChucNang))
                                {
                                    _630_OD_TS_DS new600 = new _630_OD_TS_DS(FrmChonKyKeKhai.LstKyKeKhai[0]);
                                    frmQuyetdinh630.Add(strChucNang, new600);
                                }
                                Invoke(new Action(delegate
                                {
                                    ControlsProcess.AddControlToPanel(panel1, frmQuyetdinh630[strChucNang]);
                                    frmQuyetdinh630[strChucNang].LoadKyKeKhai(FrmChonKyKeKhai.LstKyKeKhai);
                                }));
                                Active = true;
                            }
                            FrmChonKyKeKhai.Dispose();
                        }
                        break;
                    // Codes 022 and 023 both use _166_OD_TS_DS, but because frmQuyetdinh166 is
                    // keyed by code they get two separate instances. Code 022 asks for
                    // confirmation first; 023 does not.
                    case "022":
                        if (MessageBox.Show("Kê khai TK1-TS", MainResource.textCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                        {
                            FrmChonKyKeKhai FrmChonKyKeKhai = new FrmChonKyKeKhai(strChucNang);
                            FrmChonKyKeKhai.ShowDialog();
                            FrmChonKyKeKhai.BringToFront();
                            FrmChonKyKeKhai.Focus();

                            if (FrmChonKyKeKhai.LstKyKeKhai.Count > 0)
                            {
                                // ContainsKey is checked before Add because Dictionary.Add throws
                                // on a duplicate key, which would happen the second time the same
                                // code is chosen.
                                if (!frmQuyetdinh166.ContainsKey(strChucNang))
                                {
                                    _166_OD_TS_DS new600 = new _166_OD_TS_DS(FrmChonKyKeKhai.LstKyKeKhai[0]);
                                    frmQuyetdinh166.Add(strChucNang, new600);
                                }
                                Invoke(new Action(delegate
                                {
                                    ControlsProcess.AddControlToPanel(panel1, frmQuyetdinh166[strChucNang]);
                                    frmQuyetdinh166[strChucNang].LoadKyKeKhai(FrmChonKyKeKhai.LstKyKeKhai);
                                }));
                                Active = true;
                            }
                            FrmChonKyKeKhai.Dispose();
                        }
                        break;
                    case "023":
                        FrmChonKyKeKhai rsFrmChonKyKeKhai = new FrmChonKyKeKhai(strChucNang);
                        rsFrmChonKyKeKhai.ShowDialog();
                        rsFrmChonKyKeKhai.BringToFront();
                        rsFrmChonKyKeKhai.Focus();

                        if (rsFrmChonKyKeKhai.LstKyKeKhai.Count > 0)
                        {
                            if (!frmQuyetdinh166.ContainsKey(strChucNang))
                            {
                                _166_OD_TS_DS new166 = new _166_OD_TS_DS(rsFrmChonKyKeKhai.LstKyKeKhai[0]);
                                frmQuyetdinh166.Add(strChucNang, new166);
                            }
                            Invoke(new Action(delegate
                            {
                                ControlsProcess.AddControlToPanel(panel1, frmQuyetdinh166[strChucNang]);
                                frmQuyetdinh166[strChucNang].LoadKyKeKhai(rsFrmChonKyKeKhai.LstKyKeKhai);
                            }));
                            Active = true;
                        }
                        rsFrmChonKyKeKhai.Dispose();
                        break;
                    // Codes 030 and 031 share the _3968_CongVan kept in frmCongVan3968, as 010 and
                    // 020 share theirs; only 030 asks for confirmation.
                    case "030":
                        if (MessageBox.Show("Kê khai TK1-TS", MainResource.textCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                        {
                            FrmChonKyKeKhai fsFrmChonKyKeKhai = new FrmChonKyKeKhai(strChucNang);
                            fsFrmChonKyKeKhai.ShowDialog();
                            fsFrmChonKyKeKhai.BringToFront();
                            fsFrmChonKyKeKhai.Focus();

                            if (fsFrmChonKyKeKhai.LstKyKeKhai.Count > 0)
                            {
                                if (frmCongVan3968 == null)
                                {

                                    frmCongVan3968 = new _3968_CongVan(fsFrmChonKyKeKhai.LstKyKeKhai[0]);
                                }
                                Invoke(new Action(delegate
                                {
                                    ControlsProcess.AddControlToPanel(panel1, frmCongVan3968);
                                    frmCongVan3968.LoadKyKeKhai(fsFrmChonKyKeKhai.LstKyKeKhai);
                                }));
                                Active = true;
                            }
                            fsFrmChonKyKeKhai.Dispose();
                        }
                        break;
                    case "031":
                        FrmChonKyKeKhai csFrmChonKyKeKhai = new FrmChonKyKeKhai(strChucNang);
                        csFrmChonKyKeKhai.ShowDialog();
                        csFrmChonKyKeKhai.BringToFront();
                        csFrmChonKyKeKhai.Focus();

                        if (csFrmChonKyKeKhai.LstKyKeKhai.Count > 0)
                        {
                            if (frmCongVan3968 == null)
                            {

                                frmCongVan3968 = new _3968_CongVan(csFrmChonKyKeKhai.LstKyKeKhai[0]);
                            }
                            Invoke(new Action(delegate
                            {
                                ControlsProcess.AddControlToPanel(panel1, frmCongVan3968);
                                frmCongVan3968.LoadKyKeKhai(csFrmChonKyKeKhai.LstKyKeKhai);
                            }));
                            Active = true;
                        }
                        csFrmChonKyKeKhai.Dispose();
                        break;
                    // The administrative list lookup is a modal dialog rather than a panel screen.
                    // The same dialog type also opens for QTHT_TraCuuDanhMucHanhChinh.
                    case "040":
                        TraCuuDMHT frmTraCuuDMHT = new TraCuuDMHT();
                        frmTraCuuDMHT.ShowDialog();
                        Active = true;
                        break;
                    // Codes 080, 081 and 082 open _500_ThuBHXH the same way, and the first two
                    // show a notice before the picker. Unlike the cached screens, each call builds
                    // a new instance, so no screen object from an earlier call is reused.
                    case "080":
                        MessageBox.Show("Lưu ý: Biểu mẫu 03-BHXH, Tờ khai 06A-TS, 06B-TS chỉ dùng cho thu bảo hiểm hộ gia đình. Vui lòng chọn chức năng thu đúng.");
                        FrmChonKyKeKhai fghFrmChonKyKeKhai = new FrmChonKyKeKhai(strChucNang);
                        fghFrmChonKyKeKhai.ShowDialog();
                        fghFrmChonKyKeKhai.BringToFront();
                        fghFrmChonKyKeKhai.Focus();

                        if (fghFrmChonKyKeKhai.LstKyKeKhai.Count > 0)
                        {
                            // The new screen gets the first picked period in its constructor. It
                            // is added to panel1 directly on the calling thread, and only then is
                            // the whole list loaded.
                            _500_ThuBHXH _ThuBHXH = new _500_ThuBHXH(fghFrmChonKyKeKhai.LstKyKeKhai[0]);
                            ControlsProcess.AddControlToPanel(this.panel1, _ThuBHXH);

                            _ThuBHXH.LoadKyKeKhai(fghFrmChonKyKeKhai.LstKyKeKhai);
                            Active = true;
                        }
                        fghFrmChonKyKeKhai.Dispose();
                        break;
                    case "081":
                        MessageBox.Show("Lưu ý: Biểu mẫu 03-BHXH, Tờ khai 06A-TS, 06B-TS chỉ dùng cho thu bảo hiểm hộ gia đình. Vui lòng chọn chức năng thu đúng.");
                        FrmChonKyKeKhai hjFrmChonKyKeKhai = new FrmChonKyKeKhai(strChucNang);
                        hjFrmChonKyKeKhai.ShowDialog();
                        hjFrmChonKyKeKhai.BringToFront();
                        hjFrmChonKyKeKhai.Focus();

                        if (hjFrmChonKyKeKhai.LstKyKeKhai.Count > 0)
                        {
                            _500_ThuBHXH _ThuBHXH = new _500_ThuBHXH(hjFrmChonKyKeKhai.LstKyKeKhai[0]);
                            ControlsProcess.AddControlToPanel(this.panel1, _ThuBHXH);

                            _ThuBHXH.LoadKyKeKhai(hjFrmChonKyKeKhai.LstKyKeKhai);
                            Active = true;
                        }
                        hjFrmChonKyKeKhai.Dispose();
                        break;
                    case "082":
                        FrmChonKyKeKhai jkFrmChonKyKeKhai = new FrmChonKyKeKhai(strChucNang);
                        jkFrmChonKyKeKhai.ShowDialog();
                        jkFrmChonKyKeKhai.BringToFront();
                        jkFrmChonKyKeKhai.Focus();

                        if (jkFrmChonKyKeKhai.LstKyKeKhai.Count > 0)
                        {
                            _500_ThuBHXH _ThuBHXH = new _500_ThuBHXH(jkFrmChonKyKeKhai.LstKyKeKhai[0]);
                            ControlsProcess.AddControlToPanel(this.panel1, _ThuBHXH);

                            _ThuBHXH.LoadKyKeKhai(jkFrmChonKyKeKhai.LstKyKeKhai);
                            Active = true;
                        }
                        jkFrmChonKyKeKhai.Dispose();
                        break;
                    // Codes 100, 200, 110, 130, 141, 142 and 150 follow the same fresh-instance
                    // pattern, each with its own screen type: build from the first period, place
                    // in panel1, then LoadKyKeKhai.
                    case "100":
                        FrmChonKyKeKhai klFrmChonKyKeKhai = new FrmChonKyKeKhai(strChucNang);
                        klFrmChonKyKeKhai.ShowDialog();
                        klFrmChonKyKeKhai.BringToFront();
                        klFrmChonKyKeKhai.Focus();

                        if (klFrmChonKyKeKhai.LstKyKeKhai.Count > 0)
                        {
                            _501_CapTheBHYT _CapTheBHYT = new _501_CapTheBHYT(klFrmChonKyKeKhai.LstKyKeKhai[0]);
                            ControlsProcess.AddControlToPanel(this.panel1, _CapTheBHYT);

                            _CapTheBHYT.LoadKyKeKhai(klFrmChonKyKeKhai.LstKyKeKhai);
                            Active = true;
                        }
                        klFrmChonKyKeKhai.Dispose();
                        break;
                    case "200":
                        FrmChonKyKeKhai mnFrmChonKyKeKhai = new FrmChonKyKeKhai(strChucNang);
                        mnFrmChonKyKeKhai.ShowDialog();
                        mnFrmChonKyKeKhai.BringToFront();
                        mnFrmChonKyKeKhai.Focus();

                        if (mnFrmChonKyKeKhai.LstKyKeKhai.Count > 0)
                        {
                            _502_ThuBHXHTuNguyen _ThuBHXHTuNguyen = new _502_ThuBHXHTuNguyen(mnFrmChonKyKeKhai.LstKyKeKhai[0]);
                            ControlsProcess.AddControlToPanel(this.panel1, _ThuBHXHTuNguyen);

                            _ThuBHXHTuNguyen.LoadKyKeKhai(mnFrmChonKyKeKhai.LstKyKeKhai);
                            Active = true;
                        }
                        mnFrmChonKyKeKhai.Dispose();
                        break;
                    case "110":
                        FrmChonKyKeKhai qlFrmChonKyKeKhai = new FrmChonKyKeKhai(strChucNang);
                        qlFrmChonKyKeKhai.ShowDialog();
                        qlFrmChonKyKeKhai.BringToFront();
                        qlFrmChonKyKeKhai.Focus();

                        if (qlFrmChonKyKeKhai.LstKyKeKhai.Count > 0)
                        {
                            _503_CapLaiSoBHXH _CapLaiSoBHXH = new _503_CapLaiSoBHXH(qlFrmChonKyKeKhai.LstKyKeKhai[0]);
                            ControlsProcess.AddControlToPanel(this.panel1, _CapLaiSoBHXH);

                            _CapLaiSoBHXH.LoadKyKeKhai(qlFrmChonKyKeKhai.LstKyKeKhai);
                            Active = true;
                        }
                        qlFrmChonKyKeKhai.Dispose();
                        break;
                    case "130":
                        FrmChonKyKeKhai tqFrmChonKyKeKhai = new FrmChonKyKeKhai(strChucNang);
                        tqFrmChonKyKeKhai.ShowDialog();
                        tqFrmChonKyKeKhai.BringToFront();
                        tqFrmChonKyKeKhai.Focus();

                        if (tqFrmChonKyKeKhai.LstKyKeKhai.Count > 0)
                        {
                            _504_CapLaiTheBHYT _CapLaiTheBHYT;
                            if (strChucNang.Equals("130"))
                                _CapLaiTheBHYT = new _504_CapLaiTheBHYT(tqFrmChonKyKeKhai.LstKyKeKhai[0], true);
                            else
                                _CapLaiTheBHYT = new _504_CapLaiTheBHYT(tqFrmChonKyKeKhai.LstKyKeKhai[0], false);

                            ControlsProcess.AddControlToPanel(this.panel1, _CapLaiTheBHYT);

                            _CapLaiTheBHYT.LoadKyKeKhai(tqFrmChonKyKeKhai.LstKyKeKhai);
                            Active = true;
                        }
                        tqFrmChonKyKeKhai.Dispose();
                        break;
                    case "141":
                        FrmChonKyKeKhai cdFrmChonKyKeKhai = new FrmChonKyKeKhai(strChucNang);
                        cdFrmChonKyKeKhai.ShowDialog();
                        cdFrmChonKyKeKhai.BringToFront();
                        cdFrmChonKyKeKhai.Focus();

                        if (cdFrmChonKyKeKhai.LstKyKeKhai.Count > 0)
                        {
                            _959_ThaiSanOmDau _ThaiSanOmDau = new _959_ThaiSanOmDau(cdFrmChonKyKeKhai.LstKyKeKhai[0]);
                            ControlsProcess.AddControlToPanel(this.panel1, _ThaiSanOmDau);

                            _ThaiSanOmDau.LoadKyKeKhai(cdFrmChonKyKeKhai.LstKyKeKhai);
                            Active = true;
                        }
                        cdFrmChonKyKeKhai.Dispose();
                        break;
                    case "142":
                        // The guidance is shown with ZMessageNotify.Ok before the picker opens, so
                        // it appears even when the user then picks no period.
                        ZMessageNotify.Ok("Hướng dẫn: Khi in tờ khai 06A-TS, 06B-TS. Chọn đúng đơn vị thu\r\nƠ đơn vị trúng chọn phải có mã số BHXH là mã số của xã, phường", "THÔNG BÁO");
                        FrmChonKyKeKhai vFrmChonKyKeKhai = new FrmChonKyKeKhai(strChucNang);
                        vFrmChonKyKeKhai.ShowDialog();
                        vFrmChonKyKeKhai.BringToFront();
                        vFrmChonKyKeKhai.Focus();

                        if (vFrmChonKyKeKhai.LstKyKeKhai.Count > 0)
                        {
                            _959_HoSoChotBHXH _HoSoChotBHXH = new _959_HoSoChotBHXH(vFrmChonKyKeKhai.LstKyKeKhai[0]);
                            ControlsProcess.AddControlToPanel(this.panel1, _HoSoChotBHXH);

                            _HoSoChotBHXH.LoadKyKeKhai(vFrmChonKyKeKhai.LstKyKeKhai);
                            Active = true;
                        }
                        vFrmChonKyKeKhai.Dispose();
                        break;
                    case "150":
                        FrmChonKyKeKhai wxFrmChonKyKeKhai = new FrmChonKyKeKhai(strChucNang);
                        wxFrmChonKyKeKhai.ShowDialog();
                        wxFrmChonKyKeKhai.BringToFront();
                        wxFrmChonKyKeKhai.Focus();

                        if (wxFrmChonKyKeKhai.LstKyKeKhai.Count > 0)
                        {
                            _959_CheDoHuuTri _CheDoHuuTri = new _959_CheDoHuuTri(wxFrmChonKyKeKhai.LstKyKeKhai[0]);
                            ControlsProcess.AddControlToPanel(this.panel1, _CheDoHuuTri);

                            _CheDoHuuTri.LoadKyKeKhai(wxFrmChonKyKeKhai.LstKyKeKhai);
                            Active = true;
                        }
                        wxFrmChonKyKeKhai.Dispose();
                        break;
                    // Code 160 returns to a cached screen, _959_HSG in frmQuyetdinhhsg, with the
                    // same build-once and Invoke flow as code 010.
                    case "160":
                        FrmChonKyKeKhai yFrmChonKyKeKhai = new FrmChonKyKeKhai(strChucNang);
                        yFrmChonKyKeKhai.ShowDialog();
                        yFrmChonKyKeKhai.BringToFront();
                        yFrmChonKyKeKhai.Focus();

                        if (yFrmChonKyKeKhai.LstKyKeKhai.Count > 0)
                        {
                            if (frmQuyetdinhhsg == null)
                            {

                                frmQuyetdinhhsg = new _959_HSG(yFrmChonKyKeKhai.LstKyKeKhai[0]);
                            }
                            Invoke(new Action(delegate
                            {
                                ControlsProcess.AddControlToPanel(panel1, frmQuyetdinhhsg);
                                frmQuyetdinhhsg.LoadKyKeKhai(yFrmChonKyKeKhai.LstKyKeKhai);
                            }));
                            Active = true;
                        }
                        yFrmChonKyKeKhai.Dispose();
                        break;
                    // Each of the three transaction-history codes adds a new instance of its own
                    // list control; nothing is cached between calls.
                    case "ECS_ThongTinChungTu":

                        frmLichsugiaodich frmls = new frmLichsugiaodich();
                        ControlsProcess.AddControlToPanel(this.panel1, frmls);
                        Active = true;
                        break;

                    case "ECS_ThongTinChungTu_New":

                        frmLichsugiaodichNEW frmls_New = new frmLichsugiaodichNEW();
                        ControlsProcess.AddControlToPanel(this.panel1, frmls_New);
                        Active = true;
                        break;

                    case "ECS_ThongTinChungTu_HN":

                        frmLichsugiaodichHN frmls_HN = new frmLichsugiaodichHN();
                        ControlsProcess.AddControlToPanel(this.panel1, frmls_HN);
                        Active = true;
                        break;

                    // DanhSachToKhai is a shared Instance whose list is reloaded with
                    // LoadDanhSachToKhai before it is placed. A repeat call therefore refreshes
                    // the same control rather than building a new one.
                    case "TaiXML":
                        DanhSachToKhai.Instance.LoadDanhSachToKhai();
                        ControlsProcess.AddControlToPanel(this.panel1, DanhSachToKhai.Instance);
                        Active = true;
                        break;

                    case "ECS_TraCuuHoSo":

                        frmTraCuuDangKy DangKy = new frmTraCuuDangKy();
                        ControlsProcess.AddControlToPanel(this.panel1, DangKy);
                        Active = true;
                        break;

                    // The update asks the server for a script and, if the answer carries the
                    // script marker, runs it against the local database in one transaction. Errors
                    // from the call itself are caught by the catch at the end of this case, which
                    // still lets Active be set.
                    case "ECS_CapNhatDuLieu":
                        try
                        {
                            ServicesClient client = Client;
                            object[] ketQua = null;
                            byte[] duLieuGui = new byte[0];
                            string tenTaiKhoan = DangNhap.TenTaiKhoan;
                            log2File.WriteLog("Bắt đầu lấy dữ liệu cập nhật từ máy chủ.", null);
                            // Process fills ketQua through the ref argument. An empty byte array
                            // is sent as the data part, and the account name goes both as a
                            // credential and as the last string argument.
                            client.Process("CapNhatDuLieu", DangNhap.TenTaiKhoan, DangNhap.MatKhau, "CapNhat", "LayScriptCapNhat", tenTaiKhoan, duLieuGui, ref ketQua);
                            // A null ketQua is reported as a failed connection to the server. A
                            // non-null array whose first item is null throws in ToString and ends
                            // in the catch of this case.
                            if (ketQua != null)
                            {
                                // The marker decides between running a script and showing the
                                // up-to-date notice. Replace removes every occurrence, so an
                                // answer such as "#SCRIPT#UPDATE T SET A=1;" runs as "UPDATE T SET
                                // A=1;".
                                if (ketQua[0].ToString().IndexOf("#SCRIPT#") != -1)
                                {
                                    log2File.WriteLog("Đã nhận dữ liệu cập nhật từ máy chủ.", null);
                                    string scriptCapNhat = ketQua[0].ToString().Replace("#SCRIPT#", "");
                                    // The connection string opens CONST.AppDB as a version 3
                                    // SQLite file. The using blocks close the command, transaction
                                    // and connection even when the script fails.
                                    using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + CONST.AppDB + ";Version=3;"))
                                    {
                                        conn.Open();
                                        using (SQLiteTransaction tran = conn.BeginTransaction())
                                        {
                                            using (SQLiteCommand cmd = conn.CreateCommand())
                                            {
                                                try
                                                {
                                                    // The whole script is a single command text run
                                                    // inside the transaction. A failure partway rolls
                                                    // back the statements already run, and Commit is
                                                    // reached only when all of them succeed.
                                                    cmd.CommandText = scriptCapNhat;
                                                    cmd.ExecuteNonQuery();
                                                    tran.Commit();
                                                    ZMessageNotify.Ok("Cập nhật dữ liệu thành công.", "Thông báo");
                                                }
                                                catch (Exception exSql)
                                                {
                                                    // After the rollback and the error message, the
                                                    // program is shut down with Application.Exit instead
                                                    // of returning to the menu.
                                                    tran.Rollback();
                                                    FormatProcess.ShowException(exSql);
                                                    Application.Exit();
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                    ZMessageNotify.Ok("Dữ liệu đã được cập nhật mới nhất.", "Thông báo");
                            }
                            else
                                ZMessageNotify.OkWarning("Không kết nối được tới máy chủ. Vui lòng thử lại sau.", "Thông báo");
                        }
                        catch (Exception exCapNhat)
                        {
                            // Errors from the server call or from reading its answer are shown
                            // here. Afterwards Active is still set and the code is still recorded.
                            FormatProcess.ShowException(exCapNhat);
                        }
                        Active = true;
                        break;

                    // Both entries open the same fBS dialog type, told apart only by the number
                    // given to its constructor.
                    case "QTDM_BoPhan":
                        fBS bp = new fBS(1);
                        bp.ShowDialog();
                        Active = true;
                        break;
                    case "QTDM_DanhSachBoSung":
                        fBS bsbp = new fBS(2);
                        bsbp.ShowDialog();
                        Active = true;
                        break;
                    case "QTDM_BoPhan_Old":
                        QLDM_BoPhan bpctuc = new QLDM_BoPhan();
                        ControlsProcess.AddControlToPanel(this.panel1, bpctuc);
                        Active = true;
                        break;
                    case "QTDM_PhongBan":
                        QLDM_PhongBan pbctyt = new QLDM_PhongBan();
                        ControlsProcess.AddControlToPanel(this.panel1, pbctyt);
                        Active = true;
                        break;
                    case "QTDM_ChucDanh":
                        QLDM_ChucDanh cdctyt = new QLDM_ChucDanh();
                        ControlsProcess.AddControlToPanel(this.panel1, cdctyt);
                        Active = true;
                        break;
                    case "QTDM_ChucVu":
                        QLDM_ChucVu cvctyt = new QLDM_ChucVu();
                        ControlsProcess.AddControlToPanel(this.panel1, cvctyt);
                        Active = true;
                        break;
                    case "QTDM_Bac":
                        QLDM_Bac Bactyt = new QLDM_Bac();
                        ControlsProcess.AddControlToPanel(this.panel1, Bactyt);
                        Active = true;
                        break;
                    case "QTDM_NgoaiNgu":
                        QLDM_NgoaiNgu nnctyt = new QLDM_NgoaiNgu();
                        ControlsProcess.AddControlToPanel(this.panel1, nnctyt);
                        Active = true;
                        break;
                    case "QTDM_TrinhDo":
                        QLDM_TrinhDo tdctyt = new QLDM_TrinhDo();
                        ControlsProcess.AddControlToPanel(this.panel1, tdctyt);
                        Active = true;
                        break;
                    case "QTDM_PhuongAn":
                        QLDM_PhuongAn pactyt = new QLDM_PhuongAn();
                        ControlsProcess.AddControlToPanel(this.panel1, pactyt);
                        Active = true;
                        break;
                    case "QTDM_HopDongLD":
                        QLDM_HopDongLD hdldctyt = new QLDM_HopDongLD();
                        ControlsProcess.AddControlToPanel(this.panel1, hdldctyt);
                        Active = true;
                        break;
                    case "QTDM_QuocGia":
                        QLDM_QuocGia qgctyt = new QLDM_QuocGia();
                        ControlsProcess.AddControlToPanel(this.panel1, qgctyt);
                        Active = true;
                        break;
                    case "QTDM_TonGiao":
                        QLDM_TonGiao tgctyt = new QLDM_TonGiao();
                        ControlsProcess.AddControlToPanel(this.panel1, tgctyt);
                        Active = true;
                        break;
                    // The staff record screen is the only one here added with the two extra string
                    // arguments, and both are set to its function code.
                    case "QTNS_HoSoNhanVien":
                        QLNS_HoSoNV hosonvctyt = new QLNS_HoSoNV();
                        ControlsProcess.AddControlToPanel(this.panel1, hosonvctyt, "QTNS_HoSoNhanVien", "QTNS_HoSoNhanVien");
                        Active = true;
                        break;
                    case "QTDM_DanToc":
                        QLDM_DanToc dtctyt = new QLDM_DanToc();
                        ControlsProcess.AddControlToPanel(this.panel1, dtctyt);
                        Active = true;
                        break;
                    case "QTDM_DoiTuong":
                        QLDM_DoiTuong doituongbhctyt = new QLDM_DoiTuong();
                        ControlsProcess.AddControlToPanel(this.panel1, doituongbhctyt);
                        Active = true;
                        break;
                    case "QTDM_TimKiem":
                        QLNS_TimKiemChiTiet timkiemctyt = new QLNS_TimKiemChiTiet();
                        ControlsProcess.AddControlToPanel(this.panel1, timkiemctyt);
                        Active = true;
                        break;

                    // The staff-list codes share QLNS_DSNS, each passing a different NS_QLDS_
                    // object and its own code. Load_PhongBan runs only after the control is
                    // already in panel1.
                    case "QTNS_DSKTKL":
                        QLNS_DSNS ns_kt = new QLNS_DSNS(new NS_QLDS_KTKL(), "QTNS_DSKTKL");
                        ControlsProcess.AddControlToPanel(this.panel1, ns_kt);
                        ns_kt.Load_PhongBan();
                        Active = true;
                        break;
                    case "QTNS_DSChuaHDLD":
                        QLNS_DSNS ns_cohd = new QLNS_DSNS(new NS_QLDS_ChuaCoHD(), "QTNS_DSChuaHDLD");
                        ControlsProcess.AddControlToPanel(this.panel1, ns_cohd);
                        ns_cohd.Load_PhongBan();
                        Active = true;
                        break;
                    case "QTNS_DSThoiViec":
                        QLNS_DSNS ns_thoiviec = new QLNS_DSNS(new NS_QLDS_DaThoiViec(), "QTNS_DSThoiViec");
                        ControlsProcess.AddControlToPanel(this.panel1, ns_thoiviec);
                        ns_thoiviec.Load_PhongBan();
                        Active = true;
                        break;
                    case "QTNS_DSSinhNhat":
                        QLNS_DSNS ns_sn = new QLNS_DSNS(new NS_QLDS_SinhNhat(), "QTNS_DSSinhNhat");
                        ControlsProcess.AddControlToPanel(this.panel1, ns_sn);
                        ns_sn.Load_PhongBan();
                        Active = true;
                        break;
                    case "QTNS_DSSapNghiHuu":
                        QLNS_DSNS ns_snh = new QLNS_DSNS(new NS_QLDS_SapNghiHuu(), "QTNS_DSSapNghiHuu");
                        ControlsProcess.AddControlToPanel(this.panel1, ns_snh);
                        ns_snh.Load_PhongBan();
                        Active = true;
                        break;
                    case "QTNS_DSHopDongLD":
                        QLNS_DSNS ns_hdld = new QLNS_DSNS(new NS_QLDS_SapHetHD(), "QTNS_DSHopDongLD");
                        ControlsProcess.AddControlToPanel(this.panel1, ns_hdld);
                        ns_hdld.Load_PhongBan();
                        Active = true;
                        break;
                    case "QTNS_DSNghiThaiSan":
                        QLNS_DSNS ns_nts = new QLNS_DSNS(new NS_QLDS_NghiThaiSan(), "QTNS_DSNghiThaiSan");
                        ControlsProcess.AddControlToPanel(this.panel1, ns_nts);
                        ns_nts.Load_PhongBan();
                        Active = true;
                        break;
                    case "QTNS_DSTaiNan":
                        QLNS_DSNS ns_tn = new QLNS_DSNS(new NS_QLDS_TaiNanLD(), "QTNS_DSTaiNan");
                        ControlsProcess.AddControlToPanel(this.panel1, ns_tn);
                        ns_tn.Load_PhongBan();
                        Active = true;
                        break;
                    case "QTNS_DSNghiOm":
                        QLNS_DSNS ns_no = new QLNS_DSNS(new NS_QLDS_NghiOm(), "QTNS_DSNghiOm");
                        ControlsProcess.AddControlToPanel(this.panel1, ns_no);
                        ns_no.Load_PhongBan();
                        Active = true;
                        break;
                    case "QTNS_DSHetHanBHYT":
                        QLNS_DSNS ns_hhbhyt = new QLNS_DSNS(new NS_QLDS_HetHanBHYT(), "QTNS_DSHetHanBHYT");
                        ControlsProcess.AddControlToPanel(this.panel1, ns_hhbhyt);
                        ns_hhbhyt.Load_PhongBan();
                        Active = true;
                        break;
                    case "QTDM_TonTrangHonNhan":
                        QLDM_TinhTrangHonNhan ns_TonTrangHonNhan = new QLDM_TinhTrangHonNhan();
                        ControlsProcess.AddControlToPanel(this.panel1, ns_TonTrangHonNhan);
                        Active = true;
                        break;
                    case "QTNS_DSHoatDong":
                        QLNS_DSNS ns_hd = new QLNS_DSNS(new NS_QLDS_HoatDong(), "QTNS_DSHoatDong");
                        ControlsProcess.AddControlToPanel(this.panel1, ns_hd);
                        ns_hd.Load_PhongBan();
                        Active = true;
                        break;
                    // This code and htht_gopy change neither panel1 nor Active, yet both are
                    // stored in codeFunction; htht_gopy does nothing else at all.
                    case "htht_truycaungoaihethong":
                        SupportProcess.Teamviewer();
                        break;
                    case "htht_gopy":
                        break;
                    // Each of the three registration codes first runs
                    // DongBoDuLieuThongTinDangKyDichVu, then builds its screen for
                    // DangNhap.TaiKhoanId. If the sync throws, the screen is never opened.
                    case "QTHT_DongBo":
                        DongBoDuLieuThongTinDangKyDichVu();
                        FDangKySD FDangKySD = new FDangKySD(DangNhap.TaiKhoanId);
                        ControlsProcess.AddControlToPanel(panel1, FDangKySD);
                        Active = true;
                        break;
                    case "QTHT_DongBo1":
                        DongBoDuLieuThongTinDangKyDichVu();
                        FDangKySDThayDoi FDangKySDThayDoi = new FDangKySDThayDoi(DangNhap.TaiKhoanId);
                        ControlsProcess.AddControlToPanel(panel1, FDangKySDThayDoi);
                        Active = true;
                        break;
                    case "QTHT_DongBo2":
                        DongBoDuLieuThongTinDangKyDichVu();
                        FDangKyNgung FDangKyNgung = new FDangKyNgung(DangNhap.TaiKhoanId);
                        ControlsProcess.AddControlToPanel(panel1, FDangKyNgung);
                        Active = true;
                        break;
                    case "QTHT_ThongBao":
                        FrmHeThong.ThongBao tb = new FrmHeThong.ThongBao();
                        tb.ShowDialog();
                        tb.BringToFront();
                        tb.Focus();
                        Active = true;
                        break;
                    case "QTHT_HoTroNguoiDung":
                        HoTroSuDung ht = new HoTroSuDung();
                        ControlsProcess.AddControlToPanel(panel1, ht);
                        Active = true;
                        break;
                    case "QTHT_HuongDanSuDung":
                        HoTroSuDungByVideo hdsd = new HoTroSuDungByVideo();
                        ControlsProcess.AddControlToPanel(panel1, hdsd);
                        Active = true;
                        break;
                    case "QTHT_HuongDanFixLoi":
                        HuongDanFixLoi hdfix = new HuongDanFixLoi();
                        ControlsProcess.AddControlToPanel(panel1, hdfix);
                        Active = true;
                        break;
                    // Report export takes two modal steps. FormYesNo sets check, and 0 stops here
                    // without setting Active; any other value is passed to frmKetXuatBaoCao, whose
                    // Loai list is what KetXuatBaoCao is built from.
                    case "QTHT_KetXuatBaoCao":
                        FormYesNo frmCheck = new FormYesNo();
                        frmCheck.ShowDialog();
                        // check is copied into a local before Dispose, so the choice is still
                        // available after the form is released.
                        int value = frmCheck.check;
                        frmCheck.Dispose();
                        if (value != 0)
                        {
                            frmKetXuatBaoCao frmKetXuat = new frmKetXuatBaoCao(value);
                            frmKetXuat.ShowDialog();
                            // An empty Loai means nothing was chosen. The dialog is disposed and
                            // panel1 keeps its current screen, but Active is still set.
                            if (frmKetXuat.Loai.Count > 0)
                            {
                                // KetXuatBaoCao is built from Loai before the dialog is released,
                                // so the list is read while the dialog still exists.
                                KetXuatBaoCao ketxuat = new KetXuatBaoCao(DangNhap.TaiKhoanId, frmKetXuat.Loai);
                                if (!frmKetXuat.IsDisposed)
                                    frmKetXuat.Dispose();

                                ControlsProcess.AddControlToPanel(panel1, ketxuat);
                            }
                            else
                            {
                                if (!frmKetXuat.IsDisposed)
                                    frmKetXuat.Dispose();
                            }
                            Active = true;
                        }
                        break;
                    // The update-all-lists and administrative lookup dialogs are modal, and Active
                    // is set only after they close.
                    case "QTHT_CapNhatDanhMuc":
                        UpdateAllDanhMuc updatedanhmuc = new UpdateAllDanhMuc();
                        updatedanhmuc.ShowDialog();
                        Active = true;
                        break;
                    case "QTHT_TraCuuDanhMucHanhChinh":
                        TraCuuDMHT TraCuuDMHT = new TraCuuDMHT();
                        TraCuuDMHT.ShowDialog();
                        Active = true;
                        break;
                    case "TCTT_TraCuuCoBanTheoSoCCCD":
                        ControlsProcess.AddControlToPanel(this.panel1, new TraCuuThongTinMaSoBHXH());
                        Active = true;
                        break;

                    case "TCTT_HistoryFileC12":
                        ControlsProcess.AddControlToPanel(this.panel1, new uCHistoryFileC12());
                        Active = true;
                        break;
                    case "TCTT_HistoryFileC12HN":
                        ControlsProcess.AddControlToPanel(this.panel1, new uCHistoryFileC12HN());
                        Active = true;
                        break;
                    // The filter form is kept in frmFilterHSNS and reused. LoadForm refreshes it
                    // on every call, and ShowDialog(this) opens it owned by the main form.
                    case "TraCuuDanhSachTK":
                        if (frmFilterHSNS == null)
                            frmFilterHSNS = new FrmNhanSu.FrmFilterHSNS();
                        frmFilterHSNS.LoadForm();
                        frmFilterHSNS.ShowDialog(this);
                        Active = true;
                        break;
                    case "QTHT_TraCuuGCNHuongBHXH":
                        TraCuuGCNHuongBHXH_ThoiGian tracungay = new TraCuuGCNHuongBHXH_ThoiGian();
                        ControlsProcess.AddControlToPanel(this.panel1, tracungay);
                        Active = true;
                        break;
                    case "QTHT_TraCuuGCNHuongBHXHTheoSeri":
                        TraCuuGCNHuongBHXH_Seri tracuuseri = new TraCuuGCNHuongBHXH_Seri();
                        ControlsProcess.AddControlToPanel(this.panel1, tracuuseri);
                        Active = true;


                        break;
                    // RunWorkerAsync throws while the BackgroundWorker is still busy, so a second
                    // request during an upload only gets a warning. BackupFileDB runs
                    // synchronously first, and the worker then receives config.PathSave as its
                    // argument.
                    case "QTHT_Backup_UpdalCloud":
                        if (!backupToCloudWorker.IsBusy)
                        {
                            var config = GetBackupConfig();
                            BackupFileDB();
                            backupToCloudWorker.RunWorkerAsync(config.PathSave);
                        }
                        else
                            ZMessageNotify.OkWarning("Đang thực hiện upload file backup lên cloud. Vui lòng chờ trong giây lát.", "Thông báo");
                        break;
                    case "QTHT_Restore_UpdalCloud":
                        {
                            // The cloud restore dialog is modal and lives only inside this block;
                            // Active is not set for it.
                            Cloud.Restore restore = new Cloud.Restore();
                            restore.ShowDialog();
                        }
                        break;
                    // Unknown codes only show the not-built notice, yet they still reach the
                    // assignment below.
                    default:
                        MessageBox.Show("Chức năng đang được xây dựng.");
                        break;
                }
                // codeFunction records the last code that got past NotiSaveData, even when a
                // picker was cancelled or the code opened nothing.
                codeFunction = strChucNang;
            }
            catch (Exception ex)
            {
                // The exception is shown and swallowed, so the caller gets no sign that the
                // function failed.
                FormatProcess.ShowException(ex);
            }
        }
    }
}
