/*
 * A search form that looks up insurance records on a remote service and copies a chosen one into
 * the company's local personnel records. The user enters a name, picks a sex and types a birth
 * date, and the search button sends them as one pipe-joined request through the shared client. XML
 * rows from the reply are converted from TCVN3 to Unicode and loaded into a fresh grid table. The
 * grid's button column then builds a new personnel record from the active row. That record is
 * saved through the personnel service unless its social insurance number is already stored, and
 * the save only happens when at least one department exists.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using drabetro.Common.Template;
using Converter = sdesr.ServiceConfig.Converter;

namespace vBHXH.FrmNhanSu.NhanSu
{
    public class frmTimKiemTTNS_HUE : vBHXH.Frm.FGiaoDienMau
    {
        /// <summary>
        /// Both services come from the IoC container in Resolve, which the constructor calls before
        /// any click handler can use them.
        /// </summary>
        nhibernateCor.IService.Ins_hosonhansuService ins_hosonsSer;
        nhibernateCor.IService.Ins_phongbanService ins_phongbanSer;

        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraPanel upDetails;
        private Infragistics.Win.Misc.UltraPanel upInfo;
        private Infragistics.Win.Misc.UltraPanel upTop;
        private Infragistics.Win.Misc.UltraButton btnTraCuu;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtHoTen;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ulTitle;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.UltraWinGrid.UltraCombo ucGioiTinh;
        private Infragistics.Win.UltraWinGrid.UltraGrid uGDanhSach;
        private System.Windows.Forms.MaskedTextBox maskedTextBox1;

        /// <summary>
        /// InitializeComponent must run first so the controls exist; setting DataSource to an empty
        /// table then raises InitializeLayout, which styles the grid's columns by key before any
        /// search.
        /// </summary>
        public frmTimKiemTTNS_HUE()
        {
            InitializeComponent();
            Resolve();
            getComboSex();
            uGDanhSach.InitializeLayout += uGDanhSach_InitializeLayout;
            this.uGDanhSach.DataSource = this.getTable();
            this.maskedTextBox1.Height = 24;
        }

        /// <summary>
        /// Resolves the personnel and department services used by the cell-button handler.
        /// </summary>
        private void Resolve()
        {
            ins_hosonsSer = nhibernateHlp.IoC.Resolve<nhibernateCor.IService.Ins_hosonhansuService>();
            ins_phongbanSer = nhibernateHlp.IoC.Resolve<nhibernateCor.IService.Ins_phongbanService>();
        }

        /// <summary>
        /// Builds the request from the three inputs, calls the remote process and turns its result
        /// array into grid rows. It may instead show a not-found message, or report any exception
        /// through FormatProcess.
        /// </summary>
        private void btnTraCuu_Click(object sender, EventArgs e)
        {
            try
            {
                // The name is sent in TCVN3 encoding; the text fields of returned rows are
                // converted back to Unicode below.
                string hoten = Converter.Unicode2TCVN3(this.txtHoTen.Text.Trim());
                string gioitinh = (this.ucGioiTinh.SelectedRow.ListObject as sdenum.UnitShortModel).ValueString;
                // Any selection other than "Nam" is sent as "0", so "Nam" gives "1" and every
                // other value gives "0".
                if (gioitinh.Equals("Nam"))
                {
                    gioitinh = "1";
                }
                else
                {
                    gioitinh = "0";
                }
                string ngaysinh = this.maskedTextBox1.Text.ToString().Trim();
                vBHXH.ServiceReference.ServicesClient client = Frm.FormMainXp.Client;
                object[] ketqua = null;
                // The request is name|sex|birth text|city id, for example "<TCVN3 name>|1|<birth
                // text>|<city id>"; the city id comes from the logged-in company.
                string ma = hoten + "|" + gioitinh + "|" + ngaysinh + "|" + vBHXH.Frm.DangNhap.ThongTinCongTy.ThanhPhoId;
                byte[] baTokentData = new byte[0];

                vBHXH.Utils.log2File.WriteLog("Bat dau call api..tracuuhs", null);

                client.Process("KT.9.1", vBHXH.Frm.DangNhap.TenTaiKhoan, vBHXH.Frm.DangNhap.MatKhau, "CLIENT_PUBLIC_KEY_PLACEHOLDER", "APP_SECRET_PLACEHOLDER", ma, baTokentData, ref ketqua);
                // A null result ends the search silently and leaves the grid showing its previous
                // rows.
                if (ketqua == null) return;
                vBHXH.Utils.log2File.WriteLog("Da call api..tracuuhs.tra lai ketqua", null);
                foreach (var a in ketqua)
                {
                    // Only result entries whose text contains MA_LOI are examined; the first
                    // ;-separated field then picks the branch.
                    if (a.ToString().IndexOf("MA_LOI") != -1)
                    {
                        string[] strs = a.ToString().Split(';');
                        if (strs[0] == "MA_LOI")
                        {
                            // A fresh empty table clears any earlier results before the not-found
                            // message.
                            var table = this.getTable();
                            this.uGDanhSach.DataSource = table;
                            ZMessageNotify.Ok("Không tìm thấy thông tin", "Thông báo");
                        }
                        else if (strs[0] == "KET_QUA")
                        {
                            if (strs[1] != null)
                            {
                                // Each ROW element becomes one TempEmp. String casts give null for
                                // missing child elements, but the int cast of gioitinh throws when
                                // that element is missing, which the catch below reports.
                                XDocument xDocument = System.Xml.Linq.XDocument.Parse(strs[1]);
                                // The reply's sex code is flipped here: 0 becomes 1 and anything
                                // else becomes 0, so a reply value of 1 is stored as 0 and shown
                                // as "Nam" further down.
                                var list = (from m in xDocument.Root.Elements("ROW")
                                            select new TempEmp
                                            {
                                                soBHXH = (string)m.Element("MA_SO_BHXH"),
                                                maDV = (string)m.Element("MA_DVIQLY"),
                                                soKCB = (string)m.Element("MA_THE_BHYT"),
                                                ho = Converter.TCVN3ToUnicode((string)m.Element("ho")),
                                                ten = Converter.TCVN3ToUnicode((string)m.Element("ten")),
                                                ngaysinh = (string)m.Element("ngaysinh"),
                                                gioitinh = ((int)m.Element("gioitinh") == 0) ? 1 : 0,
                                                socmnd = (string)m.Element("CMND"),
                                                diachi = Converter.TCVN3ToUnicode((string)m.Element("DiaChi")),
                                                ngaybdbhytcu = (string)m.Element("NGAY_BD_THBHYT"),
                                                ngayktbhytcu = (string)m.Element("NGAY_KT_THBHYT"),
                                                tendvi = Converter.TCVN3ToUnicode((string)m.Element("TEN_DVIQLY")),
                                                tentatdvi = Converter.TCVN3ToUnicode((string)m.Element("TEN_TAT_DVIQLY"))
                                            }).ToList<TempEmp>();
                                // An empty ROW list shows the message but leaves the previous grid
                                // contents in place.
                                if (list.Count > 0)
                                {
                                    var table = this.getTable();
                                    // STT numbers rows from 1 in reply order.
                                    int i = 1;
                                    foreach (var item in list)
                                    {
                                        var row = table.NewRow();
                                        row["STT"] = i;
                                        row["ho"] = item.ho;
                                        row["ten"] = item.ten;
                                        row["hoten"] = item.ho + " " + item.ten;
                                        row["ngaysinh"] = item.ngaysinh;
                                        // Continuing the trace: item 0 shows "Nam" and item 1
                                        // shows "Nữ". The click handler relies on exactly these
                                        // two strings.
                                        row["gioitinh"] = (item.gioitinh == 0) ? "Nam" : "Nữ";
                                        row["CMND"] = item.socmnd;
                                        row["ma_dv"] = item.maDV;
                                        row["ten_dv"] = item.tendvi;
                                        row["tentat_dv"] = item.tentatdvi;
                                        row["ngaybdbhytcu"] = item.ngaybdbhytcu;
                                        row["ngayktbhytcu"] = item.ngayktbhytcu;
                                        row["MA_SO_BHXH"] = item.soBHXH;
                                        row["MA_THE_BHYT"] = item.soKCB;
                                        row["DiaChi"] = item.diachi;
                                        // Caption text for the button cell whose click imports
                                        // this row.
                                        row["ketqua"] = "Chọn";
                                        i++;
                                        table.Rows.Add(row);
                                    }
                                    // Replacing the DataSource re-raises InitializeLayout, so
                                    // column styles and widths are applied again to the new table.
                                    this.uGDanhSach.DataSource = table;
                                }
                                else
                                {
                                    ZMessageNotify.Ok("Không tìm thấy thông tin", "Thông báo");
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Service failures, XML parse errors and bad splits all end here, so the grid
                // keeps whatever it showed before.
                vBHXH.Utils.FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Fills the sex combo from the GioiTinh enum and activates its first row, so a value is
        /// selected before the first search.
        /// </summary>
        private void getComboSex()
        {
            vBHXH.Base.CaseClass.GetEnum<sdenum.GioiTinh>(this.ucGioiTinh);
            this.ucGioiTinh.ActiveRow = this.ucGioiTinh.Rows[0];
        }

        /// <summary>
        /// Builds a new 16-column table each call. Its column keys must match the ones used in
        /// InitializeLayout, the search loop and the click handler, or those lookups fail.
        /// </summary>
        private DataTable getTable()
        {
            var dt = new DataTable();
            var dc = dt.Columns.Add("STT", typeof(int));
            dc.Caption = "STT";
            dc = dt.Columns.Add("ho", typeof(string));
            dc.Caption = "Họ";
            dc = dt.Columns.Add("ten", typeof(string));
            dc.Caption = "Tên";
            dc = dt.Columns.Add("hoten", typeof(string));
            dc.Caption = "Họ và tên";
            dc = dt.Columns.Add("ngaysinh", typeof(string));
            dc.Caption = "Ngày sinh";
            dc = dt.Columns.Add("gioitinh", typeof(string));
            dc.Caption = "Giới tính";
            dc = dt.Columns.Add("CMND", typeof(string));
            dc.Caption = "Số CMND";
            dc = dt.Columns.Add("DiaChi", typeof(string));
            dc.Caption = "Địa chỉ";
            dc = dt.Columns.Add("ma_dv", typeof(string));
            dc.Caption = "Mã đơn vị";
            dc = dt.Columns.Add("ten_dv", typeof(string));
            dc.Caption = "Tên đơn vị";
            dc = dt.Columns.Add("tentat_dv", typeof(string));
            dc.Caption = "Tên đơn vị viết tắt";
            dc = dt.Columns.Add("MA_SO_BHXH", typeof(string));
            dc.Caption = "Số sổ BHXH";
            dc = dt.Columns.Add("MA_THE_BHYT", typeof(string));
            dc.Caption = "Số thẻ BHYT";
            dc = dt.Columns.Add("ngaybdbhytcu", typeof(string));
            dc.Caption = "Ngày bắt đầu bhyt cũ";
            dc = dt.Columns.Add("ngayktbhytcu", typeof(string));
            dc.Caption = "Ngày kết thúc bhyt cũ";
            dc = dt.Columns.Add("ketqua", typeof(string));
            dc.Caption = "Chọn";
            return dt;
        }

        /// <summary>
        /// Sets the ketqua column as a button and the three date columns as date style. It also
        /// fixes widths, makes every column read-only and centers header and cell text for band 0.
        /// </summary>
        private void uGDanhSach_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            var band = e.Layout.Bands[0];
            band.Columns["ketqua"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            band.Columns["ngaysinh"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Date;
            band.Columns["ngaybdbhytcu"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Date;
            band.Columns["ngayktbhytcu"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Date;
            band.Columns["ho"].Width = 150;
            band.Columns["ten"].Width = 100;
            band.Columns["hoten"].Width = 250;
            band.Columns["ngaysinh"].Width = 120;
            band.Columns["gioitinh"].Width = 50;
            band.Columns["CMND"].Width = 100;
            band.Columns["ma_dv"].Width = 100;
            band.Columns["DiaChi"].Width = 200;
            band.Columns["ten_dv"].Width = 200;
            band.Columns["tentat_dv"].Width = 200;
            band.Columns["ngaybdbhytcu"].Width = 100;
            band.Columns["ngayktbhytcu"].Width = 100;
            band.Columns["MA_SO_BHXH"].Width = 100;
            band.Columns["MA_THE_BHYT"].Width = 100;
            band.Columns["ketqua"].Width = 100;
            // The separate name parts stay in the data, but only the combined hoten column is
            // visible.
            band.Columns["ho"].Hidden = true;
            band.Columns["ten"].Hidden = true;
            this.uGDanhSach.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFree;
            this.uGDanhSach.DisplayLayout.Override.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
            band.Override.HeaderAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
            band.Override.HeaderPlacement = Infragistics.Win.UltraWinGrid.HeaderPlacement.FixedOnTop;
            this.uGDanhSach.DisplayLayout.Bands[0].Override.HeaderAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            this.uGDanhSach.DisplayLayout.Bands[0].Override.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            var columns = band.Columns.GetEnumerator();
            while (columns.MoveNext())
            {
                Infragistics.Win.UltraWinGrid.UltraGridColumn column = columns.Current;
                column.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            }
        }

        /// <summary>
        /// Handles the ketqua button: it checks that a department exists and that the row's social
        /// insurance number is not already stored, then adds a new personnel record.
        /// </summary>
        private void uGDanhSach_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            try
            {
                if (e.Cell.Column.Key == "ketqua")
                {
                    // Personnel records are loaded by ThongTinCongTy.ID and departments by
                    // IDCongTy, so both must refer to the logged-in company.
                    var listhsnv = ins_hosonsSer.Get_Alls(vBHXH.Frm.DangNhap.ThongTinCongTy.ID);
                    var phongbans = ins_phongbanSer.Get_All(vBHXH.Frm.DangNhap.IDCongTy);
                    bool kq = false;
                    if (phongbans == null || phongbans.Count == 0)
                        ZMessageNotify.OkError("Vui lòng tạo phòng ban trước", "Lỗi");
                    else
                    {
                        // Values are read from the grid's ActiveRow, not from e.Cell's row.
                        var row = this.uGDanhSach.ActiveRow;
                        if (listhsnv != null && listhsnv.Count > 0)
                        {
                            foreach (var item in listhsnv)
                            {
                                // Duplicates are found by exact string equality of the social
                                // insurance number; the loop stops at the first match.
                                if (row.Cells["MA_SO_BHXH"].Value.ToString().Equals(item.SoSoBHXH))
                                {
                                    MessageBox.Show("Nhân viên đã tồn tại");
                                    kq = true;
                                    break;
                                }
                            }
                        }
                        if (!kq)
                        {
                            // The new record is always assigned to the first department returned,
                            // which exists because the empty case was handled above.
                            var phongban = phongbans.FirstOrDefault();
                            nhibernateCor.Domain.ns_hosonhansu hoso = new nhibernateCor.Domain.ns_hosonhansu();
                            hoso.HovaTen = row.Cells["hoten"].Value.ToString();
                            // Local records use 0 for "Nam" and 1 otherwise, the reverse of the
                            // "1" for "Nam" sent in the search request.
                            hoso.GioiTinh = row.Cells["gioitinh"].Value.ToString() == "Nam" ? 0 : 1;
                            hoso.NgaySinh = row.Cells["ngaysinh"].Value.ToString();
                            hoso.CMT = row.Cells["CMND"].Value.ToString();
                            hoso.DiaChi = row.Cells["DiaChi"].Value.ToString();
                            hoso.SoSoBHXH = row.Cells["MA_SO_BHXH"].Value.ToString();
                            hoso.SoTheBHYT = row.Cells["MA_THE_BHYT"].Value.ToString();
                            hoso.MaPhongBan = phongban.Ma;
                            // Each added record gets a new GUID string as its Ma, so repeated adds
                            // never collide on that key.
                            hoso.Ma = Guid.NewGuid().ToString();
                            hoso.CongTyId = vBHXH.Frm.DangNhap.ThongTinCongTy.ID;
                            if (ins_hosonsSer.AddNew(hoso))
                            {
                                // The flag is cleared after a successful add; it is only set in
                                // memory here and is not saved to disk.
                                vBHXH.Properties.Settings.Default.isSyncHSNS = false;
                                ZMessageNotify.Ok("Thêm thành công", "Thông báo");
                            }
                            else
                            {
                                ZMessageNotify.OkError("Thêm thất bại", "Lỗi");
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                vBHXH.Utils.FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Disposes designer components, then lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Stacks three panels inside the base fill panel: a title strip at the top, the search
        /// inputs below it and the grid filling the rest. It also wires the search Click event and
        /// the grid's InitializeLayout and ClickCellButton events.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            this.upTop = new Infragistics.Win.Misc.UltraPanel();
            this.ulTitle = new Infragistics.Win.Misc.UltraLabel();
            this.upInfo = new Infragistics.Win.Misc.UltraPanel();
            this.maskedTextBox1 = new System.Windows.Forms.MaskedTextBox();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ucGioiTinh = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.btnTraCuu = new Infragistics.Win.Misc.UltraButton();
            this.txtHoTen = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.upDetails = new Infragistics.Win.Misc.UltraPanel();
            this.uGDanhSach = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.FGiaoDienMau_Fill_Panel.ClientArea.SuspendLayout();
            this.FGiaoDienMau_Fill_Panel.SuspendLayout();
            this.upTop.ClientArea.SuspendLayout();
            this.upTop.SuspendLayout();
            this.upInfo.ClientArea.SuspendLayout();
            this.upInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucGioiTinh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHoTen)).BeginInit();
            this.upDetails.ClientArea.SuspendLayout();
            this.upDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uGDanhSach)).BeginInit();
            this.SuspendLayout();
            // 
            // FGiaoDienMau_Fill_Panel
            // 
            this.FGiaoDienMau_Fill_Panel.ClientArea.Controls.Add(this.upDetails);
            this.FGiaoDienMau_Fill_Panel.ClientArea.Controls.Add(this.upInfo);
            this.FGiaoDienMau_Fill_Panel.ClientArea.Controls.Add(this.upTop);
            this.FGiaoDienMau_Fill_Panel.Margin = new System.Windows.Forms.Padding(5);
            this.FGiaoDienMau_Fill_Panel.Size = new System.Drawing.Size(1577, 567);
            // 
            // upTop
            // 
            this.upTop.ClientArea.Controls.Add(this.ulTitle);
            this.upTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.upTop.Location = new System.Drawing.Point(0, 0);
            this.upTop.Margin = new System.Windows.Forms.Padding(4);
            this.upTop.Name = "upTop";
            this.upTop.Size = new System.Drawing.Size(1577, 52);
            this.upTop.TabIndex = 0;
            // 
            // ulTitle
            // 
            appearance1.TextHAlignAsString = "Default";
            appearance1.TextVAlignAsString = "Default";
            this.ulTitle.Appearance = appearance1;
            this.ulTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.ulTitle.Location = new System.Drawing.Point(607, 4);
            this.ulTitle.Margin = new System.Windows.Forms.Padding(4);
            this.ulTitle.Name = "ulTitle";
            this.ulTitle.Size = new System.Drawing.Size(403, 44);
            this.ulTitle.TabIndex = 0;
            this.ulTitle.Text = "";
            // 
            // upInfo
            // 
            this.upInfo.ClientArea.Controls.Add(this.maskedTextBox1);
            this.upInfo.ClientArea.Controls.Add(this.ultraLabel4);
            this.upInfo.ClientArea.Controls.Add(this.ucGioiTinh);
            this.upInfo.ClientArea.Controls.Add(this.btnTraCuu);
            this.upInfo.ClientArea.Controls.Add(this.txtHoTen);
            this.upInfo.ClientArea.Controls.Add(this.ultraLabel2);
            this.upInfo.ClientArea.Controls.Add(this.ultraLabel1);
            this.upInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.upInfo.Location = new System.Drawing.Point(0, 52);
            this.upInfo.Margin = new System.Windows.Forms.Padding(4);
            this.upInfo.Name = "upInfo";
            this.upInfo.Size = new System.Drawing.Size(1577, 75);
            this.upInfo.TabIndex = 1;
            // 
            // maskedTextBox1
            // 
            this.maskedTextBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedTextBox1.Location = new System.Drawing.Point(760, 16);
            this.maskedTextBox1.Margin = new System.Windows.Forms.Padding(4);
            this.maskedTextBox1.Mask = "";
            this.maskedTextBox1.Name = "maskedTextBox1";
            this.maskedTextBox1.RejectInputOnFirstFailure = true;
            this.maskedTextBox1.Size = new System.Drawing.Size(73, 26);
            this.maskedTextBox1.TabIndex = 1;
            this.maskedTextBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // ultraLabel4
            // 
            appearance2.TextHAlignAsString = "Default";
            appearance2.TextVAlignAsString = "Default";
            this.ultraLabel4.Appearance = appearance2;
            this.ultraLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.ultraLabel4.Location = new System.Drawing.Point(929, 15);
            this.ultraLabel4.Margin = new System.Windows.Forms.Padding(4);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(128, 30);
            this.ultraLabel4.TabIndex = 8;
            this.ultraLabel4.Text = "";
            // 
            // ucGioiTinh
            // 
            appearance3.BackColor = System.Drawing.Color.White;
            this.ucGioiTinh.Appearance = appearance3;
            this.ucGioiTinh.AutoSize = false;
            this.ucGioiTinh.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.ucGioiTinh.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucGioiTinh.Location = new System.Drawing.Point(1065, 16);
            this.ucGioiTinh.Margin = new System.Windows.Forms.Padding(4);
            this.ucGioiTinh.Name = "ucGioiTinh";
            this.ucGioiTinh.Size = new System.Drawing.Size(156, 27);
            this.ucGioiTinh.TabIndex = 2;
            // 
            // btnTraCuu
            // 
            this.btnTraCuu.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTraCuu.Location = new System.Drawing.Point(1329, 16);
            this.btnTraCuu.Margin = new System.Windows.Forms.Padding(4);
            this.btnTraCuu.Name = "btnTraCuu";
            this.btnTraCuu.Size = new System.Drawing.Size(100, 30);
            this.btnTraCuu.TabIndex = 3;
            this.btnTraCuu.Text = "";
            this.btnTraCuu.Click += new System.EventHandler(this.btnTraCuu_Click);
            // 
            // txtHoTen
            // 
            this.txtHoTen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHoTen.Location = new System.Drawing.Point(129, 14);
            this.txtHoTen.Margin = new System.Windows.Forms.Padding(4);
            this.txtHoTen.Name = "txtHoTen";
            this.txtHoTen.Size = new System.Drawing.Size(400, 28);
            this.txtHoTen.TabIndex = 0;
            // 
            // ultraLabel2
            // 
            appearance4.TextHAlignAsString = "Default";
            appearance4.TextVAlignAsString = "Default";
            this.ultraLabel2.Appearance = appearance4;
            this.ultraLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.ultraLabel2.Location = new System.Drawing.Point(607, 12);
            this.ultraLabel2.Margin = new System.Windows.Forms.Padding(4);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(133, 30);
            this.ultraLabel2.TabIndex = 1;
            this.ultraLabel2.Text = "";
            // 
            // ultraLabel1
            // 
            appearance5.TextHAlignAsString = "Default";
            appearance5.TextVAlignAsString = "Default";
            this.ultraLabel1.Appearance = appearance5;
            this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.ultraLabel1.Location = new System.Drawing.Point(16, 16);
            this.ultraLabel1.Margin = new System.Windows.Forms.Padding(4);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(105, 28);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "";
            // 
            // upDetails
            // 
            this.upDetails.ClientArea.Controls.Add(this.uGDanhSach);
            this.upDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.upDetails.Location = new System.Drawing.Point(0, 127);
            this.upDetails.Margin = new System.Windows.Forms.Padding(4);
            this.upDetails.Name = "upDetails";
            this.upDetails.Size = new System.Drawing.Size(1577, 440);
            this.upDetails.TabIndex = 2;
            // 
            // uGDanhSach
            // 
            appearance6.BackColor = System.Drawing.SystemColors.Window;
            appearance6.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.uGDanhSach.DisplayLayout.Appearance = appearance6;
            this.uGDanhSach.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.uGDanhSach.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.uGDanhSach.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance7.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance7.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance7.BorderColor = System.Drawing.SystemColors.Window;
            this.uGDanhSach.DisplayLayout.GroupByBox.Appearance = appearance7;
            appearance8.ForeColor = System.Drawing.SystemColors.GrayText;
            this.uGDanhSach.DisplayLayout.GroupByBox.BandLabelAppearance = appearance8;
            this.uGDanhSach.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance9.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance9.BackColor2 = System.Drawing.SystemColors.Control;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.ForeColor = System.Drawing.SystemColors.GrayText;
            this.uGDanhSach.DisplayLayout.GroupByBox.PromptAppearance = appearance9;
            this.uGDanhSach.DisplayLayout.MaxColScrollRegions = 1;
            this.uGDanhSach.DisplayLayout.MaxRowScrollRegions = 1;
            appearance10.BackColor = System.Drawing.SystemColors.Window;
            appearance10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uGDanhSach.DisplayLayout.Override.ActiveCellAppearance = appearance10;
            appearance11.BackColor = System.Drawing.SystemColors.Highlight;
            appearance11.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.uGDanhSach.DisplayLayout.Override.ActiveRowAppearance = appearance11;
            this.uGDanhSach.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.uGDanhSach.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance12.BackColor = System.Drawing.SystemColors.Window;
            this.uGDanhSach.DisplayLayout.Override.CardAreaAppearance = appearance12;
            appearance13.BorderColor = System.Drawing.Color.Silver;
            appearance13.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.uGDanhSach.DisplayLayout.Override.CellAppearance = appearance13;
            this.uGDanhSach.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.uGDanhSach.DisplayLayout.Override.CellPadding = 0;
            appearance14.BackColor = System.Drawing.SystemColors.Control;
            appearance14.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance14.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance14.BorderColor = System.Drawing.SystemColors.Window;
            this.uGDanhSach.DisplayLayout.Override.GroupByRowAppearance = appearance14;
            appearance15.TextHAlignAsString = "Default";
            this.uGDanhSach.DisplayLayout.Override.HeaderAppearance = appearance15;
            this.uGDanhSach.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.uGDanhSach.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance16.BackColor = System.Drawing.SystemColors.Window;
            appearance16.BorderColor = System.Drawing.Color.Silver;
            this.uGDanhSach.DisplayLayout.Override.RowAppearance = appearance16;
            this.uGDanhSach.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance17.BackColor = System.Drawing.SystemColors.ControlLight;
            this.uGDanhSach.DisplayLayout.Override.TemplateAddRowAppearance = appearance17;
            this.uGDanhSach.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.Both;
            this.uGDanhSach.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.uGDanhSach.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.uGDanhSach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uGDanhSach.Location = new System.Drawing.Point(0, 0);
            this.uGDanhSach.Margin = new System.Windows.Forms.Padding(4);
            this.uGDanhSach.Name = "uGDanhSach";
            this.uGDanhSach.Size = new System.Drawing.Size(1577, 440);
            this.uGDanhSach.TabIndex = 0;
            this.uGDanhSach.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.uGDanhSach_InitializeLayout);
            this.uGDanhSach.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.uGDanhSach_ClickCellButton);
            // 
            // frmTimKiemTTNS_HUE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1577, 567);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTimKiemTTNS_HUE";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "";
            this.FGiaoDienMau_Fill_Panel.ClientArea.ResumeLayout(false);
            this.FGiaoDienMau_Fill_Panel.ResumeLayout(false);
            this.upTop.ClientArea.ResumeLayout(false);
            this.upTop.ResumeLayout(false);
            this.upInfo.ClientArea.ResumeLayout(false);
            this.upInfo.ClientArea.PerformLayout();
            this.upInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ucGioiTinh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHoTen)).EndInit();
            this.upDetails.ClientArea.ResumeLayout(false);
            this.upDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uGDanhSach)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
