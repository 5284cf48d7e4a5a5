/*
 * Checks the rows of the DataTable bound to the ugDanhSach grid and lays out the form that shows
 * them. KiemTraTrungLapDuLieu compares rows within the table by insurance number, or by identity
 * card number when that is empty, and marks each later copy with a row error and a grey row.
 * ValidateData passes each row to CheckExitsDataInDB, which asks _ns_hosonhansuSrv whether the
 * current company already holds it, and paints matches yellow-green with a tooltip.
 * CheckExitsDataInDB clears row errors, so duplicate marks survive only when the duplicate check
 * runs after ValidateData. InitializeComponent places a header panel with the title and buttons
 * above a grid that fills the rest of the form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using nhibernateCor.Domain;
using Infragistics.Win.UltraWinGrid;

using vBHXH.Models;
using vBHXH.Utils;
using Application = System.Windows.Forms.Application;
using System.Linq.Expressions;

namespace vBHXH.Frm
{
    public partial class frmLayDuLieuBHXH : FGiaoDienMau
    {
        #region Validate dữ liệu Excel file tổng hợp chọn 
        /// <summary>
        /// KiemTraTrungLapDuLieu
        /// </summary>
        private bool KiemTraTrungLapDuLieu(DataTable dt)
        {
            bool flag = true;
            // Unlike flag, isError is never reset, so a single duplicate anywhere in the table
            // makes the method return true.
            bool isError = false;
            // Each row is compared only with the rows after it, so the outer loop stops at the
            // second-to-last row. Rows that already carry a RowError are skipped on both sides, so
            // a marked duplicate never becomes a new original. Each message therefore names the
            // first occurrence, 1-based: index 2 reads "dòng 3".
            for (int i = 0; i < dt.Rows.Count - 1; i++)
            {
                if (dt.Rows[i].RowError != "")
                {
                    continue;
                }
                object itemCount1 = null;
                object itemCount2 = null;
                object itemCount3 = null;
                // The DataRow indexer throws ArgumentException when no column has the name
                // NameProperty returns, so the table's columns must carry these property names.
                itemCount1 = dt.Rows[i][_map_hsld.NameProperty(x => x.SoBHXH)];
                // This value is read for every row but used only in the else branch. There a
                // DBNull card number becomes "", and it can never match because empty card numbers
                // on later rows are skipped.
                itemCount2 = dt.Rows[i][_map_hsld.NameProperty(x => x.SoCMND)];
                // A DBNull value converts to "", so a missing number and an empty one are treated
                // alike. When the insurance number is present, rows are matched on it alone.
                if (itemCount1 != null && itemCount1.ToString().Length > 0)
                {
                    for (int j = i + 1; j < dt.Rows.Count; j++)
                    {
                        if (dt.Rows[j].RowError != "")
                        {
                            continue;
                        }
                        // Reset for every candidate row, so a match against one later row does not
                        // carry over and mark the next one too.
                        flag = true;
                        itemCount3 = dt.Rows[j][_map_hsld.NameProperty(x => x.SoBHXH)].ToString();
                        // string.Equals is ordinal and case-sensitive and does no trimming, so
                        // "A123" and "a123 " count as different numbers.
                        if (itemCount3 != null && !itemCount3.ToString().StrIsNullOrEmpty() &&
                            itemCount1.ToString().Equals(itemCount3.ToString()))
                        {
                            // Both marks are set. The column error points at the offending cell,
                            // while RowError is the value the skip tests read.
                            dt.Rows[j]
                                .SetColumnError(_map_hsld.NameProperty(x => x.SoBHXH), "Trùng lặp với dòng "+(i+1));
                            // Grid row j is assumed to sit at the same position as DataTable row
                            // j. Sorting or filtering the grid would colour the wrong row.
                            this.ugDanhSach.Rows.ElementAt(j).CellAppearance.BackColor = Color.Gray;
                            flag = false;
                        }

                        if (!flag)
                        {
                       
                            dt.Rows[j].RowError = ErrorDefine.ErrorData;
                            isError = true;
                        }
                    }
                }
                else
                {
                    // With no insurance number, only later rows that also lack one are compared,
                    // by identity card number. Empty card numbers on later rows are skipped, so
                    // they never match.
                    for (int j = i + 1; j < dt.Rows.Count; j++)
                    {
                        if (dt.Rows[j].RowError != "")
                        {
                            continue;
                        }
                        // A missing cell comes back as DBNull rather than null, so in practice the
                        // empty-string test is the one that decides.
                        if (dt.Rows[j][_map_hsld.NameProperty(x => x.SoBHXH)] == null ||
                            dt.Rows[j][_map_hsld.NameProperty(x => x.SoBHXH)].ToString().StrIsNullOrEmpty())
                        {
                            flag = true;
                            itemCount3 = dt.Rows[j][_map_hsld.NameProperty(x => x.SoCMND)].ToString();
                            if (itemCount3 != null && !itemCount3.ToString().StrIsNullOrEmpty() &&
                                itemCount2.ToString().Equals(itemCount3.ToString()))
                            {
                                // Here the error goes on the card number column, because that is
                                // the field that matched.
                                dt.Rows[j].SetColumnError(_map_hsld.NameProperty(x => x.SoCMND), "Trùng lặp với dòng " + (i + 1));
                                this.ugDanhSach.Rows.ElementAt(j).CellAppearance.BackColor = Color.Gray;
                                flag = false;
                            }
                            
                            if (!flag)
                            {
                                dt.Rows[j].RowError = ErrorDefine.ErrorData;
                                isError = true;
                            }
                        }
                    }
                }
            }
            // True when at least one duplicate was marked.
            return isError;
        }
        /// <summary>
        /// Validate dữ liệu
        /// </summary>
        private bool ValidateData()
        {
            bool isError = false;
            // The explicit cast throws InvalidCastException if the grid is bound to anything other
            // than a DataTable.
            DataTable dt = (DataTable) this.ugDanhSach.DataSource;
            // Each row costs a linear IndexOf, so the loop is quadratic in the row count, plus at
            // most one service call per row.
            foreach (DataRow row in dt.Rows)
            {
               
                // Reset on every pass so that a row no longer found in the database keeps no stale
                // message.
                this.ugDanhSach.Rows.ElementAt(dt.Rows.IndexOf(row)).ToolTipText ="";
                // RowError does not make a row skip this check, so every row is looked up in the
                // database, including rows marked as duplicates.
                if (!CheckExitsDataInDB(row))
                {
                    this.ugDanhSach.Rows.ElementAt(dt.Rows.IndexOf(row)).CellAppearance.BackColor = Color.YellowGreen;
                    this.ugDanhSach.Rows.ElementAt(dt.Rows.IndexOf(row)).ToolTipText = "Dòng này đã có trong phần mềm";
                    isError = true;
                }
            }
            // True when any row is already held by the current company.
            return isError;
        }
        /// <summary>
        /// CheckExitsDataInDB
        /// </summary>
        private bool CheckExitsDataInDB(DataRow row)
        {
            // Clears every error on the row, including duplicate marks set earlier.
            row.ClearErrors();
            // Returns false when the company already holds the record. The card number is checked
            // only when the insurance number is empty, the same rule as the in-list check.
            if (row[_map_hsld.NameProperty(x => x.SoBHXH)] != null &&
                row[_map_hsld.NameProperty(x => x.SoBHXH)].ToString().Length > 0)
            {
                if (_ns_hosonhansuSrv.CheckSoSoBHXH(row[_map_hsld.NameProperty(x => x.SoBHXH)].ToString(), "",
                    DangNhap.ThongTinCongTy.ID))
                {
                    return false;
                }
            }
            else
            {
                if (row[_map_hsld.NameProperty(x => x.SoCMND)] != null &&
                    row[_map_hsld.NameProperty(x => x.SoCMND)].ToString().Length > 0)
                {
                    if (_ns_hosonhansuSrv.CheckCMND(row[_map_hsld.NameProperty(x => x.SoCMND)].ToString(), "",
                        DangNhap.ThongTinCongTy.ID))
                    {
                        return false;
                    }
                }
            }

            // Also reached when both numbers are empty.
            return true;
        }

        #endregion

        /// <summary>
        /// The designer's component container is released only on explicit disposal, but
        /// base.Dispose runs in both cases so the inherited form can release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLayDuLieuBHXH));
            this.panel4 = new System.Windows.Forms.Panel();
            this.ugDanhSach = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.btSelectFile = new Infragistics.Win.Misc.UltraButton();
            this.btSave = new Infragistics.Win.Misc.UltraButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.FGiaoDienMau_Fill_Panel.ClientArea.SuspendLayout();
            this.FGiaoDienMau_Fill_Panel.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).BeginInit();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // FGiaoDienMau_Fill_Panel
            // 
            this.FGiaoDienMau_Fill_Panel.ClientArea.Controls.Add(this.panel2);
            this.FGiaoDienMau_Fill_Panel.Location = new System.Drawing.Point(1, 0);
            this.FGiaoDienMau_Fill_Panel.Size = new System.Drawing.Size(972, 559);
            // 
            // panel4
            // 
            this.panel4.AutoScroll = true;
            this.panel4.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panel4.Controls.Add(this.ugDanhSach);
            this.panel4.Controls.Add(this.ultraPanel2);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(972, 559);
            this.panel4.TabIndex = 35;
            // 
            // ugDanhSach
            // 
            this.ugDanhSach.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugDanhSach.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.ugDanhSach.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugDanhSach.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugDanhSach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugDanhSach.Font = new System.Drawing.Font("Tahoma", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ugDanhSach.Location = new System.Drawing.Point(0, 96);
            this.ugDanhSach.Name = "ugDanhSach";
            this.ugDanhSach.Size = new System.Drawing.Size(972, 463);
            this.ugDanhSach.TabIndex = 37;
            // 
            // ultraPanel2
            // 
            // 
            // ultraPanel2.ClientArea
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel1);
            this.ultraPanel2.ClientArea.Controls.Add(this.btSelectFile);
            this.ultraPanel2.ClientArea.Controls.Add(this.btSave);
            this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel2.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(972, 96);
            this.ultraPanel2.TabIndex = 36;
            // 
            // ultraLabel1
            // 
            appearance1.TextHAlignAsString = "Center";
            appearance1.TextVAlignAsString = "Middle";
            this.ultraLabel1.Appearance = appearance1;
            this.ultraLabel1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel1.Location = new System.Drawing.Point(367, 35);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(292, 24);
            this.ultraLabel1.TabIndex = 1;
            this.ultraLabel1.Text = "DỮ LIỆU BẢO HIỂM XÃ HỘI";
            // 
            // btSelectFile
            // 
            appearance2.Image = global::vBHXH.Properties.Resources.file_excel_alt_128;
            this.btSelectFile.Appearance = appearance2;
            this.btSelectFile.Enabled = false;
            this.btSelectFile.Location = new System.Drawing.Point(111, 6);
            this.btSelectFile.Name = "btSelectFile";
            this.btSelectFile.Size = new System.Drawing.Size(100, 29);
            this.btSelectFile.TabIndex = 0;
            this.btSelectFile.Text = "Chọn file Excel";
            this.btSelectFile.Visible = false;
            this.btSelectFile.Click += new System.EventHandler(this.btnChoosen_Click);
            // 
            // btSave
            // 
            appearance3.Image = global::vBHXH.Properties.Resources.Floppy;
            this.btSave.Appearance = appearance3;
            this.btSave.Location = new System.Drawing.Point(5, 6);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(100, 29);
            this.btSave.TabIndex = 0;
            this.btSave.Text = "Lưu";
            this.btSave.Click += new System.EventHandler(this.btnLuu_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(972, 559);
            this.panel2.TabIndex = 41;
            // 
            // frmLayDuLieuBHXH
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(974, 564);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmLayDuLieuBHXH";
            this.Padding = new System.Windows.Forms.Padding(1, 0, 1, 5);
            this.Text = "frmLayDuLieuBHXH";
            this.FGiaoDienMau_Fill_Panel.ClientArea.ResumeLayout(false);
            this.FGiaoDienMau_Fill_Panel.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).EndInit();
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
