/*
 * Lets a logged-in company replace the digital certificate on its active registration with a newly
 * chosen one, then submit a signed change declaration. LoadData shows the company details and the
 * first active dangky_dichvu row for that company. LoadChungThu lets the user pick a certificate,
 * checks it against the shown tax code and fills the lower group of fields and certSign. Save
 * copies those fields into _dangkyDichvu, builds and signs an XML declaration, compresses and
 * sends it, and only on an accepted reply updates the row and records the transaction. Preview
 * renders a report from _dangkyDichvuBaoCao.
 */
namespace vBHXH.Frm
{
    using AppLimit.CloudComputing.SharpBox;
    using CertCheckInfo;
    using Castle.Core.Logging;
    using Castle.Core.Resource;
    using Castle.MicroKernel.Registration;
    using Castle.Windsor;
    using HtmlAgilityPack;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using Ionic.Zip;
    using log4net;
    using log4net.Appender;
    using log4net.Layout;
    using log4net.Repository.Hierarchy;
    using Microsoft.SqlServer.Management.Common;
    using Microsoft.SqlServer.Management.Smo;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using Newtonsoft.Json.Schema;
    using Newtonsoft.Json.Serialization;
    using nhibernateCor.Domain;
    using nhibernateCor.IService;
    using nhibernateHlp;
    using NHibernate;
    using NHibernate.AdoNet;
    using NHibernate.Cache;
    using NHibernate.Caches.SysCache;
    using NHibernate.Cfg;
    using NHibernate.Dialect;
    using NHibernate.Driver;
    using NHibernate.Engine;
    using NHibernate.Id;
    using NHibernate.Loader;
    using NHibernate.Mapping;
    using NHibernate.SqlCommand;
    using NHibernate.SqlTypes;
    using NHibernate.Tool.hbm2ddl;
    using NHibernate.Util;
    using OfficeOpenXml;
    using PerpetuumSoft.Reporting;
    using PerpetuumSoft.Reporting.Components;
    using PerpetuumSoft.Reporting.DOM;
    using PerpetuumSoft.Reporting.Export;
    using PerpetuumSoft.Reporting.Export.OpenXML;
    using PerpetuumSoft.Reporting.Export.Pdf;
    using PerpetuumSoft.Reporting.Layouting;
    using PerpetuumSoft.Reporting.Logging;
    using PerpetuumSoft.Reporting.Rendering;
    using PerpetuumSoft.Reporting.View;
    using RestSharp;
    using RestSharp.Deserializers;
    using SD.Ivan.Signning;
    using qualaza;
    using sdenum;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Dynamic;
    using System.IO;
    using System.Linq;
    using System.Net.Sockets;
    using System.Security.Cryptography.X509Certificates;
    using System.Text;
    using System.Web.Script.Serialization;
    using System.Windows.Forms;
    using System.Xml;
    using vBHXH.Base;
    using vBHXH.Frm;
    using vBHXH.FrmUserControl;
    using vBHXH.Models;
    using vBHXH.ServiceReference;
    using vBHXH.Utils;
    using vBHXHSig;
    using Border = PerpetuumSoft.Reporting.DOM.Border;
    using FileInfo = System.IO.FileInfo;
    using Process = System.Diagnostics.Process;
    using UltraGrid = Infragistics.Win.UltraWinGrid.UltraGrid;
    using UltraGridBand = Infragistics.Win.UltraWinGrid.UltraGridBand;
    using UltraGridColumn = Infragistics.Win.UltraWinGrid.UltraGridColumn;
    using UltraGridRow = Infragistics.Win.UltraWinGrid.UltraGridRow;
    using UltraTree = Infragistics.Win.UltraWinTree.UltraTree;
    using UltraTreeNode = Infragistics.Win.UltraWinTree.UltraTreeNode;

    /// <summary>
    /// Form built on FrmControl. The base class supplies LoadForm and Ghi; this class overrides
    /// LoadData, ValidateData, Save and Delete, and its state lives in the fields below.
    /// </summary>
    public sealed class FDangKySDThayDoi : FrmControl
    {
        /// <summary>
        /// Stores the transaction-history row that Save writes after a submission is accepted.
        /// </summary>
        private readonly Ilichsugiaodich_dkyService _iLSGDService;

        #region Khai báo

        private ErrorProvider _errorProvider = new ErrorProvider();
        private readonly Idangky_dichvuService _idangkyDichvuService;
        private readonly ItaikhoanService _itaikhoanService;
        /// <summary>
        /// Id of the active registration row. A value above zero means one was found; LoadData sets
        /// -1 when none exists, and Delete resets it to 0. Save sends and stores only when it is
        /// positive, and LoadData applies company defaults only when it is not.
        /// </summary>
        private int _idChungThu;
        /// <summary>
        /// Record being changed. LoadData replaces it with the loaded active row, and Save
        /// overwrites its fields from the selected-certificate controls before signing.
        /// </summary>
        private dangky_dichvu _dangkyDichvu;
        /// <summary>
        /// Data source for the report parameters. After an accepted Save it refers to the same
        /// object as _dangkyDichvu, so later preview edits also change that record in memory.
        /// </summary>
        private dangky_dichvu _dangkyDichvuBaoCao = new dangky_dichvu();
        private readonly Idanhmuc_cqquanlyBHXHService _quanlyBhxhSrv;
        private readonly IthongtincongtyService _thongtincongtySrv;
        private readonly Idm_cqqlmapService _dmcqqlmapSrv;
        private string _maCongTy;
        private readonly IttgdBHXHService _ttgdBhxhSrv;
        /// <summary>
        /// After LoadData this is the same object as DangNhap.ThongTinCongTy, so the agency name
        /// and code set on it are visible through that reference too. It stays null when no company
        /// is logged in.
        /// </summary>
        private thongtincongty _thongtincongty;
        private DataTable _tableMaDonVi;
        /// <summary>
        /// Certificate accepted by LoadChungThu; Save uses it in preference to
        /// IvanCert.GetCertificate().
        /// </summary>
        private X509Certificate2 certSign = null;
        private readonly Idm_cqBHXHService _idm_cqBHXHSrv;
        private readonly Idm_tinhService _idmtinhSrv;
        private thongtincongty thongtincongty = new thongtincongty();

        private System.ComponentModel.IContainer components = null;
        private UltraPanel ultraPanel1;
        private UltraPanel ultraPanel2;
        private UltraButton btLuu;
        private UltraButton btDong;
        private UltraGroupBox ultraGroupBox3;
        private FlowLayoutPanel flowLayoutPanel3;
        private UltraLabel label7;
        private UltraTextEditor txtTenCongTy;
        private UltraLabel label17;
        private UltraLabel label9;
        private UltraTextEditor txtMaSoThue;
        private UltraLabel label12;
        private UltraTextEditor txtCoQuanBHXHQuanLy;
        private UltraGroupBox ultraGroupBox2;
        private FlowLayoutPanel flowLayoutPanel1;
        private UltraLabel ultraLabel1;
        private UltraTextEditor txtTenChuTheCTS;
        private UltraLabel ultraLabel2;
        private UltraTextEditor txtTenToChucCKS;
        private UltraLabel ultraLabel3;
        private UltraTextEditor txtSoSerialCTS;
        private UltraLabel ultraLabel4;
        private UltraLabel ultraLabel5;
        private UltraDateTimeEditor dtTuNgay;
        private UltraLabel ultraLabel6;
        private UltraDateTimeEditor dtDenNgay;
        private UltraLabel ultraLabel16;
        private UltraDateTimeEditor dtNgayDangKy;
        private UltraLabel ultraLabel18;
        private UltraLabel ultraLabel7;
        private UltraTextEditor txtEmail;
        private UltraLabel ultraLabel17;
        private UltraGroupBox ultraGroupBox1;
        private FlowLayoutPanel flowLayoutPanel2;
        private UltraLabel ultraLabel8;
        private UltraTextEditor txtTenChuTheCTSLoad;
        private UltraLabel ultraLabel9;
        private UltraTextEditor txtTenToChucCKSLoad;
        private UltraLabel ultraLabel10;
        private UltraTextEditor txtSoSerialCTSLoad;
        private UltraLabel ultraLabel11;
        private UltraLabel ultraLabel12;
        private UltraDateTimeEditor dtTuNgayLoad;
        private UltraLabel ultraLabel13;
        private UltraDateTimeEditor dtDenNgayLoad;
        private UltraLabel ultraLabel14;
        private UltraTextEditor txtEmailLoad;
        private UltraLabel ultraLabel15;
        private UltraButton btXemTruoc;
        private ReportManager reportManager1;
        private FileReportSlot rptDangKy;
        private ExcelExportFilter excelExportFilter1;
        private FolderBrowserDialog fbdSaveFileSgin;
        private UltraTextEditor makSoDienThoai;
        private UltraTextEditor makSoDienThoaiLoad;
        private UltraTextEditor txtMaDonVi;
        private UltraLabel ultraLabel21;
        private UltraTextEditor txtMaCQQL;
        private UltraLabel ultraLabel19;
        private UltraTextEditor txtAddress;
        private UltraButton btChonLaiChungThu;

        #endregion

        /// <summary>
        /// Resolves every service before LoadForm runs, because the loading and saving methods call
        /// these fields directly.
        /// </summary>
        public FDangKySDThayDoi(int taiKhoan)
        {
            InitializeComponent();
            _idangkyDichvuService = IoC.Resolve<Idangky_dichvuService>();
            _iLSGDService = IoC.Resolve<Ilichsugiaodich_dkyService>();
            _itaikhoanService = IoC.Resolve<ItaikhoanService>();
            _thongtincongtySrv = IoC.Resolve<IthongtincongtyService>();
            _dangkyDichvu = new dangky_dichvu();
            _ttgdBhxhSrv = IoC.Resolve<IttgdBHXHService>();
            _quanlyBhxhSrv = IoC.Resolve<Idanhmuc_cqquanlyBHXHService>();
            _idm_cqBHXHSrv = IoC.Resolve<Idm_cqBHXHService>();
            _idmtinhSrv = IoC.Resolve<Idm_tinhService>();
            _dmcqqlmapSrv = IoC.Resolve<Idm_cqqlmapService>();
            // Renumbers the tab order of the child controls; the designer values differ from this
            // final order.
            TabIndexProcess.OderByTabIndexControlInControlContainer(this, true);
            // Called last so that every service field above is already set when form loading
            // starts.
            LoadForm();
        }

        #region Sự kiện

        /// <summary>
        /// Fills the form in two passes: company defaults from DangNhap.ThongTinCongTy, then values
        /// from the active registration, which override them. When no active registration exists,
        /// the final branch blanks every field, including the company ones just set, and disables
        /// the save button.
        /// </summary>
        protected override void LoadData()
        {
            try
            {
                thongtincongty = DangNhap.ThongTinCongTy;
                string tenCongTy = "";
                txtTenCongTy.Text = "";
                txtCoQuanBHXHQuanLy.Text = "";
                // With no logged-in company this block is skipped and _maCongTy stays null, so the
                // filter further down looks for registrations whose IdCongTy is null.
                if (DangNhap.IDCongTy != null)
                {
                    _maCongTy = DangNhap.ThongTinCongTy.ID;
                    tenCongTy = DangNhap.ThongTinCongTy.TenCongTy;
                    _dangkyDichvu.IdCongTy = _maCongTy;
                    _dangkyDichvuBaoCao.IdCongTy = _maCongTy;
                    _thongtincongty = DangNhap.ThongTinCongTy;
                    txtTenCongTy.Text = DangNhap.ThongTinCongTy.TenCongTy;
                    // On the first call _idChungThu is still 0, so the company defaults are
                    // written. On a later call after a registration was found, these fields are
                    // left for the registration branch below to fill.
                    if (_idChungThu <= 0)
                    {
                        txtMaSoThue.Text = DangNhap.ThongTinCongTy.MaSoThue;

                        dtNgayDangKy.Value = null;
                        txtMaDonVi.Text = DangNhap.ThongTinCongTy.MaDonVi;
                        txtAddress.Text = DangNhap.ThongTinCongTy.DiaChi == null ? "" : DangNhap.ThongTinCongTy.DiaChi;
                        txtMaCQQL.Text = DangNhap.ThongTinCongTy.MaCoQuan == null ? "" : DangNhap.ThongTinCongTy.MaCoQuan;
                    }

                    // The agency id from the transaction record is matched against the cached
                    // CaseClass list by ma_co_quan_bhxh. The name and code found are written onto
                    // _thongtincongty, and onto the text box only when no registration has been
                    // loaded yet.
                    ttgdBHXH ttBhxh = _ttgdBhxhSrv.GetTTByCongTyId(DangNhap.ThongTinCongTy.ID);
                    if (ttBhxh != null)
                    {
                        List<dm_cqBHXH> dmcqBhxh = CaseClass.Lstdm_cqBHXHs;
                        if (dmcqBhxh != null)
                        {
                            dm_cqBHXH dmcq = dmcqBhxh.FirstOrDefault(c => c.ma_co_quan_bhxh == ttBhxh.CoQuanQuanLyId);
                            if (dmcq != null)
                            {
                                if (_idChungThu <= 0)
                                {
                                    txtCoQuanBHXHQuanLy.Text = dmcq.ten_co_quan_bhxh;
                                    // The Tag holds the agency code. Save and the preview read it
                                    // back with Tag.ToString().
                                    txtCoQuanBHXHQuanLy.Tag = dmcq.ma_co_quan_bhxh;
                                }
                                _thongtincongty.TenCQBHXH = dmcq.ten_co_quan_bhxh;
                                _thongtincongty.MaCoQuan = dmcq.ma_co_quan_bhxh;
                            }
                        }
                    }
                }

                // Loads every registration and filters in memory to the active ones for this
                // company. When several are active, the first in list order is used.
                List<dangky_dichvu> lstDangKy = _idangkyDichvuService.Get_All().Where(c => c.DangHoatDong && c.IdCongTy == _maCongTy).ToList();
                if (lstDangKy.Count > 0)
                {
                    dangky_dichvu item = lstDangKy.FirstOrDefault();
                    if (item != null)
                    {
                        _idChungThu = item.ID;
                        _dangkyDichvu = item;
                        _dangkyDichvu.TenCongTy = tenCongTy;
                        _dangkyDichvuBaoCao.TenCongTy = tenCongTy;
                    }
                }
                else
                {
                    // -1 marks that no active registration exists; the else branch below then
                    // clears the form.
                    _idChungThu = -1;
                }
                if (_idChungThu > 0)
                {
                    // Registration values take precedence over the company defaults written above.
                    // These controls show the currently registered certificate, not the one being
                    // chosen.
                    txtMaDonVi.Text = _dangkyDichvu.MaDonVi;
                    txtCoQuanBHXHQuanLy.Text = CaseClass.GetTen_co_quan_bhxhByma_co_quan_bhxh(_dangkyDichvu.CoQuanBHXHQuanLy);
                    txtMaCQQL.Text = _dangkyDichvu.CoQuanBHXHQuanLy;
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
                    txtMaDonVi.Text = "";
                    txtMaSoThue.Text = "";
                    txtTenCongTy.Text = "";
                    txtAddress.Text = "";
                    txtCoQuanBHXHQuanLy.Text = "";
                    txtMaCQQL.Text = "";
                    txtTenChuTheCTS.Text = "";
                    txtTenToChucCKS.Text = "";
                    txtSoSerialCTS.Text = "";
                    dtTuNgay.Value = null;
                    dtDenNgay.Value = null;
                    txtEmail.Text = "";
                    makSoDienThoai.Value = "";
                    dtNgayDangKy.Value = null;
                    // Without an active registration there is nothing to change, so saving is
                    // disabled.
                    btLuu.Enabled = false;
                }

            }
            catch (Exception ex)
            {
                // Errors are shown, not rethrown, so the form stays open with whatever fields were
                // set before the failure.
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Builds the report. With ketXuat true it exports to the XML path from GetNameExport and
        /// returns that path; with false it opens a maximised modal preview and returns an empty
        /// string. An error is shown and also returns an empty string.
        /// </summary>
        private string KetXuat(bool ketXuat = true)
        {
            try
            {
                // Clears the data sources, so the report gets its values only from the parameter
                // handler attached below.
                reportManager1.DataSources.Clear();
                rptDangKy.FilePath = Application.StartupPath + @"\Report\10.1_THAY_DOI_21122019.rpt";
                using (var prv = new PreviewForm(rptDangKy))
                {
                    prv.WindowState = FormWindowState.Maximized;
                    // Removing the handler before adding it keeps exactly one subscription when
                    // KetXuat runs repeatedly; otherwise the handler would run once per earlier
                    // call.
                    rptDangKy.GetReportParameter -= rptHoSo_101_01DKBB_GetReportParameter;
                    rptDangKy.GetReportParameter += rptHoSo_101_01DKBB_GetReportParameter;
                    // The handler is attached before Prepare so that the parameter values it
                    // supplies are present when the report is built.
                    rptDangKy.Prepare();

                    if (ketXuat)
                    {
                        string pathXML = GetNameExport("TT_DK_DICH_VU");
                        rptDangKy.ExportTo(pathXML);
                        return pathXML;
                    }
                    else
                    {
                        prv.ShowDialog();
                    }
                }
                return "";
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return "";
            }
        }

        /// <summary>
        /// Returns StartupPath\Export\&lt;yyyyMMdd&gt;\&lt;hhmmssffff&gt;_&lt;nameReport&gt;.xml.
        /// Because hh is the 12-hour clock, a call at 14:05:09.1234 gives the prefix 0205091234.
        /// </summary>
        private string GetNameExport(string nameReport)
        {
            string curDate = DateTime.Now.ToString("yyyyMMdd");

            string dir = Application.StartupPath + @"\Export\" + curDate;
            // CreateDirectory also creates the Export folder when it is missing, so the first
            // export of each day works.
            if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);

            string nameout = string.Format(@"{0}\{1}_{2}.xml", dir, DateTime.Now.ToString("hhmmssffff"), nameReport);
            return nameout;
        }

        /// <summary>
        /// Asks the user for a certificate and accepts it only when a tax-code entry in its subject
        /// equals txtMaSoThue. An expired or not-Good certificate is rejected. On acceptance it
        /// fills the selected-certificate fields and certSign. If the subject mentions MST but has
        /// no MST: or MST= entry, the issuer's MST= entry is compared instead. Afterwards an issuer
        /// CN, when present, can overwrite the organisation name.
        /// </summary>
        private void LoadChungThu()
        {
            try
            {
                //Get Chữ ký số
                int parenthWnd_ = Signer.GetForegroundWindow();
                // The current foreground window is the dialog's owner. A null result leaves every
                // field and certSign unchanged.
                X509Certificate2 cert = Signer.GetCertificate(new IntPtr(parenthWnd_));
                if (cert != null)
                {
                    #region check mã số thuế

                    //Kiem tra chung thu la cua cong ty minh khong
                    string subjectName = cert.SubjectName.Name;
                    // A subject without the text MST skips the whole check, so no field is filled
                    // from the subject and certSign keeps its previous value.
                    if (subjectName != null && subjectName.Contains("MST"))
                    {
                        // Example: "CN=Cong ty A, UID=MST:0101234567" splits into "CN=Cong ty A"
                        // and " UID=MST:0101234567". The later entries keep a leading space, which
                        // is why the searches trim before matching.
                        List<string> lstSubjectName = subjectName.Split(',').ToList();
                        if (lstSubjectName.Count > 0)
                        {
                            // An entry with "MST:" is preferred; "MST=" is tried only when none
                            // exists.
                            string subjectNameMst = lstSubjectName.FirstOrDefault(c => c.Trim().Contains("MST:"));
                            if (subjectNameMst == null)
                            {
                                subjectNameMst = lstSubjectName.FirstOrDefault(c => c.Trim().Contains("MST="));
                            }
                            if (!string.IsNullOrEmpty(subjectNameMst))
                            {
                                List<string> arrTemp = new List<string>();
                                if (subjectNameMst.Contains("MST:"))
                                {
                                    arrTemp = subjectNameMst.Split(new string[] { "MST:" }, StringSplitOptions.None).ToList();
                                }
                                else if (subjectNameMst.Contains("MST="))
                                {
                                    arrTemp = subjectNameMst.Split(new string[] { "MST=" }, StringSplitOptions.None).ToList();
                                }
                                // A blank tax code stops here with a message, before any
                                // comparison.
                                if (txtMaSoThue.Text == "")
                                {
                                    ZMessageNotify.OkStop(@"Mã số thuế của đơn vị chưa tồn tại!");
                                    return;
                                }
                                // Using the example above, splitting on "MST:" gives [" UID=",
                                // "0101234567"]. Element [1], with '-', ':' and spaces removed,
                                // must equal the text box exactly. A certificate value
                                // "0101234567-001" therefore compares as "0101234567001".
                                if (arrTemp.Count >= 1 && (txtMaSoThue.Text == arrTemp[1].Replace("-", "").Replace(":", "").Trim()))
                                {
                                    // Expiry is checked first, then revocation. Any revocation
                                    // status other than Good rejects the certificate.
                                    if (CertCheckInfo.CertInfo.ExpiredCheck.isExpired(cert))
                                    {
                                        ZMessageNotify.OkStop(@"Chứng thư số đã hết hạn",@"Hay sử dụng Chứng thư số khác");
                                        return;
                                    }
                                    VerifyCert.CertificateStatus verifyResult = VerifyCert.VerifyCRL(cert);
                                    bool issueSignedBy = true;
                                    if (!verifyResult.ToString().Equals("Good"))
                                    {
                                        ZMessageNotify.OkStop(@"Chứng thư số không hợp lệ", @"Cảnh báo");
                                        return;
                                    }
                                    //Get Ngày chứng thư số
                                    dtDenNgayLoad.Value = cert.NotAfter;
                                    // Copies the certificate validity window into the read-only
                                    // date editors; ValidateData later requires both.
                                    dtTuNgayLoad.Value = cert.NotBefore;
                                    //Get số Serial
                                    txtSoSerialCTSLoad.Text = cert.SerialNumber;
                                    //Get tên tổ chức cấp CKS
                                    txtTenToChucCKSLoad.Text = string.IsNullOrEmpty(cert.FriendlyName) ? cert.GetNameInfo(X509NameType.SimpleName, true) : cert.FriendlyName;
                                    //Get tên người đại diện chứng chỉ (chứng thư)
                                    string subject = lstSubjectName.FirstOrDefault(c => c.Trim().Contains("CN="));
                                    // For "CN=Cong ty A" the split gives ["CN", "Cong ty A"]. Only
                                    // element [1] is used, so text after a second '=' in the name
                                    // is dropped.
                                    if (!string.IsNullOrEmpty(subject))
                                    {
                                        List<string> lstCn = subject.Split('=').ToList();
                                        if (lstCn.Count >= 1)
                                        {
                                            txtTenChuTheCTSLoad.Text = lstCn[1];
                                            // When the tax-code entry also carries serialNumber,
                                            // the name becomes "name - <serialNumber entry>" with
                                            // every ':' removed. For example, "Cong ty A -
                                            // serialNumber=MST:0101" becomes "Cong ty A -
                                            // serialNumber=MST0101".
                                            if (subjectNameMst.Contains("serialNumber"))
                                            {
                                                string tempName = lstCn[1] + " - " + lstSubjectName.FirstOrDefault(c => c.Trim().Contains("serialNumber="));
                                                txtTenChuTheCTSLoad.Text = tempName.Replace(":", "");
                                            }
                                            // certSign is set only here, so a certificate counts
                                            // as selected only when company info is loaded. Email
                                            // and phone come from the company record, not from the
                                            // certificate.
                                            if (_thongtincongty != null)
                                            {
                                                txtEmailLoad.Text = _thongtincongty.Email ?? "";
                                                makSoDienThoaiLoad.Text = _thongtincongty.DienThoai ?? "";
                                                certSign = cert;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // A tax-code mismatch clears nothing, so fields from an
                                    // earlier accepted certificate stay on screen.
                                    ZMessageNotify.OkStop(@"Chúng thư số của chữ ký số không thuộc về mã số thuế này.",@"Bạn vui lòng chọn lại chúng thư số.");
                                    return;
                                }
                            }
                            else
                            {
                                // Issuer fallback, reached when the subject contains MST but has
                                // no MST: or MST= entry. Unlike the branch above, it runs neither
                                // the expiry nor the revocation check (Save checks expiry later),
                                // and a mismatch ends without a message.
                                string MST = cert.Issuer;
                                List<string> lstMST = MST.Split(',').ToList();
                                string subjectNameMST = lstMST.FirstOrDefault(c => c.Trim().Contains("MST="));
                                if (!string.IsNullOrEmpty(subjectNameMST))
                                {
                                    List<string> arrTemp2 = subjectNameMST.Split(new string[] { "MST=" }, StringSplitOptions.None).ToList();
                                    // The issuer value is trimmed and passed through LocDauVN.LD
                                    // before it is compared with the text box.
                                    if (arrTemp2.Any() && (txtMaSoThue.Text == LocDauVN.LD(arrTemp2[1].Trim())))
                                    {
                                        //Get Ngày chứng thư số
                                        dtDenNgayLoad.Value = cert.NotAfter;
                                        dtTuNgayLoad.Value = cert.NotBefore;
                                        //Get số Serial
                                        txtSoSerialCTSLoad.Text = cert.SerialNumber;
                                        //Get tên tổ chức cấp CKS
                                        txtTenToChucCKSLoad.Text = string.IsNullOrEmpty(cert.FriendlyName) ? cert.GetNameInfo(X509NameType.SimpleName, true) : cert.FriendlyName;
                                        //Get tên người đại diện chứng chỉ (chứng thư)
                                        string subject = lstSubjectName.FirstOrDefault(c => c.Trim().Contains("CN="));
                                        if (!string.IsNullOrEmpty(subject))
                                        {
                                            List<string> lstCn = subject.Split('=').ToList();
                                            if (lstCn.Count >= 1)
                                            {
                                                txtTenChuTheCTSLoad.Text = lstCn[1];
                                                if (_thongtincongty != null)
                                                {
                                                    txtEmailLoad.Text = _thongtincongty.Email ?? "";
                                                    makSoDienThoaiLoad.Text = _thongtincongty.DienThoai ?? "";
                                                    certSign = cert;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    #endregion

                    //Get tên chữ ký số
                    string issuerName = cert.IssuerName.Name;
                    // Runs whenever the checks above did not return early, including when the
                    // subject had no MST. An issuer CN then replaces the organisation name written
                    // from FriendlyName or the simple name.
                    if (issuerName != null && issuerName.Contains("MST"))
                    {
                        List<string> lstIssuerName = issuerName.Split(',').ToList();
                        if (lstIssuerName.Count > 0)
                        {
                            string serialNumber = lstIssuerName.FirstOrDefault(c => c.Trim().Contains("CN="));
                            if (!string.IsNullOrEmpty(serialNumber))
                            {
                                List<string> lstSerialNumber = serialNumber.Split('=').ToList();
                                if (!(lstSerialNumber.Count < 1))
                                    txtTenToChucCKSLoad.Text = lstSerialNumber[1];
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures while reading or checking the certificate are shown and leave the
                // fields as they were at that point.
                FormatProcess.ShowException(ex);
            }
        }

        #endregion

        #region Override

        /// <summary>
        /// Returns true only when ValidateHighlight.TextBox reports that all eight listed controls
        /// are filled; an exception returns false. Email, phone and registration date are not part
        /// of this check.
        /// </summary>
        protected override bool ValidateData()
        {
            try
            {
                bool valid = false;
                IDictionary<Control, InputType> dicChkControl = new Dictionary<Control, InputType>
                {
                    {txtTenCongTy, InputType.EmptyValue},
                    {txtMaDonVi, InputType.EmptyValue},
                    {txtCoQuanBHXHQuanLy, InputType.EmptyValue},
                    {txtTenChuTheCTSLoad, InputType.EmptyValue},
                    {txtTenToChucCKSLoad, InputType.EmptyValue},
                    {txtSoSerialCTSLoad, InputType.EmptyValue},
                    {dtTuNgayLoad, InputType.EmptyValue},
                    {dtDenNgayLoad, InputType.EmptyValue}
                };
                bool valid2 = ValidateHighlight.TextBox(dicChkControl);
                if (valid2) valid = true;

                return valid;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return false;
            }
        }

        /// <summary>
        /// Copies the selected certificate into _dangkyDichvu, then generates the change
        /// declaration, signs it with the selected certificate, writes it and, when a registration
        /// exists, compresses and submits it. Only a reply containing "E-" updates the database and
        /// history. When _idChungThu is not positive, the signed file is still written but nothing
        /// is sent or stored, and the method returns true.
        /// </summary>
        protected override bool Save()
        {
            try
            {
                _dangkyDichvu.TenCongTy = txtTenCongTy.Text;
                _dangkyDichvu.MaDonVi = txtMaDonVi.Text;
                // Throws when the Tag is null, as happens when no agency was resolved in LoadData.
                // The catch then shows the error and Save returns false.
                _dangkyDichvu.CoQuanBHXHQuanLy = txtCoQuanBHXHQuanLy.Tag.ToString();
                _dangkyDichvu.TenChuTheCTS = txtTenChuTheCTSLoad.Text;
                _dangkyDichvu.TenToChucCKS = txtTenToChucCKSLoad.Text;
                _dangkyDichvu.SoSerialCTS = txtSoSerialCTSLoad.Text;
                // These casts throw on a null Value. dtNgayDangKy is filled only from an existing
                // registration in LoadData, so without one the catch returns false.
                _dangkyDichvu.ThoiHanTuNgay = (DateTime)dtTuNgayLoad.Value;
                _dangkyDichvu.ThoiHanDenNgay = (DateTime)dtDenNgayLoad.Value;
                _dangkyDichvu.Email = txtEmailLoad.Text;
                _dangkyDichvu.SoDienThoai = makSoDienThoaiLoad.Value.ToString();
                _dangkyDichvu.NgayDangKy = (DateTime)dtNgayDangKy.Value;
                _dangkyDichvu.DangHoatDong = true;
                _dangkyDichvu.ten_file_ho_so = "";
                _dangkyDichvu.ma_don_vi = txtMaDonVi.Text;
                _dangkyDichvu.ma_so_thue = _thongtincongty.MaSoThue;
                // Uses an empty string when no managing agency is found for the company; the
                // lookup runs twice when it succeeds.
                _dangkyDichvu.ma_co_quan_ql = _ttgdBhxhSrv.GetCQQLByCongTyId(_thongtincongty.ID) != null ? _ttgdBhxhSrv.GetCQQLByCongTyId(_thongtincongty.ID).ma_co_quan_bhxh : "";
                
                string curDate = DateTime.Now.ToString("yyyyMMdd");
                // The timestamp prefix plus a new Guid make the unsigned and signed file names
                // unique. The same Guid becomes the history MessID.
                string curDateSign = ConvertProcess.ConvertLongDateSignToString(DateTime.Now);
                var id = Guid.NewGuid();
                string dirFileXML = Application.StartupPath + @"\Export\" + curDate;
                if (!Directory.Exists(dirFileXML)) Directory.CreateDirectory(dirFileXML);
                string NoiDungTep = curDateSign;
                // TenNoiDungTep names the unsigned generated file; FilenameNoiDung names the
                // signed file and is also passed into the generated content.
                string TenNoiDungTep = NoiDungTep + id + NameFExtension.toKhaiThongDiepChung;
                string FilenameNoiDung = NoiDungTep + id + NameFExtension.toKhaiXML;

                //Khởi tạo chữ ký
                var dk_ivan = new DK_IVAN()
                {
                    FilePath = dirFileXML + @"\" + TenNoiDungTep,
                };

                // Generation writes to dk_ivan.FilePath, so the existence check below confirms it
                // produced output.
                dk_ivan.Generate_ThayDoi_IVAN(_dangkyDichvu, _thongtincongty, FilenameNoiDung);
                if (File.Exists(dk_ivan.FilePath) == false)
                {
                    ZMessageNotify.OkStop("File " + dk_ivan.FilePath, "Không tồn tại");
                    return false;
                }
                string contents = File.ReadAllText(dk_ivan.FilePath);
                // The declared encoding is rewritten to utf-8 to match the UTF-8 bytes written
                // after signing.
                contents = contents.Replace("encoding=\"utf-16\"", "encoding=\"utf-8\"");
                if (string.IsNullOrEmpty(contents.Trim()))
                {
                    ZMessageNotify.OkStop(@"Không tạo được tờ khai", @"Không tồn tại");
                    log2File.LogToFile(log2File.LogFileType.EXCEPTION, "Không tạo được tờ khai bảo hiểm Tử Tuất, Không tạo file IVAN ");
                    return false;
                }
                // Insignificant whitespace is dropped while parsing. PreserveWhitespace is then
                // switched on so that no further whitespace changes occur in the document that
                // gets signed.
                XmlDocument xmlDoc = new XmlDocument() { PreserveWhitespace = false };
                xmlDoc.LoadXml(contents);
                xmlDoc.PreserveWhitespace = true;
                // Both paths are relative to the HSoThue root. A missing node yields null, which
                // is passed to the signer as is.
                XmlNode NodeKy = xmlDoc.SelectSingleNode("HSoThue/TTinChung/NguoiLapBieu/TTinTKhaiLapBieu/ThoiGianLapBieu", null);
                XmlNode nodeTo = xmlDoc.SelectSingleNode("HSoThue/TTinChung", null);

                XmlDeclaration xmldecl;
                xmldecl = xmlDoc.CreateXmlDeclaration("1.0", null, null);
                xmldecl.Encoding = "UTF-8";
                xmldecl.Standalone = "yes";

                //stauts xac thuc chu ky so

                X509Certificate2 cert = null;
                // The certificate chosen in LoadChungThu is preferred; IvanCert.GetCertificate()
                // is used only when none was accepted.
                if(certSign!=null)
                   cert = certSign;
                else
                   cert = IvanCert.GetCertificate();

                if (cert == null)
                {
                    ZMessageNotify.OkStop(@"Chứng thư số không còn thời hạn sử dụng", @"Chứng thư số không còn thời hạn sử dụng");
                    return false;
                }
                else
                {
                    // _dangkyDichvu.SoSerialCTS was just set from txtSoSerialCTSLoad, so the
                    // signing certificate must be the one shown as selected. The two non-empty
                    // checks read the registered-certificate fields, so an active registration
                    // must have been loaded.
                    if ((cert.SerialNumber != _dangkyDichvu.SoSerialCTS) || string.IsNullOrEmpty(txtTenChuTheCTS.Text) || string.IsNullOrEmpty(txtTenToChucCKS.Text))
                    {
                        ZMessageNotify.OkStop("Chứng thư số không phù hợp.Chứng thư số bạn phạn cần có đủ Tên chủ thể của chứng thư và Tên tổ chức cấp chứng thư!",@"Từ Chối");
                        return false;
                    }
                }
                VerifyResult verifyResult = new VerifyResult();
                verifyResult.CertName = cert.SubjectName.Name;
                verifyResult.CertName += @"- Serial: " + cert.SerialNumber + "MST";
                // Expiry is checked again here because the issuer fallback and IvanCert paths skip
                // the check in LoadChungThu.
                if (CertCheckInfo.CertInfo.ExpiredCheck.isExpired(cert))
                {
                    verifyResult.CertExprire = "Hết hạn";
                    ZMessageNotify.OkStop("Hết hạn", "Chứng thư số không còn thời hạn sử dụng");
                    return false;
                }
                verifyResult.CertExprire = "Còn hạn";
                //Sign file xml
                string status = string.Empty;
                // Returns the signed XML text, or null on failure. status carries signer messages
                // back through the ref parameter.
                string resultSign = IvanSign.SignXmlDvi(xmlDoc, cert, NodeKy, nodeTo, ref status);
                if (resultSign == null)
                {
                    ZMessageNotify.OkStop(@"Ký số lỗi ", @"Ký số lỗi ");
                    return false;
                }
                //Trường hợp ký lỗi hoặc chứng thử hết hạn
                if (status.Contains("Validator error"))
                {
                    return false;
                }
                if (!string.IsNullOrEmpty(status)) log2File.LogToFile(log2File.LogFileType.EXCEPTION, status);
                string filePath = Path.GetDirectoryName(dk_ivan.FilePath) + @"\" + FilenameNoiDung;
                // Encoding.UTF8.GetBytes writes no byte-order mark. The signed file sits beside
                // the unsigned one under its own name.
                File.WriteAllBytes(filePath, Encoding.UTF8.GetBytes(resultSign));
                //Kiem tra file xml
                if (!Directory.Exists(Path.GetDirectoryName(filePath)))
                {
                    return false;
                }
                // The extension check is exact and case-sensitive, so the name built from
                // NameFExtension.toKhaiXML must end in lower-case ".xml".
                if (!File.Exists(filePath) || Path.GetExtension(filePath) != ".xml")
                {

                    return false;
                }
                //Call service submission file                           

                #region Luu Database
                if (_idChungThu > 0)
                {
                    // Setting the existing ID makes Update change the active row in place rather
                    // than add a new one.
                    _dangkyDichvu.ID = _idChungThu;
                    _dangkyDichvu.ten_file_ho_so = FilenameNoiDung;
                    string foldName_ = Const.GetDangKyDichVuContent(_dangkyDichvu, FilenameNoiDung, id);
                    // The compressed copy, not the signed XML itself, is what gets sent; it is
                    // read fully into memory.
                    string destFile = CompressFile.Compress(new FileInfo(filePath));
                    byte[] dataFile = File.ReadAllBytes(destFile);
                    byte[] arrAttack = new byte[0];
                    object[] packet = null; object[] obj = null;

                    ServicesClient client = FormMainXp.Client;
                    // The transaction code is passed both as the first argument and again after
                    // the credentials. The server reply comes back through packet.
                    client.Process("DN_KY_SD_KTRA_TT_BH", DangNhap.TenTaiKhoan, DangNhap.MatKhau, "DN_KY_SD_KTRA_TT_BH",
                        Path.GetFileName(destFile), foldName_, dataFile, ref packet);
                    log2File.WriteLog("Kiểm tra trạng thái tờ khai ngay khi gửi:", null);
                    // Acceptance is taken to be a first reply element containing "E-". Any other
                    // reply, or a null packet, shows an error and leaves the database unchanged.
                    if (packet != null && packet[0].ToString().IndexOf("E-") != -1)
                    {
                        log2File.WriteLog("Kết Thúc Kiểm tra trạng thái tờ khai ngay lập tức:", null);
                        _idangkyDichvuService.Update(_dangkyDichvu);
                        _itaikhoanService.UpdateThayDoiTT(DangNhap.ThongTinCongTy.ID);
                        // After this assignment both fields refer to the same object, so the
                        // preview shows the values just submitted.
                        _dangkyDichvuBaoCao = _dangkyDichvu;
                        //Lưu Lịch sử giao dich đăng ký
                        var lsgd = new lichsugiaodich_dky();
                        var listlsgd = new List<lichsugiaodich_dky>();
                        lsgd.MessID = id.ToString();
                        lsgd.CongTyId = DangNhap.ThongTinCongTy.ID;
                        lsgd.ToKhai = @"TT_DK_BH";
                        // The send time is stored as text in dd/MM/yyyy HH:mm:ss with status 0.
                        lsgd.ThoiGianGui = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss");
                        lsgd.TrangThai = 0;
                        listlsgd.Add(lsgd);
                        _iLSGDService.AddOrUpdate(listlsgd);

                        ZMessageNotify.Ok(@"Thực hiện thành công !", @"Vui lòng vào Quản lý tờ khai để kiểm tra trạng thái tờ khai");
                        // Preview starts disabled in the designer and is enabled only after an
                        // accepted submission.
                        btXemTruoc.Enabled = true;
                    }
                    else
                    {
                        ZMessageNotify.OkError(@"Thực hiện lỗi!", AlertResource.Error_UpdateIVAN);
                        return false;
                    }
                }
                #endregion

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Deletes the active registration and resets _idChungThu to 0. It returns true even when
        /// the delete throws, since the exception is only shown.
        /// </summary>
        protected override bool Delete()
        {
            try
            {
                if (_idChungThu > 0)
                {
                    _idangkyDichvuService.DeleteID(_idChungThu);
                    _idChungThu = 0;
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
            return true;
        }

        #endregion

        #region Sự Kiện Control

        /// <summary>
        /// Reopens certificate selection; LoadChungThu handles its own errors, so this catch sees
        /// only what escapes it.
        /// </summary>
        private void btChonLaiChungThu_Click(object sender, EventArgs e)
        {
            try
            {
                LoadChungThu();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }

        }

        /// <summary>
        /// When a certificate has been selected, the company record must have DiaChiKD,
        /// LoaiDoiTuong and PhuongThucNhanKQ filled, and the user must confirm before Ghi runs.
        /// With no selected certificate, Ghi runs straight away without asking.
        /// </summary>
        private void btLuu_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtTenChuTheCTSLoad.Text))
            {
                thongtincongty ngayDangKy = _thongtincongty;
                if (ConvertProcess.IsNullOrEmpty(ngayDangKy.DiaChiKD) || ConvertProcess.IsNullOrEmpty(ngayDangKy.LoaiDoiTuong) ||
                    ConvertProcess.IsNullOrEmpty(ngayDangKy.PhuongThucNhanKQ))
                {
                    ZMessageNotify.OkError(AlertResource.Warning_MissDataUnit, @"Tạo mới đăng ký SD Chứng thư số công ty");
                }
                else
                {
                    if (ZMessageNotify.YesNoInQuestion("Thực hiện Đăng ký thông tin CTS?","Vấn đề Thực hiện") == DialogResult.Yes)
                    {
                        try
                        {
                            Ghi();
                        }
                        catch (Exception ex)
                        {
                            FormatProcess.ShowException(ex);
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
                catch (Exception ex)
                {
                    FormatProcess.ShowException(ex);
                }
            }
        }

        /// <summary>
        /// Disposing the control closes the form and releases the components container through the
        /// Dispose override below.
        /// </summary>
        private void btDong_Click(object sender, EventArgs e)
        {
            try
            {
                Dispose();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Copies the selected-certificate fields into the report object and opens the modal
        /// preview. The same Tag and date casts as in Save apply, so a null agency Tag or empty
        /// date ends in the catch.
        /// </summary>
        private void btXemTruoc_Click(object sender, EventArgs e)
        {
            try
            {
                _dangkyDichvuBaoCao.TenCongTy = txtTenCongTy.Text;
                _dangkyDichvuBaoCao.MaDonVi = txtMaDonVi.Text;
                _dangkyDichvuBaoCao.CoQuanBHXHQuanLy = txtCoQuanBHXHQuanLy.Tag.ToString();
                _dangkyDichvuBaoCao.TenChuTheCTS = txtTenChuTheCTSLoad.Text;
                _dangkyDichvuBaoCao.TenToChucCKS = txtTenToChucCKSLoad.Text;
                _dangkyDichvuBaoCao.SoSerialCTS = txtSoSerialCTSLoad.Text;
                _dangkyDichvuBaoCao.ThoiHanTuNgay = (DateTime)dtTuNgayLoad.Value;
                _dangkyDichvuBaoCao.ThoiHanDenNgay = (DateTime)dtDenNgayLoad.Value;
                _dangkyDichvuBaoCao.Email = txtEmailLoad.Text;
                _dangkyDichvuBaoCao.SoDienThoai = makSoDienThoaiLoad.Value.ToString();
                _dangkyDichvuBaoCao.NgayDangKy = (DateTime)dtNgayDangKy.Value;
                _dangkyDichvuBaoCao.DangHoatDong = true;
                if (_dangkyDichvuBaoCao == null || _dangkyDichvuBaoCao == new dangky_dichvu()) return;
                
                KetXuat(false);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return;
            }
        }

        #endregion

        #region Sự Kiện

        /// <summary>
        /// Fills the report parameters. Dates are written as "Ngày d  Tháng  m  Năm  yyyy". Company
        /// name, serial, organisation, email and phone come from _dangkyDichvuBaoCao, while the
        /// head-office address comes from _thongtincongty.
        /// </summary>
        private void rptHoSo_101_01DKBB_GetReportParameter(object sender, GetReportParameterEventArgs e)
        {
            try
            {
                e.Parameters["Now"].Value = "Ngày " + DateTime.Now.Day + "  Tháng  " + DateTime.Now.Month + "  Năm  " + DateTime.Now.Year;
                if (_thongtincongty != null)
                {
                    e.Parameters["CongTy"].Value = _dangkyDichvuBaoCao.TenCongTy ?? "";
                    e.Parameters["QuanLyTrucTiep"].Value = "";
                    e.Parameters["TruSoChinh"].Value = _thongtincongty.DiaChi;
                }
                else
                {
                    e.Parameters["CongTy"].Value = "";
                    e.Parameters["QuanLyTrucTiep"].Value = "";
                    e.Parameters["TruSoChinh"].Value = "";
                }
                e.Parameters["SoSerial"].Value = _dangkyDichvuBaoCao.SoSerialCTS ?? "";
                e.Parameters["NhaCungCapDichVu"].Value = _dangkyDichvuBaoCao.TenToChucCKS ?? "";
                // If either validity date is still default(DateTime), both parameters get the
                // dotted blank form so the printed form can be filled in by hand.
                if (_dangkyDichvuBaoCao.ThoiHanTuNgay != new DateTime() && _dangkyDichvuBaoCao.ThoiHanDenNgay != new DateTime())
                {
                    e.Parameters["Tungay"].Value = "Ngày " + _dangkyDichvuBaoCao.ThoiHanTuNgay.Day + "  Tháng  " + _dangkyDichvuBaoCao.ThoiHanTuNgay.Month + "  Năm  " + _dangkyDichvuBaoCao.ThoiHanTuNgay.Year;
                    e.Parameters["DenNgay"].Value = "Ngày " + _dangkyDichvuBaoCao.ThoiHanDenNgay.Day + "  Tháng  " + _dangkyDichvuBaoCao.ThoiHanDenNgay.Month + "  Năm  " + _dangkyDichvuBaoCao.ThoiHanDenNgay.Year;
                }
                else
                {
                    e.Parameters["Tungay"].Value = "Ngày ...... tháng ...... năm ............";
                    e.Parameters["DenNgay"].Value = "Ngày ...... tháng ...... năm ............";
                }
                e.Parameters["Email"].Value = _dangkyDichvuBaoCao.Email ?? "";
                e.Parameters["SoDienThoai"].Value = _dangkyDichvuBaoCao.SoDienThoai ?? "";
                e.Parameters["DichVuChungThuSo"].Value = "";
                e.Parameters["TenToChucCKS2"].Value = _dangkyDichvuBaoCao.TenToChucCKS ?? "";
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }

        }

        #endregion

        #region Designer

        /// <summary>
        /// The components container owns the report manager, report slot and export filter created
        /// with it, so disposing it releases them too.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Three group boxes are docked to the top: company details, the
        /// registered certificate (read-only) and the selected certificate (disabled fields filled
        /// by LoadChungThu). A bottom panel holds Preview (initially disabled), the change button
        /// and Close. The report slot starts with an empty path, which KetXuat sets before use.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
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
            PerpetuumSoft.Reporting.Export.ExtraParameters extraParameters1 = new PerpetuumSoft.Reporting.Export.ExtraParameters();
            ultraPanel1 = new UltraPanel();
            ultraGroupBox1 = new UltraGroupBox();
            flowLayoutPanel2 = new FlowLayoutPanel();
            ultraLabel8 = new UltraLabel();
            txtTenChuTheCTSLoad = new UltraTextEditor();
            btChonLaiChungThu = new UltraButton();
            ultraLabel9 = new UltraLabel();
            txtTenToChucCKSLoad = new UltraTextEditor();
            ultraLabel10 = new UltraLabel();
            txtSoSerialCTSLoad = new UltraTextEditor();
            ultraLabel11 = new UltraLabel();
            ultraLabel12 = new UltraLabel();
            dtTuNgayLoad = new UltraDateTimeEditor();
            ultraLabel13 = new UltraLabel();
            dtDenNgayLoad = new UltraDateTimeEditor();
            ultraLabel14 = new UltraLabel();
            txtEmailLoad = new UltraTextEditor();
            ultraLabel15 = new UltraLabel();
            makSoDienThoaiLoad = new UltraTextEditor();
            ultraGroupBox2 = new UltraGroupBox();
            flowLayoutPanel1 = new FlowLayoutPanel();
            ultraLabel1 = new UltraLabel();
            txtTenChuTheCTS = new UltraTextEditor();
            ultraLabel2 = new UltraLabel();
            txtTenToChucCKS = new UltraTextEditor();
            ultraLabel3 = new UltraLabel();
            txtSoSerialCTS = new UltraTextEditor();
            ultraLabel4 = new UltraLabel();
            ultraLabel5 = new UltraLabel();
            dtTuNgay = new UltraDateTimeEditor();
            ultraLabel6 = new UltraLabel();
            dtDenNgay = new UltraDateTimeEditor();
            ultraLabel16 = new UltraLabel();
            dtNgayDangKy = new UltraDateTimeEditor();
            ultraLabel18 = new UltraLabel();
            ultraLabel7 = new UltraLabel();
            txtEmail = new UltraTextEditor();
            ultraLabel17 = new UltraLabel();
            makSoDienThoai = new UltraTextEditor();
            ultraGroupBox3 = new UltraGroupBox();
            flowLayoutPanel3 = new FlowLayoutPanel();
            label7 = new UltraLabel();
            txtTenCongTy = new UltraTextEditor();
            label17 = new UltraLabel();
            txtMaDonVi = new UltraTextEditor();
            label9 = new UltraLabel();
            txtMaSoThue = new UltraTextEditor();
            label12 = new UltraLabel();
            txtCoQuanBHXHQuanLy = new UltraTextEditor();
            ultraLabel21 = new UltraLabel();
            txtMaCQQL = new UltraTextEditor();
            ultraLabel19 = new UltraLabel();
            txtAddress = new UltraTextEditor();
            ultraPanel2 = new UltraPanel();
            btXemTruoc = new UltraButton();
            btLuu = new UltraButton();
            btDong = new UltraButton();
            reportManager1 = new ReportManager(components);
            rptDangKy = new FileReportSlot(components);
            excelExportFilter1 = new ExcelExportFilter(components);
            fbdSaveFileSgin = new FolderBrowserDialog();
            FrmControlMau_Fill_Panel.ClientArea.SuspendLayout();
            FrmControlMau_Fill_Panel.SuspendLayout();
            ultraPanel1.ClientArea.SuspendLayout();
            ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)ultraGroupBox1).BeginInit();
            ultraGroupBox1.SuspendLayout();
            flowLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtTenChuTheCTSLoad).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtTenToChucCKSLoad).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtSoSerialCTSLoad).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dtTuNgayLoad).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dtDenNgayLoad).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtEmailLoad).BeginInit();
            ((System.ComponentModel.ISupportInitialize)makSoDienThoaiLoad).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ultraGroupBox2).BeginInit();
            ultraGroupBox2.SuspendLayout();
            flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtTenChuTheCTS).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtTenToChucCKS).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtSoSerialCTS).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dtTuNgay).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dtDenNgay).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dtNgayDangKy).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtEmail).BeginInit();
            ((System.ComponentModel.ISupportInitialize)makSoDienThoai).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ultraGroupBox3).BeginInit();
            ultraGroupBox3.SuspendLayout();
            flowLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtTenCongTy).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtMaDonVi).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtMaSoThue).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtCoQuanBHXHQuanLy).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtMaCQQL).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtAddress).BeginInit();
            ultraPanel2.ClientArea.SuspendLayout();
            ultraPanel2.SuspendLayout();
            SuspendLayout();
            // 
            // FrmControlMau_Fill_Panel
            // 
            FrmControlMau_Fill_Panel.ClientArea.Controls.Add(ultraPanel1);
            FrmControlMau_Fill_Panel.ClientArea.Controls.Add(ultraPanel2);
            FrmControlMau_Fill_Panel.Margin = new System.Windows.Forms.Padding(4);
            FrmControlMau_Fill_Panel.Size = new System.Drawing.Size(1016, 884);
            // 
            // ultraPanel1
            // 
            ultraPanel1.AutoScroll = true;
            ultraPanel1.AutoScrollMargin = new System.Drawing.Size(0, 10);
            ultraPanel1.ClientArea.Controls.Add(ultraGroupBox1);
            ultraPanel1.ClientArea.Controls.Add(ultraGroupBox2);
            ultraPanel1.ClientArea.Controls.Add(ultraGroupBox3);
            ultraPanel1.Dock = DockStyle.Fill;
            ultraPanel1.Location = new System.Drawing.Point(0, 0);
            ultraPanel1.Margin = new System.Windows.Forms.Padding(4);
            ultraPanel1.Name = "ultraPanel1";
            ultraPanel1.Size = new System.Drawing.Size(1016, 818);
            ultraPanel1.TabIndex = 222;
            // 
            // ultraGroupBox1
            // 
            ultraGroupBox1.Controls.Add(flowLayoutPanel2);
            ultraGroupBox1.Dock = DockStyle.Top;
            ultraGroupBox1.Location = new System.Drawing.Point(0, 616);
            ultraGroupBox1.Margin = new System.Windows.Forms.Padding(4);
            ultraGroupBox1.Name = "ultraGroupBox1";
            ultraGroupBox1.Size = new System.Drawing.Size(995, 311);
            ultraGroupBox1.TabIndex = 228;
            ultraGroupBox1.Text = "Chứng thư số đã chọn";
            ultraGroupBox1.ViewStyle = GroupBoxViewStyle.Office2003;
            // 
            // flowLayoutPanel2
            // 
            flowLayoutPanel2.BackColor = System.Drawing.Color.Transparent;
            flowLayoutPanel2.Controls.Add(ultraLabel8);
            flowLayoutPanel2.Controls.Add(txtTenChuTheCTSLoad);
            flowLayoutPanel2.Controls.Add(btChonLaiChungThu);
            flowLayoutPanel2.Controls.Add(ultraLabel9);
            flowLayoutPanel2.Controls.Add(txtTenToChucCKSLoad);
            flowLayoutPanel2.Controls.Add(ultraLabel10);
            flowLayoutPanel2.Controls.Add(txtSoSerialCTSLoad);
            flowLayoutPanel2.Controls.Add(ultraLabel11);
            flowLayoutPanel2.Controls.Add(ultraLabel12);
            flowLayoutPanel2.Controls.Add(dtTuNgayLoad);
            flowLayoutPanel2.Controls.Add(ultraLabel13);
            flowLayoutPanel2.Controls.Add(dtDenNgayLoad);
            flowLayoutPanel2.Controls.Add(ultraLabel14);
            flowLayoutPanel2.Controls.Add(txtEmailLoad);
            flowLayoutPanel2.Controls.Add(ultraLabel15);
            flowLayoutPanel2.Controls.Add(makSoDienThoaiLoad);
            flowLayoutPanel2.Location = new System.Drawing.Point(39, 42);
            flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(4);
            flowLayoutPanel2.Name = "flowLayoutPanel2";
            flowLayoutPanel2.Size = new System.Drawing.Size(948, 253);
            flowLayoutPanel2.TabIndex = 216;
            // 
            // ultraLabel8
            // 
            ultraLabel8.Anchor = AnchorStyles.None;
            ultraLabel8.Appearance = appearance1;
            ultraLabel8.BackColorInternal = System.Drawing.Color.Transparent;
            ultraLabel8.ForeColor = System.Drawing.SystemColors.ControlText;
            ultraLabel8.Location = new System.Drawing.Point(4, 5);
            ultraLabel8.Margin = new System.Windows.Forms.Padding(4);
            ultraLabel8.Name = "ultraLabel8";
            ultraLabel8.Size = new System.Drawing.Size(313, 32);
            ultraLabel8.TabIndex = 191;
            ultraLabel8.Text = "Tên chủ thể CTS:";
            // 
            // txtTenChuTheCTSLoad
            // 
            txtTenChuTheCTSLoad.AutoSize = false;
            txtTenChuTheCTSLoad.Enabled = false;
            txtTenChuTheCTSLoad.Location = new System.Drawing.Point(325, 4);
            txtTenChuTheCTSLoad.Margin = new System.Windows.Forms.Padding(4);
            txtTenChuTheCTSLoad.Name = "txtTenChuTheCTSLoad";
            txtTenChuTheCTSLoad.Size = new System.Drawing.Size(428, 32);
            txtTenChuTheCTSLoad.TabIndex = 223;
            // 
            // btChonLaiChungThu
            // 
            btChonLaiChungThu.Location = new System.Drawing.Point(761, 4);
            btChonLaiChungThu.Margin = new System.Windows.Forms.Padding(4);
            btChonLaiChungThu.Name = "btChonLaiChungThu";
            btChonLaiChungThu.Size = new System.Drawing.Size(171, 34);
            btChonLaiChungThu.TabIndex = 231;
            btChonLaiChungThu.Text = "Chọn chứng thư";
            btChonLaiChungThu.Click += btChonLaiChungThu_Click;
            // 
            // ultraLabel9
            // 
            ultraLabel9.Anchor = AnchorStyles.None;
            ultraLabel9.Appearance = appearance2;
            ultraLabel9.BackColorInternal = System.Drawing.Color.Transparent;
            ultraLabel9.ForeColor = System.Drawing.SystemColors.ControlText;
            ultraLabel9.Location = new System.Drawing.Point(4, 46);
            ultraLabel9.Margin = new System.Windows.Forms.Padding(4);
            ultraLabel9.Name = "ultraLabel9";
            ultraLabel9.Size = new System.Drawing.Size(313, 32);
            ultraLabel9.TabIndex = 194;
            ultraLabel9.Text = "Tên tổ chức cấp CTS:";
            // 
            // txtTenToChucCKSLoad
            // 
            txtTenToChucCKSLoad.AutoSize = false;
            txtTenToChucCKSLoad.Enabled = false;
            txtTenToChucCKSLoad.Location = new System.Drawing.Point(325, 46);
            txtTenToChucCKSLoad.Margin = new System.Windows.Forms.Padding(4);
            txtTenToChucCKSLoad.Name = "txtTenToChucCKSLoad";
            txtTenToChucCKSLoad.Size = new System.Drawing.Size(604, 32);
            txtTenToChucCKSLoad.TabIndex = 223;
            // 
            // ultraLabel10
            // 
            ultraLabel10.Anchor = AnchorStyles.None;
            ultraLabel10.Appearance = appearance3;
            ultraLabel10.BackColorInternal = System.Drawing.Color.Transparent;
            ultraLabel10.ForeColor = System.Drawing.SystemColors.ControlText;
            ultraLabel10.Location = new System.Drawing.Point(4, 86);
            ultraLabel10.Margin = new System.Windows.Forms.Padding(4);
            ultraLabel10.Name = "ultraLabel10";
            ultraLabel10.Size = new System.Drawing.Size(313, 32);
            ultraLabel10.TabIndex = 197;
            ultraLabel10.Text = "Số serial CTS:";
            // 
            // txtSoSerialCTSLoad
            // 
            txtSoSerialCTSLoad.AutoSize = false;
            txtSoSerialCTSLoad.Enabled = false;
            txtSoSerialCTSLoad.Location = new System.Drawing.Point(325, 86);
            txtSoSerialCTSLoad.Margin = new System.Windows.Forms.Padding(4);
            txtSoSerialCTSLoad.Name = "txtSoSerialCTSLoad";
            txtSoSerialCTSLoad.Size = new System.Drawing.Size(604, 32);
            txtSoSerialCTSLoad.TabIndex = 225;
            // 
            // ultraLabel11
            // 
            ultraLabel11.Anchor = AnchorStyles.None;
            ultraLabel11.Appearance = appearance4;
            ultraLabel11.BackColorInternal = System.Drawing.Color.Transparent;
            ultraLabel11.ForeColor = System.Drawing.SystemColors.ControlText;
            ultraLabel11.Location = new System.Drawing.Point(4, 127);
            ultraLabel11.Margin = new System.Windows.Forms.Padding(4);
            ultraLabel11.Name = "ultraLabel11";
            ultraLabel11.Size = new System.Drawing.Size(313, 32);
            ultraLabel11.TabIndex = 201;
            ultraLabel11.Text = "Thời hạn hiệu lực:";
            // 
            // ultraLabel12
            // 
            ultraLabel12.Appearance = appearance5;
            ultraLabel12.Location = new System.Drawing.Point(325, 126);
            ultraLabel12.Margin = new System.Windows.Forms.Padding(4);
            ultraLabel12.Name = "ultraLabel12";
            ultraLabel12.Size = new System.Drawing.Size(141, 34);
            ultraLabel12.TabIndex = 223;
            ultraLabel12.Text = "Từ ngày:";
            // 
            // dtTuNgayLoad
            // 
            dtTuNgayLoad.AutoSize = false;
            dtTuNgayLoad.Enabled = false;
            dtTuNgayLoad.Location = new System.Drawing.Point(474, 126);
            dtTuNgayLoad.Margin = new System.Windows.Forms.Padding(4);
            dtTuNgayLoad.Name = "dtTuNgayLoad";
            dtTuNgayLoad.Size = new System.Drawing.Size(153, 32);
            dtTuNgayLoad.TabIndex = 225;
            dtTuNgayLoad.Value = null;
            // 
            // ultraLabel13
            // 
            ultraLabel13.Appearance = appearance6;
            ultraLabel13.Location = new System.Drawing.Point(635, 126);
            ultraLabel13.Margin = new System.Windows.Forms.Padding(4);
            ultraLabel13.Name = "ultraLabel13";
            ultraLabel13.Size = new System.Drawing.Size(155, 34);
            ultraLabel13.TabIndex = 222;
            ultraLabel13.Text = "Đến ngày:";
            // 
            // dtDenNgayLoad
            // 
            dtDenNgayLoad.AutoSize = false;
            dtDenNgayLoad.Enabled = false;
            dtDenNgayLoad.Location = new System.Drawing.Point(798, 126);
            dtDenNgayLoad.Margin = new System.Windows.Forms.Padding(4);
            dtDenNgayLoad.Name = "dtDenNgayLoad";
            dtDenNgayLoad.Size = new System.Drawing.Size(131, 32);
            dtDenNgayLoad.TabIndex = 224;
            dtDenNgayLoad.Value = null;
            // 
            // ultraLabel14
            // 
            ultraLabel14.Anchor = AnchorStyles.None;
            ultraLabel14.Appearance = appearance7;
            ultraLabel14.BackColorInternal = System.Drawing.Color.Transparent;
            ultraLabel14.ForeColor = System.Drawing.SystemColors.ControlText;
            ultraLabel14.Location = new System.Drawing.Point(4, 168);
            ultraLabel14.Margin = new System.Windows.Forms.Padding(4);
            ultraLabel14.Name = "ultraLabel14";
            ultraLabel14.Size = new System.Drawing.Size(313, 32);
            ultraLabel14.TabIndex = 205;
            ultraLabel14.Text = "Email:";
            // 
            // txtEmailLoad
            // 
            txtEmailLoad.AutoSize = false;
            txtEmailLoad.Enabled = false;
            txtEmailLoad.Location = new System.Drawing.Point(325, 168);
            txtEmailLoad.Margin = new System.Windows.Forms.Padding(4);
            txtEmailLoad.Name = "txtEmailLoad";
            txtEmailLoad.ReadOnly = true;
            txtEmailLoad.Size = new System.Drawing.Size(604, 32);
            txtEmailLoad.TabIndex = 224;
            // 
            // ultraLabel15
            // 
            ultraLabel15.Anchor = AnchorStyles.None;
            ultraLabel15.Appearance = appearance8;
            ultraLabel15.BackColorInternal = System.Drawing.Color.Transparent;
            ultraLabel15.ForeColor = System.Drawing.SystemColors.ControlText;
            ultraLabel15.Location = new System.Drawing.Point(4, 208);
            ultraLabel15.Margin = new System.Windows.Forms.Padding(4);
            ultraLabel15.Name = "ultraLabel15";
            ultraLabel15.Size = new System.Drawing.Size(313, 32);
            ultraLabel15.TabIndex = 208;
            ultraLabel15.Text = "Số điện thoại:";
            // 
            // makSoDienThoaiLoad
            // 
            makSoDienThoaiLoad.AutoSize = false;
            makSoDienThoaiLoad.Enabled = false;
            makSoDienThoaiLoad.Location = new System.Drawing.Point(325, 208);
            makSoDienThoaiLoad.Margin = new System.Windows.Forms.Padding(4);
            makSoDienThoaiLoad.Name = "makSoDienThoaiLoad";
            makSoDienThoaiLoad.ReadOnly = true;
            makSoDienThoaiLoad.Size = new System.Drawing.Size(604, 32);
            makSoDienThoaiLoad.TabIndex = 232;
            // 
            // ultraGroupBox2
            // 
            ultraGroupBox2.Controls.Add(flowLayoutPanel1);
            ultraGroupBox2.Dock = DockStyle.Top;
            ultraGroupBox2.Location = new System.Drawing.Point(0, 278);
            ultraGroupBox2.Margin = new System.Windows.Forms.Padding(4);
            ultraGroupBox2.Name = "ultraGroupBox2";
            ultraGroupBox2.Size = new System.Drawing.Size(995, 360);
            ultraGroupBox2.TabIndex = 227;
            ultraGroupBox2.Text = "Chứng thư số đã đăng ký";
            ultraGroupBox2.ViewStyle = GroupBoxViewStyle.Office2003;
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            flowLayoutPanel1.Controls.Add(ultraLabel1);
            flowLayoutPanel1.Controls.Add(txtTenChuTheCTS);
            flowLayoutPanel1.Controls.Add(ultraLabel2);
            flowLayoutPanel1.Controls.Add(txtTenToChucCKS);
            flowLayoutPanel1.Controls.Add(ultraLabel3);
            flowLayoutPanel1.Controls.Add(txtSoSerialCTS);
            flowLayoutPanel1.Controls.Add(ultraLabel4);
            flowLayoutPanel1.Controls.Add(ultraLabel5);
            flowLayoutPanel1.Controls.Add(dtTuNgay);
            flowLayoutPanel1.Controls.Add(ultraLabel6);
            flowLayoutPanel1.Controls.Add(dtDenNgay);
            flowLayoutPanel1.Controls.Add(ultraLabel16);
            flowLayoutPanel1.Controls.Add(dtNgayDangKy);
            flowLayoutPanel1.Controls.Add(ultraLabel18);
            flowLayoutPanel1.Controls.Add(ultraLabel7);
            flowLayoutPanel1.Controls.Add(txtEmail);
            flowLayoutPanel1.Controls.Add(ultraLabel17);
            flowLayoutPanel1.Controls.Add(makSoDienThoai);
            flowLayoutPanel1.Location = new System.Drawing.Point(39, 38);
            flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(4);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new System.Drawing.Size(948, 311);
            flowLayoutPanel1.TabIndex = 215;
            // 
            // ultraLabel1
            // 
            ultraLabel1.Anchor = AnchorStyles.None;
            ultraLabel1.Appearance = appearance9;
            ultraLabel1.BackColorInternal = System.Drawing.Color.Transparent;
            ultraLabel1.ForeColor = System.Drawing.SystemColors.ControlText;
            ultraLabel1.Location = new System.Drawing.Point(4, 4);
            ultraLabel1.Margin = new System.Windows.Forms.Padding(4);
            ultraLabel1.Name = "ultraLabel1";
            ultraLabel1.Size = new System.Drawing.Size(313, 32);
            ultraLabel1.TabIndex = 191;
            ultraLabel1.Text = "Tên chủ thể CTS:";
            // 
            // txtTenChuTheCTS
            // 
            txtTenChuTheCTS.AutoSize = false;
            txtTenChuTheCTS.Location = new System.Drawing.Point(325, 4);
            txtTenChuTheCTS.Margin = new System.Windows.Forms.Padding(4);
            txtTenChuTheCTS.Name = "txtTenChuTheCTS";
            txtTenChuTheCTS.ReadOnly = true;
            txtTenChuTheCTS.Size = new System.Drawing.Size(604, 32);
            txtTenChuTheCTS.TabIndex = 222;
            // 
            // ultraLabel2
            // 
            ultraLabel2.Anchor = AnchorStyles.None;
            ultraLabel2.Appearance = appearance10;
            ultraLabel2.BackColorInternal = System.Drawing.Color.Transparent;
            ultraLabel2.ForeColor = System.Drawing.SystemColors.ControlText;
            ultraLabel2.Location = new System.Drawing.Point(4, 44);
            ultraLabel2.Margin = new System.Windows.Forms.Padding(4);
            ultraLabel2.Name = "ultraLabel2";
            ultraLabel2.Size = new System.Drawing.Size(313, 32);
            ultraLabel2.TabIndex = 194;
            ultraLabel2.Text = "Tên tổ chức cấp CTS:";
            // 
            // txtTenToChucCKS
            // 
            txtTenToChucCKS.AutoSize = false;
            txtTenToChucCKS.Location = new System.Drawing.Point(325, 44);
            txtTenToChucCKS.Margin = new System.Windows.Forms.Padding(4);
            txtTenToChucCKS.Name = "txtTenToChucCKS";
            txtTenToChucCKS.ReadOnly = true;
            txtTenToChucCKS.Size = new System.Drawing.Size(604, 32);
            txtTenToChucCKS.TabIndex = 227;
            // 
            // ultraLabel3
            // 
            ultraLabel3.Anchor = AnchorStyles.None;
            ultraLabel3.Appearance = appearance11;
            ultraLabel3.BackColorInternal = System.Drawing.Color.Transparent;
            ultraLabel3.ForeColor = System.Drawing.SystemColors.ControlText;
            ultraLabel3.Location = new System.Drawing.Point(4, 84);
            ultraLabel3.Margin = new System.Windows.Forms.Padding(4);
            ultraLabel3.Name = "ultraLabel3";
            ultraLabel3.Size = new System.Drawing.Size(313, 32);
            ultraLabel3.TabIndex = 197;
            ultraLabel3.Text = "Số serial CTS:";
            // 
            // txtSoSerialCTS
            // 
            txtSoSerialCTS.AutoSize = false;
            txtSoSerialCTS.Location = new System.Drawing.Point(325, 84);
            txtSoSerialCTS.Margin = new System.Windows.Forms.Padding(4);
            txtSoSerialCTS.Name = "txtSoSerialCTS";
            txtSoSerialCTS.ReadOnly = true;
            txtSoSerialCTS.Size = new System.Drawing.Size(604, 32);
            txtSoSerialCTS.TabIndex = 226;
            // 
            // ultraLabel4
            // 
            ultraLabel4.Anchor = AnchorStyles.None;
            ultraLabel4.Appearance = appearance12;
            ultraLabel4.BackColorInternal = System.Drawing.Color.Transparent;
            ultraLabel4.ForeColor = System.Drawing.SystemColors.ControlText;
            ultraLabel4.Location = new System.Drawing.Point(4, 125);
            ultraLabel4.Margin = new System.Windows.Forms.Padding(4);
            ultraLabel4.Name = "ultraLabel4";
            ultraLabel4.Size = new System.Drawing.Size(313, 32);
            ultraLabel4.TabIndex = 201;
            ultraLabel4.Text = "Thời hạn hiệu lực:";
            // 
            // ultraLabel5
            // 
            ultraLabel5.Appearance = appearance13;
            ultraLabel5.Location = new System.Drawing.Point(325, 124);
            ultraLabel5.Margin = new System.Windows.Forms.Padding(4);
            ultraLabel5.Name = "ultraLabel5";
            ultraLabel5.Size = new System.Drawing.Size(141, 34);
            ultraLabel5.TabIndex = 211;
            ultraLabel5.Text = "Từ ngày:";
            // 
            // dtTuNgay
            // 
            dtTuNgay.AutoSize = false;
            dtTuNgay.Location = new System.Drawing.Point(474, 124);
            dtTuNgay.Margin = new System.Windows.Forms.Padding(4);
            dtTuNgay.Name = "dtTuNgay";
            dtTuNgay.ReadOnly = true;
            dtTuNgay.Size = new System.Drawing.Size(153, 32);
            dtTuNgay.TabIndex = 221;
            dtTuNgay.Value = null;
            // 
            // ultraLabel6
            // 
            ultraLabel6.Appearance = appearance14;
            ultraLabel6.Location = new System.Drawing.Point(635, 124);
            ultraLabel6.Margin = new System.Windows.Forms.Padding(4);
            ultraLabel6.Name = "ultraLabel6";
            ultraLabel6.Size = new System.Drawing.Size(144, 34);
            ultraLabel6.TabIndex = 211;
            ultraLabel6.Text = "Đến ngày:";
            // 
            // dtDenNgay
            // 
            dtDenNgay.AutoSize = false;
            dtDenNgay.Location = new System.Drawing.Point(787, 124);
            dtDenNgay.Margin = new System.Windows.Forms.Padding(4);
            dtDenNgay.Name = "dtDenNgay";
            dtDenNgay.ReadOnly = true;
            dtDenNgay.Size = new System.Drawing.Size(143, 32);
            dtDenNgay.TabIndex = 221;
            dtDenNgay.Value = null;
            // 
            // ultraLabel16
            // 
            ultraLabel16.Anchor = AnchorStyles.None;
            ultraLabel16.Appearance = appearance15;
            ultraLabel16.BackColorInternal = System.Drawing.Color.Transparent;
            ultraLabel16.ForeColor = System.Drawing.SystemColors.ControlText;
            ultraLabel16.Location = new System.Drawing.Point(4, 166);
            ultraLabel16.Margin = new System.Windows.Forms.Padding(4);
            ultraLabel16.Name = "ultraLabel16";
            ultraLabel16.Size = new System.Drawing.Size(313, 32);
            ultraLabel16.TabIndex = 210;
            ultraLabel16.Text = "Ngày đăng ký:";
            // 
            // dtNgayDangKy
            // 
            dtNgayDangKy.AutoSize = false;
            dtNgayDangKy.Location = new System.Drawing.Point(325, 166);
            dtNgayDangKy.Margin = new System.Windows.Forms.Padding(4);
            dtNgayDangKy.Name = "dtNgayDangKy";
            dtNgayDangKy.ReadOnly = true;
            dtNgayDangKy.Size = new System.Drawing.Size(141, 32);
            dtNgayDangKy.TabIndex = 228;
            dtNgayDangKy.Value = null;
            // 
            // ultraLabel18
            // 
            ultraLabel18.Anchor = AnchorStyles.None;
            ultraLabel18.Appearance = appearance16;
            ultraLabel18.BackColorInternal = System.Drawing.Color.Transparent;
            ultraLabel18.ForeColor = System.Drawing.SystemColors.ControlText;
            ultraLabel18.Location = new System.Drawing.Point(474, 166);
            ultraLabel18.Margin = new System.Windows.Forms.Padding(4);
            ultraLabel18.Name = "ultraLabel18";
            ultraLabel18.Size = new System.Drawing.Size(399, 32);
            ultraLabel18.TabIndex = 230;
            // 
            // ultraLabel7
            // 
            ultraLabel7.Anchor = AnchorStyles.None;
            ultraLabel7.Appearance = appearance17;
            ultraLabel7.BackColorInternal = System.Drawing.Color.Transparent;
            ultraLabel7.ForeColor = System.Drawing.SystemColors.ControlText;
            ultraLabel7.Location = new System.Drawing.Point(4, 206);
            ultraLabel7.Margin = new System.Windows.Forms.Padding(4);
            ultraLabel7.Name = "ultraLabel7";
            ultraLabel7.Size = new System.Drawing.Size(313, 32);
            ultraLabel7.TabIndex = 205;
            ultraLabel7.Text = "Email:";
            // 
            // txtEmail
            // 
            txtEmail.AutoSize = false;
            txtEmail.Location = new System.Drawing.Point(325, 206);
            txtEmail.Margin = new System.Windows.Forms.Padding(4);
            txtEmail.Name = "txtEmail";
            txtEmail.ReadOnly = true;
            txtEmail.Size = new System.Drawing.Size(604, 32);
            txtEmail.TabIndex = 225;
            // 
            // ultraLabel17
            // 
            ultraLabel17.Anchor = AnchorStyles.None;
            ultraLabel17.Appearance = appearance18;
            ultraLabel17.BackColorInternal = System.Drawing.Color.Transparent;
            ultraLabel17.ForeColor = System.Drawing.SystemColors.ControlText;
            ultraLabel17.Location = new System.Drawing.Point(4, 246);
            ultraLabel17.Margin = new System.Windows.Forms.Padding(4);
            ultraLabel17.Name = "ultraLabel17";
            ultraLabel17.Size = new System.Drawing.Size(313, 32);
            ultraLabel17.TabIndex = 208;
            ultraLabel17.Text = "Số điện thoại:";
            // 
            // makSoDienThoai
            // 
            makSoDienThoai.AutoSize = false;
            makSoDienThoai.Enabled = false;
            makSoDienThoai.Location = new System.Drawing.Point(325, 246);
            makSoDienThoai.Margin = new System.Windows.Forms.Padding(4);
            makSoDienThoai.Name = "makSoDienThoai";
            makSoDienThoai.ReadOnly = true;
            makSoDienThoai.Size = new System.Drawing.Size(604, 32);
            makSoDienThoai.TabIndex = 231;
            // 
            // ultraGroupBox3
            // 
            ultraGroupBox3.Controls.Add(flowLayoutPanel3);
            ultraGroupBox3.Dock = DockStyle.Top;
            ultraGroupBox3.Location = new System.Drawing.Point(0, 0);
            ultraGroupBox3.Margin = new System.Windows.Forms.Padding(4);
            ultraGroupBox3.Name = "ultraGroupBox3";
            ultraGroupBox3.Size = new System.Drawing.Size(995, 278);
            ultraGroupBox3.TabIndex = 225;
            ultraGroupBox3.Text = "Thông tin đơn vị";
            ultraGroupBox3.ViewStyle = GroupBoxViewStyle.Office2003;
            // 
            // flowLayoutPanel3
            // 
            flowLayoutPanel3.BackColor = System.Drawing.Color.Transparent;
            flowLayoutPanel3.Controls.Add(label7);
            flowLayoutPanel3.Controls.Add(txtTenCongTy);
            flowLayoutPanel3.Controls.Add(label17);
            flowLayoutPanel3.Controls.Add(txtMaDonVi);
            flowLayoutPanel3.Controls.Add(label9);
            flowLayoutPanel3.Controls.Add(txtMaSoThue);
            flowLayoutPanel3.Controls.Add(label12);
            flowLayoutPanel3.Controls.Add(txtCoQuanBHXHQuanLy);
            flowLayoutPanel3.Controls.Add(ultraLabel21);
            flowLayoutPanel3.Controls.Add(txtMaCQQL);
            flowLayoutPanel3.Controls.Add(ultraLabel19);
            flowLayoutPanel3.Controls.Add(txtAddress);
            flowLayoutPanel3.Location = new System.Drawing.Point(39, 39);
            flowLayoutPanel3.Margin = new System.Windows.Forms.Padding(4);
            flowLayoutPanel3.Name = "flowLayoutPanel3";
            flowLayoutPanel3.Size = new System.Drawing.Size(948, 218);
            flowLayoutPanel3.TabIndex = 215;
            // 
            // label7
            // 
            label7.Anchor = AnchorStyles.None;
            label7.Appearance = appearance19;
            label7.BackColorInternal = System.Drawing.Color.Transparent;
            label7.ForeColor = System.Drawing.SystemColors.ControlText;
            label7.Location = new System.Drawing.Point(4, 4);
            label7.Margin = new System.Windows.Forms.Padding(4);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(259, 32);
            label7.TabIndex = 191;
            label7.Text = "Tên đơn vị:";
            // 
            // txtTenCongTy
            // 
            txtTenCongTy.AutoSize = false;
            txtTenCongTy.Enabled = false;
            txtTenCongTy.Location = new System.Drawing.Point(271, 4);
            txtTenCongTy.Margin = new System.Windows.Forms.Padding(4);
            txtTenCongTy.Name = "txtTenCongTy";
            txtTenCongTy.Size = new System.Drawing.Size(659, 32);
            txtTenCongTy.TabIndex = 222;
            // 
            // label17
            // 
            label17.Anchor = AnchorStyles.None;
            label17.Appearance = appearance20;
            label17.BackColorInternal = System.Drawing.Color.Transparent;
            label17.ForeColor = System.Drawing.SystemColors.ControlText;
            label17.Location = new System.Drawing.Point(4, 44);
            label17.Margin = new System.Windows.Forms.Padding(4);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(259, 32);
            label17.TabIndex = 214;
            label17.Text = "Mã đơn vị:";
            // 
            // txtMaDonVi
            // 
            txtMaDonVi.AutoSize = false;
            txtMaDonVi.Enabled = false;
            txtMaDonVi.Location = new System.Drawing.Point(271, 44);
            txtMaDonVi.Margin = new System.Windows.Forms.Padding(4);
            txtMaDonVi.Name = "txtMaDonVi";
            txtMaDonVi.Size = new System.Drawing.Size(245, 32);
            txtMaDonVi.TabIndex = 232;
            // 
            // label9
            // 
            label9.Anchor = AnchorStyles.None;
            label9.Appearance = appearance21;
            label9.BackColorInternal = System.Drawing.Color.Transparent;
            label9.ForeColor = System.Drawing.SystemColors.ControlText;
            label9.Location = new System.Drawing.Point(524, 44);
            label9.Margin = new System.Windows.Forms.Padding(4);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(219, 32);
            label9.TabIndex = 194;
            label9.Text = "Mã số thuế:";
            // 
            // txtMaSoThue
            // 
            txtMaSoThue.AutoSize = false;
            txtMaSoThue.Enabled = false;
            txtMaSoThue.Location = new System.Drawing.Point(751, 44);
            txtMaSoThue.Margin = new System.Windows.Forms.Padding(4);
            txtMaSoThue.Name = "txtMaSoThue";
            txtMaSoThue.Size = new System.Drawing.Size(179, 32);
            txtMaSoThue.TabIndex = 231;
            // 
            // label12
            // 
            label12.Anchor = AnchorStyles.None;
            label12.Appearance = appearance22;
            label12.BackColorInternal = System.Drawing.Color.Transparent;
            label12.ForeColor = System.Drawing.SystemColors.ControlText;
            label12.Location = new System.Drawing.Point(4, 84);
            label12.Margin = new System.Windows.Forms.Padding(4);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(259, 32);
            label12.TabIndex = 197;
            label12.Text = "Cơ quan BHXH quản lý:";
            // 
            // txtCoQuanBHXHQuanLy
            // 
            txtCoQuanBHXHQuanLy.AutoSize = false;
            txtCoQuanBHXHQuanLy.Enabled = false;
            txtCoQuanBHXHQuanLy.Location = new System.Drawing.Point(271, 84);
            txtCoQuanBHXHQuanLy.Margin = new System.Windows.Forms.Padding(4);
            txtCoQuanBHXHQuanLy.Name = "txtCoQuanBHXHQuanLy";
            txtCoQuanBHXHQuanLy.Size = new System.Drawing.Size(245, 32);
            txtCoQuanBHXHQuanLy.TabIndex = 222;
            // 
            // ultraLabel21
            // 
            ultraLabel21.Anchor = AnchorStyles.None;
            ultraLabel21.Appearance = appearance23;
            ultraLabel21.BackColorInternal = System.Drawing.Color.Transparent;
            ultraLabel21.ForeColor = System.Drawing.SystemColors.ControlText;
            ultraLabel21.Location = new System.Drawing.Point(524, 84);
            ultraLabel21.Margin = new System.Windows.Forms.Padding(4);
            ultraLabel21.Name = "ultraLabel21";
            ultraLabel21.Size = new System.Drawing.Size(104, 32);
            ultraLabel21.TabIndex = 237;
            ultraLabel21.Text = "Mã cơ quan:";
            // 
            // txtMaCQQL
            // 
            txtMaCQQL.AutoSize = false;
            txtMaCQQL.Enabled = false;
            txtMaCQQL.Location = new System.Drawing.Point(636, 84);
            txtMaCQQL.Margin = new System.Windows.Forms.Padding(4);
            txtMaCQQL.Name = "txtMaCQQL";
            txtMaCQQL.Size = new System.Drawing.Size(293, 32);
            txtMaCQQL.TabIndex = 238;
            // 
            // ultraLabel19
            // 
            ultraLabel19.Anchor = AnchorStyles.None;
            ultraLabel19.Appearance = appearance24;
            ultraLabel19.BackColorInternal = System.Drawing.Color.Transparent;
            ultraLabel19.ForeColor = System.Drawing.SystemColors.ControlText;
            ultraLabel19.Location = new System.Drawing.Point(4, 124);
            ultraLabel19.Margin = new System.Windows.Forms.Padding(4);
            ultraLabel19.Name = "ultraLabel19";
            ultraLabel19.Size = new System.Drawing.Size(259, 32);
            ultraLabel19.TabIndex = 233;
            ultraLabel19.Text = "Địa chỉ:";
            // 
            // txtAddress
            // 
            txtAddress.AutoSize = false;
            txtAddress.Enabled = false;
            txtAddress.Location = new System.Drawing.Point(271, 124);
            txtAddress.Margin = new System.Windows.Forms.Padding(4);
            txtAddress.Name = "txtAddress";
            txtAddress.Size = new System.Drawing.Size(659, 32);
            txtAddress.TabIndex = 234;
            // 
            // ultraPanel2
            // 
            ultraPanel2.ClientArea.Controls.Add(btXemTruoc);
            ultraPanel2.ClientArea.Controls.Add(btLuu);
            ultraPanel2.ClientArea.Controls.Add(btDong);
            ultraPanel2.Dock = DockStyle.Bottom;
            ultraPanel2.Location = new System.Drawing.Point(0, 818);
            ultraPanel2.Margin = new System.Windows.Forms.Padding(4);
            ultraPanel2.Name = "ultraPanel2";
            ultraPanel2.Size = new System.Drawing.Size(1016, 66);
            ultraPanel2.TabIndex = 223;
            // 
            // btXemTruoc
            // 
            btXemTruoc.Enabled = false;
            btXemTruoc.Location = new System.Drawing.Point(15, 10);
            btXemTruoc.Margin = new System.Windows.Forms.Padding(4);
            btXemTruoc.Name = "btXemTruoc";
            btXemTruoc.Size = new System.Drawing.Size(207, 44);
            btXemTruoc.TabIndex = 1;
            btXemTruoc.Text = "Xem trước";
            btXemTruoc.Click += btXemTruoc_Click;
            // 
            // btLuu
            // 
            appearance25.Image = Properties.Resources.Floppy;
            btLuu.Appearance = appearance25;
            btLuu.Location = new System.Drawing.Point(232, 10);
            btLuu.Margin = new System.Windows.Forms.Padding(4);
            btLuu.Name = "btLuu";
            btLuu.Size = new System.Drawing.Size(115, 44);
            btLuu.TabIndex = 0;
            btLuu.Text = "Thay đổi";
            btLuu.Click += btLuu_Click;
            // 
            // btDong
            // 
            appearance26.Image = Properties.Resources.Error;
            btDong.Appearance = appearance26;
            btDong.Location = new System.Drawing.Point(357, 10);
            btDong.Margin = new System.Windows.Forms.Padding(4);
            btDong.Name = "btDong";
            btDong.Size = new System.Drawing.Size(115, 44);
            btDong.TabIndex = 0;
            btDong.Text = "Đóng";
            btDong.Click += btDong_Click;
            // 
            // reportManager1
            // 
            reportManager1.DataSources = new ObjectPointerCollection(new string[0], new object[0]);
            reportManager1.OwnerForm = this;
            reportManager1.Reports.AddRange(new ReportSlot[] { rptDangKy });
            // 
            // rptDangKy
            // 
            rptDangKy.FilePath = "";
            rptDangKy.ReportName = "";
            rptDangKy.ReportScriptType = typeof(ReportScriptBase);
            // 
            // excelExportFilter1
            // 
            excelExportFilter1.ExportInLargePage = true;
            excelExportFilter1.ExportInOnePage = true;
            excelExportFilter1.ExportWithoutPageDelimeters = true;
            excelExportFilter1.ExtraParameters = extraParameters1;
            // 
            // FDangKySDThayDoi
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1016, 884);
            Margin = new System.Windows.Forms.Padding(4);
            Name = "FDangKySDThayDoi";
            Text = "Thay đổi thông tin sử dụng phương thức giao dịch điện tử";
            FrmControlMau_Fill_Panel.ClientArea.ResumeLayout(false);
            FrmControlMau_Fill_Panel.ResumeLayout(false);
            ultraPanel1.ClientArea.ResumeLayout(false);
            ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)ultraGroupBox1).EndInit();
            ultraGroupBox1.ResumeLayout(false);
            flowLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)txtTenChuTheCTSLoad).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtTenToChucCKSLoad).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtSoSerialCTSLoad).EndInit();
            ((System.ComponentModel.ISupportInitialize)dtTuNgayLoad).EndInit();
            ((System.ComponentModel.ISupportInitialize)dtDenNgayLoad).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtEmailLoad).EndInit();
            ((System.ComponentModel.ISupportInitialize)makSoDienThoaiLoad).EndInit();
            ((System.ComponentModel.ISupportInitialize)ultraGroupBox2).EndInit();
            ultraGroupBox2.ResumeLayout(false);
            flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)txtTenChuTheCTS).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtTenToChucCKS).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtSoSerialCTS).EndInit();
            ((System.ComponentModel.ISupportInitialize)dtTuNgay).EndInit();
            ((System.ComponentModel.ISupportInitialize)dtDenNgay).EndInit();
            ((System.ComponentModel.ISupportInitialize)dtNgayDangKy).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtEmail).EndInit();
            ((System.ComponentModel.ISupportInitialize)makSoDienThoai).EndInit();
            ((System.ComponentModel.ISupportInitialize)ultraGroupBox3).EndInit();
            ultraGroupBox3.ResumeLayout(false);
            flowLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)txtTenCongTy).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtMaDonVi).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtMaSoThue).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtCoQuanBHXHQuanLy).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtMaCQQL).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtAddress).EndInit();
            ultraPanel2.ClientArea.ResumeLayout(false);
            ultraPanel2.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
