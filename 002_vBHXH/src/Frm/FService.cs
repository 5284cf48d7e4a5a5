/*
 * Lets the logged-in company suspend its active service registration by signing a suspend request
 * with a digital certificate and sending it to the server. LoadData fills the company fields from
 * DangNhap.ThongTinCongTy and takes the first active dangky_dichvu record for that company into
 * _dangkyDichvu and _IDDangKyDichVu. LoadChungThu reads a certificate chosen by the user, checks
 * it against the entered tax code and registered serial, and fills the read-only "Load" fields and
 * certSign. Save needs both of those to have run: it compares the chosen certificate with the
 * registered one, then generates, signs, compresses and sends the suspend XML. Only when the
 * server's reply signals success does Save persist the record and add a history row. KetXuat
 * renders the same record as a report for preview or PDF export.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using log4net;
using PerpetuumSoft.Reporting.Components;
using PerpetuumSoft.Reporting.View;
using SD.Ivan.Signning;
using qualaza;
using vBHXH.Base;
using vBHXH.FrmUserControl;
using vBHXH.Utils;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using ncEnums = sdenum.ncEnums;
using System.Web.Configuration;
using Infragistics.Win;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using vBHXHSig;
using vBHXH.ServiceReference;
using vBHXH.Models;

namespace vBHXH.Frm
{
    public class FService : FrmControl
    {
        #region Properties

        /// <summary>
        /// History store. Save adds one lichsugiaodich_dky row to it after a successful send, keyed
        /// by the same GUID used in the file names.
        /// </summary>
        private readonly Ilichsugiaodich_dkyService _iLSGDService;
        private ErrorProvider _errorProvider;

        private readonly Idangky_dichvuService _idangkyDichvuService;
        /// <summary>
        /// ID of the active registration found by LoadData. It is 0 before the first load, -1 when
        /// none exists, and reset to 0 by Delete. Save and Delete act only when it is above 0.
        /// </summary>
        private int _IDDangKyDichVu;
        /// <summary>
        /// Starts as an empty object and is replaced by the stored record in LoadData. Save and the
        /// preview change its fields in memory, and the XML generator, Update and the report
        /// parameters all read this same instance.
        /// </summary>
        private dangky_dichvu _dangkyDichvu;
        /// <summary>
        /// Agency catalog, used in Save to check that the managing-agency code exists.
        /// </summary>
        private readonly Idanhmuc_cqquanlyBHXHService _quanlyBhxhSrv;
        private readonly IthongtincongtyService _thongtincongtySrv;
        /// <summary>
        /// Maps an agency code missing from the catalog to a replacement code (Ma_CQQLMoi) in Save.
        /// </summary>
        private readonly Idm_cqqlmapService _dmcqqlmapSrv;
        private string _maCongTy;
        /// <summary>
        /// Supplies the company's agency link, to LoadData through GetTTByCongTyId and to Save
        /// through GetCQQLByCongTyId.
        /// </summary>
        private readonly IttgdBHXHService _ttgdBhxhSrv;
        /// <summary>
        /// Points at the same object as DangNhap.ThongTinCongTy, so the TenCQBHXH and MaCoQuan
        /// values written in LoadData and Save change the login company object as well.
        /// </summary>
        private thongtincongty _thongtincongty;
        /// <summary>
        /// Certificate accepted by LoadChungThu. It is set only after all checks pass and
        /// _thongtincongty is non-null, and Save prefers it over IvanCert.GetCertificate().
        /// </summary>
        X509Certificate2 certSign = null;
        #endregion

        #region Controls

        /// <summary>
        /// Holds the report components created in InitializeComponent; Dispose(bool) frees them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private UltraPanel ultraPanel1;
        private UltraGroupBox ultraGroupBox2;
        private FlowLayoutPanel flowLayoutPanel1;
        private UltraLabel ultraLabel1;
        private UltraTextEditor txtTenChuTheCTSLoad;
        private UltraButton btChonLaiChungThu;
        private UltraLabel ultraLabel2;
        private UltraTextEditor txtTenToChucCKSLoad;
        private UltraLabel ultraLabel3;
        private UltraTextEditor txtSoSerialCTSLoad;
        private UltraLabel ultraLabel4;
        private UltraLabel ultraLabel7;
        private UltraDateTimeEditor dtTuNgayLoad;
        private UltraLabel ultraLabel17;
        private UltraDateTimeEditor dtDenNgayLoad;
        private UltraLabel ultraLabel5;
        private UltraTextEditor txtEmailLoad;
        private UltraLabel ultraLabel6;
        private UltraGroupBox ultraGroupBox3;
        private FlowLayoutPanel flowLayoutPanel3;
        private UltraLabel ultraLabel10;
        private UltraTextEditor txtTenChuTheCTS;
        private UltraLabel ultraLabel11;
        private UltraTextEditor txtTenToChucCKS;
        private UltraLabel ultraLabel12;
        private UltraTextEditor txtSoSerialCTS;
        private UltraLabel ultraLabel13;
        private UltraLabel ultraLabel8;
        private UltraDateTimeEditor dtTuNgay;
        private UltraLabel ultraLabel9;
        private UltraDateTimeEditor dtDenNgay;
        private UltraLabel ultraLabel16;
        private UltraDateTimeEditor dtNgayDangKy;
        private UltraLabel ultraLabel18;
        private UltraLabel ultraLabel14;
        private UltraTextEditor txtEmail;
        private UltraLabel ultraLabel15;
        private UltraGroupBox ultraGroupBox1;
        private FlowLayoutPanel flowLayoutPanel2;
        private UltraLabel label7;
        private UltraTextEditor txtTenCongTy;
        private UltraLabel label17;
        private UltraLabel label9;
        private UltraTextEditor txtMaSoThue;
        private UltraLabel label12;
        private UltraTextEditor txtCoQuanBHXHQuanLy;
        private UltraPanel ultraPanel2;
        private UltraButton btnStop;
        private UltraButton btnClose;
        private UltraLabel ultraLabel19;
        private UltraTextEditor txtLyDoNgung;
        private UltraButton btXemTruoc;
        private PerpetuumSoft.Reporting.Export.OpenXML.ExcelExportFilter excelExportFilter1;
        private FolderBrowserDialog fbdSaveFileSgin;
        private ReportManager reportManager1;
        /// <summary>
        /// Report slot for the suspend form; KetXuat sets its template path each time it runs.
        /// </summary>
        private FileReportSlot rptNgung;
        private UltraTextEditor makSoDienThoai;
        private UltraTextEditor makSoDienThoaiLoad;
        private UltraTextEditor txtMaDonVi;
        private UltraButton btnRegister;
        private UltraButton btnChange;

        #endregion

        #region Init

        /// <summary>
        /// Controls must exist before the tab-order pass and LoadForm touch them, and the services
        /// and the empty _dangkyDichvu are created first so that everything LoadForm triggers finds
        /// them.
        /// </summary>
        public FService(int taiKhoan)
        {
            _errorProvider = new ErrorProvider();
            
            InitializeComponent();
            _iLSGDService = IoC.Resolve<Ilichsugiaodich_dkyService>();
            _thongtincongtySrv = IoC.Resolve<IthongtincongtyService>();
            _dangkyDichvu = new dangky_dichvu();
            _ttgdBhxhSrv = IoC.Resolve<IttgdBHXHService>();
            _quanlyBhxhSrv = IoC.Resolve<Idanhmuc_cqquanlyBHXHService>();
            _idangkyDichvuService = IoC.Resolve<Idangky_dichvuService>();
            _dmcqqlmapSrv = IoC.Resolve<Idm_cqqlmapService>();
            TabIndexProcess.OderByTabIndexControlInControlContainer(this, true);
            LoadForm();
        }
        #endregion

        #region Load data

        protected override void LoadData()
        {
            try
            {
                // Company name, tax code and ID come from the login company. _maCongTy is the key
                // later used to filter registrations.
                txtTenCongTy.Text = "";
                txtCoQuanBHXHQuanLy.Text = "";
                _maCongTy = DangNhap.ThongTinCongTy.ID;
                _dangkyDichvu.TenCongTy = DangNhap.ThongTinCongTy.TenCongTy;
                _dangkyDichvu.IdCongTy = _maCongTy;
                txtTenCongTy.Text = DangNhap.ThongTinCongTy.TenCongTy;
                txtMaSoThue.Text = DangNhap.ThongTinCongTy.MaSoThue;
                _thongtincongty = DangNhap.ThongTinCongTy;
                txtTenCongTy.Text = DangNhap.ThongTinCongTy.TenCongTy;
                // _IDDangKyDichVu still holds its value from before this call (0 on the first
                // load), so the unit code is taken from the company only while no registration has
                // been seen yet.
                if (_IDDangKyDichVu <= 0)
                {
                    txtMaDonVi.Text = DangNhap.ThongTinCongTy.MaDonVi;
                    dtNgayDangKy.Value = null;
                }
                // The agency name is found by matching ttBhxh.CoQuanQuanLyId against
                // ma_co_quan_bhxh in the cached catalog. The text box changes only while no
                // registration is known, but the shared company object is updated on every match.
                var ttBhxh = _ttgdBhxhSrv.GetTTByCongTyId(DangNhap.ThongTinCongTy.ID);
                if (ttBhxh != null)
                {
                    var dm_CqBhxh = CaseClass.Lstdm_cqBHXHs;
                    if (dm_CqBhxh != null)
                    {
                        var obj = dm_CqBhxh.FirstOrDefault(c => c.ma_co_quan_bhxh == ttBhxh.CoQuanQuanLyId);
                        if (obj != null)
                        {
                            if (_IDDangKyDichVu <= 0)
                            {
                                txtCoQuanBHXHQuanLy.Text = obj.ten_co_quan_bhxh;
                                txtCoQuanBHXHQuanLy.Tag = obj.ma_co_quan_bhxh;
                            }
                            _thongtincongty.TenCQBHXH = obj.ten_co_quan_bhxh;
                            _thongtincongty.MaCoQuan = obj.ma_co_quan_bhxh;
                        }
                    }
                }
                // Loads every registration and filters in memory to the active ones of this
                // company. When several match, the first in list order wins.
                List<dangky_dichvu> lstDangKy = _idangkyDichvuService.Get_All().Where(c => c.DangHoatDong && c.IdCongTy == _maCongTy).ToList();
                if (lstDangKy.Count > 0)
                {
                    var obj = lstDangKy.FirstOrDefault();
                    if (obj != null)
                    {
                        _IDDangKyDichVu = obj.ID;
                        _dangkyDichvu = obj;
                    }

                }
                else
                {
                    _IDDangKyDichVu = -1;
                }
                // A registration was found, so the "registered certificate" group shows its stored
                // values and overrides the company-derived unit code, agency and tax code set
                // above.
                if (_IDDangKyDichVu > 0)
                {
                    txtMaDonVi.Text = _dangkyDichvu.MaDonVi;
                    txtCoQuanBHXHQuanLy.Text = CaseClass.GetTen_co_quan_bhxhByma_co_quan_bhxh(_dangkyDichvu.CoQuanBHXHQuanLy);
                    txtCoQuanBHXHQuanLy.Tag = _dangkyDichvu.CoQuanBHXHQuanLy;
                    txtTenChuTheCTS.Text = _dangkyDichvu.TenChuTheCTS;
                    txtTenToChucCKS.Text = _dangkyDichvu.TenToChucCKS;
                    txtSoSerialCTS.Text = _dangkyDichvu.SoSerialCTS;
                    dtTuNgay.Value = _dangkyDichvu.ThoiHanTuNgay;
                    dtDenNgay.Value = _dangkyDichvu.ThoiHanDenNgay;
                    txtEmail.Text = _dangkyDichvu.Email;
                    makSoDienThoai.Value = _dangkyDichvu.SoDienThoai;
                    dtNgayDangKy.Value = _dangkyDichvu.NgayDangKy;
                    txtMaSoThue.Text = _dangkyDichvu.ma_so_thue;
                }
                else
                {
                    // With no active registration, every field is cleared, including the name and
                    // tax code filled earlier in this method, and btnStop is disabled. Because the
                    // tax code is now empty, LoadChungThu stops at its tax-code prompt.
                    txtMaDonVi.Text = "";
                    txtMaSoThue.Text = "";
                    txtTenCongTy.Text = "";
                    txtCoQuanBHXHQuanLy.Text = "";
                    txtTenChuTheCTS.Text = "";
                    txtTenToChucCKS.Text = "";
                    txtSoSerialCTS.Text = "";
                    dtTuNgay.Value = null;
                    dtDenNgay.Value = null;
                    txtEmail.Text = "";
                    makSoDienThoai.Value = "";
                    dtNgayDangKy.Value = null;
                    btnStop.Enabled = false;
                    txtLyDoNgung.Text = "";
                }
            }
            catch (Exception exception)
            {
                // Errors are shown and not rethrown, so the form can stay partly filled.
                exception.ShowException();
            }
        }
        private void LoadChungThu()
        {
            try
            {
                // The foreground window handle is passed to the picker as its owner. A null result
                // skips every step below.
                int foregroundWindow = Signer.GetForegroundWindow();
                X509Certificate2 certificate = Signer.GetCertificate(new IntPtr(foregroundWindow));
                //lấy chữ ký số
                if (certificate != null)
                {
                    //Lấy account + mã số thuế + SN
                    string SubjectNameName = certificate.SubjectName.Name;
                    // Subject parts are split on commas. The part holding the tax code is the
                    // first one containing "==", or failing that "&", and it is split on that same
                    // separator.
                    if (SubjectNameName != null && SubjectNameName.Contains(Const.Organization))
                    {
                        List<string> list = SubjectNameName.Split(',').ToList();
                        if (list.Count > 0)
                        {
                            string sub = list.FirstOrDefault(c => c.Trim().Contains("=="));
                            if (sub == null)
                            {
                                sub = list.FirstOrDefault(c => c.Trim().Contains("&"));
                            }
                            if (!string.IsNullOrEmpty(sub))
                            {
                                var data = new List<string>();
                                if (sub.Contains("=="))
                                {
                                    data = sub.Split(new[] { "==" }, StringSplitOptions.None).ToList();
                                }
                                else if (sub.Contains("&"))
                                {
                                    data = sub.Split(new[] { "&" }, StringSplitOptions.None).ToList();
                                }
                                // The tax-code prompt appears only after a "=="- or "&"-part was
                                // found; the issuer-based branch further down never asks for it.
                                if (txtMaSoThue.Text=="")
                                {
                                    ZMessageNotify.OkStop("Vui lòng nhập mã số thuế", "Thông báo");
                                    return;
                                }

                                //so sánh MST trong chứng thư với MST nhập
                                if (data.Count() >= 1 && txtMaSoThue.Text == data[1].Replace("MST", "").Replace("VNID", "").Trim())
                                {

                                    //so sánh number cert nhập với cert ký
                                    if (txtSoSerialCTS.Text.Trim().Contains(certificate.SerialNumber.Trim()))
                                    {

                                        //check expired valid date
                                        if (CertCheckInfo.CertInfo.ExpiredCheck.isExpired(certificate))
                                        {
                                            // Returning here leaves the Load fields empty, so
                                            // ValidateData and Save's comparison keep failing for
                                            // this certificate.
                                            ZMessageNotify.OkStop("Chữ ký số đã hết hạn sử dụng (hệ thống sẽ cho phép login nhưng sẽ không đăng ký được)", "Thông báo");
                                            return;
                                        }

                                        //Kiểm tra revocation
                                        var isRevoked = VerifyCert.VerifyCRL(certificate);
                                        var hasRevoked = true;
                                        if (isRevoked.ToString().Equals("Revoked"))
                                        {
                                            ZMessageNotify.OkStop("Chữ ký số đã bị thu hồi", "Thông báo");
                                            return;
                                        }

                                        // The validity window, serial and friendly name come
                                        // straight from the certificate; Save compares these
                                        // against the registered values.
                                        dtDenNgayLoad.Value = certificate.NotAfter;
                                        dtTuNgayLoad.Value = certificate.NotBefore;
                                        txtSoSerialCTSLoad.Text = certificate.SerialNumber;
                                        txtTenToChucCKSLoad.Text = certificate.FriendlyName;
                                        //Lấy tên chủ thể chữ ký số
                                        var subName = list.FirstOrDefault(c => c.Trim().Contains(Const.Organization));
                                        if (!string.IsNullOrEmpty(subName))
                                        {
                                            // The holder name is whatever follows the first '=' in
                                            // the part containing Const.Organization, cut at any
                                            // further '='. Example: "O=A=B" yields "A".
                                            var dataName = subName.Split(new[] { '=' }).ToList();
                                            if (dataName.Count >= 1)
                                            {
                                                txtTenChuTheCTSLoad.Text = dataName[1];
                                                // certSign is stored only when _thongtincongty is
                                                // non-null, so without it Save falls back to
                                                // IvanCert.GetCertificate().
                                                if (_thongtincongty != null)
                                                {
                                                    txtEmailLoad.Text = _thongtincongty.Email ?? "";
                                                    makSoDienThoaiLoad.Text = _thongtincongty.DienThoai ?? "";
                                                    certSign = certificate;
                                                   
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        ZMessageNotify.OkStop("SerialNumber trong chữ ký số không trùng với SerialNumber nhập!", 
                                            "Thông báo");
                                        return;
                                    }
                                    
                                }
                                else
                                {
                                    ZMessageNotify.OkStop("Chứng thư số không chính xác với mã số thuế nhập", "Thông báo");
                                    return;
                                }
                            }
                            else
                            {
                                // When no "==" or "&" part exists, acceptance depends on the
                                // issuer: the value after '=' in the first issuer part containing
                                // '=' is stripped of Vietnamese diacritics by LocDauVN.LD and must
                                // appear in Organizations.List.
                                var SubjectName = certificate.Issuer;
                                var list2 = SubjectName.Split(',').ToList();
                                var subcompany = list2.FirstOrDefault(p => p.Trim().Contains("="));//tên công ty
                                if (!string.IsNullOrEmpty(subcompany))
                                {
                                    var datacompany = subcompany.Split(new[] { "=" }, StringSplitOptions.None).ToList();
                                    if (datacompany.Any())
                                    {
                                        if (Organizations.List.Contains(LocDauVN.LD(datacompany[1].Trim())))
                                        {
                                            
                                            dtDenNgayLoad.Value = certificate.NotAfter;
                                            dtTuNgayLoad.Value = certificate.NotBefore;
                                            txtSoSerialCTSLoad.Text = certificate.SerialNumber;
                                            txtTenToChucCKSLoad.Text = certificate.FriendlyName;
                                            //Lấy tên chủ thể chữ ký số
                                            var subName = list.FirstOrDefault(c => c.Trim().Contains(Const.Organization));
                                            if (!string.IsNullOrEmpty(subName))
                                            {
                                                var dataName = subName.Split(new[] { '=' }).ToList();
                                                if (dataName.Count >= 1)
                                                {
                                                    txtTenChuTheCTSLoad.Text = dataName[1];
                                                    if (_thongtincongty != null)
                                                    {
                                                        txtEmailLoad.Text = _thongtincongty.Email ?? "";
                                                        makSoDienThoaiLoad.Text = _thongtincongty.DienThoai ?? "";
                                                        certSign = certificate;
                                                        
                                                    }
                                                }
                                            }
                                           
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // This runs after either branch and even when the subject lacked
                    // Const.Organization. If the issuer name contains it, the issuer value
                    // replaces the FriendlyName shown as the issuing organisation.
                    var name = certificate.IssuerName.Name;
                    if (name != null && name.Contains(Const.Organization))
                    {
                        var dataName = name.Split(',').ToList();
                        if (dataName.Count > 0)
                        {
                            var nameCert = dataName.FirstOrDefault(c => c.Trim().Contains(Const.Organization));
                            if (!string.IsNullOrEmpty(nameCert))
                            {
                                var list = nameCert.Split('=').ToList();
                                if (list.Count >= 1)
                                {
                                    txtTenToChucCKSLoad.Text = list[1];
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Errors from the picker, parsing or CRL check are shown and leave the fields as
                // they were at the moment of failure.
                exception.ShowException();
            }
        }
        #endregion
        #region Validate Data

        /// <summary>
        /// True when a listed control fails the NotEmpty check (an error). The fields ending in
        /// "Load" are filled only by an accepted certificate, so validation fails until
        /// LoadChungThu succeeds.
        /// </summary>
        protected override bool ValidateData()
        {
            try
            {
                bool isvalid = false;
                // Keys are controls, so each control may appear once. The reason field is
                // included, so a stop request also needs txtLyDoNgung filled.
                IDictionary<Control, InputType> listValidation = new Dictionary<Control, InputType>
                        {
                            {txtTenCongTy,InputType.NotEmpty},
                            {txtMaDonVi,InputType.NotEmpty},
                            {txtCoQuanBHXHQuanLy,InputType.NotEmpty},
                            {txtTenChuTheCTSLoad,InputType.NotEmpty},
                            {txtTenToChucCKSLoad,InputType.NotEmpty},
                            {txtSoSerialCTSLoad,InputType.NotEmpty},
                            {dtTuNgayLoad,InputType.NotEmpty},
                            {dtDenNgayLoad,InputType.NotEmpty},
                            {txtLyDoNgung,InputType.NotEmpty},
                        };
                // The helper's result is returned unchanged; isvalid only copies it. Any exception
                // yields false.
                bool kiem_tra = ValidateHighlight.TextBox(listValidation);
                if (kiem_tra)
                    isvalid = true;
                return isvalid;
            }
            catch (Exception exception)
            {
                exception.ShowException();
                return false;
            }
        }


        #endregion

        #region thao tac du lieu

        protected override bool Save()
        {
            try
            {
                // The && order matters: the date casts run only when the serials match exactly.
                // Dates are compared by calendar day, so a certificate start at 10:15 equals a
                // stored midnight value on the same day. A null date editor makes the cast throw,
                // and the catch below returns false.
                if (txtSoSerialCTSLoad.Text == txtSoSerialCTS.Text &&
                    new DateTime(((DateTime)dtTuNgayLoad.Value).Year, ((DateTime)dtTuNgayLoad.Value).Month, ((DateTime)dtTuNgayLoad.Value).Day) == new DateTime(((DateTime)dtTuNgay.Value).Year, ((DateTime)dtTuNgay.Value).Month, ((DateTime)dtTuNgay.Value).Day) &&
                    new DateTime(((DateTime)dtDenNgayLoad.Value).Year, ((DateTime)dtDenNgayLoad.Value).Month, ((DateTime)dtDenNgayLoad.Value).Day) == new DateTime(((DateTime)dtDenNgay.Value).Year, ((DateTime)dtDenNgay.Value).Month, ((DateTime)dtDenNgay.Value).Day) &&
                    _IDDangKyDichVu > 0
                    )
                {
                    // These changes stay on _dangkyDichvu even if sending fails later, and the
                    // preview and report read them.
                    _dangkyDichvu.TenCongTy = txtTenCongTy.Text;
                    _dangkyDichvu.DangHoatDong = false;
                    _dangkyDichvu.LyDoNgung = txtLyDoNgung.Text;
                    _dangkyDichvu.NgayNgungDichVu = DateTime.Now;
                    _dangkyDichvu.ten_file_ho_so = "";
                    _dangkyDichvu.ma_don_vi = txtMaDonVi.Text;
                    _dangkyDichvu.ma_so_thue = _thongtincongty.MaSoThue;

                    // The company's managing-agency code is looked up, or "" when no link exists.
                    // If the catalog does not know the code, it is treated as an old code and
                    // mapped to Ma_CQQLMoi, again "" when no mapping is found.
                    _dangkyDichvu.ma_co_quan_ql = _ttgdBhxhSrv.GetCQQLByCongTyId(_thongtincongty.ID) != null ? _ttgdBhxhSrv.GetCQQLByCongTyId(_thongtincongty.ID).ma_co_quan_bhxh : "";
                    var ql = _quanlyBhxhSrv.laycoquanBHXH_TheoMa(_dangkyDichvu.ma_co_quan_ql);
                    if (ql == null)
                    {
                        _dangkyDichvu.ma_co_quan_ql = _dmcqqlmapSrv.GetCQQLByMaCu(_dangkyDichvu.ma_co_quan_ql) != null ? _dmcqqlmapSrv.GetCQQLByMaCu(_dangkyDichvu.ma_co_quan_ql).Ma_CQQLMoi : "";
                    }
                    // The resolved code is written back to the shared company object before the
                    // XML generator reads it.
                    _thongtincongty.MaCoQuan = _dangkyDichvu.ma_co_quan_ql;
                    // Both file names share a date stem and one new GUID: .xml for the unsigned
                    // payload and .txt for the signed result. The same GUID goes into contentXml
                    // and the history MessID, which ties the files to the sent message.
                    string ngay = DateTime.Now.ToString("yyyy_MM_dd");
                    string ngaythangnam = ConvertProcess.ConvertLongDateSignToString(DateTime.Now);
                    var messageId = Guid.NewGuid();
                    string fileNameKy = ngaythangnam + messageId + "_ExportXML_Notary_Suspend.xml";
                    string fileNameData = ngaythangnam + messageId + "_ExportXML_Notary_Suspend.txt";

                    // Files go into a per-day folder DataDangKy\yyyy_MM_dd under the startup path,
                    // created on first use that day.
                    string saveSignatureDir = Application.StartupPath + "\\DataDangKy\\" + ngay;
                    if (!Directory.Exists(saveSignatureDir))
                        Directory.CreateDirectory(saveSignatureDir);

                    //Xuất file xml để ký
                    DK_IVAN dk_IVAN = new DK_IVAN();
                    dk_IVAN.FilePath = saveSignatureDir + "\\" + fileNameKy;
                    dk_IVAN.Generate_Ngung_IVAN(_dangkyDichvu, _thongtincongty, HtmlConvert.FontFamilyName);
                    // The generator is expected to write dk_IVAN.FilePath; if no file appears, the
                    // request stops here.
                    if (!File.Exists(dk_IVAN.FilePath))
                    {
                        ZMessageNotify.OkStop("Xin hãy tạo file payload trước! \n" + dk_IVAN.FilePath, "Cảnh báo");
                        return false;
                    }
                    var strContent = File.ReadAllText(dk_IVAN.FilePath);
                    // The AlertResource.line_invoice sequence is replaced by a marker before
                    // parsing, so the signed content carries the marker instead.
                    strContent = strContent.Replace(AlertResource.line_invoice, "# NEW LINE IVAN #");
                    #region[Xu ly ky file]

                    //Xu ly ky file
                    if (string.IsNullOrEmpty(strContent.Trim()))
                    {
                        ZMessageNotify.OkStop("Nội dung ký rỗng (dk_IVAN.Generate_Ngung_IVAN) ! Hãy thử đăng xuất, rồi đăng nhập lại!", "Cảnh báo");
                        log2File.LogToFile(log2File.LogFileType.EXCEPTION, "Nội dung ký rỗng (dk_IVAN.Generate_Ngung_IVAN)");
                        return false;
                    }
                    // PreserveWhitespace keeps the text exactly as loaded, which matters because
                    // the signature covers the exact content. Either node may be null if its
                    // element is absent; both are passed to the signer unchanged.
                    var doc = new XmlDocument { PreserveWhitespace = true };
                    doc.LoadXml(strContent);
                    var signNode = doc.SelectSingleNode("//Signature");

                    XmlNode id_Reference = doc.SelectSingleNode("//Reference[contains(@URI,'#Id')]");
                    //Tạo dòng khai báo XML
                    XmlDeclaration xmldecl;
                    xmldecl = doc.CreateXmlDeclaration("1.0", null, null);
                    xmldecl.Encoding = "UTF-8";
                    xmldecl.Standalone = "yes";

                    X509Certificate2 cert = new X509Certificate2();

                    // The certificate chosen in LoadChungThu wins; otherwise another one is
                    // requested from IvanCert.
                    if (certSign != null)
                        cert = certSign;
                    else
                        cert = IvanCert.GetCertificate();
                    if (cert == null)
                    {
                        ZMessageNotify.OkStop("Bạn chưa cắm chữ ký số","Bạn chưa cắm chữ ký số");
                        return false;
                    }
                    // The signing certificate's serial must equal the stored SoSerialCTS exactly,
                    // and a certificate must have been accepted on screen (holder and organisation
                    // filled).
                    if (cert.SerialNumber != _dangkyDichvu.SoSerialCTS ||
                        string.IsNullOrEmpty(txtTenChuTheCTSLoad.Text) ||
                        string.IsNullOrEmpty(txtTenToChucCKSLoad.Text))
                    {
                        ZMessageNotify.OkStop(Const.error_cer2, "Lỗi");
                        return false;
                    }
                    string errorText = string.Empty;
                    // The outcome depends on errorText. Null content shows errorText. Text
                    // containing Const.ExceptionLog returns false with no message. Any other
                    // non-empty text is only logged and signing continues.
                    string signContent = IvanSign.SignXmlDvi(doc, cert, signNode, id_Reference, ref errorText);
                    if (signContent == null)
                    {
                        ZMessageNotify.OkStop(errorText,errorText);
                        return false;

                    }
                    else if (errorText.Contains(Const.ExceptionLog))
                    {
                        return false;
                    }
                    else if (!string.IsNullOrEmpty(errorText))
                        log2File.LogToFile(log2File.LogFileType.EXCEPTION, errorText);
                    var fileCKy = Path.GetDirectoryName(dk_IVAN.FilePath) + "\\" + fileNameData;

                    // Signed content is written as UTF-8 bytes. The checks that follow require the
                    // folder and file to exist and the extension to equal
                    // ncEnums.fileExtensionTXT.
                    File.WriteAllBytes(fileCKy, Encoding.UTF8.GetBytes(signContent));
                    if (!Directory.Exists(Path.GetDirectoryName(fileCKy)))
                    {
                        return false;
                    }
                    if (!File.Exists(fileCKy) || Path.GetExtension(fileCKy) != ncEnums.fileExtensionTXT)
                    {
                        return false;
                    }
                    // The signed file's name is stored on the record before the content string is
                    // built from it.
                    _dangkyDichvu.ten_file_ho_so = fileNameData;

                    #endregion

                    //Lưu nội dung vào chuỗi
                    var contentXml = Const.GetDangKyDichVuContent(_dangkyDichvu, "Ngung", messageId);

                    //Đồng bộ file
                    var compressFile = CompressFile.Compress(new FileInfo(fileCKy));
                    var contentFile = File.ReadAllBytes(compressFile);
                    var names = new byte[0];
                    var flag = true;
                    object[] results = null;
                    object[] temp = null;
                    var wsclient = FormMainXp.Client;

                    // The request carries PID_NGUNG_DOWNLOAD, the login credentials, DataType.F
                    // and msg_XN_SUSPEND, and the reply arrives through results.
                    wsclient.Process(Const.PID_NGUNG_DOWNLOAD, DangNhap.TenTaiKhoan, DangNhap.MatKhau, ncEnums.DataType.F, ncEnums.msg_XN_SUSPEND, contentXml, contentFile, ref results);
                    log2File.WriteLog("Response PID_NGUNG_DOWNLOAD:", null);
                    // Success means results[0] contains Const.CallServerSuccess. A null first
                    // element throws, and the catch below returns false.
                    if (results != null && results[0].ToString().IndexOf(Const.CallServerSuccess) != -1)
                    {

                        log2File.WriteLog("Call Service Download Ngung Sucess", null);
                        // Only here is the record, now marked inactive with its reason and stop
                        // time, written to storage.
                        _idangkyDichvuService.Update(_dangkyDichvu);

                        //Lưu lịch sử lưu trữ đăng ký dịch vụ
                        lichsugiaodich_dky dangLuuTru = new lichsugiaodich_dky();
                        var luuTru = new List<lichsugiaodich_dky>();
                        dangLuuTru.MessID = messageId.ToString();
                        dangLuuTru.CongTyId = DangNhap.ThongTinCongTy.ID;
                        dangLuuTru.ToKhai = "Ngung";
                        dangLuuTru.ThoiGianGui = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss");
                        dangLuuTru.TrangThai = 0;
                        luuTru.Add(dangLuuTru);
                        _iLSGDService.AddOrUpdate(luuTru);

                        ZMessageNotify.Ok("Đã gửi đăng ký dịch vụ \n Vui lòng chờ để nhận kết quả", Const.IE185);
                        // Preview becomes available after a successful send.
                        btXemTruoc.Enabled = true;
                    }
                    else
                    {
                        ZMessageNotify.OkStop("Gửi đăng ký ngưng dịch vụ không thành công. \n Vui lòng chờ ít phút để tiếp tục.", Const.IE185);
                        return false;
                    }
                }
                else
                {
                    ZMessageNotify.OkStop("Chữ ký chọn không trùng với thông tin hiện tại", "Thông báo");
                    return false;
                }
            }
            catch (Exception exception)
            {
                exception.ShowException();
                return false;
            }
            // Reaching this line returns true only when the request was sent. A refused reply, the
            // comparison above, an exception, and the early returns inside the
            // signing block give false.
            return true;
        }

        protected override bool Delete()
        {
            try
            {
                // Deletes only when a registration is loaded, then resets the ID to 0, so a second
                // call does nothing. The method returns true even when an exception was shown.
                if (_IDDangKyDichVu > 0)
                {
                    _idangkyDichvuService.DeleteID(_IDDangKyDichVu);
                    _IDDangKyDichVu = 0;
                }

            }
            catch (Exception exception)
            {
                exception.ShowException();
            }
            return true;
        }

        #endregion
        #region Report
        private string KetXuat(bool ketXuat = true)
        {
            try
            {
                // Data sources are cleared and the template is read from Report\ngungDv.prt under
                // the startup path on every call.
                reportManager1.DataSources.Clear();
                rptNgung.FilePath = Application.StartupPath + @"\Report\ngungDv.prt";
                using (var previewForm = new PreviewForm(rptNgung))
                {
                    previewForm.WindowState = FormWindowState.Maximized;
                    // Removing the handler before adding it keeps exactly one subscription on
                    // repeated calls, so parameters are filled once per Prepare.
                    rptNgung.GetReportParameter -= rptHoSo_101_01DKBB_GetReportParameter;
                    rptNgung.GetReportParameter += rptHoSo_101_01DKBB_GetReportParameter;
                    rptNgung.Prepare();
                    // With ketXuat true, the report is exported to a PDF path and that path is
                    // returned without the preview ever being shown. With false, the preview is
                    // shown modally and "" is returned, as it is on any error.
                    if (ketXuat)
                    {
                        string fileName = GetNameExport("Ngung");
                        rptNgung.ExportTo(fileName);
                        return fileName;
                    }
                    previewForm.ShowDialog();
                }
                return "";
            }
            catch (Exception exception)
            {
                exception.ShowException();
            }
            return "";
        }

        private string GetNameExport(string nameReport)
        {
            // The folder is HoSoDangKy\yyyy_MM_dd under the startup path. The file name uses the
            // 12-hour "hhmmss" format, so at 13:05:09 with "Ngung" the name is 010509_Ngung.pdf,
            // the same as at 01:05:09 that day.
            var ngay = DateTime.Now.ToString("yyyy_MM_dd");
            var saveSignatureDir = Application.StartupPath + @"\HoSoDangKy\" + ngay;
            if (!Directory.Exists(saveSignatureDir))
                Directory.CreateDirectory(saveSignatureDir);
            string fileName = string.Format("{0}\\{1}_{2}.pdf", saveSignatureDir, DateTime.Now.ToString("hhmmss"), nameReport);
            return fileName;
        }
        #endregion
        #region Event
        private void btChonLaiChungThu_Click(object sender, EventArgs e)
        {
            try
            {
                // LoadChungThu already shows its own errors, so this catch only sees failures
                // outside it.
                LoadChungThu();
            }
            catch (Exception exception)
            {
                exception.ShowException();
            }
        }
        /// <summary>
        /// If a certificate is accepted and a reason is entered, the company must have DiaChiKD,
        /// LoadDoiTuong and PhuongThucNhanKQ, and the user must confirm Const.IE125. If either
        /// field is empty, GhiDKNgung is called with no confirmation.
        /// </summary>
        private void btLuu_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtTenChuTheCTSLoad.Text) && !string.IsNullOrEmpty(txtLyDoNgung.Text))
            {
                thongtincongty inforCter = _thongtincongty;
                if (ConvertProcess.IsNullOrEmpty(inforCter.DiaChiKD) || ConvertProcess.IsNullOrEmpty(inforCter.LoaiDoiTuong) ||
                    ConvertProcess.IsNullOrEmpty(inforCter.PhuongThucNhanKQ))
                {
                    ZMessageNotify.OkError(AlertResource.Warning_MissDataUnit);
                }
                else
                {
                    if (ZMessageNotify.YesNoInQuestion(Const.IE125, "Xác nhận") == DialogResult.Yes)
                    {
                        try
                        {
                            GhiDKNgung();
                        }
                        catch (Exception exception)
                        {
                            exception.ShowException();
                        }
                    }
                }
            }
            else
            {
                try
                {
                    GhiDKNgung();
                }
                catch (Exception exception)
                {
                    exception.ShowException();
                }

            }
        }
        private void btDong_Click(object sender, EventArgs e)
        {
            try
            {
                // Disposing the form runs Dispose(bool) below, which frees the report components.
                Dispose();
            }
            catch (Exception exception)
            {
                exception.ShowException();
            }
        }
        private void rptHoSo_101_01DKBB_GetReportParameter(object sender, GetReportParameterEventArgs e)
        {
            try
            {
                // Day, month and year are inserted as unpadded numbers taken from the current
                // clock.
                e.Parameters["NgayThangNam"].Value = "Ngày " + DateTime.Now.Day + " tháng " + DateTime.Now.Month + " năm " + DateTime.Now.Year;
                // The company name comes from the registration but only when the company object
                // exists. The tax code parameter is always "".
                if (_thongtincongty != null)
                {
                    e.Parameters["TenCongTy"].Value = _dangkyDichvu.TenCongTy ?? "";
                    e.Parameters["MaSoThue"].Value = "";
                    e.Parameters["DiaChiCongTy"].Value = _thongtincongty.DiaChi;
                }
                else
                {
                    e.Parameters["TenCongTy"].Value = "";
                    e.Parameters["MaSoThue"].Value = "";
                    e.Parameters["DiaChiCongTy"].Value = "";
                }
                e.Parameters["SerialNumber"].Value = _dangkyDichvu.SoSerialCTS ?? "";
                e.Parameters["CoQuanCapChungThu"].Value = _dangkyDichvu.TenToChucCKS ?? "";
                // A default DateTime in either bound switches both validity parameters to the
                // dotted placeholders.
                if (_dangkyDichvu.ThoiHanTuNgay != new DateTime() && _dangkyDichvu.ThoiHanDenNgay != new DateTime())
                {
                    e.Parameters["ThoiGianHieuLucTuNgay"].Value = "Ngày " + _dangkyDichvu.ThoiHanTuNgay.Day + " tháng " + _dangkyDichvu.ThoiHanTuNgay.Month + " năm " + _dangkyDichvu.ThoiHanTuNgay.Year;
                    e.Parameters["ThoiGianHieuLucDenNgay"].Value = "Ngày " + _dangkyDichvu.ThoiHanDenNgay.Day + " tháng " + _dangkyDichvu.ThoiHanDenNgay.Month + " năm " + _dangkyDichvu.ThoiHanDenNgay.Year;
                }
                else
                {
                    e.Parameters["ThoiGianHieuLucTuNgay"].Value = "Từ ngày:...............";
                    e.Parameters["ThoiGianHieuLucDenNgay"].Value = "Đến ngày:...............";
                }
                e.Parameters["Email"].Value = _dangkyDichvu.Email ?? "";
                e.Parameters["DienThoaiDiDong"].Value = _dangkyDichvu.SoDienThoai ?? "";
                e.Parameters["DienThoaiTrangCty"].Value = "";
                e.Parameters["HoTenNguoiChungThuSo"].Value = _dangkyDichvu.TenChuTheCTS ?? "";
            }
            catch (Exception exception)
            {
                exception.ShowException();
            }
        }

        private void btXemTruoc_Click(object sender, EventArgs e)
        {
            try
            {
                // The stop reason and time are applied to the in-memory record so the preview
                // shows them. KetXuat(false) only shows the report and writes no file.
                _dangkyDichvu.DangHoatDong = false;
                _dangkyDichvu.LyDoNgung = txtLyDoNgung.Text;
                _dangkyDichvu.NgayNgungDichVu = DateTime.Now;
                if (_dangkyDichvu != null && _dangkyDichvu != new dangky_dichvu())
                {
                    KetXuat(false);
                }
            }
            catch (Exception exception)
            {
                exception.ShowException();
            }
        }
        private void txtLyDoNgung_ValueChanged(object sender, EventArgs e)
        {
            // The preview button is enabled whenever ValidateData returns false. It is never
            // disabled here.
            if (!ValidateData())
                btXemTruoc.Enabled = true;
            if (txtLyDoNgung.Text.Length > 200)
            {
                MessageBox.Show("Vui lòng không nhập quá 200 ký tự.", "Thông báo", MessageBoxButtons.OK);
                // Text over 200 characters is cut to its first 200 after the message. If assigning
                // Text raises ValueChanged again, that second pass sees exactly 200 and stops.
                txtLyDoNgung.Text = txtLyDoNgung.Text.Substring(0, 200);
            }
        }

        #endregion

        private void button_Click(object sender, EventArgs e)
        {
            // The cast assumes the sender is an UltraButton, and the dispatch below matches on the
            // control's Name. The btnRegister case takes no action.
            var button = (UltraButton)sender;
            switch (button.Name)
            {
                case "btnRegister":
                    break;
                case "btnChange":
                    // Change works like stop: with a certificate accepted, the company data must
                    // be complete and Const.IE170 confirmed before Ghi runs. With none accepted,
                    // Ghi runs directly.
                    if (!string.IsNullOrEmpty(txtTenChuTheCTSLoad.Text))
                    {
                        thongtincongty inforCter = _thongtincongty;
                        if (ConvertProcess.IsNullOrEmpty(inforCter.DiaChiKD) || ConvertProcess.IsNullOrEmpty(inforCter.LoaiDoiTuong) ||
                            ConvertProcess.IsNullOrEmpty(inforCter.PhuongThucNhanKQ))
                        {
                            ZMessageNotify.OkError(AlertResource.Warning_MissDataUnit);
                        }
                        else
                        {
                            if (ZMessageNotify.YesNoInQuestion(Const.IE170, "Xác nhận") == DialogResult.Yes)
                            {
                                try
                                {
                                    Ghi();
                                }
                                catch (Exception exception)
                                {
                                    exception.ShowException();
                                }
                            }
                        }
                    }
                    else
                    {
                        try
                        {
                            Ghi();
                        }
                        catch (Exception exception)
                        {
                            exception.ShowException();
                        }
                    }

                    break;
                case "btnStop":
                    // Same rules as btLuu_Click: both the holder name and the reason are needed
                    // for the checked and confirmed path, and otherwise GhiDKNgung is called
                    // directly.
                    if (!string.IsNullOrEmpty(txtTenChuTheCTSLoad.Text) && !string.IsNullOrEmpty(txtLyDoNgung.Text))
                    {
                        thongtincongty inforCter = _thongtincongty;
                        if (ConvertProcess.IsNullOrEmpty(inforCter.DiaChiKD) || ConvertProcess.IsNullOrEmpty(inforCter.LoaiDoiTuong) ||
                            ConvertProcess.IsNullOrEmpty(inforCter.PhuongThucNhanKQ))
                        {
                            ZMessageNotify.OkError(AlertResource.Warning_MissDataUnit);
                        }
                        else
                        {
                            if (ZMessageNotify.YesNoInQuestion(Const.IE125, "Xác nhận") == DialogResult.Yes)
                            {
                                try
                                {
                                    GhiDKNgung();
                                }
                                catch (Exception exception)
                                {
                                    exception.ShowException();
                                }
                            }
                        }
                    }
                    else
                    {
                        try
                        {
                            GhiDKNgung();
                        }
                        catch (Exception exception)
                        {
                            exception.ShowException();
                        }

                    }
                    break;
                case "btnClose":
                    break;
                default:
                    break;
            }
        }

        #region Designer

        protected override void Dispose(bool disposing)
        {
            // Components are freed only on an explicit dispose; the base class always gets the
            // call.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds three top-docked group boxes inside a scrolling panel: company data with the stop
        /// reason, the registered certificate (read-only), and the chosen certificate (disabled,
        /// filled only by LoadChungThu). A bottom panel holds the buttons. btnRegister, btnChange
        /// and btnStop share button_Click, btnClose goes to btDong_Click, and preview starts
        /// disabled. The report slot is registered with the report manager.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            PerpetuumSoft.Reporting.Export.ExtraParameters extraParameters1 = new PerpetuumSoft.Reporting.Export.ExtraParameters();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FService));
            this.ultraPanel1 = new UltraPanel();
            this.ultraGroupBox2 = new UltraGroupBox();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.ultraLabel1 = new UltraLabel();
            this.txtTenChuTheCTSLoad = new UltraTextEditor();
            this.btChonLaiChungThu = new UltraButton();
            this.ultraLabel2 = new UltraLabel();
            this.txtTenToChucCKSLoad = new UltraTextEditor();
            this.ultraLabel3 = new UltraLabel();
            this.txtSoSerialCTSLoad = new UltraTextEditor();
            this.ultraLabel4 = new UltraLabel();
            this.ultraLabel7 = new UltraLabel();
            this.dtTuNgayLoad = new UltraDateTimeEditor();
            this.ultraLabel17 = new UltraLabel();
            this.dtDenNgayLoad = new UltraDateTimeEditor();
            this.ultraLabel5 = new UltraLabel();
            this.txtEmailLoad = new UltraTextEditor();
            this.ultraLabel6 = new UltraLabel();
            this.makSoDienThoaiLoad = new UltraTextEditor();
            this.ultraGroupBox3 = new UltraGroupBox();
            this.flowLayoutPanel3 = new FlowLayoutPanel();
            this.ultraLabel10 = new UltraLabel();
            this.txtTenChuTheCTS = new UltraTextEditor();
            this.ultraLabel11 = new UltraLabel();
            this.txtTenToChucCKS = new UltraTextEditor();
            this.ultraLabel12 = new UltraLabel();
            this.txtSoSerialCTS = new UltraTextEditor();
            this.ultraLabel13 = new UltraLabel();
            this.ultraLabel8 = new UltraLabel();
            this.dtTuNgay = new UltraDateTimeEditor();
            this.ultraLabel9 = new UltraLabel();
            this.dtDenNgay = new UltraDateTimeEditor();
            this.ultraLabel16 = new UltraLabel();
            this.dtNgayDangKy = new UltraDateTimeEditor();
            this.ultraLabel18 = new UltraLabel();
            this.ultraLabel14 = new UltraLabel();
            this.txtEmail = new UltraTextEditor();
            this.ultraLabel15 = new UltraLabel();
            this.makSoDienThoai = new UltraTextEditor();
            this.ultraGroupBox1 = new UltraGroupBox();
            this.flowLayoutPanel2 = new FlowLayoutPanel();
            this.label7 = new UltraLabel();
            this.txtTenCongTy = new UltraTextEditor();
            this.label17 = new UltraLabel();
            this.txtMaDonVi = new UltraTextEditor();
            this.label9 = new UltraLabel();
            this.txtMaSoThue = new UltraTextEditor();
            this.label12 = new UltraLabel();
            this.txtCoQuanBHXHQuanLy = new UltraTextEditor();
            this.ultraLabel19 = new UltraLabel();
            this.txtLyDoNgung = new UltraTextEditor();
            this.ultraPanel2 = new UltraPanel();
            this.btnRegister = new UltraButton();
            this.btnChange = new UltraButton();
            this.btXemTruoc = new UltraButton();
            this.btnStop = new UltraButton();
            this.btnClose = new UltraButton();
            this.excelExportFilter1 = new PerpetuumSoft.Reporting.Export.OpenXML.ExcelExportFilter(this.components);
            this.fbdSaveFileSgin = new FolderBrowserDialog();
            this.reportManager1 = new ReportManager(this.components);
            this.rptNgung = new FileReportSlot(this.components);
            this.FrmControlMau_Fill_Panel.SuspendLayout();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTenChuTheCTSLoad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTenToChucCKSLoad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoSerialCTSLoad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtTuNgayLoad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDenNgayLoad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmailLoad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.makSoDienThoaiLoad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).BeginInit();
            this.ultraGroupBox3.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTenChuTheCTS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTenToChucCKS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoSerialCTS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtTuNgay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDenNgay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayDangKy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.makSoDienThoai)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTenCongTy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaDonVi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaSoThue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCoQuanBHXHQuanLy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLyDoNgung)).BeginInit();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // FrmControlMau_Fill_Panel
            // 
            this.FrmControlMau_Fill_Panel.Size = new System.Drawing.Size(791, 604);
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.AutoScroll = true;
            this.ultraPanel1.AutoScrollMargin = new System.Drawing.Size(10, 10);
            this.ultraPanel1.AutoScrollMinSize = new System.Drawing.Size(679, 625);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraGroupBox2);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraGroupBox3);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraGroupBox1);
            this.ultraPanel1.Dock = DockStyle.Fill;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(791, 559);
            this.ultraPanel1.TabIndex = 222;
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(this.flowLayoutPanel1);
            this.ultraGroupBox2.Dock = DockStyle.Top;
            this.ultraGroupBox2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.ultraGroupBox2.Location = new System.Drawing.Point(0, 441);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(774, 223);
            this.ultraGroupBox2.TabIndex = 219;
            this.ultraGroupBox2.Text = "Chứng thư số đã chọn";
            this.ultraGroupBox2.ViewStyle = GroupBoxViewStyle.Office2003;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel1.Controls.Add(this.ultraLabel1);
            this.flowLayoutPanel1.Controls.Add(this.txtTenChuTheCTSLoad);
            this.flowLayoutPanel1.Controls.Add(this.btChonLaiChungThu);
            this.flowLayoutPanel1.Controls.Add(this.ultraLabel2);
            this.flowLayoutPanel1.Controls.Add(this.txtTenToChucCKSLoad);
            this.flowLayoutPanel1.Controls.Add(this.ultraLabel3);
            this.flowLayoutPanel1.Controls.Add(this.txtSoSerialCTSLoad);
            this.flowLayoutPanel1.Controls.Add(this.ultraLabel4);
            this.flowLayoutPanel1.Controls.Add(this.ultraLabel7);
            this.flowLayoutPanel1.Controls.Add(this.dtTuNgayLoad);
            this.flowLayoutPanel1.Controls.Add(this.ultraLabel17);
            this.flowLayoutPanel1.Controls.Add(this.dtDenNgayLoad);
            this.flowLayoutPanel1.Controls.Add(this.ultraLabel5);
            this.flowLayoutPanel1.Controls.Add(this.txtEmailLoad);
            this.flowLayoutPanel1.Controls.Add(this.ultraLabel6);
            this.flowLayoutPanel1.Controls.Add(this.makSoDienThoaiLoad);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(8, 29);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(706, 173);
            this.flowLayoutPanel1.TabIndex = 216;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Anchor = AnchorStyles.None;
            appearance1.TextHAlignAsString = "Left";
            appearance1.TextVAlignAsString = "Middle";
            this.ultraLabel1.Appearance = appearance1;
            this.ultraLabel1.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.ultraLabel1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ultraLabel1.Location = new System.Drawing.Point(3, 3);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(233, 22);
            this.ultraLabel1.TabIndex = 191;
            this.ultraLabel1.Text = "Tên chủ thể CTS:";
            // 
            // txtTenChuTheCTSLoad
            // 
            this.txtTenChuTheCTSLoad.AutoSize = false;
            this.txtTenChuTheCTSLoad.Enabled = false;
            this.txtTenChuTheCTSLoad.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTenChuTheCTSLoad.Location = new System.Drawing.Point(242, 3);
            this.txtTenChuTheCTSLoad.Name = "txtTenChuTheCTSLoad";
            this.txtTenChuTheCTSLoad.ReadOnly = true;
            this.txtTenChuTheCTSLoad.Size = new System.Drawing.Size(277, 22);
            this.txtTenChuTheCTSLoad.TabIndex = 223;
            // 
            // btChonLaiChungThu
            // 
            this.btChonLaiChungThu.Location = new System.Drawing.Point(525, 3);
            this.btChonLaiChungThu.Name = "btChonLaiChungThu";
            this.btChonLaiChungThu.Size = new System.Drawing.Size(128, 23);
            this.btChonLaiChungThu.TabIndex = 231;
            this.btChonLaiChungThu.Text = "Chọn chứng thư";
            this.btChonLaiChungThu.Click += new EventHandler(this.btChonLaiChungThu_Click);
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Anchor = AnchorStyles.None;
            appearance2.TextHAlignAsString = "Left";
            appearance2.TextVAlignAsString = "Middle";
            this.ultraLabel2.Appearance = appearance2;
            this.ultraLabel2.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.ultraLabel2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ultraLabel2.Location = new System.Drawing.Point(3, 32);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(233, 22);
            this.ultraLabel2.TabIndex = 194;
            this.ultraLabel2.Text = "Tên tổ chức cấp CTS:";
            // 
            // txtTenToChucCKSLoad
            // 
            this.txtTenToChucCKSLoad.AutoSize = false;
            this.txtTenToChucCKSLoad.Enabled = false;
            this.txtTenToChucCKSLoad.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTenToChucCKSLoad.Location = new System.Drawing.Point(242, 32);
            this.txtTenToChucCKSLoad.Name = "txtTenToChucCKSLoad";
            this.txtTenToChucCKSLoad.ReadOnly = true;
            this.txtTenToChucCKSLoad.Size = new System.Drawing.Size(411, 22);
            this.txtTenToChucCKSLoad.TabIndex = 223;
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Anchor = AnchorStyles.None;
            appearance3.TextHAlignAsString = "Left";
            appearance3.TextVAlignAsString = "Middle";
            this.ultraLabel3.Appearance = appearance3;
            this.ultraLabel3.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel3.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.ultraLabel3.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ultraLabel3.Location = new System.Drawing.Point(3, 60);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(233, 22);
            this.ultraLabel3.TabIndex = 197;
            this.ultraLabel3.Text = "Số serial CTS:";
            // 
            // txtSoSerialCTSLoad
            // 
            this.txtSoSerialCTSLoad.AutoSize = false;
            this.txtSoSerialCTSLoad.Enabled = false;
            this.txtSoSerialCTSLoad.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSoSerialCTSLoad.Location = new System.Drawing.Point(242, 60);
            this.txtSoSerialCTSLoad.Name = "txtSoSerialCTSLoad";
            this.txtSoSerialCTSLoad.ReadOnly = true;
            this.txtSoSerialCTSLoad.Size = new System.Drawing.Size(411, 22);
            this.txtSoSerialCTSLoad.TabIndex = 225;
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Anchor = AnchorStyles.None;
            appearance4.TextHAlignAsString = "Left";
            appearance4.TextVAlignAsString = "Middle";
            this.ultraLabel4.Appearance = appearance4;
            this.ultraLabel4.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel4.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.ultraLabel4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ultraLabel4.Location = new System.Drawing.Point(3, 88);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(233, 22);
            this.ultraLabel4.TabIndex = 201;
            this.ultraLabel4.Text = "Thời hạn hiệu lực:";
            // 
            // ultraLabel7
            // 
            appearance5.TextHAlignAsString = "Left";
            appearance5.TextVAlignAsString = "Middle";
            this.ultraLabel7.Appearance = appearance5;
            this.ultraLabel7.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel7.Location = new System.Drawing.Point(242, 88);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(106, 23);
            this.ultraLabel7.TabIndex = 223;
            this.ultraLabel7.Text = "Từ ngày:";
            // 
            // dtTuNgayLoad
            // 
            this.dtTuNgayLoad.AutoSize = false;
            this.dtTuNgayLoad.Enabled = false;
            this.dtTuNgayLoad.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtTuNgayLoad.FormatProvider = new System.Globalization.CultureInfo("vi-VN");
            this.dtTuNgayLoad.Location = new System.Drawing.Point(354, 88);
            this.dtTuNgayLoad.MaskInput = "dd/mm/yyyy";
            this.dtTuNgayLoad.Name = "dtTuNgayLoad";
            this.dtTuNgayLoad.ReadOnly = true;
            this.dtTuNgayLoad.Size = new System.Drawing.Size(94, 22);
            this.dtTuNgayLoad.TabIndex = 225;
            this.dtTuNgayLoad.Value = null;
            // 
            // ultraLabel17
            // 
            appearance6.TextHAlignAsString = "Left";
            appearance6.TextVAlignAsString = "Middle";
            this.ultraLabel17.Appearance = appearance6;
            this.ultraLabel17.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel17.Location = new System.Drawing.Point(454, 88);
            this.ultraLabel17.Name = "ultraLabel17";
            this.ultraLabel17.Size = new System.Drawing.Size(100, 23);
            this.ultraLabel17.TabIndex = 222;
            this.ultraLabel17.Text = "Đến ngày:";
            // 
            // dtDenNgayLoad
            // 
            this.dtDenNgayLoad.AutoSize = false;
            this.dtDenNgayLoad.Enabled = false;
            this.dtDenNgayLoad.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtDenNgayLoad.FormatProvider = new System.Globalization.CultureInfo("vi-VN");
            this.dtDenNgayLoad.Location = new System.Drawing.Point(560, 88);
            this.dtDenNgayLoad.MaskInput = "dd/mm/yyyy";
            this.dtDenNgayLoad.Name = "dtDenNgayLoad";
            this.dtDenNgayLoad.ReadOnly = true;
            this.dtDenNgayLoad.Size = new System.Drawing.Size(93, 22);
            this.dtDenNgayLoad.TabIndex = 224;
            this.dtDenNgayLoad.Value = null;
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.Anchor = AnchorStyles.None;
            appearance7.TextHAlignAsString = "Left";
            appearance7.TextVAlignAsString = "Middle";
            this.ultraLabel5.Appearance = appearance7;
            this.ultraLabel5.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel5.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.ultraLabel5.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ultraLabel5.Location = new System.Drawing.Point(3, 117);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(233, 22);
            this.ultraLabel5.TabIndex = 205;
            this.ultraLabel5.Text = "Email:";
            // 
            // txtEmailLoad
            // 
            this.txtEmailLoad.AutoSize = false;
            this.txtEmailLoad.Enabled = false;
            this.txtEmailLoad.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEmailLoad.Location = new System.Drawing.Point(242, 117);
            this.txtEmailLoad.Name = "txtEmailLoad";
            this.txtEmailLoad.ReadOnly = true;
            this.txtEmailLoad.Size = new System.Drawing.Size(411, 22);
            this.txtEmailLoad.TabIndex = 224;
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.Anchor = AnchorStyles.None;
            appearance8.TextHAlignAsString = "Left";
            appearance8.TextVAlignAsString = "Middle";
            this.ultraLabel6.Appearance = appearance8;
            this.ultraLabel6.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel6.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.ultraLabel6.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ultraLabel6.Location = new System.Drawing.Point(3, 145);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(233, 22);
            this.ultraLabel6.TabIndex = 208;
            this.ultraLabel6.Text = "Số điện thoại:";
            // 
            // makSoDienThoaiLoad
            // 
            this.makSoDienThoaiLoad.AutoSize = false;
            this.makSoDienThoaiLoad.Enabled = false;
            this.makSoDienThoaiLoad.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.makSoDienThoaiLoad.Location = new System.Drawing.Point(242, 145);
            this.makSoDienThoaiLoad.Name = "makSoDienThoaiLoad";
            this.makSoDienThoaiLoad.ReadOnly = true;
            this.makSoDienThoaiLoad.Size = new System.Drawing.Size(411, 22);
            this.makSoDienThoaiLoad.TabIndex = 234;
            // 
            // ultraGroupBox3
            // 
            this.ultraGroupBox3.Controls.Add(this.flowLayoutPanel3);
            this.ultraGroupBox3.Dock = DockStyle.Top;
            this.ultraGroupBox3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraGroupBox3.Location = new System.Drawing.Point(0, 210);
            this.ultraGroupBox3.Name = "ultraGroupBox3";
            this.ultraGroupBox3.Size = new System.Drawing.Size(774, 231);
            this.ultraGroupBox3.TabIndex = 220;
            this.ultraGroupBox3.Text = "Chứng thư số đã đăng ký";
            this.ultraGroupBox3.ViewStyle = GroupBoxViewStyle.Office2003;
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel3.Controls.Add(this.ultraLabel10);
            this.flowLayoutPanel3.Controls.Add(this.txtTenChuTheCTS);
            this.flowLayoutPanel3.Controls.Add(this.ultraLabel11);
            this.flowLayoutPanel3.Controls.Add(this.txtTenToChucCKS);
            this.flowLayoutPanel3.Controls.Add(this.ultraLabel12);
            this.flowLayoutPanel3.Controls.Add(this.txtSoSerialCTS);
            this.flowLayoutPanel3.Controls.Add(this.ultraLabel13);
            this.flowLayoutPanel3.Controls.Add(this.ultraLabel8);
            this.flowLayoutPanel3.Controls.Add(this.dtTuNgay);
            this.flowLayoutPanel3.Controls.Add(this.ultraLabel9);
            this.flowLayoutPanel3.Controls.Add(this.dtDenNgay);
            this.flowLayoutPanel3.Controls.Add(this.ultraLabel16);
            this.flowLayoutPanel3.Controls.Add(this.dtNgayDangKy);
            this.flowLayoutPanel3.Controls.Add(this.ultraLabel18);
            this.flowLayoutPanel3.Controls.Add(this.ultraLabel14);
            this.flowLayoutPanel3.Controls.Add(this.txtEmail);
            this.flowLayoutPanel3.Controls.Add(this.ultraLabel15);
            this.flowLayoutPanel3.Controls.Add(this.makSoDienThoai);
            this.flowLayoutPanel3.Location = new System.Drawing.Point(8, 26);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(706, 198);
            this.flowLayoutPanel3.TabIndex = 215;
            // 
            // ultraLabel10
            // 
            this.ultraLabel10.Anchor = AnchorStyles.None;
            appearance9.TextHAlignAsString = "Left";
            appearance9.TextVAlignAsString = "Middle";
            this.ultraLabel10.Appearance = appearance9;
            this.ultraLabel10.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel10.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.ultraLabel10.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ultraLabel10.Location = new System.Drawing.Point(3, 3);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(233, 22);
            this.ultraLabel10.TabIndex = 191;
            this.ultraLabel10.Text = "Tên chủ thể CTS:";
            // 
            // txtTenChuTheCTS
            // 
            this.txtTenChuTheCTS.AutoSize = false;
            this.txtTenChuTheCTS.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTenChuTheCTS.Location = new System.Drawing.Point(242, 3);
            this.txtTenChuTheCTS.Name = "txtTenChuTheCTS";
            this.txtTenChuTheCTS.ReadOnly = true;
            this.txtTenChuTheCTS.Size = new System.Drawing.Size(411, 22);
            this.txtTenChuTheCTS.TabIndex = 222;
            // 
            // ultraLabel11
            // 
            this.ultraLabel11.Anchor = AnchorStyles.None;
            appearance10.TextHAlignAsString = "Left";
            appearance10.TextVAlignAsString = "Middle";
            this.ultraLabel11.Appearance = appearance10;
            this.ultraLabel11.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel11.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.ultraLabel11.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ultraLabel11.Location = new System.Drawing.Point(3, 31);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(233, 22);
            this.ultraLabel11.TabIndex = 194;
            this.ultraLabel11.Text = "Tên tổ chức cấp CTS:";
            // 
            // txtTenToChucCKS
            // 
            this.txtTenToChucCKS.AutoSize = false;
            this.txtTenToChucCKS.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTenToChucCKS.Location = new System.Drawing.Point(242, 31);
            this.txtTenToChucCKS.Name = "txtTenToChucCKS";
            this.txtTenToChucCKS.ReadOnly = true;
            this.txtTenToChucCKS.Size = new System.Drawing.Size(411, 22);
            this.txtTenToChucCKS.TabIndex = 227;
            // 
            // ultraLabel12
            // 
            this.ultraLabel12.Anchor = AnchorStyles.None;
            appearance11.TextHAlignAsString = "Left";
            appearance11.TextVAlignAsString = "Middle";
            this.ultraLabel12.Appearance = appearance11;
            this.ultraLabel12.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel12.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.ultraLabel12.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ultraLabel12.Location = new System.Drawing.Point(3, 59);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(233, 22);
            this.ultraLabel12.TabIndex = 197;
            this.ultraLabel12.Text = "Số serial CTS:";
            // 
            // txtSoSerialCTS
            // 
            this.txtSoSerialCTS.AutoSize = false;
            this.txtSoSerialCTS.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSoSerialCTS.Location = new System.Drawing.Point(242, 59);
            this.txtSoSerialCTS.Name = "txtSoSerialCTS";
            this.txtSoSerialCTS.ReadOnly = true;
            this.txtSoSerialCTS.Size = new System.Drawing.Size(411, 22);
            this.txtSoSerialCTS.TabIndex = 226;
            // 
            // ultraLabel13
            // 
            this.ultraLabel13.Anchor = AnchorStyles.None;
            appearance12.TextHAlignAsString = "Left";
            appearance12.TextVAlignAsString = "Middle";
            this.ultraLabel13.Appearance = appearance12;
            this.ultraLabel13.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel13.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.ultraLabel13.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ultraLabel13.Location = new System.Drawing.Point(3, 87);
            this.ultraLabel13.Name = "ultraLabel13";
            this.ultraLabel13.Size = new System.Drawing.Size(233, 22);
            this.ultraLabel13.TabIndex = 201;
            this.ultraLabel13.Text = "Thời hạn hiệu lực:";
            // 
            // ultraLabel8
            // 
            appearance13.TextHAlignAsString = "Left";
            appearance13.TextVAlignAsString = "Middle";
            this.ultraLabel8.Appearance = appearance13;
            this.ultraLabel8.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel8.Location = new System.Drawing.Point(242, 87);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(106, 23);
            this.ultraLabel8.TabIndex = 211;
            this.ultraLabel8.Text = "Từ ngày:";
            // 
            // dtTuNgay
            // 
            this.dtTuNgay.AutoSize = false;
            this.dtTuNgay.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtTuNgay.FormatProvider = new System.Globalization.CultureInfo("vi-VN");
            this.dtTuNgay.Location = new System.Drawing.Point(354, 87);
            this.dtTuNgay.MaskInput = "dd/mm/yyyy";
            this.dtTuNgay.Name = "dtTuNgay";
            this.dtTuNgay.ReadOnly = true;
            this.dtTuNgay.Size = new System.Drawing.Size(94, 22);
            this.dtTuNgay.TabIndex = 221;
            this.dtTuNgay.Value = null;
            // 
            // ultraLabel9
            // 
            appearance14.TextHAlignAsString = "Left";
            appearance14.TextVAlignAsString = "Middle";
            this.ultraLabel9.Appearance = appearance14;
            this.ultraLabel9.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel9.Location = new System.Drawing.Point(454, 87);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(100, 23);
            this.ultraLabel9.TabIndex = 211;
            this.ultraLabel9.Text = "Đến ngày:";
            // 
            // dtDenNgay
            // 
            this.dtDenNgay.AutoSize = false;
            this.dtDenNgay.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtDenNgay.FormatProvider = new System.Globalization.CultureInfo("vi-VN");
            this.dtDenNgay.Location = new System.Drawing.Point(560, 87);
            this.dtDenNgay.MaskInput = "dd/mm/yyyy";
            this.dtDenNgay.Name = "dtDenNgay";
            this.dtDenNgay.ReadOnly = true;
            this.dtDenNgay.Size = new System.Drawing.Size(93, 22);
            this.dtDenNgay.TabIndex = 221;
            this.dtDenNgay.Value = null;
            // 
            // ultraLabel16
            // 
            this.ultraLabel16.Anchor = AnchorStyles.None;
            appearance15.TextHAlignAsString = "Left";
            appearance15.TextVAlignAsString = "Middle";
            this.ultraLabel16.Appearance = appearance15;
            this.ultraLabel16.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel16.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.ultraLabel16.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ultraLabel16.Location = new System.Drawing.Point(3, 116);
            this.ultraLabel16.Name = "ultraLabel16";
            this.ultraLabel16.Size = new System.Drawing.Size(233, 22);
            this.ultraLabel16.TabIndex = 210;
            this.ultraLabel16.Text = "Ngày đăng ký:";
            // 
            // dtNgayDangKy
            // 
            this.dtNgayDangKy.AutoSize = false;
            this.dtNgayDangKy.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtNgayDangKy.FormatProvider = new System.Globalization.CultureInfo("vi-VN");
            this.dtNgayDangKy.Location = new System.Drawing.Point(242, 116);
            this.dtNgayDangKy.MaskInput = "dd/mm/yyyy";
            this.dtNgayDangKy.Name = "dtNgayDangKy";
            this.dtNgayDangKy.ReadOnly = true;
            this.dtNgayDangKy.Size = new System.Drawing.Size(94, 22);
            this.dtNgayDangKy.TabIndex = 228;
            this.dtNgayDangKy.Value = null;
            // 
            // ultraLabel18
            // 
            this.ultraLabel18.Anchor = AnchorStyles.None;
            appearance16.TextHAlignAsString = "Left";
            appearance16.TextVAlignAsString = "Middle";
            this.ultraLabel18.Appearance = appearance16;
            this.ultraLabel18.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel18.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.ultraLabel18.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ultraLabel18.Location = new System.Drawing.Point(342, 116);
            this.ultraLabel18.Name = "ultraLabel18";
            this.ultraLabel18.Size = new System.Drawing.Size(311, 22);
            this.ultraLabel18.TabIndex = 230;
            // 
            // ultraLabel14
            // 
            this.ultraLabel14.Anchor = AnchorStyles.None;
            appearance17.TextHAlignAsString = "Left";
            appearance17.TextVAlignAsString = "Middle";
            this.ultraLabel14.Appearance = appearance17;
            this.ultraLabel14.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel14.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.ultraLabel14.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ultraLabel14.Location = new System.Drawing.Point(3, 144);
            this.ultraLabel14.Name = "ultraLabel14";
            this.ultraLabel14.Size = new System.Drawing.Size(233, 22);
            this.ultraLabel14.TabIndex = 205;
            this.ultraLabel14.Text = "Email:";
            // 
            // txtEmail
            // 
            this.txtEmail.AutoSize = false;
            this.txtEmail.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEmail.Location = new System.Drawing.Point(242, 144);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.ReadOnly = true;
            this.txtEmail.Size = new System.Drawing.Size(411, 22);
            this.txtEmail.TabIndex = 225;
            // 
            // ultraLabel15
            // 
            this.ultraLabel15.Anchor = AnchorStyles.None;
            appearance18.TextHAlignAsString = "Left";
            appearance18.TextVAlignAsString = "Middle";
            this.ultraLabel15.Appearance = appearance18;
            this.ultraLabel15.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel15.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.ultraLabel15.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ultraLabel15.Location = new System.Drawing.Point(3, 172);
            this.ultraLabel15.Name = "ultraLabel15";
            this.ultraLabel15.Size = new System.Drawing.Size(233, 22);
            this.ultraLabel15.TabIndex = 208;
            this.ultraLabel15.Text = "Số điện thoại:";
            // 
            // makSoDienThoai
            // 
            this.makSoDienThoai.AutoSize = false;
            this.makSoDienThoai.Enabled = false;
            this.makSoDienThoai.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.makSoDienThoai.Location = new System.Drawing.Point(242, 172);
            this.makSoDienThoai.Name = "makSoDienThoai";
            this.makSoDienThoai.ReadOnly = true;
            this.makSoDienThoai.Size = new System.Drawing.Size(411, 22);
            this.makSoDienThoai.TabIndex = 233;
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.flowLayoutPanel2);
            this.ultraGroupBox1.Dock = DockStyle.Top;
            this.ultraGroupBox1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(774, 210);
            this.ultraGroupBox1.TabIndex = 218;
            this.ultraGroupBox1.Text = "Thông tin đơn vị";
            this.ultraGroupBox1.ViewStyle = GroupBoxViewStyle.Office2003;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel2.Controls.Add(this.label7);
            this.flowLayoutPanel2.Controls.Add(this.txtTenCongTy);
            this.flowLayoutPanel2.Controls.Add(this.label17);
            this.flowLayoutPanel2.Controls.Add(this.txtMaDonVi);
            this.flowLayoutPanel2.Controls.Add(this.label9);
            this.flowLayoutPanel2.Controls.Add(this.txtMaSoThue);
            this.flowLayoutPanel2.Controls.Add(this.label12);
            this.flowLayoutPanel2.Controls.Add(this.txtCoQuanBHXHQuanLy);
            this.flowLayoutPanel2.Controls.Add(this.ultraLabel19);
            this.flowLayoutPanel2.Controls.Add(this.txtLyDoNgung);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(8, 27);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(706, 176);
            this.flowLayoutPanel2.TabIndex = 215;
            // 
            // label7
            // 
            this.label7.Anchor = AnchorStyles.None;
            appearance19.TextHAlignAsString = "Left";
            appearance19.TextVAlignAsString = "Middle";
            this.label7.Appearance = appearance19;
            this.label7.BackColorInternal = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.label7.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label7.Location = new System.Drawing.Point(3, 3);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(233, 22);
            this.label7.TabIndex = 191;
            this.label7.Text = "Tên đơn vị:";
            // 
            // txtTenCongTy
            // 
            this.txtTenCongTy.AutoSize = false;
            this.txtTenCongTy.Enabled = false;
            this.txtTenCongTy.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTenCongTy.Location = new System.Drawing.Point(242, 3);
            this.txtTenCongTy.Name = "txtTenCongTy";
            this.txtTenCongTy.Size = new System.Drawing.Size(411, 22);
            this.txtTenCongTy.TabIndex = 222;
            // 
            // label17
            // 
            this.label17.Anchor = AnchorStyles.None;
            appearance20.TextHAlignAsString = "Left";
            appearance20.TextVAlignAsString = "Middle";
            this.label17.Appearance = appearance20;
            this.label17.BackColorInternal = System.Drawing.Color.Transparent;
            this.label17.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.label17.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label17.Location = new System.Drawing.Point(3, 31);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(233, 22);
            this.label17.TabIndex = 214;
            this.label17.Text = "Mã đơn vị:";
            // 
            // txtMaDonVi
            // 
            this.txtMaDonVi.AutoSize = false;
            this.txtMaDonVi.Enabled = false;
            this.txtMaDonVi.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.txtMaDonVi.Location = new System.Drawing.Point(242, 31);
            this.txtMaDonVi.Name = "txtMaDonVi";
            this.txtMaDonVi.Size = new System.Drawing.Size(146, 22);
            this.txtMaDonVi.TabIndex = 234;
            // 
            // label9
            // 
            this.label9.Anchor = AnchorStyles.None;
            appearance21.TextHAlignAsString = "Left";
            appearance21.TextVAlignAsString = "Middle";
            this.label9.Appearance = appearance21;
            this.label9.BackColorInternal = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.label9.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label9.Location = new System.Drawing.Point(394, 31);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(89, 22);
            this.label9.TabIndex = 194;
            this.label9.Text = "Mã số thuế:";
            // 
            // txtMaSoThue
            // 
            this.txtMaSoThue.AutoSize = false;
            this.txtMaSoThue.Enabled = false;
            this.txtMaSoThue.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMaSoThue.Location = new System.Drawing.Point(489, 31);
            this.txtMaSoThue.Name = "txtMaSoThue";
            this.txtMaSoThue.Size = new System.Drawing.Size(164, 22);
            this.txtMaSoThue.TabIndex = 231;
            // 
            // label12
            // 
            this.label12.Anchor = AnchorStyles.None;
            appearance22.TextHAlignAsString = "Left";
            appearance22.TextVAlignAsString = "Middle";
            this.label12.Appearance = appearance22;
            this.label12.BackColorInternal = System.Drawing.Color.Transparent;
            this.label12.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.label12.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label12.Location = new System.Drawing.Point(3, 59);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(233, 22);
            this.label12.TabIndex = 197;
            this.label12.Text = "Cơ quan BHXH quản lý:";
            // 
            // txtCoQuanBHXHQuanLy
            // 
            this.txtCoQuanBHXHQuanLy.AutoSize = false;
            this.txtCoQuanBHXHQuanLy.Enabled = false;
            this.txtCoQuanBHXHQuanLy.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCoQuanBHXHQuanLy.Location = new System.Drawing.Point(242, 59);
            this.txtCoQuanBHXHQuanLy.Name = "txtCoQuanBHXHQuanLy";
            this.txtCoQuanBHXHQuanLy.Size = new System.Drawing.Size(411, 22);
            this.txtCoQuanBHXHQuanLy.TabIndex = 222;
            // 
            // ultraLabel19
            // 
            this.ultraLabel19.Anchor = AnchorStyles.None;
            appearance23.TextHAlignAsString = "Left";
            appearance23.TextVAlignAsString = "Middle";
            this.ultraLabel19.Appearance = appearance23;
            this.ultraLabel19.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel19.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.ultraLabel19.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ultraLabel19.Location = new System.Drawing.Point(3, 109);
            this.ultraLabel19.Name = "ultraLabel19";
            this.ultraLabel19.Size = new System.Drawing.Size(233, 22);
            this.ultraLabel19.TabIndex = 232;
            this.ultraLabel19.Text = "Lý do ngừng:";
            // 
            // txtLyDoNgung
            // 
            this.txtLyDoNgung.AutoSize = false;
            this.txtLyDoNgung.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLyDoNgung.Location = new System.Drawing.Point(242, 87);
            this.txtLyDoNgung.Multiline = true;
            this.txtLyDoNgung.Name = "txtLyDoNgung";
            this.txtLyDoNgung.Size = new System.Drawing.Size(411, 66);
            this.txtLyDoNgung.TabIndex = 233;
            this.txtLyDoNgung.ValueChanged += new EventHandler(this.txtLyDoNgung_ValueChanged);
            // 
            // ultraPanel2
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.btnRegister);
            this.ultraPanel2.ClientArea.Controls.Add(this.btnChange);
            this.ultraPanel2.ClientArea.Controls.Add(this.btXemTruoc);
            this.ultraPanel2.ClientArea.Controls.Add(this.btnStop);
            this.ultraPanel2.ClientArea.Controls.Add(this.btnClose);
            this.ultraPanel2.Dock = DockStyle.Bottom;
            this.ultraPanel2.Location = new System.Drawing.Point(0, 559);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(791, 45);
            this.ultraPanel2.TabIndex = 222;
            // 
            // btnRegister
            // 
            appearance24.Image = vBHXH.Properties.Resources.Floppy;
            this.btnRegister.Appearance = appearance24;
            this.btnRegister.Location = new System.Drawing.Point(256, 6);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new System.Drawing.Size(130, 30);
            this.btnRegister.TabIndex = 3;
            this.btnRegister.Text = "Đăng ký";
            this.btnRegister.Click += new EventHandler(this.button_Click);
            // 
            // btnChange
            // 
            appearance25.Image = vBHXH.Properties.Resources.Floppy;
            this.btnChange.Appearance = appearance25;
            this.btnChange.Location = new System.Drawing.Point(393, 7);
            this.btnChange.Name = "btnChange";
            this.btnChange.Size = new System.Drawing.Size(130, 30);
            this.btnChange.TabIndex = 2;
            this.btnChange.Text = "Thay đổi";
            this.btnChange.Click += new EventHandler(this.button_Click);
            // 
            // btXemTruoc
            // 
            this.btXemTruoc.Enabled = false;
            this.btXemTruoc.Location = new System.Drawing.Point(13, 7);
            this.btXemTruoc.Name = "btXemTruoc";
            this.btXemTruoc.Size = new System.Drawing.Size(155, 30);
            this.btXemTruoc.TabIndex = 1;
            this.btXemTruoc.Text = "Xem trước";
            this.btXemTruoc.Click += new EventHandler(this.btXemTruoc_Click);
            // 
            // btnStop
            // 
            appearance26.Image = vBHXH.Properties.Resources.Floppy;
            this.btnStop.Appearance = appearance26;
            this.btnStop.Location = new System.Drawing.Point(531, 7);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(130, 30);
            this.btnStop.TabIndex = 0;
            this.btnStop.Text = "Ngừng dịch vụ";
            this.btnStop.Click += new EventHandler(this.button_Click);
            // 
            // btnClose
            // 
            appearance27.Image = vBHXH.Properties.Resources.Error;
            this.btnClose.Appearance = appearance27;
            this.btnClose.Location = new System.Drawing.Point(669, 7);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(105, 30);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Đóng";
            this.btnClose.Click += new EventHandler(this.btDong_Click);
            // 
            // excelExportFilter1
            // 
            this.excelExportFilter1.ExportInLargePage = true;
            this.excelExportFilter1.ExportInOnePage = true;
            this.excelExportFilter1.ExportWithoutPageDelimeters = true;
            this.excelExportFilter1.ExtraParameters = extraParameters1;
            // 
            // reportManager1
            // 
            this.reportManager1.DataSources = new ObjectPointerCollection(new string[0], new object[0]);
            this.reportManager1.OwnerForm = this;
            this.reportManager1.Reports.AddRange(new ReportSlot[] {
            this.rptNgung});
            // 
            // rptNgung
            // 
            this.rptNgung.FilePath = "";
            this.rptNgung.ReportName = "";
            this.rptNgung.ReportScriptType = typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);
            // 
            // FService
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(791, 604);
            this.Controls.Add(this.ultraPanel1);
            this.Controls.Add(this.ultraPanel2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FService";
            this.Controls.SetChildIndex(this.FrmControlMau_Fill_Panel, 0);
            this.Controls.SetChildIndex(this.ultraPanel2, 0);
            this.Controls.SetChildIndex(this.ultraPanel1, 0);
            this.FrmControlMau_Fill_Panel.ResumeLayout(false);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtTenChuTheCTSLoad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTenToChucCKSLoad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoSerialCTSLoad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtTuNgayLoad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDenNgayLoad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmailLoad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.makSoDienThoaiLoad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).EndInit();
            this.ultraGroupBox3.ResumeLayout(false);
            this.flowLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtTenChuTheCTS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTenToChucCKS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoSerialCTS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtTuNgay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDenNgay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayDangKy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.makSoDienThoai)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtTenCongTy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaDonVi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaSoThue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCoQuanBHXHQuanLy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLyDoNgung)).EndInit();
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
