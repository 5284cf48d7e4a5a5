/*
 * Shows and saves the checklist of component documents for one declaration, identified by IdRef,
 * in an Infragistics grid. LoadDataGridview binds a DataTable from GetAll_DanhSachThu, which uses
 * rows already saved for the declaration or, if none exist, a template list picked by the
 * declaration's type. Binding fires the InitializeLayout handler, which styles the grid, hides
 * quantity cells of unticked rows and refills LstDanhMucHs. Tick changes go out through the
 * TabHasData and CheckHoSo events, and Ghi_DanhSachHoSo writes every grid row back through the
 * list service.
 */
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using sdenum;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using vBHXH.Base;
using vBHXH.Utils;
using nhibernateHlp;
using nhibernateCor.IService;

namespace vBHXH.FrmUserControl
{
    public class _166_DanhSachHoSo : UserControl
    {
        readonly IhosoService _hosoSrv;
        readonly IdanhsachhosoService _danhsachhosoSrv;
        readonly Ihs_phieugiaonhanService _hsPhieugiaonhanSrv;
        /// <summary>
        /// Raised with a tick state and a row's _Name value, for each row after a load and for each
        /// tick edit handled by cellChange.
        /// </summary>
        public event CustomHandler CheckHoSo;
        /// <summary>
        /// Raised for every grid cell edit; the subscriber decides what to do, such as calling
        /// cellChange or NotChange.
        /// </summary>
        public event CustomHandlerCheckHasData TabHasData;
        /// <summary>
        /// Declaration key as text; "0" makes Load_FormDanhSach skip loading, and Ghi_DanhSachHoSo
        /// and Xoa_danhsachhoso use it as the owner key.
        /// </summary>
        public string IdRef { get; set; }
        public string Dot { get; set; }
        public string Thang { get; set; }
        public string Nam { get; set; }
        /// <summary>
        /// Rebuilt on each layout pass from rows whose _Name is set, giving each row's tick state
        /// under a shortened key.
        /// </summary>
        public List<TrangThaiHoSo> LstDanhMucHs = new List<TrangThaiHoSo>();
        string _idPhieuGiaoNhan = "";
        public bool ValidData { get; private set; }
        private readonly ValidateHighlight _validateHighlight;
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraLabel label3;
        private Panel panel1;
        private Panel panel3;
        private UltraGrid uG_DanhMucHS;
        private Infragistics.Win.Misc.UltraLabel label2;
        public delegate void CustomHandler(bool checkState, string DeclarationId);
        public delegate void CustomHandlerCheckHasData(CellEventArgs e);
        public _166_DanhSachHoSo()
        {
            components = null;
            InitializeComponent();
            _hosoSrv = IoC.Resolve<IhosoService>();
            _hsPhieugiaonhanSrv = IoC.Resolve<Ihs_phieugiaonhanService>();
            _danhsachhosoSrv = IoC.Resolve<IdanhsachhosoService>();
            _validateHighlight = new ValidateHighlight();
        }
        public void Enable_Gridview(bool b)
        {
            Enabled = b;
        }

        public void Load_FormDanhSach()
        {
            // Clears any validation highlight left from the previous record before the check for
            // an empty declaration, so that check cannot skip it.
            if (_validateHighlight != null)
                _validateHighlight.ClearHighlightLstControl();
            if (IdRef.Equals("0"))
                return;
            // Invoke runs the load on the grid's UI thread, so this method can also be reached
            // from a worker thread.
            uG_DanhMucHS.Invoke((MethodInvoker)delegate
            {
                LoadDataGridview(int.Parse(IdRef));
            });
        }

        //load thông tin checkbox check chọn hồ sơ
        public void LoadDataGridview(int idref)
        {
            try
            {
                // Emptied before rebinding because the layout handler that binding fires appends
                // to this list again.
                LstDanhMucHs.Clear();
                uG_DanhMucHS.DataSource = GetAll_DanhSachThu(idref);
                foreach (UltraGridRow row in uG_DanhMucHS.Rows)
                {
                    bool statuscheckbox = bool.Parse(row.Cells["TrangThaiChon"].Value.ToString());
                    string req = row.Cells["_Name"].Value.ToString();
                    // Reports every row's saved tick state so listeners can match their own state
                    // to the loaded data.
                    CheckHoSo(statuscheckbox, req);
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }

        }
        /// <summary>
        /// Column order matters: other methods read cells by index, with 1 as STT, 2 as Ten, 3 as
        /// TrangThaiChon, 4 as SoLuong and 5 as _Name.
        /// </summary>
        public DataTable GetTable()
        {
            DataTable table = new DataTable();
            var column = table.Columns.Add("ID", typeof(int));
            column.DefaultValue = 0;
            column = table.Columns.Add("STT", typeof(string));
            column.Caption = "STT";
            column = table.Columns.Add("Ten", typeof(string));
            column.Caption = "Danh mục thành phần";
            column = table.Columns.Add("TrangThaiChon", typeof(bool));
            column.Caption = "Có nộp";
            column = table.Columns.Add("SoLuong", typeof(string));
            column.Caption = "Loại văn bản";
            // thông tin danh mục hồ sơ
            table.Columns.Add("_Name", typeof(string));
            table.Columns.Add("LoaiHienThi", typeof(string));
            table.Columns.Add("Ten2", typeof(string));
            table.Columns.Add("BoSung1", typeof(string));
            return table;
        }
        public DataTable GetAll_DanhSachThu(int idref)
        {
            DataTable dt = GetTable();
            try
            {
                // Rows already saved for this declaration take precedence; the template branch
                // runs only when none exist.
                var listds = _danhsachhosoSrv.GetAll_HoSo_ByIDRef(idref);
                if (listds.Count > 0)
                {
                    foreach (danhsachhoso item in listds)
                    {
                        // The row with STT "B" supplies the heading: the phrase is removed and the
                        // first remaining character is uppercased. If nothing is left,
                        // Substring(1) throws, and the catch reports it and returns the rows added
                        // so far.
                        if (item.STT == "B")
                        {
                            string s = item.Ten.Replace("Hồ sơ điện tử", "");
                            char c = s.FirstOrDefault();
                            s = char.ToUpper(c) + s.Substring(1);
                            label3.Text = s;
                        }

                        // Saved rows keep their ID, so a later save updates them. BangDuLieu lands
                        // in the _Name column, which row lookups use as the row's key.
                        dt.Rows.Add(item.ID, item.STT, item.Ten, item.TrangThaiChon, item.SoLuong == 0 ? "0" : item.SoLuong.ToString(), item.BangDuLieu, item.LoaiHienThi, item.Ten2, item.BoSung1);
                    }
                }
                else
                {
                    // The declaration is looked up through the IdRef property rather than the
                    // idref argument, and its Loai selects the template set.
                    var kk = Base.CaseClass.IkykekhaiService.Getbykey(ConvertProcess.ConvertToInt(IdRef));
                    var loai = kk.Loai;
                    var lstHs = _hosoSrv.GetAll_TheoLoai(loai.ToString());
                    var date = Convert.ToInt64(DateTime.Now.ToString("yyyyMMdd"));
                    foreach (hoso item in lstHs)
                    {
                        if (item.STT == "B")
                        {
                            string s = item.Ten.Replace("Hồ sơ điện tử", "");
                            char c = s.FirstOrDefault();
                            s = char.ToUpper(c) + s.Substring(1);
                            label3.Text = s;
                        }
                        // Template rows get a null ID, which becomes the column default of 0, so
                        // Ghi_DanhSachHoSo inserts them instead of updating.
                        dt.Rows.Add(null, item.STT, item.Ten, item.TrangThaiChon, item.SoLuong, item.BangDuLieu, item.LoaiHienThi, null, null);
                    }
                }
            }
            catch (Exception e)
            {
                FormatProcess.ShowException(e);
            }
            return dt;
        }
        //Hàm validate dữ liệu trên danh mục hồ sơ
        public bool ValidateData()
        {
            return true;
        }
        public bool Ghi_DanhSachHoSo()
        {
            try
            {
                // One object is filled again for each row, and only the update branch sets its ID.
                danhsachhoso obj = new danhsachhoso();
                // Commits any edit still pending in the active cell, so the loop reads what the
                // user actually typed.
                uG_DanhMucHS.UpdateData();
                foreach (UltraGridRow row in uG_DanhMucHS.Rows)
                {
                    string ID = row.Cells["ID"].Value.ToString();
                    obj.IdRef = ConvertProcess.ToInt(IdRef);
                    obj.STT = row.Cells["STT"].Value.ToString();
                    obj.Ten = row.Cells["Ten"].Value.ToString();
                    obj.TrangThaiChon = bool.Parse(row.Cells["TrangThaiChon"].Value.ToString());
                    // An empty quantity is stored as 0. Key filtering plus MaxLength 9 keep the
                    // text at or below 999999999, which fits in an int.
                    obj.SoLuong= !string.IsNullOrEmpty(row.Cells["SoLuong"].Value.ToString())? int.Parse(row.Cells["SoLuong"].Value.ToString()):0;
                    obj.BangDuLieu = row.Cells[5].Value.ToString();
                    obj.LoaiVanBan = "uploadfile";
                    obj.LoaiHienThi = int.Parse(row.Cells["LoaiHienThi"].Value.ToString());
                    obj.Ten2 = row.Cells["Ten2"].Value.ToString();
                    obj.BoSung1 = row.Cells["BoSung1"].Value.ToString();
                    // A positive ID means the row exists. It is updated, and its sign and send
                    // state are reset, so edited content counts as unsigned and unsent.
                    if (ConvertProcess.IsNotNullOrEmpty(ID) && int.Parse(ID) > 0)
                    {
                        obj.ID = int.Parse(ID);
                        _danhsachhosoSrv.Update_danhsachhoso(obj);
                        _danhsachhosoSrv.Update_Sign(obj.ID, "", false, "");
                        _danhsachhosoSrv.Update_Send(obj.ID, false);
                    }
                    else
                    {
                        // The new ID is written back into the grid so a second save in the same
                        // session updates this row instead of adding it again.
                        row.Cells["ID"].Value = _danhsachhosoSrv.Add_danhsachhoso(obj);
                    }
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                // Rows written before the failure are not undone here; the caller only gets false.
                return false;
            }
            return true;
        }
        public void Xoa_danhsachhoso()
        {
            try
            {
                if (!(string.IsNullOrEmpty(IdRef)))
                {
                    // Removes both the document list and the delivery slip for the declaration,
                    // then reloads. With no saved rows, the reload shows the template list.
                    _danhsachhosoSrv.Delete_danhsachhoso(IdRef);
                    _hsPhieugiaonhanSrv.Delete_Phieugiaonhan(IdRef);
                    this.Invoke((Action)(() =>
                    {
                        Load_FormDanhSach();
                    }));
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        //Khi click vào một checkbox thì check luôn tương ứng tại các bộ hồ sở cùng loại
        public void SetCheckForCell(string req, bool status)
        {
               // Every row sharing the given _Name gets the new tick state, so linked items in
               // several document sets stay in step.
               var dt = (DataTable)uG_DanhMucHS.DataSource;
                    foreach (DataRow item in dt.AsEnumerable().Where(c => c["_Name"].Equals(req)))
                    {
                        item["TrangThaiChon"] = status;
                    }
                // Assigning the table again rebinds the grid so the new values and the layout
                // rules apply.
                uG_DanhMucHS.DataSource = dt;
        }

        private void uG_DanhSachHS_166_CellChange(object sender, CellEventArgs e)
        {
            TabHasData(e);
        }

        public void cellChange(CellEventArgs e)
        {
            // Handles only edits to column 3, the tick column.
            if (StringComparer.OrdinalIgnoreCase.Equals(e.Cell.Column.Index, 3))
            {
                  bool status = bool.Parse(e.Cell.Text);
                // The quantity cell shows only while its row is ticked, the same rule the layout
                // handler applies on load.
                e.Cell.Row.Cells[4].Hidden = !status;
                if (StringComparer.OrdinalIgnoreCase.Equals(e.Cell.Row.Index, 4))
                {

                    // For the row at index 4, ticking sets the quantity to "1" and unticking
                    // clears it.
                    e.Cell.Row.Cells[4].Value = bool.Parse(e.Cell.Text) ? "1" : "";
                }
                // CheckHoSo is raised only for rows with a _Name, passing that name in lower case.
                if (ConvertProcess.StrNotNullOrEmpty(e.Cell.Row.Cells["_Name"].Value.ToString().ToLower()))
                    CheckHoSo(status, e.Cell.Row.Cells["_Name"].Value.ToString().ToLower());
            }
        }

        public void NotChange(CellEventArgs e)
        {
            // A row whose _Name is "uploadfileSK" gets a mandatory-document warning; any other row
            // gets a message naming its Ten.
            if (e.Cell.Row.Cells["_Name"].Value.Equals(@"uploadfileSK"))
            {
                ZMessageNotify.OkWarning(@"Đây là hồ sơ bắt buộc.", @"Cảnh báo");
            }
            else ZMessageNotify.OkWarning(@"Bạn không thể tích chọn bỏ chọn hồ sơ 
                                             " + e.Cell.Row.Cells["Ten"].Value.ToString() +
                                          ".", @"Cảnh báo");
            // Sets the cell back to ticked after the warning, so this path always ends with the
            // document selected.
            e.Cell.Value = true;
        }

        private void uG_DanhSachHS_166_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                // SoLuong is made visible only if it exists; the column lookups further down do
                // not check first.
                if (((UltraGrid)sender).DisplayLayout.Bands[0].Columns.Exists("SoLuong"))
                    ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["SoLuong"].Hidden = false;
                if (((UltraGrid)sender).DisplayLayout.Bands[0].Columns.Exists("TrangThaiChon"))
                {
                    ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["TrangThaiChon"].MinWidth = 100;
                    ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["TrangThaiChon"].Width = 100;
                    ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["TrangThaiChon"].MaxWidth = 100;
                }
                e.Layout.Bands[0].Columns["BoSung1"].Hidden = true;
                e.Layout.Bands[0].Columns["Ten2"].Hidden = true;

                var band = e.Layout.Bands[0];
                band.Columns[1].CellAppearance.BackColor = System.Drawing.Color.LightCyan;
                band.Columns[1].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                band.Columns[4].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                band.Columns[4].MaxLength = 9;
                band.Override.HeaderAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                // The STT and name columns cannot be edited; only the tick and quantity columns
                // accept input.
                band.Columns[2].CellActivation = Activation.Disabled;
                band.Columns[1].CellActivation = Activation.Disabled;
                var layout = e.Layout;
                var overrideObj = layout.Override;
                overrideObj.RowSizing = RowSizing.AutoFree;
                overrideObj.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;

                BaseClass.FixGrid((UltraGrid)sender, false, false);
                uG_DanhMucHS.DisplayLayout.Override.ActiveCellAppearance.Reset();
                uG_DanhMucHS.DisplayLayout.Override.ActiveRowAppearance.Reset();
                // Resizing all columns to fit makes the widths below act as proportions: 20, 200,
                // 50 and 50 split the grid width in that ratio.
                uG_DanhMucHS.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[1].Width = 20;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[2].Width = 200;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[3].Width = 50;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[4].Width = 50;
                // Indexes the first row directly, so an empty table throws here and the catch
                // shows the error.
                uG_DanhMucHS.Rows[0].Cells[2].Activation = Activation.Disabled;

                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["ID"].Hidden = true;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["_Name"].Hidden = true;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["LoaiHienThi"].Hidden = true;
                for (int i = 0; i < uG_DanhMucHS.Rows.Count; i++)
                {
                    // Hides the quantity cell of every unticked row when the grid first displays.
                    uG_DanhMucHS.Rows[i].Cells[4].Hidden = !bool.Parse(uG_DanhMucHS.Rows[i].Cells[3].Value.ToString());
                    if (!string.IsNullOrEmpty(uG_DanhMucHS.Rows[i].Cells[5].Value.ToString()))
                    {
                        LstDanhMucHs.Add(new TrangThaiHoSo
                        {
                            TenHoSo = uG_DanhMucHS.Rows[i].Cells[5].Value.ToString(),
                            TrangThai = bool.Parse(uG_DanhMucHS.Rows[i].Cells[3].Value.ToString()),
                            Key = uG_DanhMucHS.Rows[i].Cells["_Name"].Value.ToString().Replace("edit", "").Replace("QT_KTCT", "").Replace("uploadfile", "").ToUpper()
                        });
                    }
                    // LoaiHienThi "0" marks a group heading. It is disabled, bold and shaded, and
                    // every cell from column 3 onward is hidden, so it has no tick or quantity.
                    if (uG_DanhMucHS.Rows[i].Cells["LoaiHienThi"].Text == "0")
                    {
                        uG_DanhMucHS.Rows[i].Activation = Activation.Disabled;
                        uG_DanhMucHS.Rows[i].Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                        uG_DanhMucHS.Rows[i].Appearance.BackColor = System.Drawing.Color.LightCyan;
                        for (int j = 3; j < uG_DanhMucHS.DisplayLayout.Bands[0].Columns.Count; j++)
                        {
                            uG_DanhMucHS.Rows[i].Cells[j].Hidden = true;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception);
            }
        }
        private void uG_DanhMucHS_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (uG_DanhMucHS.ActiveCell == null) return;
                // Column 4 holds the quantity. Blocking non-digits while letting control keys like
                // Backspace through keeps the later int.Parse from failing on letters.
                if (uG_DanhMucHS.ActiveCell.Column.Index == 4)
                {
                    if (!char.IsDigit(e.KeyChar) && (!char.IsControl(e.KeyChar)))
                        e.Handled = true; // ngăn chặn không cho nhập ki tự không phải là chữ số
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases designer-created components only on an explicit dispose, not during
            // finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a top panel holding the heading labels and a filling panel holding
        /// the grid. It also wires the grid's layout, cell-change and key-press handlers.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance gridAppearance = new Infragistics.Win.Appearance();
            label3 = new Infragistics.Win.Misc.UltraLabel();
            panel1 = new Panel();
            label2 = new Infragistics.Win.Misc.UltraLabel();
            panel3 = new Panel();
            uG_DanhMucHS = new UltraGrid();
            panel1.SuspendLayout();
            panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)uG_DanhMucHS).BeginInit();
            SuspendLayout();
            // label3
            label3.Dock = DockStyle.Top;
            label3.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label3.Location = new System.Drawing.Point(0, 0);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(974, 68);
            label3.TabIndex = 36;
            // panel1
            panel1.AutoScroll = true;
            panel1.AutoScrollMinSize = new System.Drawing.Size(700, 129);
            panel1.Controls.Add(label2);
            panel1.Controls.Add(label3);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(974, 130);
            panel1.TabIndex = 52;
            // label2
            label2.Anchor = AnchorStyles.None;
            label2.AutoSize = true;
            label2.BackColorInternal = System.Drawing.Color.Transparent;
            label2.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label2.Location = new System.Drawing.Point(210, 78);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(554, 42);
            label2.TabIndex = 41;
            // panel3
            panel3.Controls.Add(uG_DanhMucHS);
            panel3.Dock = DockStyle.Fill;
            panel3.Location = new System.Drawing.Point(0, 130);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(974, 411);
            panel3.TabIndex = 54;
            // uG_DanhMucHS
            uG_DanhMucHS.AllowDrop = true;
            gridAppearance.BackColor = System.Drawing.SystemColors.Control;
            gridAppearance.BorderColor = System.Drawing.SystemColors.ActiveCaption;
            uG_DanhMucHS.DisplayLayout.Appearance = gridAppearance;
            uG_DanhMucHS.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            uG_DanhMucHS.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            uG_DanhMucHS.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            uG_DanhMucHS.Dock = DockStyle.Fill;
            uG_DanhMucHS.Location = new System.Drawing.Point(0, 0);
            uG_DanhMucHS.Name = "uG_DanhMucHS";
            uG_DanhMucHS.Size = new System.Drawing.Size(974, 411);
            uG_DanhMucHS.TabIndex = 48;
            uG_DanhMucHS.InitializeLayout += new InitializeLayoutEventHandler(uG_DanhSachHS_166_InitializeLayout);
            uG_DanhMucHS.CellChange += new CellEventHandler(uG_DanhSachHS_166_CellChange);
            uG_DanhMucHS.KeyPress += new KeyPressEventHandler(uG_DanhMucHS_KeyPress);
            // _166_DanhSachHoSo
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoScroll = true;
            Controls.Add(panel3);
            Controls.Add(panel1);
            Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Name = "_166_DanhSachHoSo";
            Size = new System.Drawing.Size(974, 541);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)uG_DanhMucHS).EndInit();
            ResumeLayout(false);
        }
    }
}
