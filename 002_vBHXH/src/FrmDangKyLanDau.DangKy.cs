/*
 * Builds, signs and submits a registration for an online insurance service, using the values
 * entered on this form. DangKy serializes the form into a declaration XML and signs it with a
 * certificate. It optionally signs a PDF attachment, then wraps everything in an envelope file. It
 * signs that envelope, compresses it and posts it through the shared client, recording a history
 * row when the reply contains "RES". The certSign field links the methods: DangKy signs with it
 * when set, and txtMaSoThue_Leave clears it when the certificate's tax code differs from the typed
 * one. ValidateData and the phone handlers check input separately, and DangKy does not call them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using CertCheckInfo;
using qualaza;
using Infragistics.Win.UltraWinGrid;
using SD.Ivan.Signning;
using vBHXH.Utils;
using vBHXH.Frm;
using vBHXH.Models;
using vBHXH.Models.HoSoVN;
using nhibernateCor.Domain;
using iLSGD = nhibernateCor.Domain.lichsugiaodich_dky;




namespace vBHXH
{
  public partial class FrmDangKyLanDau : Form
    {
        /// <summary>
        /// Runs the whole submission in order: declaration XML, certificate checks, XML signing,
        /// optional PDF signing, envelope generation, envelope signing, compression, upload. Each
        /// early failure shows a message and returns false. Once execution reaches the upload it
        /// returns true whatever the server answers, and so does any path where an exception is
        /// caught and shown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected bool DangKy()
        {

            try
            {
                // Holds the declaration file path, which is passed to IvanSign.SignXML as a
                // one-item list.
                List<string> lstXML = new List<string>();
                // All files for one day share a folder named after the current date, e.g.
                // File_DK_DV\20240105\ under the application folder.
                string strDirpath = Application.StartupPath + "\\File_DK_DV\\" + DateTime.Now.ToString("yyyyMMdd") + "\\";
                if (!Directory.Exists(strDirpath)) Directory.CreateDirectory(strDirpath);
                // A fresh GUID in front of the tax code keeps repeated submissions on the same day
                // from overwriting each other's declaration file.
                string strXMLPath = strDirpath + Guid.NewGuid().ToString() + "_" + txtMaSoThue.Text + ".xml";
                // The outer TK3_TS object wraps the NoiDung content object, which is attached to
                // it below before serialization.
                TK3_IVAN.TK3_TS to_Khai_V2 = new TK3_IVAN.TK3_TS();
                TK3_IVAN.NoiDung to_Khai = new TK3_IVAN.NoiDung();
                to_Khai.STT = "0";
                to_Khai.MaDonVi = "";
                to_Khai.TenDonVi = txtTenDonVi.Text.Trim();
                to_Khai.MaSoThue = txtMaSoThue.Text.Trim();
                to_Khai.DiaChiDKKD = txtNoiDangKyKD.Text.Trim();
                to_Khai.DiaChi = txtDiaChiDoanhNghiep.Text.Trim();
                to_Khai.LoaiHinh = txtLoaiHinh.Text.Trim();
                to_Khai.DienThoai = txtDienThoai.Text.Trim();
                to_Khai.Email = txtEmailDonVi.Text.Trim();
                to_Khai.SoQuyetDinh = txtSoQuyetDinh.Text.Trim();
                to_Khai.NoiCapQuyetDinh = txtNoiCap.Text.Trim();
                // If the payment method combo has no value, method 1 is written.
                to_Khai.PhuongThucDong = ConvertProcess.IsNotNullOrEmpty(ucPhuongThuc.Value) ? ConvertProcess.ToInt(ucPhuongThuc.Value) : 1;
                to_Khai.NoiDungTK03 = txtNoiDung.Text.Trim();
                to_Khai.HoSoKemTheo = txtHSKemTheo.Text.Trim();
                to_Khai.NganhNgheSX = txtNganhNgheSX.Text.Trim();
                // The signature field stays empty here; signing happens afterwards on the written
                // file.
                to_Khai_V2.Cky = "";
                to_Khai_V2.NoiDung = to_Khai;
                // Serializes the declaration to strXMLPath; the later steps read this file from
                // disk, not the object.
                GenerateXML.CreatePO(to_Khai_V2, strXMLPath);

                string txt = File.ReadAllText(strXMLPath);
                // The serializer escapes angle brackets inside text values, and they stay escaped
                // so that anything typed into the fields remains text.
                File.WriteAllText(strXMLPath, txt);

                // The path is added only after the file content is final, because SignXML works on
                // the file at that path.
                lstXML.Add(strXMLPath);

                #region ky so
                // A form-level certificate in certSign wins; otherwise one is fetched through
                // IvanCert. A null result from either stops the submission.
                var cert = new X509Certificate2();
                if (certSign != null) cert = certSign;
                else cert = IvanCert.GetCertificate();
                if (cert == null)
                {
                    ZMessageNotify.OkStop("Chứng thư số chưa được đăng ký \trên hệ thống.\nVui lòng kiểm tra lại", "Thông báo");
                    return false;
                }

                // verifyResult collects the subject name and serial for display text; its fields
                // are filled but not passed to the signing calls below.
                VerifyResult verifyResult = new VerifyResult();
                verifyResult.CertName = cert.SubjectName.Name;
                verifyResult.CertName += System.Environment.NewLine + cert.SerialNumber + ", ";
                // An expired certificate, or one not yet valid according to the message shown,
                // ends the submission before anything is signed.
                if (CertInfo.ExpiredCheck.isExpired(cert))
                {
                    verifyResult.CertExprire = "\nChứng thư số của bạn đã hết hạn, bạn chỉ có thể nộp tờ khai dạng Hồ sơ mềm";
                    ZMessageNotify.OkStop("Chứng thư số đã hết hạn hoặc chưa đến ngày hiệu lực.\nVui lòng kiểm tra lại", "Thông báo");
                    return false;
                }
                // The CRL check result is compared through its string form, so only a result
                // printing exactly "Revoked" blocks here.
                if (VerifyCert.VerifyCRL(cert).ToString().Equals("Revoked"))
                {
                    ZMessageNotify.OkStop("Chứng thư số đã bị thu hồi.\nVui lòng kiểm tra lại", "Thông báo");
                    return false;
                }
                verifyResult.CertExprire = "\n";
                string strDirpath2 = "";
                // Signs the declaration file in place. Generate_DKLD_IVAN later receives
                // strXMLPath, so signing must come before it.
                IvanSign.SignXML(lstXML, cert, "", "");
                #endregion
                // Maps the source PDF path to its signed copy's destination for SignPdf; it is
                // rebuilt per call and never has more than one entry.
                Dictionary<string, string> listFilepath = new Dictionary<string, string>();
                // An empty attachment box skips this block. A path that does not exist is also
                // skipped silently, leaving strDirpath2 empty so the envelope is generated without
                // an attachment.
                if (ConvertProcess.IsNotNullOrEmpty(txtFileDinhKem.Text))
                {
                    if (File.Exists(txtFileDinhKem.Text))
                    {
                        long length = new FileInfo(txtFileDinhKem.Text).Length;
                        // The limit is 5,120,000 bytes (5000 × 1024). A file of exactly that size
                        // is already rejected.
                        if (length < 5120000)
                        {
                            string strDirpathKemTheo = Application.StartupPath + "\\File_DK_DV\\" + DateTime.Now.ToString("yyyyMMdd") + "\\";
                            if (!Directory.Exists(strDirpathKemTheo)) Directory.CreateDirectory(strDirpathKemTheo);
                            // The signed copy is named after the tax code, so a second attachment
                            // on the same day targets the same destination file.
                            strDirpath2 = strDirpathKemTheo + txtMaSoThue.Text.Trim() + "_" + "TaiLieuKemTheo.pdf";
                            listFilepath.Add(txtFileDinhKem.Text.Trim(), strDirpath2);
                            // Receives the certificate serial number and the source-to-destination
                            // map, not the certificate object itself.
                            vBHXHSig.Signer.SignPdf(cert.SerialNumber, listFilepath);
                        }
                        else
                        {
                            ZMessageNotify.OkError("Vui lòng chọn tài liệu đính kèm Nhỏ hơn 5.0MB", "Chú ý");
                            return false;
                        }
                    }
                }
                #region  Noi guiquyet locfile.pdf
                // The registration record is rebuilt from the form on every call and stored in the
                // _dangkyDichvu field, from which the envelope and the message content are both
                // generated.
                _dangkyDichvu = new dangky_dichvu();
                _dangkyDichvu.IdCongTy = Guid.NewGuid().ToString();
                _dangkyDichvu.ma_so_thue = txtMaSoThue.Text.Trim();
                _dangkyDichvu.TenCongTy = txtTenDonVi.Text.Trim();
                _dangkyDichvu.Diachi = txtDiaChiDoanhNghiep.Text.Trim();
                _dangkyDichvu.SoDienThoai = txtDienThoai.Text.Trim();
                _dangkyDichvu.Email = txtEmailDonVi.Text.Trim();
                // Empty combo values become empty strings. ucMaCQQL.Value, a few lines below, is
                // converted without such a check, so an empty agency value throws there and lands
                // in the outer catch.
                _dangkyDichvu.LoaiDoiTuong = ConvertProcess.IsNotNullOrEmpty(ucLoaiDoiTuong.Value) ? ucLoaiDoiTuong.Value.ToString() : "";
                _dangkyDichvu.PhuongThuc = ConvertProcess.IsNotNullOrEmpty(ucPTNhanKQ.Value) ? ucPTNhanKQ.Value.ToString() : "";
                _dangkyDichvu.NguoiGiaoDich = txtNguoiGiaoDich.Text.Trim();
                _dangkyDichvu.DiaChiGD = txtNoiDangKyKD.Text.Trim();
                _dangkyDichvu.CoQuanBHXHQuanLy = ucMaCQQL.Value.ToString();
                _dangkyDichvu.TenChuTheCTS = txtTenChuTheCTSLoad.Text.Trim();
                _dangkyDichvu.TenToChucCKS = txtTenToChucCKSLoad.Text.Trim();
                _dangkyDichvu.SoSerialCTS = txtSoSerialCTSLoad.Text.Trim();
                // These casts need real dates. A picker cleared to "" (as txtMaSoThue_Leave does)
                // throws InvalidCastException, which the outer catch shows.
                _dangkyDichvu.ThoiHanTuNgay = (DateTime)dtTuNgayLoad.Value;
                _dangkyDichvu.ThoiHanDenNgay = (DateTime)dtDenNgayLoad.Value;
                _dangkyDichvu.NgayDangKy = (DateTime)dtNgayDK.Value;
                _dangkyDichvu.NgayLap = (DateTime)dtNgayLap.Value;
                _dangkyDichvu.DangHoatDong = true;
                // The service stop date is taken from the certificate's validity end date.
                _dangkyDichvu.NgayNgungDichVu = (DateTime)dtDenNgayLoad.Value;
                _dangkyDichvu.LyDoNgung = "";
                // The file name is left empty here and filled in later with the signed file's
                // name, once that name is known.
                _dangkyDichvu.ten_file_ho_so = "";
                _dangkyDichvu.ma_don_vi = "";
                _dangkyDichvu.ma_so_thue = txtMaSoThue.Text.Trim();
                _dangkyDichvu.ma_co_quan_ql = ucMaCQQL.Value.ToString();
                _dangkyDichvu.TenCQQL = ucMaCQQL.Text.Trim();
                #endregion

                if (_dangkyDichvu == null || _dangkyDichvu == new dangky_dichvu())
                {
                    return false;
                }
                // strDate picks the day folder. strDate2, a formatted timestamp, plus a new GUID
                // makes the envelope and signed file names unique.
                string strDate = DateTime.Now.ToString("yyyyMMdd");
                string strDate2 = ConvertProcess.ConvertLongDateSignToString(DateTime.Now);
                // This GUID is reused as the message id passed to GetDangKyDichVuContent and
                // stored as MessID in the history row, linking the upload to its record.
                Guid FileName = Guid.NewGuid();
                string strFolder = Application.StartupPath + "\\File_DK_DV\\" + strDate + "\\";
                if (!Directory.Exists(strFolder)) Directory.CreateDirectory(strFolder);
                // Both names share the timestamp and GUID and differ only in extension, e.g.
                // <stamp><guid>.xml for the envelope and <stamp><guid>.zip for the signed output.
                string filepathXMLSocial = strDate2 + FileName.ToString() + ".xml";
                string filepathXMLSigned = strDate2 + FileName.ToString() + ".zip";
                DK_IVAN dkIvan = new DK_IVAN { FilePath = strFolder + "\\" + filepathXMLSocial };
                // Receives the signed declaration path and the signed attachment path, which is
                // empty when no attachment was processed.
                dkIvan.Generate_DKLD_IVAN(_dangkyDichvu, "", strXMLPath, strDirpath2);
                // The generator is checked only through the file it should have written.
                if (!File.Exists(dkIvan.FilePath))
                {
                    ZMessageNotify.OkStop("File ký số không tồn tại, xin vui lòng thử lại" + dkIvan.FilePath, "Thông báo");
                    return false;
                }
                // A file that is present but blank is treated the same as a read failure.
                string xml = File.ReadAllText(dkIvan.FilePath);
                if (string.IsNullOrEmpty(xml.Trim()))
                {
                    ZMessageNotify.OkStop("Lỗi đọc file đăng ký kê khai, xin vui lòng thử lại", "Xảy ra lỗi");
                    log2File.LogToFile(log2File.LogFileType.EXCEPTION, "Lỗi đọc file đăng ký kê khai, xin vui lòng thử lại");
                    return false;
                }
                // A null XmlResolver keeps LoadXml from fetching external resources. Whitespace is
                // dropped while loading and then preserved, so the loaded layout is not changed
                // again before signing.
                XmlDocument x2 = new XmlDocument { PreserveWhitespace = false, XmlResolver = null };
                x2.LoadXml(xml);
                x2.PreserveWhitespace = true;
                if (string.IsNullOrEmpty(x2.OuterXml.Trim()))
                {
                    ZMessageNotify.OkStop("Lỗi đọc file đăng ký kê khai, xin vui lòng thử lại", "Xảy ra lỗi");
                    log2File.LogToFile(log2File.LogFileType.EXCEPTION, "Lỗi đọc file đăng ký kê khai, xin vui lòng thử lại");
                    return false;
                }
                #region ky so nop XML
                string strErrorMsg = string.Empty;
                // oSigningNode is the first cert element anywhere in the document. parentNode is
                // the data child with the given type attribute directly under a root cert element;
                // both are passed to SignXmlDvi.
                XmlNode oSigningNode = x2.SelectSingleNode(@"//cert");
                XmlNode parentNode = x2.SelectSingleNode(@"cert/data[@type='D84XQTTnI2NydK0']");
                XmlDeclaration xmldecl;
                xmldecl = x2.CreateXmlDeclaration("1.0", null, null);
                xmldecl.Encoding = "UTF-8";
                xmldecl.Standalone = "yes";
                if (string.IsNullOrEmpty(x2.OuterXml.Trim()))
                {
                    ZMessageNotify.OkStop("Lỗi đọc file đăng ký kê khai, xin vui lòng thử lại", "Xảy ra lỗi");
                    log2File.LogToFile(log2File.LogFileType.EXCEPTION, "Lỗi đọc file đăng ký kê khai, xin vui lòng thử lại");
                    return false;
                }
                // Returns the signed XML as a string, or null on failure, and reports problems
                // through strErrorMsg.
                var signedXml = IvanSign.SignXmlDvi(x2, cert, oSigningNode, parentNode, ref strErrorMsg);
                // The signed declaration file is deleted right after this signing attempt, whether
                // it succeeded or not, so a retry has to regenerate it.
                File.Delete(strXMLPath);
                if (signedXml == null)
                {
                    ZMessageNotify.OkStop("Ký không thành công", "Ký không thành công");
                    return false;
                }
                // A message containing "Error" aborts without showing anything. Any other
                // non-empty message is only logged, together with the document, and the submission
                // continues.
                if (strErrorMsg.Contains("Error"))
                {
                    return false;
                }

                if (!string.IsNullOrEmpty(strErrorMsg)) log2File.LogToFile(log2File.LogFileType.EXCEPTION, string.Format("Lỗi khi ký số tờ kê khai BHXH gửi Cổng dịch vụ công Bảo Hiểm xã hội:IsError#:=>\n{0}\n\n{1}", strErrorMsg, x2.OuterXml));
                // The signed XML text is written as UTF-8 bytes into the file with the .zip name,
                // in the same folder as the envelope.
                string filePath = Path.GetDirectoryName(dkIvan.FilePath) + "\\" + filepathXMLSigned;
                File.WriteAllBytes(filePath, Encoding.UTF8.GetBytes(signedXml));
                string folderPath = Path.GetDirectoryName(filePath);
                if (!Directory.Exists(folderPath))
                {
                    return false;
                }
                if (!File.Exists(filePath) || Path.GetExtension(filePath) != ".zip")
                {
                    return false;
                }
                #endregion



                // Set before GetDangKyDichVuContent is called with the registration object.
                _dangkyDichvu.ten_file_ho_so = filepathXMLSigned;

                string strDataSocial = Const.GetDangKyDichVuContent(_dangkyDichvu, "", FileName);

                // Compresses the signed file and returns the path whose bytes become the upload
                // payload.
                var dataSignedPartXml = CompressFile.Compress(new FileInfo(filePath));
                byte[] contents = System.IO.File.ReadAllBytes(dataSignedPartXml);
                byte[] data = new byte[0];
                object[] outputParameters = null;

                // The client is the one shared through FormMainXp, and the stored login
                // credentials are sent with each call.
                var client = FormMainXp.Client;
                // This inner catch only shows the exception. Because the method still returns true
                // afterwards, a failed upload is not reported as false.
                try
                {
                    log2File.WriteLog("Sau khi tạo file xml và ký số.", null);
                    client.Process("DKLD", DangNhap.TenTaiKhoan, DangNhap.MatKhau, "MessHeader", "DKLD", strDataSocial, contents,
                        ref outputParameters);

                    // The first output value is searched for substrings. "RES" is tested first, so
                    // a reply containing both "RES" and "ERROR" counts as accepted.
                    if (outputParameters != null && !(outputParameters[0].ToString().IndexOf("RES") == -1))
                    {
                        ZMessageNotify.Ok("Đã thực hiện ĐỒNG YÊU CẦU ĐĂNG KÝ THAM GIA THỰC HIỆN THỦ TỤC HÀNH CHÍNH TRÊN CỔNG DỊCH VỤ CÔNG BẢO HIỂM XÃ HỘI Việt Nam.\nĐăng ký đợi duyệt thành công", "Thông báo");
                        // The history row is written only on an accepted reply, with state 0 and
                        // the send time formatted as yyyy-MM-dd HH:mm:ss.
                        iLSGD entity_lsgd = new iLSGD();
                        List<iLSGD> lst_lsgd = new List<iLSGD>();
                        entity_lsgd.MessID = FileName.ToString();
                        entity_lsgd.CongTyId = "";
                        entity_lsgd.ToKhai = "2590";
                        entity_lsgd.ThoiGianGui = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        entity_lsgd.TrangThai = 0;
                        lst_lsgd.Add(entity_lsgd);
                        _iLSGDService.AddOrUpdate(lst_lsgd);
                    }
                    else if (outputParameters != null && !(outputParameters[0].ToString().IndexOf("ERROR") == -1))
                    {
                        // Any reply containing "ERROR" is reported as an existing registration,
                        // whatever else the reply says.
                        ZMessageNotify.OkError("Đăng ký đã tồn tại.", "Thông báo");
                    }
                    else
                    {
                        // A null output or a reply with neither marker ends here, and nothing is
                        // written to history.
                        ZMessageNotify.OkWarning("Có lỗi trong quá trình thực hiện. Vui lòng gọi điện 1900 545419 hoặc email: iso@baohiemxahoi.gov.vn để được hỗ trợ", "Thông báo");
                    }
                }
                catch (Exception ex)
                {
                    ex.ShowException();
                }

            }
            catch (Exception ex)
            {
                // Errors before the upload, including failed casts and IO errors, are shown here.
                // The method then falls through to return true.
                ex.ShowException();
            }
            return true;
        }
        /// <summary>
        /// Returns true only when both highlight checks report no problem; a true result from
        /// either helper means a field failed. The e-mail format check runs only after the general
        /// check passes, and any exception counts as invalid.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected bool ValidateData()
        {
            try
            {
                // Pairs each control with the kind of check TextBox applies to it. Combos and date
                // pickers go through the same helper as text boxes.
                IDictionary<Control, InputType> listTextbox = new Dictionary<Control, InputType>
                {
                    
                    { txtNoiDung,                     InputType.General  },
                    { txtNganhNgheSX,                 InputType.General  },
                    { txtMaSoThue,                    InputType.Number   },
                    { txtTenDonVi,                    InputType.General  },
                    { txtNoiCap,                      InputType.General  },
                    { txtDiaChiDoanhNghiep,           InputType.General  },
                    { txtDienThoai,                   InputType.Number   },
                    { txtDienThoaiDaiDien,            InputType.Number   },
                    { txtEmailDonVi,                  InputType.General  },
                    { txtHSKemTheo,                   InputType.General  },
                    { txtSoQuyetDinh,                 InputType.General  },
                    { txtNoiDangKyKD,                 InputType.General  },               
                    { txtLoaiHinh,                    InputType.General  },
                    { txtNguoiGiaoDich,               InputType.Number   },
                    { txtTenChuTheCTSLoad,            InputType.Number   },
                    { txtTenToChucCKSLoad,            InputType.Number   },
                    { txtSoSerialCTSLoad,             InputType.Number   },
                    { ucLoaiDoiTuong,                 InputType.General   },
                    { ucMaCQQL,                       InputType.Number   },
                    { ucPTNhanKQ,                     InputType.Number   },
                    { ucPhuongThuc,                   InputType.Number   },
                    { dtDenNgayLoad,                  InputType.Date     },
                    { dtNgayDK,                       InputType.Date     },
                    { dtNgayLap,                      InputType.Date     },
                    { dtTuNgayLoad,                   InputType.Date     },
                    };
                // The e-mail box is checked again here as InputType.Email through TextBox2, on top
                // of its General check above.
                IDictionary<Control, InputType> lstEmait = new Dictionary<Control, InputType>
                {
                     { txtEmailDonVi,                  InputType.Email       },
                };
                bool blinter = _validateHighlight_textbox.TextBox(listTextbox);
                if (blinter)
                {
                    return false;
                }

                bool blinter2 = _validateHighlight_textbox.TextBox2(lstEmait);

                if (blinter2)
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                ex.ShowException();
                return false;
            }
        }
        /// <summary>
        /// Rejects every non-digit keystroke but lets control characters such as Backspace through,
        /// so typed text stays numeric.
        /// </summary>
        private void txtDienThoai_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
                e.Handled = true;
        }

        /// <summary>
        /// Catches what KeyPress cannot, such as pasted text: if the trimmed value fails the number
        /// format check, the whole box is cleared rather than corrected.
        /// </summary>
        private void txtDienThoai_ValueChanged(object sender, EventArgs e)
        {
            if (!FormatProcess.IsNumberFormatVN(txtDienThoai.Text.Trim()))
            {
                txtDienThoai.Text = "";
            }
        }
        /// <summary>
        /// Same rule as txtDienThoai_ValueChanged, applied to the representative's phone number.
        /// </summary>
        private void txtDienThoaiDaiDien_ValueChanged(object sender, EventArgs e)
        {
            if (!FormatProcess.IsNumberFormatVN(txtDienThoaiDaiDien.Text.Trim()))
            {
                txtDienThoaiDaiDien.Text = "";
            }
        }

        /// <summary>
        /// Trims the tax code, then checks it against the tax code embedded in the loaded
        /// certificate's subject. On a mismatch it drops the certificate and clears its loaded
        /// fields, so DangKy falls back to IvanCert for the certificate and finds the date pickers
        /// empty.
        /// </summary>
        private void txtMaSoThue_Leave(object sender, EventArgs e)
        {
            // Trimming here matters because the comparison below uses txtMaSoThue.Text as is.
            if (txtMaSoThue.Text != "")
            {
                txtMaSoThue.Text = txtMaSoThue.Text.Trim();
            }
            #region Load
            if (certSign != null)
            {
                string strSubcertSign = certSign.SubjectName.Name;
                if (strSubcertSign != null && strSubcertSign.Contains("Mã số thuế:"))
                {
                    // Subject components are separated by commas; the tax code is looked for in
                    // one of those components.
                    List<string> strValueSubcertSign = strSubcertSign.Split(new char[] { ',' }).ToList();
                    if (strValueSubcertSign.Count > 0)
                    {
                        string strValue = strValueSubcertSign.FirstOrDefault(x => x.Contains("Mã số thuế:"));
                        if (strValue == null)
                        {
                            strValue = strValueSubcertSign.FirstOrDefault(x => x.Contains("MST:="));
                        }
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            var lst = new List<string>();
                            if (strValue.Contains("Mã số thuế:"))
                            {
                                // Splitting on the label puts the text after it in lst[1]. For
                                // example, the component "UID=Mã số thuế:0101234567" gives
                                // ["UID=", "0101234567"], and "0101234567" is compared with the
                                // box.
                                lst = strValue.Split(new string[] { "Mã số thuế:" }, StringSplitOptions.None).ToList();
                            }
                            else if (strValue.Contains("MST:="))
                            {
                                lst = strValue.Split(new string[] { "MST:=" }, StringSplitOptions.None).ToList();
                            }
                            // The component was chosen because it contains a label, so the split
                            // yields at least two parts and lst[1] exists.
                            if (lst.Any())
                            {
                                if (txtMaSoThue.Text != lst[1].Trim())
                                {
                                    // Clearing certSign means the next DangKy call takes the
                                    // certificate from IvanCert instead of this one.
                                    certSign = null;
                                    dtDenNgayLoad.Value = "";
                                    dtTuNgayLoad.Value = "";
                                    txtSoSerialCTSLoad.Value = "";
                                    txtTenChuTheCTSLoad.Value = "";
                                    txtTenToChucCKSLoad.Value = "";
                                    ZMessageNotify.OkError("Mã số thuế của Chứng thư số không giống nhau \nVui lòng kiểm tra lại ", "Xảy ra lỗi");
                                }
                            }
                        }
                    }
                }
            }
            #endregion
        }
        private void txtDCGiaoDich_ValueChanged(object sender, EventArgs e)
        {

        }


        private void gbxTTC_Click(object sender, EventArgs e)
        {

        }
    }
}
