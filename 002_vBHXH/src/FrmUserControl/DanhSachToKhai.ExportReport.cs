/*
 * Runs the two long actions of the declaration list, signing and sending, on a background thread,
 * and picks between them by which button object it is given. Sign finds the company's certificate
 * in the Windows store. It exports each fully selected row of every grid group into two output
 * files, signs the first set and then the second set according to file type, and marks the rows
 * signed. Send builds one dossier XML per ticked grid group and signs it with the certificate kept
 * from the last Sign. It then compresses and submits the dossier and records the gateway's reply
 * in the transaction history. Both branches refill the shared _CommonDvi from each group's first
 * row, and every exit ends in the finally step that closes the loading window.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Data;
using System.Linq;
using System.IO;
using System.Net.Mail;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using System.Globalization;
using System.Threading;
using System.Xml;
using vBHXH.Base;
using vBHXH.Utils;
using System.Security.Cryptography.X509Certificates;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.ServiceModel;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using SD.Ivan.Signning;
using vBHXHSig;

namespace vBHXH.FrmUserControl
{
    public partial class DanhSachToKhai : UserControl
    {
        #region Ký, kê khai, xuất excel hồ sơ
        /// <summary>
        /// NoInlining keeps this method as its own frame, so its name appears in stack traces
        /// written to the log.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExportReport(object obj)
        {
            // Every exit from the body, including early returns and exceptions, passes through the
            // finally block at the end, which closes the loading window.
            try
            {

                // The culture is set on this worker thread so that resource text and date strings
                // follow the application setting.
                Thread.CurrentThread.CurrentCulture = new CultureInfo(MainResource.CurrentCulture);
                // The service registration is looked up by the logged-in company id and supplies
                // the tax code and certificate serial that the Sign branch uses.
                var dangKyDichVu = Utils.Const.GetDangKyDichVuInfo(vBHXH.Frm.DangNhap.IDCongTy);
                // Without a service registration neither branch can run, because the certificate
                // lookup needs its tax code and serial.
                if (dangKyDichVu == null)
                {
                    // The stop message is shown straight from this thread and waits for the user
                    // before the loading window is closed.
                    ZMessageNotify.OkStop(AlertResource.dangkydichvu_nocontent, AlertResource.dangkydichvu_nocontent_notitle);
                    // KillLoading is called here and then again by finally on the way out, so it
                    // runs twice on this path.
                    KillLoading();
                    return;
                }
                // flag is meaningful only in the Sign branch, where it records whether the current
                // signing pass produced any signed file. It decides whether the success message is
                // shown.
                var flag = false;
                // Maps a grid row GUID, or a generated GUID for an extra file, to the form file
                // packed into the current dossier. It is rebuilt for each group in the Send
                // branch.
                var dicFileToKhai = new Dictionary<Guid, Models.FileToKhai>();
                // Keyed by grid row GUID, this holds the first output of each row in the Sign
                // branch. These files are signed in the first pass and passed to UpdateStatus
                // afterwards.
                var dicFileSign = new Dictionary<Guid, FileSign>();
                // Keyed the same way, this holds the second output of each row, which is signed in
                // the second pass.
                var dicFileOnlyXls = new Dictionary<Guid, FileSign>();
                // t becomes 1 when any compressed dossier reaches the size limit. Nothing resets
                // it, so one oversized group decides the final summary.
                var t = 0;
                // obj is the button that was pressed. Any other object runs neither branch and
                // only closes the loading window.
                var btn = obj as UltraButton;
                #region Send
                // Reference comparison against the form's button fields: only the actual button
                // instance selects a branch.
                if (btn == btnSendMail)  //gui ho so
                {
                    // The count runs over the staff query of the service. It uses
                    // ThongTinCongTy.ID, while the registration lookup above uses
                    // DangNhap.IDCongTy.
                    var TotalNhanSu = _ns_hosonhansuSrv.Query.Count(w => w.CongTyId == vBHXH.Frm.DangNhap.ThongTinCongTy.ID && w.DaNghiViec!=1);
                    // GoiSanPham is compared as the staff ceiling of the service plan. Staff
                    // counted here are this company's records with DaNghiViec not equal to 1, so
                    // records with any other value count, null included.
                    if (TotalNhanSu > vBHXH.Frm.DangNhap.ThongTinCongTy.GoiSanPham)
                    {
                        // The warning offers to open the staff filter. Either answer ends the send
                        // without submitting anything.
                        var flag1 = ZMessageNotify.YesNoWarning(AlertResource.filter_error, AlertResource.Warning_Tile);
                        if (flag1 == DialogResult.Yes)
                        {
                            // The filter form is loaded and then shown modally, so this thread
                            // waits until the user closes it before returning.
                            var filter = new FrmNhanSu.FrmFilterHSNS();
                            filter.LoadForm();
                            filter.ShowDialog();
                        }
                     
                        // Leaving here skips the loading update, but finally still calls
                        // KillLoading.
                        return;
                    }
                    // Shows the send text on the loading window before any group is processed.
                    UpdateLoading(LoadingResource.Send);
                    // Starts as an empty period and is replaced by the service result for each
                    // packed row. A later group with no packed rows keeps the previous group's
                    // period, but such a group never builds a dossier.
                    var kyKeKhai = new kykekhai();
                    // One entry is added per group that reached the gateway: true on success,
                    // false on failure. The summary dialog reads it after the loop.
                    var listSendSucces = new List<bool>();
                    // True is added for each successful submission and false for each group that
                    // had ticked forms but nothing to pack. Any false selects the
                    // missing-declaration message.
                    var listFind = new List<bool>();
                    // flagSend is set to false only when the user declines to resend a period that
                    // is already in the history.
                    bool flagSend = true;
                    var contentSign = new byte[] { };
                    var listLichSuGiaoDich = new List<lichsugiaodich>();
                    var listLichSuGiaoDichUpdate = new Dictionary<Guid, lichsugiaodich>();
                    // tenFile is first set from the report table name and then, just before
                    // submission, to the dossier XML file name, which is what the history stores.
                    var tenFile = string.Empty;
                    // isKhongCoPhatSinh starts true and only ever turns false. It decides whether
                    // empty groups are reported as missing.
                    var isKhongCoPhatSinh = true;
                    // Rows.All is cast to UltraGridGroupByRow, so the grid must be grouped
                    // whenever Send or Sign runs. Each group is one declaration period and becomes
                    // one dossier.
                    foreach (UltraGridGroupByRow group in ugDSToKhai.Rows.All)
                    {
                        // A period with no ticked form is not sent (and not missed).
                        if (!group.Rows.Any(r => (bool)r.Cells[MainResource.ColUgDSToKhaicbchon].Value))
                            continue;
                        if (group.Rows.Count > 0)
                        {
                            // The procedure code is the first four characters once
                            // MainResource.tokhai is removed, and the name starts at index 6. Text
                            // shorter than six characters throws, and the outer catch shows that
                            // exception.
                            _CommonDvi.MaQuyTrinh = group.Rows[0].Cells[MainResource.colUgDSToKhaiTenToKhai].Value.ToString().Replace(MainResource.tokhai, "").Substring(0, 4).Trim();
                            _CommonDvi.TenQuyTrinh = group.Rows[0].Cells[MainResource.colUgDSToKhaiTenToKhai].Value.ToString().Replace(MainResource.tokhai, "").Substring(6).Trim();
                            // The month part before '/' goes through int.Parse so that, for
                            // example, "05" becomes "5". The year part after '/' is kept as text.
                            // A value without '/' throws IndexOutOfRangeException.
                            _CommonDvi.KyKeKhaiThang = string.Format("{0}", int.Parse(group.Rows[0].Cells[MainResource.colUgDSToKhaiThangNam].Value.ToString().Split('/')[0]));
                            _CommonDvi.KyKeKhaiNam = group.Rows[0].Cells[MainResource.colUgDSToKhaiThangNam].Value.ToString().Split('/')[1];
                            // Marks the dossier as a declaration type for the description and for
                            // the dossier XML built from _CommonDvi.
                            _CommonDvi.LoaiFile = MainResource.MaDef_Tokhai;
                            // The dossier number starts as the first row's reference. The history
                            // record may replace it with the number returned by the gateway.
                            _CommonDvi.SoHS = group.Rows[0].Cells[MainResource.colUgDSToKhaiID_Ref].Value.ToString();
                            // The dictionary is reused across groups and is emptied here so one
                            // dossier never carries files from the previous group.
                            dicFileToKhai.Clear();
                            // Rows inside the group are visited in grid order, so the last packed
                            // row decides kyKeKhai for the dossier.
                            foreach (var row in group.Rows)
                            {
                                // Only the ticked forms go into the dossier, as the sign takes them.
                                if (!(bool)row.Cells[MainResource.ColUgDSToKhaicbchon].Value)
                                    continue;
                                // A row marked "no activity" only clears isKhongCoPhatSinh and
                                // adds no file. That flag is never set back to true, so after one
                                // such row, later empty groups no longer count as missing
                                // declarations.
                                if ((row.Cells[MainResource.ColUgDSToKhai_chon].Value).ToString().Equals(AlertResource.tokhai_trangthaikhongphatsinh))
                                {
                                    // The flag is cleared before the continue, so a "no activity"
                                    // row never produces a file even when the row's report exists.
                                    isKhongCoPhatSinh = false;
                                    continue;
                                }
                                // An approved row with no preparation date stops the whole send at
                                // once, even if earlier groups were already submitted.
                                if (ConvertProcess.IsNullOrEmpty(row.Cells[MainResource.colUgDSToKhaiNgayLap].Value) && 
                                   (row.Cells[MainResource.ColUgDSToKhai_chon].Value).ToString().Equals(AlertResource.tokhai_trangthaidakyduyet))
                                {
                                   
                                    // This stop fires only for rows whose status column reads
                                    // "approved and signed". Rows in other states without a date
                                    // are simply skipped by the file check below.
                                    ZMessageNotify.OkStop(AlertResource.tokhai_trangthai_notdate, AlertResource.Warning_Title);
                                    // The return goes through finally. Groups submitted earlier in
                                    // this run stay submitted and their history records stay
                                    // saved.
                                    return;
                                }
                                // A row is only packed when its report file exists under the
                                // application folder and it has a preparation date. Other rows are
                                // skipped without notice.
                                if (File.Exists(Application.StartupPath + MainResource.rpPath + (row.Cells[MainResource.colUgDSToKhaiTenBangToPhu].Value).ToString()) &&
                                    ConvertProcess.IsNotNullOrEmpty(row.Cells[MainResource.colUgDSToKhaiNgayLap].Value))
                                {

                                    // The electronic insurance id of the row is passed as the form
                                    // id when the declaration is for an organisation.
                                    var tenToKhai = (row.Cells[MainResource.colUgDSToKhaiIDBaoHiemDienTu].Value).ToString();
                                    var maToKhai = MainResource.HoSo_Path_To_Khai + tenToKhai;
                                    // The period id must be an int in the grid cell. Any other
                                    // boxed type throws InvalidCastException in the unboxing cast,
                                    // which the outer handler shows.
                                    var idTkyKeKhai = (int)row.Cells[MainResource.colUgDSToKhaiIDTKyKeKhai].Value;
                                    var idToKhai = ((int)row.Cells[MainResource.colUgDSToKhaiDinhKemID].Value).ToString();
                                    // The information-type text decides between the organisation
                                    // and the individual form generator by its prefix.
                                    var fileToKhai = (row.Cells[MainResource.colUgDSToKhaiLoaiThongTinDv].Value).ToString();
                                    // Path.GetFileNameWithoutExtension keeps only the part after
                                    // the last directory separator. The result depends only on the
                                    // report table name, for example "abc.xml" gives "abc".
                                    tenFile = Path.GetFileNameWithoutExtension(Application.StartupPath + MainResource.rpPath + Application.StartupPath + MainResource.rpPath + (row.Cells[MainResource.colUgDSToKhaiTenBangToPhu].Value).ToString());

                                    // fileHoSo starts as an empty, non-null object. A row whose
                                    // type matches neither prefix below therefore still adds this
                                    // empty entry to the dossier.
                                    var fileHoSo = new Models.FileToKhai();
                                    // fileBangKe is only tested below and is not filled on any
                                    // path shown here.
                                    var fileBangKe = new Models.FileToKhai();
                                    // kyKeKhai is overwritten by each packed row, so the dossier
                                    // name and GetHoSoIVAN use the period of the last packed row
                                    // in the group.
                                    kyKeKhai = _kyKeKhaiSrv.ThongTinKykekhai(idTkyKeKhai);
                                    // StartsWith with a single string argument compares using the
                                    // current culture, which the thread has taken from the
                                    // application setting.
                                    if (fileToKhai.StartsWith(MainResource.tochuc))
                                    {
                                        // Organisation forms pass the row's electronic id and its
                                        // own form code to the generator.
                                        fileHoSo = Utils.GenerateXML.GetToKhaiIVAN(Application.StartupPath + MainResource.rpPath + (row.Cells[MainResource.colUgDSToKhaiTenBangToPhu].Value).ToString(), (row.Cells[MainResource.colUgDSToKhaiIDBaoHiemDienTu].Value).ToString(), sdenum.LoaiToKhai.To_Chuc, (row.Cells[MainResource.colUgDSToKhaiMaToKhai].Value).ToString());
                                    }
                                    else if (fileToKhai.StartsWith(MainResource.canhan))
                                    {
                                        // Individual forms pass an empty id and use the group's
                                        // procedure code instead of the row's form code.
                                        fileHoSo = Utils.GenerateXML.GetToKhaiIVAN(Application.StartupPath + MainResource.rpPath + (row.Cells[MainResource.colUgDSToKhaiTenBangToPhu].Value).ToString(), string.Empty, sdenum.LoaiToKhai.Ca_Nhan, _CommonDvi.MaQuyTrinh);
                                    }
                                    // Only a null result from the generator keeps the row out of
                                    // the dossier. The row is then not marked as sent either,
                                    // because marking uses these keys.
                                    if (fileHoSo != null)
                                    {
                                        // Adding the same grid GUID twice throws
                                        // ArgumentException, so each GUID must appear only once
                                        // within a group.
                                        dicFileToKhai.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, fileHoSo);
                                    }
                                    if (fileBangKe.TenFile != null)
                                    {
                                        // The key comes from Guid.NewGuid, so it is not the GUID
                                        // of any grid row, while the file still counts toward
                                        // SoLuongFile.
                                        dicFileToKhai.Add(Guid.NewGuid(), fileBangKe);
                                    }
                                }
                            }
                        }
                        // The timestamp folder has one-second resolution, so two dossiers built in
                        // the same second share a folder.
                        if (dicFileToKhai.Count > 0 && group.Rows.Count > 0)
                        {
                            // The pattern gives fourteen digits: day, month, year, hours, minutes
                            // and seconds, with no separators.
                            var currentDate = DateTime.Now.ToString("ddMMyyyyHHmmss");
                            // Signed dossier files are kept under a folder named by the current
                            // time and are not removed after sending.
                            var pathCongThuc = Application.StartupPath + MainResource.HoSo_Path_CongThuc + currentDate + MainResource.rpPath;
                            // Directory.CreateDirectory would also succeed on an existing folder.
                            // The test only avoids the call.
                            if (!Directory.Exists(pathCongThuc))
                            {
                                Directory.CreateDirectory(pathCongThuc);
                            }
                            // The dossier name carries the period of the last packed row (its ID, so two
                            // periods of one month sent in one press get two names) and the login account name.
                            var pathFileCongThuc = string.Format(MainResource.IVAN_HoSo_XMLFormatFileName, pathCongThuc, DateTime.Now.ToString(MainResource.IVAN_NowFormatShortName), kyKeKhai.ID.ToString(),
                                                                  MainResource.tokhai_thang + kyKeKhai.Thang + MainResource.tokhai_khacnam + kyKeKhai.Nam + MainResource.tokhai_khacnam + vBHXH.Frm.DangNhap.TenTaiKhoan);
                            var allFiles = new List<string>();
                            // flag is reset for each dossier, but nothing in the Send branch reads
                            // it later.
                            flag = false;
                            string pathFile = "";
                            // The dossier content is the dictionary's values in enumeration order.
                            // The keys are kept separately for the status update after a
                            // successful send.
                            var xmlHoSo = dicFileToKhai.Select(s => s.Value).ToList();
                            #region Export xml
                            // For the re-issue procedure, the real procedure code is read from the
                            // linked M01B record. FirstOrDefault followed by .Ten_QuanHe throws
                            // NullReferenceException if that code is not in lstThuTuc.
                            if(_CommonDvi.MaQuyTrinh == MainResource.CapDoi_Lai)
                            {
                                // The M01B record is looked up by the period id of the last packed
                                // row. A null result makes the next line throw
                                // NullReferenceException, which the outer handler shows.
                                var _M01B = _hs_M01B_HSB_ms_Srv.GetByIDRef(kyKeKhai.ID);
                                // The procedure code is replaced before the dossier is written, so
                                // the dossier, description and history all carry the linked
                                // record's code, not the re-issue code.
                                _CommonDvi.MaQuyTrinh = _M01B.ThuTuc;
                                // The procedure name comes from the in-memory list of procedures
                                // whose Ma_QuanHe matches the new code.
                                _CommonDvi.TenQuyTrinh = CaseClass.lstThuTuc.Where(w => w.Ma_QuanHe == _CommonDvi.MaQuyTrinh).FirstOrDefault().Ten_QuanHe;
                            }
                            // The procedure code and name must be settled before this call,
                            // because _CommonDvi is passed in and written into the dossier.
                            pathFile = Utils.GenerateXML.GetHoSoIVAN(xmlHoSo, kyKeKhai, pathFileCongThuc, _CommonDvi);

                            #endregion

                            // The generator's output is read back from disk, so the dossier exists
                            // as an unsigned file before signing is attempted.
                            string wfile = File.ReadAllText(pathFile);
                            // The file is parsed with PreserveWhitespace off so indentation text
                            // nodes are dropped. It is then switched on so the signer and the
                            // saved output keep the whitespace exactly as signed; changing it
                            // after signing would alter the bytes the signature covers.
                            var doc = new XmlDocument { PreserveWhitespace = false };
                            // LoadXml throws XmlException on malformed text, and the outer handler
                            // reports it.
                            doc.LoadXml(wfile);
                            // Changing PreserveWhitespace after loading does not restore the
                            // whitespace dropped while loading. It only affects how the document
                            // is treated from here on.
                            doc.PreserveWhitespace = true;
                            // The XPath expressions are relative to the document node, so the root
                            // element must be HSo.
                            XmlNode nodeSigner = doc.SelectSingleNode("HSo/TTHS/NLap", null);
                            // TKhai is taken from directly under HSo, unlike NLap, which sits
                            // inside TTHS.
                            XmlNode nodeSignerz = doc.SelectSingleNode("HSo/TKhai", null);
                            // datesigns is passed by ref and comes back holding the signing result
                            // text, including the "|Error:" marker on failure.
                            string datesigns = String.Empty;
                            // cert is only set by the Sign branch. Pressing Send before a
                            // successful Sign in this session stops here for the first group that
                            // has files, after its dossier XML has already been written.
                            if (cert == null)
                            {
                             
                                // The error is shown from this thread without Invoke, and the
                                // return skips every later group.
                                ZMessageNotify.OkError(AlertResource.tokhai_nocert_content, AlertResource.tokhai_nocert_notitle);
                                return;
                            }
                            // The signature covers the NLap node under HSo/TTHS and the TKhai node
                            // read just above. Failure is reported by adding "|Error:" to
                            // datesigns, not by throwing, so the check below must stay right after
                            // this call.
                            string datesignz = IvanSign.SignXmlDvi(doc, cert, nodeSigner, nodeSignerz, ref datesigns);

                            // A failed signature returns before anything is written, so the
                            // unsigned XML stays on disk and nothing is compressed or sent for
                            // this group or any group after it.
                            if (datesigns.Contains("|Error:"))
                            {
                                // No message is raised here. The user sees only the loading window
                                // closing, unless the signer showed one itself.
                                return;
                            }
                            // The signed XML replaces the unsigned file at the same path, and the
                            // compressor reads that path next. Swapping these two steps would send
                            // an unsigned dossier.
                            File.WriteAllBytes(pathFile, Encoding.UTF8.GetBytes(datesignz));
                            // pathZipFile stays empty when no compressed file is produced.
                            // File.Exists on an empty string returns false, so such a group is
                            // skipped.
                            string pathZipFile = string.Empty;
                            if (pathFile != null)
                            {
                                // The FileInfo is created fresh after the write, so Exists
                                // reflects the signed file now on disk.
                                var fInfoInfo = new FileInfo(pathFile);
                                if (fInfoInfo.Exists)
                                {
                                    // Compress is called only when the signed file exists, and
                                    // pathZipFile stays empty otherwise.
                                    pathZipFile = CompressFile.Compress(fInfoInfo);
                                }
                            }
                            // If compression did not produce a file, the group is skipped without
                            // a message and adds nothing to listSendSucces or listFind.
                            if (File.Exists(pathZipFile))
                            {
                                // The size is read from the file system, so the test measures the
                                // compressed dossier, not the XML.
                                var fileInfo = new FileInfo(pathZipFile);
                                // l is a byte count. For example, 10485759 passes, while 10485760
                                // falls to the oversize branch.
                                var l = fileInfo.Length;
                                // 10485760 is 10 * 1024 * 1024 bytes, so a compressed dossier of
                                // 10 MiB or more is not sent; t is set to 1 and the attachment
                                // error is shown once the loop ends.
                                if (l < 10485760) //dieu kien 10485760
                                {
                                    // The file name recorded in history and sent in the
                                    // description is the XML name, not the zip name.
                                    tenFile = Path.GetFileName(pathFile);
                                    // _CommonDvi.TenFile feeds the description built below, so it
                                    // must be set before TaoGiaoDichToKhai is called.
                                    _CommonDvi.TenFile = tenFile;
                                    // The count includes every entry in the dossier map,
                                    // generated-key entries as well as grid rows.
                                    _CommonDvi.SoLuongFile = dicFileToKhai.Count;
                                    // The compressed bytes are what is submitted. The signed XML
                                    // is only inside the zip.
                                    byte[] test = File.ReadAllBytes(pathZipFile);
                                    // The loading text is set again for each group before the
                                    // history lookup and the gateway call.
                                    UpdateLoading(LoadingResource.Send);
                                    // The full history is loaded again for every group that
                                    // reaches this point, so records added earlier in this same
                                    // run are seen.
                                    listLichSuGiaoDich = _iLichSuGiaoDichService.Get_All();
                                    // Two things must both hold to cancel: the transaction history
                                    // already holds this declaration period's IdRef, and the user
                                    // answers No. The break leaves the whole group loop, so later
                                    // groups are not sent either, and flagSend = false picks the
                                    // "cancelled" message below.
                                    if (listLichSuGiaoDich.Any(w => w.IdRef == (int)group.Rows[0].Cells[MainResource.colUgDSToKhaiIDTKyKeKhai].Value) && (System.Windows.Forms.DialogResult.No == ZMessageNotify.YesNoWarning(AlertResource.Warning_Sended, AlertResource.Title_WarnSended)))
                                    {
                                        // Cancelling at this point leaves this group's signed XML
                                        // and zip on disk without sending them.
                                        flagSend = false;
                                        // break leaves the group loop, so the summary checks run
                                        // next, and flagSend selects the cancel message unless an
                                        // earlier group produced an oversize flag or a missing
                                        // declaration.
                                        break;
                                    }
                                    // description is replaced in full below and is only read after
                                    // that assignment.
                                    string description = "";
                                    // A management-agency code that the agency list does not know
                                    // is mapped from old to new. If no mapping exists either, it
                                    // becomes an empty string before the description is built.
                                    if (_CommonDvi.MaCQQL != null)
                                    {
                                        // A null MaCQQL skips the lookup, so the description is
                                        // built with the null code.
                                        var _cqqlbhxh = _danhmuc_cqquanlyBHXHSrv.laycoquanBHXH_TheoMa(_CommonDvi.MaCQQL);
                                        // When the agency list knows the code, it is kept as it
                                        // is.
                                        if (_cqqlbhxh == null)
                                            _CommonDvi.MaCQQL = _dmcqqlmapSrv.GetCQQLByMaCu(_CommonDvi.MaCQQL) != null ? _dmcqqlmapSrv.GetCQQLByMaCu(_CommonDvi.MaCQQL).Ma_CQQLMoi : "";
                                    }
                                   
                                    // The description is built from _CommonDvi after MaCQQL has
                                    // been normalised above, so this call must stay after that
                                    // mapping.
                                    description = Utils.Const.TaoGiaoDichToKhai(_CommonDvi);

                                    // The history record is built before the gateway call but
                                    // saved only after a successful reply.
                                    lichsugiaodich lichSu = new lichsugiaodich();
                                    // KyKeKhaiThang was already normalised by int.Parse when the
                                    // group was read, so parsing it again cannot fail for the same
                                    // text.
                                    lichSu.Thang = int.Parse(_CommonDvi.KyKeKhaiThang);
                                    // The year text was kept as read from the grid. Non-numeric
                                    // text throws FormatException here, before anything is sent.
                                    // int.Parse accepts leading and trailing white space.
                                    lichSu.Nam = int.Parse(_CommonDvi.KyKeKhaiNam);
                                    // IdRef is the same period key checked against the history
                                    // above.
                                    lichSu.IdRef = (int)group.Rows[0].Cells[MainResource.colUgDSToKhaiIDTKyKeKhai].Value;
                                    // SoHoSo starts as the grid reference and is replaced only if
                                    // the gateway reply carries its own dossier number.
                                    lichSu.SoHoSo = group.Rows[0].Cells[MainResource.colUgDSToKhaiID_Ref].Value.ToString(); //trường này lưu số hồ sơ
                                    // NgayGui is stored as a long date string in the thread
                                    // culture set at the start of this method.
                                    lichSu.NgayGui = DateTime.Now.ToLongDateString();
                                    // FileName is the signed XML name taken a few lines above.
                                    lichSu.FileName = tenFile;
                                    // This inner try covers only the client call, so exceptions
                                    // from building the request are left to the outer handler.
                                    try
                                    {

                                        // retObj is a field passed by ref, so a value left from an
                                        // earlier call stays in place if the service does not
                                        // assign it. Any exception from the call ends the whole
                                        // send after logging, and the loading indicator is closed
                                        // in finally.
                                        client = vBHXH.Frm.FormMainXp.Client;
                                        // The arguments are the service action, the login account
                                        // and password, the service version, the dossier type, the
                                        // description and the compressed bytes. The reply comes
                                        // back in retObj.
                                        client.Process(Const.ServiceActionNew, vBHXH.Frm.DangNhap.TenTaiKhoan, vBHXH.Frm.DangNhap.MatKhau, Const.ServiceVersion, Const.ServiceLoaiHS, description, test, ref retObj);
                                    }
                                    catch (Exception EX)
                                    {
                                        // The exception is logged before the message, so the log
                                        // holds the details even if the user closes the dialog at
                                        // once.
                                        log2File.LogExceptionToFile(EX);
                                        // The generic failure message is shown and the return
                                        // skips the summary dialog, so this is the only message
                                        // the user sees for the failure.
                                        ZMessageNotify.OkInformation(AlertResource.Send_Fail, AlertResource.Error_Title);
                                        // Nothing is added to listSendSucces for this group, and
                                        // no further group is tried.
                                        return;
                                    }
                                    // Success is judged only by whether the first element of
                                    // retObj contains MainResource.errcode. A null retObj, or a
                                    // first element without that marker, goes to the failure
                                    // branch.
                                    if ((retObj != null) && retObj[0].ToString().IndexOf(MainResource.errcode) != -1)
                                    {
                                        // The success line is logged before the history write, so
                                        // a later exception still leaves a trace of the accepted
                                        // send.
                                        log2File.WriteLog(AlertResource.Send_Success, null);
                                        // The reply names the number the gateway gave the dossier
                                        // (<SOHOSO>...</SOHOSO>): the history keeps it, and the
                                        // look-ups of ECS_ThongTinChungTu ask for it.
                                        string reply = retObj[0].ToString();
                                        // IndexOf with a string argument uses a culture-sensitive
                                        // comparison, and the tag text is matched as given.
                                        int start = reply.IndexOf("<SOHOSO>");
                                        // The end tag must come after the start tag; otherwise the
                                        // grid reference stays as the dossier number.
                                        if (start != -1 && reply.IndexOf("</SOHOSO>") > start)
                                            lichSu.SoHoSo = reply.Substring(start + 8, reply.IndexOf("</SOHOSO>") - start - 8);
                                        // The history service receives a one-element list, so each
                                        // successful group is saved as soon as it is accepted.
                                        _iLichSuGiaoDichService.Add(new List<lichsugiaodich> { lichSu });
                                        // The history entry records the current time as the moment
                                        // the document was sent.
                                        var info = new InfoUpdateHistory(TypeUpdateHistory.SendDocument)
                                        { Time = DateTime.Now };
                                        // On success only the rows whose files went into this
                                        // dossier are marked, through their grid GUID keys. The
                                        // empty FileSign map and false select the "sent" form of
                                        // UpdateStatus, not the signed one.
                                        UpdateStatus(new Dictionary<Guid, FileSign>(), dicFileToKhai.Select(s => s.Key).ToList(), false);
                                        // History is updated with the whole group, not only the
                                        // rows that were packed.
                                        UpdateHistory(info, group, lichSu.SoHoSo);
                                        // A successful group adds true to both lists, so it
                                        // neither triggers the missing-declaration message nor
                                        // breaks the all-succeeded test.
                                        listFind.Add(true);
                                        // Pairs with the false added on the failure path, so the
                                        // summary can tell all-success, all-failure and mixed
                                        // results apart.
                                        listSendSucces.Add(true);
                                    }
                                    else
                                    {
                                        // The fallback text is the generic failure line followed
                                        // by the description, used when the gateway returned
                                        // nothing.
                                        var resultError = MainResource.Send_Fail_Error;
                                        resultError += MainResource.BreakLine;
                                        resultError += description.ToString();
                                        // When the gateway returns items, they replace the generic
                                        // failure text and are only written to the trace log with
                                        // the description; the user sees no message for this group
                                        // here. The summary dialog after the loop reports the
                                        // overall outcome.
                                        if ((retObj != null) && retObj.ToList().Count > 0)
                                        {
                                            // The generic text is dropped so only the gateway's
                                            // own items and the description are logged.
                                            resultError = "";
                                            // Items are joined with no separator between them, so
                                            // their text runs together in the log.
                                            foreach (var item in retObj)
                                            {
                                                // ToString on each item works for any element type,
                                                // and a null item throws NullReferenceException,
                                                // which the outer handler shows.
                                                resultError += item.ToString();
                                            }
                                            // A line break separates the gateway text from the
                                            // description in the trace log.
                                            resultError += MainResource.BreakLine;
                                            resultError += description.ToString();
                                            // Only the trace log receives this text, at TRACE
                                            // level.
                                            log2File.LogToFile(log2File.LogFileType.TRACE, resultError);

                                        }
                                        else
                                        {
                                            // With no gateway items, the trace holds the generic
                                            // failure line and the description.
                                            log2File.LogToFile(log2File.LogFileType.TRACE, resultError);
                                            // This is the only branch that shows the failure
                                            // straight away.
                                            ZMessageNotify.OkInformation(AlertResource.Send_Fail, AlertResource.Error_Title);
                                        }
                                        // The false entry makes the all-succeeded test fail. When
                                        // every attempted group failed, it selects the failure
                                        // summary.
                                        listSendSucces.Add(false);
                                        // A failed send moves on to the next group, so one
                                        // rejected dossier does not stop the others. Its false
                                        // entry makes the final "all succeeded" check fail.
                                        continue;
                                    }
                                }
                                else
                                {
                                    // The loop moves on to the next group after an oversize
                                    // dossier, so later groups can still be sent while the final
                                    // message reports the attachment error.
                                    t = 1;
                                }
                            }
                        }
                        else
                        {
                            // A group with no packable rows is counted as a missing declaration
                            // only while no "no activity" row has been seen.
                            if (isKhongCoPhatSinh)
                            {
                                // This covers a group with ticked forms but nothing packable, for
                                // example when every ticked row's report file is missing. It makes
                                // the missing-declaration message win over success.
                                listFind.Add(false);
                                continue;
                            }
                            else
                            {
                                // Once any "no activity" row has been seen, empty groups are
                                // skipped without adding to either list.
                                continue;
                            }
                        }
                    }
                    // The summary checks run in a fixed order. An oversize attachment wins over a
                    // missing declaration, which wins over a user cancel, which wins over the
                    // success or failure totals. When some sends succeeded and some failed, no
                    // branch matches and no summary is shown.
                    if (t == 1)
                    {
                        // This method runs off the UI thread, so message boxes after the loop go
                        // through Invoke. Several messages inside the loop are shown without it.
                        Invoke(new Action(() =>
                        {
                            // The oversize message is shown even if some groups were sent
                            // successfully in the same run.
                            ZMessageNotify.OkError(AlertResource.Send_Fail_Attachement_Error, AlertResource.Title_Error);
                        }));
                    }
                    else if (listFind.Count > 0 && listFind.Any(w => w == false))
                    {
                        // Invoke blocks this thread until the message box is closed on the UI
                        // thread.
                        Invoke(new Action(() =>
                        {
                            // Shown when at least one ticked group had nothing packable while no
                            // "no activity" row had been seen.
                            ZMessageNotify.OkError(AlertResource.ShowInfoKhaiFind, AlertResource.Error_Title);
                        }));
                    }
                    else if (flagSend == false)
                    {
                        // Reached only when the user declined the resend question and no earlier
                        // condition matched.
                        this.Invoke(new Action(() =>
                        {
                            ZMessageNotify.OkInformation(AlertResource.Warning_Cancel, AlertResource.Window_Information);
                        }));
                    }
                    else if (listSendSucces.All(w => w == true))
                    {
                        // All is true on an empty list, so this success message is also shown when
                        // nothing was submitted at all, for example when no group had a ticked
                        // form.
                        this.Invoke(new Action(() =>
                        {
                            ZMessageNotify.OkInformation(AlertResource.Send_Success, AlertResource.Window_Information);
                        }));
                        // checksurvey is set only on the all-succeeded path.
                        checksurvey = true;
                    }
                    else if (listSendSucces.All(w => w == false))
                    {
                        // Only a non-empty list can reach here, because an empty one matched the
                        // success branch above. Every attempted group was rejected.
                        this.Invoke(new Action(() =>
                        {
                            ZMessageNotify.OkError(AlertResource.Send_Fail, AlertResource.Title_Error);
                        }));
                    }
                }
                #endregion
                #region Sign
                else if (btn == btnSign) //ky ho so
                {
                    // The certificate is looked up in the Windows store by the registered tax code
                    // and certificate serial, and is kept in a field that the Send branch uses
                    // later.
                    cert = VerifyCert.GetX509Certificate2InWindown(dangKyDichVu.ma_so_thue, dangKyDichVu.SoSerialCTS, 1);
                    // A null certificate skips the whole branch without a message. The cert member
                    // is now null, so a later Send stops at its certificate check until Sign
                    // succeeds again.
                    if (cert != null)
                    {
                        // Both maps are emptied so a second Sign press does not carry rows from
                        // the previous run.
                        dicFileSign.Clear();
                        dicFileOnlyXls.Clear();
                        // The loading window shows the checking text while exports are produced.
                        // It switches to the signing text only when the first pass starts.
                        UpdateLoading(LoadingResource.CheckNo);
                        // strBientap is built from _CommonDvi before any group values are set in
                        // this branch.
                        var strBientap = Utils.Const.TaoContentHoSo(_CommonDvi);
                        string sourceFileName = string.Empty;
                        string destFileName = string.Empty;
                        string[] arrSourceFileNames;
                        string tokhaiFile = string.Empty;
                        string bangkeXmlFile = string.Empty;
                        string pathDirCongThuc = string.Empty;
                        string extentsion = string.Empty;
                        // One timestamp folder is shared by all attachments in a single sign run.
                        var currentDate = DateTime.Now.ToString("ddMMyyyyHHmmss");
                        var model = new kykekhai();
                        var ext = string.Empty;
                        // Unlike Send, every group is visited here, including groups with no
                        // ticked row. Rows are filtered one by one inside.
                        foreach (UltraGridGroupByRow group in ugDSToKhai.Rows.All)
                        {
                            // Group values are read from the first row without checking that the
                            // group has rows, so an empty group throws here.
                            _CommonDvi.MaQuyTrinh = group.Rows[0].Cells[MainResource.colUgDSToKhaiTenToKhai].Value.ToString().Replace(MainResource.tokhai, "").Substring(0, 4).Trim();
                            _CommonDvi.TenQuyTrinh = group.Rows[0].Cells[MainResource.colUgDSToKhaiTenToKhai].Value.ToString().Replace(MainResource.tokhai, "").Substring(6).Trim();
                            _CommonDvi.KyKeKhaiThang = string.Format("{0}", int.Parse(group.Rows[0].Cells[MainResource.colUgDSToKhaiThangNam].Value.ToString().Split('/')[0]));
                            _CommonDvi.KyKeKhaiNam = group.Rows[0].Cells[MainResource.colUgDSToKhaiThangNam].Value.ToString().Split('/')[1];
                            // LoaiFile is set per group, although the values here do not depend on
                            // the group.
                            _CommonDvi.LoaiFile = MainResource.MaDef_Tokhai;
                            // Rows are visited in grid order, and each accepted row adds at most
                            // one entry to each map, keyed by its GUID.
                            foreach (var row in group.Rows)
                            {
                                // A row is taken only when both selection columns are true.
                                // bool.Parse throws on any text other than "True" or "False" (case
                                // is ignored), and the outer handler reports it.
                                if (!bool.Parse(row.Cells[MainResource.ColUgDSToKhai_chon].Value.ToString()) || !(bool)row.Cells[MainResource.ColUgDSToKhaicbchon].Value)
                                {
                                    // Rows failing either selection test produce no output and are
                                    // not marked signed.
                                    continue;
                                }
                                else
                                {
                                    // ToString on a null cell value throws NullReferenceException,
                                    // which the outer handler reports. An empty string is skipped
                                    // below.
                                    tokhaiFile = row.Cells[MainResource.colUgDSToKhaiIDBaoHiemDienTu].Value.ToString();
                                    sourceFileName = MainResource.HoSo_Path_To_Khai + tokhaiFile;
                                    // sourceFileName is built before this empty check, but it is
                                    // only used after the check passes.
                                    if (string.IsNullOrEmpty(tokhaiFile))
                                    {
                                        continue;
                                    }
                                    else
                                    {
                                        // The period id is needed by both the attachment naming
                                        // and the export methods.
                                        var idTkyKeKhai = (int)row.Cells[MainResource.colUgDSToKhaiIDTKyKeKhai].Value;
                                        // The attachment id doubles as a type code: -1 and -2 mark
                                        // attachments, and any other value is passed to the form
                                        // exporters.
                                        var type = (int)row.Cells[MainResource.colUgDSToKhaiDinhKemID].Value;
                                        // This text goes into the attachment file names built
                                        // below.
                                        var loaiThongTinDv = row.Cells[MainResource.colUgDSToKhaiLoaiThongTinDv].Value.ToString();

                                        // DinhKemID -1 marks an attachment in the temp folder and
                                        // -2 one in the report folder. Both are copied under two
                                        // names, one for each signing list.
                                        if (type == -1 || type == -2)
                                        {
                                            // Only the source folder differs between the two
                                            // attachment kinds. Naming and copying are the same.
                                            if (type == -1)
                                            {
                                                // Temp-folder attachments are read from the
                                                // application folder plus the temp path.
                                                sourceFileName = Application.StartupPath + MainResource.HoSo_Path_Temp + tokhaiFile;
                                            }
                                            else
                                            {
                                                // Report-folder attachments are read from the
                                                // application folder plus the report path.
                                                sourceFileName = Application.StartupPath + MainResource.HoSo_Path_Report + tokhaiFile;
                                            }
                                            // The folder is created only when it does not already
                                            // exist.
                                            pathDirCongThuc = Application.StartupPath + MainResource.HoSo_Path_CongThuc + currentDate + MainResource.rpPath;
                                            // All attachments of this run share the same
                                            // timestamped folder, created the first time an
                                            // attachment needs it.
                                            if (!Directory.Exists(pathDirCongThuc))
                                            {
                                                Directory.CreateDirectory(pathDirCongThuc);
                                            }
                                            // A name with no dot gives a one-element array, and
                                            // reading index 1 below throws
                                            // IndexOutOfRangeException, which the outer handler
                                            // reports.
                                            arrSourceFileNames = tokhaiFile.Split('.');
                                            // The extension is the text after the first dot, so a
                                            // name with more than one dot yields its second part,
                                            // not the real extension.
                                            ext = arrSourceFileNames[1];
                                            // string.Equals compares ordinally and is
                                            // case-sensitive, so an extension in different letter
                                            // case matches neither branch.
                                            if (ext.Equals(MainResource.PDF))
                                            {
                                                // The PDF and DOCX outputs differ only in their
                                                // format strings. An extension that is neither
                                                // leaves the previous destination names in place.
                                                destFileName = string.Format(MainResource.IVAN_HoSo_PDFFormatFileName, pathDirCongThuc, DateTime.Now.ToString(MainResource.IVAN_NowFormatShortName2), tokhaiFile.Replace(MainResource.TemplateHSK02SK1, "").Replace(MainResource.Extension_PDF, ""), idTkyKeKhai, loaiThongTinDv);
                                                // The second name uses the X01 XML format with the
                                                // extra SendNoThirteen part. The template marker and
                                                // PDF extension are removed from the base name.
                                                bangkeXmlFile = string.Format(MainResource.IVAN_X01_ToKhaiXMLFormatFileName, pathDirCongThuc, DateTime.Now.ToString(MainResource.IVAN_NowFormatShortName2), tokhaiFile.Replace(MainResource.TemplateHSK02SK1, "").Replace(MainResource.Extension_PDF, ""), idTkyKeKhai, loaiThongTinDv, MainResource.SendNoThirteen);
                                            }
                                            else if (ext.Equals(MainResource.DOCX))
                                            {
                                                // The DOCX format differs from the PDF one, and only
                                                // the DOCX extension is removed from the base name.
                                                destFileName = string.Format(MainResource.IVAN_HoSo_ExcelFormatFileName, pathDirCongThuc, DateTime.Now.ToString(MainResource.IVAN_NowFormatShortName2), tokhaiFile.Replace(MainResource.TemplateHSK02SK1, "").Replace(MainResource.Extension_DOCX, ""), idTkyKeKhai, loaiThongTinDv);
                                                // The DOCX attachment's second name uses the X02 XML
                                                // format.
                                                bangkeXmlFile = string.Format(MainResource.IVAN_X02_ToKhaiXMLFormatFileName, pathDirCongThuc, DateTime.Now.ToString(MainResource.IVAN_NowFormatShortName2), tokhaiFile.Replace(MainResource.TemplateHSK02SK1, "").Replace(MainResource.Extension_DOCX, ""), idTkyKeKhai, loaiThongTinDv, MainResource.SendNoThirteen);
                                            }
                                            // A missing attachment stops the whole sign run. Files
                                            // already added to the dictionaries in this run are
                                            // not signed.
                                            if (File.Exists(sourceFileName))
                                            {
                                                // The same source file is copied twice with
                                                // overwrite on. Both copies are produced and signed
                                                // independently of each other.
                                                File.Copy(sourceFileName, destFileName, true);
                                                // Both copies hold the same bytes as the source.
                                                // Their extensions come from the format strings, and
                                                // those extensions decide later how each copy is
                                                // signed.
                                                File.Copy(sourceFileName, bangkeXmlFile, true);
                                            }
                                            else
                                            {
                                                // A missing source shows the stop message from this
                                                // thread and ends the method.
                                                ZMessageNotify.OkStop(AlertResource.Sign_Fail_Content, AlertResource.Sign_FailToKhai_NotTitle);
                                                // Copies already made in the timestamped folder stay
                                                // on disk unsigned.
                                                return;
                                            }
                                            // Both dictionaries are keyed by the row GUID, so a
                                            // row selected twice throws on Add.
                                            dicFileSign.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = destFileName });
                                            // The second-pass entry points at the copy named by
                                            // the XML format string.
                                            dicFileOnlyXls.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = bangkeXmlFile });
                                        }
                                        else
                                        {
                                            // Each supported form writes two outputs: the one in
                                            // dicFileSign is signed and marked through the first
                                            // UpdateStatus call, and the one in dicFileOnlyXls is
                                            // signed in the second pass. A form name that matches
                                            // no branch adds nothing and is skipped without
                                            // notice.
                                            var kyKeKhai = _kyKeKhaiSrv.Getbykey(idTkyKeKhai);
                                            // The order of these tests matters for the StartsWith
                                            // branches further down, because a name that fits an
                                            // earlier Equals never reaches them.
                                            if (tokhaiFile.Equals(MainResource.tokhai_d02ts595) || tokhaiFile.Equals(MainResource.tokhai_d02ts_tk01595))
                                            {
                                                // Both outputs of this form are XML, taken from the
                                                // same period with different templates.
                                                dicFileOnlyXls.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = D02TS_595_ExportXML(kyKeKhai, MainResource.hoso_d02ts595) });
                                                // Both D02TS outputs come from the same exporter
                                                // with different templates.
                                                dicFileSign.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = D02TS_595_ExportXML(kyKeKhai, MainResource.hoso_d02ts_tk01595) });
                                            }
                                            else if (tokhaiFile.Equals(MainResource.tokhai_tk01ts_d02595))
                                            {
                                                // For TK01TS with D02, the signed output is XML and
                                                // the second output is a DOCX made from the plain
                                                // TK01TS template.
                                                dicFileSign.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = TK01TS_D02_595_ExportXML(kyKeKhai, MainResource.hoso_tk01ts595) });
                                                // The DOCX export uses a different template from the
                                                // XML export.
                                                dicFileOnlyXls.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = TK01TS_D02_595_ExportDOCX(kyKeKhai, MainResource.hoso_tk01ts) });
                                            }
                                            else if (tokhaiFile.Equals(MainResource.tokhai_tk01ts595))
                                            {
                                                dicFileSign.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = TK01TS_595_ExportXML(kyKeKhai, MainResource.hoso_tk01ts595) });
                                                dicFileOnlyXls.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = TK01TS_595_ExportDOCX(kyKeKhai, MainResource.hoso_tk01ts) });
                                            }
                                            else if (tokhaiFile.Equals(MainResource.tokhai_tk03ts595))
                                            {
                                                dicFileSign.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = TK03TS_595_ExportXML(kyKeKhai, MainResource.hoso_tk03ts595) });
                                                // Both TK03TS outputs come from the same XML
                                                // exporter with different templates, so both land in
                                                // the XML case of their pass.
                                                dicFileOnlyXls.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = TK03TS_595_ExportXML(kyKeKhai, MainResource.hoso_tk03ts_d03595) });
                                            }
                                            else if (tokhaiFile.Equals(MainResource.tokhai_bangke595))
                                            {
                                                dicFileSign.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = D01TS_595_ExportXML(kyKeKhai, MainResource.hoso_d01ts595) });
                                                // The second output of this list is HTML, which the
                                                // second pass records without signing.
                                                dicFileOnlyXls.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = D01TS_595_ExportHTML(kyKeKhai, MainResource.hoso_d01ts_bangker_ref) });
                                            }
                                            else if (tokhaiFile.Equals(MainResource.tokhai_d03ts595))
                                            {
                                                dicFileSign.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = D03TS_595_ExportXML(kyKeKhai, MainResource.hoso_d03ts) });
                                                dicFileOnlyXls.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = D03TS_595_ExportXML(kyKeKhai, MainResource.hoso_d03ts595_tk01ts) });
                                            }
                                            else if (tokhaiFile.Equals(MainResource.tokhai_tk01ts_d03595))
                                            {
                                                dicFileSign.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = TK01TS_D03_595_ExportXML(kyKeKhai, MainResource.hoso_tk01ts595) });
                                                dicFileOnlyXls.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = TK01TS_D03_595_ExportDOCX(kyKeKhai, MainResource.hoso_tk01ts) });
                                            }
                                            else if (tokhaiFile.Equals(MainResource.tokhai_d05ts595))
                                            {
                                                dicFileSign.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = D05TS_595_ExportXML(kyKeKhai, MainResource.hoso_d05ts_ref) });
                                                dicFileOnlyXls.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = D05TS_595_ExportXML(kyKeKhai, MainResource.hoso_d05ts_tk01ts) });
                                            }
                                            else if (tokhaiFile.Equals(MainResource.tokhai_tk01ts_d05595))
                                            {
                                                dicFileSign.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = TK01TS_D05_595_ExportXML(kyKeKhai, MainResource.hoso_tk01ts595) });
                                                dicFileOnlyXls.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = TK01TS_D05_595_ExportDOCX(kyKeKhai, MainResource.hoso_tk01ts) });
                                            }
                                            else if (tokhaiFile.Equals(MainResource.tokhai_c70ahd636))
                                            {
                                                dicFileSign.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = C70A_636_ExportXML(kyKeKhai, MainResource.hoso_636_C70A_HD) });
                                                dicFileOnlyXls.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = C70A_636_ExportXML(kyKeKhai, MainResource.hoso_636_C70A_HD_Xuat) });
                                            }
                                            else if (tokhaiFile.Equals(MainResource.tokhai_bv01636))
                                            {
                                                dicFileSign.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = DT01_636_ExportXML(kyKeKhai, MainResource.hoso_636_DT01) });
                                                dicFileOnlyXls.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = DT01_636_ExportXML(kyKeKhai, MainResource.hoso_636_DT01_Xuat) });
                                            }
                                            else if (tokhaiFile.Equals(MainResource.tokhai_gcn2636))
                                            {
                                                dicFileSign.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = DT02_636_ExportXML(kyKeKhai, MainResource.hoso_636_DT02) });
                                                dicFileOnlyXls.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = DT02_636_ExportXML(kyKeKhai, MainResource.hoso_636_DT02_Xuat) });
                                            }
                                            else if (tokhaiFile.Equals(MainResource.tokhai_gcs636))
                                            {
                                                dicFileSign.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = DT03_636_ExportXML(kyKeKhai, MainResource.hoso_636_DT03) });
                                                dicFileOnlyXls.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = DT03_636_ExportXML(kyKeKhai, MainResource.hoso_636_DT03_Xuat) });
                                            }
                                            else if (tokhaiFile.Equals(MainResource.tokhai_gdyk636))
                                            {
                                                dicFileSign.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = DT04_636_ExportXML(kyKeKhai, MainResource.hoso_636_DT04) });
                                                dicFileOnlyXls.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = DT04_636_ExportXML(kyKeKhai, MainResource.hoso_636_DT04_Xuat) });
                                            }
                                            else if (tokhaiFile.Equals(MainResource.tokhai_xndt636))
                                            {
                                                dicFileSign.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = DT05_636_ExportXML(kyKeKhai, MainResource.hoso_636_DT05) });
                                                dicFileOnlyXls.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = DT05_636_ExportXML(kyKeKhai, MainResource.hoso_636_DT05_Xuat) });
                                            }
                                            else if (tokhaiFile.Equals(MainResource.tokhai_ttba636))
                                            {
                                                dicFileSign.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = DT06_636_ExportXML(kyKeKhai, MainResource.hoso_636_DT06) });
                                                dicFileOnlyXls.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = DT06_636_ExportXML(kyKeKhai, MainResource.hoso_636_DT06_Xuat) });
                                            }
                                            else if (tokhaiFile.Equals(MainResource.tokhai_gkstl636))
                                            {
                                                dicFileSign.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = DT07_636_ExportXML(kyKeKhai, MainResource.hoso_636_DT07) });
                                                dicFileOnlyXls.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = DT07_636_ExportXML(kyKeKhai, MainResource.hoso_636_DT07_Xuat) });
                                            }
                                            else if (tokhaiFile.Equals(MainResource.tokhai_gkttl636))
                                            {
                                                dicFileSign.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = DT08_636_ExportXML(kyKeKhai, MainResource.hoso_636_DT08) });
                                                dicFileOnlyXls.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = DT08_636_ExportXML(kyKeKhai, MainResource.hoso_636_DT08_Xuat) });
                                            }
                                            else if (tokhaiFile.Equals(MainResource.tokhai_nnc636))
                                            {
                                                dicFileSign.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = DT09_636_ExportXML(kyKeKhai, MainResource.hoso_636_DT09) });
                                                dicFileOnlyXls.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = DT09_636_ExportXML(kyKeKhai, MainResource.hoso_636_DT09_Xuat) });
                                            }
                                            else if (tokhaiFile.Equals(MainResource.tokhai_ttmth636))
                                            {
                                                dicFileSign.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = DT10_636_ExportXML(kyKeKhai, MainResource.hoso_636_DT10) });
                                                dicFileOnlyXls.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = DT10_636_ExportXML(kyKeKhai, MainResource.hoso_636_DT10_Xuat) });
                                            }
                                            else if (tokhaiFile.Equals(MainResource.tokhai_tdgdt636))
                                            {
                                                // DT11 adds only the first-pass entry, so the row
                                                // has nothing to sign in the second pass.
                                                dicFileSign.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = DT11_636_ExportXML(kyKeKhai, MainResource.hoso_636_DT11) });
                                            }
                                            else if (tokhaiFile.Equals(MainResource.txtM05AHSB))
                                            {
                                                // M05A gets an XML export in the first pass and a
                                                // DOCX export in the second.
                                                dicFileSign.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = M05A_HSB_3968_ExportXML(kyKeKhai, MainResource.hoso_3968_M05A) });
                                                dicFileOnlyXls.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = M05A_HSB_3968_ExportDOCX(kyKeKhai, MainResource.hoso_3968_M05A_Xuat) });
                                            }
                                            else if (tokhaiFile.Equals(MainResource.txtDNHDKCB))
                                            {
                                                dicFileSign.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = DNHDKCB_3968_ExportXML(kyKeKhai, MainResource.hoso_da_DNHDKCB) });
                                                dicFileOnlyXls.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = DNHDKCB_3968_ExportDOCX(kyKeKhai, MainResource.hoso_da_DNHDKCB_Xuat) });
                                            }
                                            else if (tokhaiFile.Equals(MainResource.txtM01HSB))
                                            {
                                                dicFileSign.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = M01B_HSB_166_ExportXML(kyKeKhai, MainResource.hoso_166_M01) });
                                                dicFileOnlyXls.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = M01B_HSB_166_ExportXML(kyKeKhai, MainResource.hoso_166_M01_Xuat) });
                                            }
                                            else if (tokhaiFile.Equals(MainResource.hsg_02_ds))
                                            {
                                                // Both outputs use the same Excel exporter with
                                                // different templates.
                                                dicFileSign.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = HSG_02_NS_ExportExcel(kyKeKhai, MainResource.thongkedanhsachnhansutanggiam) });
                                                dicFileOnlyXls.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = HSG_02_NS_ExportExcel(kyKeKhai, MainResource.hsg_02a_export) });
                                            }
                                            else if (tokhaiFile.Equals(MainResource.hsg_01a_dsns))
                                            {
                                                // The generic Excel exporter takes the two entity
                                                // types and their service interfaces as type
                                                // arguments and the matching service instances as
                                                // arguments. Only the template name differs between
                                                // the two calls.
                                                dicFileSign.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = HSG_ExportExcel<hsg_01A_DSNS_dt, hsg_01A_DSNS_ms, Ihsg_01A_DSNS_dtService, Ihsg_01A_DSNS_msService>(kyKeKhai, MainResource.hoso_hsg_01A_DSNS, _hsg_01A_DSNS_dtSrv, _hsg_01A_DSNS_msSrv, TemplateExcel.HSG_01A_DSNS) });
                                                dicFileOnlyXls.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = HSG_ExportExcel<hsg_01A_DSNS_dt, hsg_01A_DSNS_ms, Ihsg_01A_DSNS_dtService, Ihsg_01A_DSNS_msService>(kyKeKhai, MainResource.hoso_hsg_01A_DSNS_XML, _hsg_01A_DSNS_dtSrv, _hsg_01A_DSNS_msSrv, TemplateExcel.HSG_01A_DSNS) });
                                            }
                                            else if (tokhaiFile.Equals(MainResource.hsg_01_bb))
                                            {
                                                // Both maps get the result of the same call with
                                                // identical arguments. Each returned path is stored
                                                // separately.
                                                dicFileSign.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = HSG_623_01BBGNS_ExportDOCX(kyKeKhai, MainResource.hoso_623_HSG_01) });
                                                dicFileOnlyXls.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = HSG_623_01BBGNS_ExportDOCX(kyKeKhai, MainResource.hoso_623_HSG_01) });
                                            }
                                            else if (tokhaiFile.Equals(MainResource.hsg_16_hsb))
                                            {
                                                dicFileSign.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = HSG_207_16HSB_ExportDOCX(kyKeKhai, MainResource.hoso_207_HSG_16) });
                                                dicFileOnlyXls.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = HSG_207_16HSB_ExportDOCX(kyKeKhai, MainResource.hoso_207_HSG_16) });
                                            }
                                            else if (tokhaiFile.Equals(MainResource.hsg_09a_hsb))
                                            {
                                                dicFileSign.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = HSG_09A_HSB_ExportDOCX(kyKeKhai, MainResource.hoso_503_HSG_09A_HD) });
                                                dicFileOnlyXls.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = HSG_09A_HSB_ExportDOCX(kyKeKhai, MainResource.hoso_503_HSG_09A_Xuat) });
                                            }
                                            else if (tokhaiFile.Equals(MainResource.hsg_tk1_ts))
                                            {
                                                // Both entries come from the DOCX exporter with the
                                                // same template.
                                                dicFileSign.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = TK01TS_595_ExportDOCX(kyKeKhai, MainResource.hoso_tk01ts) });
                                                dicFileOnlyXls.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = TK01TS_595_ExportDOCX(kyKeKhai, MainResource.hoso_tk01ts) });
                                            }
                                            else if (tokhaiFile.Equals(MainResource.hsg_02a))
                                            {
                                                // Same generic exporter as the HSG 01A form, with
                                                // the 02A types and services and two templates.
                                                dicFileSign.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = HSG_ExportExcel<hsg_02A_dt, hsg_02A_ms, Ihsg_02A_dtService, Ihsg_02A_msService>(kyKeKhai, MainResource.thongkedanhsachnhansutanggiam, _hsg_02A_dtSrv, _hsg_02A_msSrv, TemplateExcel.HSG_02A) });
                                                dicFileOnlyXls.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = HSG_ExportExcel<hsg_02A_dt, hsg_02A_ms, Ihsg_02A_dtService, Ihsg_02A_msService>(kyKeKhai, MainResource.hsg_02a_export, _hsg_02A_dtSrv, _hsg_02A_msSrv, TemplateExcel.HSG_02A) });
                                            }
                                            else if (tokhaiFile.Equals(MainResource.hsg_pgn))
                                            {
                                                // Both outputs come from identical calls to the DOCX
                                                // exporter.
                                                dicFileSign.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = HSG_PGN_ExportDOCX(kyKeKhai, MainResource.hoso_898_HSG_19) });
                                                dicFileOnlyXls.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = HSG_PGN_ExportDOCX(kyKeKhai, MainResource.hoso_898_HSG_19) });
                                            }
                                            else if (tokhaiFile.StartsWith(MainResource.txtbangke959))
                                            {
                                                // Only this export is wrapped. On failure it shows
                                                // the error and goes on with the next row, and no
                                                // entry is added for this row if the first Add
                                                // threw.
                                                try
                                                {
                                                    // The exporters in the prefix branches receive an
                                                    // empty string as their last argument.
                                                    dicFileSign.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = BangKe_ExportExcel(kyKeKhai, "") });
                                                    dicFileOnlyXls.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = BangKe_ExportExcel_Xuat(kyKeKhai, "") });
                                                }
                                                catch (Exception ex)
                                                {
                                                    // The error is shown and the row loop continues. If
                                                    // the second Add threw, the row stays in dicFileSign
                                                    // only.
                                                    FormatProcess.ShowException(ex, false, "");
                                                }

                                            }
                                            else if (tokhaiFile.StartsWith(MainResource.txtc65hd959))
                                            {
                                                // From here the branches match by prefix, so a name
                                                // that starts with one of these prefixes is taken by
                                                // the first matching branch.
                                                dicFileSign.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = C65HD_959_ExportExcel(kyKeKhai, "") });
                                                dicFileOnlyXls.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = C65HD_959_ExportExcel_Xuat(kyKeKhai, "") });
                                            }
                                            else if (tokhaiFile.StartsWith(MainResource.txtpgn601))
                                            {
                                                dicFileSign.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = PGN_601_ExportExcel(kyKeKhai, "") });
                                                dicFileOnlyXls.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = PGN_601_ExportExcel_Xuat(kyKeKhai, "") });
                                            }
                                            else if (tokhaiFile.StartsWith(MainResource.txtc70ahd959))
                                            {
                                                dicFileSign.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = C70A_HD_959_ExportExcel(kyKeKhai, "") });
                                                dicFileOnlyXls.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = C70A_HD_959_Xuat_ExportExcel(kyKeKhai, "") });
                                            }

                                            else if (tokhaiFile.StartsWith(MainResource.txtc70bhdpa1959))
                                            {
                                                // The five C70B prefixes all lead to the same pair
                                                // of exporters.
                                                dicFileSign.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = C70B_HD_ExportExcel(kyKeKhai, "") });
                                                dicFileOnlyXls.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = C70B_HD_Xuat_ExportExcel(kyKeKhai, "") });
                                            }
                                            else if (tokhaiFile.StartsWith(MainResource.txtc70bhdpa2959))
                                            {
                                                dicFileSign.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = C70B_HD_ExportExcel(kyKeKhai, "") });
                                                dicFileOnlyXls.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = C70B_HD_Xuat_ExportExcel(kyKeKhai, "") });
                                            }
                                            else if (tokhaiFile.StartsWith(MainResource.txtc70bhdpb1959))
                                            {
                                                dicFileSign.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = C70B_HD_ExportExcel(kyKeKhai, "") });
                                                dicFileOnlyXls.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = C70B_HD_Xuat_ExportExcel(kyKeKhai, "") });
                                            }
                                            else if (tokhaiFile.StartsWith(MainResource.txtc70bhdpb2959))
                                            {
                                                dicFileSign.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = C70B_HD_ExportExcel(kyKeKhai, "") });
                                                dicFileOnlyXls.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = C70B_HD_Xuat_ExportExcel(kyKeKhai, "") });
                                            }
                                            else if (tokhaiFile.StartsWith(MainResource.txtc70bhdpc959))
                                            {
                                                dicFileSign.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = C70B_HD_ExportExcel(kyKeKhai, "") });
                                                dicFileOnlyXls.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = C70B_HD_Xuat_ExportExcel(kyKeKhai, "") });
                                            }
                                            else if (tokhaiFile.StartsWith(MainResource.txtc70bhdpe959))
                                            {
                                                dicFileSign.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = C70B_HD_ExportExcel(kyKeKhai, "") });
                                                dicFileOnlyXls.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = C70B_HD_Xuat_ExportExcel(kyKeKhai, "") });
                                            }
                                            else if (tokhaiFile.Equals(MainResource.txt12hsb959))
                                            {
                                                // The HSB forms return to exact name matching.
                                                dicFileSign.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = HSB_12_ExportExcel(kyKeKhai, "") });
                                                dicFileOnlyXls.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = HSB_12_ExportExcel_Xuat(kyKeKhai, "") });
                                            }
                                            else if (tokhaiFile.Equals(MainResource.txt13hsb959))
                                            {
                                                dicFileSign.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = HSB_13_ExportExcel(kyKeKhai, "") });
                                                dicFileOnlyXls.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = HSB_13_ExportExcel_Xuat(kyKeKhai, "") });
                                            }
                                            else if (tokhaiFile.Equals(MainResource.txt14hsb959))
                                            {
                                                dicFileSign.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = HSB_14_ExportExcel(kyKeKhai, "") });
                                                dicFileOnlyXls.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = HSB_14_ExportExcel_Xuat(kyKeKhai, "") });
                                            }
                                            else if (tokhaiFile.Equals(MainResource.txtpgn606))
                                            {
                                                dicFileSign.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = PGN_606_ExportExcel(kyKeKhai, "") });
                                                dicFileOnlyXls.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = PGN_606_ExportExcel_Xuat(kyKeKhai, "") });
                                            }
                                            else if (tokhaiFile.Equals(MainResource.txtpgn959))
                                            {
                                                // Each TB branch has its own signed and
                                                // second-output exporter.
                                                dicFileSign.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = TB3590321_959_ExportExcel(kyKeKhai, "") });
                                                dicFileOnlyXls.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = TB3590321_959_ExportExcel_Xuat(kyKeKhai, "") });
                                            }
                                            else if (tokhaiFile.Equals(MainResource.txtpgn959_301))
                                            {
                                                dicFileSign.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = TB3590301_959_ExportExcel(kyKeKhai, "") });
                                                dicFileOnlyXls.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = TB3590301_959_ExportExcel_Xuat(kyKeKhai, "") });
                                            }
                                            else if (tokhaiFile.Equals(MainResource.txtpgn959_301_22022016))
                                            {
                                                // This branch matches its own exact name, separate
                                                // from the one above.
                                                dicFileSign.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = TB3590301_959_22022016_ExportExcel(kyKeKhai, "") });
                                                dicFileOnlyXls.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = TB3590301_959_22022016_ExportExcel_Xuat(kyKeKhai, "") });
                                            }
                                            else if (tokhaiFile.StartsWith(MainResource.txtd01ts1) || tokhaiFile.StartsWith(MainResource.txtd01ts2) || tokhaiFile.StartsWith(MainResource.txtd01ts))
                                            {
                                                // Any of the three D01TS prefixes passes the file
                                                // name and the attachment type code to the exporter.
                                                dicFileSign.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = D01TS_ExportExcel(kyKeKhai, tokhaiFile, type, "") });
                                                dicFileOnlyXls.Add((Guid)row.Cells[MainResource.colUgDSToKhai_GUID].Value, new FileSign { PathFile = D01TS_ExportExcel_Xuat(kyKeKhai, tokhaiFile, type, "") });
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // The lists below collect output file paths per signing group. Each
                        // non-empty list is handed to one signer call with its own label.
                        var xmlTK01_595_N = new List<string>();
                        var xlstbmN = new List<string>();
                        var xlsbtpaN = new List<string>();
                        var xlsrg52N = new List<string>();
                        var xmlTK01_595_D01N = new List<string>();
                        var xmlTK01_595_D02N = new List<string>();
                        var xmlTK01_595_D03N = new List<string>();
                        var xmlD01TS595_XMLN = new List<string>();
                        var xmlTK03_595_D03N = new List<string>();
                        var xmlTK01_595_D05N = new List<string>();
                        var xmlD03_595_D3_TK1_N = new List<string>();
                        var xmlDT01_636_N = new List<string>();
                        var xmlDT02_636_N = new List<string>();
                        var xmlDT03_636_N = new List<string>();
                        var xmlDT04_636_N = new List<string>();
                        var xmlDT05_636_N = new List<string>();
                        var xmlDT06_636_N = new List<string>();
                        var xmlDT07_636_N = new List<string>();
                        var xmlDT08_636_N = new List<string>();
                        var xmlDT09_636_N = new List<string>();
                        var xmlDT10_636_N = new List<string>();
                        var xmlDT11_636_N = new List<string>();
                        var xmlM05AHSB_N = new List<string>();
                        var xmlDNHDKCBN = new List<string>();
                        var xmlM01B_HSB_N = new List<string>();
                        // dicFilePdf maps each unsigned PDF path to the path where its signed copy
                        // will be written.
                        var dicFilePdf = new Dictionary<string, string>();
                        // The first pass signs dicFileSign. Files are grouped by extension and,
                        // for XML, by a marker in the file name, because each group is signed with
                        // its own label.
                        if (dicFileSign.Count > 0)
                        {
                            // The loading text changes only when there is something to sign in the
                            // first pass.
                            UpdateLoading(LoadingResource.Signing);
                            // Entries are visited in dictionary order. The FileSign objects are
                            // changed in place, so UpdateStatus later sees the PathFileSign values
                            // set here.
                            foreach (var item in dicFileSign)
                            {
                                // PathFile is the path returned by the exporter or the attachment
                                // copy.
                                var file = item.Value.PathFile;
                                string extension, pathCv;
                                // Path.GetExtension includes the leading dot and returns an empty
                                // string for a name without one. The switch matches
                                // case-sensitively, so a differently cased extension falls to
                                // default.
                                switch (extension = Path.GetExtension(file))
                                {
                                    // Each case label needs a compile-time constant, so these
                                    // MainResource members are const strings.
                                    case MainResource.Extension_PDF:
                                        // A PDF is not signed in place. The signed copy goes to a
                                        // sibling path with MainResource.Pdf_Xml_Xls before the
                                        // file name, and that path is recorded as the signed file.
                                        pathCv = Path.GetDirectoryName(file) + MainResource.Pdf_Xml_Xls + Path.GetFileName(file);
                                        // A path already in dicFilePdf throws ArgumentException
                                        // here.
                                        dicFilePdf.Add(file, pathCv);
                                        // The signed path is recorded before signing. A later
                                        // signing failure leaves it recorded while the rows are
                                        // not marked.
                                        item.Value.PathFileSign = pathCv;
                                        break;
                                    // XLSX and DOCX share one Office signer call.
                                    case MainResource.Extension_XLSX:
                                    case MainResource.Extension_DOCX:
                                        // Office files are signed at their own path, so their
                                        // signed path is the same file.
                                        xlstbmN.Add(file);
                                        item.Value.PathFileSign = file;
                                        break;
                                    case MainResource.Extension_XML:
                                        // For XML the first matching marker wins, so the order of
                                        // these Contains tests decides the group when a name holds
                                        // more than one marker. A name that matches none is
                                        // recorded but not signed.
                                        if (file.ToString().Contains(MainResource._TK01TS_595_XML_DNG))
                                        {
                                            // Each list is signed below in one call under its own
                                            // label.
                                            xmlTK01_595_D01N.Add(file);
                                        }
                                        else if (file.ToString().Contains(MainResource._TK01TS_595_XML_TCo))
                                        {
                                            xmlTK01_595_D02N.Add(file);
                                        }
                                        else if (file.ToString().Contains(MainResource._TK01TS_595_XML_CMuc))
                                        {
                                            xmlTK01_595_D03N.Add(file);
                                        }
                                        else if (file.ToString().Contains(MainResource._TK01TS_595_XML_QLy))
                                        {
                                            xmlTK01_595_D05N.Add(file);
                                        }
                                        else if (file.ToString().Contains(MainResource._D01TS_595_XMLref))
                                        {
                                            xmlD01TS595_XMLN.Add(file);
                                        }
                                        else if (file.ToString().Contains(MainResource._TK03TS_595_XML))
                                        {
                                            xmlTK03_595_D03N.Add(file);
                                        }
                                        else if (file.ToString().Contains(MainResource._D03_595_XML_TK1_CMuc))
                                        {
                                            xmlD03_595_D3_TK1_N.Add(file);
                                        }
                                        else if (file.ToString().Contains(MainResource.hoso_636_DT01))
                                        {
                                            xmlDT01_636_N.Add(file);
                                        }
                                        else if (file.ToString().Contains(MainResource.hoso_636_DT02))
                                        {
                                            xmlDT02_636_N.Add(file);
                                        }
                                        else if (file.ToString().Contains(MainResource.hoso_636_DT03))
                                        {
                                            xmlDT03_636_N.Add(file);
                                        }
                                        else if (file.ToString().Contains(MainResource.hoso_636_DT04))
                                        {
                                            xmlDT04_636_N.Add(file);
                                        }
                                        else if (file.ToString().Contains(MainResource.hoso_636_DT05))
                                        {
                                            xmlDT05_636_N.Add(file);
                                        }
                                        else if (file.ToString().Contains(MainResource.hoso_636_DT06))
                                        {
                                            xmlDT06_636_N.Add(file);
                                        }
                                        else if (file.ToString().Contains(MainResource.hoso_636_DT07))
                                        {
                                            xmlDT07_636_N.Add(file);
                                        }
                                        else if (file.ToString().Contains(MainResource.hoso_636_DT08))
                                        {
                                            xmlDT08_636_N.Add(file);
                                        }
                                        else if (file.ToString().Contains(MainResource.hoso_636_DT09))
                                        {
                                            xmlDT09_636_N.Add(file);
                                        }
                                        else if (file.ToString().Contains(MainResource.hoso_636_DT10))
                                        {
                                            xmlDT10_636_N.Add(file);
                                        }
                                        else if (file.ToString().Contains(MainResource.hoso_636_DT11))
                                        {
                                            xmlDT11_636_N.Add(file);
                                        }
                                        else if (file.ToString().Contains(MainResource._mau56A_HSB))
                                        {
                                            xmlM05AHSB_N.Add(file);
                                        }
                                        else if (file.ToString().Contains(MainResource._DNHDKCB_Xml_3968))
                                        {
                                            xmlDNHDKCBN.Add(file);
                                        }
                                        else if (file.ToString().Contains(MainResource._hoso_M01_HSB_xml))
                                        {
                                            xmlM01B_HSB_N.Add(file);
                                        }
                                        item.Value.PathFileSign = file;
                                        break;
                                    // Any other extension gets no signed path and is not signed in
                                    // this pass.
                                    default:
                                        break;
                                }

                            }
                            // flag only records that something was signed in this pass. It is
                            // reset before the second pass, so each pass shows its own result.
                            flag = false;
                            // Office files are signed first, then the XML groups in a fixed order,
                            // then the PDFs.
                            if (xlstbmN.Count > 0)
                            {
                                // Each signer returns the list of files it produced. An empty
                                // result ends the whole method before status is updated, so files
                                // already signed in this run are not marked signed in the grid.
                                List<string> ReturnXMLs = vBHXHSig.Signer.SignOfficeDocument(xlstbmN, cert, DateTime.Now);
                                if (ReturnXMLs.Count > 0)
                                {
                                    // _listFileSign is added to and never cleared in this method,
                                    // so it keeps signed paths from earlier runs as well.
                                    _listFileSign.AddRange(ReturnXMLs);
                                    // One successful group is enough for the first pass to show
                                    // its success message.
                                    flag = true;
                                }
                                else
                                {
                                    // Leaving here skips UpdateStatus and the second pass. Files
                                    // signed by earlier calls stay signed on disk.
                                    return;
                                }
                            }
                            if (xmlTK01_595_D01N.Count > 0)
                            {
                                List<string> ReturnXMLs = new List<string>();
                                // Every XML group uses this same tag resource. Only the list and
                                // the label change between blocks.
                                var tagToSign = MainResource.TokhaiXMLTagNameSign;
                                // Every XML group is signed on the same tag name and differs only
                                // in the label passed as the last argument.
                                ReturnXMLs = SD.Ivan.Signning.IvanSign.SignXML(xmlTK01_595_D01N, cert, tagToSign, MainResource.txtD1_595);
                                if (ReturnXMLs.Count > 0)
                                {
                                    _listFileSign.AddRange(ReturnXMLs);
                                    flag = true;
                                }
                                else
                                {
                                    return;
                                }
                            }
                            if (xmlTK01_595_D02N.Count > 0)
                            {
                                List<string> ReturnXMLs = new List<string>();
                                var tagToSign = MainResource.TokhaiXMLTagNameSign;
                                ReturnXMLs = SD.Ivan.Signning.IvanSign.SignXML(xmlTK01_595_D02N, cert, tagToSign, MainResource.txtrg52_595);
                                if (ReturnXMLs.Count > 0)
                                {
                                    _listFileSign.AddRange(ReturnXMLs);
                                    flag = true;
                                }
                                else
                                {
                                    return;
                                }
                            }
                            if (xmlTK01_595_D03N.Count > 0)
                            {
                                List<string> ReturnXMLs = new List<string>();
                                var tagToSign = MainResource.TokhaiXMLTagNameSign;
                                ReturnXMLs = SD.Ivan.Signning.IvanSign.SignXML(xmlTK01_595_D03N, cert, tagToSign, MainResource.txt52HTV595);
                                if (ReturnXMLs.Count > 0)
                                {
                                    _listFileSign.AddRange(ReturnXMLs);
                                    flag = true;
                                }
                                else
                                {
                                    return;
                                }
                            }
                            if (xmlTK01_595_D05N.Count > 0)
                            {
                                List<string> ReturnXMLs = new List<string>();
                                var tagToSign = MainResource.TokhaiXMLTagNameSign;
                                ReturnXMLs = SD.Ivan.Signning.IvanSign.SignXML(xmlTK01_595_D05N, cert, tagToSign, MainResource.txt53bc595);
                                if (ReturnXMLs.Count > 0)
                                {
                                    _listFileSign.AddRange(ReturnXMLs);
                                    flag = true;
                                }
                                else
                                {
                                    return;
                                }
                            }
                            if (xmlD01TS595_XMLN.Count > 0)
                            {
                                List<string> ReturnXMLs = new List<string>();
                                var tagToSign = MainResource.TokhaiXMLTagNameSign;
                                ReturnXMLs = SD.Ivan.Signning.IvanSign.SignXML(xmlD01TS595_XMLN, cert, tagToSign, MainResource.txtelXML);
                                if (ReturnXMLs.Count > 0)
                                {
                                    _listFileSign.AddRange(ReturnXMLs);
                                    flag = true;
                                }
                                else
                                {
                                    return;
                                }
                            }
                            if (xmlTK03_595_D03N.Count > 0)
                            {
                                List<string> ReturnXMLs = new List<string>();
                                var tagToSign = MainResource.TokhaiXMLTagNameSign;
                                ReturnXMLs = SD.Ivan.Signning.IvanSign.SignXML(xmlTK03_595_D03N, cert, tagToSign, MainResource.txtProduct);
                                if (ReturnXMLs.Count > 0)
                                {
                                    _listFileSign.AddRange(ReturnXMLs);
                                    flag = true;
                                }
                                else
                                {
                                    return;
                                }
                            }
                            if (xmlD03_595_D3_TK1_N.Count > 0)
                            {
                                List<string> ReturnXMLs = new List<string>();
                                var tagToSign = MainResource.TokhaiXMLTagNameSign;
                                ReturnXMLs = SD.Ivan.Signning.IvanSign.SignXML(xmlD03_595_D3_TK1_N, cert, tagToSign, MainResource.txtReport);
                                if (ReturnXMLs.Count > 0)
                                {
                                    _listFileSign.AddRange(ReturnXMLs);
                                    flag = true;
                                }
                                else
                                {
                                    return;
                                }
                            }
                            if (xmlDT01_636_N.Count > 0)
                            {
                                List<string> ReturnXMLs = new List<string>();
                                var tagToSign = MainResource.TokhaiXMLTagNameSign;
                                // From DT01 to DT11, the label passed to the signer is the same
                                // marker string that put the file into the group.
                                ReturnXMLs = SD.Ivan.Signning.IvanSign.SignXML(xmlDT01_636_N, cert, tagToSign, MainResource.hoso_636_DT01);
                                if (ReturnXMLs.Count > 0)
                                {
                                    _listFileSign.AddRange(ReturnXMLs);
                                    flag = true;
                                }
                                else
                                {
                                    return;
                                }
                            }
                            if (xmlDT02_636_N.Count > 0)
                            {
                                List<string> ReturnXMLs = new List<string>();
                                var tagToSign = MainResource.TokhaiXMLTagNameSign;
                                ReturnXMLs = SD.Ivan.Signning.IvanSign.SignXML(xmlDT02_636_N, cert, tagToSign, MainResource.hoso_636_DT02);
                                if (ReturnXMLs.Count > 0)
                                {
                                    _listFileSign.AddRange(ReturnXMLs);
                                    flag = true;
                                }
                                else
                                {
                                    return;
                                }
                            }
                            if (xmlDT03_636_N.Count > 0)
                            {
                                List<string> ReturnXMLs = new List<string>();
                                var tagToSign = MainResource.TokhaiXMLTagNameSign;
                                ReturnXMLs = SD.Ivan.Signning.IvanSign.SignXML(xmlDT03_636_N, cert, tagToSign, MainResource.hoso_636_DT03);
                                if (ReturnXMLs.Count > 0)
                                {
                                    _listFileSign.AddRange(ReturnXMLs);
                                    flag = true;
                                }
                                else
                                {
                                    return;
                                }
                            }
                            if (xmlDT04_636_N.Count > 0)
                            {
                                List<string> ReturnXMLs = new List<string>();
                                var tagToSign = MainResource.TokhaiXMLTagNameSign;
                                ReturnXMLs = SD.Ivan.Signning.IvanSign.SignXML(xmlDT04_636_N, cert, tagToSign, MainResource.hoso_636_DT04);
                                if (ReturnXMLs.Count > 0)
                                {
                                    _listFileSign.AddRange(ReturnXMLs);
                                    flag = true;
                                }
                                else
                                {
                                    return;
                                }
                            }
                            if (xmlDT05_636_N.Count > 0)
                            {
                                List<string> ReturnXMLs = new List<string>();
                                var tagToSign = MainResource.TokhaiXMLTagNameSign;
                                ReturnXMLs = SD.Ivan.Signning.IvanSign.SignXML(xmlDT05_636_N, cert, tagToSign, MainResource.hoso_636_DT05);
                                if (ReturnXMLs.Count > 0)
                                {
                                    _listFileSign.AddRange(ReturnXMLs);
                                    flag = true;
                                }
                                else
                                {
                                    return;
                                }
                            }
                            if (xmlDT06_636_N.Count > 0)
                            {
                                List<string> ReturnXMLs = new List<string>();
                                var tagToSign = MainResource.TokhaiXMLTagNameSign;
                                ReturnXMLs = SD.Ivan.Signning.IvanSign.SignXML(xmlDT06_636_N, cert, tagToSign, MainResource.hoso_636_DT06);
                                if (ReturnXMLs.Count > 0)
                                {
                                    _listFileSign.AddRange(ReturnXMLs);
                                    flag = true;
                                }
                                else
                                {
                                    return;
                                }
                            }
                            if (xmlDT07_636_N.Count > 0)
                            {
                                List<string> ReturnXMLs = new List<string>();
                                var tagToSign = MainResource.TokhaiXMLTagNameSign;
                                ReturnXMLs = SD.Ivan.Signning.IvanSign.SignXML(xmlDT07_636_N, cert, tagToSign, MainResource.hoso_636_DT07);
                                if (ReturnXMLs.Count > 0)
                                {
                                    _listFileSign.AddRange(ReturnXMLs);
                                    flag = true;
                                }
                                else
                                {
                                    return;
                                }
                            }
                            if (xmlDT08_636_N.Count > 0)
                            {
                                List<string> ReturnXMLs = new List<string>();
                                var tagToSign = MainResource.TokhaiXMLTagNameSign;
                                ReturnXMLs = SD.Ivan.Signning.IvanSign.SignXML(xmlDT08_636_N, cert, tagToSign, MainResource.hoso_636_DT08);
                                if (ReturnXMLs.Count > 0)
                                {
                                    _listFileSign.AddRange(ReturnXMLs);
                                    flag = true;
                                }
                                else
                                {
                                    return;
                                }
                            }
                            if (xmlDT09_636_N.Count > 0)
                            {
                                List<string> ReturnXMLs = new List<string>();
                                var tagToSign = MainResource.TokhaiXMLTagNameSign;
                                ReturnXMLs = SD.Ivan.Signning.IvanSign.SignXML(xmlDT09_636_N, cert, tagToSign, MainResource.hoso_636_DT09);
                                if (ReturnXMLs.Count > 0)
                                {
                                    _listFileSign.AddRange(ReturnXMLs);
                                    flag = true;
                                }
                                else
                                {
                                    return;
                                }
                            }
                            if (xmlDT10_636_N.Count > 0)
                            {
                                List<string> ReturnXMLs = new List<string>();
                                var tagToSign = MainResource.TokhaiXMLTagNameSign;
                                ReturnXMLs = SD.Ivan.Signning.IvanSign.SignXML(xmlDT10_636_N, cert, tagToSign, MainResource.hoso_636_DT10);
                                if (ReturnXMLs.Count > 0)
                                {
                                    _listFileSign.AddRange(ReturnXMLs);
                                    flag = true;
                                }
                                else
                                {
                                    return;
                                }
                            }
                            if (xmlDT11_636_N.Count > 0)
                            {
                                List<string> ReturnXMLs = new List<string>();
                                var tagToSign = MainResource.TokhaiXMLTagNameSign;
                                ReturnXMLs = SD.Ivan.Signning.IvanSign.SignXML(xmlDT11_636_N, cert, tagToSign, MainResource.hoso_636_DT11);
                                if (ReturnXMLs.Count > 0)
                                {
                                    _listFileSign.AddRange(ReturnXMLs);
                                    flag = true;
                                }
                                else
                                {
                                    return;
                                }
                            }
                            if (xmlM05AHSB_N.Count > 0)
                            {
                                List<string> ReturnXMLs = new List<string>();
                                var tagToSign = MainResource.TokhaiXMLTagNameSign;
                                // The M05A group is signed with the M05A_TKhai label, not with the
                                // marker that selected it.
                                ReturnXMLs = SD.Ivan.Signning.IvanSign.SignXML(xmlM05AHSB_N, cert, tagToSign, MainResource.M05A_TKhai);
                                if (ReturnXMLs.Count > 0)
                                {
                                    _listFileSign.AddRange(ReturnXMLs);
                                    flag = true;
                                }
                                else
                                {
                                    return;
                                }
                            }
                            if (xmlDNHDKCBN.Count > 0)
                            {
                                List<string> ReturnXMLs = new List<string>();
                                var tagToSign = MainResource.TokhaiXMLTagNameSign;
                                ReturnXMLs = SD.Ivan.Signning.IvanSign.SignXML(xmlDNHDKCBN, cert, tagToSign, MainResource.txtDNHDKCB3986HSB);
                                if (ReturnXMLs.Count > 0)
                                {
                                    _listFileSign.AddRange(ReturnXMLs);
                                    flag = true;
                                }
                                else
                                {
                                    return;
                                }
                            }
                            if (xmlM01B_HSB_N.Count > 0)
                            {
                                List<string> ReturnXMLs = new List<string>();
                                var tagToSign = MainResource.TokhaiXMLTagNameSign;
                                // M01B uses its selecting marker as the signing label, as the DT
                                // groups do.
                                ReturnXMLs = SD.Ivan.Signning.IvanSign.SignXML(xmlM01B_HSB_N, cert, tagToSign, MainResource._hoso_M01_HSB_xml);
                                if (ReturnXMLs.Count > 0)
                                {
                                    _listFileSign.AddRange(ReturnXMLs);
                                    flag = true;
                                }
                                else
                                {
                                    return;
                                }
                            }
                            // PDFs are signed one by one, and the first failure stops the run.
                            if (dicFilePdf.Count > 0)
                            {
                                // Each PDF is signed and written before the next one is read, so
                                // an earlier success stays on disk if a later one fails.
                                foreach (var item in dicFilePdf)
                                {
                                    // signedBytes must be set by the signer through ref. It starts
                                    // null so a missing result can be detected.
                                    byte[] signedBytes = null;
                                    // Every PDF is read in full into memory. A false result or a
                                    // null byte array stops the run before status is saved.
                                    bool isSigned = vBHXHSig.Signer.SignPdf(cert, File.ReadAllBytes(item.Key), DateTime.Now, ref signedBytes);
                                    if (isSigned)
                                    {
                                        if (signedBytes != null)
                                        {
                                            // The signed bytes go to the sibling path. The
                                            // unsigned PDF stays in place.
                                            File.WriteAllBytes(item.Value, signedBytes);
                                            // Only the signed path is added to the shared list.
                                            _listFileSign.Add(item.Value);
                                            flag = true;
                                        }
                                        else
                                        {
                                            // A true result without bytes is treated as failure
                                            // and ends the run without marking rows.
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        // A false result ends the run before UpdateStatus, and no
                                        // message is shown by this method.
                                        return;
                                    }
                                }
                            }

                            // Rows from the first pass are marked signed only after every signer
                            // in that pass has succeeded.
                            if (dicFileSign != null) UpdateStatus(dicFileSign, new List<Guid>(), true);
                            // The success message for the first pass is shown before the second
                            // pass runs.
                            if (flag) this.Invoke(new Action(() =>
                            {
                                // This message is raised through Invoke on the UI thread, and this
                                // thread waits for it before the second pass.
                                ZMessageNotify.OkInformation(AlertResource.Sign_Success, AlertResource.Window_Information);
                            }));
                        }
                        // The second pass only collects files when some row produced a second
                        // output.
                        if (dicFileOnlyXls.Count > 0)
                        {
                            // The XML group lists are reset for the second pass, but the second
                            // pass never signs them; only Office, PDF and XLS files are signed
                            // below. xlstbmN is not reset, so Office files from the first pass are
                            // signed again.
                            xmlTK01_595_D01N = new List<string>();
                            xmlTK01_595_D02N = new List<string>();
                            xmlTK01_595_D03N = new List<string>();
                            xmlD01TS595_XMLN = new List<string>();
                            xmlTK03_595_D03N = new List<string>();
                            xmlTK01_595_D05N = new List<string>();
                            dicFilePdf = new Dictionary<string, string>();
                            // Each FileSign in the second map gets its signed path set here, which
                            // UpdateStatus reads later.
                            foreach (var item in dicFileOnlyXls)
                            {
                                // Second-pass paths come from the second exporter call of each row
                                // or from the attachment's XML-named copy.
                                var file = item.Value.PathFile;
                                string extension, pathCv;
                                // The same case-sensitive extension test as in the first pass,
                                // with extra cases for HTML and XLS.
                                switch (extension = Path.GetExtension(file))
                                {
                                    // Second-pass PDFs use the same sibling naming as the first
                                    // pass.
                                    case MainResource.Extension_PDF:
                                        pathCv = Path.GetDirectoryName(file) + MainResource.Pdf_Xml_Xls + Path.GetFileName(file);
                                        // dicFilePdf was replaced above, so first-pass PDFs are
                                        // not added again here.
                                        dicFilePdf.Add(file, pathCv);
                                        item.Value.PathFileSign = pathCv;
                                        break;
                                    case MainResource.Extension_XLSX:
                                    case MainResource.Extension_DOCX:
                                        // Office files from the second pass are appended after any
                                        // first-pass Office files already in the list.
                                        xlstbmN.Add(file);
                                        item.Value.PathFileSign = file;
                                        break;
                                    case MainResource.Extension_XML:
                                        if (file.ToString().Contains(MainResource._TK01TS_595_XML_DNG))
                                        {
                                            xmlTK01_595_D01N.Add(file);
                                        }
                                        else if (file.ToString().Contains(MainResource._TK01TS_595_XML_TCo))
                                        {
                                            xmlTK01_595_D02N.Add(file);
                                        }
                                        else if (file.ToString().Contains(MainResource._TK01TS_595_XML_CMucRef))
                                        {
                                            // The second pass uses the CMucRef marker where the
                                            // first pass used CMuc.
                                            xmlTK01_595_D03N.Add(file);
                                        }
                                        else if (file.ToString().Contains(MainResource._TK01TS_595_XML_QLy))
                                        {
                                            xmlTK01_595_D05N.Add(file);
                                        }
                                        else if (file.ToString().Contains(MainResource._D01TS_595_XMLref))
                                        {
                                            xmlD01TS595_XMLN.Add(file);
                                        }
                                        else if (file.ToString().Contains(MainResource._TK03TS_595_XML))
                                        {
                                            xmlTK03_595_D03N.Add(file);
                                        }
                                        item.Value.PathFileSign = file;
                                        break;
                                    // HTML outputs are recorded as their own signed path without
                                    // being signed.
                                    case MainResource.Extension_HTML:
                                        // An HTML output keeps its own path as the signed path and
                                        // joins no signing list.
                                        item.Value.PathFileSign = file;
                                        break;
                                    // Legacy XLS files get their own list, signed after the PDFs.
                                    case MainResource.Extension_XLS:
                                        item.Value.PathFileSign = file;
                                        // The signed path is set before the file is added, as in
                                        // the other cases.
                                        xlsrg52N.Add(file);
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                        // The second pass reads dicFilePdf and xlstbmN even when dicFileOnlyXls is
                        // empty. In that case they still hold the first pass's lists, and its
                        // files are signed again.
                        flag = false;
                        // flag was reset above, so this pass's message depends only on signing
                        // done from here on.
                        if (xlstbmN.Count > 0)
                        {
                            // Every file in xlstbmN is passed, including paths collected in the
                            // first pass.
                            List<string> ReturnXMLs = vBHXHSig.Signer.SignOfficeDocument(xlstbmN, cert, DateTime.Now);
                            if (ReturnXMLs.Count > 0)
                            {
                                // Paths signed in both passes appear twice in _listFileSign.
                                _listFileSign.AddRange(ReturnXMLs);
                                flag = true;
                            }
                            else
                            {
                                // Returning here leaves the second-pass rows unmarked while the
                                // first pass's rows are already marked signed.
                                return;
                            }
                        }
                        // Signed PDFs overwrite any earlier copy at the same sibling path.
                        if (dicFilePdf.Count > 0)
                        {
                            // The second-pass PDFs are signed the same way as in the first pass,
                            // one at a time.
                            foreach (var item in dicFilePdf)
                            {
                                byte[] signedBytes = null;
                                // The unsigned source bytes are read fresh for each PDF.
                                bool isSigned = vBHXHSig.Signer.SignPdf(cert, File.ReadAllBytes(item.Key), DateTime.Now, ref signedBytes);
                                if (isSigned)
                                {
                                    if (signedBytes != null)
                                    {
                                        // The signed copy is written to the sibling path recorded
                                        // for this entry.
                                        File.WriteAllBytes(item.Value, signedBytes);
                                        _listFileSign.Add(item.Value);
                                        flag = true;
                                    }
                                    else
                                    {
                                        // A true result without bytes ends the run, as in the
                                        // first pass.
                                        return;
                                    }
                                }
                                else
                                {
                                    return;
                                }
                            }
                        }
                        // XLS files go through the same Office signer as DOCX.
                        if (xlsrg52N.Count > 0)
                        {
                            // The XLS list is signed only when the second pass collected any.
                            List<string> ReturnXMLs = vBHXHSig.Signer.SignOfficeDocument(xlsrg52N, cert, DateTime.Now);
                            if (ReturnXMLs.Count > 0)
                            {
                                // The returned paths join the same shared list as the other
                                // signers.
                                _listFileSign.AddRange(ReturnXMLs);
                                flag = true;
                            }
                            else
                            {
                                // Failure here also skips the second pass's UpdateStatus.
                                return;
                            }
                        }
                        // Rows from the second pass are marked after all of its signers succeed.
                        if (dicFileOnlyXls != null) UpdateStatus(dicFileOnlyXls, new List<Guid>(), true);
                        // The second success message is shown only if this pass signed something,
                        // so a run can show the success message twice.
                        if (flag) this.Invoke(new Action(() =>
                        {
                            // Shown through Invoke on the UI thread like the first-pass message.
                            ZMessageNotify.OkInformation(AlertResource.Sign_Success, AlertResource.Window_Information);
                        }));
                    }
                }
                #endregion
            }
            catch (ThreadAbortException ex)
            {
                // The abort is wrapped with a cancel message so the log shows that it was a user
                // cancel.
                log2File.LogExceptionToFile( new Exception(AlertResource.Warning_CancelProcess, ex) );
            }
            catch (FileLoadException ex)
            {
                // A failure to load an assembly, such as a signing library, is logged without a
                // message box.
                log2File.LogExceptionToFile( new Exception(AlertResource.FileLoad_Error, ex) );
            }
            catch (Exception ex)
            {
                // Every other error is shown to the user, and the loading window is closed in
                // finally.
                FormatProcess.ShowException(ex, false, "");
            }
            finally
            {
                // This runs after every return, after each handled exception and after a thread
                // abort. When the abort is logged by its handler above, the runtime raises it
                // again once finally has run.
                KillLoading();
            }

            
        }
        #endregion
    }
}
