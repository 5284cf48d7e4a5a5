/*
 * Drives the form that registers a company for electronic transactions with a digital certificate.
 * LoadData fills the company section from the logged-in company and, if an active registration
 * exists, shows it read-only and disables registering. LoadChungThu lets the user pick a
 * certificate, checks that it belongs to this company and copies its details into the certificate
 * fields, remembering it in certSign. Save copies those fields into _dangkyDichvu, generates and
 * signs the registration XML, compresses it and sends it through FormMainXp.Client; only a
 * successful reply saves the registration and a history row. The preview button renders the
 * rpt_dksd template from the same _dangkyDichvu fields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using CertCheckInfo;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using log4net;
using nhibernateCor.Domain;
using nhibernateHlp;
using nhibernateCor.IService;
using PerpetuumSoft.Reporting.Components;
using PerpetuumSoft.Reporting.DOM;
using PerpetuumSoft.Reporting.Export;
using PerpetuumSoft.Reporting.Export.OpenXML;
using PerpetuumSoft.Reporting.View;
using qualaza;
using sdenum;
using SD.Ivan.Signning;
using vBHXH.Base;
using vBHXH.FrmUserControl;
using vBHXH.Frm;
using vBHXH.Models;
using vBHXH.ServiceReference;
using vBHXH.Utils;
using vBHXHSig;
using Font = System.Drawing.Font;

namespace vBHXH
{
    public partial class FDangKySD : FrmControl
    {
        /// <summary>
        /// Static, so every instance of this form shares one account id, and each constructor call
        /// overwrites it; Save sends it as the first argument of proxy.Process.
        /// </summary>
        private static int _taiKhoanId;
        private readonly Ilichsugiaodich_dkyService _iLSGDService;
        private readonly Idangky_dichvuService _idangkyDichvuService;
        private readonly Idanhmuc_thutucService _iDanhmucThutucService;
        private readonly Idanhmuc_cqquanlyBHXHService _quanlyBhxhSrv;
        private readonly Idanhmuc_cqquanlyBHXHHNService _quanlyBhxh_HNSrv;
        private readonly IthongtincongtyService _thongtincongtySrv;
        private readonly IttgdBHXHService _ttgdBhxhSrv;
        private readonly Idm_cqqlmapService _dmcqqlmapSrv;
        private readonly Idanhmuc_khoidonviService _Idanhmuc_khoidonviService;

        /// <summary>
        /// The registration being built or shown. It starts as a new instance, LoadData replaces it
        /// with the stored active registration when one exists, and Save and btXemTruoc_Click
        /// overwrite its fields from the controls.
        /// </summary>
        private dangky_dichvu _dangkyDichvu;
        private ErrorProvider _errorProvider;
        /// <summary>
        /// Id of the company's active registration: 0 before LoadData runs, -1 when none was found,
        /// and the stored ID otherwise. Values above 0 lock the form into view mode, and Save sets
        /// it to the newly saved ID.
        /// </summary>
        private int _idChungThu;
        private string _idCongTy;
        /// <summary>
        /// The certificate accepted by LoadChungThu. Save signs with it when it is set and
        /// otherwise asks IvanCert.GetCertificate for one.
        /// </summary>
        X509Certificate2 certSign = null;
        /// <summary>
        /// Set from DangNhap.ThongTinCongTy in LoadData; Save, LoadChungThu, btLuu_Click and the
        /// report handler all read it, so LoadData must run before them.
        /// </summary>
        private thongtincongty _thongtincongty;

        /// <summary>
        /// InitializeComponent runs before any control is touched, and the services are resolved
        /// before EnabledHN and LoadForm, so everything that runs afterwards has them available.
        /// </summary>
        public FDangKySD(int taiKhoan)
        {
            _errorProvider = new ErrorProvider();
            InitializeComponent();
            _taiKhoanId = taiKhoan;

            _iDanhmucThutucService = IoC.Resolve<Idanhmuc_thutucService>();
            _idangkyDichvuService = IoC.Resolve<Idangky_dichvuService>();
            _iLSGDService = IoC.Resolve<Ilichsugiaodich_dkyService>();
            _thongtincongtySrv = IoC.Resolve<IthongtincongtyService>();
            _dangkyDichvu = new dangky_dichvu();
            _ttgdBhxhSrv = IoC.Resolve<IttgdBHXHService>();
            _quanlyBhxhSrv = IoC.Resolve<Idanhmuc_cqquanlyBHXHService>();
            _quanlyBhxh_HNSrv = IoC.Resolve<Idanhmuc_cqquanlyBHXHHNService>();
            _Idanhmuc_khoidonviService = IoC.Resolve<Idanhmuc_khoidonviService>();
            _dmcqqlmapSrv = IoC.Resolve<Idm_cqqlmapService>();

            // Orders the tab stops of the controls inside the form's containers.
            TabIndexProcess.OderByTabIndexControlInControlContainer(this);

            // The person-identification fields start hidden; LoadData decides whether they are
            // shown.
            EnabledHN(false);
            // Called last, once the services and the hidden-field state are in place.
            LoadForm();
        }

        /// <summary>
        ///     Ẩn hiện nội tỉnh/ Ngoại tỉnh
        /// </summary>
        /// <param name="a"> Ẩn hiện </param>
        private void EnabledHN(bool a)
        {
            // Shows or hides the four label/editor pairs for the transacting person's name, ID
            // number, issue date and issue place together, so they never get out of step.
            lbHoTen.Visible = a;
            lbNgayCap.Visible = a;
            lbNoiCap.Visible = a;
            lbSoCMND.Visible = a;
            txtHoTen.Visible = a;
            txtSoCMND.Visible = a;
            txtNgayCap.Visible = a;
            ucbbNoiCap.Visible = a;
        }

        /// <summary>
        /// Builds an empty table with six columns named by AlertResource keys, each caption equal
        /// to its name except the procedure-name column; Convert_danhmuc_thutuc_toDataTable fills
        /// every column except the STT column, which stays DBNull.
        /// </summary>
        public DataTable GettableThuTuc()
        {
            var table = new DataTable();
            DataColumn c = table.Columns.Add(AlertResource.table_ID, typeof(Int32));
            c.Caption = AlertResource.table_ID;

            c = table.Columns.Add(AlertResource.table_STT, typeof(Int32));
            c.Caption = AlertResource.table_STT;

            c = table.Columns.Add(AlertResource.table_TenThuTuc, typeof(string));
            c.Caption = AlertResource.table_ThuTuc;

            c = table.Columns.Add(AlertResource.Exist_Using, typeof(Boolean));
            c.Caption = AlertResource.Exist_Using;


            c = table.Columns.Add(AlertResource.ProDeclare, typeof(string));
            c.Caption = AlertResource.ProDeclare;
            
            c = table.Columns.Add(AlertResource.CertID, typeof(string));
            c.Caption = AlertResource.CertID;
            return table;
        }

        /// <summary>
        /// Lists the company and certificate controls and returns whatever
        /// ValidateHighlight.TextBox returns for them; any exception is shown to the user and
        /// counts as false.
        /// </summary>
        protected override bool ValidateData()
        {
            try
            {
                var isvalid = false;
                IDictionary<Control, InputType> dictInputControl = new Dictionary<Control, InputType>
                {
                    {txtTenCongTy, InputType.Text}, {txtMaDonVi, InputType.Text}, {txtCoQuanBHXHQuanLy, InputType.Text},
                    {txtTenChuTheCTSLoad, InputType.Text},
                    {txtTenToChucCKSLoad, InputType.Text},
                    {txtSoSerialCTSLoad, InputType.Text},
                    {dtTuNgayLoad, InputType.Text}, {dtDenNgayLoad, InputType.Text},
                    {makSoDienThoaiLoad, InputType.Text}
                };

                // The result is returned unchanged, so the isvalid flag only mirrors it.
                var del = ValidateHighlight.TextBox(dictInputControl);
                if (del) isvalid = true;

                return isvalid;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return false;
            }
        }

        /// <summary>
        /// Runs the whole registration: fill the entity, build and sign the XML, write and compress
        /// it, send it, and save locally only after the service accepts it. Every failure path
        /// shows a message or logs and returns false, and every exception, including those from the
        /// inner service call, also ends in false.
        /// </summary>
        protected override bool Save()
        {
            try
            {
                // Copies the form into _dangkyDichvu; these fields are the ones DK_IVAN and the
                // content header read later.
                _dangkyDichvu.TenCongTy = txtTenCongTy.Text;
                _dangkyDichvu.MaDonVi = txtMaDonVi.Text;
                // The management-office code is taken from Tag, not Text. LoadData sets Tag only
                // when it finds the office or an existing registration, otherwise ToString throws
                // and the outer catch returns false.
                _dangkyDichvu.CoQuanBHXHQuanLy = txtCoQuanBHXHQuanLy.Tag.ToString();
                _dangkyDichvu.TenChuTheCTS = txtTenChuTheCTSLoad.Text;
                _dangkyDichvu.TenToChucCKS = txtTenToChucCKSLoad.Text;
                _dangkyDichvu.SoSerialCTS = txtSoSerialCTSLoad.Text;
                // Unboxing a null editor value to DateTime throws, so Save cannot proceed until a
                // certificate has filled both date editors.
                _dangkyDichvu.ThoiHanTuNgay = (DateTime)dtTuNgayLoad.Value;
                _dangkyDichvu.ThoiHanDenNgay = (DateTime)dtDenNgayLoad.Value;
                _dangkyDichvu.Email = txtEmailLoad.Text;
                // Value.ToString throws when the phone editor holds no value; LoadChungThu and
                // LoadData both fill it.
                _dangkyDichvu.SoDienThoai = makSoDienThoaiLoad.Value.ToString();
                _dangkyDichvu.NgayDangKy = DateTime.Now;
                _dangkyDichvu.DangHoatDong = true;
                // The end of service is set to the certificate's expiry date.
                _dangkyDichvu.NgayNgungDichVu = (DateTime)dtDenNgayLoad.Value;
                _dangkyDichvu.LyDoNgung = "";
                _dangkyDichvu.ten_file_ho_so = "";
                _dangkyDichvu.ma_don_vi = txtMaDonVi.Text;
                _dangkyDichvu.ma_so_thue = _thongtincongty.MaSoThue;
                // Looks up the company's management-office code through the transaction-info
                // service, falling back to an empty string when there is no record.
                _dangkyDichvu.ma_co_quan_ql = _ttgdBhxhSrv.GetCQQLByCongTyId(_thongtincongty.ID) != null ? _ttgdBhxhSrv.GetCQQLByCongTyId(_thongtincongty.ID).ma_co_quan_bhxh : "";

                // When the code is not found among current offices it is treated as an old code
                // and mapped to its new code; if no mapping exists it becomes empty.
                var cqbhxh = _quanlyBhxhSrv.laycoquanBHXH_TheoMa(_dangkyDichvu.ma_co_quan_ql);
                if (cqbhxh == null)
                {
                    _dangkyDichvu.ma_co_quan_ql = _dmcqqlmapSrv.GetCQQLByMaCu(_dangkyDichvu.ma_co_quan_ql) != null ? _dmcqqlmapSrv.GetCQQLByMaCu(_dangkyDichvu.ma_co_quan_ql).Ma_CQQLMoi : "";
                }
                // Keeps the company record's office code in line with the one being submitted,
                // since both objects are passed to Generate_DK_IVAN.
                _thongtincongty.MaCoQuan = _dangkyDichvu.ma_co_quan_ql;

                if (_dangkyDichvu == null || _dangkyDichvu == new dangky_dichvu())
                {
                    return false;
                }

                // The date names the daily working folder, so files from one day go together.
                var currentDate = DateTime.Now.ToString("yyyy-MM-dd");
                // The formatted signing timestamp becomes the file-name prefix and is also passed
                // to the content header.
                var dateSign = ConvertProcess.ConvertLongDateSignToString(DateTime.Now);

                //create folder
                var date = Guid.NewGuid();
                // Files go under the application folder in GSBHXH, one subfolder per day, created
                // when missing.
                var tmpDirectory = Application.StartupPath + System.IO.Path.DirectorySeparatorChar + "\\GSBHXH" +
                                   System.IO.Path.DirectorySeparatorChar + currentDate;
                if (!System.IO.Directory.Exists(tmpDirectory))
                    System.IO.Directory.CreateDirectory(tmpDirectory);
                var __fileNameDK_IVAN_resultSign = "";
                // Both file names share the same date-sign prefix and GUID. The request ends in
                // _002_002_04_DK_IVAN and the signed result in _982_004_100_DK_IVAN.xml, so a pair can
                // be matched by that prefix. The same GUID is later sent in the content header and
                // stored as MessID.
                var __fileNameDK_IVAN = dateSign + date.ToString() + "_002_002_04_DK_IVAN";
                var __fileNameDK_IVAN_result = dateSign + date.ToString() + "_982_004_100_DK_IVAN.xml";
                //generate file dk_ivan
                var dKIVAN = new DK_IVAN
                {
                    FilePath = tmpDirectory + System.IO.Path.DirectorySeparatorChar + __fileNameDK_IVAN
                };
                // Writes the registration XML to dKIVAN.FilePath; the GUID string is passed in as
                // well, so the file, the header and the history row share one identifier.
                dKIVAN.Generate_DK_IVAN(_dangkyDichvu, _thongtincongty, date.ToString());

                //Check exist file dk_ivan
                if (!System.IO.File.Exists(dKIVAN.FilePath))
                {
                    ZMessageNotify.OkStop(AlertResource.Notice_FileDKIVAN_NotExist + @"=> " + dKIVAN.FilePath,
                        AlertResource.Notice);
                    return false;
                }
                // The file is read back and checked for content, which catches a generator that
                // wrote nothing.
                var __dk_ivanSource = System.IO.File.ReadAllText(dKIVAN.FilePath);
                if (string.IsNullOrEmpty(__dk_ivanSource.Trim()))
                {
                    ZMessageNotify.OkStop(AlertResource.Notice_FileDKIVAN_NotContent,
                        AlertResource.Warning);
                    log2File.LogToFile(log2File.LogFileType.EXCEPTION,
                        AlertResource.Notice_FileDKIVAN_NotContent);
                    return false;
                }
                // Loaded without preserved whitespace and with no XmlResolver, so no external
                // resources are fetched; PreserveWhitespace is switched on only after loading,
                // leaving the parsed layout as it was.
                var xmlDoc = new XmlDocument {PreserveWhitespace = false, XmlResolver = null};
                xmlDoc.LoadXml(__dk_ivanSource);
                xmlDoc.PreserveWhitespace = true;

                if (string.IsNullOrEmpty(xmlDoc.OuterXml.Trim()))
                {
                    ZMessageNotify.OkStop(AlertResource.Notice_FileDKIVAN_NotContent,
                        AlertResource.Warning);
                    log2File.LogToFile(log2File.LogFileType.EXCEPTION,
                        AlertResource.Notice_FileDKIVAN_NotContent);
                    return false;
                }
                // DANG_KY is the root passed to the signer and DANG_KY/DU_LIEU_DKY the node it
                // signs; either is null if the generated XML lacks it.
                var nodePath = xmlDoc.SelectSingleNode("DANG_KY", null);
                var nodeSign = xmlDoc.SelectSingleNode("DANG_KY/DU_LIEU_DKY", null);
                var decl = xmlDoc.CreateXmlDeclaration("1.0", null, null);
                decl.Encoding = "UTF-8";
                decl.Standalone = "yes";

                if (string.IsNullOrEmpty(xmlDoc.OuterXml.Trim()))
                {
                    ZMessageNotify.OkStop(AlertResource.Notice_FileDKIVAN_NotContent,
                        AlertResource.Warning);
                    log2File.LogToFile(log2File.LogFileType.EXCEPTION,
                        AlertResource.Notice_FileDKIVAN_NotContent);
                    return false;
                }
                // Prefers the certificate picked in LoadChungThu; only when none was picked does
                // it fall back to IvanCert.GetCertificate.
                X509Certificate2 certificate = new X509Certificate2();
                if (certSign != null)
                    certificate = certSign;
                else

                    certificate = IvanCert.GetCertificate();

                if (certificate == null)
                {
                    ZMessageNotify.OkStop(AlertResource.Notice_NotFindCert,
                        AlertResource.Notice);

                    return false;
                }
                // The signing certificate must have the same serial as the one shown on the form,
                // so a fallback certificate that differs from the displayed one is refused, as is
                // a form whose subject or issuer name is empty.
                if (certificate.SerialNumber != _dangkyDichvu.SoSerialCTS || string.IsNullOrEmpty(txtTenChuTheCTSLoad.Text) || string.IsNullOrEmpty(txtTenToChucCKSLoad.Text))
                {
                    ZMessageNotify.OkStop("Chữ ký số không được hỗ trợ, vui lòng tìm lại chữ ký số!",
                        AlertResource.Notice);
                    return false;
                }
                VerifyResult vresult = new VerifyResult();
                vresult.CertName = certificate.SubjectName.Name;
                vresult.CertName += " [" + AlertResource.Serial_Of + ": " + certificate.SerialNumber + "]";
                // Expiry is checked before the revocation list, so an expired certificate stops
                // here without a CRL lookup.
                if (CertInfo.ExpiredCheck.isExpired(certificate))
                {
                    vresult.CertExprire = AlertResource.ExpiredCert2;
                    ZMessageNotify.OkStop(AlertResource.ExpiredCert,
                        AlertResource.Notice);
                    return false;
                }
                // The CRL status is compared by its enum name, so only the Revoked value blocks
                // signing.
                VerifyCert.CertificateStatus a = VerifyCert.VerifyCRL(certificate);
                if (a.ToString().Equals("Revoked"))
                {
                    ZMessageNotify.OkStop(AlertResource.RevokedCA,
                        AlertResource.RevokedCert);
                    return false;
                }
                vresult.CertExprire = AlertResource.NoExpiredCert;
                string __log = string.Empty;
                // Signs the DU_LIEU_DKY node within DANG_KY and returns the signed document as
                // text, or null on failure; the signer writes its messages into __log.
                var b64SignString = IvanSign.SignXmlDvi(xmlDoc, certificate, nodePath, nodeSign, ref __log);
                if (b64SignString == null)
                {
                    ZMessageNotify.OkStop(AlertResource.Error_NotSigning,
                        AlertResource.Error_NotSigning);
                    return false;
                }
                // If the signing log contains the Finish_Sign_XML resource text, Save returns
                // false here without writing the result file.
                if (__log.Contains(AlertResource.Finish_Sign_XML))
                {
                    return false;
                }
                // Any other log text is written to the exception log together with the XML, and
                // processing continues.
                if (!string.IsNullOrEmpty(__log))
                    log2File.LogToFile(log2File.LogFileType.EXCEPTION,
                        string.Format(AlertResource.Error_LogReturnWhenSigning, __log, xmlDoc.OuterXml));

                // The signed result goes into the same daily folder as the unsigned request.
                __fileNameDK_IVAN_resultSign = System.IO.Path.GetDirectoryName(dKIVAN.FilePath)
                                               + System.IO.Path.DirectorySeparatorChar +
                                               __fileNameDK_IVAN_result;
                //save file 
                System.IO.File.WriteAllBytes(__fileNameDK_IVAN_resultSign,
                    Encoding.UTF8.GetBytes(b64SignString));

                // These checks run after WriteAllBytes: the signed result must be an ".xml" file.
                if (!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(__fileNameDK_IVAN_resultSign)))
                {
                    return false;
                }
                if (!System.IO.File.Exists(__fileNameDK_IVAN_resultSign) ||
                    System.IO.Path.GetExtension(__fileNameDK_IVAN_resultSign) != ".xml")
                {
                    return false;
                }
                // Only the bare result file name is stored in the entity, not the folder path.
                _dangkyDichvu.ten_file_ho_so = __fileNameDK_IVAN_result;

                // Builds the request header from the entity, the signing timestamp and the GUID.
                var xmlContentTokhaiDomain =
                    Const.GetDangKyDichVuContent(_dangkyDichvu, dateSign, date);
                // The signed file is compressed and the archive's bytes become the payload of the
                // service call.
                var __fileZip = CompressFile.Compress(new System.IO.FileInfo(__fileNameDK_IVAN_resultSign));
                var buffer = System.IO.File.ReadAllBytes(__fileZip);
                var result = new byte[0];
                object[] obj = null;
                object[] obj2 = null;
                // Uses the shared client held by the main form; the reply comes back through the
                // ref array obj.
                var proxy = FormMainXp.Client;
                {
                    try
                    {
                        // Sends the account id, login name and password, the client id, the
                        // service code, the header and the payload.
                        proxy.Process(_taiKhoanId.ToString(), DangNhap.TenTaiKhoan, DangNhap.MatKhau,
                            AlertResource.ClientID,
                            AlertResource.Sign_service_006, xmlContentTokhaiDomain, buffer, ref obj);
                        log2File.WriteLog("Consume Success", null);

                        // A reply is a success when obj[0] contains "00" anywhere in its text; a
                        // null obj falls to the final else and returns false.
                        if (obj != null && obj[0].ToString().IndexOf("00", StringComparison.Ordinal) != -1)
                        {
                            log2File.WriteLog("save db ", null);
                            // Saving returns the stored entity, whose ID becomes _idChungThu.
                            _dangkyDichvu = _idangkyDichvuService.Save(_dangkyDichvu);
                            _idChungThu = _dangkyDichvu.ID;
                            var lichsuGD = new lichsugiaodich_dky();
                            var lichsugd = new List<lichsugiaodich_dky>();
                            // The history row reuses the GUID sent in the header as MessID,
                            // linking the local record to the submission.
                            lichsuGD.MessID = date.ToString();
                            lichsuGD.CongTyId = DangNhap.ThongTinCongTy.ID;
                            lichsuGD.ToKhai = "002.002.04/DKY-008";
                            lichsuGD.ThoiGianGui = DateTime.Now.ToString("yyyy-MM-dd:HH:mm");
                            // The row is stored with status -1 and a send time formatted as
                            // yyyy-MM-dd:HH:mm.
                            lichsuGD.TrangThai = -1;
                            lichsugd.Add(lichsuGD);
                            _iLSGDService.AddOrUpdate(lichsugd);
                            ZMessageNotify.Ok(AlertResource.Sign_Success,
                                AlertResource.Sign_Success);
                            // Preview becomes available once the registration is accepted and
                            // saved.
                            btXemTruoc.Enabled = true;
                        }
                        else if (obj != null && obj[0].ToString().IndexOf(@"333", StringComparison.Ordinal) != -1)
                        {
                            // A reply containing "333" is reported as an account error.
                            ZMessageNotify.OkError(AlertResource.Sign_NotExistID_Account,
                                AlertResource.Sign_Error);
                            return false;
                        }
                        else
                        {
                            // Any other reply, or no reply, shows the general signing error.
                            ZMessageNotify.OkWarning(AlertResource.Sign_Error,
                                AlertResource.Notice);
                            return false;
                        }
                    }
                    catch (Exception ex)
                    {
                        FormatProcess.ShowException(ex);
                        return false;
                    }
                }
            }
            catch (Exception e)  
            {
                FormatProcess.ShowException(e);
                return false;
            }
            // Reached only after the success branch, since every other path returns earlier.
            return true;
        }

        /// <summary>
        /// Adds one row per procedure to dt and returns that same table. With exist set to false
        /// every row gets ID 0 instead of the item's own ID.
        /// </summary>
        private DataTable Convert_danhmuc_thutuc_toDataTable(DataTable dt,
            List<danhmuc_thutuc> lstDanhmucThutucs, bool exist = true)
        {
            foreach (var item in lstDanhmucThutucs)
            {
                var dr = dt.NewRow();
                dr[AlertResource.table_ID] = (exist ? item.ID : 0);
                dr[AlertResource.table_TenThuTuc] = item.TenThuTuc;
                dr[AlertResource.Exist_Using] = item.TrangThaiDung;
                dr[AlertResource.ProDeclare] = item.ToKhaiSuDung;
                dr[AlertResource.CertID] = item.TTDangKyChungThuSoID;
                dt.Rows.Add(dr);
            }
            return dt;
        }

        /// <summary>
        /// Fills the form for the logged-in company, finds its active registration, switches
        /// between registering and view-only, and sets which identification fields show. Any
        /// exception is shown to the user and loading stops there.
        /// </summary>
        protected override void LoadData()
        {
            try
            {
                txtTenCongTy.Text = string.Empty;
                txtCoQuanBHXHQuanLy.Text = string.Empty;

                var tenCongTy = string.Empty;
                // The company id read here is also used to filter registrations below, so only
                // this company's registrations count.
                _idCongTy = DangNhap.ThongTinCongTy.ID;
                tenCongTy = DangNhap.ThongTinCongTy.TenCongTy;

                _dangkyDichvu.IdCongTy = _idCongTy;
                _thongtincongty = DangNhap.ThongTinCongTy;
                txtTenCongTy.Text = DangNhap.ThongTinCongTy.TenCongTy;
                // On the first call _idChungThu is still 0, so the tax code and unit code come
                // from the login company; an existing registration overwrites them further down.
                if (_idChungThu <= 0)
                {
                    txtMaSoThue.Text = DangNhap.ThongTinCongTy.MaSoThue;
                    txtMaDonVi.Text = DangNhap.ThongTinCongTy.MaDonVi;
                }
               
                // The company's transaction info links it to its management office and city.
                var ttBhxh = _ttgdBhxhSrv.GetTTByCongTyId(DangNhap.ThongTinCongTy.ID);
                if (ttBhxh != null)
                {
                    var lstDm_CqBHXH = CaseClass.Lstdm_cqBHXHs;
                    if (lstDm_CqBHXH != null)
                    {
                        // Matches the office code against the cached office list to get its name;
                        // the code goes into Tag because Save reads Tag, not Text.
                        var dmBhxh = lstDm_CqBHXH.FirstOrDefault(m => m.ma_co_quan_bhxh == ttBhxh.CoQuanQuanLyId);
                        if (dmBhxh != null)
                        {
                            if (_idChungThu <= 0)
                            {
                                txtCoQuanBHXHQuanLy.Text = dmBhxh.ten_co_quan_bhxh;
                                txtCoQuanBHXHQuanLy.Tag = dmBhxh.ma_co_quan_bhxh;
                            }
                            // The company record gets the office name and code even in view mode.
                            _thongtincongty.TenCQBHXH = dmBhxh.ten_co_quan_bhxh;
                            _thongtincongty.MaCoQuan = dmBhxh.ma_co_quan_bhxh;
                        }
                    }
                }

                //check noi thanh, ngoai thanh de hien thi tt
                if (ttBhxh != null && ttBhxh.ThanhPhoId.Equals("01"))
                {
                    // For companies whose transaction-info city is "01", the first unit block of
                    // the office decides whether the identification fields show.
                    List<danhmuc_khoidonvi> lst = _Idanhmuc_khoidonviService.GetKhoiDonViByMaCoQuanBHXH(ttBhxh.CoQuanQuanLyId);
                    if (lst.Count > 0)
                    {
                        // Ma_Khoi "1" or "X" gives "0", "2", "10" or "12" give "1", and anything
                        // else gives "". For example Ma_Khoi "10" gives "1", which shows the
                        // fields.
                        string ngoaiTinh = lst[0].Ma_Khoi == "1" || lst[0].Ma_Khoi == "X" ? "0" :
                            lst[0].Ma_Khoi == "2" || lst[0].Ma_Khoi == "10" || lst[0].Ma_Khoi == "12" ? "1" : "";
                        if (ngoaiTinh.Equals("1")) EnabledHN(true);
                    }
                }
                
                // Loads every registration and keeps the active ones for this company; the first
                // one left is taken as the current registration.
                var lstDkDvs = _idangkyDichvuService.Get_All().ToList();
                lstDkDvs = lstDkDvs.Where(c => c.DangHoatDong && c.IdCongTy == _idCongTy).ToList();
                if (lstDkDvs.Count > 0)
                {
                    var dkDv = lstDkDvs.FirstOrDefault();
                    if (dkDv != null)
                    {
                        // The stored registration replaces the working entity, and TenCongTy is
                        // set from the login company.
                        _idChungThu = dkDv.ID;
                        _dangkyDichvu = dkDv;
                        _dangkyDichvu.TenCongTy = tenCongTy;
                    }
                }
                else
                {
                    // -1 marks that no active registration exists, which keeps registering
                    // enabled.
                    _idChungThu = -1;
                }
                // In view mode every field is filled from the stored registration instead of from
                // a certificate.
                if (_idChungThu > 0)
                {
                    txtMaDonVi.Text = _dangkyDichvu.MaDonVi;
                    txtCoQuanBHXHQuanLy.Text = CaseClass.GetTen_co_quan_bhxhByma_co_quan_bhxh(_dangkyDichvu.CoQuanBHXHQuanLy);
                    txtCoQuanBHXHQuanLy.Tag = _dangkyDichvu.CoQuanBHXHQuanLy;
                    txtTenChuTheCTSLoad.Text = _dangkyDichvu.TenChuTheCTS;
                    txtTenToChucCKSLoad.Text = _dangkyDichvu.TenToChucCKS;
                    txtSoSerialCTSLoad.Text = _dangkyDichvu.SoSerialCTS;
                    dtTuNgayLoad.Value = _dangkyDichvu.ThoiHanTuNgay;
                    dtDenNgayLoad.Value = _dangkyDichvu.ThoiHanDenNgay;
                    txtEmailLoad.Text = _dangkyDichvu.Email;
                    makSoDienThoaiLoad.Value = _dangkyDichvu.SoDienThoai;
                    txtMaSoThue.Text = _dangkyDichvu.ma_so_thue;
                }
                // Registering and picking a certificate are allowed only when there is no active
                // registration.
                btLuu.Enabled = _idChungThu <= 0;
                btChonLaiChungThu.Enabled = (_idChungThu <= 0);
                // In view mode the close button is moved to a different position.
                if (_idChungThu > 0)
                    btDong.Location = new Point(199, 6);

                //noi cap
                if (DangNhap.ThongTinCongTy.ThanhPhoId == "31")
                {
                    // When the login company's city is "31", the issue-place combo is bound to the
                    // city list and preselects its first entry when the list is not empty.
                    ucbbNoiCap.DataSource = CaseClass.LstThanhphos;
                    ucbbNoiCap.DisplayMember = CaseClass.mapThanhPho.NameProperty(x => x.Ten);
                    ucbbNoiCap.ValueMember = CaseClass.mapThanhPho.NameProperty(x => x.ID);
                    if (CaseClass.LstThanhphos.Count > 0)
                        ucbbNoiCap.SelectedIndex = 0;
                    // The issue date cannot be later than yesterday.
                    txtNgayCap.MaxDate = DateTime.Now.AddDays(-1);
                    btXemTruoc.Visible = false;
                }
                else
                {
                    // For other cities the identification fields are hidden again even if the
                    // block check above showed them, so within one call they stay visible only
                    // when both checks agree.
                    lbHoTen.Visible = false;
                    lbSoCMND.Visible = false;
                    lbNgayCap.Visible = false;
                    lbNoiCap.Visible = false;
                    txtHoTen.Visible = false;
                    txtSoCMND.Visible = false;
                    txtNgayCap.Visible = false;
                    ucbbNoiCap.Visible = false;
                    // Shrinks the company group to fit the remaining rows.
                    ultraGroupBox1.Size = new Size(704, 142);
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Lets the user pick a certificate, accepts it only if it matches this company, and copies
        /// its validity, serial, names and the company's contact details into the certificate
        /// fields. Only an accepted certificate is stored in certSign for Save; any exception is
        /// shown to the user.
        /// </summary>
        private void LoadChungThu()
        {
            try
            {
                // The foreground window handle is passed to Signer.GetCertificate.
                var Hwnd = vBHXHSig.Signer.GetForegroundWindow();
                X509Certificate2 certificate = Signer.GetCertificate(new IntPtr(Hwnd));
                //Kiểm tra chứng thư số hợp lệ
                if (certificate != null)
                {
                    string subject = certificate.SubjectName.Name;
                    // The subject is read only when it contains at least one key=value part; it is
                    // split on commas into those parts.
                    if (subject != null && subject.Contains("="))
                    {
                        var lstSplitSub = subject.Split(',').ToList();
                        if (lstSplitSub.Count > 0)
                        {
                            // The company identifier is looked for in an OU= part first, then in
                            // an OID.2.5.4.97= part.
                            string ouSub = lstSplitSub.FirstOrDefault(c => c.Trim().Contains("OU="));
                            if (string.IsNullOrEmpty(ouSub))
                            {
                                ouSub = lstSplitSub.FirstOrDefault(c => c.Trim().Contains("OID.2.5.4.97="));
                            }
                            if (!string.IsNullOrEmpty(ouSub))
                            {
                                List<string> arrVerifySub = new List<string>();
                                // Splitting on the marker leaves the value in element 1. For
                                // example " OU=MST:1234567890" gives [" ", "MST:1234567890"], and
                                // removing "MST:" and trimming leaves 1234567890 to compare with
                                // txtMaSoThue.
                                if (ouSub.Contains("OID.2.5.4.97"))
                                    arrVerifySub = ouSub.Split(new[] {"OID.2.5.4.97="}, StringSplitOptions.None).ToList();
                                else if (ouSub.Contains("OU="))
                                    arrVerifySub = ouSub.Split(new[] {"OU="}, StringSplitOptions.None).ToList();

                                // When the identifier matches the tax code on the form, the
                                // certificate's validity dates and serial are copied into the
                                // form.
                                if (arrVerifySub.Any() && txtMaSoThue.Text ==
                                    arrVerifySub[1].Replace("MST:", "").Replace("MST-", "").Trim())
                                {
                                    //Load thông tin chứng thư số lên giao diện
                                    dtDenNgayLoad.Value = certificate.NotAfter;
                                    dtTuNgayLoad.Value = certificate.NotBefore;
                                    txtSoSerialCTSLoad.Text = certificate.SerialNumber;
                                    // Uses the friendly name when it is set, otherwise the
                                    // issuer's simple name; the issuer's CN further down
                                    // overwrites this in either case.
                                    txtTenToChucCKSLoad.Text = string.IsNullOrEmpty(certificate.FriendlyName) ? certificate.GetNameInfo(X509NameType.SimpleName, true) : certificate.FriendlyName;
                                    string cnSub = lstSplitSub.FirstOrDefault(c => c.Trim().Contains("CN="));
                                    if (!string.IsNullOrEmpty(cnSub))
                                    {
                                        // The CN part is split on '=' and element 1 becomes the
                                        // subject name.
                                        List<string> arrVerifyCN = cnSub.Split('=').ToList();

                                        if (arrVerifyCN.Count < 1) return;
                                        txtTenChuTheCTSLoad.Text =
                                            arrVerifyCN[1];
                                        if (ouSub.Contains("OID.2.5.4.97"))
                                        {
                                            // For certificates using OID.2.5.4.97, the
                                            // SERIALNUMBER= part of the subject is appended to the
                                            // name and any "MST:" text is removed.
                                            string s = arrVerifyCN[1] + " " +
                                                       lstSplitSub.FirstOrDefault(c =>
                                                           c.Trim().Contains("SERIALNUMBER="));
                                            txtTenChuTheCTSLoad.Text = s.Replace("MST:", "");
                                        }
                                        // certSign is set only inside this check, so without
                                        // company info the fields are filled but Save must fall
                                        // back to IvanCert.
                                        if (_thongtincongty != null)
                                        {
                                            txtEmailLoad.Text = _thongtincongty.Email ?? "";
                                            makSoDienThoaiLoad.Text = _thongtincongty.DienThoai ?? "";
                                            certSign = certificate;
                                        }
                                    }
                                }
                                else
                                {
                                    // A tax-code mismatch shows a notice and returns before the
                                    // issuer's name is applied or validation runs.
                                    ZMessageNotify.OkStop(AlertResource.Notice_MST,
                                        AlertResource.Notice);
                                    return;
                                }
                            }
                            else
                            {
                                // With neither identifier part in the subject, the certificate is
                                // accepted only when the issuer's UID value, passed through
                                // LocDauVN.LD, equals AlertResource.MinistryProject.
                                string Issuer = certificate.Issuer;
                                List<string> lstSplitIssuer = Issuer.Split(',').ToList();
                                string ouIssuer = lstSplitIssuer.FirstOrDefault(c => c.Trim().Contains("UID="));
                                if (!string.IsNullOrEmpty(ouIssuer))
                                {
                                    List<string> arrVerifySub = ouIssuer.Split(new[] {"UID="}, StringSplitOptions.None)
                                        .ToList();
                                    // Same filling as the tax-code path, without the serial-number
                                    // suffix on the subject name.
                                    if (arrVerifySub.Any() &&
                                        AlertResource.MinistryProject == LocDauVN.LD(arrVerifySub[1].Trim()))
                                    {
                                        //Load thông tin chứng thư số lên giao diện
                                        dtDenNgayLoad.Value = certificate.NotAfter;
                                        dtTuNgayLoad.Value = certificate.NotBefore;
                                        txtSoSerialCTSLoad.Text = certificate.SerialNumber;
                                        txtTenToChucCKSLoad.Text = string.IsNullOrEmpty(certificate.FriendlyName) ? certificate.GetNameInfo(X509NameType.SimpleName, true) : certificate.FriendlyName;
                                        string cnSub = lstSplitSub.FirstOrDefault(c => c.Trim().Contains("CN="));
                                        if (!string.IsNullOrEmpty(cnSub))
                                        {
                                            List<string> arrVerifyCN = cnSub.Split('=').ToList();

                                            if (arrVerifyCN.Count < 1) return;
                                            txtTenChuTheCTSLoad.Text =
                                                arrVerifyCN[1];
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

                    // Runs for any certificate that reached this point, including one whose issuer
                    // did not match: the issuer's CN value becomes the issuer-name field.
                    subject = certificate.IssuerName.Name;
                    if (subject != null && subject.Contains("="))
                    {
                        var lstSplitSub = subject.Split(',').ToList();
                        if (lstSplitSub.Count > 0)
                        {
                            string sub = lstSplitSub.FirstOrDefault(c => c.Trim().Contains("CN="));
                            if (!string.IsNullOrEmpty(sub))
                            {
                                List<string> arrVerify = sub.Split('=').ToList();
                                if (arrVerify.Count < 1) return;
                                txtTenToChucCKSLoad.Text = arrVerify[1];
                            }
                        }
                    }

                    // The preview button is enabled when ValidateData returns false.
                    if (!ValidateData())
                        btXemTruoc.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Loads the rpt_dksd template from the Templates folder and prepares it; with ketXuat true
        /// it exports to a new .xlsx path and returns that path, otherwise it shows the preview
        /// dialog and returns "". Errors are shown and also give "".
        /// </summary>
        private string KetXuat(bool ketXuat = true)
        {
            try
            {
                reportManager1.DataSources.Clear();
                rtpdksd.FilePath = Application.StartupPath + "\\Templates\\rpt_dksd.rpt";
                using (var prev = new PreviewForm(rtpdksd))
                {
                    prev.WindowState = FormWindowState.Maximized;
                    // Removing the handler before adding it leaves exactly one subscription
                    // however many times the report is prepared.
                    rtpdksd.GetReportParameter -= rptHoSo_101_01DKBB_GetReportParameter;
                    rtpdksd.GetReportParameter += rptHoSo_101_01DKBB_GetReportParameter;
                    rtpdksd.Prepare();
                    // Exporting returns before the preview dialog is shown, so the dialog only
                    // appears in preview mode.
                    if (ketXuat)
                    {
                        var fileTemp = GetNameExport(AlertResource.QT02_TK);
                        rtpdksd.ExportTo(fileTemp);

                        return fileTemp;
                    }
                    prev.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }

            return "";
        }

        /// <summary>
        /// lay tên xuất
        /// </summary>
        /// <param name="nameReport"></param>
        /// <returns></returns>
        private string GetNameExport(string nameReport)
        {
            // Exports go into TKHAIUPDATED under the application folder, one subfolder per day,
            // created when missing.
            var currentDate = DateTime.Now.ToString("yyyy-MM-dd");
            var tmpDirectory = Application.StartupPath + "\\TKHAIUPDATED\\" + currentDate;
            if (!System.IO.Directory.Exists(tmpDirectory))
                System.IO.Directory.CreateDirectory(tmpDirectory);

            // The name starts with a yyyyMMddHHmmss stamp, so two exports of the same report
            // within one second get the same path.
            var fileNameTemp = string.Format("{0}/{1}_{2}.xlsx", tmpDirectory,
                DateTime.Now.ToString("yyyyMMddHHmmss"), nameReport);
            return fileNameTemp;
        }

        /// <summary>
        /// Exceptions from the certificate picker are shown rather than thrown out of the click
        /// handler.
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

        private void btLuu_Click(object sender, EventArgs e)
        {
            // Once a certificate has filled the subject name, the company must have a business
            // address, subject type and result-delivery method, and the user must confirm, before
            // Ghi runs.
            if (!string.IsNullOrEmpty(txtTenChuTheCTSLoad.Text))
            {
                if (_thongtincongty.DiaChiKD.IsNullOrEmpty() || _thongtincongty.LoaiDoiTuong.IsNullOrEmpty() || _thongtincongty.PhuongThucNhanKQ.IsNullOrEmpty())
                {
                    ZMessageNotify.OkError(AlertResource.Warning_MissDataUnit, AlertResource.Warning);
                }
                else
                {
                    if (ZMessageNotify.YesNoInQuestion(AlertResource.Notice_Update_Information,
                    AlertResource.Notice) == DialogResult.Yes)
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
                // With no certificate chosen, Ghi runs without those checks or the confirmation.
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

        private void btDong_Click(object sender, EventArgs e)
        {
            // Closing disposes the form directly.
            Dispose();
        }

        /// <summary>
        /// Sets up a grid built from GettableThuTuc's columns: number and name are read-only, the
        /// id-type columns are hidden and the in-use column is fixed at 60 pixels.
        /// </summary>
        private void ultraGrid1_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                var ultraGridBand = e.Layout.Bands[0];
                ultraGridBand.Columns[AlertResource.table_STT].CellActivation = Activation.Disabled;
                ultraGridBand.Columns[AlertResource.table_STT].CellAppearance.BackColor = Color.LightCyan;


                // These columns are hidden but stay in the data.
                ultraGridBand.Columns[AlertResource.table_ID].Hidden = true;
                ultraGridBand.Columns[AlertResource.ProDeclare].Hidden = true;
                ultraGridBand.Columns[AlertResource.CertID].Hidden = true;

                ultraGridBand.Columns[AlertResource.Exist_Using].Width = 60;
                ultraGridBand.Columns[AlertResource.Exist_Using].MaxWidth = 60;

                ultraGridBand.Columns[AlertResource.table_TenThuTuc].CellActivation = Activation.Disabled;
                ultraGridBand.Columns[AlertResource.table_TenThuTuc].CellAppearance.BackColor = Color.LightCyan;
                e.Layout.UseFixedHeaders = true;
                ultraGridBand.Override.FixedHeaderIndicator = FixedHeaderIndicator.Button;
                e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
                BaseClass.FixGrid((UltraGrid) sender);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// cap nhat tham số
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rptHoSo_101_01DKBB_GetReportParameter(object sender, GetReportParameterEventArgs e)
        {
            // Supplies the report parameters from the company record and _dangkyDichvu. Company
            // fields become empty strings when there is no company record, and any error is shown
            // instead of thrown.
            try
            {
                // gan gia tri namin
                Parameter pNgayBaoCao = e.Parameters[AlertResource.Report_Date_1];
                // Dates are written in words without zero padding; day 5 and month 3 give "Ngày 5
                // tháng 3 năm " followed by the year.
                pNgayBaoCao.Value = @"Ngày " + DateTime.Now.Day + @" tháng " +
                                    DateTime.Now.Month + @" năm " +
                                    DateTime.Now.Year;
                if (_thongtincongty != null)
                {
                    e.Parameters[AlertResource.Report_TenCongTy].Value = _thongtincongty.TenCongTy ?? "";
                    // The province parameter is always empty.
                    e.Parameters[AlertResource.Report_MaTinh].Value = "";
                    e.Parameters[AlertResource.Report_DiaChi].Value = _thongtincongty.DiaChi;
                }
                else
                {
                    e.Parameters[AlertResource.Report_TenCongTy].Value = "";
                    e.Parameters[AlertResource.Report_MaTinh].Value = "";
                    e.Parameters[AlertResource.Report_DiaChi].Value = "";
                }
                
                e.Parameters[AlertResource.Report_SoCTS].Value = _dangkyDichvu.SoSerialCTS ?? "";
                e.Parameters[AlertResource.Report_NhaCC].Value = _dangkyDichvu.TenToChucCKS ?? "";

                // A validity period is printed only when both dates are set; if either still holds
                // default(DateTime), both parameters get the empty-content label.
                if (_dangkyDichvu.ThoiHanTuNgay != default(DateTime) && _dangkyDichvu.ThoiHanDenNgay != default(DateTime))
                {
                    Parameter pTuNgay = e.Parameters[AlertResource.Report_Tu_Ngay];
                    pTuNgay.Value = @"Ngày " + _dangkyDichvu.ThoiHanTuNgay.Day + @" tháng " +
                                    _dangkyDichvu.ThoiHanTuNgay.Month + @" năm " +
                                    _dangkyDichvu.ThoiHanTuNgay.Year;

                    Parameter pDenNgay = e.Parameters[AlertResource.Report_Toi];
                    pDenNgay.Value = @"Ngày " + _dangkyDichvu.ThoiHanDenNgay.Day + @" tháng " +
                                     _dangkyDichvu.ThoiHanDenNgay.Month + @" năm " +
                                     _dangkyDichvu.ThoiHanDenNgay.Year;
                }
                else
                {
                    e.Parameters[AlertResource.Report_Tu_Ngay].Value = AlertResource.Label_WhithoutContent;
                    e.Parameters[AlertResource.Report_Toi].Value = AlertResource.Label_WhithoutContent;
                }
                e.Parameters[AlertResource.Report_Email].Value = _dangkyDichvu.Email ?? "";
                e.Parameters[AlertResource.Report_DienThoai].Value = _dangkyDichvu.SoDienThoai ?? "";
                string dvql = "";
                // The managing-unit parameter is always empty.
                e.Parameters[AlertResource.Report_DVQL].Value = dvql;
                // This parameter is looked up by a fixed name, not an AlertResource key, and gets
                // the issuer name.
                e.Parameters["txtNgCKT"].Value= _dangkyDichvu.TenToChucCKS ?? "";
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// sự kiện xem trước trước khi trình ký
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btXemTruoc_Click(object sender, EventArgs e)
        {
            try
            {
                // Copies the same form fields into _dangkyDichvu as Save does, so the preview
                // shows what would be submitted, with the same need for a non-null Tag and both
                // dates.
                _dangkyDichvu.TenCongTy = txtTenCongTy.Text;
                _dangkyDichvu.MaDonVi = txtMaDonVi.Text;
                _dangkyDichvu.CoQuanBHXHQuanLy = txtCoQuanBHXHQuanLy.Tag.ToString();
                _dangkyDichvu.TenChuTheCTS = txtTenChuTheCTSLoad.Text;
                _dangkyDichvu.TenToChucCKS = txtTenToChucCKSLoad.Text;
                _dangkyDichvu.SoSerialCTS = txtSoSerialCTSLoad.Text;
                _dangkyDichvu.ThoiHanTuNgay = (DateTime)dtTuNgayLoad.Value;
                _dangkyDichvu.ThoiHanDenNgay = (DateTime)dtDenNgayLoad.Value;
                _dangkyDichvu.Email = txtEmailLoad.Text;
                _dangkyDichvu.SoDienThoai = makSoDienThoaiLoad.Value.ToString();
                _dangkyDichvu.NgayDangKy = DateTime.Now;
                _dangkyDichvu.DangHoatDong = true;
                _dangkyDichvu.NgayNgungDichVu = (DateTime)dtDenNgayLoad.Value;
                _dangkyDichvu.LyDoNgung = "";
                if (_dangkyDichvu == null || _dangkyDichvu == new dangky_dichvu())
                    return;
                
                // Preview mode: the report is shown in a dialog and nothing is exported.
                KetXuat(false);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
    }
}
