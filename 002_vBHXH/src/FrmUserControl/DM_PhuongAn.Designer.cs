using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using qualaza;
using sdenum;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    public class DM_PhuongAn : BaseGridNhanSu
    {
        private readonly Ins_phuonganService _ns_phuonganSrv;
        private int index = 0;
        private IList<int> deleteList = new List<int>();
        private IList<ns_phuongan> addOrUpdateList = new List<ns_phuongan>();
        private IContainer components = null;

        public DM_PhuongAn()
        {
            InitializeComponent();
            _ns_phuonganSrv = IoC.Resolve<Ins_phuonganService>();
        }

        public override DataTable GetTable()
        {
            var dtbl = new DataTable();
            dtbl.Columns.Add("Ins_phuongan_id", typeof(int));
            dtbl.Columns.Add("TT", typeof(int));
            dtbl.Columns.Add("Ten", typeof(string));
            dtbl.Columns.Add("Index", typeof(int));
            return dtbl;
        }

        protected override void LoadDetail()
        {
            var dtbl = GetTable();
            try
            {
                var index = 0;
                var Ins_phuonganLst = _ns_phuonganSrv.Get_All();
                if (Ins_phuonganLst != null && Ins_phuonganLst.Count > 0)
                {
                    foreach (var item in Ins_phuonganLst)
                    {
                        var r = dtbl.NewRow();
                        r["Ins_phuongan_id"] = item.ID;
                        r["TT"] = ++index;
                        r["Ten"] = item.Ten;
                        r["Index"] = 0;
                        dtbl.Rows.Add(r);
                    }
                }
                else
                {
                    var r = dtbl.NewRow();
                    r["Ins_phuongan_id"] = 0;
                    r["TT"] = 1;
                    r["Ten"] = "";
                    r["Index"] = 0;
                    dtbl.Rows.Add(r);
                }
                dtbl.ColumnChanged += ColumnChanged;
                ugDanhSach.DataSource = dtbl;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        private void ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            if (e.Column.ColumnName == "Ten")
            {
                if (e.Row["Ten"].ToString().Trim().Equals(""))
                {
                    e.Row.SetColumnError(e.Column, "Dữ liệu đang bỏ trống");
                }
                else
                {
                    e.Row.SetColumnError(e.Column, "");
                }
            }
        }

        public bool saveObj()
        {
            try
            {
                if (addOrUpdateList.Count == 0 || !ValidateData())
                {
                    if (deleteList.Count > 0)
                    {
                        _ns_phuonganSrv.Delete(deleteList);
                    }
                    if (addOrUpdateList.Count > 0)
                        _ns_phuonganSrv.Update(addOrUpdateList);
                    resetAttr();
                }
                else
                {
                    MessageBox.Show("Bạn phải nhập đầy đủ dữ liệu");
                    return false;
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return false;
            }
            return true;
        }

        public override bool ValidateData()
        {
            var valueType = new List<InputType> { InputType.Blank, InputType.Blank, InputType.Text };
            return ValidateHighlight.UltraGridError(ugDanhSach, valueType);
        }

        protected override bool DeleteRow()
        {
            try
            {
                int Index = 0, id = 0;
                if (ugDanhSach.Selected.Rows.Count > 0)
                {
                    foreach (UltraGridRow row in ugDanhSach.Selected.Rows)
                    {
                        var idstr = row.Cells["Ins_phuongan_id"].Value.ToString();
                        if (idstr != null && !"".Equals(idstr)) id = Convert.ToInt32(idstr);
                        Index = Convert.ToInt32(row.Cells["Index"].Text);

                        if (id != 0) deleteList.Add(id);
                        {
                            for (int i = 0; i < addOrUpdateList.Count; i++)
                            {
                                var ns_phuongan = addOrUpdateList[i];
                                if (ns_phuongan.Index == Index)
                                {
                                    addOrUpdateList.Remove(ns_phuongan);
                                }
                            }
                        }
                    }
                    ugDanhSach.DeleteSelectedRows(false);
                }
                else if (ugDanhSach.ActiveRow != null)
                {
                    var rowDelele = ugDanhSach.ActiveRow;
                    var idstr = rowDelele.Cells["Ins_phuongan_id"].Value.ToString();
                    if (idstr != null && !"".Equals(idstr)) id = Convert.ToInt32(idstr);
                    if (id != 0)
                    {
                        deleteList.Add(id);
                    }
                    {
                        Index = Convert.ToInt32(rowDelele.Cells["Index"].Text);
                        for (int i = 0; i < addOrUpdateList.Count; i++)
                        {
                            var ns_phuongan = addOrUpdateList[i];
                            if (ns_phuongan.Index == Index)
                            {
                                addOrUpdateList.Remove(ns_phuongan);
                            }
                        }
                    }
                    rowDelele.Delete();
                }
                else MessageBox.Show(MainResource.msgchondong);
                if (ugDanhSach.Rows.Count <= 0)
                {
                    InsertRowGrid(ugDanhSach);
                    ugDanhSach.Rows[0].Cells[0].Value = 0;
                    ugDanhSach.Rows[0].Cells[1].Value = 1;
                }
                ugDanhSach.Rows[ugDanhSach.Rows.Count - 1].Activate();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
            return true;
        }

        protected override bool InsertRow()
        {
            try
            {
                UltraGridRow row;
                var count = ugDanhSach.Rows.Count;
                row = ugDanhSach.DisplayLayout.Bands[0].AddNew();
                row.Cells["Index"].Value = 0;
                count++;
                row.Cells["TT"].Value = count;
                row.Cells["Ins_phuongan_id"].Value = 0;
                row.Cells["Ten"].Activate();
                ugDanhSach.PerformAction(UltraGridAction.EnterEditMode);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return false;
            }
            return true;
        }

        private void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            var band = e.Layout.Bands[0];
            band.Columns["Ins_phuongan_id"].Hidden = true;
            band.Columns["Index"].Hidden = true;

            band.Columns["TT"].Header.Caption = "TT";
            band.Columns["Ten"].Header.Caption = "Tên n/nhóm phương án";

            band.Override.HeaderAppearance.TextHAlign = HAlign.Center;
            band.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;

            band.Columns["TT"].CellActivation = Activation.NoEdit;
            band.Columns["TT"].CellAppearance.BackColor = Color.LightCyan;
            band.Columns["TT"].Width = 40;
            band.Columns["Ten"].Width = 400;
            ((UltraGrid)sender).DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;

            BaseClass.FixGrid((UltraGrid)sender, true);
        }

        private void ugDanhSach_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            e.DisplayPromptMsg = false;
        }

        private void ugDanhSach_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        private void ugDanhSach_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            try
            {
                e.RaiseErrorEvent = false;
                e.StayInEditMode = false;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        public void resetAttr()
        {
            index = 0;
            addOrUpdateList = new List<ns_phuongan>();
            deleteList = new List<int>();
            LoadDetail();
        }

        private void ugDanhSach_AfterRowUpdate(object sender, RowEventArgs e)
        {
            var idstr = e.Row.Cells["Ins_phuongan_id"].Value.ToString();
            var Index = 0;
            index++;
            var indexstr = e.Row.Cells["Index"].Value.ToString();
            if (!"".Equals(indexstr) && indexstr != null) Index = Convert.ToInt32(e.Row.Cells["Index"].Text);
            for (int i = 0; i < addOrUpdateList.Count; i++)
            {
                var ns_phuongan = addOrUpdateList[i];
                if (ns_phuongan.Index == Index)
                {
                    addOrUpdateList.Remove(ns_phuongan);
                }
            }
            e.Row.Cells["Index"].Value = index;

            var item = new ns_phuongan();
            if ("".Equals(idstr) || idstr == null) idstr = "0";
            item.ID = Convert.ToInt32(idstr);
            item.Ten = e.Row.Cells["Ten"].Value.ToString();
            item.Index = index;
            addOrUpdateList.Add(item);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.panel3 = new System.Windows.Forms.Panel();
            this.ugDanhSach = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label3 = new Infragistics.Win.Misc.UltraLabel();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.AutoSize = true;
            this.panel3.Controls.Add(this.ugDanhSach);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 81);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(800, 399);
            this.panel3.TabIndex = 119;
            // 
            // ugDanhSach
            // 
            this.ugDanhSach.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugDanhSach.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.ugDanhSach.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugDanhSach.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugDanhSach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugDanhSach.Location = new System.Drawing.Point(0, 0);
            this.ugDanhSach.Name = "ugDanhSach";
            this.ugDanhSach.Size = new System.Drawing.Size(800, 399);
            this.ugDanhSach.TabIndex = 30;
            this.ugDanhSach.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ugDanhSach_InitializeLayout);
            this.ugDanhSach.AfterRowUpdate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.ugDanhSach_AfterRowUpdate);
            this.ugDanhSach.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.ugDanhSach_BeforeRowsDeleted);
            this.ugDanhSach.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(this.ugDanhSach_CellDataError);
            this.ugDanhSach.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ugDanhSach_KeyDown);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(800, 81);
            this.panel2.TabIndex = 118;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance1.ImageHAlign = Infragistics.Win.HAlign.Center;
            this.label3.Appearance = appearance1;
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Times New Roman", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(185, 42);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(401, 35);
            this.label3.TabIndex = 28;
            this.label3.Text = "DANH MỤC N/NHÓM PHƯƠNG ÁN";
            // 
            // DM_PhuongAn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Name = "DM_PhuongAn";
            this.Size = new System.Drawing.Size(800, 480);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private Panel panel3;
        private UltraGrid ugDanhSach;
        private Panel panel2;
        private UltraLabel label3;
        #endregion
    }
}
