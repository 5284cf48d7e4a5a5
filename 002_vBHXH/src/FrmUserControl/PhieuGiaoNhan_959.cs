/*
 * Shows a single-row grid for a handover slip tied to the inherited IdRef. Its four text fields,
 * Loai1 to Loai4, are loaded from and saved to a service keyed by that id. The constructor
 * resolves services from the IoC container, wires grid events and binds an empty table from
 * GetTable. LoadData then calls LoadDetail, which rebuilds that table from the stored records.
 * AfterCellUpdate sets the IsUpdated flag on edited rows, ValidateData combines the shared
 * highlight check with an emptiness scan, and SaveDetail sends the first grid row to the service
 * as one record.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using qualaza;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.Utils;

using nhibernateCor.IService;
using nhibernateCor.Domain;
using static vBHXH.Frm.DangNhap;
using System.Linq;

namespace vBHXH.FrmUserControl
{
    public class PhieuGiaoNhan_959 : FunctionControlHasGrid
    {
        private readonly nhibernateCor.IService.Idm_tinhService _tinhSrv;
        private readonly nhibernateCor.IService.Ins_hosonhansuService _nsHosonhansuSrv;
        private readonly nhibernateCor.IService.IkykekhaiService _ikykekhaiService;
        private readonly nhibernateCor.IService.Ihs_PhieuGiaoNhan_959Service _pgn959Service;
        /// <summary>
        /// Staff records for the current company, filled by LocDuLieu; it stays null when the
        /// service returns null.
        /// </summary>
        private List<ns_hosonhansu> _nhansu;
        private PropertyDefault<hs_TK03TS_959_dt> mapName = new PropertyDefault<hs_TK03TS_959_dt>();
        private PropertyDefault<hs_BangKe_959_dt> _mapName = new PropertyDefault<hs_BangKe_959_dt>();
        private PropertyDefault<hs_PhieuGiaoNhan_959> _mapNamePGN = new PropertyDefault<hs_PhieuGiaoNhan_959>();
        private Dictionary<int, string> flagHoSoNS = new Dictionary<int, string>();
        private List<hs_BangKe_959_dt> listBackUp = new List<hs_BangKe_959_dt>();

        private IContainer components = null;
        private Panel panel1;
        private Infragistics.Win.Misc.UltraLabel label1;
        private Panel panel2;
        private UltraGrid uG_PhieuGiaoNhan_959;

        public string Loai { get; set; }
        public int Thang { get; set; }
        public int Nam { get; set; }

        public PhieuGiaoNhan_959()
        {
            InitializeComponent();
            _nsHosonhansuSrv = nhibernateHlp.IoC.Resolve<Ins_hosonhansuService>();
            _ikykekhaiService = nhibernateHlp.IoC.Resolve<IkykekhaiService>();
            _pgn959Service = nhibernateHlp.IoC.Resolve<Ihs_PhieuGiaoNhan_959Service>();
            
            uG_PhieuGiaoNhan_959.AfterCellUpdate += uG_BangKe_959_AfterCellUpdate;
            uG_PhieuGiaoNhan_959.InitializeRow += uG_BangKe_959_InitializeRow;
            uG_PhieuGiaoNhan_959.CellListSelect += uG_BangKe_959_CellListSelect;
            // Binding an empty table here gives the grid its columns before any record is loaded,
            // so InitializeLayout can look up ID and Loai1 to Loai4 by key.
            uG_PhieuGiaoNhan_959.DataSource = GetTable();
        }
 
        public void FileMau()
        {
            // Writes the embedded template into the FileMau folder under the application base
            // directory and then runs it. BaseDirectory normally ends with a separator, so plain
            // concatenation gives a valid folder path.
            FormatProcess.SaveAndRunFileEmbedded(
            "vBHXH.Resources.FileMau", 
            "Phieu_Giao_Nhan_HS_TC_TBH.doc", 
                              AppDomain.CurrentDomain.BaseDirectory + @"FileMau");
        }
        
        private void LocDuLieu()
        {
            try
            {
                // int.Parse throws when IdRef is not numeric; the catch below shows that error
                // instead of letting it escape.
                kykekhai fdItem = _ikykekhaiService.Getbykey(int.Parse(IdRef));
                var listAllNS = _nsHosonhansuSrv.Get_Alls(ThongTinCongTy.ID);
                if (listAllNS != null)
                    _nhansu = listAllNS.ToList();
                    if (fdItem != null)
                    {
                        int intXem = fdItem.Loai;
                    }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }
        private void Fill_All_Data(bool fill = true)
        {
        }
        /// <summary>
        /// The work is done in LoadDetail, which has its own catch; this outer catch only sees
        /// errors raised before it.
        /// </summary>
        protected override void LoadData()
        {
            try
            {
                
                LoadDetail();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }

        /// <summary>
        /// Column order matters: LoadDetail adds rows by position, and FocusElement addresses cells
        /// by index. ID has no type, so it defaults to string.
        /// </summary>
        public override DataTable GetTable()
        {
            DataTable dt = new DataTable();
            DataColumn dc = dt.Columns.Add("ID");
            dc.Caption = "ID";

            dc = dt.Columns.Add("Loai1", typeof(string));
            dc.Caption = "Phiếu báo tăng/giảm( phường/xã-tạm thời)";
            
            dc = dt.Columns.Add("Loai2", typeof(string));
            dc.Caption = "Phiếu báo tăng/giảm( sổ BHXH giấy)";

            dc = dt.Columns.Add("Loai3", typeof(string));
            dc.Caption = "PDNam( Phường/Xã)";

            dc = dt.Columns.Add("Loai4", typeof(string));
            dc.Caption = "PDNam_Phòng_Ban";

            dc = dt.Columns.Add("IsUpdated", typeof(bool));
            // New rows start as unedited; AfterCellUpdate switches this to true.
            dc.DefaultValue = false;
            return dt;
        }
        /// <summary>
        /// Returns true when no cell in the bound table holds text, and otherwise returns whether
        /// the shared highlight check found errors.
        /// </summary>
        public override bool ValidateData()
        {
            // Khởi tạo datatable và bind dữ liệu từ GRID
            DataTable dt = (DataTable)uG_PhieuGiaoNhan_959.DataSource;
            bool isHeightLight = false;
            if (InputValidate != null)
            {
                if (ValidateHighlight.UltraGridError(uG_PhieuGiaoNhan_959, InputValidate)) isHeightLight = true;
            }

            // IsUpdated always holds a bool, whose text "False" is not empty. So any existing row
            // counts as entered, and only a table with zero rows takes this early return.
            if (!KiemTraRong(dt))
                return true;

            return isHeightLight;
        }
        /// <summary>
        /// Kiểm tra lưới có ô nào đã nhập dữ liệu
        /// </summary>
        /// <returns></returns>
        public bool KiemTraRong(DataTable dt)
        {
            bool kiemtraRong = false;
            if (dt.Rows.Count >= 1)
            {
                // The break below leaves only the column loop, so later rows are still scanned,
                // but the result cannot go back to false.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    for (int j = 0; j < dt.Columns.Count; j++)
                    {
                        if (ConvertProcess.StrNotNullOrEmpty(dt.Rows[i][j].ToString()))
                        {
                            kiemtraRong = true;
                            break;
                        }
                    }
                }
            }
            return kiemtraRong;
        }

        protected override void LoadDetail()
        {
            try
            {
                IList<hs_PhieuGiaoNhan_959> listpgn959 = _pgn959Service.GetAll_hs_PhieuGiaoNhan_959_ByIDRef(int.Parse(IdRef));
                DataTable dtpgn959 = GetTable();
                if (listpgn959.Count > 0)
                {
                    foreach (var hs in listpgn959)
                    {
                        // Values follow GetTable's column order: ID, Loai1 to Loai4, then
                        // IsUpdated set to false so loaded rows start unedited.
                        dtpgn959.Rows.Add(
                            hs.ID,  
                            hs.Loai1,
                            hs.Loai2,
                            hs.Loai3,
                            hs.Loai4,
                            false);
                    }
                }
                
                // Replacing the data source drops any unsaved edits in the grid; when the service
                // returns no records, the grid shows the empty schema.
                uG_PhieuGiaoNhan_959.DataSource = dtpgn959;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }
        protected override bool SaveDetail()
        {
            try
            {
                List<hs_PhieuGiaoNhan_959> destpgn959 = new List<hs_PhieuGiaoNhan_959>();
                List<hs_PhieuGiaoNhan_959> deletepgn959 = new List<hs_PhieuGiaoNhan_959>();
                // One item is built from the first grid row only, since the loop breaks after one
                // pass. InitializeLayout caps the band at one row. DBNull.Value.ToString() returns
                // an empty string, so empty cells are saved as "".
                hs_PhieuGiaoNhan_959 item = new hs_PhieuGiaoNhan_959();
                foreach (UltraGridRow ultraRow in uG_PhieuGiaoNhan_959.Rows)
                {
                    item.Loai1 = (ultraRow.Cells["Loai1"].Value).ToString() ;
                    item.Loai2 = (ultraRow.Cells["Loai2"].Value).ToString() ;
                    item.Loai3 = (ultraRow.Cells["Loai3"].Value).ToString() ;
                    item.Loai4 = (ultraRow.Cells["Loai4"].Value).ToString();
                    item.IdRef = int.Parse(IdRef);
                    break;
                }
                // With no rows nothing is sent, yet the method still returns true.
                if (uG_PhieuGiaoNhan_959.Rows.Count > 0)
                    _pgn959Service.Add_or_Update_959(item);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Returns false only when the service call or the IdRef parse throws.
        /// </summary>
        protected override bool Delete()
        {
            bool kq = true;
            try
            {
                _pgn959Service.DeleteByIdRef(int.Parse(IdRef));                
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
                kq = false;
            }
            return kq;
        }
        /// <summary>
        /// Returns true even when an exception was caught and shown.
        /// </summary>
        protected override bool DeleteRow()
        {
            try
            {
                DeleteRowGrid(uG_PhieuGiaoNhan_959);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
            return true;
        }
        protected override bool InsertRow()
        {
            UltraGridRow row = uG_PhieuGiaoNhan_959.DisplayLayout.Bands[0].AddNew();
            row.Cells["SoDong"].Value = 0;
            Stt();
            return true;
        }
        protected void InsertRowDt()
        {
        }

        private void SaoChep(int IdRef, int IdRefSaoChep, bool khongXoa)
        {
        }
        public void ShowDialogSaoChep(string loai, int idref, nhibernateCor.Domain.kykekhai kyKeKhai)
        {
            FrmCopyData _frm = new FrmCopyData(loai, idref, kyKeKhai);
            // frm_Closed runs whenever the dialog closes, whatever DialogResult it returns, so
            // copy handling does not depend on the OK branch below.
            _frm.Closed += frm_Closed;
            if (_frm.ShowDialog() == DialogResult.OK)
            {
            }
            _frm.Dispose();
        }
        /// <summary>
        /// Mở form nạp dự liệu
        /// </summary>
        public void NapDuLIeu()
        {
            FrmReadExcel _frm = new FrmReadExcel("TK03_959_Nam", "");
            // The importer receives the grid's column schema from GetTable together with the
            // "SoDong" key column name.
            if (_frm.ShowDialog(GetTable().Columns, 2, new String[] { "SoDong" }) == DialogResult.OK)
            {
                try
                {
                    // The negated AddNew choice from the dialog is passed on to the inherited
                    // NapDuLieu along with the target grid.
                    NapDuLieu(_frm.Table, !_frm.AddNew, uG_PhieuGiaoNhan_959, "SoDong");

                    foreach (UltraGridRow ultraRow in uG_PhieuGiaoNhan_959.Rows)
                    {
                        LoadValueListToRow(ultraRow);
                    }
                    // Renumbers the grid after import, because imported rows may arrive in any
                    // order.
                    CapNhatStt(uG_PhieuGiaoNhan_959);
                }
                catch (Exception ex)
                {
                    FormatProcess.ShowException(ex, false);
                }
            }
            _frm.Dispose();
        }

        public override void FocusElement()
        {
            // Count() here is the LINQ extension over the rows collection.
            if (uG_PhieuGiaoNhan_959.Rows.Count() > 0)
            {
                // Cells[2] is the third bound column, Loai2 in GetTable's order; the grid then
                // enters edit mode on it.
                uG_PhieuGiaoNhan_959.Rows[0].Cells[2].Activate();
                uG_PhieuGiaoNhan_959.PerformAction(UltraGridAction.EnterEditMode);
            }
        }
        
        public void LoadComboBox()
        {
            try
            {
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }

        private void lblinkxuatdulieu_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            vBHXH.Utils.FormatProcess.ExportDataToExcel(uG_PhieuGiaoNhan_959, @"Form06hsTinh_NV_TBH", Infragistics.Documents.Excel.WorkbookFormat.Excel97To2003);
        }

        private void uG_BangKe_959_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            try
            {
                // When this handler is attached, bad input raises no error event and the cell
                // leaves edit mode.
                e.RaiseErrorEvent = false;
                e.StayInEditMode = false;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }
        private void uG_BangKe_959_AfterExitEditMode(object sender, EventArgs e)
        {
            try
            {
                
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }

        private void uG_BangKe_959_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            // Rows are deleted without the grid's own confirmation prompt.
            e.DisplayPromptMsg = false;
        }

        private void uG_BangKe_959_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                UltraGridBand band = e.Layout.Bands[0];
                band.Columns["ID"].Width = 200;
                band.Columns["Loai1"].Width = 200;

                FormatProcess.FormatTien(band.Columns["Loai1"]);
                FormatProcess.FormatTien(band.Columns["Loai2"]);
                FormatProcess.FormatTien(band.Columns["Loai3"]);
                FormatProcess.FormatTien(band.Columns["Loai4"]);
                    

                band.Override.HeaderAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                band.Override.HeaderAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                // Fixed headers keep the header row visible, and the button lets the user pin
                // columns.
                e.Layout.UseFixedHeaders = true;
                band.Override.FixedHeaderIndicator = FixedHeaderIndicator.Button;
                BaseClass.FixGrid((UltraGrid)sender, true);
                // Only one row is allowed, which matches SaveDetail reading just the first row.
                band.MaxRows = 1;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }
        private void uG_BangKe_959_InitializeRow(object sender, InitializeRowEventArgs e)
        {
        }
        private void frm_Closed(object sender, EventArgs e)
        {
            try
            {
                // The sender is the FrmCopyData dialog that ShowDialogSaoChep subscribed to.
                FrmCopyData _frm = (FrmCopyData)sender;

                if (!string.IsNullOrEmpty(_frm.IdrefSaoChep.ToString()) && !string.IsNullOrEmpty(_frm.khongXoa.ToString()))
                    SaoChep(_frm.IdRef, _frm.IdrefSaoChep, _frm.khongXoa);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }

        void uG_BangKe_959_AfterCellUpdate(object sender, CellEventArgs e)
        {
            try
            {
                // Changes to ID do not mark a row as edited.
                if (e.Cell != null && e.Cell.Column.Key != "ID")
                {
                    // For a new row the value is DBNull, whose text is empty, so the cast is
                    // skipped. Setting the flag raises AfterCellUpdate again for IsUpdated, but
                    // the value is then true, so it is not set a second time.
                    if ((!string.IsNullOrEmpty(e.Cell.Row.Cells["IsUpdated"].Value.ToString())) && (!(bool)e.Cell.Row.Cells["IsUpdated"].Value))
                        e.Cell.Row.Cells["IsUpdated"].Value = true;
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }

        void uG_BangKe_959_CellListSelect(object sender, CellEventArgs e)
        {
            if (e.Cell != null && ConvertProcess.GetValueColumnList(e.Cell) != null)
            {

            }
        }
        private void LoadValueListToRow(UltraGridRow ultraRow)
        {
        }
        private void label2_Click(object sender, EventArgs e)
        {

        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so only the base class disposes
            // the child controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a 68-pixel title panel docked at the top and a fill panel that holds the grid.
        /// Only InitializeLayout is wired here; the other grid events are attached in the
        /// constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.label1 = new Infragistics.Win.Misc.UltraLabel();
            this.panel2 = new Panel();
            this.uG_PhieuGiaoNhan_959 = new UltraGrid();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((ISupportInitialize)(this.uG_PhieuGiaoNhan_959)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(864, 68);
            this.panel1.TabIndex = 22;
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.None;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("TitleFont", 16F, FontStyle.Bold);
            this.label1.Location = new Point(332, 14);
            this.label1.Name = "label1";
            this.label1.Size = new Size(177, 32);
            this.label1.TabIndex = 0;
            this.label1.Text = "TitleText";
            this.label1.Click += new EventHandler(this.label1_Click);
            // 
            // panel2
            // 
            this.panel2.AllowDrop = true;
            this.panel2.AutoScroll = true;
            this.panel2.AutoSize = true;
            this.panel2.Controls.Add(this.uG_PhieuGiaoNhan_959);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(0, 68);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(864, 440);
            this.panel2.TabIndex = 23;
            // 
            // uG_PhieuGiaoNhan_959
            // 
            this.uG_PhieuGiaoNhan_959.AllowDrop = true;
            this.uG_PhieuGiaoNhan_959.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
            this.uG_PhieuGiaoNhan_959.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.uG_PhieuGiaoNhan_959.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.uG_PhieuGiaoNhan_959.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToLastItem;
            this.uG_PhieuGiaoNhan_959.Dock = DockStyle.Fill;
            this.uG_PhieuGiaoNhan_959.Font = new Font("TitleFont", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.uG_PhieuGiaoNhan_959.Location = new Point(0, 0);
            this.uG_PhieuGiaoNhan_959.Name = "uG_PhieuGiaoNhan_959";
            this.uG_PhieuGiaoNhan_959.Size = new Size(864, 440);
            this.uG_PhieuGiaoNhan_959.TabIndex = 22;
            this.uG_PhieuGiaoNhan_959.InitializeLayout += new InitializeLayoutEventHandler(this.uG_BangKe_959_InitializeLayout);
            // 
            // PhieuGiaoNhan_959
            // 
            this.AutoScaleDimensions = new SizeF(7F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new Font("BaseFont", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "PhieuGiaoNhan_959";
            this.Size = new Size(864, 508);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.uG_PhieuGiaoNhan_959)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
