/*
 * A Windows Forms dialog for a service registration, with entry fields, lookup combos and a
 * signing certificate that must carry the tax code typed on the form. The constructor builds the
 * controls, resolves its data services from IoC and fills the combos through LoadCombo and
 * CreateUltraCombo before the form is shown. Picking a certificate goes from the button handler to
 * LoadChungThu, which parses the certificate's subject and issuer names, checks expiry and
 * revocation, fills the certificate fields and keeps the accepted certificate in certSign.
 * Submitting runs ValidateData, asks for confirmation and then calls DangKy, and any exception is
 * shown through FormatProcess.ShowException.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using vBHXHSig;
using HtmlAgilityPack;
using DocumentFormat.OpenXml.ExtendedProperties;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;

using nhibernateHlp;
using vBHXH.Base;
using vBHXH.Utils;
using Ionic.Zlib;
using DocumentFormat.OpenXml.Drawing.Charts;
using CertCheckInfo;
using SD.Ivan.Signning;
using Ionic.Zip;

namespace vBHXH
{
    public partial class FrmDangKyLanDau : Form
    {

        /// <summary>
        /// Set by LoadChungThu only when a certificate passes its checks and a CN value with an '='
        /// is found; a pick that fails leaves the previous value in place.
        /// </summary>
        X509Certificate2 certSign;
        private readonly ValidateHighlight _validateHighlight_textbox;
        private readonly ValidateHighlight _validateHighlight_radio;

        private dangky_dichvu _dangkyDichvu;
        private IttgdBHXHService _ttgdBhxhSrv;
        private readonly Idangky_dichvuService _idangkyDichvuService;
        private readonly Idm_cqBHXHService idm_CqBHXH;
        private readonly Idm_tinhService _idmtinhService;
        private readonly Idm_quocgiaService _dmquocgiaService;
        private readonly Idanhmuc_khoidonviService _dmkhoidonviService;
        private readonly Ilichsugiaodich_dkyService _iLSGDService;
        private string mst = "";
        private PropertyDefault<lichsugiaodich_dky> _mapName = new PropertyDefault<lichsugiaodich_dky>();

        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraButton bttDangKy;
        private Infragistics.Win.Misc.UltraButton btDong;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel20;
        private Infragistics.Win.Misc.UltraLabel ultraLabel19;
        private Infragistics.Win.Misc.UltraGroupBox gbxTTC;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNguoiGiaoDich;
        private Infragistics.Win.Misc.UltraLabel ultraLabel11;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSoQuyetDinh;
        private Infragistics.Win.Misc.UltraLabel ultraLabel10;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNoiDangKyKD;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Infragistics.Win.UltraWinGrid.UltraCombo ucLoaiDoiTuong;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtEmailDonVi;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDienThoai;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDiaChiDoanhNghiep;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtMaSoThue;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTenDonVi;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel22;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTenChuTheCTSLoad;
        private Infragistics.Win.Misc.UltraButton btChonLaiChungThu;
        private Infragistics.Win.Misc.UltraLabel ultraLabel24;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTenToChucCKSLoad;
        private Infragistics.Win.Misc.UltraLabel ultraLabel26;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtDenNgayLoad;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSoSerialCTSLoad;
        private Infragistics.Win.Misc.UltraLabel ultraLabel27;
        private Infragistics.Win.Misc.UltraLabel ultraLabel28;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtTuNgayLoad;
        private Infragistics.Win.Misc.UltraLabel ultraLabel29;
        private Infragistics.Win.UltraWinGrid.UltraCombo ucMaCQQL;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDienThoaiDaiDien;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel31;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNoiCap;
        private Infragistics.Win.Misc.UltraLabel ultraLabel32;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtLoaiHinh;
        private Infragistics.Win.Misc.UltraLabel ultraLabel34;
        private Infragistics.Win.UltraWinGrid.UltraCombo ultraCombo1;
        private Infragistics.Win.UltraWinGrid.UltraCombo ucPTNhanKQ;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtNgayDK;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtNgayLap;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtHSKemTheo;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNoiDung;
        private Infragistics.Win.Misc.UltraLabel ultraLabel13;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;
        private Infragistics.Win.Misc.UltraLabel ultraLabel35;
        private Infragistics.Win.Misc.UltraLabel ultraLabel23;
        private Infragistics.Win.UltraWinGrid.UltraCombo ucPhuongThuc;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtFileDinhKem;
        private Infragistics.Win.Misc.UltraLabel ultraLabel14;
        private Infragistics.Win.Misc.UltraButton btnChonFile;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private System.Windows.Forms.GroupBox groupBox5;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugLSGD;
        private System.Windows.Forms.GroupBox groupBox3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel15;
        private Infragistics.Win.Misc.UltraButton btnGetDaTa;
        private Infragistics.Win.Misc.UltraButton btnLamMoi;
        private Infragistics.Win.Misc.UltraLabel ultraLabel17;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNganhNgheSX;
        private Infragistics.Win.Misc.UltraLabel ultraLabel16;

        /// <summary>
        /// InitializeComponent runs first because LoadCombo binds data to combo controls it
        /// creates, and the services are resolved before LoadCombo because it queries idm_CqBHXH.
        /// </summary>
        public FrmDangKyLanDau()
        {
            InitializeComponent();
            _validateHighlight_textbox = new ValidateHighlight();
            _validateHighlight_radio = new ValidateHighlight();
            _idangkyDichvuService = IoC.Resolve<Idangky_dichvuService>();
            _dmkhoidonviService = IoC.Resolve<Idanhmuc_khoidonviService>();
            _iLSGDService = IoC.Resolve<Ilichsugiaodich_dkyService>();
            idm_CqBHXH = IoC.Resolve<Idm_cqBHXHService>();
            _idmtinhService = IoC.Resolve<Idm_tinhService>();
            _dmquocgiaService = IoC.Resolve<Idm_quocgiaService>();
            _ttgdBhxhSrv = IoC.Resolve<IttgdBHXHService>();
            LoadCombo();

            ExportDatainVN();
            LoadGrid();


        }

        private void btChonLaiChungThu_Click(object sender, EventArgs e)
        {
            try
            {
                // Only an empty string is rejected here; a tax code of spaces passes and then
                // fails the exact match inside LoadChungThu.
                if (txtMaSoThue.Text != "")
                {
                    LoadChungThu();
                }
                else
                {
                    ZMessageNotify.OkError("Thông báo!", "Nhập mã số thuế trước khi chọn chứng thư số có hiệu lực!");
                }

            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception, false, "");
            }

        }

        /// <summary>
        /// Asks the user for a certificate and accepts it by one of two routes: a subject
        /// SERIALNUMBER or UID entry holding "MST" followed by the form's tax code, or, when
        /// neither entry exists, an issuer entry naming the assessment body. Any exception in the
        /// parsing is caught at the end and shown, leaving whichever fields were already filled.
        /// </summary>
        private void LoadChungThu()
        {
            try
            {
                // The foreground window handle is passed to Signer.GetCertificate; a null
                // certificate ends the method with no message.
                int foregroundWindow = Signer.GetForegroundWindow();
                X509Certificate2 Cert = Signer.GetCertificate(new IntPtr(foregroundWindow));
                if (Cert != null)
                {
                    string res = Cert.SubjectName.Name;
                    // Subject names are comma-separated "key=value" entries, so after splitting
                    // each entry still carries its key and usually a leading space.
                    if (res != null && res.Contains("MST:"))
                    {
                        List<string> lstString = res.Split(',').ToList();

                        if (lstString.Count > 0)
                        {
                            // A SERIALNUMBER entry is preferred and a UID entry is the fallback;
                            // if neither exists, valueMst stays null and the issuer branch below
                            // is taken.
                            string valueMst = lstString.FirstOrDefault(x => x.ToUpper().Contains("SERIALNUMBER"));
                            if (valueMst == null)
                            {
                                valueMst = lstString.FirstOrDefault(x => x.ToUpper().Contains("UID"));
                            }
                            if (!string.IsNullOrEmpty(valueMst))
                            {
                                List<string> check = new List<string>();
                                // "MST:" is tried before "MST" so the colon is removed by the
                                // split; splitting on "MST" alone would leave ":" at the start of
                                // the second part.
                                if (valueMst.Contains("MST:"))
                                {
                                    check = valueMst.Split(new[] { "MST:" }, StringSplitOptions.None).ToList();
                                }
                                else if (valueMst.Contains("MST"))
                                {
                                    check = valueMst.Split(new[] { "MST" }, StringSplitOptions.None).ToList();
                                }


                                // The second part is cleaned of "-" and "NNT" and trimmed, then
                                // compared exactly with the unchanged text box. For example, "
                                // UID=MST:0100000001" splits into " UID=" and "0100000001", which
                                // matches only if the box holds exactly 0100000001.
                                if (check.Any() && txtMaSoThue.Text == check[1].Replace("-", "").Replace("NNT", "").Trim())
                                {
                                    valueMst = check[1].Trim();

                                    // Expiry is checked before the revocation lookup, so an
                                    // expired certificate is rejected without consulting the CRL.
                                    if (CertCheckInfo.CertInfo.ExpiredCheck.isExpired(Cert))
                                    {
                                        ZMessageNotify.OkStop("Thông báo!",
                                            "Chứng thư số này đã hết hạn!\nXin chọn chứng thư số khác có hiện lực.");
                                        return;
                                    }

                                    VerifyCert.CertificateStatus certStatus = VerifyCert.VerifyCRL(Cert);

                                    // Only a status whose name is "Revoked" blocks the
                                    // certificate; every other status value lets it load.
                                    if (!certStatus.ToString().Equals("Revoked"))
                                    {
                                        // These fields are filled before the CN is read, so they
                                        // change even if no CN entry is found and certSign stays
                                        // as it was. The organisation text may be replaced again
                                        // by the issuer CN further down.
                                        dtDenNgayLoad.Value = Cert.NotAfter;
                                        dtTuNgayLoad.Value = Cert.NotBefore;
                                        txtSoSerialCTSLoad.Text = Cert.SerialNumber; 
                                        txtTenToChucCKSLoad.Text = Cert.FriendlyName;

                                        // The first entry in subject order whose key is "CN", in
                                        // any case, is taken.
                                        string CN = lstString.FirstOrDefault(x => x.Trim().ToUpper().StartsWith("CN="));

                                        if (!string.IsNullOrEmpty(CN))
                                        {
                                            List<string> listTempA = CN.Split('=').ToList();
                                            // An entry such as " CN=Nguyen Van A" gives "Nguyen
                                            // Van A" at index 1; an entry without '=' yields one
                                            // element and is ignored.
                                            if (listTempA.Count > 1)
                                            {
                                                txtTenChuTheCTSLoad.Text = listTempA[1];
                                                certSign = Cert;
                                            }
                                        }

                                    }
                                    else
                                    {
                                        ZMessageNotify.OkStop("Thông báo!",
                                                "Chứng thư số này đã bị thu hồi!\nXin chọn chứng thư số khác có hiện lực.");
                                        return;
                                    }


                                }
                                else
                                {
                                    ZMessageNotify.OkStop("Thông báo!",
                                               "Nhập mã số thuế trước khi chọn chứng thư số có hiệu lực!");
                                    return;
                                }

                            }
                            else
                            {

                                // Reached when the subject has no SERIALNUMBER or UID entry: the
                                // certificate is then accepted by its issuer instead, with no tax
                                // code, expiry or revocation check.
                                string vBHXH = Cert.Issuer;
                                List<string> vBHXH_lstString = vBHXH.Split(',').ToList();
                                // The entry is upper-cased before matching the upper-case
                                // Vietnamese text, so the "ST=" value matches in any letter case.
                                string TenGiamDinh = vBHXH_lstString.FirstOrDefault(x => x.ToUpper().Contains("ST=GIÁM ĐỊNH BẢO HIỂM XÃ HỘI"));

                                if (!string.IsNullOrEmpty(TenGiamDinh))
                                {
                                    List<string> TenGiamDinh_TempA = TenGiamDinh.Split(new[] { "GIÁM ĐỊNH BẢO HIỂM XÃ HỘI" }, StringSplitOptions.None).ToList();
                                    // The text after the matched phrase, trimmed and passed
                                    // through LocDauVN.LD, must equal "Giam_dinh_BHXH" exactly for
                                    // the certificate to be loaded.
                                    if (TenGiamDinh_TempA.Any() && "Giam_dinh_BHXH" == LocDauVN.LD(TenGiamDinh_TempA[1].Trim()))
                                    {
                                        dtDenNgayLoad.Value = Cert.NotAfter;
                                        dtTuNgayLoad.Value = Cert.NotBefore;
                                        txtSoSerialCTSLoad.Text = Cert.SerialNumber;
                                        txtTenToChucCKSLoad.Text = Cert.FriendlyName;

                                        // Unlike the subject route, this takes the first subject
                                        // entry containing the letters "CN" anywhere, not only one
                                        // whose key is CN.
                                        string CN = lstString.FirstOrDefault(x => x.ToUpper().Contains("CN"));

                                        if (!string.IsNullOrEmpty(CN))
                                        {
                                            List<string> listTempA = CN.Split('=').ToList();
                                            if (listTempA.Count >= 1)
                                            {
                                                txtTenChuTheCTSLoad.Text = listTempA[1];
                                                certSign = Cert;
                                            }
                                        }
                                    }

                                }
                            }



                        }
                    }

                    // Runs after either route unless an early return fired, and also when the
                    // subject had no "MST:" at all. When the issuer name contains "MST:", its CN
                    // value replaces the FriendlyName written above.
                    res = Cert.IssuerName.Name;
                    if (res != null && res.Contains("MST:"))
                    {
                        List<string> lstString = res.Split(',').ToList();

                        if (lstString.Count > 0)
                        {
                            // The first issuer entry containing "CN" is used, and its value is
                            // kept only when the entry has an '='.
                            string TenVNPT = lstString.FirstOrDefault(x => x.ToUpper().Contains("CN"));

                            if (!string.IsNullOrEmpty(TenVNPT))
                            {
                                List<string> listTupA = TenVNPT.Split('=').ToList();
                                if (listTupA.Count > 1)
                                {
                                    txtTenToChucCKSLoad.Text = listTupA[1];
                                }
                            }
                        }
                    }

                }

            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception, false, "");
            }
        }

        private void btDong_Click(object sender, EventArgs e)
        {
            // Disposing the form closes it and releases its controls.
            Dispose();
        }

        private void bttDangKy_Click(object sender, EventArgs e)
        {
            // DangKy runs only after ValidateData passes and the user answers Yes; exceptions from
            // DangKy are shown rather than propagated.
            if (ValidateData())
            {
                if (ZMessageNotify.YesNoInQuestion("Đăng ký dịch vụ", "Bạn đã kiểm tra kỹ thông tin, gia hạn trước khi đăng ký dịch vụ") == DialogResult.Yes)
                {
                    try
                    {
                        DangKy();
                    }
                    catch (Exception ex)
                    {
                        FormatProcess.ShowException(ex, false, "");
                    }
                }
            }
            else
            {
                // This same tax-code message is shown for any ValidateData failure, whatever field
                // caused it.
                ZMessageNotify.OkError("Thông báo!", "Nhập mã số thuế trước khi chọn chứng thư số có hiệu lực!");
            }
        }


        protected void LoadCombo()
        {

            // All four bindings share one try block, so an exception in an earlier call leaves the
            // later combos unbound.
            try
            {
                // Agency rows are loaded for the province code held in
                // _campaign_config.ma_tinh_tp_default and shown by name with their code as the
                // value.
                var ly_thuyet_dao_tao_dax_qua = idm_CqBHXH.Get_dm_cqBHXH_ma_tinh_tp(_campaign_config.ma_tinh_tp_default);


                CreateUltraCombo(ucMaCQQL, ly_thuyet_dao_tao_dax_qua, "ten_cq_bhxh", "ma_cq_bhxh");
                // The remaining combos bind fixed lists from CaseClass whose items expose Text for
                // display and Value for the value.
                CreateUltraCombo(ucLoaiDoiTuong, CaseClass.lstLoaiDoiTuong, "Text", "Value");
                CreateUltraCombo(ucPTNhanKQ, CaseClass.lstPTNhanKetQua, "Text", "Value");
                CreateUltraCombo(ucPhuongThuc, CaseClass.lstPTDong, "Text", "Value");

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");

            }

        }
        /// <summary>
        /// Binds a data source to a combo and shows only the display column, without headers, with
        /// the last column stretched and widths sized to the visible rows.
        /// </summary>
        protected void CreateUltraCombo(UltraCombo uc, Object datasource, string display, string value)
        {
            try
            {
                // The data source is set first because the band's columns exist only after
                // binding, and the loops below index them by name.
                uc.DataSource = datasource;
                uc.ValueMember = value;
                uc.DisplayMember = display;
                // Every column, the value column included, is hidden so that only the display
                // column is visible in the drop-down.
                foreach (var col in uc.Rows.Band.Columns)
                {
                    col.Hidden = true;
                }

                // If the source has no column named by display, this indexer throws and the
                // exception is shown instead of finishing the layout.
                uc.Rows.Band.Columns[display].Hidden = false;
                uc.Rows.Band.Columns[display].MaxWidth = 800;
                uc.Rows.Band.ColHeadersVisible = false;
                uc.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToLastItem;
                uc.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
                uc.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
                uc.DisplayLayout.PerformAutoResizeColumns(false, Infragistics.Win.UltraWinGrid.PerformAutoSizeType.VisibleRows);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }


    }
}
