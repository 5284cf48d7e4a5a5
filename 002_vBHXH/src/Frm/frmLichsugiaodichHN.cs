/*
 * Shows a company's transaction history in a grouped grid and syncs its statuses with a remote
 * service. The constructor fills the month and year pickers and calls GetDataServer, which pushes
 * new statuses from the server into the local store. It then calls LoadGrid, which builds a
 * DataTable from the stored records. Clicking grid cells opens local result files, opens the
 * record-viewing link, downloads appointment PDFs or, through GetDataIvan, fetches a record's
 * detailed status and reloads the grid. The DangChay flag keeps those click actions from
 * overlapping.
 */
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using vBHXH.ServiceReference;
using vBHXH.Utils;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using ThreadState = System.Threading.ThreadState;

namespace vBHXH.Frm
{

    /// <summary>
    /// A user control for the history screen. Every service call uses the shared FormMainXp.Client
    /// and the logged-in DangNhap credentials, so it only works after login has filled them.
    /// </summary>
    public class frmLichsugiaodichHN : UserControl
    {
        /// <summary>
        /// Store for the history records. It is resolved once in the constructor and used for every
        /// read and update below.
        /// </summary>
        private readonly IlichsugiaodichHN_dtService _lichsugiaodichHNDtSrv;
        /// <summary>
        /// Folder for appointment PDFs, with a trailing backslash. GetDataServer creates it,
        /// GetDataIvan writes to a relative form of it, and ClickCell combines it with a stored
        /// file name.
        /// </summary>
        public string path = Application.StartupPath + @"\GiayHen\";
        /// <summary>
        /// Maps the company's QuanHuyenId code to the district name sent to the server in
        /// GetLogTransact requests. Lookup is by code and takes the first match, so a name listed
        /// under two codes is harmless. A company whose code is absent makes the [0] index throw.
        /// </summary>
        public List<DMQL_HNList> ListDMQL_HN = new List<DMQL_HNList> {
          new DMQL_HNList{DMQL="001",DMQL_HN="Ba Đình"}
        , new DMQL_HNList {DMQL="002",DMQL_HN="Hoàng Mai"}
        , new DMQL_HNList{DMQL="003",DMQL_HN="Tây Hồ"}
        , new DMQL_HNList{DMQL="004",DMQL_HN="Hoàn Kiếm"}
        , new DMQL_HNList{DMQL="005",DMQL_HN="Long Biên"}
        , new DMQL_HNList{DMQL="006",DMQL_HN="Cầu Giấy"}
        , new DMQL_HNList{DMQL="007",DMQL_HN="Đống Đa"}
        , new DMQL_HNList{DMQL="008",DMQL_HN="Hai Bà Trưng"}
        , new DMQL_HNList{DMQL="009",DMQL_HN="Thanh Xuân"}
        , new DMQL_HNList{DMQL="010",DMQL_HN="Hà Đông"}
        , new DMQL_HNList {DMQL="011",DMQL_HN="Đan Phượng"}
        , new DMQL_HNList{DMQL="013",DMQL_HN="Thanh Trì"}
        , new DMQL_HNList{DMQL="014",DMQL_HN="Gia Lâm"}
        , new DMQL_HNList{DMQL="015",DMQL_HN="Đông Anh"}
        , new DMQL_HNList{DMQL="016",DMQL_HN="Sóc Sơn"}
        , new DMQL_HNList{DMQL="017",DMQL_HN="Nam Từ Liêm"}
        , new DMQL_HNList{DMQL="018",DMQL_HN="Thạch Thất"}
        , new DMQL_HNList{DMQL="019",DMQL_HN="Quốc Oai"}
        , new DMQL_HNList{DMQL="020",DMQL_HN="Chương Mỹ"}
        , new DMQL_HNList{DMQL="021",DMQL_HN="Thanh Oai"}
        , new DMQL_HNList{DMQL="022",DMQL_HN="Thường Tín"}
        , new DMQL_HNList{DMQL="023",DMQL_HN="Phú Xuyên"}
        , new DMQL_HNList{DMQL="024",DMQL_HN="Ứng Hòa"}
        , new DMQL_HNList{DMQL="025",DMQL_HN="Mỹ Đức"}
        , new DMQL_HNList{DMQL="026",DMQL_HN="Hoài Đức"}
        , new DMQL_HNList{DMQL="027",DMQL_HN="Mê Linh"}
        , new DMQL_HNList{DMQL="028",DMQL_HN="Ba Vì"}
        , new DMQL_HNList{DMQL="029",DMQL_HN="Phúc Thọ"}
        , new DMQL_HNList{DMQL="030",DMQL_HN="Sóc Sơn"}
        , new DMQL_HNList{DMQL="031",DMQL_HN="Đông Anh"}
        , new DMQL_HNList{DMQL="032",DMQL_HN="Gia Lâm"}
        };
        /// <summary>
        /// Display text for the TrangThaiBHXHHN code. LoadGrid uses the entry with code "3" as the
        /// fallback for any unknown code. GetDataIvan treats code "3" as the one that carries a
        /// rejection reason.
        /// </summary>
        public List<TrangThai> ListTrangThaiBHXH = new List<TrangThai> {
          new TrangThai{MaLoi="0",TenLoi="Chuyển nhận thành công"}
        , new TrangThai{MaLoi="1",TenLoi="Chờ đơn vị BHXH Huyện từ chối"}
        , new TrangThai{MaLoi="2",TenLoi="Đơn vị BHXH Huyện từ chối giải quyết"}
       ,  new TrangThai{MaLoi="3",TenLoi="Đơn vị BHXH Huyện chấp nhận giải quyết"}
        };
        /// <summary>
        /// Display text for the TrangThaiMotCua code, looked up the same way as ListTrangThaiBHXH
        /// with the same "3" fallback.
        /// </summary>
        public List<TrangThai> ListTrangThai1Cua = new List<TrangThai> {
          new TrangThai{MaLoi="0",TenLoi="Chờ chuyên viên 1 cửa chấp nhận hoặc từ chối giải quyết"}
        , new TrangThai{MaLoi="1",TenLoi="Chờ chuyên viên 1 cửa đồng ý hủy hoặc từ chối hủy đơn vị BHXH gửi hủy"}
        , new TrangThai{MaLoi="2",TenLoi="Chuyên viên 1 cửa từ chối giải quyết"}
       ,  new TrangThai{MaLoi="3",TenLoi="Đơn vị BHXH Huyện chấp nhận giải quyết"}
        };
        /// <summary>
        /// Set at the start of a cell-click action and cleared by the handled branches when they
        /// finish. A second click while it is true does nothing.
        /// </summary>
        private bool DangChay = false;
        /// <summary>
        /// Background thread that hosts the loading dialog. It is created by ShowThreadLoading and
        /// stopped by CloseThreadLoading or a cancel.
        /// </summary>
        private Thread _loadingThread;
        /// <summary>
        /// Loading dialog shown modally on _loadingThread. It is set back to null by KillLoading
        /// once it is closed.
        /// </summary>
        private FrmLoading _loading;
        private IContainer components = null;
        private Panel panel2;
        private GroupBox groupBox1;
        private UltraButton btnThucHien;
        private UltraLabel lblLoai;
        private UltraComboEditor cbbNam;
        private UltraLabel label3;
        private UltraComboEditor cbbThang;
        private UltraLabel label2;
        private Panel panel1;
        private GroupBox groupBox5;
        private GroupBox groupBox3;
        private UltraLabel ultraLabel1;
        private UltraGrid ugLSGD;
        private UltraTextEditor txtTimKiem;
        private UltraLabel ultraLabel2;
        /// <summary>
        /// Order matters here. InitializeComponent must run first so the combo boxes exist.
        /// GetDataServer runs before LoadGrid so that statuses just pulled from the server already
        /// appear in the first load.
        /// </summary>
        public frmLichsugiaodichHN()
        {
            InitializeComponent();
            _lichsugiaodichHNDtSrv = IoC.Resolve<IlichsugiaodichHN_dtService>();
            IkykekhaiService _kykekhaiSrv = IoC.Resolve<IkykekhaiService>();
            #region thangnam
            // Months 1 to 12 are added as ints; btnThucHien_Click later parses the selected item
            // back with int.Parse.
            for (int i = 0; i < 12; i++)
            {
                cbbThang.Items.Add(i + 1);
            }
            // The upper bound is exclusive, so the list runs from MinYear() through next year. If
            // MinYear() returns Y, the items are Y, Y+1, …, current year + 1.
            for (int i = _kykekhaiSrv.MinYear(); i < DateTime.Now.Year + 2; i++)
            {
                cbbNam.Items.Add(i);
            }
            // Result codes from GetDataServer: 1 means success (or an exception already reported),
            // 2 means the server answered with its error marker, 3 means there was no usable
            // reply, and 4 means there is no internet. Code 1 shows nothing here.
            int ketqua1 = GetDataServer();
            if (ketqua1 == 4)
                ZMessageNotify.OkError("Không kết nối được với internet, vui lòng kiểm tra lại hệ thống mạng và thử lại sau!", "Thông báo");
            else if (ketqua1 == 2)
                ZMessageNotify.OkError("Lỗi trong quá trình xử lý dữ liệu, vui lòng thử lại.", "Thông báo");
            else if (ketqua1 == 3)
                ZMessageNotify.OkWarning("Hệ thống không khởi động được, Vui lòng liên hệ quản trị hệ thống <0900000000> ", "Thông báo");
            #endregion
            // With no arguments, LoadGrid loads the company's full history instead of one month.
            LoadGrid();
        }
        /// <summary>
        /// Builds an empty schema. All columns are strings except ID. The key "NgayThnag" is
        /// spelled this way in LoadGrid and InitializeLayout too, so all three must change
        /// together.
        /// </summary>
        private DataTable GetTable()
        {
            DataTable dtgoc = new DataTable();
            dtgoc.Columns.Add("ID", typeof(int));
            dtgoc.Columns.Add("MaHS", typeof(string));
            dtgoc.Columns.Add("HoTen", typeof(string));
            dtgoc.Columns.Add("NgayThnag", typeof(string));
            dtgoc.Columns.Add("NgayGui", typeof(string));
            dtgoc.Columns.Add("MaTraVe", typeof(string));
            dtgoc.Columns.Add("LoiServer", typeof(string));
            dtgoc.Columns.Add("DaKy", typeof(string));
            dtgoc.Columns.Add("DaGui", typeof(string));
            dtgoc.Columns.Add("DuongDan", typeof(string));
            dtgoc.Columns.Add("TrangThaiBHXHHN", typeof(string));
            dtgoc.Columns.Add("LyDoBHXHHNTuChoi", typeof(string));
            dtgoc.Columns.Add("TrangThaiMotCua", typeof(string));
            dtgoc.Columns.Add("LyDoMotCuaTuChoi", typeof(string));
            dtgoc.Columns.Add("BienBan", typeof(string));
            dtgoc.Columns.Add("DC_GH", typeof(string));
            dtgoc.Columns.Add("DuongDanGiayHen", typeof(string));
            dtgoc.Columns.Add("LoadIvan", typeof(string));
            dtgoc.Columns.Add("IVAN", typeof(string));
            dtgoc.Columns.Add("IDHN", typeof(string));
            return dtgoc;
        }
        /// <summary>
        /// Fills ugLSGD with one row per stored record. Zero for both month and year means the full
        /// history; any other pair filters by that month and year. An empty result still binds an
        /// empty table, so the grid is cleared.
        /// </summary>
        private void LoadGrid(int thang = 0, int nam = 0)
        {
            DataTable dt = GetTable();
            List<lichsugiaodichHN_dt> _temp;
            if (thang == 0 && nam == 0)
            {
                _temp = _lichsugiaodichHNDtSrv.Get_Alls_History_Congtyid(DangNhap.ThongTinCongTy.ID);
            }
            else
            {
                _temp = _lichsugiaodichHNDtSrv.Get_Alls(DangNhap.ThongTinCongTy.ID, thang, nam);
            }
            if (_temp.Count != 0)
            {
                DataRow row;
                string tempmatra = "";
                foreach (var item in _temp)
                {
                    row = dt.NewRow();
                    row["ID"] = item.ID;
                    row["MaHS"] = item.CT3;
                    row["HoTen"] = item.CT4;
                    row["NgayThnag"] = item.CT7;
                    // CT6 equal to "1" becomes the "sent" text and any other value, null included,
                    // the "not sent" text; the column is hidden in InitializeLayout.
                    row["NgayGui"] = item.CT6 == "1" ? "Đã gửi" : "Chưa gửi";
                    row["MaTraVe"] = "Xem kết quả";
                    row["DaKy"] = item.TrangThaiKy ? "√" : "";
                    row["DaGui"] = item.TrangThaiGui ? "√" : "";
                    row["DuongDan"] = item.DuongDan;
                    row["LoiServer"] = item.LoiServer;
                    // Only the first row of each consecutive run with the same MaTraVe gets the
                    // button texts, record number, appointment and status columns; the following
                    // rows in that run leave them empty. For MaTraVe values A, A, B, rows 1 and 3
                    // get them. Because tempmatra starts as "", a first record whose MaTraVe is ""
                    // gets none.
                    if (item.MaTraVe != tempmatra)
                    {
                        tempmatra = item.MaTraVe;
                        row["IVAN"] = "IVAN";
                        row["BienBan"] = item.SoBienBan;
                        row["DC_GH"] = "Xuất giấy hẹn";
                        if (!String.IsNullOrEmpty(item.DuongDanGiayHen))
                        {
                            // Removes any "\GiayHen\" segment so the column keeps a name that
                            // ClickCell later appends to path. A non-empty value also makes the
                            // LoadIvan cell clickable.
                            row["DuongDanGiayHen"] = item.DuongDanGiayHen.Replace(@"\GiayHen\", "");
                            row["LoadIvan"] = item.DuongDanGiayHen.Replace(@"\GiayHen\", "");
                        }
                        row["IDHN"] = item.TransmessIDHN;

                        if (!string.IsNullOrEmpty(item.TrangThaiBHXHHN))
                        {
                            try
                            {
                                // If no entry matches the code, ToList()[0] throws and the catch
                                // shows the text for code "3". For example, a code "7" displays
                                // the code-3 text. A null or empty code leaves the cell blank.
                                row["TrangThaiBHXHHN"] = ListTrangThaiBHXH.Where(c => c.MaLoi == item.TrangThaiBHXHHN).ToList()[0].TenLoi;
                            }
                            catch (Exception ex)
                            {
                                row["TrangThaiBHXHHN"] = ListTrangThaiBHXH.Where(c => c.MaLoi == "3").ToList()[0].TenLoi;
                            }
                        }
                        row["LyDoBHXHHNTuChoi"] = item.LyDoBHXHHNTuChoi;
                        if (!string.IsNullOrEmpty(item.TrangThaiMotCua))
                        {
                            try
                            {
                                row["TrangThaiMotCua"] = ListTrangThai1Cua.Where(c => c.MaLoi == item.TrangThaiMotCua).ToList()[0].TenLoi;
                            }
                            catch (Exception ex)
                            {
                                row["TrangThaiMotCua"] = ListTrangThai1Cua.Where(c => c.MaLoi == "3").ToList()[0].TenLoi;
                            }
                        }
                        row["LyDoMotCuaTuChoi"] = item.LyDoMotCuaTuChoi;
                    }
                    dt.Rows.Add(row);
                }
            }
            ugLSGD.DataSource = dt;
        }
        /// <summary>
        /// Fetches the detailed result for one grid row from the server, saves it to the store and
        /// shows the outcome to the user. It returns 1 when it reaches the end, even after a
        /// warning, and 0 on no internet, no reply, a record already marked as cancel-sent, or any
        /// exception. The DC_GH click reloads the grid only on 1.
        /// </summary>
        private int GetDataIvan(UltraGridRow row)
        {
            try
            {
                if (InternetConnection.IsConnectedToInternet())
                {
                    // Looks the record up by the row's hidden IDHN value. DaLayDuLieuBHXH equal to
                    // 0 means the details have not yet been fetched and stored.
                    lichsugiaodichHN_dt _item = _lichsugiaodichHNDtSrv.History_NotGet_BHXH(row.Cells["IDHN"].Value.ToString());
                    string LMessage;
                    string msg = null;
                    if (_item.DaLayDuLieuBHXH == 0)
                    {
                        ServicesClient _temp = FormMainXp.Client;
                        BasicHttpBinding bh = new BasicHttpBinding();
                        // Replaces the shared client's binding so that large replies holding
                        // base64 XML and PDF data fit: message size and string content are raised
                        // to Int32.MaxValue, and arrays are capped at 25600.
                        bh.ReaderQuotas = new XmlDictionaryReaderQuotas() { MaxArrayLength = 25600, MaxStringContentLength = Int32.MaxValue };
                        bh.MaxReceivedMessageSize = Int32.MaxValue;
                        _temp.ChannelFactory.Endpoint.Binding = bh;
                        object[] Kq = null;
                        byte[] SignData = new byte[0];
                        // The server is only asked when TrangThaiServer is exactly "0". A null or
                        // empty value, or any other value, falls to the branches below without a
                        // request.
                        if (_item.TrangThaiServer != null && _item.TrangThaiServer.ToString().Equals("0"))
                        {
                            List<DMQL_HNList> _davm = ListDMQL_HN.Where(c => c.DMQL == DangNhap.ThongTinCongTy.QuanHuyenId).ToList<DMQL_HNList>();
                            // Request text is "TransmessIDHN;district name;converted CT7". The
                            // district name comes from ListDMQL_HN through the company's
                            // QuanHuyenId; if no entry matches, _davm[0] throws and the outer
                            // catch returns 0.
                            LMessage = _item.TransmessIDHN + ";" + _davm[0].DMQL_HN + ";" + ConvertProcess.ConvertCultureVNforLSGD(_item.CT7);
                            _temp.Process("2", DangNhap.TenTaiKhoan, DangNhap.MatKhau, "PHHN", "GetLogTransact", LMessage, SignData, ref Kq);
                            // A reply counts as a result only when Kq[0] contains the
                            // FormMainXp.Ketqua marker. A non-null reply without it skips parsing
                            // and the update, and the method still returns 1.
                            if (Kq != null && !(Kq[0].ToString().IndexOf(FormMainXp.Ketqua) == -1))
                            {
                                // After the marker is removed, part 0 is base64 zlib-compressed
                                // XML with the statuses. An optional part 1 is the base64
                                // appointment PDF.
                                string[] strB = Kq[0].ToString().Replace(FormMainXp.Ketqua, "").Split(';');
                                byte[] data = Convert.FromBase64String(strB[0].ToString());
                                string content = Ionic.Zlib.ZlibStream.UncompressString(data);
                                var LTrangthai = new List<string>();
                                XElement root1 = XElement.Parse(content);
                                // Walks each Item element. The fields written here are the ones
                                // saved by updateDuongDanGiayHen after the loop, so a later Item
                                // overwrites an earlier one's values.
                                foreach (var itemroot in root1.Elements("Item"))
                                {
                                    string TTBHXH = itemroot.Element("StatusID").Value;
                                    if (TTBHXH != null)
                                    {
                                        // Either service-offline text in StatusID shows a warning
                                        // and ends the loop. The fields gathered so far are still
                                        // saved at the update after the loop.
                                        if (TTBHXH.Contains("Server VAN đang ngoại tuyến"))
                                        {
                                            ZMessageNotify.OkWarning("Server TiepNhan hiện đang ngoại tuyến! Vui lòng thử lại sau.", "Thông báo");
                                            break;
                                        }
                                        else
                                        {
                                            if (TTBHXH.Contains("Service Offline"))
                                            {
                                                ZMessageNotify.OkWarning("Dịch vụ hiện đang bảo trì! Vui lòng liên hệ quản trị hệ thống(<0900 000 001>) hoặc thử lại sau.", "Thông báo");
                                                break;
                                            }
                                        }
                                        _item.SoBienBan = itemroot.Element("SoBienBan").Value;
                                        _item.TrangThaiBHXHHN = itemroot.Element("TrangThaiBHXHHN").Value;
                                        // Status "3" with a non-empty DataResult means there is a
                                        // rejection reason. Compressing the decoded bytes and then
                                        // decompressing them returns the same bytes, so the reason
                                        // is the DataResult text with its Dinhdang tags and CDATA
                                        // opening removed and then HTML-decoded. The record is
                                        // marked as fetched and the Item loop stops.
                                        if (_item.TrangThaiBHXHHN == "3" && itemroot.Element("DataResult").Value != null && !string.IsNullOrEmpty(itemroot.Element("DataResult").Value))
                                        {
                                            data = Convert.FromBase64String(itemroot.Element("DataResult").Value);
                                            var result = Ionic.Zlib.DeflateStream.CompressBuffer(data);
                                            _item.LyDoBHXHHNTuChoi = Ionic.Zlib.DeflateStream.UncompressString(result).Replace("<Dinhdang>", "").Replace("</Dinhdang>", "").Replace("<![CDATA[", "");
                                            _item.LyDoBHXHHNTuChoi = WebUtility.HtmlDecode(_item.LyDoBHXHHNTuChoi);
                                            _item.DaLayDuLieuBHXH = 1;
                                            msg = "Không Nhận được dữ liệu từ BHXH";
                                            break;
                                        }
                                        else
                                        {
                                            // If the Item has no _1cua children, the inner loop
                                            // simply runs zero times. Every one-stop StatusID is
                                            // collected into LTrangthai, and the last one read is
                                            // kept in TrangThaiMotCua.
                                            if (root1.Elements("_1cua") != null)
                                            {
                                                foreach (var _1C in itemroot.Elements("_1cua").Elements("Item1cua"))
                                                {
                                                    LTrangthai.Add(_1C.Element("StatusID").Value);
                                                    _item.TrangThaiMotCua = _1C.Element("StatusID").Value;
                                                    // A one-stop status "3" with a non-empty DataResult
                                                    // takes its reason the same way as the branch above.
                                                    // It marks the record fetched and stops reading
                                                    // further one-stop entries.
                                                    if (_item.TrangThaiMotCua == "3" && itemroot.Element("DataResult").Value != null && !string.IsNullOrEmpty(itemroot.Element("DataResult").Value))
                                                    {
                                                        data = Convert.FromBase64String(itemroot.Element("DataResult").Value);
                                                        var result = Ionic.Zlib.DeflateStream.CompressBuffer(data);
                                                        _item.LyDoMotCuaTuChoi = Ionic.Zlib.DeflateStream.UncompressString(result).Replace("<Dinhdang>", "").Replace("</Dinhdang>", "").Replace("<![CDATA[", "");
                                                        _item.LyDoMotCuaTuChoi = WebUtility.HtmlDecode(_item.LyDoMotCuaTuChoi);
                                                        _item.DaLayDuLieuBHXH = 1;
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                        // A non-empty DataResultBiBan with an empty
                                        // TrangThaiBHXHHN element sets the status to "1", which
                                        // shows the waiting text from ListTrangThaiBHXH.
                                        if (root1.Elements("DataResultBiBan") != null && itemroot.Element("DataResultBiBan").Value != null && !string.IsNullOrEmpty(itemroot.Element("DataResultBiBan").Value))
                                        {
                                            if (itemroot.Element("TrangThaiBHXHHN").Value == null || string.IsNullOrEmpty(itemroot.Element("TrangThaiBHXHHN").Value))
                                                _item.TrangThaiBHXHHN = "1";
                                        }
                                        // A second reply part means a PDF came back. It is written
                                        // and its path stored. The record then counts as fully
                                        // fetched unless there are several one-stop statuses and
                                        // any of them is "0", which resets the flag to 0 so a
                                        // later click asks again.
                                        if (strB.Length > 1)
                                        {
                                            data = Convert.FromBase64String(strB[1].ToString());
                                            // The name is built from the first 11 characters of
                                            // CT3 and CT7, with slashes and colons turned into
                                            // hyphens because Windows file names cannot hold them.
                                            // A CT3 shorter than 11 characters makes Substring
                                            // throw, and the outer catch returns 0.
                                            var tengiaytraloibang = "trababenhann" + _item.CT3.Substring(0, 11) + "_" + _item.CT7.Replace("/", "-").Replace(@":", "-") + @".pdf";
                                            // Removing the startup folder prefix leaves the
                                            // relative "GiayHen\" folder. The file is therefore
                                            // written relative to the process's current directory,
                                            // and that relative path is what gets stored.
                                            string thumucluu = path.Replace(Application.StartupPath + @"\", string.Empty);
                                            string ketothumuc = thumucluu + tengiaytraloibang;
                                            File.WriteAllBytes(ketothumuc, data);
                                            _item.DuongDanGiayHen = ketothumuc;
                                            if (LTrangthai.Count > 1)
                                            {
                                                for (int i = 0; i < LTrangthai.Count; i++)
                                                {
                                                    _item.DaLayDuLieuBHXH = 1;
                                                    if (LTrangthai[i].Equals("0"))
                                                    {
                                                        _item.DaLayDuLieuBHXH = 0;
                                                        ZMessageNotify.OkWarning("Quá trình chờ Một Cửa xử lý hoặc từ chối xử lý", "Thông báo");
                                                        break;
                                                    }
                                                }
                                            }
                                            else { _item.DaLayDuLieuBHXH = 1; }
                                        }
                                        else if (String.IsNullOrEmpty(_item.TrangThaiBHXHHN) && _item.TrangThaiMotCua == null)
                                        {
                                            // No BHXH status and no one-stop status were read, so
                                            // the record is still being handled by the agency.
                                            ZMessageNotify.OkWarning("Cơ quan BHXH đang xử lý", "Thông báo");
                                        }
                                        else if (strB.Length == 1 && _item.TrangThaiBHXHHN != "3")
                                        {
                                            ZMessageNotify.OkWarning("Bản ghi chưa được giải quyết xong! Vui lòng quay lại sau", "Thông báo");
                                        }
                                    }
                                }
                                // Saves every field changed in the Item loop, including the
                                // fetched flag and the PDF path. It runs even when the loop ended
                                // early on an offline message.
                                _lichsugiaodichHNDtSrv.updateDuongDanGiayHen(_item);
                            }
                            else if (Kq == null)
                            {
                                // No reply at all counts as a failed start, and 0 keeps the grid
                                // from reloading.
                                ZMessageNotify.OkWarning("Hệ thống không khởi động được, Vui lòng liên hệ quản trị hệ thống <0900000000> ", "Thông báo");
                                return 0;
                            }
                        }
                        else if (_item.TrangThaiServer == null || String.IsNullOrEmpty(_item.TrangThaiServer))
                        {
                            // Reached only when the record is not yet fetched and TrangThaiServer
                            // is null or empty.
                            ZMessageNotify.OkWarning("Bản ghi chưa được giải quyết xong! Vui lòng quay lại sau", "Thông báo");
                        }
                        else
                        {
                            // Not yet fetched, with a TrangThaiServer other than "0": the record
                            // is reported as already received and no request is sent.
                            msg = "Bản ghi đã được nhận";
                        }
                    }
                    else if (_item.TrangThaiServer != "0")
                    {
                        // Already fetched, and the server status is not "0".
                        msg = "Bản ghi đã được nhận";
                    }
                    else if (_item.TrangThaiBHXHHN == "3")
                    {
                        // Already fetched, with server status "0" and BHXH status "3": the
                        // rejection reason is already stored and shown in the grid.
                        msg = "Không Nhận được dữ liệu từ BHXH";
                    }
                    else
                    {
                        // Already fetched, with server status "0" and BHXH status other than "3".
                        // This path returns 0, so the grid is not reloaded.
                        ZMessageNotify.OkWarning("Bản ghi đã gửi hủy", "Thông báo");
                        return 0;
                    }
                    // Only the info paths set msg. Warnings shown above leave it null, so at most
                    // one extra box appears.
                    if (msg != null)
                    {
                        MessageBox.Show(msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    ZMessageNotify.OkError("Không kết nối được với internet, vui lòng kiểm tra lại hệ thống mạng và thử lại sau!", "Thông báo");
                    return 0;
                }
                return 1;
            }
            catch (Exception ex)
            {
                // Covers bad base64, malformed XML, missing elements, a short CT3 and a file write
                // failure. Each of these returns 0 after the report.
                FormatProcess.ShowException(ex);
                return 0;
            }
        }
        /// <summary>
        /// Asks the server which transactions have finished since the last stored update and writes
        /// their statuses into the store. It returns 1, 2, 3 or 4 as decoded by the constructor.
        /// The loading form is shown first and closed on every path by the finally block.
        /// </summary>
        private int GetDataServer()
        {
            try
            {
                ZThreadLoadingFrm.ShowForm("Quá trình đang đồng bộ dữ liệu...");
                int kq = 1;
                if (InternetConnection.IsConnectedToInternet())
                {
                    ServicesClient _temp = FormMainXp.Client;
                    BasicHttpBinding bh = new BasicHttpBinding();
                    bh.ReaderQuotas = new XmlDictionaryReaderQuotas() { MaxArrayLength = 25600, MaxStringContentLength = Int32.MaxValue };
                    bh.MaxReceivedMessageSize = Int32.MaxValue;
                    _temp.ChannelFactory.Endpoint.Binding = bh;
                    object[] Kq = null;
                    byte[] SignData = new byte[0];

                    // The last update time is converted and then stripped of every slash and colon
                    // before it is sent; for example "a/b c:d" becomes "ab cd".
                    string timelastUp = _lichsugiaodichHNDtSrv.getTimeLastUpdate();
                    timelastUp = ConvertProcess.ConvertCultureVNFix2(timelastUp).ToString().Replace("/", "").Replace(@":", "");

                    // The folder is created before the server call, so it exists for later PDF
                    // writes even when the call fails.
                    if (!Directory.Exists(path))
                    {
                        Directory.CreateDirectory(path);
                    }
                    _temp.Process("2", DangNhap.TenTaiKhoan, DangNhap.MatKhau, "PHHN", "getTransmessIDSuc", timelastUp, SignData, ref Kq);
                    // The success marker is checked before the error marker, so a reply containing
                    // both counts as success.
                    if (Kq != null && !(Kq[0].ToString().IndexOf(FormMainXp.Ketqua) == -1))
                    {
                        string n = Kq[0].ToString();
                        n = n.Replace(FormMainXp.Ketqua, "");
                        XDocument root = XDocument.Parse(n);
                        List<TransactionHNInfo> _ttlsg1c;
                        // Each TransactionIDSuc child of the root becomes one entry. The explicit
                        // string casts give null for a missing child element instead of throwing.
                        _ttlsg1c = root.Root.Elements("TransactionIDSuc")
                                            .Select(r => new TransactionHNInfo
                                            {
                                                ma_loi = (string)r.Element("ma_loi"),
                                                ten_loi = (string)r.Element("ten_loi"),
                                                mes_hn_id = (string)r.Element("TransactionIDSuc"),
                                            }).ToList();
                        // Writes the parsed statuses to the store. This is how the LoiServer,
                        // TrangThaiServer and related values that LoadGrid and GetDataIvan read
                        // get refreshed.
                        _lichsugiaodichHNDtSrv.UpdateTrangThai(_ttlsg1c);
                        kq = 1;
                    }
                    else if (Kq != null && !(Kq[0].ToString().IndexOf(FormMainXp.Loi) == -1))
                    {
                        // The reply carries FormMainXp.Loi but not Ketqua.
                        kq = 2;
                    }
                    else
                    {
                        // Either no reply, or a reply with neither marker.
                        kq = 3;
                    }
                }
                else
                {
                    // Offline: nothing is sent and the store is left unchanged.
                    kq = 4;
                }
                return kq;
            }
            catch (Exception ex)
            {
                // The exception is reported here, and 1 is returned so the constructor does not
                // show a second message. The finally block below closes the form again.
                ZThreadLoadingFrm.CloseForm();                FormatProcess.ShowException(ex);
                
                return 1;
            }
            finally {
                ZThreadLoadingFrm.CloseForm();
            }
        }
        #region Even
        /// <summary>
        /// One district entry: DMQL is the code matched against QuanHuyenId, and DMQL_HN is the
        /// name sent to the server.
        /// </summary>
        public class DMQL_HNList
        {
            public string DMQL_HN { get; set; }
            public string DMQL { get; set; }
        }
        /// <summary>
        /// One code-to-text pair used to display status columns.
        /// </summary>
        public class TrangThai
        {
            public string MaLoi { get; set; }
            public string TenLoi { get; set; }
        }
        /// <summary>
        /// Runs when the DataTable is bound. It hides the internal columns, sets captions and
        /// widths, groups rows by MaHS, makes the data cells read-only and turns MaTraVe, LoadIvan,
        /// IVAN and DC_GH into button columns that ugLSGD_ClickCell reacts to.
        /// </summary>
        private void ugLSGD_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            UltraGridLayout layout = e.Layout;
            var k = layout.Override;
            UltraGridBand band = e.Layout.Bands[0];
            band.Columns["ID"].Hidden = true;
            band.Columns["DuongDan"].Hidden = true;
            band.Columns["MaHS"].Header.Caption = "Mã hồ sơ";
            band.Columns["HoTen"].Header.Caption = "Họ tên";
            band.Columns["NgayThnag"].Header.Caption = "Ngày tham gia";
            band.Columns["NgayGui"].Header.Caption = "Ngày gửi";
            band.Columns["NgayGui"].Hidden = true;
            band.Columns["MaTraVe"].Header.Caption = "Mã trả về";
            band.Columns["DaKy"].Header.Caption = "Đã ký";
            band.Columns["DaKy"].Hidden = true;
            band.Columns["DaGui"].Header.Caption = "Đã gửi";
            band.Columns["DaGui"].Hidden = true;
            band.Columns["LoiServer"].Header.Caption = "Lỗi server";
            band.Columns["LyDoBHXHHNTuChoi"].Header.Caption = "Lý do từ chối";
            band.Columns["TrangThaiBHXHHN"].Header.Caption = "Trạng thái";
            band.Columns["TrangThaiMotCua"].Header.Caption = "Trạng thái 1 cửa";
            band.Columns["TrangThaiMotCua"].Hidden = true;
            band.Columns["LyDoMotCuaTuChoi"].Header.Caption = "Lý do từ chối 1 cửa";
            band.Columns["LyDoMotCuaTuChoi"].Hidden = true;
            band.Columns["BienBan"].Header.Caption = "Xem biên bản";
            band.Columns["IVAN"].Header.Caption = "IVAN";
            band.Columns["DuongDanGiayHen"].Header.Caption = "DuongDanGiayHen";
            band.Columns["DuongDanGiayHen"].Hidden = true;
            band.Columns["IDHN"].Hidden = true;
            band.Columns["LoadIvan"].Header.Caption = "Tải giấy hẹn";
            band.Columns["DC_GH"].Header.Caption = "Giấy Hẹn";
            band.Columns["LyDoMotCuaTuChoi"].Width = 500;
            // The third argument of SortedColumns.Add makes MaHS a group-by column, so records
            // with the same file code sit under one group row; the group box itself is hidden in
            // InitializeComponent.
            e.Layout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
            e.Layout.Bands[0].SortedColumns.Add("MaHS", false, true);
            ugLSGD.Rows.ExpandAll(true);
            // Enumerates data rows across all bands, including those nested under group-by rows,
            // so every record gets the read-only settings.
            var rowColl = ugLSGD.Rows.GetRowEnumerator(GridRowType.DataRow, null, null);
            foreach (UltraGridRow row in rowColl)
            {
                row.Cells["MaHS"].Activation = Activation.NoEdit;
                row.Cells["HoTen"].Activation = Activation.NoEdit;
                row.Cells["NgayThnag"].Activation = Activation.NoEdit;
                row.Cells["NgayGui"].Activation = Activation.NoEdit;
                row.Cells["MaTraVe"].Activation = Activation.NoEdit;
                row.Cells["DaKy"].Activation = Activation.NoEdit;
                row.Cells["DaGui"].Activation = Activation.NoEdit;
                row.Cells["LoiServer"].Activation = Activation.NoEdit;
                row.Cells["TrangThaiBHXHHN"].Activation = Activation.NoEdit;
                row.Cells["LyDoBHXHHNTuChoi"].Activation = Activation.NoEdit;
                row.Cells["TrangThaiMotCua"].Activation = Activation.NoEdit;
                row.Cells["LyDoMotCuaTuChoi"].Activation = Activation.NoEdit;
                row.Cells["IVAN"].Activation = Activation.NoEdit;
                row.Cells["DuongDanGiayHen"].Activation = Activation.NoEdit;
                row.Cells["LoadIvan"].Activation = Activation.NoEdit;
                // Column style applies to the whole column, so the later unconditional line
                // decides the MaTraVe style either way.
                if (row.Cells["DuongDan"].Value != null)
                {
                    layout.Bands[0].Columns["MaTraVe"].Style = ColumnStyle.Button;
                }
            }
            layout.Bands[0].Columns["DuongDan"].Hidden = true;
            layout.Bands[0].Columns["HoTen"].Width = 250;
            layout.Bands[0].Columns["NgayThnag"].Width = 80;
            layout.Bands[0].Columns["NgayGui"].Width = 20;
            layout.Bands[0].Columns["MaTraVe"].Width = 50;
            layout.Bands[0].Columns["MaTraVe"].Style = ColumnStyle.Button;
            layout.Bands[0].Columns["DaKy"].Width = 20;
            layout.Bands[0].Columns["DaGui"].Width = 60;
            layout.Bands[0].Columns["LoadIvan"].Style = ColumnStyle.Button;
            layout.Bands[0].Columns["IVAN"].Style = ColumnStyle.Button;
            layout.Bands[0].Columns["DC_GH"].Style = ColumnStyle.Button;
            k.ActiveCellAppearance.Reset();
            k.ActiveRowAppearance.Reset();
            // Together with CellMultiLine, rows grow to fit long wrapped text such as rejection
            // reasons.
            k.RowSizing = RowSizing.AutoFree;
            k.CellMultiLine = DefaultableBoolean.True;
            layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
        }
        /// <summary>
        /// Group rows show only the grouped MaHS value as their label.
        /// </summary>
        private void ugLSGD_InitializeGroupByRow(object sender, InitializeGroupByRowEventArgs e)
        {
            e.Row.Description = e.Row.Value.ToString();
        }
        /// <summary>
        /// Month and year are both required. The search text alone only filters rows through
        /// txtTimKiem_ValueChanged and never triggers a query.
        /// </summary>
        private void btnThucHien_Click(object sender, EventArgs e)
        {
            if (cbbThang.Text == "" && cbbNam.Text == "" && txtTimKiem.Text=="")
            {
                MessageBox.Show("Bạn chưa lựa chọn thông tin tra cứu. Vui lòng kiểm tra và thử lại");
            }
            else if (cbbThang.Text == "")
            {
                MessageBox.Show("Bạn chưa lựa chọn tháng cần tra cứu. Vui lòng kiểm tra và thử lại");
            }
            else if (cbbNam.Text == "")
            {
                MessageBox.Show("Bạn chưa nhập năm cần tra cứu. Vui lòng kiểm tra và thử lại");
            }
            else
            {
                // The selected items are the ints added in the constructor, so parsing their text
                // gives the month and year passed to LoadGrid.
                int thang = int.Parse(cbbThang.SelectedItem.ToString());
                int nam = int.Parse(cbbNam.SelectedItem.ToString());
                LoadGrid(thang, nam);
            }
        }
        /// <summary>
        /// Dispatches by column key. MaTraVe opens the local result file. LoadIvan opens or
        /// downloads the appointment PDF. IVAN opens FormMainXp.LinkXemBienBan. DC_GH refreshes the
        /// record's status through GetDataIvan.
        /// </summary>
        private void ugLSGD_ClickCell(object sender, ClickCellEventArgs e)
        {
            if (!DangChay)
            {
                DangChay = true;
                if (e.Cell.Column.Key == "MaTraVe")
                {
                    string tenfile = ugLSGD.ActiveRow.Cells["DuongDan"].Value.ToString();
                    // The result file opens with the system's program for it (xdg-open here). If the
                    // file does not exist, nothing happens.
                    if (File.Exists(tenfile))
                    {
                        FormatProcess.StartShell(tenfile.Replace('\\', Path.DirectorySeparatorChar));
                    }
                    DangChay = false;
                }
                else if (e.Cell.Column.Key == "LoadIvan" && !string.IsNullOrEmpty(e.Cell.Value.ToString()))
                {
                    // The cell holds only a file name, so it is joined to path to get the full
                    // location under the startup folder.
                    string tenfile = path + ugLSGD.ActiveRow.Cells["DuongDanGiayHen"].Value.ToString();
                    if (File.Exists(tenfile))
                    {
                        FormatProcess.StartShell(tenfile.Replace('\\', Path.DirectorySeparatorChar));
                    }
                    else
                    {
                        if (DialogResult.Yes == MessageBox.Show("Giấy hẹn chưa có trên hệ thống \nBạn có muốn tải giấy hẹn từ hệ thống BHXH không?", "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Error))
                        {
                            if (InternetConnection.IsConnectedToInternet())
                            {
                                // Downloads the PDF again with the same GetLogTransact request as
                                // GetDataIvan. It only writes and opens part 1 of the reply and
                                // does not update the store.
                                lichsugiaodichHN_dt _item = _lichsugiaodichHNDtSrv.History_NotGet_BHXH(e.Cell.Row.Cells["IDHN"].Value.ToString());
                                string LMessage;
                                ServicesClient _temp = FormMainXp.Client;
                                BasicHttpBinding bh = new BasicHttpBinding();
                                bh.ReaderQuotas = new XmlDictionaryReaderQuotas() { MaxArrayLength = 25600, MaxStringContentLength = Int32.MaxValue };
                                bh.MaxReceivedMessageSize = Int32.MaxValue;
                                _temp.ChannelFactory.Endpoint.Binding = bh;
                                object[] Kq = null;
                                byte[] SignData = new byte[0];
                                // If the company's district code is not in ListDMQL_HN, indexing
                                // _davm[0] inside the try throws and is reported by its catch.
                                List<DMQL_HNList> _davm = ListDMQL_HN.Where(c => c.DMQL == DangNhap.ThongTinCongTy.QuanHuyenId).ToList<DMQL_HNList>();
                                try
                                {
                                    LMessage = _item.TransmessIDHN + ";" + _davm[0].DMQL_HN + ";" + ConvertProcess.ConvertCultureVNforLSGD(_item.CT7);
                                    _temp.Process("2", DangNhap.TenTaiKhoan, DangNhap.MatKhau, "PHHN", "GetLogTransact", LMessage, SignData, ref Kq);
                                    if (Kq != null && !(Kq[0].ToString().IndexOf(FormMainXp.Ketqua) == -1))
                                    {

                                        string[] strB = Kq[0].ToString().Replace(FormMainXp.Ketqua, "").Split(';');
                                        if (strB.Length > 1)
                                        {
                                            byte[] data = Convert.FromBase64String(strB[1].ToString());
                                            // The PDF is written to the full path computed above
                                            // and opened. A reply with no second part does
                                            // nothing.
                                            File.WriteAllBytes(tenfile, data);
                                            FormatProcess.StartShell(tenfile.Replace('\\', Path.DirectorySeparatorChar));
                                        }
                                    }
                                    else if (Kq == null)
                                    {
                                        ZMessageNotify.OkWarning("Hệ thống không khởi động được, Vui lòng liên hệ quản trị hệ thống <0900000000> ", "Thông báo");
                                    }
                                }
                                catch (Exception ex)
                                {
                                    FormatProcess.ShowException(ex);
                                }
                            }
                            else
                            {
                                ZMessageNotify.OkError("Không kết nối được với internet, vui lòng kiểm tra lại hệ thống mạng và thử lại sau!", "Thông báo");
                            }
                        }
                    }
                    DangChay = false;
                }
                else if (e.Cell.Column.Key == "IVAN")
                {
                    // The IVAN button always opens the same shared link, no matter which row was
                    // clicked.
                    FormatProcess.StartShell(FormMainXp.LinkXemBienBan);
                    DangChay = false;
                }
                else if (e.Cell.Column.Key == "DC_GH" && e.Cell.Row.Cells["IDHN"].Value != null && !string.IsNullOrEmpty(e.Cell.Row.Cells["IDHN"].Value.ToString()))
                {
                    // An empty LoiServer means the server has not answered for this record yet, so
                    // no request is sent.
                    if (e.Cell.Row.Cells["LoiServer"].Value == null || e.Cell.Row.Cells["LoiServer"].Value.ToString().Length == 0)
                    {
                        ZMessageNotify.OkWarning("Cơ quan BHXH đang xử lý", "Thông báo");
                        DangChay = false;
                        return;
                    }
                    // On success the grid reloads the full history, which replaces any month
                    // filter that was applied.
                    int kq = GetDataIvan(e.Cell.Row);
                    if (kq == 1)
                    {
                        LoadGrid();
                    }
                    DangChay = false;

                }
            }
        }
        /// <summary>
        /// Preselects the current month and year in the pickers without running a query.
        /// </summary>
        private void frmLichsugiaodich_Load(object sender, EventArgs e)
        {
            cbbThang.SelectedItem = new ValueListItem(DateTime.Now.Month);
            cbbNam.SelectedItem = new ValueListItem(DateTime.Now.Year);
        }
        /// <summary>
        /// Starts a background thread that shows the loading dialog. A new thread with IsBackground
        /// set is in the Background and Unstarted state, so the third condition matches and Start
        /// runs.
        /// </summary>
        protected void ShowThreadLoading(object sender)
        {
            try
            {
                _loadingThread = new Thread(ThreadLoading);
                _loadingThread.IsBackground = true;
                if (_loadingThread.ThreadState == (ThreadState.Background | ThreadState.Aborted)
                    || _loadingThread.ThreadState == (ThreadState.Background | ThreadState.Stopped)
                    || _loadingThread.ThreadState == (ThreadState.Background | ThreadState.Unstarted))
                {
                    _loadingThread.Start();
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, true);
            }
        }
        /// <summary>
        /// Thread body: ShowLoading blocks here until the dialog closes.
        /// </summary>
        protected void ThreadLoading()
        {

            try
            {
                ShowLoading();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, true);
            }

        }
        /// <summary>
        /// Closes the dialog first, then stops the thread if it is still running.
        /// </summary>
        protected void CloseThreadLoading(object sender)
        {

            try
            {
                KillLoading();
                if (_loadingThread.IsAlive)
                {
                    _loadingThread.IsBackground = false;
                    _loadingThread.Interrupt();
                    _loadingThread.Abort();
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, true);
            }
        }
        /// <summary>
        /// Shows the dialog modally on the calling thread. Its Cancel event stops the thread and
        /// closes the dialog.
        /// </summary>
        protected void ShowLoading()
        {
            _loading = new FrmLoading();
            _loading.Cancel += _loading_Cancel;
            _loading.ShowDialog();
        }
        /// <summary>
        /// Cancel handler: stops the hosting thread and then closes the dialog.
        /// </summary>
        protected void _loading_Cancel(object sender, EventArgs e)
        {
            KillThread(_loadingThread);
            KillLoading();
        }
        /// <summary>
        /// Passes the text to the dialog on its own thread. A call made where InvokeRequired is
        /// false does nothing.
        /// </summary>
        protected void UpdateLoading(string strInfo)
        {
            if (_loading != null)
            {
                if (_loading.InvokeRequired)
                {
                    _loading.Invoke(new Action(
                     () => _loading.Update(strInfo)
                      ));
                }

            }
        }
        /// <summary>
        /// Closes and disposes the dialog on its own thread and clears the field. Called where
        /// InvokeRequired is false, it leaves the dialog open.
        /// </summary>
        protected void KillLoading()
        {
            if (_loading != null)
            {
                if (_loading.InvokeRequired)
                {
                    _loading.Invoke(new Action(
                           () =>
                           {
                               _loading.Close();
                               _loading.Dispose();
                               _loading = null;

                           }));
                }
            }

        }
        /// <summary>
        /// Aborts only when the thread's state is exactly Background or exactly Running; any other
        /// state, or null, is ignored.
        /// </summary>
        protected void KillThread(Thread thread)
        {
            if (thread != null
             && (thread.ThreadState == (ThreadState.Background) || thread.ThreadState == (ThreadState.Running)))
            {
                try
                {
                    thread.Abort();
                }
                catch (Exception ex)
                {
                    FormatProcess.ShowException(ex);
                }
            }
        }
        /// <summary>
        /// Every text change clears all column filters and keeps rows whose BienBan contains the
        /// trimmed text. If the grid has no rows, it shows an error instead.
        /// </summary>
        private void txtTimKiem_ValueChanged(object sender, EventArgs e)
        {
            if (ugLSGD.Rows.Count > 0)
            {
                UltraGridBand band = ugLSGD.DisplayLayout.Bands[0];
                band.ColumnFilters.ClearAllFilters();
                band.ColumnFilters["BienBan"].FilterConditions.Add(FilterComparisionOperator.Contains, txtTimKiem.Text.Trim());
            }
            else
            {
                ZMessageNotify.OkError("Bảng dữ liệu trống", "Thông Báo");
            }
        }
        private void btntracuuGH_Click(object sender, EventArgs e)
        {
        }
        #endregion
        /// <summary>
        /// Disposes the designer components container along with the control.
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
        /// Designer layout: a top panel holds the search box, the month and year pickers and the
        /// run button, and a lower panel holds the title label and the grid. It also wires the
        /// search, button, grid layout, group-row, cell-click and Load handlers defined above.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.panel2 = new Panel();
            this.groupBox1 = new GroupBox();
            this.ultraLabel2 = new UltraLabel();
            this.txtTimKiem = new UltraTextEditor();
            this.btnThucHien = new UltraButton();
            this.lblLoai = new UltraLabel();
            this.cbbNam = new UltraComboEditor();
            this.label3 = new UltraLabel();
            this.cbbThang = new UltraComboEditor();
            this.label2 = new UltraLabel();
            this.panel1 = new Panel();
            this.groupBox5 = new GroupBox();
            this.ugLSGD = new UltraGrid();
            this.groupBox3 = new GroupBox();
            this.ultraLabel1 = new UltraLabel();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)(this.txtTimKiem)).BeginInit();
            ((ISupportInitialize)(this.cbbNam)).BeginInit();
            ((ISupportInitialize)(this.cbbThang)).BeginInit();
            this.panel1.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((ISupportInitialize)(this.ugLSGD)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.groupBox1);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(816, 105);
            this.panel2.TabIndex = 2;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ultraLabel2);
            this.groupBox1.Controls.Add(this.txtTimKiem);
            this.groupBox1.Controls.Add(this.btnThucHien);
            this.groupBox1.Controls.Add(this.lblLoai);
            this.groupBox1.Controls.Add(this.cbbNam);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.cbbThang);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(816, 105);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel2.Location = new System.Drawing.Point(81, 15);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(119, 18);
            this.ultraLabel2.TabIndex = 10;
            this.ultraLabel2.Text = "Tìm kiếm";
            // 
            // txtTimKiem
            // 
            this.txtTimKiem.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.txtTimKiem.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTimKiem.Location = new System.Drawing.Point(247, 11);
            this.txtTimKiem.Margin = new System.Windows.Forms.Padding(4);
            this.txtTimKiem.Name = "txtTimKiem";
            this.txtTimKiem.NullText = "Nhập số biên bản";
            this.txtTimKiem.Size = new System.Drawing.Size(286, 25);
            this.txtTimKiem.TabIndex = 9;
            this.txtTimKiem.ValueChanged += new EventHandler(this.txtTimKiem_ValueChanged);
            // 
            // btnThucHien
            // 
            this.btnThucHien.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnThucHien.Location = new System.Drawing.Point(443, 39);
            this.btnThucHien.Name = "btnThucHien";
            this.btnThucHien.Size = new System.Drawing.Size(117, 27);
            this.btnThucHien.TabIndex = 4;
            this.btnThucHien.Text = "Thực hiện";
            this.btnThucHien.Click += new EventHandler(this.btnThucHien_Click);
            // 
            // lblLoai
            // 
            this.lblLoai.AutoSize = true;
            this.lblLoai.Location = new System.Drawing.Point(19, 168);
            this.lblLoai.Name = "lblLoai";
            this.lblLoai.Size = new System.Drawing.Size(0, 0);
            this.lblLoai.TabIndex = 2;
            // 
            // cbbNam
            // 
            this.cbbNam.AllowDrop = true;
            this.cbbNam.AutoSize = false;
            this.cbbNam.DropDownStyle = DropDownStyle.DropDown;
            this.cbbNam.Location = new System.Drawing.Point(224, 63);
            this.cbbNam.MaxDropDownItems = 5;
            this.cbbNam.Name = "cbbNam";
            this.cbbNam.Size = new System.Drawing.Size(121, 22);
            this.cbbNam.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(137, 67);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 18);
            this.label3.TabIndex = 2;
            this.label3.Text = "Năm";
            // 
            // cbbThang
            // 
            this.cbbThang.AutoSize = false;
            this.cbbThang.DropDownStyle = DropDownStyle.DropDown;
            this.cbbThang.Location = new System.Drawing.Point(224, 22);
            this.cbbThang.Name = "cbbThang";
            this.cbbThang.Size = new System.Drawing.Size(121, 22);
            this.cbbThang.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(137, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 18);
            this.label2.TabIndex = 0;
            this.label2.Text = "Tháng";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox5);
            this.panel1.Controls.Add(this.groupBox3);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 105);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(816, 376);
            this.panel1.TabIndex = 3;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.ugLSGD);
            this.groupBox5.Dock = DockStyle.Fill;
            this.groupBox5.Location = new System.Drawing.Point(0, 48);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(816, 328);
            this.groupBox5.TabIndex = 4;
            this.groupBox5.TabStop = false;
            // 
            // ugLSGD
            // 
            this.ugLSGD.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            this.ugLSGD.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            this.ugLSGD.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;
            this.ugLSGD.DisplayLayout.GroupByBox.Hidden = true;
            this.ugLSGD.DisplayLayout.Override.WrapHeaderText = DefaultableBoolean.True;
            this.ugLSGD.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToLastItem;
            this.ugLSGD.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.ugLSGD.DisplayLayout.ViewStyle = ViewStyle.SingleBand;
            this.ugLSGD.Dock = DockStyle.Fill;
            this.ugLSGD.Location = new System.Drawing.Point(3, 16);
            this.ugLSGD.Name = "ugLSGD";
            this.ugLSGD.Size = new System.Drawing.Size(810, 309);
            this.ugLSGD.TabIndex = 19;
            this.ugLSGD.InitializeLayout += new InitializeLayoutEventHandler(this.ugLSGD_InitializeLayout);
            this.ugLSGD.InitializeGroupByRow += new InitializeGroupByRowEventHandler(this.ugLSGD_InitializeGroupByRow);
            this.ugLSGD.ClickCell += new ClickCellEventHandler(this.ugLSGD_ClickCell);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.ultraLabel1);
            this.groupBox3.Dock = DockStyle.Top;
            this.groupBox3.Location = new System.Drawing.Point(0, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(816, 48);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            // 
            // ultraLabel1
            // 
            appearance1.TextHAlignAsString = "Center";
            appearance1.TextVAlignAsString = "Middle";
            this.ultraLabel1.Appearance = appearance1;
            this.ultraLabel1.Dock = DockStyle.Fill;
            this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold);
            this.ultraLabel1.Location = new System.Drawing.Point(3, 16);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(810, 29);
            this.ultraLabel1.TabIndex = 5;
            this.ultraLabel1.Text = "LỊCH SỬ GIAO DỊCH";
            // 
            // frmLichsugiaodichHN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Name = "frmLichsugiaodichHN";
            this.Size = new System.Drawing.Size(816, 481);
            this.Load += new EventHandler(this.frmLichsugiaodich_Load);
            this.panel2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize)(this.txtTimKiem)).EndInit();
            ((ISupportInitialize)(this.cbbNam)).EndInit();
            ((ISupportInitialize)(this.cbbThang)).EndInit();
            this.panel1.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            ((ISupportInitialize)(this.ugLSGD)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
