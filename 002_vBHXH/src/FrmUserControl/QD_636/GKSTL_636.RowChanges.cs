/*
 * Reacts to cell edits in the ugDanhSach grid and lays out the control. AfterCellUpdate first
 * handles the edited column: for certain columns it copies the new value to every row with the
 * same IdC70A, and for the others it only flags the row as changed through its Ma cell. When rows
 * wrap, it then re-validates the row. The isedit field is shared state between these steps: it
 * lets one user edit start the copy loop, while the updates that loop triggers only flag rows. The
 * rest of the file builds the panels, labels and grid, disposes components, and provides two row
 * checks.
 */
namespace vBHXH.FrmUserControl.QD_636
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinGrid;
    using nhibernateCor.Domain;
    using vBHXH.Base;
    using vBHXH.Service;
    using vBHXH.Utils;

    public partial class GKSTL_636 : FunctionControlHasGrid
    {
        /// <summary>
        /// Handles every committed cell edit once the constructor wires it to ugDanhSach; the
        /// column key decides whether the value spreads to sibling rows, the row is flagged, or
        /// neither happens.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ugDanhSach_AfterCellUpdate(object sender, CellEventArgs e)
        {
            string key = e.Cell.Column.Key;
            switch (key)
            {
                // These columns never mark the row as changed; Ma is the change flag itself.
                case "AFLBHXH":
                case "Ma":
                case "STTFrm":
                    break;

                case "MaTheCu":
                case "MaTheMoi":
                case "MaADTHEM":
                case "MucDong":
                case "BienLai":
                case "NgayBienLai":
                case "NgayThu":
                case "NgayPhatHanhThe":
                    if (this.isedit)
                    {
                        // Clearing the flag first stops the value writes below from re-entering
                        // this copy branch, which would otherwise recurse once per row in the
                        // group.
                        this.isedit = false;
                        object text = e.Cell.Value;
                        string str = e.Cell.Row.Cells[this._mapName.NameProperty(x => x.IdC70A)].Value.ToString();
                        // Every row whose IdC70A matches the edited row gets the same value, the
                        // edited row included; Value.ToString() throws if IdC70A is null.
                        foreach (UltraGridRow row2 in this.ugDanhSach.Rows.AsEnumerable<UltraGridRow>().Where<UltraGridRow>(o => str.Equals(o.Cells[this._mapName.NameProperty(x => x.IdC70A)].Value.ToString())))
                        {
                            row2.Cells[key].Value = text;
                        }
                        // Restored only after the loop, so nested events from the copies fall
                        // through to MarkRowChanged alone.
                        this.isedit = true;
                    }
                    this.MarkRowChanged(e.Cell.Row, key);
                    break;

                default:
                    this.MarkRowChanged(e.Cell.Row, key);
                    break;
            }
            if (this.IsWrapRowInGrid)
            {
                // The bound DataRow is reached through its DataRowView, so validation and error
                // marks act on the table data behind the grid row.
                DataRow row = (e.Cell.Row.ListObject as DataRowView).Row;
                // The whole row is re-validated only when the edited cell fails its own check.
                if (!this.ValidateCell(row, key))
                {
                    this.ValidateRow(row, this.InputValidate, AlertResource.Waring_RowHasError);
                }
                // The details tab mark follows the row's error state after validation, on or off.
                this.OnTabError("GroupDetails", row.HasErrors);
            }
        }

        /// <summary>
        /// Example: an edit to HoTen on a row whose Ma reads "False" sets Ma to true, while a row
        /// already reading "True" is left unchanged.
        /// </summary>
        private void MarkRowChanged(UltraGridRow gridRow, string key)
        {
            // Sets the Ma flag only when it reads as false, and never for an edit to Ma itself;
            // an empty Ma or a code such as "I" is left untouched.
            if (!string.IsNullOrEmpty(gridRow.Cells[this._mapName.NameProperty(x => x.Ma)].Value.ToString()) && bool.TryParse(gridRow.Cells[this._mapName.NameProperty(x => x.Ma)].Value.ToString(), out var marked) && !marked && (key != this._mapName.NameProperty(x => x.Ma)))
            {
                gridRow.Cells[this._mapName.NameProperty(x => x.Ma)].Value = true;
            }
        }

        /// <summary>
        /// Designer components are released only when disposing is true, and the base class is
        /// always called afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.Name = "GKSTL_636";
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.ultraPanel1 = new UltraPanel();
            this.lbtieude3 = new UltraLabel();
            this.label14 = new UltraLabel();
            this.label1 = new UltraLabel();
            this.ultraPanel2 = new UltraPanel();
            this.ugDanhSach = new UltraGrid();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            ((ISupportInitialize) this.ugDanhSach).BeginInit();
            base.SuspendLayout();
            this.ultraPanel1.ClientArea.Controls.Add(this.lbtieude3);
            this.ultraPanel1.ClientArea.Controls.Add(this.label14);
            this.ultraPanel1.ClientArea.Controls.Add(this.label1);
            this.ultraPanel1.Dock = DockStyle.Top;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(0x3e8, 0x69);
            this.ultraPanel1.TabIndex = 0;
            appearance.TextHAlignAsString = "Center";
            appearance.TextVAlignAsString = "Bottom";
            this.lbtieude3.Appearance = appearance;
            this.lbtieude3.Dock = DockStyle.Top;
            this.lbtieude3.Font = new System.Drawing.Font("Times New Roman", 12f, FontStyle.Bold, GraphicsUnit.Point, 0xa3);
            this.lbtieude3.Location = new System.Drawing.Point(0, 40);
            this.lbtieude3.Name = "lbtieude3";
            this.lbtieude3.Size = new System.Drawing.Size(0x3e8, 20);
            this.lbtieude3.TabIndex = 80;
            this.label14.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Times New Roman", 9.5f, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, 0);
            this.label14.Location = new System.Drawing.Point(0x369, 3);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(120, 0x13);
            this.label14.TabIndex = 0x49;
            this.label14.Text = "(Ban hành kèm theo QĐ số: 861/QĐ-BHXH ngày 30/5/2016)";
            appearance2.TextHAlignAsString = "Center";
            this.label1.Appearance = appearance2;
            this.label1.Dock = DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("Times New Roman", 18f, FontStyle.Bold, GraphicsUnit.Point, 0xa3);
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0x3e8, 0x28);
            this.label1.TabIndex = 0x48;
            this.label1.Text = "Giấy biên nhận thanh toán chưa sử dụng số 22\r\n";
            this.ultraPanel2.ClientArea.Controls.Add(this.ugDanhSach);
            this.ultraPanel2.Dock = DockStyle.Fill;
            this.ultraPanel2.Location = new System.Drawing.Point(0, 0x69);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(0x3e8, 0x1ef);
            this.ultraPanel2.TabIndex = 1;
            this.ugDanhSach.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            this.ugDanhSach.DisplayLayout.Override.WrapHeaderText = DefaultableBoolean.True;
            this.ugDanhSach.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToLastItem;
            this.ugDanhSach.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.ugDanhSach.Dock = DockStyle.Fill;
            this.ugDanhSach.Font = new System.Drawing.Font("Times New Roman", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ugDanhSach.Location = new System.Drawing.Point(0, 0);
            this.ugDanhSach.Name = "ugDanhSach";
            this.ugDanhSach.Size = new System.Drawing.Size(0x3e8, 0x1ef);
            this.ugDanhSach.TabIndex = 50;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.ultraPanel2);
            base.Controls.Add(this.ultraPanel1);
            base.Name = "Ucdmhc";
            base.Size = new System.Drawing.Size(0x3e8, 600);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            ((ISupportInitialize) this.ugDanhSach).EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Example: an ID cell holding 15 gives true, while an empty cell gives false before any
        /// conversion is tried.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsSavedRow(UltraGridRow o)
        {
            CellsCollection cells = o.Cells;
            PropertyDefault<hs_GKSTL_636> mapName = this._mapName;
            // A row counts as saved only when ID is present and converts to a number above zero,
            // so an ID of 0 reads as unsaved.
            return (ConvertProcess.IsNotNullOrEmpty(cells[mapName.Name(x => x.ID)].Value) && (ConvertProcess.ToInt(o.Cells[this._mapName.Name(x => x.ID)].Value) > 0));
        }

        /// <summary>
        /// True when the HoTen cell holds a value that ConvertProcess does not count as null or
        /// empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool HasHoTen(DataRow c) => 
            !ConvertProcess.IsNullOrEmpty(c[this._mapName.NameProperty(x => x.HoTen)]);
    }
}
