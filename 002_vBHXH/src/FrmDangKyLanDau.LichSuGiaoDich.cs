/*
 * Handles the transaction-history part of the first-registration form: choosing an .xls
 * attachment, fetching step and status results from the remote service, and building the history
 * grid. ExportDatainVN reads stored message IDs for the current unit and joins them with "|". It
 * sends them through the shared FormMainXp client, parses the returned XML into DangkyDichvu
 * records and hands them to UpdateTrangThai. LoadGrid fills the table from GetTable with one row
 * per stored record and binds it to ugLSGD. The grid's InitializeLayout handler then hides the ID
 * and TrangThai columns, restricts cell editing and styles XemFile as a button.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateCor;
using nhibernateHlp;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Documents.Excel;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinGrid;
using vBHXH;
using vBHXH.Properties;
using vBHXH.Utils;
using vBHXH.Frm;
using System.Runtime;
using System.Xml.Linq;
using vBHXH.ServiceReference;
using log4net;

namespace vBHXH
{
    public partial class FrmDangKyLanDau : Form
    {
        /// <summary>
        /// Only stores the chosen path in txtFileDinhKem; nothing is read or checked here, and
        /// cancelling the dialog leaves the previous text as it was.
        /// </summary>
        private void btnChonFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog fbd = new OpenFileDialog();
            fbd.Filter = "Excel Files (*.xls;)|*.xls";
            fbd.FilterIndex = 1;
            fbd.Title = "Browser dữ liệu cần đăng ký...";
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                txtFileDinhKem.Text = fbd.FileName;
            }
        }

        private void ExportDatainVN()
        {
            // Records are fetched for LaThamSo.MaDonvi with a second argument of 0; on null or an
            // empty list the method returns without calling the service.
            List<lichsugiaodich_dky> data = _iLSGDService.Get_Messid_DKLD(LaThamSo.MaDonvi, 0);
            if (data != null && data.Count > 0)
            {
                String MsgID = "";
                // The check flag keeps a separator off the front of the string, so IDs A, B and C
                // become "A|B|C".
                var check = 0;
                foreach (var item in data)
                {
                    if(check == 0)
                    {
                        MsgID += item.MessID;
                        check = 1;
                    }
                    else
                    {
                        MsgID = MsgID + "|" + item.MessID;
                    }
                }
                ServicesClient client = FormMainXp.Client;
                // The response comes back through the ref argument obj; file is an empty byte
                // array because no attachment is sent with this request.
                object[] obj = null;
                byte[] file = new byte[0];
                try
                {
                    log2File.WriteLog("Lấy thông tin VNP TB65...", null);
                    client.Process("ServiceGetData", DangNhap.TenTaiKhoan, DangNhap.MatKhau, "LoadLichSuGiaoDich", "MSGGUI300", MsgID, file, ref obj);
                    // Only a response whose first element contains the UTF-8 XML declaration is
                    // processed; any other response is dropped without a message.
                    if (obj != null && obj[0].ToString().IndexOf("<?xml version=\"1.0\" encoding=\"utf-8\"?>") != -1)
                    {
                        log2File.WriteLog("Lấy thông tin VNP TB65: TRả về thông báo...", null);
                        String result = obj[0].ToString();
                        // The declaration text is removed from the string before XDocument.Parse
                        // reads it.
                        result = result.Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "");
                        var xdoc = XDocument.Parse(result);
                        // Each DangkyDichvu child of the root becomes one record. OrderID is
                        // parsed to int and back to string, so "007" becomes "7". A non-numeric
                        // value or a missing element throws into the catch below. BuocType is
                        // always 1.
                        List<DangkyDichvu> dataDickVu = xdoc.Root.Elements("DangkyDichvu").Select(e => new DangkyDichvu
                        {
                            Sohoso = e.Element("MaDinhDanh").Value,
                            ID = Convert.ToInt32(e.Element("OrderID").Value).ToString(),
                            Buoc = Convert.ToInt32(e.Element("Buoc").Value),
                            BuocType = Convert.ToInt32("1"),
                            TrangThai = Convert.ToInt32(e.Element("TrangThai").Value),
                            GhiChu = e.Element("GhiChu").Value,
                        }).ToList();
                        // A false result from the update shows a "service busy, try again" error
                        // to the user.
                        if (_iLSGDService.UpdateTrangThai(dataDickVu) == false)
                        {
                            ZMessageNotify.OkError("Cơ quan BHXH đang bận, Anh (Chị) vui lòng thử lại sau hoặc Anh (Chị) nên thao tác lại...", "Xác nhận");
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions from the remote call, XML parsing or the update all end here.
                    FormatProcess.ShowException(ex, false, "");
                }
            }
        }

        private void ugLSGD_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            UltraGridLayout layout = e.Layout;
            UltraGridOverride o = layout.Override;
            UltraGridBand mainBand = layout.Bands[0];
            mainBand.Columns[_mapName.NameProperty(i => i.ID)].Hidden = true;
            layout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
            // Rows are expanded before the loop below, which only affects rows that exist when the
            // layout is initialised.
            ugLSGD.Rows.ExpandAll(true);
            foreach (UltraGridRow row in ugLSGD.Rows)
            {
                // ToKhai, ThoiGianGui and XemFile cells are disabled. SoHoSo, TiepNhan and the
                // four KQBuoc cells are ActivateOnly, so they can be selected but not edited.
                row.Cells[_mapName.NameProperty(i => i.ToKhai)].Activation = Activation.Disabled;
                row.Cells[_mapName.NameProperty(i => i.ThoiGianGui)].Activation = Activation.Disabled;
                row.Cells[_mapName.NameProperty(i => i.SoHoSo)].Activation = Activation.ActivateOnly;
                row.Cells[_mapName.NameProperty(i => i.TiepNhan)].Activation = Activation.ActivateOnly;
                row.Cells[_mapName.NameProperty(i => i.KQBuoc1)].Activation = Activation.ActivateOnly;
                row.Cells[_mapName.NameProperty(i => i.KQBuoc2)].Activation = Activation.ActivateOnly;
                row.Cells[_mapName.NameProperty(i => i.KQBuoc3)].Activation = Activation.ActivateOnly;
                row.Cells[_mapName.NameProperty(i => i.KQBuoc4)].Activation = Activation.ActivateOnly;
                row.Cells["XemFile"].Activation = Activation.Disabled;
            }
            // TrangThai stays in the bound table but is hidden from view.
            ugLSGD.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(i => i.TrangThai)].Hidden = true;
            // XemFile is drawn as a centred button whose text comes from the value LoadGrid puts
            // in that column.
            ugLSGD.DisplayLayout.Bands[0].Columns["XemFile"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            ugLSGD.DisplayLayout.Bands[0].Columns["XemFile"].CellAppearance.TextHAlign = HAlign.Center;
            ugLSGD.DisplayLayout.Bands[0].Columns["XemFile"].CellAppearance.TextVAlign = VAlign.Middle;
            ugLSGD.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(i => i.ThoiGianGui)].Width = 150;
            ugLSGD.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(i => i.SoHoSo)].Width = 250;
            ugLSGD.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(i => i.MessID)].Width = 200;
        }

        private void LoadGrid()
        {
            // Builds a new table on each call, so assigning it as DataSource replaces any rows
            // shown before.
            var dt = GetTable();
            List<lichsugiaodich_dky> data = _iLSGDService.Get_DKLD(LaThamSo.MaDonvi);
            foreach (lichsugiaodich_dky thanhphan in data)
            {
                DataRow dataRow = dt.NewRow();
                // Null or empty text fields become empty strings, so a cell never holds a null.
                dataRow[_mapName.NameProperty(i => i.ToKhai)] = thanhphan.ToKhai.IsNotNullOrEmpty() ? thanhphan.ToKhai : "";
                dataRow[_mapName.NameProperty(i => i.ThoiGianGui)] = thanhphan.ThoiGianGui.IsNotNullOrEmpty() ? thanhphan.ThoiGianGui : "";
                dataRow[_mapName.NameProperty(i => i.TiepNhan)] = thanhphan.TiepNhan.IsNotNullOrEmpty() ? thanhphan.TiepNhan : "";
                dataRow[_mapName.NameProperty(i => i.KQBuoc1)] = thanhphan.KQBuoc1.IsNotNullOrEmpty() ? thanhphan.KQBuoc1 : "";
                dataRow[_mapName.NameProperty(i => i.KQBuoc2)] = thanhphan.KQBuoc2.IsNotNullOrEmpty() ? thanhphan.KQBuoc2 : "";
                dataRow[_mapName.NameProperty(i => i.KQBuoc3)] = thanhphan.KQBuoc3.IsNotNullOrEmpty() ? thanhphan.KQBuoc3 : "";
                dataRow[_mapName.NameProperty(i => i.KQBuoc4)] = thanhphan.KQBuoc4.IsNotNullOrEmpty() ? thanhphan.KQBuoc4 : "";
                dataRow[_mapName.NameProperty(i => i.SoHoSo)] = thanhphan.SoHoSo.IsNotNullOrEmpty() ? thanhphan.SoHoSo : "";
                // Every row gets the same "Xem file" label for its button cell.
                dataRow["XemFile"] = "Xem file";
                // TrangThai falls back to the number 0 instead of an empty string.
                dataRow[_mapName.NameProperty(i => i.TrangThai)] = thanhphan.TrangThai.IsNotNullOrEmpty() ? thanhphan.TrangThai : 0;
                dt.Rows.Add(dataRow);
            }
            ugLSGD.DataSource = dt;
        }
    }
}
