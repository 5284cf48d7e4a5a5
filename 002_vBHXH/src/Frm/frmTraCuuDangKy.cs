/*
 * Shows a company's electronic registration history in a grid and refreshes it from a remote
 * service. The constructor first sends the MessID of the newest history entry to the remote
 * process, stores the Record elements it gets back, and only then fills the grid. The layout
 * handler hides the ID and TrangThai columns and turns Mail into a button column. Clicking a Mail
 * button sends that row's SoHoSo to the same remote process, works out a finished or unfinished
 * status from the step results, saves it by SoHoSo and reloads the grid. Every remote call uses
 * the shared FormMainXp.Client and the credentials held in DangNhap.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using vBHXH.Frm;
using vBHXH.Models;
using vBHXH.Utils;
using System.IO;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace vBHXH.Frm
{
    public partial class frmTraCuuDangKy : UserControl
    {
        /// <summary>
        /// History service used by every method here, so it is resolved in the constructor before
        /// anything else runs.
        /// </summary>
        readonly Ilichsugiaodich_dkyService _lichsugiaodichDkySrv;
        /// <summary>
        /// Turns property lambdas into names, so the DataTable columns, the grid keys and the
        /// entity properties all use the same strings.
        /// </summary>
        PropertyDefault<lichsugiaodich_dky> _mapName = new PropertyDefault<lichsugiaodich_dky>();
        public frmTraCuuDangKy()
        {
            InitializeComponent();
            _lichsugiaodichDkySrv = nhibernateHlp.IoC.Resolve<Ilichsugiaodich_dkyService>();
            IkykekhaiService _iKyKeKhaiSrv = nhibernateHlp.IoC.Resolve<IkykekhaiService>();
            // Runs before LoadGrid, so the grid already shows whatever the remote reply changed
            // through UpdateTrangThai.
            ExportDatainVN();
            LoadGrid();
        }
        private void ExportDatainVN()
        {
            // Takes the entry with the latest ThoiGianGui from Get_MessID for this company. When
            // there are no entries, no request is sent.
            var check = _lichsugiaodichDkySrv.Get_MessID(DangNhap.ThongTinCongTy.ID, 0).OrderByDescending(c => c.ThoiGianGui).FirstOrDefault();
            if (check != null)
            {
                var vMaLoi = "";
                var vLan = 0;
                // The newest entry's MessID is the payload of the request.
                vMaLoi = check.MessID;
                var client = FormMainXp.Client;
                object[] results = null;
                byte[] vcheckOut = new byte[] { };
                try
                {
                    vBHXH.Utils.log2File.WriteLog("Gửi yêu cầu lấy danh sách lỗi đăng ký điện tử!Thời gian bắt đầu: ", null);
                    // The empty byte array is the binary argument. The reply comes back through
                    // the ref results array.
                    client.Process("29_3_0_TRACUUDANGKY_2HS", DangNhap.TenTaiKhoan, DangNhap.MatKhau, "CLOUD_TRACUUDANGKY_QES", "XLTTHS_RESULT_BCTRACUUKEHOACH", vMaLoi, vcheckOut, ref results);
                    // The reply is parsed only when its first element contains a CDATA opening
                    // marker. Any other reply is ignored without a message.
                    if (results != null && results[0].ToString().IndexOf("<![CDATA[") != -1)
                    {
                        vBHXH.Utils.log2File.WriteLog("Nhận danh sách lỗi đăng ký điện tử: ", null);
                        string vTmp = results[0].ToString();
                        // Removes the opening marker so the rest can be parsed as a document whose
                        // root holds Record elements.
                        vTmp = vTmp.Replace("<![CDATA[", "");
                        XDocument doc = XDocument.Parse(vTmp);
                        // Each Record becomes one DangkyDichvu. A missing child element gives null
                        // through the explicit string cast.
                        var lstObj = doc.Root.Elements("Record").Select(r => new DangkyDichvu
                        {
                            ten_loi = (string)r.Element("FLOW_ERR_TEXT"),
                            messid = (string)r.Element("MESSAGE_ID"),
                            add_info_1 = (string)r.Element("ADD_INFO_1")
                        }).ToList();
                        // A false result from UpdateTrangThai shows an error. Failures in the call
                        // or the parsing go to the catch instead.
                        if (!_lichsugiaodichDkySrv.UpdateTrangThai(lstObj))
                        {
                            ZMessageNotify.OkError("Cập nhật dự liệu thất bại!", "Thông báo");
                        }
                    }
                }
                catch (Exception vExp)
                {
                    // The exception is shown and the constructor still goes on to LoadGrid, so the
                    // grid loads even when the refresh fails.
                    FormatProcess.ShowException(vExp);
                }
            }
        }
        /// <summary>
        /// Builds a new table on every call and rebinds it, so calling it again replaces the grid
        /// contents instead of appending to them.
        /// </summary>
        private void LoadGrid()
        {
            var _Table = GetTable();
            var _chualaymail = "";
            var _lst = _lichsugiaodichDkySrv.Get_All(DangNhap.ThongTinCongTy.ID);
            foreach (var item in _lst)
            {
                var r = _Table.NewRow();
                // Empty or null values become "" so the text columns never hold DBNull.
                r[_mapName.NameProperty(c => c.ToKhai)] = ConvertProcess.IsNotNullOrEmpty(item.ToKhai) ? item.ToKhai : "";
                r[_mapName.NameProperty(c => c.ThoiGianGui)] = ConvertProcess.IsNotNullOrEmpty(item.ThoiGianGui) ? item.ThoiGianGui : "";
                r[_mapName.NameProperty(c => c.TiepNhan)] = ConvertProcess.IsNotNullOrEmpty(item.TiepNhan) ? item.TiepNhan : "";
                r[_mapName.NameProperty(c => c.KQBuoc1)] = ConvertProcess.IsNotNullOrEmpty(item.KQBuoc1) ? item.KQBuoc1 : "";
                r[_mapName.NameProperty(c => c.KQBuoc2)] = ConvertProcess.IsNotNullOrEmpty(item.KQBuoc2) ? item.KQBuoc2 : "";
                r[_mapName.NameProperty(c => c.KQBuoc3)] = ConvertProcess.IsNotNullOrEmpty(item.KQBuoc3) ? item.KQBuoc3 : "";
                r[_mapName.NameProperty(c => c.SoHoSo)] = ConvertProcess.IsNotNullOrEmpty(item.SoHoSo) ? item.SoHoSo : "";

                // Mail holds an empty string. The cell is only a button that triggers
                // ugLSGD_ClickCell.
                r["Mail"] = _chualaymail;
                // TrangThai is a string column, so the value is converted to text. For example, 1
                // is stored as "1", which is the form ugLSGD_ClickCell compares against.
                r[_mapName.NameProperty(c => c.TrangThai)] = ConvertProcess.IsNotNullOrEmpty(item.TrangThai) ? item.TrangThai : 0;
                _Table.Rows.Add(r);
            }
            ugLSGD.DataSource = _Table;
        }
        /// <summary>
        /// The order in which columns are added sets the grid's column order. ID and TrangThai get
        /// no caption because the layout handler hides them.
        /// </summary>
        private DataTable GetTable()
        {
            var _Table = new DataTable();
            var _col = 0;
            _col = _Table.Columns.Add(_mapName.NameProperty(c => c.ID), typeof(int)).Ordinal;
            _col = _Table.Columns.Add(_mapName.NameProperty(c => c.ToKhai), typeof(string)).Ordinal;
            // Each caption is the plain column title shown in the grid header.
            _Table.Columns[_col].Caption = "Tờ khai";
            _col = _Table.Columns.Add(_mapName.NameProperty(c => c.ThoiGianGui), typeof(string)).Ordinal;
            _Table.Columns[_col].Caption = "Thời gian tra cứu";
            _col = _Table.Columns.Add("Mail", typeof(string)).Ordinal;
            _Table.Columns[_col].Caption = "Mail";
            _col = _Table.Columns.Add(_mapName.NameProperty(c => c.TiepNhan), typeof(string)).Ordinal;
            _Table.Columns[_col].Caption = "Trạng Thai Phản hồi";
            _col = _Table.Columns.Add(_mapName.NameProperty(c => c.KQBuoc1), typeof(string)).Ordinal;
            _Table.Columns[_col].Caption = "Kết Quả bước 1";
            _col = _Table.Columns.Add(_mapName.NameProperty(c => c.KQBuoc2), typeof(string)).Ordinal;
            _Table.Columns[_col].Caption = "Kết Quả bước 2";
            _col = _Table.Columns.Add(_mapName.NameProperty(c => c.KQBuoc3), typeof(string)).Ordinal;
            _Table.Columns[_col].Caption = "Kết Quả bước 3";
            _col = _Table.Columns.Add(_mapName.NameProperty(c => c.SoHoSo), typeof(string)).Ordinal;
            _Table.Columns[_col].Caption = "Số kết quả hồ sơ";
            // Typed as string so that the Equals("1") check in ugLSGD_ClickCell can match.
            _col = _Table.Columns.Add(_mapName.NameProperty(c => c.TrangThai), typeof(string)).Ordinal;
            return _Table;
        }
        private void ugLSGD_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            var _vlayout = e.Layout;
            var _vOverride = _vlayout.Override;
            var _vBand = _vlayout.Bands[0];
            // ID is never filled and is not shown.
            _vBand.Columns[_mapName.NameProperty(c => c.ID)].Hidden = true;
            _vlayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
            ugLSGD.Rows.ExpandAll(true);
            // Walks only data rows, after ExpandAll, so that rows inside groups are included too.
            var _vRowEnum = ugLSGD.Rows.GetRowEnumerator(GridRowType.DataRow, null, null);
            foreach (UltraGridRow vRow in _vRowEnum)
            {
                // Disabled cells cannot be selected. The ActivateOnly cells below can be selected
                // and their text copied, but not edited.
                vRow.Cells[_mapName.NameProperty(c => c.ToKhai)].Activation = Activation.Disabled;
                vRow.Cells[_mapName.NameProperty(c => c.ThoiGianGui)].Activation = Activation.Disabled;
                vRow.Cells[_mapName.NameProperty(c => c.SoHoSo)].Activation = Activation.ActivateOnly;
                vRow.Cells[_mapName.NameProperty(c => c.TiepNhan)].Activation = Activation.ActivateOnly;
                vRow.Cells[_mapName.NameProperty(c => c.KQBuoc1)].Activation = Activation.ActivateOnly;
                vRow.Cells[_mapName.NameProperty(c => c.KQBuoc2)].Activation = Activation.ActivateOnly;
                vRow.Cells[_mapName.NameProperty(c => c.KQBuoc3)].Activation = Activation.ActivateOnly;
                vRow.Cells["Mail"].Activation = Activation.ActivateOnly;

            }
            // Hidden from view, but its value can still be read in ugLSGD_ClickCell.
            ugLSGD.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(c => c.TrangThai)].Hidden = true;
            // Showing Mail as a button is what makes it the action cell for each row.
            ugLSGD.DisplayLayout.Bands[0].Columns["Mail"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            ugLSGD.DisplayLayout.Bands[0].Columns["Mail"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            ugLSGD.DisplayLayout.Bands[0].Columns["Mail"].CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
            _vOverride.ActiveCellAppearance.Reset();
            _vOverride.ActiveRowAppearance.Reset();
            // Rows size themselves and cells wrap, so long step results show in full.
            _vOverride.RowSizing = RowSizing.AutoFree;
            _vOverride.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
            _vlayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
        }
        private void ugLSGD_ClickCell(object sender, ClickCellEventArgs e)
        {
            // Clicks on any other column do nothing.
            if (e.Cell.Column.Key == "Mail")
            {
                // A row already marked finished ("1") is blocked with a message. Rows with "0" go
                // on to a new lookup.
                if (e.Cell.Row.Cells[_mapName.NameProperty(c => c.TrangThai)].Value.Equals("1"))
                {
                    ZMessageNotify.OkStop("Hồ sơ đã đươc lập xong!Không thể thực hiện chức năng này!", "Thông báo");
                }
                else
                {
                    // Without a SoHoSo there is nothing to look up, so the click does nothing.
                    if (ConvertProcess.IsNotNullOrEmpty(e.Cell.Row.Cells[_mapName.NameProperty(c => c.SoHoSo)].Value))
                    {
                        var client = FormMainXp.Client;
                        object[] results = null;
                        byte[] vcheckOut = new byte[] { };

                        string vXmlGui = "";

                        // SoHoSo is sent with the same process codes that ExportDatainVN uses, in
                        // place of the MessID.
                        vXmlGui = e.Cell.Row.Cells[_mapName.NameProperty(c => c.SoHoSo)].Value.ToString();
                        try
                        {
                            vBHXH.Utils.log2File.WriteLog("Gửi yêu cầu tra cứu hồ sơ đăng ký điện tử!Thời gian bắt đầu: ", null);
                            client.Process("29_3_0_TRACUUDANGKY_2HS", DangNhap.TenTaiKhoan, DangNhap.MatKhau, "CLOUD_TRACUUDANGKY_QES", "XLTTHS_RESULT_BCTRACUUKEHOACH", vXmlGui, vcheckOut, ref results);
                            // This check only decides whether the log line is written. Parsing
                            // goes ahead either way.
                            if (results != null && results[0].ToString().IndexOf("<![CDATA[") != -1)
                                vBHXH.Utils.log2File.WriteLog("Nhận dữ liệu tra cứu hồ sơ đăng ký điện tử: ", null);

                            lichsugiaodich_dky vlichsugiaodich_dky = new lichsugiaodich_dky();
                            // Joins all reply elements into one string before the marker is
                            // removed.
                            string vTmp = string.Concat(results);
                            vTmp = vTmp.Replace("<![CDATA[", "");

                            XmlSerializer serializer = new XmlSerializer(typeof(Envelopesdk));
                            // DTD processing is ignored and no resolver is set, so deserializing
                            // the reply does not load any external resources.
                            var vSettings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null };
                            Envelopesdk _base;
                            using (var vReader = XmlReader.Create(new StringReader(vTmp), vSettings))
                            {
                                _base = (Envelopesdk)serializer.Deserialize(vReader);
                            }
                            // Goes down the envelope to the lookup result, which holds up to three
                            // step results.
                            var vKetQua = _base.Body.KetQuaXuLyHosoThongTinDonViResponse.KetQuaXuLyHosoThongTinDonViResult.Ketqua_tracuu;

                            // Step 1 is read directly. Steps 2 and 3 are optional and become ""
                            // when they are missing.
                            vlichsugiaodich_dky.KQBuoc1 = vKetQua.Buoc_1.Mota_ketqua ?? "";
                            vlichsugiaodich_dky.KQBuoc2 = ConvertProcess.IsNotNullOrEmpty(vKetQua.Buoc_2) ? vKetQua.Buoc_2.Mota_ketqua : "";
                            vlichsugiaodich_dky.KQBuoc3 = ConvertProcess.IsNotNullOrEmpty(vKetQua.Buoc_3) ? vKetQua.Buoc_3.Mota_ketqua : "";
                            vlichsugiaodich_dky.SoHoSo = vXmlGui;
                            // With no step 3, the record counts as finished when step 2's code
                            // contains HS-HND-06 or HS-CGH-12. With a step 3, only HS-CGH-10
                            // counts. For example, Buoc_3 missing and Buoc_2 code "HS-CGH-12"
                            // gives TrangThai 1.
                            if (ConvertProcess.IsNullOrEmpty(vKetQua.Buoc_3))
                            {
                                if (ConvertProcess.IsNotNullOrEmpty(vKetQua.Buoc_2) &&
                                   (vKetQua.Buoc_2.Ma_ketqua.Contains("HS-HND-06") || vKetQua.Buoc_2.Ma_ketqua.Contains("HS-CGH-12")))
                                {
                                    vlichsugiaodich_dky.TrangThai = 1;
                                    ZMessageNotify.Ok("Hồ sơ đã đươc lập xong!Vui lòng lên service lấy mã số hồ sơ!", "Thông báo");
                                }
                                else
                                {
                                    vlichsugiaodich_dky.TrangThai = 0;
                                    ZMessageNotify.Ok("Hồ sơ chưa lập xong!Thông tin chi tiết hồ sơ xem tại cột tiếp nhận!", "Thông báo");
                                }
                            }
                            else
                            {
                                if (vKetQua.Buoc_3.Ma_ketqua.Contains("HS-CGH-10"))
                                {
                                    vlichsugiaodich_dky.TrangThai = 1;
                                    ZMessageNotify.Ok("Hồ sơ đã đươc lập xong!Vui lòng lên service lấy mã số hồ sơ!", "Thông báo");
                                }
                                else
                                {
                                    vlichsugiaodich_dky.TrangThai = 0;
                                    ZMessageNotify.Ok("Hồ sơ chưa lập xong!Thông tin chi tiết hồ sơ xem tại cột tiếp nhận!", "Thông báo");
                                }
                            }
                            // The object carries only the step results, SoHoSo and TrangThai, and
                            // UpdateBySoHS matches the row by SoHoSo.
                            _lichsugiaodichDkySrv.UpdateBySoHS(vlichsugiaodich_dky);

                            // Reloads the grid so the row shows its new status. A status of 1
                            // blocks further Mail clicks on that row.
                            LoadGrid();

                        }
                        catch (Exception vExp)
                        {
                            // On failure the error is shown and the grid is not reloaded.
                            FormatProcess.ShowException(vExp);
                        }
                    }


                }
            }
        }
    }
}
