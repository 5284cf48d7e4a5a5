/*
 * Drives the declaration grid of this control. Clicking a row's Selected cell either opens a
 * stored result file or fills `_thamSoPhieuGiaoNhan` from the record that matches the row's form
 * type, then builds a report for that row. Ticking ho_sohoso records a choice for the current
 * month's period. The send-mail and sign buttons first check that some row has a file, then start
 * `ExportReport` on a background thread and block on a modal loading form. `UpdateLoading` and
 * `KillLoading` reach that form through `Invoke`, and its Cancel event aborts the worker thread. A
 * registration envelope XML can also be built with files embedded as Base64.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using HtmlAgilityPack;
using Infragistics.Win.UltraWinGrid;
using log4net;
using nhibernateCor;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using vBHXH.Frm;
using vBHXH.Utils;
using Application = System.Windows.Forms.Application;

namespace vBHXH.FrmUserControl
{
    public partial class DanhSachToKhai : UserControl
    {
        private void ugDSToKhai_CellChange(object sender, CellEventArgs e)
        {
            try
            {
                switch (e.Cell.Column.Key)
                {
                    case "Selected":
                        // `Code_Old` holds a boolean as text. `bool.Parse` throws on any other
                        // non-empty text, and the catch at the end shows that error to the user.
                        string chLoai = ugDSToKhai.ActiveRow.Cells["Code_Old"].Value.ToString();
                        if (!string.IsNullOrEmpty(chLoai) && bool.Parse(chLoai))
                        {
                            // Rows flagged as old format only open their result file under tmp and
                            // skip report building.
                            FormatProcess.ShowFile(Application.StartupPath + "\\tmp\\" + ugDSToKhai.ActiveRow.Cells["file_ketqua"].Value);
                            return;
                        }

                        // Cells are also read by position: column 0 is the record key passed on as
                        // `loai`, column 1 the form type, and column 2 the file path.
                        if (ugDSToKhai.ActiveRow.Cells[1].Value.ToString() == ((int)ToKhaiMauMoi.BaoHiemTuNguyen).ToString())
                        {
                            FormatProcess.ShowFile(Application.StartupPath + "\\tmp\\" + ugDSToKhai.ActiveRow.Cells[2].Value?.ToString());
                            return;
                        }
                        else if (ugDSToKhai.ActiveRow.Cells[1].Value.ToString() == ((int)ToKhaiMauMoi.BoSung).ToString())
                        {
                            FormatProcess.ShowFile(Application.StartupPath + "\\BHTN3_RESULT\\" + ugDSToKhai.ActiveRow.Cells[2].Value?.ToString());
                        }

                        var filePath = ugDSToKhai.ActiveRow.Cells[2].Value.ToString();
                        // An empty path stops here, before the `int.Parse` calls that follow.
                        if (string.IsNullOrEmpty(filePath)) return;
                        // A non-numeric key or form type throws here, and the outer catch shows
                        // the error.
                        var loai = int.Parse(ugDSToKhai.ActiveRow.Cells[0].Value.ToString());
                        var mauToKhai = int.Parse(ugDSToKhai.ActiveRow.Cells[1].Value.ToString());
                        var idHoSo = ugDSToKhai.ActiveRow.Cells["ID_HS"].Value.ToString();
                       
                        #region Báo tăng

                        if (mauToKhai == 1 || mauToKhai == 2) // Báo tăng
                        {
                            // The parameter object is replaced so that fields filled for a
                            // previously clicked row are not reused for this one.
                            _thamSoPhieuGiaoNhan = new PhieuGiaoNhanThamSo();
                            var bc_sdld_dt = _bc_sdld_dtSrv.Get_bc_sdld_dt_MS(loai.ToString()) ;
                            _thamSoPhieuGiaoNhan.MaVach = bc_sdld_dt.SOHS;
                            var thongtincongty = DangNhap.ThongTinCongTy;
                            var thanhpho = _thanhphoSrv.layThanhpho_TheoID(thongtincongty.ThanhPhoId);
                            if (thongtincongty != null && thanhpho != null)
                            {
                                _thamSoPhieuGiaoNhan.TenDonVi = thongtincongty.TenCongTy;
                                _thamSoPhieuGiaoNhan.MaDonVi = bc_sdld_dt.MaDonVi;
                                _thamSoPhieuGiaoNhan.DienThoai = thongtincongty.DienThoai;
                                _thamSoPhieuGiaoNhan.TinhThanhPho = thanhpho.Ten;
                                _thongtincty.DiaChi = thongtincongty.DiaChi;
                                _thongtincty.TenCongTy = thongtincongty.TenCongTy;
                            }

                            // `ngay` falls back to the current time, but the day, month and year
                            // are copied only when `NgayKy` converts. An unconvertible date
                            // therefore leaves those three fields at the new object's defaults.
                            var ngay = ConvertProcess.ConvertCultureVN(bc_sdld_dt.NgayKy) ?? DateTime.Now;
                            var ngayKy = ConvertProcess.ConvertCultureVN(bc_sdld_dt.NgayKy);
                            if (ngayKy.HasValue)
                            {
                                _thamSoPhieuGiaoNhan.Ngay = ngay.Day.ToString(CultureInfo.InvariantCulture);
                                _thamSoPhieuGiaoNhan.Thang = ngay.Month.ToString(CultureInfo.InvariantCulture);
                                _thamSoPhieuGiaoNhan.Nam = ngay.Year.ToString(CultureInfo.InvariantCulture);
                            }
                        }
                        #endregion

                        #region Bảng kê

                        else if (mauToKhai == 3)
                        {
                            _thamSoPhieuGiaoNhan = new PhieuGiaoNhanThamSo();
                            // Form type 3 looks its record up by the integer key rather than by
                            // its text. Unlike types 1 and 2, it does not set the province or the
                            // company name into `_thongtincty`.
                            var bc_gld_ms = _bc_gld_msSrv.ThongTinHsbc_gld_ms(loai);
                            _thamSoPhieuGiaoNhan.MaVach = bc_gld_ms.SoHS;
                            var thongtincongty = DangNhap.ThongTinCongTy;
                            if (thongtincongty != null)
                            {
                                _thamSoPhieuGiaoNhan.TenDonVi = thongtincongty.TenCongTy;
                                _thamSoPhieuGiaoNhan.MaDonVi = bc_gld_ms.MaDV;
                                _thamSoPhieuGiaoNhan.DienThoai = thongtincongty.DienThoai;
                                _thongtincty.DiaChi = thongtincongty.DiaChi;
                            }

                            var ngay = ConvertProcess.ConvertCultureVN(bc_gld_ms.NgayKy) ?? DateTime.Now;
                            var ngayKy = ConvertProcess.ConvertCultureVN(bc_gld_ms.NgayKy);
                            if (ngayKy.HasValue)
                            {
                                _thamSoPhieuGiaoNhan.Ngay = ngay.Day.ToString(CultureInfo.InvariantCulture);
                                _thamSoPhieuGiaoNhan.Thang = ngay.Month.ToString(CultureInfo.InvariantCulture);
                                _thamSoPhieuGiaoNhan.Nam = ngay.Year.ToString(CultureInfo.InvariantCulture);
                            }
                        }
                        #endregion

                        #region Đề nghị di chuyển dữ liệu

                        else if (mauToKhai == 4)
                        {
                            _thamSoPhieuGiaoNhan = new PhieuGiaoNhanThamSo();
                            // Form type 4 fills only the barcode and the signing date; no company
                            // fields are set.
                            var bc_dcdv = _bc_dcdvSrv.Get(loai.ToString());
                            _thamSoPhieuGiaoNhan.MaVach = bc_dcdv.SOHS;
                            var thongtincongty = DangNhap.ThongTinCongTy;

                            var ngay = ConvertProcess.ConvertCultureVN(bc_dcdv.NgayKy) ?? DateTime.Now;
                            var ngayKy = ConvertProcess.ConvertCultureVN(bc_dcdv.NgayKy);
                            if (ngayKy.HasValue)
                            {
                                _thamSoPhieuGiaoNhan.Ngay = ngay.Day.ToString(CultureInfo.InvariantCulture);
                                _thamSoPhieuGiaoNhan.Thang = ngay.Month.ToString(CultureInfo.InvariantCulture);
                                _thamSoPhieuGiaoNhan.Nam = ngay.Year.ToString(CultureInfo.InvariantCulture);
                            }
                        }
                        #endregion
                       
                        // `_idHoSo` is assigned after `InitializeReport` and just before
                        // `GenerateReport`. Form types outside 1–4 reach these calls with whatever
                        // `_thamSoPhieuGiaoNhan` already held.
                        InitializeReport(loai,mauToKhai);
                        _idHoSo = idHoSo;
                        GenerateReport(loai, mauToKhai, filePath);
                        break;
                    case "ho_sohoso":
                        // Every data row is checked, not only the clicked one. Each row whose
                        // period `Loai` starts with the current four-digit year and two-digit
                        // month overwrites `chooseLoai`, so with several matches the last one
                        // wins. `hsChoose` always comes from the clicked cell's text.
                        IEnumerable rows = ugDSToKhai.Rows.GetRowEnumerator(GridRowType.DataRow, null, null);
                        foreach (UltraGridRow eachRow in rows)
                        {
                            if (eachRow.Cells != null)
                            {
                                kykekhai kkk = _kyKeKhaiSrv.ThongTinKykekhai(Convert.ToInt32(eachRow.Cells["kynghikekhai"].Value.ToString()));
                                if (kkk.Loai.ToString().StartsWith(DateTime.Now.ToString("yyyyMM")))
                                {
                                    chooseLoai = kkk.Loai;
                                    hsChoose = bool.Parse(e.Cell.Text);
                                }   
                            }
                        }                       
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        private void ugDSToKhai_InitializeGroupByRow(object sender, InitializeGroupByRowEventArgs e)
        {
            try
            {
                // The group row's caption and tooltip both show the grouped value; a null value
                // throws and is reported by the catch.
                e.Row.Description = e.Row.Value.ToString();
                e.Row.ToolTipText = e.Row.Value.ToString();
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        #region email

        private void btnSendMail_Click(object sender, EventArgs e)
        {
            //Kiểm tra rỗng
            var dt = (DataTable)ugDSToKhai.DataSource;
            // The control counts as empty when every row has an empty column 2, which is the file
            // column. An empty table also counts as empty, because `All` on no rows returns true.
            var isEmpty = dt.Rows.Cast<DataRow>().All(x => string.IsNullOrEmpty(x[2].ToString()));

            if (isEmpty)
            {
                MessageBox.Show("Hồ sơ chưa có tờ khai!", AlertResource.Error_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The worker thread receives the clicked button as its argument. `ShowLoading` then
            // blocks this handler until the loading form closes.
            _frmEmailTo = new FrmEmailTo();
            _frmEmailTo.Accept += new AcceptEmailTo(_frmEmailTo_Accept);
            _threadExportReport = new Thread(ExportReport) { IsBackground = true };
            _threadExportReport.Start(sender);
            ShowLoading();
        }

        private void btnSign_Click(object sender, EventArgs e)
        {
            //Kiểm tra rỗng
            var dt = (DataTable)ugDSToKhai.DataSource;
            // This handler is identical to the send-mail handler; only the sender handed to
            // `ExportReport` differs.
            var isEmpty = dt.Rows.Cast<DataRow>().All(x => string.IsNullOrEmpty(x[2].ToString()));

            if (isEmpty)
            {
                MessageBox.Show("Hồ sơ chưa có tờ khai!", AlertResource.Error_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            _frmEmailTo = new FrmEmailTo();
            _frmEmailTo.Accept += new AcceptEmailTo(_frmEmailTo_Accept);
            _threadExportReport = new Thread(ExportReport) { IsBackground = true };
            _threadExportReport.Start(sender);
            ShowLoading();
        }

        #endregion

        #region catch loading

        private void ShowLoading()
        {
            _loading = new FrmLoading();
            _loading.Cancel += _loading_Cancel;
            // `ShowDialog` is modal, so the caller waits here until the form is closed by
            // `KillLoading` or by its cancel path.
            _loading.ShowDialog();
        }

        private void _loading_Cancel(object sender, EventArgs e)
        {
            // The worker is aborted before the form is closed.
            KillThread(_threadExportReport);
            KillLoading();
        }

        private void UpdateLoading(string strInfo)
        {
            // The update is applied only when this is called from a thread other than the form's
            // own; called on the UI thread it does nothing.
            if (_loading != null && _loading.InvokeRequired)
            {
                _loading.Invoke(new Action(() =>
                {
                    _loading.UpdateLoading(strInfo);
                }));
            }
        }

        private void KillLoading()
        {
            // As with UpdateLoading, the form is closed only when this is called from a thread
            // other than the one that owns it, and only while it has a window: Mono's InvokeRequired stays
            // true once its modal run has ended and destroyed it (Windows answers false), and Invoke then throws.
            if (_loading != null && _loading.IsHandleCreated && _loading.InvokeRequired)
            {
                _loading.Invoke(new Action(() =>
                {
                    _loading.CloseForm();
                }));
            }
        }

        private void KillThread(Thread thread)
        {
            // `ThreadState` is compared for equality, not tested as flags. A running background
            // thread reports exactly `Background`, but one that is sleeping or waiting reports
            // combined flags, matches neither value, and is not aborted.
            if (thread != null && (thread.ThreadState == ThreadState.Background | thread.ThreadState == ThreadState.Running))
            {
                try
                {
                    // On .NET Framework this raises `ThreadAbortException` inside the worker. On
                    // runtimes that do not support `Abort` it throws here instead, and the catch
                    // shows that error.
                    thread.Abort();
                }
                catch (Exception ex)
                {
                    ex.ShowException();
                }
            }
        }
        #endregion
       
        /// <summary>
        /// Each read reloads the full staff list from the service and also stores it in
        /// `nsHosonhansus`.
        /// </summary>
        private List<ns_hosonhansu> dsNsHosonhansu
        {
            get
            {
                nsHosonhansus = _ns_hosonhansuSrv.GetAll();
                return nsHosonhansus;
            }
        }

        /// <summary>
        /// The staff list is loaded once per call.
        /// </summary>
        private string GetHoTen(string maNhanVien)
        {
            var lstTemp = dsNsHosonhansu.Where(x => x.MaNhanSu == maNhanVien).ToList();
            // A name is returned only for exactly one match. No match, or a duplicated staff code,
            // returns the code unchanged.
            if (lstTemp.Count() == 1)
            {
                var nsHosonhansu = lstTemp.FirstOrDefault();
                if (nsHosonhansu != null) return nsHosonhansu.HovaTen;
            }
            return maNhanVien;
        }

        #region plugin

        /// <summary>
        /// Each input file is read fully into memory and embedded as Base64; a missing file throws
        /// from `ReadAllBytes` to the caller. The envelope comes from the tmp template and gets
        /// fixed sender codes, a new message ID, the send date as yyyy-MM-dd, and the function
        /// code. The result is written to a new file whose path is returned.
        /// </summary>
        public string TaoFileDangKy(List<LoaiHoSoGiaoDich> inputFile)
        {
            var lstItem = new List<Item>();
            foreach (var item in inputFile)
            {
                byte[] fileByteArray = File.ReadAllBytes(item.FileAddress);
                var filebase64 = Convert.ToBase64String(fileByteArray);
                var itemJson = new Item()
                {
                    DocumentCode = item.DocumentCode,
                    DocumentName = item.DocumentName,
                    FileName = item.FileName,
                    FileData = filebase64
                };

                lstItem.Add(itemJson);
            }
            var filePath = Application.StartupPath + @"\tmp\envelope.xml";
            var newFile = new FileInfo(filePath);

            var envelope = GenerateXML.Deserializer<Envelope>(newFile);
            envelope.Content.From.UserName = "0000000001";
            envelope.Content.From.IdentityCode = "0000000001";
            envelope.Content.Reference.MessageID = Guid.NewGuid().ToString();
            envelope.Content.Reference.SendDate = DateTime.Now.ToString("yyyy-MM-dd");
            envelope.Content.Subject.FunctionCode = "050.1TK";
            envelope.Content.Subject.FunctionName = "Đăng ký hồ sơ";
            envelope.Content.Declaration.DocumentList = lstItem;

            // A fresh GUID in the file name leaves the envelope.xml template untouched and keeps
            // separate calls from overwriting each other's output.
            var filePathTemp = Application.StartupPath + @"\tmp\Envelope" + Guid.NewGuid() + ".xml";
            GenerateXML.CreatePO(envelope, filePathTemp);
            var resultFile = filePathTemp;
            return resultFile;
        }

        #endregion

        /// <summary>
        /// Only `components` is disposed here before the base class is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
