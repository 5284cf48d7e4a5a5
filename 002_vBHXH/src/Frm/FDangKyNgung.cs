/*
 * Lets the signed-in company stop its registered electronic-transaction service with the social
 * insurance agency. LoadData finds the company's active registration and shows it in a read-only
 * "registered" panel, and LoadChungThu fills a second "selected" panel from a certificate in the
 * Windows store. Save only proceeds when the serial and validity dates in both panels match. It
 * then generates the stop declaration XML, signs it with that certificate, compresses it and sends
 * it through the shared service client. On acceptance the registration is marked inactive and a
 * history row is written. The shared dangky_dichvu object carries the values used for both the XML
 * and the preview report.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.ServiceModel;
using System.Text;
using System.Windows.Forms;
using HtmlAgilityPack;
using Infragistics.Documents.Excel;
using Infragistics.Win.UltraWinGrid;
using log4net;
using System.Data;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using PerpetuumSoft.Reporting.DOM;
using SD.Ivan.Signning;
using qualaza;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.FrmUserControl;
using vBHXH.Models;
using vBHXH.ServiceReference;
using vBHXH.Utils;
using vBHXHSig;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using PerpetuumSoft.Reporting.Components;
using PerpetuumSoft.Reporting.Data;
using PerpetuumSoft.Reporting.DataProviders;
using PerpetuumSoft.Reporting.Rendering;
using PerpetuumSoft.Reporting.View;
using PerpetuumSoft.Reporting.Export;
using PerpetuumSoft.Reporting.Export.OpenXML;

namespace vBHXH.Frm
{
    /// <summary>
    /// Overrides LoadData, ValidateData, Save and Delete from FrmControl. Its fields hold both the
    /// data services and the state that those overrides and the button handlers share.
    /// </summary>
    public class FDangKyNgung : vBHXH.Base.FrmControl
    {

        /// <summary>
        /// Writes the history row that Save adds after the server accepts the declaration.
        /// </summary>
        private readonly Ilichsugiaodich_dkyService _iLSGDService;
        readonly ErrorProvider _errorProvider;
        private readonly Idangky_dichvuService _idangkyDichvuService;
        /// <summary>
        /// Id of the company's active registration: positive once LoadData finds one, -1 when none
        /// is found, and 0 both before the first load and after Delete. Every branch that reads or
        /// sends registration data tests for a value above zero.
        /// </summary>
        private int _IDDangKyDichVu;
        /// <summary>
        /// The registration being stopped. It starts as an empty object and is replaced by the
        /// record LoadData finds. Save, the preview button and the report parameter handler all
        /// read and change this one object in memory.
        /// </summary>
        private dangky_dichvu _dangkyDichvu;
        private readonly Idanhmuc_cqquanlyBHXHService _quanlyBhxhSrv;
        private readonly IthongtincongtyService _thongtincongtySrv;
        private readonly Idm_cqqlmapService _dmcqqlmapSrv;
        /// <summary>
        /// Company id copied from the logged-in company in LoadData and used to filter
        /// registrations.
        /// </summary>
        private string _maCongTy;
        private readonly IttgdBHXHService _ttgdBhxhSrv;

        /// <summary>
        /// Company profile from the login, shared with the XML generator. LoadData writes the
        /// managing agency name and code onto it, and Save overwrites its agency code.
        /// </summary>
        private thongtincongty _thongtincongty;
        /// <summary>
        /// Certificate chosen by LoadChungThu. It stays null until a subject parses fully and the
        /// company profile is present, and Save falls back to IvanCert.GetCertificate while it is
        /// null.
        /// </summary>
        private X509Certificate2 certSign;

        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        /// <summary>
        /// Controls whose names end in Load show the certificate read from the store. The same
        /// names without Load show the registered values, and Save compares the serial and dates of
        /// the two groups.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTenChuTheCTSLoad;
        private Infragistics.Win.Misc.UltraButton btChonLaiChungThu;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTenToChucCKSLoad;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSoSerialCTSLoad;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtTuNgayLoad;
        private Infragistics.Win.Misc.UltraLabel ultraLabel17;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtDenNgayLoad;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtEmailLoad;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox3;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel10;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTenChuTheCTS;
        private Infragistics.Win.Misc.UltraLabel ultraLabel11;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTenToChucCKS;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSoSerialCTS;
        private Infragistics.Win.Misc.UltraLabel ultraLabel13;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtTuNgay;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtDenNgay;
        private Infragistics.Win.Misc.UltraLabel ultraLabel16;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtNgayDangKy;
        private Infragistics.Win.Misc.UltraLabel ultraLabel18;
        private Infragistics.Win.Misc.UltraLabel ultraLabel14;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtEmail;
        private Infragistics.Win.Misc.UltraLabel ultraLabel15;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private Infragistics.Win.Misc.UltraLabel label7;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTenCongTy;
        private Infragistics.Win.Misc.UltraLabel label17;
        private Infragistics.Win.Misc.UltraLabel label9;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtMaSoThue;
        private Infragistics.Win.Misc.UltraLabel label12;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCoQuanBHXHQuanLy;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private Infragistics.Win.Misc.UltraButton btLuu;
        private Infragistics.Win.Misc.UltraButton btDong;
        private Infragistics.Win.Misc.UltraLabel ultraLabel19;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtLyDoNgung;
        private Infragistics.Win.Misc.UltraButton btXemTruoc;
        /// <summary>
        /// Report components used by KetXuat. rptNgung is pointed at a template file on disk each
        /// time a preview or export runs.
        /// </summary>
        private PerpetuumSoft.Reporting.Export.OpenXML.ExcelExportFilter excelExportFilter1;
        private System.Windows.Forms.FolderBrowserDialog fbdSaveFileSgin;
        private PerpetuumSoft.Reporting.Components.ReportManager reportManager1;
        private PerpetuumSoft.Reporting.Components.FileReportSlot rptNgung;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor makSoDienThoai;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor makSoDienThoaiLoad;
        /// <summary>
        /// Unit code. LoadData sets it from the login on the first pass, or from the registration
        /// when one exists, and Save copies it into ma_don_vi.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtMaDonVi;


        /// <summary>
        /// The taiKhoan argument is not read here. The error provider and null certificate are set
        /// before InitializeComponent, and the services are resolved after it. LoadForm is called
        /// last so the controls and services it may use are already in place.
        /// </summary>
        public FDangKyNgung(int taiKhoan)
        {
            _errorProvider = new ErrorProvider();
            certSign = null;
            InitializeComponent();
            _iLSGDService = IoC.Resolve<Ilichsugiaodich_dkyService>();
            _thongtincongtySrv = IoC.Resolve<IthongtincongtyService>();
            _dangkyDichvu = new dangky_dichvu();
            _ttgdBhxhSrv = IoC.Resolve<IttgdBHXHService>();
            // Lấy danh sách cqbhxh ql từ danh mục
            _quanlyBhxhSrv = IoC.Resolve<Idanhmuc_cqquanlyBHXHService>();
            _idangkyDichvuService = IoC.Resolve<Idangky_dichvuService>();
            _dmcqqlmapSrv = IoC.Resolve<Idm_cqqlmapService>();
            // Reorders tab stops of every control inside this form; the true flag is passed
            // through as given.
            TabIndexProcess.OderByTabIndexControlInControlContainer(this, true);
            LoadForm();
        }

        /// <summary>
        /// Fills the form in three stages. It takes company details from the login, then the
        /// managing agency from the transaction-info service, then the active registration, which
        /// overrides the first two when present. Any exception is shown and swallowed, so the form
        /// stays open with whatever was filled before it.
        /// </summary>
        protected override void LoadData()
        {
            try
            {
                txtTenCongTy.Text = "";
                txtCoQuanBHXHQuanLy.Text = "";
                _maCongTy = DangNhap.ThongTinCongTy.ID;
                _dangkyDichvu.TenCongTy = DangNhap.ThongTinCongTy.TenCongTy;
                _dangkyDichvu.IdCongTy = _maCongTy;
                txtTenCongTy.Text = DangNhap.ThongTinCongTy.TenCongTy;
                txtMaSoThue.Text = DangNhap.ThongTinCongTy.MaSoThue;
                _thongtincongty = DangNhap.ThongTinCongTy;
                txtTenCongTy.Text = DangNhap.ThongTinCongTy.TenCongTy;
                // On the first call the id is still 0, so the unit code comes from the login and
                // the registration date is cleared. On later calls after a registration was found,
                // these values are left for the registration branch below.
                if (!(_IDDangKyDichVu > 0))
                {
                    txtMaDonVi.Text = DangNhap.ThongTinCongTy.MaDonVi;
                    dtNgayDangKy.Value = null;
                }

                // Lấy cơ quan bảo hiểm xh quản lý, load từ thông tin tt hoăc bảng dịch vụ đăng ký
                var ttBhxh = _ttgdBhxhSrv.GetTTByCongTyId(DangNhap.ThongTinCongTy.ID);
                if (ttBhxh != null)
                {                    // Lấy dm_cqquanly_bhxh
                    // The agency catalogue is a cached list. A missing list or an unknown code
                    // leaves the agency text box as it is.
                    var lstdm_cqBHXHs = CaseClass.Lstdm_cqBHXHs;
                    if (lstdm_cqBHXHs != null)
                    {
                        var dmCqBhxh = lstdm_cqBHXHs.FirstOrDefault(c => c.ma_co_quan_bhxh == ttBhxh.CoQuanQuanLyId);
                        if (dmCqBhxh != null)
                        {
                            if (!(_IDDangKyDichVu > 0))
                            {
                                txtCoQuanBHXHQuanLy.Text = dmCqBhxh.ten_co_quan_bhxh;
                                txtCoQuanBHXHQuanLy.Tag = dmCqBhxh.ma_co_quan_bhxh;
                            }
                            _thongtincongty.TenCQBHXH = dmCqBhxh.ten_co_quan_bhxh;
                            _thongtincongty.MaCoQuan = dmCqBhxh.ma_co_quan_bhxh;
                        }

                    }
                }

                // Only registrations that are active and belong to this company count. If several
                // match, the first in the order Get_All returns is used.
                var lstDk = _idangkyDichvuService.Get_All().Where(c =>c.DangHoatDong && c.IdCongTy == _maCongTy).ToList();
                if (lstDk.Count > 0)
                {
                    var d = lstDk.FirstOrDefault();
                    if (d != null)
                    {
                        _IDDangKyDichVu = d.ID;
                        _dangkyDichvu = d;
                    }
                }
                else
                {
                    _IDDangKyDichVu = -1;
                }

                // With a registration, the registered panel shows its stored values, and the
                // agency name is looked up from its stored code. LoadChungThu then tries to find
                // the matching certificate by tax code and stored serial.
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
                    txtMaSoThue.Text =_dangkyDichvu.ma_so_thue;
                    LoadChungThu(2);
                }
                else
                {
                    // Without a registration, every field is blanked and the stop button is
                    // disabled, so nothing can be sent. The company name and tax code set above
                    // are cleared here as well.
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
                    btLuu.Enabled = false;
                    txtLyDoNgung.Text = "";
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Looks up a certificate in the Windows store by the tax code and registered serial, then
        /// parses its subject and issuer to fill the selected-certificate panel. The subject is
        /// split on commas without trimming the parts, so the values taken after "=" keep any text
        /// that follows, while the parts still start with a space. Failures are shown and
        /// swallowed, leaving the panel partly filled.
        /// </summary>
        private void LoadChungThu(int type = 1)
        {
            try
            {
                int WindowHandle = vBHXHSig.Signer.GetForegroundWindow();

                var x509cert = VerifyCert.GetX509Certificate2InWindown(txtMaSoThue.Text, txtSoSerialCTS.Text, 1);
                if (x509cert != null)
                {
                    var subject = x509cert.SubjectName.Name;
                    // Subjects without an OU component are skipped entirely, and only the issuer
                    // step below can then write to the panel.
                    if (subject != null && subject.Contains("OU="))
                    {
                        var subjects = subject.Split(',').ToList();
                        if (subjects.Count > 0)
                        {
                            // The organisation part is the first component containing "O="; a
                            // component such as "OU=..." does not contain that text. When no O
                            // component exists, the first CN component is used instead.
                            var strOrg = subjects.FirstOrDefault(c => c.Trim().Contains("O="));
                            if(strOrg ==null)
                            {
                                strOrg = subjects.FirstOrDefault(c => c.Trim().Contains("CN="));
                            }
                            if (!string.IsNullOrEmpty(strOrg))
                            {
                                dtDenNgayLoad.Value = x509cert.NotAfter;
                                dtTuNgayLoad.Value = x509cert.NotBefore;
                                txtSoSerialCTSLoad.Text = x509cert.SerialNumber;
                                // The issuer label is the certificate's friendly name, or, when
                                // that is empty, the simple name of the issuer (the true argument
                                // selects the issuer).
                                txtTenToChucCKSLoad.Text = string.IsNullOrEmpty(x509cert.FriendlyName) ? x509cert.GetNameInfo(X509NameType.SimpleName, true) : x509cert.FriendlyName;
                                //Người ký là OU
                                var strUnit = subjects.FirstOrDefault(c => c.Trim().Contains("OU="));
                                if (!string.IsNullOrEmpty(strUnit))
                                {
                                    var strCNs = strUnit.Split('=').ToList();
                                    if (strCNs.Count >= 1)
                                    {
                                        // The holder name is the text after the first "=" of the
                                        // OU component. For example, " OU=Alpha" splits into " OU"
                                        // and "Alpha", giving "Alpha".
                                        txtTenChuTheCTSLoad.Text = strCNs[1];
                                        // When the organisation part contains "MST-", the CN
                                        // component is appended. For example, with OU=Alpha and
                                        // the part " CN=Beta", the joined text is "Alpha -
                                        // CN=Beta", and removing "CN=" leaves "Alpha -  Beta".
                                        if (strOrg.Contains("MST-"))
                                        {
                                            var strnew = strCNs[1] + " - " + subjects.FirstOrDefault(c => c.Trim().Contains("CN="));
                                            txtTenChuTheCTSLoad.Text = strnew.Replace("CN=", "");
                                        }

                                        if (_thongtincongty != null)
                                        {
                                            txtEmailLoad.Text = _thongtincongty.Email ?? "";
                                            makSoDienThoaiLoad.Text = _thongtincongty.DienThoai ?? "";
                                            // The certificate is kept for signing only inside this
                                            // block, so a missing company profile leaves certSign
                                            // unchanged even though the panel is filled.
                                            certSign = x509cert;
                                        }
                                    }
                                }

                            }
                            else
                            {
                                // This branch runs when neither an O nor a CN component was found.
                                // It looks for an issuer component containing " - " and splits it
                                // on that separator. It accepts the certificate only when the
                                // second piece, trimmed and passed through LocDauVN.LD, equals the
                                // fixed issuer name.
                                string str1 = x509cert.Issuer;
                                var strIssuers = str1.Split(',').ToList();
                                var strUnit = strIssuers.FirstOrDefault(c => c.Trim().Contains(" - "));
                                if (!string.IsNullOrEmpty(strUnit))
                                {
                                    var strOrgs = strUnit.Split(new string[] { " - " },StringSplitOptions.None).ToList();
                                    if (strOrgs.Any() && "Tong cong ty Bao hiem Xa hoi Viet Nam" == LocDauVN.LD(strOrgs[1].Trim()))
                                    {
                                        dtDenNgayLoad.Value = x509cert.NotAfter;
                                        dtTuNgayLoad.Value = x509cert.NotBefore;
                                        txtSoSerialCTSLoad.Text = x509cert.SerialNumber;
                                        txtTenToChucCKSLoad.Text = string.IsNullOrEmpty(x509cert.FriendlyName) ? x509cert.GetNameInfo(X509NameType.SimpleName, true) : x509cert.FriendlyName;
                                        //Người ký là OU
                                        var strUnit1 = subjects.FirstOrDefault(c => c.Trim().Contains("OU="));
                                        if (!string.IsNullOrEmpty(strUnit1))
                                        {
                                            var strCNs = strUnit1.Split('=').ToList();
                                            if (strCNs.Count >= 1)
                                            {
                                                txtTenChuTheCTSLoad.Text = strCNs[1];
                                                if (_thongtincongty != null)
                                                {
                                                    txtEmailLoad.Text = _thongtincongty.Email ?? "";
                                                    makSoDienThoaiLoad.Text = _thongtincongty.DienThoai ?? "";
                                                    certSign = x509cert;
                                                }
                                            }
                                        }

                                    }

                                }
                            }
                        }
                    }

                    // Runs for every certificate found, after the subject steps. When the issuer
                    // has an OU component, its value replaces the issuer label set above.
                    subject = x509cert.IssuerName.Name;
                    if (subject != null && subject.Contains("OU="))
                    {
                        var issuers = subject.Split(',').ToList();
                        if (issuers.Count > 0)
                        {
                            var strUnitIssuer = issuers.FirstOrDefault(c => c.Trim().Contains("OU="));
                            if (!string.IsNullOrEmpty(strUnitIssuer))
                            {
                                var strCNs = strUnitIssuer.Split('=').ToList();
                                if (strCNs.Count >= 1)
                                {
                                    txtTenToChucCKSLoad.Text = strCNs[1];
                                }

                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }


        /// <summary>
        /// Every control in the dictionary must have text, including the read-only certificate
        /// fields and the stop reason. ValidateHighlight.TextBox decides the result and is assumed
        /// to mark the empty ones. An exception is shown and counts as invalid.
        /// </summary>
        protected override bool ValidateData()
        {
            try
            {
                var check = false;
                IDictionary<Control, InputType> dicCheck = new Dictionary<Control, InputType>
                {
                    {txtTenCongTy, InputType.TextWriteRequired},
                    {txtMaDonVi, InputType.TextWriteRequired},
                    {txtCoQuanBHXHQuanLy, InputType.TextWriteRequired},
                    {txtTenChuTheCTSLoad, InputType.TextWriteRequired},
                    {txtTenToChucCKSLoad, InputType.TextWriteRequired},
                    {txtSoSerialCTSLoad, InputType.TextWriteRequired},
                    {dtTuNgayLoad, InputType.TextWriteRequired},
                    {dtDenNgayLoad, InputType.TextWriteRequired},
                {txtLyDoNgung, InputType.TextWriteRequired},
            };
                var b = ValidateHighlight.TextBox(dicCheck);
                if (b) check = true;
                return check;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return false;
            }
        }

        /// <summary>
        /// Builds, signs and sends the stop declaration. The registration is updated and the
        /// transaction logged only after a response comes back. A refusal or an exception is
        /// shown and gives false.
        /// </summary>
        protected override bool Save()
        {
            try
            {
                // The selected certificate must be the registered one. Serials are compared as
                // text, and validity dates are compared by calendar day only, so a time-of-day
                // difference is ignored. A null date makes the DateTime cast throw, which ends in
                // the catch and returns false.
                if (txtSoSerialCTSLoad.Text == txtSoSerialCTS.Text
                    && new DateTime(((DateTime)dtTuNgayLoad.Value).Year, ((DateTime)dtTuNgayLoad.Value).Month, ((DateTime)dtTuNgayLoad.Value).Day) == new DateTime(((DateTime)dtTuNgay.Value).Year, ((DateTime)dtTuNgay.Value).Month, ((DateTime)dtTuNgay.Value).Day)
                    && new DateTime(((DateTime)dtDenNgayLoad.Value).Year, ((DateTime)dtDenNgayLoad.Value).Month, ((DateTime)dtDenNgayLoad.Value).Day) == new DateTime(((DateTime)dtDenNgay.Value).Year, ((DateTime)dtDenNgay.Value).Month, ((DateTime)dtDenNgay.Value).Day)
                    && _IDDangKyDichVu > 0)
                {

                    // These stop values are written to the shared registration before anything is
                    // sent. If a later step fails, they remain on the object in memory, and the
                    // preview shows them.
                    _dangkyDichvu.TenCongTy = txtTenCongTy.Text;
                    _dangkyDichvu.DangHoatDong = false;
                    _dangkyDichvu.LyDoNgung = txtLyDoNgung.Text;
                    _dangkyDichvu.NgayNgungDichVu = DateTime.Now;
                    _dangkyDichvu.ten_file_ho_so = "";
                    _dangkyDichvu.ma_don_vi = txtMaDonVi.Text;
                    _dangkyDichvu.ma_so_thue = _thongtincongty.MaSoThue;
                    // The agency code comes from the company's transaction info, or is empty when
                    // there is none. GetCQQLByCongTyId is called a second time to read the code.
                    _dangkyDichvu.ma_co_quan_ql = _ttgdBhxhSrv.GetCQQLByCongTyId(_thongtincongty.ID) != null ? _ttgdBhxhSrv.GetCQQLByCongTyId(_thongtincongty.ID).ma_co_quan_bhxh : "";

                    //lay cqql hoac cqql theo bang map : bang map dung khi truong hop chia tach lai cqql ma khach hang van giu ma cqql cu
                    var income = _quanlyBhxhSrv.laycoquanBHXH_TheoMa(_dangkyDichvu.ma_co_quan_ql);
                    // When the code is not in the agency catalogue, the old-to-new map is
                    // consulted. If the map has no entry either, the code becomes empty, and that
                    // empty value is also copied to the company profile.
                    if (income == null)
                        _dangkyDichvu.ma_co_quan_ql = _dmcqqlmapSrv.GetCQQLByMaCu(_dangkyDichvu.ma_co_quan_ql) != null ? _dmcqqlmapSrv.GetCQQLByMaCu(_dangkyDichvu.ma_co_quan_ql).Ma_CQQLMoi : "";
                    _thongtincongty.MaCoQuan = _dangkyDichvu.ma_co_quan_ql;

                    string _nam_hien_tai = DateTime.Now.ToString("yyyy");
                    string datenow = ConvertProcess.ConvertLongDateSignToString(DateTime.Now);
                    Guid id_messageid = Guid.NewGuid();
                    var signTime = datenow;//Ngay_thang_nam_gio_phut_giay
                    // Both names share the sign-time stamp and a new message GUID, so repeated
                    // sends never collide. For example, stamp S and GUID G give
                    // "SG-D2-TK1-HK1.xml" for the unsigned file and "SG_MST_D2-TK1-HK1_CMS.xml"
                    // for the signed one.
                    String filenameToKhai = signTime + id_messageid + "-D2-TK1-HK1.xml";
                    String filenameCMS = signTime + id_messageid + "_MST_D2-TK1-HK1_CMS.xml";

                    // Files go under the startup folder in XML\<current year>, which is created
                    // when missing. GetNameExport uses the same folder.
                    string folderPath = Application.StartupPath + "\\XML\\" + _nam_hien_tai;
                    if (!Directory.Exists(folderPath)) Directory.CreateDirectory(folderPath);

                    DK_IVAN dkIvan = new DK_IVAN
                    {
                        FilePath = folderPath + "\\" + filenameToKhai
                    };
                    // Generate_Ngung_IVAN is expected to write the declaration to FilePath. The
                    // check below stops with a message when no file appears.
                    dkIvan.Generate_Ngung_IVAN(_dangkyDichvu, _thongtincongty, null);

                    if (!File.Exists(dkIvan.FilePath))
                    {
                        ZMessageNotify.OkStop("Không tồn tại file :" + dkIvan.FilePath, "Không tìm thấy file");
                        return false;
                    }

                    string getText = File.ReadAllText(dkIvan.FilePath);
                    // The self-closing COA_GUID element is rewritten as an explicit open/close
                    // pair in the text that is loaded and signed.
                    getText = getText.Replace("<COA_GUID />", "<COA_GUID></COA_GUID>");
                    if (string.IsNullOrEmpty(getText.Trim()))
                    {
                        ZMessageNotify.OkStop("Dữ liệu không hợp lệ", "Dữ liệu không hợp lệ");
                        log2File.LogToFile(log2File.LogFileType.EXCEPTION, "Dữ liệu không hợp lệ");
                        return false;
                    }

                    // Whitespace is preserved so the signed text matches the file byte for byte,
                    // and the null resolver stops the loader from fetching any external resource.
                    XmlDocument XmlDoc = new XmlDocument { PreserveWhitespace = true, XmlResolver = null };
                    XmlDoc.LoadXml(getText);

                    // The two node paths tell the signer which declaration and receiving-authority
                    // elements to use; either can be null when the path is absent.
                    XmlNode xNode1 = XmlDoc.SelectSingleNode("TTHSBHXH/FILE_TOKHAI/TOKHAI/HSoThueDienTu/HSoKhaiThue", null);
                    XmlNode xNode2 = XmlDoc.SelectSingleNode("TTHSBHXH/FILE_TOKHAI/TOKHAI/NHANNUOC/CQTNhanHSoKhaiThue", null);
                    XmlDeclaration xmldecl;
                    xmldecl = XmlDoc.CreateXmlDeclaration("1.0", null, null);
                    xmldecl.Encoding = "UTF-8";
                    xmldecl.Standalone = "yes";
                    X509Certificate2 certSignx509 = new X509Certificate2();
                    if (certSign != null)
                        certSignx509 = certSign;
                    else
                        certSignx509 = SD.Ivan.Signning.IvanCert.GetCertificate();
                    if (certSignx509 == null)
                    {
                        ZMessageNotify.OkStop("Không tìm thấy chữ ký số! \nVui lòng kiểm tra lại!", "Ký số");
                        return false;
                    }
                    // Signing is refused unless the signing certificate's serial equals the
                    // registered serial and the holder name from LoadChungThu is set. The issuer
                    // label must also be non-empty. A fallback certificate from IvanCert therefore
                    // passes only when it has the registered serial.
                    if (!(certSignx509.SerialNumber == _dangkyDichvu.SoSerialCTS && !string.IsNullOrEmpty(txtTenChuTheCTSLoad.Text)) || string.IsNullOrEmpty(txtTenToChucCKSLoad.Text))
                    {
                        ZMessageNotify.OkStop("Chữ ký số không đúng với chữ ký số đang sử dụng", "Ký số");
                        return false;
                    }

                    string errString = string.Empty;
                    string signedXmlDoc = IvanSign.SignXmlDvi(XmlDoc, certSignx509, xNode1, xNode2, ref errString);

                    if (signedXmlDoc == null)
                    {
                        ZMessageNotify.OkStop("Ký file không thành công!", "Ký số");
                        return false;
                    }

                    // When the signer reports the fifth-signing message, Save returns false
                    // without showing a message. Any other error text is only logged, and the send
                    // goes ahead.
                    if (errString.Contains("file đã ký đến lần thứ 5"))
                    {
                        return false;
                    }
                    if (!string.IsNullOrEmpty(errString)) log2File.LogToFile(log2File.LogFileType.EXCEPTION, errString);

                    string dir = Path.GetDirectoryName(dkIvan.FilePath);

                    // The signed text is written as UTF-8 next to the unsigned file. The checks
                    // after it return false silently when the folder or the file is missing, or
                    // when the extension is not .xml.
                    File.WriteAllBytes(dir + "\\" + filenameCMS, Encoding.UTF8.GetBytes(signedXmlDoc));
                    if (!Directory.Exists(Path.GetDirectoryName(dir + "\\" + filenameCMS)))
                    {
                        return false;
                    }
                    if (!File.Exists(dir + "\\" + filenameCMS) || Path.GetExtension(dir + "\\" + filenameCMS) != ".xml")
                    {
                        return false;
                    }
                    // Luu lai ten file
                    _dangkyDichvu.ten_file_ho_so = filenameCMS;
                    // The message content carries the CMS file name set just above and the same
                    // message GUID as the file names. The compressed signed file is sent as the
                    // byte payload.
                    var xmlContent = Const.GetDangKyDichVuContent(_dangkyDichvu, "", id_messageid);
                    var filecompress = CompressFile.Compress(new FileInfo(dir + "\\" + filenameCMS));
                    byte[] bytes = File.ReadAllBytes(filecompress);
                    var attachs = new byte[0];
                    const bool trangThai = true;
                    object[] responses = null;

                    var service = FormMainXp.Client;
                    // The shared client from the main window sends the message with the logged-in
                    // credentials and fills responses.
                    service.Process("", DangNhap.TenTaiKhoan, DangNhap.MatKhau, "", "", xmlContent, bytes, ref responses);

                    log2File.WriteLog("------ dang ky ngung dich vu: -----", null);
                    // Success means the first response contains Const.CallServerSuccess. A null
                    // responses array, or one without that marker, is treated as a refusal.
                    if (responses != null && responses[0].ToString().IndexOf(Const.CallServerSuccess) != -1)
                    {
                        log2File.WriteLog("------ dang ky ngung dich vu: gui xml di thanh cong ----", null);
                        _idangkyDichvuService.Update(_dangkyDichvu);

                        // Lưu thông tin xml
                        lichsugiaodich_dky item = new lichsugiaodich_dky();
                        var items = new List<lichsugiaodich_dky>();
                        item.MessID = id_messageid.ToString();
                        item.CongTyId = DangNhap.ThongTinCongTy.ID;
                        item.ToKhai = "Đăng ký ngừng dịch vụ";
                        item.ThoiGianGui =  DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        // The history row starts with status 0 and uses the message GUID as its
                        // id, so it can be matched to later replies.
                        item.TrangThai = 0;
                        items.Add(item);
                        _iLSGDService.AddOrUpdate(items);
                        ZMessageNotify.Ok("Đăng ký ngừng dịch vụ thành công. \nChuyển trạng thái về \"Chưa đăng ký dịch vụ\" trong phần [Hồ sơ ATTT tham gia BHXH điện tử]", "");
                        btXemTruoc.Enabled = true;
                    }
                    else
                    {
                        ZMessageNotify.OkStop("Gửi tờ khai đăng ký ngừng dịch vụ Không thành công", "");
                        return false;
                    }
                }
                else
                {
                    ZMessageNotify.OkStop("Bạn phải kiểm tra thông tin nhập và lấy lại chữ ký số", "");
                    return false;
                }

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Removes the registration by id and resets the id to 0, which makes the other methods act
        /// as if none exists. It returns true even when the delete throws, after showing the error.
        /// </summary>
        protected override bool Delete()
        {
            try
            {
                if (_IDDangKyDichVu > 0)
                {
                    _idangkyDichvuService.DeleteID(_IDDangKyDichVu);
                    _IDDangKyDichVu = 0;
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
            return true;
        }

        /// <summary>
        /// Renders the stop form from the Ngung_OffLine.rpt template under the startup folder. With
        /// ketXuat true it exports to the path from GetNameExport and returns that path. Otherwise
        /// it opens a maximised preview and returns an empty string, which is also returned after
        /// any error.
        /// </summary>
        private string KetXuat(bool ketXuat = true)
        {
            try
            {
                reportManager1.DataSources.Clear();
                rptNgung.FilePath = Application.StartupPath + @"\FileMau\Ngung_OffLine.rpt";
                using (PreviewForm previewForm = new PreviewForm(rptNgung))
                {
                    previewForm.WindowState = FormWindowState.Maximized;

                    // The handler is detached before being attached, so repeated previews leave
                    // exactly one subscription and the parameters are filled once per run.
                    rptNgung.GetReportParameter -= rptHoSo_101_01DKBB_GetReportParameter;
                    rptNgung.GetReportParameter += rptHoSo_101_01DKBB_GetReportParameter;
                    rptNgung.Prepare();

                    if (ketXuat)
                    {
                        string fileName = GetNameExport("Ngung_OffLine");
                        rptNgung.ExportTo(fileName);
                        return fileName;
                    }
                    else
                        previewForm.ShowDialog();

                    return "";
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
            return "";
        }

        /// <summary>
        /// Builds the export path in the same yearly XML folder as the declarations: a twelve-digit
        /// timestamp (two-digit year down to seconds), an underscore, the report name and ".pdf".
        /// Two exports in the same second give the same path.
        /// </summary>
        private string GetNameExport(string nameReport)
        {
            var nam_hien_tai = DateTime.Now.ToString("yyyy");
            string folderPath = Application.StartupPath + "\\XML\\" + nam_hien_tai;
            if (!Directory.Exists(folderPath)) Directory.CreateDirectory(folderPath);
            string fileName =string.Format("{0}\\{1}_{2}.pdf",folderPath, DateTime.Now.ToString("yyMMddHHmmss"), nameReport);
            return fileName;
        }

        /// <summary>
        /// Reads the certificate from the store again, so the user can insert or change a token
        /// after the form opens.
        /// </summary>
        private void btChonLaiChungThu_Click(object sender, EventArgs e)
        {
            try
            {
                LoadChungThu(1);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        private void btLuu_Click(object sender, EventArgs e)
        {
            // With a holder name and a reason filled in, the company profile must have a business
            // address, subject type and result-delivery method, and the user must confirm. When
            // either field is empty, GhiDKNgung is called directly without these checks.
            if (!string.IsNullOrEmpty(txtTenChuTheCTSLoad.Text) && !string.IsNullOrEmpty(txtLyDoNgung.Text))
            {                
                var thongtincongty = _thongtincongty;
                if (thongtincongty.DiaChiKD.IsNullOrEmpty() || thongtincongty.LoaiDoiTuong.IsNullOrEmpty() ||
                    thongtincongty.PhuongThucNhanKQ.IsNullOrEmpty())
                {
                    ZMessageNotify.OkError(AlertResource.Warning_MissDataUnit, AlertResource.Warning_Missdata);
                    return;
                }
                var result = ZMessageNotify.YesNoInQuestion("Hiện ngừng dịch vụ sẽ xóa toàn bộ dữ liệu ngừng dịch vụ trước, bạn có muốn tiếp tục không?", AlertResource.AlertChildForm_Caption_Notification);
                if (result == DialogResult.Yes)
                {
                    try
                    {
                        GhiDKNgung();
                    }
                    catch (Exception ex)
                    {
                        FormatProcess.ShowException(ex);
                    }
                }
            }
            else
            {
                try
                {
                    GhiDKNgung();
                }
                catch (Exception ex)
                {
                    FormatProcess.ShowException(ex);
                }
            }

        }

        private void btDong_Click(object sender, EventArgs e)
        {
            try
            {
                // Disposing the control closes it; the components container is released in
                // Dispose(bool).
                Dispose();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Fills the named parameters of the report template from the shared registration and
        /// company profile. The current date and the validity dates are written as "Ngày d tháng m
        /// năm y". Errors are shown and leave the remaining parameters unset.
        /// </summary>
        private void rptHoSo_101_01DKBB_GetReportParameter(object sender, GetReportParameterEventArgs e)
        {
            try
            {
                Parameter value = e.Parameters["ngay"];
                value.Value = "Ngày " + DateTime.Now.Day + " tháng " + DateTime.Now.Month + " năm " + DateTime.Now.Year;
                if (_thongtincongty != null)
                {
                    e.Parameters["MSSV_TenDKKD"].Value = _dangkyDichvu.TenCongTy ?? "";
                    e.Parameters["TenHuyen"].Value = "";
                    e.Parameters["DiaChiKD"].Value = _thongtincongty.DiaChi;
                }
                else
                {
                    e.Parameters["MSSV_TenDKKD"].Value = "";
                    e.Parameters["TenHuyen"].Value = "";
                    e.Parameters["DiaChiKD"].Value = "";
                }

                e.Parameters["SoSerialCTS"].Value = _dangkyDichvu.SoSerialCTS ?? "";
                e.Parameters["TenToChucCKS"].Value = _dangkyDichvu.TenToChucCKS ?? "";
                // A validity date still at the default DateTime value means it was never set. If
                // either date is unset, both fields get the blank placeholder.
                if (_dangkyDichvu.ThoiHanTuNgay != new DateTime() && _dangkyDichvu.ThoiHanDenNgay != new DateTime())
                {
                    Parameter Tungaybatdau = e.Parameters["Tungaybatdau"];
                    Tungaybatdau.Value = @"Ngày " + _dangkyDichvu.ThoiHanTuNgay.Day + @" tháng " + _dangkyDichvu.ThoiHanTuNgay.Month + @" năm " + _dangkyDichvu.ThoiHanTuNgay.Year;
                    Parameter Tungayketthuc = e.Parameters["Tungayketthuc"];
                    Tungayketthuc.Value = @"Ngày " + _dangkyDichvu.ThoiHanDenNgay.Day + @" tháng " + _dangkyDichvu.ThoiHanDenNgay.Month + @" năm " + _dangkyDichvu.ThoiHanDenNgay.Year;
                }
                else
                {
                    e.Parameters["Tungaybatdau"].Value = @"... Tháng  ... năm ...";
                    e.Parameters["Tungayketthuc"].Value = @"... Tháng  ... năm ...";
                }
                e.Parameters["Email"].Value = _dangkyDichvu.Email ?? "";
                e.Parameters["DienThoai"].Value = _dangkyDichvu.SoDienThoai ?? "";
                e.Parameters["Fax"].Value = "";
                e.Parameters["TenCSKDBHD"].Value = _dangkyDichvu.TenToChucCKS ?? "";
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Marks the in-memory registration as stopped with the typed reason and the current time,
        /// then opens the preview. Nothing is saved or sent here.
        /// </summary>
        private void btXemTruoc_Click(object sender, EventArgs e)
        {
            try
            {
                _dangkyDichvu.DangHoatDong = false;
                _dangkyDichvu.LyDoNgung = txtLyDoNgung.Text;
                _dangkyDichvu.NgayNgungDichVu = DateTime.Now;
                if (_dangkyDichvu != null && _dangkyDichvu != new dangky_dichvu())
                {
                    KetXuat(false);
                }

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        private void txtLyDoNgung_ValueChanged(object sender, EventArgs e)
        {
            if (!ValidateData()) btXemTruoc.Enabled = true;
            // Reasons are capped at 200 characters. For example, pasting 250 characters shows a
            // message and keeps only the first 200.
            if (txtLyDoNgung.Text.Length > 200)
            {
                MessageBox.Show("Lý do ngừng dịch vụ không được vượt quá 200 ký tự");
                txtLyDoNgung.Text = txtLyDoNgung.Text.Substring(0, 200);
            }
        }

        /// <summary>
        /// Releases the designer components, including the report manager and export filter, then
        /// lets the base class dispose the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a scrolling panel with three group boxes docked to the top (unit
        /// details with the stop reason, the registered certificate, and the selected certificate
        /// with its reload button), and a bottom bar with the preview, stop and close buttons. It
        /// also wires the report slot into the report manager.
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
            PerpetuumSoft.Reporting.Export.ExtraParameters extraParameters1 = new PerpetuumSoft.Reporting.Export.ExtraParameters();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDangKyNgung));
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.txtTenChuTheCTSLoad = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.btChonLaiChungThu = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.txtTenToChucCKSLoad = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.txtSoSerialCTSLoad = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.dtTuNgayLoad = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel17 = new Infragistics.Win.Misc.UltraLabel();
            this.dtDenNgayLoad = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.txtEmailLoad = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.makSoDienThoaiLoad = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.txtTenChuTheCTS = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.txtTenToChucCKS = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.txtSoSerialCTS = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.dtTuNgay = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.dtDenNgay = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
            this.dtNgayDangKy = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel18 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
            this.txtEmail = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
            this.makSoDienThoai = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.label7 = new Infragistics.Win.Misc.UltraLabel();
            this.txtTenCongTy = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label17 = new Infragistics.Win.Misc.UltraLabel();
            this.txtMaDonVi = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label9 = new Infragistics.Win.Misc.UltraLabel();
            this.txtMaSoThue = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label12 = new Infragistics.Win.Misc.UltraLabel();
            this.txtCoQuanBHXHQuanLy = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel19 = new Infragistics.Win.Misc.UltraLabel();
            this.txtLyDoNgung = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.btXemTruoc = new Infragistics.Win.Misc.UltraButton();
            this.btLuu = new Infragistics.Win.Misc.UltraButton();
            this.btDong = new Infragistics.Win.Misc.UltraButton();
            this.excelExportFilter1 = new PerpetuumSoft.Reporting.Export.OpenXML.ExcelExportFilter(this.components);
            this.fbdSaveFileSgin = new System.Windows.Forms.FolderBrowserDialog();
            this.reportManager1 = new PerpetuumSoft.Reporting.Components.ReportManager(this.components);
            this.rptNgung = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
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
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(791, 559);
            this.ultraPanel1.TabIndex = 222;
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(this.flowLayoutPanel1);
            this.ultraGroupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraGroupBox2.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold);
            this.ultraGroupBox2.Location = new System.Drawing.Point(0, 441);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(774, 223);
            this.ultraGroupBox2.TabIndex = 219;
            this.ultraGroupBox2.Text = "Chứng thư số đã chọn";
            this.ultraGroupBox2.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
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
            this.ultraLabel1.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance1.TextHAlignAsString = "";
            appearance1.TextVAlignAsString = "";
            this.ultraLabel1.Appearance = appearance1;
            this.ultraLabel1.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel1.Font = new System.Drawing.Font("", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.ultraLabel1.ForeColor = System.Drawing.SystemColors.ControlText;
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
            this.txtTenChuTheCTSLoad.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTenChuTheCTSLoad.Location = new System.Drawing.Point(242, 3);
            this.txtTenChuTheCTSLoad.Name = "txtTenChuTheCTSLoad";
            this.txtTenChuTheCTSLoad.ReadOnly = true;
            this.txtTenChuTheCTSLoad.Size = new System.Drawing.Size(322, 22);
            this.txtTenChuTheCTSLoad.TabIndex = 223;
            // 
            // btChonLaiChungThu
            // 
            this.btChonLaiChungThu.Location = new System.Drawing.Point(570, 3);
            this.btChonLaiChungThu.Name = "btChonLaiChungThu";
            this.btChonLaiChungThu.Size = new System.Drawing.Size(128, 23);
            this.btChonLaiChungThu.TabIndex = 231;
            this.btChonLaiChungThu.Text = "Chọn chứng thư";
            this.btChonLaiChungThu.Click += new System.EventHandler(this.btChonLaiChungThu_Click);
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance2.TextHAlignAsString = "";
            appearance2.TextVAlignAsString = "";
            this.ultraLabel2.Appearance = appearance2;
            this.ultraLabel2.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel2.Font = new System.Drawing.Font("", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.ultraLabel2.ForeColor = System.Drawing.SystemColors.ControlText;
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
            this.txtTenToChucCKSLoad.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTenToChucCKSLoad.Location = new System.Drawing.Point(242, 32);
            this.txtTenToChucCKSLoad.Name = "txtTenToChucCKSLoad";
            this.txtTenToChucCKSLoad.ReadOnly = true;
            this.txtTenToChucCKSLoad.Size = new System.Drawing.Size(456, 22);
            this.txtTenToChucCKSLoad.TabIndex = 223;
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance3.TextHAlignAsString = "";
            appearance3.TextVAlignAsString = "";
            this.ultraLabel3.Appearance = appearance3;
            this.ultraLabel3.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel3.Font = new System.Drawing.Font("", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.ultraLabel3.ForeColor = System.Drawing.SystemColors.ControlText;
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
            this.txtSoSerialCTSLoad.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSoSerialCTSLoad.Location = new System.Drawing.Point(242, 60);
            this.txtSoSerialCTSLoad.Name = "txtSoSerialCTSLoad";
            this.txtSoSerialCTSLoad.ReadOnly = true;
            this.txtSoSerialCTSLoad.Size = new System.Drawing.Size(456, 22);
            this.txtSoSerialCTSLoad.TabIndex = 225;
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance4.TextHAlignAsString = "";
            appearance4.TextVAlignAsString = "";
            this.ultraLabel4.Appearance = appearance4;
            this.ultraLabel4.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel4.Font = new System.Drawing.Font("", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.ultraLabel4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraLabel4.Location = new System.Drawing.Point(3, 88);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(233, 22);
            this.ultraLabel4.TabIndex = 201;
            this.ultraLabel4.Text = "Thời hạn hiệu lực:";
            // 
            // ultraLabel7
            // 
            appearance5.TextHAlignAsString = "";
            appearance5.TextVAlignAsString = "";
            this.ultraLabel7.Appearance = appearance5;
            this.ultraLabel7.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.dtTuNgayLoad.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtTuNgayLoad.FormatProvider = new System.Globalization.CultureInfo("");
            this.dtTuNgayLoad.Location = new System.Drawing.Point(354, 88);
            this.dtTuNgayLoad.MaskInput = "";
            this.dtTuNgayLoad.Name = "dtTuNgayLoad";
            this.dtTuNgayLoad.ReadOnly = true;
            this.dtTuNgayLoad.Size = new System.Drawing.Size(94, 22);
            this.dtTuNgayLoad.TabIndex = 225;
            this.dtTuNgayLoad.Value = null;
            // 
            // ultraLabel17
            // 
            appearance6.TextHAlignAsString = "";
            appearance6.TextVAlignAsString = "";
            this.ultraLabel17.Appearance = appearance6;
            this.ultraLabel17.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel17.Location = new System.Drawing.Point(454, 88);
            this.ultraLabel17.Name = "ultraLabel17";
            this.ultraLabel17.Size = new System.Drawing.Size(145, 23);
            this.ultraLabel17.TabIndex = 222;
            this.ultraLabel17.Text = "Đến ngày:";
            // 
            // dtDenNgayLoad
            // 
            this.dtDenNgayLoad.AutoSize = false;
            this.dtDenNgayLoad.Enabled = false;
            this.dtDenNgayLoad.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtDenNgayLoad.FormatProvider = new System.Globalization.CultureInfo("");
            this.dtDenNgayLoad.Location = new System.Drawing.Point(605, 88);
            this.dtDenNgayLoad.MaskInput = "";
            this.dtDenNgayLoad.Name = "dtDenNgayLoad";
            this.dtDenNgayLoad.ReadOnly = true;
            this.dtDenNgayLoad.Size = new System.Drawing.Size(93, 22);
            this.dtDenNgayLoad.TabIndex = 224;
            this.dtDenNgayLoad.Value = null;
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance7.TextHAlignAsString = "";
            appearance7.TextVAlignAsString = "";
            this.ultraLabel5.Appearance = appearance7;
            this.ultraLabel5.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel5.Font = new System.Drawing.Font("", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.ultraLabel5.ForeColor = System.Drawing.SystemColors.ControlText;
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
            this.txtEmailLoad.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEmailLoad.Location = new System.Drawing.Point(242, 117);
            this.txtEmailLoad.Name = "txtEmailLoad";
            this.txtEmailLoad.ReadOnly = true;
            this.txtEmailLoad.Size = new System.Drawing.Size(456, 22);
            this.txtEmailLoad.TabIndex = 224;
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance8.TextHAlignAsString = "";
            appearance8.TextVAlignAsString = "";
            this.ultraLabel6.Appearance = appearance8;
            this.ultraLabel6.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel6.Font = new System.Drawing.Font("", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.ultraLabel6.ForeColor = System.Drawing.SystemColors.ControlText;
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
            this.makSoDienThoaiLoad.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.makSoDienThoaiLoad.Location = new System.Drawing.Point(242, 145);
            this.makSoDienThoaiLoad.Name = "makSoDienThoaiLoad";
            this.makSoDienThoaiLoad.ReadOnly = true;
            this.makSoDienThoaiLoad.Size = new System.Drawing.Size(456, 22);
            this.makSoDienThoaiLoad.TabIndex = 234;
            // 
            // ultraGroupBox3
            // 
            this.ultraGroupBox3.Controls.Add(this.flowLayoutPanel3);
            this.ultraGroupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraGroupBox3.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraGroupBox3.Location = new System.Drawing.Point(0, 210);
            this.ultraGroupBox3.Name = "ultraGroupBox3";
            this.ultraGroupBox3.Size = new System.Drawing.Size(774, 231);
            this.ultraGroupBox3.TabIndex = 220;
            this.ultraGroupBox3.Text = "Chứng thư số đã đăng ký";
            this.ultraGroupBox3.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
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
            this.ultraLabel10.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance9.TextHAlignAsString = "";
            appearance9.TextVAlignAsString = "";
            this.ultraLabel10.Appearance = appearance9;
            this.ultraLabel10.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel10.Font = new System.Drawing.Font("", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.ultraLabel10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraLabel10.Location = new System.Drawing.Point(3, 3);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(233, 22);
            this.ultraLabel10.TabIndex = 191;
            this.ultraLabel10.Text = "Tên chủ thể CTS:";
            // 
            // txtTenChuTheCTS
            // 
            this.txtTenChuTheCTS.AutoSize = false;
            this.txtTenChuTheCTS.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTenChuTheCTS.Location = new System.Drawing.Point(242, 3);
            this.txtTenChuTheCTS.Name = "txtTenChuTheCTS";
            this.txtTenChuTheCTS.ReadOnly = true;
            this.txtTenChuTheCTS.Size = new System.Drawing.Size(456, 22);
            this.txtTenChuTheCTS.TabIndex = 222;
            // 
            // ultraLabel11
            // 
            this.ultraLabel11.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance10.TextHAlignAsString = "";
            appearance10.TextVAlignAsString = "";
            this.ultraLabel11.Appearance = appearance10;
            this.ultraLabel11.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel11.Font = new System.Drawing.Font("", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.ultraLabel11.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraLabel11.Location = new System.Drawing.Point(3, 31);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(233, 22);
            this.ultraLabel11.TabIndex = 194;
            this.ultraLabel11.Text = "Tên tổ chức cấp CTS:";
            // 
            // txtTenToChucCKS
            // 
            this.txtTenToChucCKS.AutoSize = false;
            this.txtTenToChucCKS.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTenToChucCKS.Location = new System.Drawing.Point(242, 31);
            this.txtTenToChucCKS.Name = "txtTenToChucCKS";
            this.txtTenToChucCKS.ReadOnly = true;
            this.txtTenToChucCKS.Size = new System.Drawing.Size(456, 22);
            this.txtTenToChucCKS.TabIndex = 227;
            // 
            // ultraLabel12
            // 
            this.ultraLabel12.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance11.TextHAlignAsString = "";
            appearance11.TextVAlignAsString = "";
            this.ultraLabel12.Appearance = appearance11;
            this.ultraLabel12.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel12.Font = new System.Drawing.Font("", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.ultraLabel12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraLabel12.Location = new System.Drawing.Point(3, 59);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(233, 22);
            this.ultraLabel12.TabIndex = 197;
            this.ultraLabel12.Text = "Số serial CTS:";
            // 
            // txtSoSerialCTS
            // 
            this.txtSoSerialCTS.AutoSize = false;
            this.txtSoSerialCTS.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSoSerialCTS.Location = new System.Drawing.Point(242, 59);
            this.txtSoSerialCTS.Name = "txtSoSerialCTS";
            this.txtSoSerialCTS.ReadOnly = true;
            this.txtSoSerialCTS.Size = new System.Drawing.Size(456, 22);
            this.txtSoSerialCTS.TabIndex = 226;
            // 
            // ultraLabel13
            // 
            this.ultraLabel13.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance12.TextHAlignAsString = "";
            appearance12.TextVAlignAsString = "";
            this.ultraLabel13.Appearance = appearance12;
            this.ultraLabel13.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel13.Font = new System.Drawing.Font("", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.ultraLabel13.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraLabel13.Location = new System.Drawing.Point(3, 87);
            this.ultraLabel13.Name = "ultraLabel13";
            this.ultraLabel13.Size = new System.Drawing.Size(233, 22);
            this.ultraLabel13.TabIndex = 201;
            this.ultraLabel13.Text = "Thời hạn hiệu lực:";
            // 
            // ultraLabel8
            // 
            appearance13.TextHAlignAsString = "";
            appearance13.TextVAlignAsString = "";
            this.ultraLabel8.Appearance = appearance13;
            this.ultraLabel8.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel8.Location = new System.Drawing.Point(242, 87);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(116, 23);
            this.ultraLabel8.TabIndex = 211;
            this.ultraLabel8.Text = "Từ ngày:";
            // 
            // dtTuNgay
            // 
            this.dtTuNgay.AutoSize = false;
            this.dtTuNgay.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtTuNgay.FormatProvider = new System.Globalization.CultureInfo("");
            this.dtTuNgay.Location = new System.Drawing.Point(364, 87);
            this.dtTuNgay.MaskInput = "";
            this.dtTuNgay.Name = "dtTuNgay";
            this.dtTuNgay.ReadOnly = true;
            this.dtTuNgay.Size = new System.Drawing.Size(94, 22);
            this.dtTuNgay.TabIndex = 221;
            this.dtTuNgay.Value = null;
            // 
            // ultraLabel9
            // 
            appearance14.TextHAlignAsString = "";
            appearance14.TextVAlignAsString = "";
            this.ultraLabel9.Appearance = appearance14;
            this.ultraLabel9.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel9.Location = new System.Drawing.Point(464, 87);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(135, 23);
            this.ultraLabel9.TabIndex = 211;
            this.ultraLabel9.Text = "Đến ngày:";
            // 
            // dtDenNgay
            // 
            this.dtDenNgay.AutoSize = false;
            this.dtDenNgay.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtDenNgay.FormatProvider = new System.Globalization.CultureInfo("");
            this.dtDenNgay.Location = new System.Drawing.Point(605, 87);
            this.dtDenNgay.MaskInput = "";
            this.dtDenNgay.Name = "dtDenNgay";
            this.dtDenNgay.ReadOnly = true;
            this.dtDenNgay.Size = new System.Drawing.Size(93, 22);
            this.dtDenNgay.TabIndex = 221;
            this.dtDenNgay.Value = null;
            // 
            // ultraLabel16
            // 
            this.ultraLabel16.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance15.TextHAlignAsString = "";
            appearance15.TextVAlignAsString = "";
            this.ultraLabel16.Appearance = appearance15;
            this.ultraLabel16.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel16.Font = new System.Drawing.Font("", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.ultraLabel16.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraLabel16.Location = new System.Drawing.Point(3, 116);
            this.ultraLabel16.Name = "ultraLabel16";
            this.ultraLabel16.Size = new System.Drawing.Size(233, 22);
            this.ultraLabel16.TabIndex = 210;
            this.ultraLabel16.Text = "Ngày đăng ký:";
            // 
            // dtNgayDangKy
            // 
            this.dtNgayDangKy.AutoSize = false;
            this.dtNgayDangKy.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtNgayDangKy.FormatProvider = new System.Globalization.CultureInfo("");
            this.dtNgayDangKy.Location = new System.Drawing.Point(242, 116);
            this.dtNgayDangKy.MaskInput = "";
            this.dtNgayDangKy.Name = "dtNgayDangKy";
            this.dtNgayDangKy.ReadOnly = true;
            this.dtNgayDangKy.Size = new System.Drawing.Size(94, 22);
            this.dtNgayDangKy.TabIndex = 228;
            this.dtNgayDangKy.Value = null;
            // 
            // ultraLabel18
            // 
            this.ultraLabel18.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance16.TextHAlignAsString = "";
            appearance16.TextVAlignAsString = "";
            this.ultraLabel18.Appearance = appearance16;
            this.ultraLabel18.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel18.Font = new System.Drawing.Font("", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.ultraLabel18.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraLabel18.Location = new System.Drawing.Point(342, 116);
            this.ultraLabel18.Name = "ultraLabel18";
            this.ultraLabel18.Size = new System.Drawing.Size(311, 22);
            this.ultraLabel18.TabIndex = 230;
            // 
            // ultraLabel14
            // 
            this.ultraLabel14.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance17.TextHAlignAsString = "";
            appearance17.TextVAlignAsString = "";
            this.ultraLabel14.Appearance = appearance17;
            this.ultraLabel14.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel14.Font = new System.Drawing.Font("", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.ultraLabel14.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraLabel14.Location = new System.Drawing.Point(3, 144);
            this.ultraLabel14.Name = "ultraLabel14";
            this.ultraLabel14.Size = new System.Drawing.Size(233, 22);
            this.ultraLabel14.TabIndex = 205;
            this.ultraLabel14.Text = "Email:";
            // 
            // txtEmail
            // 
            this.txtEmail.AutoSize = false;
            this.txtEmail.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEmail.Location = new System.Drawing.Point(242, 144);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.ReadOnly = true;
            this.txtEmail.Size = new System.Drawing.Size(456, 22);
            this.txtEmail.TabIndex = 225;
            // 
            // ultraLabel15
            // 
            this.ultraLabel15.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance18.TextHAlignAsString = "";
            appearance18.TextVAlignAsString = "";
            this.ultraLabel15.Appearance = appearance18;
            this.ultraLabel15.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel15.Font = new System.Drawing.Font("", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.ultraLabel15.ForeColor = System.Drawing.SystemColors.ControlText;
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
            this.makSoDienThoai.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.makSoDienThoai.Location = new System.Drawing.Point(242, 172);
            this.makSoDienThoai.Name = "makSoDienThoai";
            this.makSoDienThoai.ReadOnly = true;
            this.makSoDienThoai.Size = new System.Drawing.Size(456, 22);
            this.makSoDienThoai.TabIndex = 233;
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.flowLayoutPanel2);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraGroupBox1.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(774, 210);
            this.ultraGroupBox1.TabIndex = 218;
            this.ultraGroupBox1.Text = "Thông tin đơn vị";
            this.ultraGroupBox1.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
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
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance19.TextHAlignAsString = "";
            appearance19.TextVAlignAsString = "";
            this.label7.Appearance = appearance19;
            this.label7.BackColorInternal = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.label7.ForeColor = System.Drawing.SystemColors.ControlText;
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
            this.txtTenCongTy.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTenCongTy.Location = new System.Drawing.Point(242, 3);
            this.txtTenCongTy.Name = "txtTenCongTy";
            this.txtTenCongTy.Size = new System.Drawing.Size(456, 22);
            this.txtTenCongTy.TabIndex = 222;
            // 
            // label17
            // 
            this.label17.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance20.TextHAlignAsString = "";
            appearance20.TextVAlignAsString = "";
            this.label17.Appearance = appearance20;
            this.label17.BackColorInternal = System.Drawing.Color.Transparent;
            this.label17.Font = new System.Drawing.Font("", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.label17.ForeColor = System.Drawing.SystemColors.ControlText;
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
            this.txtMaDonVi.Font = new System.Drawing.Font("", 9.75F);
            this.txtMaDonVi.Location = new System.Drawing.Point(242, 31);
            this.txtMaDonVi.Name = "txtMaDonVi";
            this.txtMaDonVi.Size = new System.Drawing.Size(146, 22);
            this.txtMaDonVi.TabIndex = 234;
            // 
            // label9
            // 
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance21.TextHAlignAsString = "";
            appearance21.TextVAlignAsString = "";
            this.label9.Appearance = appearance21;
            this.label9.BackColorInternal = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.label9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label9.Location = new System.Drawing.Point(394, 31);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(170, 22);
            this.label9.TabIndex = 194;
            this.label9.Text = "Mã số thuế:";
            // 
            // txtMaSoThue
            // 
            this.txtMaSoThue.AutoSize = false;
            this.txtMaSoThue.Enabled = false;
            this.txtMaSoThue.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMaSoThue.Location = new System.Drawing.Point(570, 31);
            this.txtMaSoThue.Name = "txtMaSoThue";
            this.txtMaSoThue.Size = new System.Drawing.Size(128, 22);
            this.txtMaSoThue.TabIndex = 231;
            // 
            // label12
            // 
            this.label12.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance22.TextHAlignAsString = "";
            appearance22.TextVAlignAsString = "";
            this.label12.Appearance = appearance22;
            this.label12.BackColorInternal = System.Drawing.Color.Transparent;
            this.label12.Font = new System.Drawing.Font("", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.label12.ForeColor = System.Drawing.SystemColors.ControlText;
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
            this.txtCoQuanBHXHQuanLy.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCoQuanBHXHQuanLy.Location = new System.Drawing.Point(242, 59);
            this.txtCoQuanBHXHQuanLy.Name = "txtCoQuanBHXHQuanLy";
            this.txtCoQuanBHXHQuanLy.Size = new System.Drawing.Size(456, 22);
            this.txtCoQuanBHXHQuanLy.TabIndex = 222;
            // 
            // ultraLabel19
            // 
            this.ultraLabel19.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance23.TextHAlignAsString = "";
            appearance23.TextVAlignAsString = "";
            this.ultraLabel19.Appearance = appearance23;
            this.ultraLabel19.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel19.Font = new System.Drawing.Font("", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.ultraLabel19.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraLabel19.Location = new System.Drawing.Point(3, 109);
            this.ultraLabel19.Name = "ultraLabel19";
            this.ultraLabel19.Size = new System.Drawing.Size(233, 22);
            this.ultraLabel19.TabIndex = 232;
            this.ultraLabel19.Text = "Lý do ngừng:";
            // 
            // txtLyDoNgung
            // 
            this.txtLyDoNgung.AutoSize = false;
            this.txtLyDoNgung.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLyDoNgung.Location = new System.Drawing.Point(242, 87);
            this.txtLyDoNgung.Multiline = true;
            this.txtLyDoNgung.Name = "txtLyDoNgung";
            this.txtLyDoNgung.Size = new System.Drawing.Size(456, 66);
            this.txtLyDoNgung.TabIndex = 233;
            this.txtLyDoNgung.ValueChanged += new System.EventHandler(this.txtLyDoNgung_ValueChanged);
            // 
            // ultraPanel2
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.btXemTruoc);
            this.ultraPanel2.ClientArea.Controls.Add(this.btLuu);
            this.ultraPanel2.ClientArea.Controls.Add(this.btDong);
            this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraPanel2.Location = new System.Drawing.Point(0, 559);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(791, 45);
            this.ultraPanel2.TabIndex = 222;
            // 
            // btXemTruoc
            // 
            this.btXemTruoc.Enabled = false;
            this.btXemTruoc.Location = new System.Drawing.Point(13, 7);
            this.btXemTruoc.Name = "btXemTruoc";
            this.btXemTruoc.Size = new System.Drawing.Size(155, 30);
            this.btXemTruoc.TabIndex = 1;
            this.btXemTruoc.Text = "Xem trước";
            this.btXemTruoc.Click += new System.EventHandler(this.btXemTruoc_Click);
            // 
            // btLuu
            // 
            appearance24.Image = vBHXH.Properties.Resources.Floppy;
            this.btLuu.Appearance = appearance24;
            this.btLuu.Location = new System.Drawing.Point(176, 7);
            this.btLuu.Name = "btLuu";
            this.btLuu.Size = new System.Drawing.Size(105, 30);
            this.btLuu.TabIndex = 0;
            this.btLuu.Text = "Ngừng dịch vụ";
            this.btLuu.Click += new System.EventHandler(this.btLuu_Click);
            // 
            // btDong
            // 
            appearance25.Image = vBHXH.Properties.Resources.Error;
            this.btDong.Appearance = appearance25;
            this.btDong.Location = new System.Drawing.Point(289, 7);
            this.btDong.Name = "btDong";
            this.btDong.Size = new System.Drawing.Size(105, 30);
            this.btDong.TabIndex = 0;
            this.btDong.Text = "Đóng";
            this.btDong.Click += new System.EventHandler(this.btDong_Click);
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
            this.reportManager1.DataSources = new PerpetuumSoft.Reporting.Components.ObjectPointerCollection(new string[0], new object[0]);
            this.reportManager1.OwnerForm = this;
            this.reportManager1.Reports.AddRange(new PerpetuumSoft.Reporting.Components.ReportSlot[] {
            this.rptNgung});
            // 
            // rptNgung
            // 
            this.rptNgung.FilePath = "";
            this.rptNgung.ReportName = "";
            this.rptNgung.ReportScriptType = typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);
            // 
            // FDangKyNgung
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(791, 604);
            this.Controls.Add(this.ultraPanel1);
            this.Controls.Add(this.ultraPanel2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FDangKyNgung";
            this.Text = "Ngừng sử dụng phương thức giao dịch điện tử";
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
    }
}
