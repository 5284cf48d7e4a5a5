/*
 * Lists the current unit's stored C12 records in a grid and fetches a month's C12 PDF from the
 * remote service when it is not yet on disk. The constructor fills the month and year combos,
 * restores any running wait countdown from FormMainXp.datetimeC12, and loads the grid through
 * GetListHSC12. btnGetFile_Click and ugDanhSach_ClickCell either open an existing PDF through
 * ShowFile or call LayFileC12, which leaves an outcome code in the shared field layThanhCong.
 * KiemTraLoiLayFile then reads that code to pick a message, open the file or start timer1, so
 * LayFileC12 must run right before it each time. timer1_Tick counts giay down and enables the
 * fetch button again at zero.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using vBHXH.Properties;
using vBHXH.ServiceReference;
using vBHXH.Utils;
using System.Xml;
using System.IO;
using vBHXH.Models;
using System.Xml.Serialization;
using System.ServiceModel;
using System.Threading;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace vBHXH.Frm
{
    public partial class uCHistoryFileC12 : UserControl
    {
        /// <summary>
        /// Root folder for PDFs. Stored file names already begin with "HoSoC12DN\", so a full path
        /// reads like &lt;startup&gt;\HoSoC12DN\HoSoC12DN\&lt;MaDonVi&gt;\032024.pdf, and the
        /// directory creation in LayFileC12 builds the same doubled folder.
        /// </summary>
        public string path = Application.StartupPath + @"\HoSoC12DN\";
        /// <summary>
        /// Record service resolved in the constructor; used to list records, to get the next ID, to
        /// save and to check whether a month and year already has a record.
        /// </summary>
        private readonly IDanhSachHoSoC12Service _hs_C12Svr;
        /// <summary>
        /// Running row number. GetListHSC12 resets it to 0 on every load, so rows are numbered 1,
        /// 2, 3 and so on.
        /// </summary>
        private int stt = 0;
        /// <summary>
        /// Outcome code shared between LayFileC12 or SaveFilePdf and KiemTraLoiLayFile: 1 file
        /// saved, 2 empty buffer, -1 unrecognised reply, -2 unexpected fault code, -3 no internet,
        /// -4 already handled (countdown), 0 nothing set.
        /// </summary>
        private int layThanhCong = 0;
        /// <summary>
        /// Seconds left before the fetch button is enabled again. It starts at 180, is reduced by
        /// the time already elapsed in the constructor, and goes back to 180 when the countdown
        /// ends.
        /// </summary>
        private int giay = 180;

        private PropertyDefault<DanhSachHoSoC12> _mapName =
            new PropertyDefault<DanhSachHoSoC12>();

        #region START THREAD
        /// <summary>
        /// THREAD: Hiển thị thông tin quá trình Export đọc dữ liệu thông qua FormLoading
        /// </summary>
        private Thread _threadExportReport;
        // LOADING
        private FrmLoading _loading = null;
        /// <summary>
        /// Hiển thị Loading
        /// </summary>
        private void ShowLoading()
        {
            // ShowDialog blocks until the form closes, so Cancel is subscribed before the call.
            this._loading = new FrmLoading();
            _loading.Cancel += _loading_Cancel;
            _loading.ShowDialog();
        }

        /// <summary>
        /// SỰ KIỆN: Cancel Loading
        /// GỌI PHƯƠNG THỨC HỦY CÁC THREAD ĐANG CHẠY VÀ PHƯƠNG THƯC TẮT FORM LOADING
        /// </summary>
        private void _loading_Cancel(object sender, EventArgs e)
        {
            // The export thread is stopped before the loading form is closed.
            KillThread(_threadExportReport);
            KillLoading();
        }

        #region CÁCH 1 : LẤY NOTE TRONG LOADING

        /// <summary>
        /// Cập nhật Danh sách thông báo lên loading
        /// </summary>
        /// <param name="strInfo">Chuỗi sẽ cập nhật lên label trên Loading</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateLoading(string strInfo)
        {
            // The update only happens when called from another thread. On the UI thread
            // InvokeRequired is false and nothing is updated.
            if (this._loading != null && _loading.InvokeRequired)
            {
                _loading.Invoke(new Action(() =>
                {
                    _loading.Update(strInfo);
                }));
            }
        }

        /// <summary>
        /// Tắt Loading
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void KillLoading()
        {
            // As in UpdateLoading, the form is closed only when called off the UI thread. _loading
            // is set to null inside the invoked delegate, so later calls see no form.
            if (this._loading != null && _loading.InvokeRequired)
            {
                _loading.Invoke(new Action(() =>
                {
                    _loading.Close();
                    _loading.Dispose();
                    _loading = null;
                }));
            }
        }
        #endregion

        #endregion

        #region START KILL THREAD
        /// <summary>
        /// Kill thread
        /// </summary>
        /// <param name="thread"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void KillThread(Thread thread)
        {
            // The | operator binds tighter than &&, so the null test guards both comparisons.
            // ThreadState is a flags value, so exact equality matches only a state that is exactly
            // Background (a running background thread) or exactly Running.
            if (thread != null && thread.ThreadState == System.Threading.ThreadState.Background | thread.ThreadState == System.Threading.ThreadState.Running)
            {
                try
                {
                    // Any exception from Abort is caught below and shown through ShowException
                    // instead of being passed on.
                    thread.Abort();
                }
                catch (Exception ex)
                {
                    ex.ShowException();
                }
            }
        }
        #endregion

        public uCHistoryFileC12()
        {
            InitializeComponent();
            IkykekhaiService svr = IoC.Resolve<IkykekhaiService>();
            _hs_C12Svr = IoC.Resolve<IDanhSachHoSoC12Service>();
            // Months 1 to 12 are added as int values, because btnGetFile_Click casts
            // cbbThang.Value straight to int.
            for (int i = 0; i < 12; i++)
            {
                cbbThang.Items.Add(i + 1);
            }
            // Years run from 2010 through next year. In 2024, for example, the list holds 2010 to
            // 2025.
            for (int i = 2010; i < DateTime.Now.Year + 2; i++)
            {
                cbbNam.Items.Add(i);
            }

            // MinValue means no wait was recorded in this session. Example: a fault recorded 60
            // seconds ago gives giay = 180 - 60 = 120; the button is disabled and the timer counts
            // down from 120.
            if (FormMainXp.datetimeC12 != DateTime.MinValue)
            {
                TimeSpan time = DateTime.Now - FormMainXp.datetimeC12;
                if (time.TotalSeconds < 180)
                {
                    giay -= (int)time.TotalSeconds;
                    timer1.Enabled = true;
                    btnGetFile.Enabled = false;
                    timer1.Start();
                }
            }
            // The handler is attached before GetListHSC12 sets DataSource, so it runs when the
            // grid first builds its columns.
            ugDanhSach.InitializeLayout += ugDanhSach_InitializeLayout;
            GetListHSC12();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {

            // Each width is fixed by giving MinWidth and MaxWidth the same value. The chained
            // assignment stores the value in minw first.
            var band = e.Layout.Bands[0];
            int minw = 0;
            band.Columns["STT"].MinWidth = minw = 70;
            band.Columns["STT"].MaxWidth = minw;

            band.Columns["Tên"].MinWidth = minw = 200;
            band.Columns["Tên"].MaxWidth = minw;

            band.Columns["Trạng thái"].MinWidth = minw = 90;
            band.Columns["Trạng thái"].MaxWidth = minw;
            // Column indexes follow the order in GetTable: 0 STT, 1 Tên, 2 Tên file, 3 Trạng thái,
            // 4 ID, 5 MaDonVi.
            band.Columns[0].CellActivation = Activation.NoEdit;//STT
            band.Columns[1].CellActivation = Activation.NoEdit;//Ten
            band.Columns[2].CellActivation = Activation.NoEdit;//Tên file
            band.Columns[3].CellActivation = Activation.NoEdit;
            // ID and MaDonVi stay in the row data but are hidden from the user.
            band.Columns[4].Hidden = true;
            band.Columns[5].Hidden = true;
            band.Columns[2].CellButtonAppearance.Image = Resources.Chon_dinh_kem;
            // Column 3 is the one ugDanhSach_ClickCell reacts to, to open or fetch the row's file.
            band.Columns[3].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.FormattedText;
            {
                band.Columns["ID"].Header.Caption = "STT";
                band.Columns["Tên"].Header.Caption = "Kỳ";
                band.Columns["Tên file"].Header.Caption = "Tên file";
                band.Columns["Trạng thái"].Header.Caption = "Trạng thái";
            }
            band.Override.FixedHeaderIndicator = FixedHeaderIndicator.Button;
            ugDanhSach.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.RowIndex;


        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataTable GetTable()
        {
            // Column order matters: GetListHSC12 adds row values by position, and
            // ugDanhSach_InitializeLayout refers to columns by index.
            DataTable table = new DataTable();
            DataColumn dc = table.Columns.Add("STT", typeof(int));
            dc.Caption = "STT";
            dc = table.Columns.Add("Tên", typeof(string));
            dc.Caption = "Kỳ";
            dc = table.Columns.Add("Tên file", typeof(string));
            dc.Caption = "Tên file";
            dc = table.Columns.Add("Trạng thái", typeof(string));
            dc.Caption = "Trạng thái";
            dc = table.Columns.Add("ID", typeof(int));
            dc.Caption = "ID";
            dc = table.Columns.Add("MaDonVi", typeof(string));
            dc.Caption = "MaDonVi";
            return table;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetListHSC12()
        {

            DataTable t = GetTable();
            // Loads the records for the logged-in unit only. An empty list gives an empty grid
            // that still has its columns.
            IList<DanhSachHoSoC12> lstds = _hs_C12Svr.GetAll(DangNhap.ThongTinCongTy.MaDonVi);

            stt = 0;
            foreach (DanhSachHoSoC12 item in lstds)
            {
                stt++;
                // "Tên" holds month/year without padding, such as "3/2024", which
                // ugDanhSach_ClickCell splits on '/'. The status cell always holds the fixed text
                // "Trạng thái".
                t.Rows.Add(new object[]
                {
                    stt,
                    item.Thang.ToString()+"/"+ item.Nam.ToString(),
                    item.TenFile,
                    "Trạng thái",
                    item.ID,
                    DangNhap.ThongTinCongTy.MaDonVi
                });
            }
            // Setting DataSource raises InitializeLayout, which applies the widths, captions and
            // hidden columns.
            ugDanhSach.DataSource = t;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveFilePdf(object[] respObj, string thangnam, bool trangthai)
        {
            // Handles the fault-style reply. Each element whose text contains "{Envelope: " is
            // split on ';'. The first part must match the exact fault code, and the second part is
            // loaded as XML.
            foreach (var r in respObj)
            {
                var doc = r.ToString();
                if (doc.IndexOf("{Envelope: ") != -1)
                {
                    var fault = doc.Split(';');
                    if (fault[0].Equals("{Faultcode: soapenv:Server.userException}"))
                    {
                        XmlDocument x = new XmlDocument();
                        string buffer = string.Empty;
                        x.LoadXml(fault[1]);
                        var filenodes = x.SelectNodes("//GetC12Result");
                        if (filenodes != null)
                        {
                            foreach (XmlNode xmlNode in filenodes)
                            {
                                // The element's text is a base64 PDF. The node lookup throws if
                                // that child element is missing.
                                buffer = xmlNode["_x0062__x0075__x0066__x0066__x0065__x0072_"].InnerText;
                                // thangnam must be six characters in MMYYYY form. For "032024" the
                                // file is <MaDonVi>\032024.pdf, Thang is Substring(0,2) = 3 and
                                // Nam is Substring(2,4) = 2024.
                                string filepath =
                                    string.Format(@"HoSoC12DN\{0}\{1}.pdf", DangNhap.ThongTinCongTy.MaDonVi, thangnam);
                                string searchpath = path + filepath;


                                if (!string.IsNullOrEmpty(buffer))
                                {
                                    var buff = Convert.FromBase64String(buffer);
                                    Directory.CreateDirectory(path + @"HoSoC12DN\" + DangNhap.ThongTinCongTy.MaDonVi);
                                    File.WriteAllBytes(searchpath, buff);
                                    // When trangthai is true a record already exists, so only the
                                    // file is rewritten and no second record is saved.
                                    if(!trangthai)
                                    {
                                        DanhSachHoSoC12 hs = new DanhSachHoSoC12();
                                        // The new record's ID is GetID() plus one.
                                        hs.ID = _hs_C12Svr.GetID() + 1;
                                        hs.Thang =int.Parse( thangnam.Substring(0,2));
                                        hs.Nam =int.Parse( thangnam.Substring(2,4));
                                        hs.TenFile = filepath;
                                        hs.MaDonVi = DangNhap.ThongTinCongTy.MaDonVi;
                                        _hs_C12Svr.Save(hs);
                                    }
                                    layThanhCong = 1;
                                }
                                else
                                {
                                    layThanhCong = 2; 
                                }
                            }
                        }
                    }
                    else
                    {
                        // Any other fault code inside an envelope is reported as -2.
                        layThanhCong = -2;
                    }
                }
            }
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LayFileC12(int thang, int nam, bool trangthai)
        {
            // Each call starts from 0, so a path that sets no code leaves 0 for KiemTraLoiLayFile.
            layThanhCong = 0;
            ServicesClient client = FormMainXp.Client;
            // With no proxy config file, the client's binding is replaced so large base64 PDFs
            // fit. 2147483647 is int.MaxValue, and string content is unlimited too.
            if (!File.Exists(CONST.ConfigProxy))

            {
                BasicHttpBinding binding = new BasicHttpBinding();
                XmlDictionaryReaderQuotas quotas= new XmlDictionaryReaderQuotas();
                quotas.MaxArrayLength = 25600;
                quotas.MaxStringContentLength = int.MaxValue;
                binding.ReaderQuotas = quotas;
                binding.MaxReceivedMessageSize = 2147483647;
                client.ChannelFactory.Endpoint.Binding = binding;
            }
            object[] respObj = null;
            // The request sends an empty byte payload; the period travels in listkey.
            byte[] bytes = new byte[0];
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);
            try
            {
                // With no connection the service is not called, and the finally block still runs.
                if (!InternetConnection.IsConnectedToInternet())
                {
                    layThanhCong = -3;
                }
                else
                {
                    // The loading form opened here is closed in finally on every path, including
                    // exceptions.
                    ZThreadLoadingFrm.ShowForm("Đang lấy dữ liệu", 0);
                    log2File.WriteLog("Hồ sơ C12 thành công", null);
                    // The month is padded to two digits: thang 3 and nam 2024 give "032024", and
                    // listkey becomes "<MaDonVi>_<MaCoQuan>_032024".
                    string ketnoi = string.Format("{0:00}{1}", thang, nam);
                    string listkey = DangNhap.ThongTinCongTy.MaDonVi + "_" + DangNhap.ThongTinCongTy.MaCoQuan + "_" +
                                     ketnoi;
                    // The reply comes back through the ref parameter. respObj stays null if the
                    // service sets nothing.
                    client.Process("HSC12", DangNhap.TenTaiKhoan, DangNhap.MatKhau, "Test", "DETAIL",
                                   listkey, bytes, ref respObj);
                    // A "{detail: " marker in the first element marks a normal reply. All elements
                    // are joined, the marker is stripped, and the text is deserialized as
                    // EnvelopesC12.
                    if (respObj != null && respObj[0].ToString().IndexOf("{detail: ") != -1)
                    {
                        string content = string.Concat(respObj);
                        content = content.Replace("{detail: ", "");
                        log2File.WriteLog("Hồ sơ C12 thành công ", null);
                        XmlSerializer serializer = new XmlSerializer(typeof(EnvelopesC12));
                        EnvelopesC12 o = (EnvelopesC12)serializer.Deserialize(new StringReader(content));

                        if (o.Body.GetC12Response.GetC12Result.buffer.IsNotNullOrEmpty())
                        {

                            var buffer = o.Body.GetC12Response.GetC12Result.buffer;

                            // {1:00} pads the month the same way btnGetFile_Click does by hand, so
                            // both build the same name, for example 032024.pdf.
                            string filepath =
                                string.Format(@"HoSoC12DN\{0}\{1:00}{2}.pdf", DangNhap.ThongTinCongTy.MaDonVi, thang,
                                              nam);
                            string searchpath = path + filepath;

                            if (!string.IsNullOrEmpty(buffer))
                            {
                                var buff = Convert.FromBase64String(buffer);
                                // The unit's folder is made on its first notice.
                                Directory.CreateDirectory(path + @"HoSoC12DN\" + DangNhap.ThongTinCongTy.MaDonVi);
                                File.WriteAllBytes(searchpath, buff);
                                // As in SaveFilePdf, a new record is saved only when none exists
                                // for this month; otherwise the file is just rewritten.
                                if(!trangthai)
                                {
                                    DanhSachHoSoC12 hs = new DanhSachHoSoC12();
                                    hs.ID = _hs_C12Svr.GetID() + 1;
                                    hs.Thang =thang;
                                    hs.Nam =nam;
                                    hs.TenFile = filepath;
                                    hs.MaDonVi = DangNhap.ThongTinCongTy.MaDonVi;
                                    _hs_C12Svr.Save(hs);
                                }
                                layThanhCong = 1;
                            }
                        }
                        else
                            layThanhCong = 2; 
                    }
                    else if (respObj == null)
                    {
                        // The warning is shown here, and -4 makes KiemTraLoiLayFile only start the
                        // timer, with no second message.
                        ZMessageNotify.OkWarning("Hệ thống gửi BHXH chưa chạy, liên hệ với quản trị hệ thống", "Thông báo");
                        layThanhCong = -4;
                    }
                    else
                    {
                        // On a faultstring reply the button is disabled and the fault time goes
                        // into FormMainXp.datetimeC12. A control created later reads that time in
                        // its constructor to resume the countdown.
                        if (respObj != null && respObj[0].ToString().IndexOf("{Faultstring: ") != -1)
                        {
                            ZMessageNotify.OkError("Đợi Phiên Log 5' rồi lên Website http://portal.example:81", "VPN F5");
                            btnGetFile.Enabled = false;
                            ultraLabel2.Text = string.Format("Bạn vui lòng đợi sau {0} giây để thực hiện lấy hồ sơ c12", giay);
                            var dt = DateTime.Now;
                            FormMainXp.datetimeC12 = dt;
                            layThanhCong = -4;
                        }
                        else
                            layThanhCong = -1;
                    }
                }
            }
            catch (Exception ex)
            {
                // A denied write, such as a PDF still open in another program, gets its own
                // message and a log entry. Every exception ends as -4.
                if(ex.ToString().Contains("Access is denied"))
                {
                    ZMessageNotify.Ok(@"Không gửi được hồ sơ C12 vui lòng đóng thư mục hồ sơ C12.", "Thông báo");
                    log2File.LogExceptionToFile(ex);
                    layThanhCong = -4;
                }
                else
                {
                    ex.ShowException();
                    layThanhCong = -4;
                }
            }
            finally
            {
                ZThreadLoadingFrm.CloseForm();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowFile(string duongdan)
        {
            // The PDF opens with the system's program for it (FormatProcess.StartShell, xdg-open here,
            // which does not fail on a missing file). A missing file throws, and btnGetFile_Click relies
            // on that to fall back to fetching.
            if (!File.Exists(duongdan))
                throw new FileNotFoundException(duongdan);
            FormatProcess.StartShell(duongdan.Replace('\\', Path.DirectorySeparatorChar));
        }

        /// <summary>
        /// Turns the code left by LayFileC12 into a user action. With code 1 and trangthai true the
        /// file is opened at once. With trangthai false a new record was saved, so the grid is
        /// reloaded before the user is asked whether to open it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void KiemTraLoiLayFile(int thang,int nam, string duongdan, bool trangthai)
        {
            if(layThanhCong==1)
            {
                if (trangthai)
                {
                    ShowFile(duongdan);
                }
                else
                {
                    GetListHSC12();
                    if (DialogResult.Yes == ZMessageNotify.YesNoInQuestion("Hồ sơ C12 đã được lưu bạn muốn mở file ?", "Thông báo"))
                    {
                        ShowFile(duongdan);
                    }
                }
                        
            }
            else if(layThanhCong==2)
                ZMessageNotify.Ok(@"Không có dữ liệu hồ sơ C12 cho tháng, năm " + thang + " - " + nam, "Thông báo");
            else if (layThanhCong == -1)
                ZMessageNotify.Ok(
                    @"Hệ thống BHXH bị lỗi hoặc Tài khoản hệ thống BHXH của Bạn không tồn tại trên hệ thống tập chung. Vui lòng kiểm tra lại.",
                    "Thông báo");
            else if (layThanhCong == -2)
                ZMessageNotify.Ok(
                    @"Lỗi hệ thống hoặc bạn đang sử dụng chức năng này trên 1 máy tính khác." , "Thông báo");
            else if (layThanhCong == 0)
                ZMessageNotify.Ok(
                    @"Hệ thống đã nhận hồ sơ trong tháng " + thang.ToString() + @" - " + nam.ToString(),
                    "Thông báo");
            else if (layThanhCong == -3)
                ZMessageNotify.Ok(
                    @"Không gửi được hồ sơ C12 vui lòng đóng thư mục hồ sơ C12.",
                    "Thông báo");
            else if (layThanhCong == -4)
            {
                // Code -4 restarts the countdown, which ticks every 1000 ms through timer1_Tick.
                timer1.Enabled = true;
                timer1.Start();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnGetFile_Click(object sender, EventArgs e)
        {
            int chuaChonNam = 0;
            int thang = 0;
            int nam = 0;
            try
            {
                // The casts throw when a combo has no value or holds typed text that is not an
                // int. The catch turns that into the message below.
                thang = (int)cbbThang.Value;
                nam = (int)cbbNam.Value;

            }
            catch (Exception)
            {
                chuaChonNam = 1;
            }
            if(chuaChonNam==1)
            {
                MessageBox.Show(@"Bạn phải chọn THÁNG và NĂM muốn lấy Hồ sơ C12 DNOS");
                return;
            }
            string pdfName = "";
            // The month is padded by hand: month 3 of 2024 gives 032024.pdf and month 11 gives
            // 112024.pdf, matching the names LayFileC12 writes.
            if (thang < 10)
            {
                pdfName = string.Format(@"HoSoC12DN\{0}\0{1}{2}.pdf", DangNhap.ThongTinCongTy.MaDonVi, thang, nam);

            }
            else
            {
                pdfName = string.Format(@"HoSoC12DN\{0}\{1}{2}.pdf", DangNhap.ThongTinCongTy.MaDonVi, thang, nam);
            }
            // If a record exists the user may open it. ShowFile throws when the file is gone, and
            // the catch then fetches again with trangthai true, which rewrites the file without
            // adding a record. Answering No does nothing.
            bool check = _hs_C12Svr.KiemTraHs_ByThangNam(thang, nam, DangNhap.ThongTinCongTy.MaDonVi);
            if(check)
            {
                if (DialogResult.Yes == ZMessageNotify.YesNoInQuestion("Hồ sơ C12 này có trên hệ thống bạn có muốn mở ra không", "Thông báo"))
                {
                    try
                    {
                        ShowFile(path + pdfName);
                    }
                    catch (Exception)
                    {
                        ZMessageNotify.Ok("Bạn có chắc muốn tìm file " + pdfName + @". Kiểm tra thư mục hồ sơ c12 đã bị mở trên máy bạn.", "Thông báo" );
                        LayFileC12(thang, nam, true);
                        KiemTraLoiLayFile(thang, nam, path + pdfName, true);
                    }

                }
            }
            else
            {
                // With no record, the file is fetched and a new record is saved; KiemTraLoiLayFile
                // then reloads the grid.
                LayFileC12(thang,nam,false);
                KiemTraLoiLayFile(thang,nam,path+pdfName,false);
            } 
      }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ultraButton1_Click(object sender, EventArgs e)
        {
            Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ugDanhSach_ClickCell(object sender, ClickCellEventArgs e)
        {
            // Only clicks in the status column, matched by key or by index 3, open or fetch a
            // file.
            if (e.Cell.Column.Key == "Trạng thái" || e.Cell.Column.Index == 3)
            {
                string tenFile=string.Empty;
                string[] ngaythangnam=null;
                {
                    // "Tên file" holds the relative path saved by LayFileC12, such as
                    // HoSoC12DN\<MaDonVi>\032024.pdf, so it is joined to path.
                    tenFile = ugDanhSach.Rows[e.Cell.Row.Index].Cells["Tên file"].Value.ToString();
                    if (!File.Exists(path+tenFile))
                    {
                        if (DialogResult.Yes == ZMessageNotify.YesNoInQuestion("Bạn có chắc muốn tìm file "+tenFile+" này trên hệ thống", "Thông báo"))
                        {
                           
                        }
            
                        try
                        {
                            // "Tên" has the "M/YYYY" form from GetListHSC12: "3/2024" gives month
                            // 3 and year 2024. A parse failure falls to the catch below.
                            ngaythangnam = ugDanhSach.Rows[e.Cell.Row.Index].Cells["Tên"].Value.ToString().Split(new char[]{'/'});
                            // trangthai true rewrites the file without saving a second record, and
                            // the file opens when the fetch succeeds.
                            LayFileC12(int.Parse(ngaythangnam[0]), int.Parse(ngaythangnam[1]), true);
                            KiemTraLoiLayFile(int.Parse(ngaythangnam[0]), int.Parse(ngaythangnam[1]), path + tenFile, true);
                        }
                        catch (Exception ex)
                        {
                            ex.ShowException();
                        }
                    }
                    else
                    {
                        ShowFile(path+tenFile);
                    }
                }
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Each tick, once a second, lowers giay by one and shows it. Counting down from 180
            // reaches 0 after 180 ticks.
            giay--;
            ultraLabel2.Text = string.Format("Bạn vui lòng đợi sau {0} giây để thực hiện lấy hồ sơ c12", giay);
            // At zero the message is cleared, the timer stops, the button is enabled and giay is
            // set back to 180 for the next wait.
            if (giay <= 0)
            {
                ultraLabel2.Text = "";
                timer1.Stop();
                btnGetFile.Enabled = true;
                giay = 180;
            }
        }
    }
}
