/*
 * Pulls student insurance records from a remote BHXH service into a grid and writes them into the
 * local personnel records. The grid ugDanhSach is filled two ways. btnTraCuu_Click searches by
 * name, gender and birth year. btGetData_Click first checks that the company's service
 * registration is active, then downloads the company's list. Both parse the same HSo_TS_ChiTiet
 * XML into TempHSSV objects and copy them into a table shaped by getTable. Rows are then imported
 * one at a time through the status button cell, or all together by btSave_Click after duplicate
 * and existing-record checks, each step reading the table back from ugDanhSach.DataSource, so a
 * lookup must run before any import.
 */
namespace vBHXH.FrmNhanSu
{
    using Base;
    using Frm;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinTabControl;
    using Models.HoSoHN;
    using nhibernateCor.Domain;
    using nhibernateCor.IService;
    using sdenum;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using System.Xml.Linq;
    using Utils;

    public class FrmImportBHXH_HSSV : Form
    {
        /// <summary>
        /// Personnel-record and department services, resolved from the IoC container in the
        /// constructor and used by both import paths and by the existing-record check.
        /// </summary>
        private Ins_hosonhansuService ins_hosonsSer;
        private Ins_phongbanService ins_phongbanSer;
        private int IDPB;
        private IContainer components = null;
        private UltraTabControl ultraTabHN;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl ultraTabPageControl1;
        private UltraTabPageControl ultraTabPageControl2;
        private UltraPanel ultraPanel1;
        private UltraLabel ultraLabel1;
        private UltraButton btGetData;
        private UltraButton btSave;
        private UltraPanel ultraPanel2;
        private UltraGrid uG_DinhKem;
        private UltraPanel upInfo;
        private MaskedTextBox maskedTextBox1;
        private UltraLabel ultraLabel4;
        private UltraCombo ucGioiTinh;
        private UltraButton btnTraCuu;
        private UltraTextEditor txtHoTen;
        private UltraLabel ultraLabel2;
        private UltraLabel ultraLabel3;
        private UltraPanel upTop;
        private UltraLabel ulTitle;
        private UltraGrid ugDanhSach;
        private UltraLabel lblthongbao;

        /// <summary>
        /// InitializeComponent must run first because getComboSex fills the gender combo it
        /// creates; the services are resolved last and are not needed until a button is clicked.
        /// </summary>
        public FrmImportBHXH_HSSV()
        {
            this.InitializeComponent();
            this.getComboSex();
            this.ins_hosonsSer = nhibernateHlp.IoC.Resolve<Ins_hosonhansuService>();
            this.ins_phongbanSer = nhibernateHlp.IoC.Resolve<Ins_phongbanService>();
        }

        private void ultraPanel1_PaintClient(object sender, PaintEventArgs e)
        {
        }

        private void ultraPanel2_PaintClient(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Fills the gender combo from the GioiTinh enum and selects its first row, so
        /// ucGioiTinh.SelectedRow is set before btnTraCuu_Click casts its ListObject to
        /// UnitShortModel.
        /// </summary>
        private void getComboSex()
        {
            CaseClass.GetEnum<GioiTinh>(this.ucGioiTinh);
            this.ucGioiTinh.ActiveRow = Enumerable.ElementAt<UltraGridRow>(this.ucGioiTinh.Rows, 0);
        }

        /// <summary>
        /// Builds an empty table whose column keys equal the XML element names read from the
        /// service, so the same strings serve for parsing, filling rows and configuring grid
        /// columns; each call returns a new table, so assigning it to the grid replaces earlier
        /// results.
        /// </summary>
        private DataTable getTable()
        {
            var dataTable = new DataTable();
            dataTable.Columns.Add("MaHuyenNoisong", typeof(string)).Caption = "C.Mã huyện (2 số)";
            dataTable.Columns.Add("MaDVI", typeof(string)).Caption = "Mã đơn vị";
            dataTable.Columns.Add("SoBHXH", typeof(string)).Caption = "Sổ BHXH";
            dataTable.Columns.Add("Ma_TheCu", typeof(string)).Caption = "Mã thẻ";
            dataTable.Columns.Add("Ho_Ten", typeof(string)).Caption = "Họ tên công nhân";
            dataTable.Columns.Add("Gioi_Tinh", typeof(string)).Caption = "G.Tính";
            dataTable.Columns.Add("NgayThangNamSinh", typeof(string)).Caption = "Ngày sinh";
            dataTable.Columns.Add("MaDKBD", typeof(string)).Caption = "Mã BV";
            dataTable.Columns.Add("MaXaTheCu", typeof(string)).Caption = "Mã xã trú";
            dataTable.Columns.Add("MaHuyenTTTheCu", typeof(string)).Caption = "Mã huyện trú";
            dataTable.Columns.Add("MaTinhNoiBraverixTru", typeof(string)).Caption = "Mã tỉnh trú";
            dataTable.Columns.Add("DiaChiBraverixTru", typeof(string)).Caption = "Địa chỉ tạm trú";
            dataTable.Columns.Add("DiaChiElbevoTru", typeof(string)).Caption = "Địa chỉ thường trú";
            dataTable.Columns.Add("PhongBan_SoQuyTrinh", typeof(string)).Caption = "PhongBan_SoQuyTrinh";
            // Status column, filled with "Chưa import" when rows are loaded and shown as a button
            // cell by uGDanhSach_InitializeLayout; clicking it imports that row.
            dataTable.Columns.Add("IsSuccess", typeof(string)).Caption = "Trạng thái";
            return dataTable;
        }

        /// <summary>
        /// Searches the remote service for one student and replaces the grid contents with the
        /// matches, reporting the outcome in lblthongbao or a popup.
        /// </summary>
        private void btnTraCuu_Click(object sender, EventArgs e)
        {
            try
            {
                string hoTen = this.txtHoTen.Text.Trim();
                string valueString = ((UnitShortModel)this.ucGioiTinh.SelectedRow.ListObject).ValueString;
                // The masked box accepts at most four digits (mask "0000"), so the birth year is
                // sent as typed, without validation of its range.
                string namSinh = this.maskedTextBox1.Text.ToString().Trim();
                ServiceReference.ServicesClient client = FormMainXp.Client;
                object[] resultout = null;
                // The request is a semicolon-joined string in a fixed order: name, gender value,
                // birth year, then the company's ThanhPhoId, for example "name;value;2001;id".
                string xmlString = hoTen + ";" + valueString + ";" + namSinh + ";" + DangNhap.ThongTinCongTy.ThanhPhoId;
                byte[] data = new byte[0];

                // The result array is returned through the ref argument; it stays null when the
                // service returns nothing, which is the first case handled below.
                client.Process("CheckBHXHSinhVien", vBHXH.Frm.DangNhap.TenTaiKhoan, vBHXH.Frm.DangNhap.MatKhau, "111", "Xml_Tim_HOSO_Ns", xmlString, data, ref resultout);

                if (resultout == null)
                {
                    //= Ket qua tra ve = null
                    this.lblthongbao.Text = string.Format("Tra cứu không tìm thấy thông tin sinh viên của {0} trên hệ thống BHXH - Sở Nội Vụ", this.txtHoTen.Text);
                }
                else
                {
                    //= Ket qua tra ve = 1 cau nao do.

                    foreach (object item in resultout)
                    {
                        // Only result items containing a "<Retval_Code>" tag are examined; the
                        // first segment before a ';' selects the branch, so items with other text
                        // are skipped silently.
                        if (item.ToString().IndexOf("<Retval_Code>") != -1)
                        {
                            string[] parts = item.ToString().Split(';');
                            if (parts[0] == "01")
                            {
                                // On code "01" an empty table is bound, which clears any rows from
                                // an earlier search before the notice is shown.
                                DataTable dt = getTable();
                                this.ugDanhSach.DataSource = dt;
                                ZMessageNotify.Ok("Không tìm thấy sinh viên này", "Thông báo");
                            }
                            else if (parts[0] == "01006")
                            {
                                // Parses the first result element, not the current item, after
                                // stripping the literal "<Retval_Code>00000</Retval_Code>" text; a
                                // string such as "<Retval_Code>00000</Retval_Code><R>…</R>"
                                // becomes "<R>…</R>", and anything left that is not well-formed
                                // XML throws into the catch below.
                                XDocument document = XDocument.Parse(resultout[0].ToString().Replace("<Retval_Code>00000</Retval_Code>", ""));
                                // Each HSo_TS_ChiTiet child of the root becomes one TempHSSV; the
                                // explicit string cast of XElement yields null for a missing
                                // element instead of throwing.
                                List<TempHSSV> list = (from r in document.Root.Elements("HSo_TS_ChiTiet")
                                                       select new TempHSSV
                                                       {
                                                           maHuyen = (string)r.Element("MaHuyenNoisong"),
                                                           Madvi = (string)r.Element("MaDVI"),
                                                           Sobhxh = (string)r.Element("SoBHXH"),
                                                           Mathe = (string)r.Element("Ma_TheCu"),
                                                           Hoten = (string)r.Element("Ho_Ten"),
                                                           Ngaysinh = (string)r.Element("NgayThangNamSinh"),
                                                           Gioitinh = (string)r.Element("Gioi_Tinh"),
                                                           Mabv = (string)r.Element("MaDKBD"),
                                                           MaxaTamtru = (string)r.Element("MaXaTheCu"),
                                                           MahuyenTamtru = (string)r.Element("MaHuyenTTTheCu"),
                                                           MatinhTamtru = (string)r.Element("MaTinhNoiBraverixTru"),
                                                           DiachiTamtru = (string)r.Element("DiaChiBraverixTru"),
                                                           Diachithuongtru = (string)r.Element("DiaChiElbevoTru"),
                                                           Mapb = (string)r.Element("PhongBan_SoQuyTrinh")
                                                       }).ToList<TempHSSV>();
                                if (list.Count > 0)
                                {
                                    DataTable table = this.getTable();
                                    foreach (TempHSSV tempHSSV in list)
                                    {
                                        DataRow row = table.NewRow();
                                        row["MaHuyenNoisong"] = tempHSSV.maHuyen;
                                        row["MaDVI"] = tempHSSV.Madvi;
                                        row["SoBHXH"] = tempHSSV.Sobhxh;
                                        row["Ma_TheCu"] = tempHSSV.Mathe;
                                        row["Ho_Ten"] = tempHSSV.Hoten;
                                        row["Gioi_Tinh"] = tempHSSV.Gioitinh;
                                        row["NgayThangNamSinh"] = tempHSSV.Ngaysinh;
                                        // A non-empty hospital code is stored with "01" in front,
                                        // so "005" becomes "01005"; the grid's hospital value list
                                        // is also loaded with "01", and an empty code stays empty.
                                        row["MaDKBD"] = ConvertProcess.IsNotNullOrEmpty(tempHSSV.Mabv) ? "01" + tempHSSV.Mabv : "";
                                        row["MaXaTheCu"] = tempHSSV.MaxaTamtru;
                                        row["MaHuyenTTTheCu"] = tempHSSV.MahuyenTamtru;
                                        row["MaTinhNoiBraverixTru"] = tempHSSV.MatinhTamtru;
                                        row["DiaChiBraverixTru"] = tempHSSV.DiachiTamtru;
                                        row["DiaChiElbevoTru"] = tempHSSV.Diachithuongtru;
                                        row["PhongBan_SoQuyTrinh"] = tempHSSV.Mapb;
                                        row["IsSuccess"] = "Chưa import";
                                        table.Rows.Add(row);
                                    }
                                    this.ugDanhSach.DataSource = table;
                                }
                                else
                                {
                                    ZMessageNotify.Ok("Không tìm thấy sinh viên này", "Thông báo");
                                }
                                // Runs for both the found and not-found branches, so an empty
                                // result shows the popup and also reports a count of 0.
                                this.lblthongbao.Text = string.Format("Tìm thấy {0} hồ sơ của {1} trên hệ thống BHXH - Sở Nội Vụ", list.Count, this.txtHoTen.Text);
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Service and XML failures end here; if the failure happens before DataSource is
                // reassigned, the grid keeps its previous rows.
                FormatProcess.ShowException(exception, false, "");
            }

        }

        /// <summary>
        /// Runs each time a new table is bound to ugDanhSach, so column styles and value lists are
        /// applied again after every lookup.
        /// </summary>
        private void uGDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            UltraGridBand band = e.Layout.Bands[0];
            this.ugDanhSach.DisplayLayout.Bands[0].Override.HeaderAppearance.TextHAlign = HAlign.Center;
            this.ugDanhSach.DisplayLayout.Bands[0].Override.CellAppearance.TextHAlign = HAlign.Center;
            // Turns the status column into a button, which raises ClickCellButton and drives the
            // single-row import.
            band.Columns["IsSuccess"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            // Value lists map the stored province, district, commune and hospital codes to display
            // entries, while the cells keep the raw codes that the import copies into the record.
            band.Columns["MaTinhNoiBraverixTru"].ValueList = CaseClass.VlstTinhsAll();
            band.Columns["MaHuyenTTTheCu"].ValueList = CaseClass.Vlstdm_huyenAlls();
            band.Columns["MaXaTheCu"].ValueList = CaseClass.Vlstdm_xaAlls();
            band.Columns["MaDKBD"].ValueList = CaseClass.Vlstdm_benhvienByma_tinh("01");
            // Every column is made read-only, so imported values come only from the service data
            // and cannot be edited in the grid.
            foreach (UltraGridColumn column in band.Columns)
            {
                column.CellActivation = Activation.NoEdit;
            }
            BaseClass.FixGrid((UltraGrid)sender, false, false);
        }

        /// <summary>
        /// Imports the grid's active row as one personnel record when its status button is clicked,
        /// unless a record with the same SoBHXH already exists for the company.
        /// </summary>
        private void uGDanhSach_ClickCellButton(object sender, CellEventArgs e)
        {
            try
            {
                if (e.Cell.Column.Key == "IsSuccess")
                {
                    // All existing records are loaded by ThongTinCongTy.ID while departments are
                    // loaded by IDCongTy; the two properties are used as they stand.
                    IList<ns_hosonhansu> list = this.ins_hosonsSer.Get_Alls(DangNhap.ThongTinCongTy.ID);
                    List<ns_phongban> danhSachPhongBan = this.ins_phongbanSer.Get_All(DangNhap.IDCongTy);
                    bool flag = false;
                    // Without a department list no record is built, because every record needs a
                    // MaPhongBan.
                    if (danhSachPhongBan == null)
                    {
                        ZMessageNotify.OkError("Công ty chưa tạo phòng ban", "Thông báo");
                    }
                    else
                    {
                        // The record is taken from the grid's active row, not from e.Cell's row,
                        // so it relies on the click having made that row active.
                        UltraGridRow activeRow = this.ugDanhSach.ActiveRow;
                        if ((list != null) && (list.Count > 0))
                        {
                            foreach (ns_hosonhansu hons in list)
                            {
                                // The match is an exact, case-sensitive string comparison; a
                                // DBNull cell gives "" through ToString, and the first match stops
                                // the loop.
                                if (activeRow.Cells["SoBHXH"].Value.ToString().Equals(hons.MaSoBHXH))
                                {
                                    MessageBox.Show(string.Format("Đã có hồ sơ của công nhân {0} với số sổ BHXH {1}", hons.HovaTen, hons.MaSoBHXH));
                                    flag = true;
                                    break;
                                }
                            }
                        }
                        if (!flag)
                        {
                            // The single-row path always files the record under the first
                            // department returned, ignoring the row's PhongBan_SoQuyTrinh value.
                            ns_phongban phongBan = Enumerable.FirstOrDefault<ns_phongban>(danhSachPhongBan);
                            // Gender is mapped from text: "Nam" becomes 0 and any other value,
                            // including empty, becomes 1. Ma is a fresh GUID string for each
                            // record, and the province of the treatment place is fixed at "01".
                            var model = new ns_hosonhansu
                            {
                                MaSoBHXH = activeRow.Cells["SoBHXH"].Value.ToString(),
                                SoTheBHYT = activeRow.Cells["Ma_TheCu"].Value.ToString(),
                                HovaTen = activeRow.Cells["Ho_Ten"].Value.ToString(),
                                GioiTinh = activeRow.Cells["Gioi_Tinh"].Value.ToString() == "Nam" ? 0 : 1,
                                NgaySinh = activeRow.Cells["NgayThangNamSinh"].Value.ToString(),
                                NoiKhamChuaBenh = activeRow.Cells["MaDKBD"].Value.ToString(),
                                TinhThanhNoiKCB = "01",
                                DiaChiPhuongXa = activeRow.Cells["MaXaTheCu"].Value.ToString(),
                                DiaChiQuanHuyen = activeRow.Cells["MaHuyenTTTheCu"].Value.ToString(),
                                DiaChiTinhThanh = activeRow.Cells["MaTinhNoiBraverixTru"].Value.ToString(),
                                DiaChi = activeRow.Cells["DiaChiBraverixTru"].Value.ToString(),
                                HoKhau = activeRow.Cells["DiaChiElbevoTru"].Value.ToString(),
                                MaPhongBan = phongBan.Ma.ToString(),
                                Ma = Guid.NewGuid().ToString(),
                                CongTyId = vBHXH.Frm.DangNhap.ThongTinCongTy.ID
                            };
                            if (this.ins_hosonsSer.AddNew(model))
                            {
                                // The isSyncHSNS setting is cleared after each successful write on
                                // this form, both here and after a bulk save.
                                Properties.Settings.Default.isSyncHSNS = false;
                                ZMessageNotify.Ok("Đã thêm hồ sơ vào chương trình", "Thông báo");
                            }
                            else
                            {
                                ZMessageNotify.OkError("Không thêm số hồ sơ vào chương trình", "Thông báo");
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

        /// <summary>
        /// Bulk import of every grid row: it refuses empty tables, stops when the table carries row
        /// errors, asks for confirmation when some SoBHXH already exists, then builds one record
        /// per row and saves them all in one call.
        /// </summary>
        private void btSave_Click(object sender, EventArgs e)
        {
            // Only tables from getTable are assigned to the grid, so the cast gives null when no
            // lookup has run yet, which the next check handles.
            DataTable dataTable = (DataTable) this.ugDanhSach.DataSource;
            if (dataTable == null || dataTable.Rows.Count == 0)
            {
                ZMessageNotify.OkError("Không có dữ liệu", "Thông báo");
                return;
            }

            // The return value is not used; the decision rests on DataTable.HasErrors, which is
            // true when any row holds a row or column error.
            this.KiemTraTrungDuLieu(dataTable);
            if (dataTable.HasErrors)
            {
                ZMessageNotify.OkError("Có dòng dữ liệu bị trùng Số hồ sơ. Đề nghị xem lại. Không thực hiện Lưu", "Thông báo");
                return;
            }

            bool flag = false;
            // CheckInDB colours rows that already exist; confirming overwrites or adds through
            // SaveOrUpdate, and Cancel leaves flag false so nothing is written.
            if (CheckInDB())
            {
                if (DialogResult.OK == MessageBox.Show(AlertResource.Warning_DataExist, MainResource.textCaption,
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                {
                    flag = true;
                }
                else
                {
                    flag = false;
                }
            }
            else
            {
                flag = true; 
            }
            if (flag)
            {
                List<ns_hosonhansu> modelList = new List<ns_hosonhansu>();
                string congtyId = DangNhap.ThongTinCongTy.ID;
                Dictionary<string, ns_phongban> danhsachphongban = new Dictionary<string, ns_phongban>();

                try
                {
                    // The loading form is opened before the loop and closed in the finally block,
                    // so it closes even when a row or the save throws.
                    Frm.ZThreadLoadingFrm.ShowForm("Đang ghi vào CSDL", 0);
                    foreach (DataRow dataRow in dataTable.Rows)
                    {
                        var model = new ns_hosonhansu();
                        if (ConvertProcess.IsNotNullOrEmpty(dataRow["PhongBan_SoQuyTrinh"]))
                        {
                            var acttPB = new
                            {
                                pb = dataRow["PhongBan_SoQuyTrinh"].ToString().Trim()
                            };
                            // The department list is re-read for every row, so a department
                            // created for an earlier row can be found by name later whenever
                            // AddOrUpdate has stored it.
                            List<ns_phongban> danhSachPhongBan = ins_phongbanSer.Get_All(DangNhap.IDCongTy);
                            // The match is an exact, case-sensitive comparison of the department
                            // name with the trimmed cell text.
                            ns_phongban pb = danhSachPhongBan.Where(c => c.Ten.Equals(acttPB.pb)).FirstOrDefault();

                            if (ConvertProcess.IsNotNullOrEmpty(pb))

                            {
                                model.MaPhongBan = pb.Ma;
                            }
                            else
                            {
                                var ppb = new ns_phongban();
                                ppb.Ten = acttPB.pb;
                                // The generated code uses day, minutes and seconds ("mm" is
                                // minutes), so on day 05 at 14 minutes 09 seconds it becomes
                                // "PB051409".
                                ppb.Ma = string.Format("PB{0}", DateTime.Now.ToString("ddmmss").ToString());
                                // A new department is placed under the first existing department,
                                // which must exist for FirstOrDefault().ID to succeed.
                                ppb.ChaId = danhSachPhongBan.FirstOrDefault().ID;
                                ppb.CongTyId = vBHXH.Frm.DangNhap.ThongTinCongTy.ID;
                                ins_phongbanSer.AddOrUpdate(ppb);
                                model.MaPhongBan = ppb.Ma;
                            }
                        }
                        else
                        {
                            List<ns_phongban> danhSachPhongBan = ins_phongbanSer.Get_All(DangNhap.IDCongTy);
                            // Rows without a department name go to the first department returned
                            // by the service.
                            model.MaPhongBan = danhSachPhongBan.FirstOrDefault().Ma;
                        }
                        model.HovaTen = dataRow["Ho_Ten"].ToString();
                        model.MaSoBHXH = dataRow["SoBHXH"].ToString();
                        model.SoTheBHYT = dataRow["Ma_TheCu"].ToString();
                        // The gender cell is parsed as an integer only when non-empty; otherwise
                        // GioiTinh keeps its default value.
                        if (ConvertProcess.IsNotNullOrEmpty(dataRow["Gioi_Tinh"]))
                            model.GioiTinh = int.Parse(dataRow["Gioi_Tinh"].ToString());
                  
                        model.NgaySinh = dataRow["NgayThangNamSinh"].ToString();
                        model.TinhThanhNoiKCB = "01";
                        model.NoiKhamChuaBenh = dataRow["MaDKBD"].ToString();
                        model.DiaChiPhuongXa = dataRow["MaXaTheCu"].ToString();
                        model.DiaChiQuanHuyen = dataRow["MaHuyenTTTheCu"].ToString();
                        model.DiaChiTinhThanh = dataRow["MaTinhNoiBraverixTru"].ToString();
                        model.DiaChi = dataRow["DiaChiBraverixTru"].ToString();
                        model.HoKhau = dataRow["DiaChiElbevoTru"].ToString();
                        modelList.Add(model);
                    }
                    // The whole list is written in one call; an exception here skips the setting
                    // reset and is shown by the catch block.
                    this.ins_hosonsSer.SaveOrUpdate(modelList);
                    Properties.Settings.Default.isSyncHSNS = false;
                }
                catch (Exception exception)
                {
                    FormatProcess.ShowException(exception, false, "");
                }
                finally
                {                   
                    Frm.ZThreadLoadingFrm.CloseForm();
                }
            }
        }

        /// <summary>
        /// Marks every grid row whose SoBHXH already exists for the company, colouring it
        /// YellowGreen with a tooltip, and returns true if at least one was found.
        /// </summary>
        private bool CheckInDB()
        {
            bool flag = false;
            DataTable table = (DataTable)this.ugDanhSach.DataSource;
            foreach (DataRow row in table.Rows)
            {
                // Row errors are cleared here after btSave_Click has already read HasErrors, so
                // this only resets state for the next save.
                row.ClearErrors();

                // Grid rows are found by the table row's index, so grid row n is taken to show
                // table row n.
                Enumerable.ElementAt<UltraGridRow>(this.ugDanhSach.Rows, table.Rows.IndexOf(row)).ToolTipText = "";
                if (!this.CheckExitsDataInDB(row))
                {
                    Enumerable.ElementAt<UltraGridRow>(this.ugDanhSach.Rows, table.Rows.IndexOf(row)).CellAppearance.BackColor = Color.YellowGreen;
                    Enumerable.ElementAt<UltraGridRow>(this.ugDanhSach.Rows, table.Rows.IndexOf(row)).ToolTipText = "Hồ sơ đã có trong CSDL";
                    flag = true;
                }
            }
            return flag;
        }

        /// <summary>
        /// Despite its name it returns false when the record exists: a non-empty SoBHXH for which
        /// CheckMaSoBHXH returns true gives false, while an empty number or one not found gives
        /// true.
        /// </summary>
        private bool CheckExitsDataInDB(DataRow row)
        {
            row.ClearErrors();

            if ((row["SoBHXH"] != null) && (row["SoBHXH"].ToString().Length != 0) && this.ins_hosonsSer.CheckMaSoBHXH(row["SoBHXH"].ToString(), "", DangNhap.ThongTinCongTy.ID))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Works on the SoBHXH column of the bound table and records any duplicates as DataRow
        /// errors, which btSave_Click then reads through HasErrors.
        /// </summary>
        private bool KiemTraTrungDuLieu(DataTable dt)
        {
            bool flag = true;
            bool result = true;
            for (int i = 0; i <= (dt.Rows.Count - 1); i++)
            {
                object current = null;
                object other = null;
                if ((current != null) && (current.ToString().Length > 0))
                {
                    for (int k = i + 1; k < dt.Rows.Count; k++)
                    {
                        // Only later rows whose RowError is still empty are compared, so a row
                        // already marked is not marked again.
                        if (dt.Rows[k].RowError.Length == 0)
                        {
                            flag = true;
                            other = dt.Rows[k]["SoBHXH"].ToString();
                            if (((other != null) && !ConvertProcess.StrIsNullOrEmpty(other.ToString())) &&
                                current.ToString().Equals(other.ToString()))
                            {
                                // The message uses a 1-based row number, so index i = 0 is
                                // reported as "dòng 1".
                                dt.Rows[k].SetColumnError("SoBHXH", "Trùng số hồ sơ với dòng " + (i + 1).ToString());
                                Enumerable.ElementAt<UltraGridRow>(this.ugDanhSach.Rows, k).CellAppearance.BackColor =
                                    Color.Gray;
                                flag = false;
                            }
                            if (!flag)
                            {
                                dt.Rows[k].RowError = "Thông tin bị lặp. Không cập nhập được";
                                result = true;
                            }
                        }
                    }
                }
            }
            return result;
        }


        /// <summary>
        /// Loads the company's full student list: it asks the service whether the company's
        /// registration is active and, only if it is, downloads the list and binds it to the grid
        /// the same way the single search does.
        /// </summary>
        private void btGetData_Click(object sender, EventArgs e)
        {
            dangky_dichvu dichvu;
            object[] resultout = null;
            byte[] data = new byte[0];
            ServiceReference.ServicesClient client = FormMainXp.Client;

            // The registration check sends just the company ID as its payload.
            client.Process("CheckBHXHSinhVien", vBHXH.Frm.DangNhap.TenTaiKhoan, vBHXH.Frm.DangNhap.MatKhau, "111", "Xml_KiemTra_Dichvu", vBHXH.Frm.DangNhap.ThongTinCongTy.ID.ToString(), data, ref resultout);


            // Without the success marker in the first element, or when the separator checks below
            // fail, the method returns without any message.
            if ((resultout != null) && (resultout[0].ToString().IndexOf("<Retval_Code>00000</Retval_Code>") != -1))
            {

                string input = resultout[0].ToString();
                if (input.Contains(Const.RETVAL_CODE_SPLIT_CHAR))
                {
                    // The response is split on the return-code separator and segment 1 is kept,
                    // then split into lines; only the first line is parsed as the registration
                    // record.
                    string[] parts = input.Split(new[] { Const.RETVAL_CODE_SPLIT_CHAR }, StringSplitOptions.None);

                    if (parts[1].Contains(Const.SPLIT_CONTENT_MESSAGE_CHAR))
                    {
                        input = parts[1];

                        if (input.Contains(Const.NEWLINE_SPLIT_CHAR))
                        {
                            parts = input.Split(new[] { Const.NEWLINE_SPLIT_CHAR }, StringSplitOptions.None);

                            if (parts[0].Contains(Const.SPLIT_CONTENT_MESSAGE_CHAR))
                            {
                                string[] fields = parts[0].Split(new[] { Const.SPLIT_CONTENT_MESSAGE_CHAR }, StringSplitOptions.None);
                                // The active flag is read from field index 12, so a first line
                                // with fewer than 13 fields, or text other than "true" or "false"
                                // in any case, throws here, outside the try block further down.
                                dichvu = new dangky_dichvu
                                {
                                    DangHoatDong = Convert.ToBoolean(fields[12])
                                };
                                if (dichvu.DangHoatDong)
                                {
                                    object[] danhSachResult = null;
                                    ServiceReference.ServicesClient clientDanhSach = FormMainXp.Client;
                                    byte[] buffer = new byte[0];

                                    // The list request is the company's MaDonVi and ThanhPhoId
                                    // joined by ';'.
                                    string xmlString = vBHXH.Frm.DangNhap.ThongTinCongTy.MaDonVi + ";" + vBHXH.Frm.DangNhap.ThongTinCongTy.ThanhPhoId;

                                    Utils.log2File.WriteLog("+DangKyDichVuCL_UPDATE XmlString:|", null);

                                    clientDanhSach.Process("CheckBHXHSinhVien", vBHXH.Frm.DangNhap.TenTaiKhoan, vBHXH.Frm.DangNhap.MatKhau, "111", "Xml_Danh_Sach_DiemDat_CongNhan", xmlString, buffer, ref danhSachResult);

                                    // A null list result or one without the success marker is
                                    // reported as the machine not being registered with the
                                    // insurance office.
                                    if ((danhSachResult != null) && (danhSachResult[0].ToString().IndexOf("<Retval_Code>00000</Retval_Code>") != -1))
                                    {
                                        try
                                        {
                                            string xml = danhSachResult[0].ToString().Replace("<Retval_Code>00000</Retval_Code>", "");

                                            XDocument document = XDocument.Parse(xml);                                         
                                            List<TempHSSV> list = (from r in document.Root.Elements("HSo_TS_ChiTiet")
                                                                   select new TempHSSV
                                                                   {
                                                                       maHuyen = (string)r.Element("MaHuyenNoisong"),
                                                                       Madvi = (string)r.Element("MaDVI"),
                                                                       Sobhxh = (string)r.Element("SoBHXH"),
                                                                       Mathe = (string)r.Element("Ma_TheCu"),
                                                                       Hoten = (string)r.Element("Ho_Ten"),
                                                                       Ngaysinh = (string)r.Element("NgayThangNamSinh"),
                                                                       Gioitinh = (string)r.Element("Gioi_Tinh"),
                                                                       Mabv = (string)r.Element("MaDKBD"),
                                                                       MaxaTamtru = (string)r.Element("MaXaTheCu"),
                                                                       MahuyenTamtru = (string)r.Element("MaHuyenTTTheCu"),
                                                                       MatinhTamtru = (string)r.Element("MaTinhNoiBraverixTru"),
                                                                       DiachiTamtru = (string)r.Element("DiaChiBraverixTru"),
                                                                       Diachithuongtru = (string)r.Element("DiaChiElbevoTru"),
                                                                       Mapb = (string)r.Element("PhongBan_SoQuyTrinh")
                                                                   }).ToList<TempHSSV>();
                                            if (list.Count > 0)
                                            {
                                                DataTable table = this.getTable();
                                                foreach (TempHSSV tempHSSV in list)
                                                {
                                                    DataRow row = table.NewRow();

                                                    row["MaHuyenNoisong"] = tempHSSV.maHuyen;
                                                    row["MaDVI"] = tempHSSV.Madvi;
                                                    row["SoBHXH"] = tempHSSV.Sobhxh;
                                                    row["Ma_TheCu"] = tempHSSV.Mathe;
                                                    row["Ho_Ten"] = tempHSSV.Hoten;
                                                    row["Gioi_Tinh"] = tempHSSV.Gioitinh;
                                                    row["NgayThangNamSinh"] = tempHSSV.Ngaysinh;
                                                    // Same "01" prefix as the single search, so a code
                                                    // "005" is stored and shown as "01005".
                                                    row["MaDKBD"] = ConvertProcess.IsNotNullOrEmpty(tempHSSV.Mabv) ? "01" + tempHSSV.Mabv : "";
                                                    row["MaXaTheCu"] = tempHSSV.MaxaTamtru;
                                                    row["MaHuyenTTTheCu"] = tempHSSV.MahuyenTamtru;
                                                    row["MaTinhNoiBraverixTru"] = tempHSSV.MatinhTamtru;
                                                    row["DiaChiBraverixTru"] = tempHSSV.DiachiTamtru;
                                                    row["DiaChiElbevoTru"] = tempHSSV.Diachithuongtru;
                                                    row["PhongBan_SoQuyTrinh"] = tempHSSV.Mapb;
                                                    row["IsSuccess"] = "Chưa import";
                                                    table.Rows.Add(row);
                                                }
                                                this.ugDanhSach.DataSource = table;
                                            }
                                            else
                                            {
                                                ZMessageNotify.Ok("Không tìm thấy sinh viên này", "Thông báo");
                                            }
                                        }
                                        catch (Exception exception)
                                        {
                                            FormatProcess.ShowException(exception, false, "");
                                        }
                                    }
                                    else
                                    {
                                        ZMessageNotify.OkStop("Tên máy chưa đăng ký dịch vụ với cơ quan bảo hiểm hoặc kiểm tra lại cấu hình máy tính của bạn", "Thông báo");
                                    }
                                    // Returns after any outcome of the list request, so the
                                    // inactive-service notice below is reached only when
                                    // DangHoatDong is false.
                                    return;
                                }
                                ZMessageNotify.OkInformation("Dịch vụ chưa được kích hoạt sử dụng.", AlertResource.Error_Title);
                                return;
                            }

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Disposes the designer component container, if any, before the base form releases its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds two tabs: the file tab holds btGetData, btSave and the grid uG_DinhKem, and the
        /// database tab holds the name, year and gender search bar with ugDanhSach. btSave and
        /// btGetData act on ugDanhSach, not on the grid beside them. Event handlers for both
        /// buttons, the search button and the grid are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.Name = "FrmImportBHXH_HSSV";
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            UltraTab tab = new UltraTab();
            UltraTab tab2 = new UltraTab();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(FrmImportBHXH_HSSV));
            this.ultraTabPageControl1 = new UltraTabPageControl();
            this.ultraPanel2 = new UltraPanel();
            this.uG_DinhKem = new UltraGrid();
            this.ultraPanel1 = new UltraPanel();
            this.btGetData = new UltraButton();
            this.btSave = new UltraButton();
            this.ultraLabel1 = new UltraLabel();
            this.ultraTabPageControl2 = new UltraTabPageControl();
            this.ugDanhSach = new UltraGrid();
            this.upInfo = new UltraPanel();
            this.lblthongbao = new UltraLabel();
            this.maskedTextBox1 = new MaskedTextBox();
            this.ultraLabel4 = new UltraLabel();
            this.ucGioiTinh = new UltraCombo();
            this.btnTraCuu = new UltraButton();
            this.txtHoTen = new UltraTextEditor();
            this.ultraLabel2 = new UltraLabel();
            this.ultraLabel3 = new UltraLabel();
            this.upTop = new UltraPanel();
            this.ulTitle = new UltraLabel();
            this.ultraTabHN = new UltraTabControl();
            this.ultraTabSharedControlsPage1 = new UltraTabSharedControlsPage();
            this.ultraTabPageControl1.SuspendLayout();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            ((ISupportInitialize)this.uG_DinhKem).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            ((ISupportInitialize)this.ugDanhSach).BeginInit();
            this.upInfo.ClientArea.SuspendLayout();
            this.upInfo.SuspendLayout();
            ((ISupportInitialize)this.ucGioiTinh).BeginInit();
            ((ISupportInitialize)this.txtHoTen).BeginInit();
            this.upTop.ClientArea.SuspendLayout();
            this.upTop.SuspendLayout();
            ((ISupportInitialize)this.ultraTabHN).BeginInit();
            this.ultraTabHN.SuspendLayout();
            base.SuspendLayout();
            this.ultraTabPageControl1.Controls.Add(this.ultraPanel2);
            this.ultraTabPageControl1.Controls.Add(this.ultraPanel1);
            this.ultraTabPageControl1.Location = new Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new Size(0x381, 0x200);
            this.ultraPanel2.ClientArea.Controls.Add(this.uG_DinhKem);
            this.ultraPanel2.Dock = DockStyle.Bottom;
            this.ultraPanel2.Location = new Point(0, 70);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new Size(0x381, 0x1ba);
            this.ultraPanel2.TabIndex = 1;
            this.ultraPanel2.PaintClient += new PaintEventHandler(this.ultraPanel2_PaintClient);
            this.uG_DinhKem.DisplayLayout.Override.WrapHeaderText = DefaultableBoolean.True;
            this.uG_DinhKem.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            this.uG_DinhKem.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.uG_DinhKem.Dock = DockStyle.Fill;
            this.uG_DinhKem.Font = new Font("Microsoft Sans Serif", 10f);
            this.uG_DinhKem.Location = new Point(0, 0);
            this.uG_DinhKem.Name = "uG_DinhKem";
            this.uG_DinhKem.Size = new Size(0x381, 0x1ba);
            this.uG_DinhKem.TabIndex = 2;
            this.ultraPanel1.ClientArea.Controls.Add(this.btGetData);
            this.ultraPanel1.ClientArea.Controls.Add(this.btSave);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel1);
            this.ultraPanel1.Dock = DockStyle.Top;
            this.ultraPanel1.Location = new Point(0, 0);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new Size(0x381, 0x47);
            this.ultraPanel1.TabIndex = 0;
            this.ultraPanel1.PaintClient += new PaintEventHandler(this.ultraPanel1_PaintClient);
            appearance.Image = Properties.Resources.file_excel_alt_128;
            this.btGetData.Appearance = appearance;
            this.btGetData.Location = new Point(12, 12);
            this.btGetData.Name = "btGetData";
            this.btGetData.Size = new Size(100, 0x1d);
            this.btGetData.TabIndex = 3;
            this.btGetData.Text = "Lấy dữ liệu";
            this.btGetData.Click += new EventHandler(this.btGetData_Click);
            appearance2.Image = Properties.Resources.Floppy;
            this.btSave.Appearance = appearance2;
            this.btSave.Location = new Point(0x76, 12);
            this.btSave.Name = "btSave";
            this.btSave.Size = new Size(100, 0x1d);
            this.btSave.TabIndex = 4;
            this.btSave.Text = "Cập nhật";
            this.btSave.Click += new EventHandler(this.btSave_Click);
            appearance3.TextHAlignAsString = "Center";
            appearance3.TextVAlignAsString = "Middle";
            this.ultraLabel1.Appearance = appearance3;
            this.ultraLabel1.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.ultraLabel1.Location = new Point(0xf7, 0x1c);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new Size(0x124, 0x18);
            this.ultraLabel1.TabIndex = 2;
            this.ultraLabel1.Text = "DANH SÁCH HỒ SƠ SINH VIÊN TỪ FILE THU NHẬN TS";
            this.ultraTabPageControl2.Controls.Add(this.ugDanhSach);
            this.ultraTabPageControl2.Controls.Add(this.upInfo);
            this.ultraTabPageControl2.Controls.Add(this.upTop);
            this.ultraTabPageControl2.Location = new Point(0x7e, 1);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new Size(0x381, 0x200);
            this.ugDanhSach.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            this.ugDanhSach.DisplayLayout.Override.FilterClearButtonLocation = FilterClearButtonLocation.RowAndCell;
            this.ugDanhSach.DisplayLayout.Override.FilterEvaluationTrigger = FilterEvaluationTrigger.OnCellValueChange;
            this.ugDanhSach.DisplayLayout.Override.FilterOperandStyle = FilterOperandStyle.Combo;
            this.ugDanhSach.DisplayLayout.Override.FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
            this.ugDanhSach.DisplayLayout.Override.FilterUIType = FilterUIType.FilterRow;
            this.ugDanhSach.DisplayLayout.Override.WrapHeaderText = DefaultableBoolean.True;
            this.ugDanhSach.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            this.ugDanhSach.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.ugDanhSach.Dock = DockStyle.Fill;
            this.ugDanhSach.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ugDanhSach.Location = new Point(0, 0x67);
            this.ugDanhSach.Name = "ugDanhSach";
            this.ugDanhSach.Size = new Size(0x381, 0x199);
            this.ugDanhSach.TabIndex = 36;
            this.ugDanhSach.InitializeLayout += new InitializeLayoutEventHandler(this.uGDanhSach_InitializeLayout);
            this.ugDanhSach.ClickCellButton += new CellEventHandler(this.uGDanhSach_ClickCellButton);
            this.upInfo.ClientArea.Controls.Add(this.lblthongbao);
            this.upInfo.ClientArea.Controls.Add(this.maskedTextBox1);
            this.upInfo.ClientArea.Controls.Add(this.ultraLabel4);
            this.upInfo.ClientArea.Controls.Add(this.ucGioiTinh);
            this.upInfo.ClientArea.Controls.Add(this.btnTraCuu);
            this.upInfo.ClientArea.Controls.Add(this.txtHoTen);
            this.upInfo.ClientArea.Controls.Add(this.ultraLabel2);
            this.upInfo.ClientArea.Controls.Add(this.ultraLabel3);
            this.upInfo.Dock = DockStyle.Top;
            this.upInfo.Location = new Point(0, 0x2a);
            this.upInfo.Name = "upInfo";
            this.upInfo.Size = new Size(0x381, 0x3d);
            this.upInfo.TabIndex = 2;
            this.maskedTextBox1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.maskedTextBox1.Location = new Point(0x1e5, 14);
            this.maskedTextBox1.Mask = "0000";
            this.maskedTextBox1.Name = "txtYear";
            this.maskedTextBox1.RejectInputOnFirstFailure = true;
            this.maskedTextBox1.Size = new Size(0x38, 0x16);
            this.maskedTextBox1.TabIndex = 1;
            this.maskedTextBox1.TextAlign = HorizontalAlignment.Right;
            appearance4.TextHAlignAsString = "Left";
            appearance4.TextVAlignAsString = "Middle";
            this.ultraLabel4.Appearance = appearance4;
            this.ultraLabel4.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold);
            this.ultraLabel4.Location = new Point(0x223, 13);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new Size(0x60, 0x18);
            this.ultraLabel4.TabIndex = 8;
            this.ultraLabel4.Text = "Giới tính";
            appearance6.BackColor = Color.White;
            this.ucGioiTinh.Appearance = appearance6;
            this.ucGioiTinh.AutoSize = false;
            this.ucGioiTinh.DropDownStyle = UltraComboStyle.DropDownList;
            this.ucGioiTinh.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ucGioiTinh.Location = new Point(0x289, 15);
            this.ucGioiTinh.Name = "ucGioiTinh";
            this.ucGioiTinh.Size = new Size(0x75, 0x16);
            this.ucGioiTinh.TabIndex = 2;
            this.btnTraCuu.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnTraCuu.Location = new Point(0x310, 14);
            this.btnTraCuu.Name = "btnTraCuu";
            this.btnTraCuu.Size = new Size(0x4b, 0x18);
            this.btnTraCuu.TabIndex = 3;
            this.btnTraCuu.Text = "Tra cứu";
            this.btnTraCuu.Click += new EventHandler(this.btnTraCuu_Click);
            this.txtHoTen.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtHoTen.Location = new Point(0x61, 11);
            this.txtHoTen.Name = "txtHoTenTra";
            this.txtHoTen.Size = new Size(0x100, 0x18);
            this.txtHoTen.TabIndex = 0;
            appearance7.TextHAlignAsString = "Left";
            appearance7.TextVAlignAsString = "Middle";
            this.ultraLabel2.Appearance = appearance7;
            this.ultraLabel2.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold);
            this.ultraLabel2.Location = new Point(0x16d, 11);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new Size(100, 0x18);
            this.ultraLabel2.TabIndex = 1;
            this.ultraLabel2.Text = "Năm sinh";
            appearance8.TextHAlignAsString = "Left";
            appearance8.TextVAlignAsString = "Middle";
            this.ultraLabel3.Appearance = appearance8;
            this.ultraLabel3.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold);
            this.ultraLabel3.Location = new Point(12, 13);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new Size(0x4f, 0x17);
            this.ultraLabel3.TabIndex = 0;
            this.ultraLabel3.Text = "Họ tên";
            this.upTop.ClientArea.Controls.Add(this.ulTitle);
            this.upTop.Dock = DockStyle.Top;
            this.upTop.Location = new Point(0, 0);
            this.upTop.Name = "upTop";
            this.upTop.Size = new Size(0x381, 0x2a);
            this.upTop.TabIndex = 1;
            appearance9.TextHAlignAsString = "Center";
            appearance9.TextVAlignAsString = "Middle";
            this.ulTitle.Appearance = appearance9;
            this.ulTitle.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold);
            this.ulTitle.Location = new Point(0x103, 3);
            this.ulTitle.Name = "ulTitle";
            this.ulTitle.Size = new Size(0x12e, 0x24);
            this.ulTitle.TabIndex = 0;
            this.ulTitle.Text = "DANH SÁCH DỮ LIỆU TỪ CSDL BHXH SỞ NỘI VỤ";
            appearance10.BackColor = Color.FromArgb(0xf7, 0x94, 30);
            appearance10.FontData.BoldAsString = "True";
            this.ultraTabHN.ActiveTabAppearance = appearance10;
            this.ultraTabHN.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabHN.Controls.Add(this.ultraTabPageControl1);
            this.ultraTabHN.Controls.Add(this.ultraTabPageControl2);
            this.ultraTabHN.Dock = DockStyle.Fill;
            this.ultraTabHN.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ultraTabHN.Location = new Point(0, 0);
            this.ultraTabHN.Name = "ultraTabHN";
            this.ultraTabHN.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTabHN.Size = new Size(0x402, 0x204);
            this.ultraTabHN.TabIndex = 0;
            this.ultraTabHN.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.LeftTop;
            tab.TabPage = this.ultraTabPageControl1;
            tab.Text = "Cập nhật từ File";
            tab2.TabPage = this.ultraTabPageControl2;
            tab2.Text = "Cập nhật từ CSDL sở Nội Vụ";
            this.ultraTabHN.Tabs.AddRange(new UltraTab[] { tab, tab2 });
            this.ultraTabHN.TextOrientation = Infragistics.Win.UltraWinTabs.TextOrientation.Horizontal;
            this.ultraTabSharedControlsPage1.Location = new Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new Size(0x381, 0x200);
            appearance5.ForeColor = Color.Red;
            appearance5.TextHAlignAsString = "Left";
            appearance5.TextVAlignAsString = "Middle";
            this.lblthongbao.Appearance = appearance5;
            this.lblthongbao.Font = new Font("Microsoft Sans Serif", 9f);
            this.lblthongbao.Location = new Point(0x26, 0x26);
            this.lblthongbao.Name = "lblthongbao";
            this.lblthongbao.Size = new Size(0x160, 0x15);
            this.lblthongbao.TabIndex = 9;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x402, 0x204);
            base.Controls.Add(this.ultraTabHN);
            base.Icon = (Icon)manager.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FrmHoSoSinhVien";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Nhập thông tin hồ sơ công nhân từ file thu nhạp BHXH tỉnh";
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            ((ISupportInitialize)this.uG_DinhKem).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            this.ultraTabPageControl2.ResumeLayout(false);
            ((ISupportInitialize)this.ugDanhSach).EndInit();
            this.upInfo.ClientArea.ResumeLayout(false);
            this.upInfo.ClientArea.PerformLayout();
            this.upInfo.ResumeLayout(false);
            ((ISupportInitialize)this.ucGioiTinh).EndInit();
            ((ISupportInitialize)this.txtHoTen).EndInit();
            this.upTop.ClientArea.ResumeLayout(false);
            this.upTop.ResumeLayout(false);
            ((ISupportInitialize)this.ultraTabHN).EndInit();
            this.ultraTabHN.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
