/*
 * Holds the form-side logic for a registration history grid and a tax-code lookup. GetTable builds
 * the column layout of the grid's backing table, with captions that carry a running index and a
 * layout suffix. Clicking the "saui" cell of a row that has a response and a record number sends a
 * lookup through the shared client and reads the XML reply into step results. Those results are
 * saved through the service, keyed by record number, and the grid is reloaded. The fetch button
 * checks the tax code and scrapes a web page into the name and address boxes, and the refresh
 * button exports data and then reloads the grid.
 */
using Infragistics.Win.UltraWinEditors;
using nhibernateCor.Domain;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Serialization;
using vBHXH.Frm;
using vBHXH.Models;
using vBHXH.Utils;

namespace vBHXH
{ 
    public partial class FrmDangKyLanDau : Form
    {
        // thêm cột ds vào bảng tạm
        private DataTable GetTable()
        {
            // Create new DataTable instance.
            DataTable table = new DataTable();

            // col_dem is pre-incremented into each caption, so ToKhai gets 1, ThoiGianGui 2, saui
            // 3 and so on up to SoHoSo at 9; ID and TrangThai get no caption.
            int col_dem = 0;
            // Create the typed columns in the DataTable.
            var col = table.Columns.Add(_mapName.NameProperty((c => c.ID)), typeof(Int32)); ;
            col = table.Columns.Add(_mapName.NameProperty((c => c.ToKhai)), typeof(string));
            col.Caption = "ToKhai" + ++col_dem + new ClsColSetUp().Cot_170_ToKhai;
            col = table.Columns.Add(_mapName.NameProperty((c => c.ThoiGianGui)), typeof(string));
            col.Caption = "ThoiGianGui" + ++col_dem + new ClsColSetUp().Cot_170_ToKhai;
            // "saui" is a literal column key rather than a mapped property name, and
            // ugLSGD_ClickCell matches on this exact key to start the lookup.
            col = table.Columns.Add("saui", typeof(string));
            col.Caption = "sauic" + ++col_dem + new ClsColSetUp().Cot_170_ToKhai;
            col = table.Columns.Add(_mapName.NameProperty((c => c.TiepNhan)), typeof(string));
            col.Caption = "TiepNhan" + ++col_dem + new ClsColSetUp().Cot_170_ToKhai;
            col = table.Columns.Add(_mapName.NameProperty((c => c.KQBuoc1)), typeof(string));
            col.Caption = "KQBuoc1" + ++col_dem + new ClsColSetUp().Cot_170_ToKhai;
            col = table.Columns.Add(_mapName.NameProperty((c => c.KQBuoc2)), typeof(string));
            col.Caption = "KQBuoc2" + ++col_dem + new ClsColSetUp().Cot_170_ToKhai;
            col = table.Columns.Add(_mapName.NameProperty((c => c.KQBuoc3)), typeof(string));
            col.Caption = "KQBuoc3" + ++col_dem + new ClsColSetUp().Cot_170_ToKhai;
            col = table.Columns.Add(_mapName.NameProperty((c => c.KQBuoc4)), typeof(string));
            col.Caption = "KQBuoc4" + ++col_dem + new ClsColSetUp().Cot_170_ToKhai;
            col = table.Columns.Add(_mapName.NameProperty((c => c.SoHoSo)), typeof(string));
            col.Caption = "SoHoSo" + ++col_dem + new ClsColSetUp().Cot_170_ToKhai;
            // TrangThai has no caption, but ugLSGD_ClickCell reads it to tell whether a response
            // exists.
            col = table.Columns.Add(_mapName.NameProperty((c => c.TrangThai)), typeof(string));
            return table;
        }

        private void ugLSGD_ClickCell(object sender, Infragistics.Win.UltraWinGrid.ClickCellEventArgs e)
        {
            // Clicks on any column other than "saui" do nothing.
            if (e.Cell.Column.Key == "saui")
            {
                // Equals("0") compares against the string "0", which matches the string type this
                // column has in GetTable.
                if (e.Cell.Row.Cells["TrangThai"].Value.Equals("0"))
                {
                    ZMessageNotify.OkStop("Hồ sơ chưa được phản hồi!", "Thông báo");
                }
                else if (ConvertProcess.IsNotNullOrEmpty(e.Cell.Row.Cells["SoHoSo"].Value))
                {
                    var client = FormMainXp.Client;
                    object[] result = null;
                    // An empty attachment array is passed because the request carries only the
                    // record number.
                    byte[] dinhkem = new byte[0];
                    string maso = "";
                    maso = e.Cell.Row.Cells["SoHoSo"].Value.ToString();
                    try
                    {
                        log2File.WriteLog("Tra cứu thông tin hồ sơ đã nộp", null);
                        // result is filled through ref, and the call uses the account name and
                        // password stored on DangNhap.
                        client.Process("$XPVT", DangNhap.TenTaiKhoan, DangNhap.MatKhau, "LSGDKDT", "TRACUUHOSO", maso, dinhkem, ref result);
                        // When the first element contains the gateway error marker this only
                        // writes a log entry, and execution goes on into parsing.
                        if (result != null && !(result[0].ToString().IndexOf("\n<GATEWAYERROR>") == -1))
                        {
                            log2File.WriteLog("Không có kết quả tra được cứu", null);
                        }

                        var lsgddkylan = new nhibernateCor.Domain.lichsugiaodich_dky();
                        // string.Concat joins every element of result, and the marker is then
                        // stripped so the remaining text can be read as an Envelopesdk XML
                        // document.
                        string strKetquaTraCuu = string.Concat(result);
                        strKetquaTraCuu = strKetquaTraCuu.Replace("\n<GATEWAYERROR>", "");
                        XmlSerializer serializer = new XmlSerializer(typeof(Envelopesdk));
                        Envelopesdk result_tra_cuu = (Envelopesdk)serializer.Deserialize(new StringReader(strKetquaTraCuu));

                        // Step 1 is read with no presence check, while steps 2 to 4 fall back to
                        // "" when they are absent.
                        lsgddkylan.KQBuoc1 = result_tra_cuu.Body.KetQuaXuLyHosoThongTinDonViResponse.KetQuaXuLyHosoThongTinDonViResult.Ketqua_tracuu.Buoc_1.Mota_ketqua ?? "";
                        lsgddkylan.KQBuoc2 = ConvertProcess.IsNotNullOrEmpty(result_tra_cuu.Body.KetQuaXuLyHosoThongTinDonViResponse.KetQuaXuLyHosoThongTinDonViResult.Ketqua_tracuu.Buoc_2) ? result_tra_cuu.Body.KetQuaXuLyHosoThongTinDonViResponse.KetQuaXuLyHosoThongTinDonViResult.Ketqua_tracuu.Buoc_2.Mota_ketqua : "";
                        lsgddkylan.KQBuoc3 = ConvertProcess.IsNotNullOrEmpty(result_tra_cuu.Body.KetQuaXuLyHosoThongTinDonViResponse.KetQuaXuLyHosoThongTinDonViResult.Ketqua_tracuu.Buoc_3) ? result_tra_cuu.Body.KetQuaXuLyHosoThongTinDonViResponse.KetQuaXuLyHosoThongTinDonViResult.Ketqua_tracuu.Buoc_3.Mota_ketqua : "";
                        lsgddkylan.KQBuoc4 = ConvertProcess.IsNotNullOrEmpty(result_tra_cuu.Body.KetQuaXuLyHosoThongTinDonViResponse.KetQuaXuLyHosoThongTinDonViResult.Ketqua_tracuu.Buoc_4) ? result_tra_cuu.Body.KetQuaXuLyHosoThongTinDonViResponse.KetQuaXuLyHosoThongTinDonViResult.Ketqua_tracuu.Buoc_4.Mota_ketqua : "";
                        lsgddkylan.SoHoSo = maso;
                        // A step 3 whose Ma_ketqua is anything other than "0" sets TrangThai to 1
                        // and shows its description; a code of "0" leaves TrangThai unset here.
                        if (ConvertProcess.IsNotNullOrEmpty(result_tra_cuu.Body.KetQuaXuLyHosoThongTinDonViResponse.KetQuaXuLyHosoThongTinDonViResult.Ketqua_tracuu.Buoc_3))
                        {
                            if (result_tra_cuu.Body.KetQuaXuLyHosoThongTinDonViResponse.KetQuaXuLyHosoThongTinDonViResult.Ketqua_tracuu.Buoc_3.Ma_ketqua != "0")
                            {
                                lsgddkylan.TrangThai = 1;
                                ZMessageNotify.Ok(string.Format("<p>{0}</p>", result_tra_cuu.Body.KetQuaXuLyHosoThongTinDonViResponse.KetQuaXuLyHosoThongTinDonViResult.Ketqua_tracuu.Buoc_3.Mota_ketqua), "Thông báo");
                            }
                        }
                        // Any step 4 that is present shows its description and sets TrangThai to
                        // 1, whatever its code.
                        if (ConvertProcess.IsNotNullOrEmpty(result_tra_cuu.Body.KetQuaXuLyHosoThongTinDonViResponse.KetQuaXuLyHosoThongTinDonViResult.Ketqua_tracuu.Buoc_4))
                        {
                            ZMessageNotify.Ok(string.Format("<p>{0}</p>", result_tra_cuu.Body.KetQuaXuLyHosoThongTinDonViResponse.KetQuaXuLyHosoThongTinDonViResult.Ketqua_tracuu.Buoc_4.Mota_ketqua), "Thông báo");
                            lsgddkylan.TrangThai = 1;
                        }
                        // The update is keyed by SoHoSo (maso), and LoadGrid then refreshes the
                        // rows so the new step results appear.
                        _iLSGDService.UpdateBySoHS(lsgddkylan);
                        LoadGrid();
                    }
                    catch (Exception ex)
                    {
                        // A failure in the call, the deserialization or the update is shown
                        // through FormatProcess.ShowException, and the grid is not reloaded.
                        FormatProcess.ShowException(ex, false, "");
                    }
                }
            }
        }

        private void btnGetDaTa_Click(object sender, EventArgs e)
        {
            // An empty tax code stops here with a warning and nothing is fetched.
            if (ConvertProcess.IsNotNullOrEmpty(txtMaSoThue.Text))
            {
                ParseData(txtMaSoThue.Text);
            }
            else
            {
                ZMessageNotify.OkStop("Nhập Mã số thuế cần lấy thông tin!", "Cảnh báo");
            }
        }

        private void ParseData(string taxcode)
        {
            try
            {
                HtmlAgilityPack.HtmlWeb web = new HtmlAgilityPack.HtmlWeb();

                // At each position the alternatives are tried left to right, so the grouped 13- to
                // 16-digit forms win over the trailing 9-, 13- and 10-digit forms.
                string pattern = "\\d{4}\\d{4}\\d{4}\\d{4}|\\d{3}\\d{4}\\d{4}\\d{4}|\\d{4}\\d{3}\\d{4}\\d{4}|\\d{4}\\d{4}\\d{3}\\d{4}|\\d{4}\\d{4}\\d{4}\\d{3}|\\d{3}\\d{3}\\d{4}\\d{4}|\\d{3}\\d{4}\\d{3}\\d{4}|\\d{3}\\d{4}\\d{4}\\d{3}|\\d{4}\\d{3}\\d{3}\\d{4}|\\d{4}\\d{3}\\d{4}\\d{3}|\\d{4}\\d{4}\\d{3}\\d{3}|\\d{3}\\d{3}\\d{3}\\d{4}|\\d{3}\\d{3}\\d{4}\\d{3}|\\d{3}\\d{4}\\d{3}\\d{3}|\\d{4}\\d{3}\\d{3}\\d{3}|\\d{3}\\d{3}\\d{3}\\d{3}|\\d{3}\\d{3}\\d{3}|\\d{13}|\\d{10}";

                // The tax code is placed into the query string and the page is loaded with
                // HtmlWeb.
                var doc1 = web.Load(string.Format("https://dichvucong.dkkd.gov.vn/egazette/Egazette.jsp?enterpriseCodeSearch={0}", taxcode));
                // Takes the first td with class tdNoiDungCongBo; if there is none, node is null,
                // reading InnerText throws, and the catch shows the same warning.
                var node = doc1.DocumentNode.SelectSingleNode("//body//table//tr//td[@class='tdNoiDungCongBo']");
                string sinnerText = node.InnerText;
                // Each match is then checked for a label prefix, which decides the text box it
                // fills.
                MatchCollection matchCollection = Regex.Matches(sinnerText, pattern);
                if (matchCollection.Count > 0)
                {
                    foreach (var item in matchCollection)
                    {
                        string valueItem = item.ToString();
                        if (valueItem.StartsWith("Nơi đăng ký kinh doanh:"))
                        {
                            // The lookahead keeps characters up to a following backslash; the
                            // label is then removed and the rest is trimmed into txtTenDonVi.
                            Match m = Regex.Match(valueItem, @"[ÁA0-9\p{L}-,\/ ]*(?=\\)");
                            if (m != null)
                            {
                                string sResult = m.ToString().Replace("Nơi đăng ký kinh doanh:", "").Trim();
                                txtTenDonVi.Text = sResult;
                            }
                        }
                        else if (valueItem.StartsWith("Tên doanh nghiệp:"))
                        {
                            // Captures lazily from after a colon up to the first "</span>", keeps
                            // the text before any '<', drops the label, and writes the result to
                            // both txtNoiDangKyKD and txtDiaChiDoanhNghiep.
                            Match m = Regex.Match(valueItem, @"(?<=\:)(.+?)(?=\</span>)");
                            if (m != null)
                            {
                                string sResult = m.ToString().Split('<')[0].Replace("Tên doanh nghiệp:", "").Trim();
                                txtNoiDangKyKD.Text = sResult;
                                txtDiaChiDoanhNghiep.Text = sResult;
                            }
                        }
                    }
                }
                else
                {
                    // Getting no match at all shows the same warning as a failed page load.
                    ZMessageNotify.OkStop(string.Format("Không lấy được thông tin đơn vị theo mã số thuế {0}", taxcode), "Cảnh báo");
                }
            }
            catch (Exception)
            {
                ZMessageNotify.OkStop(string.Format("Không lấy được thông tin đơn vị theo mã số thuế {0}", taxcode), "Cảnh báo");
            }
        }

        private void btnLamMoi_Click(object sender, EventArgs e)
        {
            // ExportDatainVN runs first, then the grid is reloaded.
            ExportDatainVN();
            LoadGrid();
        }

        private void txtMaSoThue_ValueChanged(object sender, EventArgs e)
        {
            // Text that fails IsNumberFormatVN after trimming is cleared, so the box never keeps a
            // rejected value.
            if (!vBHXH.Utils.FormatProcess.IsNumberFormatVN(txtMaSoThue.Text.Trim()))
            {
                txtMaSoThue.Text = "";
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is released only when disposing managed resources, and base.Dispose runs
            // in every case.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
