using System;
using System.Linq;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    partial class D07TS_595
    {
        void uG_D07TS_AfterCellActivate(object sender, EventArgs e)
        {
            if (TrangThaiShowTK01)
            {
                uG_D07TS.UpdateData();
                String temp = uG_D07TS.ActiveCell.Column.Key;
                // Tỉnh
                Infragistics.Win.ValueList vlst = new Infragistics.Win.ValueList();
                switch (temp)
                {
                    case "HangKS":
                        if (uG_D07TS.ActiveCell.Row.Cells[_mapName.NameProperty(_ => _.MaTinh_KS)].Text.ToString() == "")
                        {
                            uG_D07TS.ActiveCell.Row.Cells[_mapName.NameProperty(_ => _.MaHuyen_KS)].ValueList = vlst;
                        }
                        else
                        {
                            dmHuyen = Base.CaseClass.Lstdm_huyens.Where(_=> _.MaTinh == uG_D07TS.ActiveCell.Row.Cells[_mapName.NameProperty(_ => _.MaTinh_KS)].Text.ToString()).ToList<nhibernateCor.Domain.dm_huyen>();
                            uG_D07TS.ActiveCell.Row.Cells["HangKS"].ValueList = Base.CaseClass.Vlstdm_huyenAlls2(dmHuyen);
                        }
                        break;
                    case "HangNN":
                        if (uG_D07TS.ActiveCell.Row.Cells[_mapName.NameProperty(_ => _.MaTinh_NN)].Text.ToString() == "")
                        {
                            uG_D07TS.ActiveCell.Row.Cells[_mapName.NameProperty(_ => _.MaHuyen_NN)].ValueList = vlst;
                        }
                        else
                        {
                            dmHuyen = Base.CaseClass.Lstdm_huyens.Where(_ => _.MaTinh == uG_D07TS.ActiveCell.Row.Cells[_mapName.NameProperty(_ => _.MaTinh_NN)].Text.ToString()).ToList<nhibernateCor.Domain.dm_huyen>();
                            uG_D07TS.ActiveCell.Row.Cells["HangNN"].ValueList = Base.CaseClass.Vlstdm_huyenAlls2(dmHuyen);
                        }
                        break;
                    case "HangHK":
                        if (uG_D07TS.ActiveCell.Row.Cells[_mapName.NameProperty(_ => _.MaTinh_HK)].Text.ToString() == "")
                        {
                            uG_D07TS.ActiveCell.Row.Cells[_mapName.NameProperty(_ => _.MaHuyen_HK)].ValueList = vlst;
                        }
                        else
                        {
                            dmHuyen = Base.CaseClass.Lstdm_huyens.Where(_ => _.MaTinh == uG_D07TS.ActiveCell.Row.Cells[_mapName.NameProperty(_ => _.MaTinh_HK)].Text.ToString()).ToList<nhibernateCor.Domain.dm_huyen>();
                            uG_D07TS.ActiveCell.Row.Cells["HangHK"].ValueList = Base.CaseClass.Vlstdm_huyenAlls2(dmHuyen);
                        }
                        break;
                    // Huyện
                    case "HangHuyenKS":
                        if (Convert.ToString(uG_D07TS.ActiveCell.Row.Cells[_mapName.NameProperty(_ => _.MaHuyen_KS)].Value) == "")
                        {
                            uG_D07TS.ActiveCell.Row.Cells[_mapName.NameProperty(_ => _.MaXa_KS)].ValueList = vlst;
                        }
                        else
                        {
                            dmXa = Base.CaseClass.Lstdm_xas.Where(_ => _.MaHuyen == uG_D07TS.ActiveCell.Row.Cells[_mapName.NameProperty(_ => _.MaHuyen_KS)].Value.ToString()).ToList<nhibernateCor.Domain.dm_xa>();
                            uG_D07TS.ActiveCell.Row.Cells["HangHuyenKS"].ValueList = Base.CaseClass.Vlstdm_xaAlls2(dmXa);
                        }
                        break;
                    case "HangHuyenNN":
                        if (Convert.ToString(uG_D07TS.ActiveCell.Row.Cells[_mapName.NameProperty(_ => _.MaHuyen_NN)].Value) == "")
                        {
                            uG_D07TS.ActiveCell.Row.Cells[_mapName.NameProperty(_ => _.MaXa_NN)].ValueList = vlst;
                        }
                        else
                        {
                            dmXa = Base.CaseClass.Lstdm_xas.Where(_ => _.MaHuyen == uG_D07TS.ActiveCell.Row.Cells[_mapName.NameProperty(_ => _.MaHuyen_NN)].Value.ToString()).ToList<nhibernateCor.Domain.dm_xa>();
                            uG_D07TS.ActiveCell.Row.Cells["HangHuyenNN"].ValueList = Base.CaseClass.Vlstdm_xaAlls2(dmXa);
                        }
                        break;
                    case "HangHuyenHK":
                        if (Convert.ToString(uG_D07TS.ActiveCell.Row.Cells[_mapName.NameProperty(_ => _.MaHuyen_HK)].Value) == "")
                        {
                            uG_D07TS.ActiveCell.Row.Cells[_mapName.NameProperty(_ => _.MaXa_HK)].ValueList = vlst;
                        }
                        else
                        {
                            dmXa = Base.CaseClass.Lstdm_xas.Where(_ => _.MaHuyen == uG_D07TS.ActiveCell.Row.Cells[_mapName.NameProperty(_ => _.MaHuyen_HK)].Value.ToString()).ToList<nhibernateCor.Domain.dm_xa>();
                            uG_D07TS.ActiveCell.Row.Cells["HangHuyenHK"].ValueList = Base.CaseClass.Vlstdm_xaAlls2(dmXa);
                        }
                        break;
                    // Bệnh viện
                    case "HangTinh_BV":

                        if (Convert.ToString(uG_D07TS.ActiveCell.Row.Cells[_mapName.NameProperty(_ => _.MaTinh_BV)].Value) == "")
                        {
                            uG_D07TS.ActiveCell.Row.Cells[_mapName.NameProperty(_ => _.Ma_BV)].ValueList = vlst;
                        }
                        else
                        {
                            dmBenhVien = Base.CaseClass.Lstdm_benhviens.Where(_ => _.tinh == uG_D07TS.ActiveCell.Row.Cells[_mapName.NameProperty(_ => _.MaTinh_BV)].Value.ToString()).ToList<nhibernateCor.Domain.dm_benhvien>();
                            uG_D07TS.ActiveCell.Row.Cells["HangTinh_BV"].ValueList = Base.CaseClass.Vlstdm_benhvienAlls2(dmBenhVien);
                        }
                        break;
                    default:
                        break;
                }
            }
            


        }
        void uG_D07TS_ClickCell(object sender, Infragistics.Win.UltraWinGrid.ClickCellEventArgs e)
        {
            try
            {
                Infragistics.Win.UltraWinGrid.UltraGridRow row = e.Cell.Row;
                String key = e.Cell.Column.Key;
                if (key == _mapName.NameProperty(_ => _.PhuLuc))
                {
                    if (e.Cell.Row.Cells[_mapName.NameProperty(_ => _.HoTen)].Value.IsNotNullOrEmpty())
                    {
                        bool DaCoPhuLuc = row.Cells[_mapName.NameProperty(_ => _.DaCoPhuLuc)].Value.ToBool();

                        ClickPhuLuc(row, _mapName.Name(_ => _.MaNV), _mapName.Name(_ => _.ID_TK01), ref DaCoPhuLuc);
                        row.Cells["PhuLuc"].Value = true;
                        row.Cells[_mapName.NameProperty(_ => _.DaCoPhuLuc)].Value = DaCoPhuLuc;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.Misc.UltraLabel label1;
        private Infragistics.Win.Misc.UltraLabel label2;
        private System.Windows.Forms.Panel panel2;
        private Infragistics.Win.UltraWinGrid.UltraGrid uG_D07TS;

        /// <summary>
        /// Lays out the D07-TS (QĐ 595) declaration: its title and the note on the appendix columns above, the grid below.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new Infragistics.Win.Misc.UltraLabel();
            this.label2 = new Infragistics.Win.Misc.UltraLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.uG_D07TS = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.label1.Location = new System.Drawing.Point(8, 6);
            this.label1.Size = new System.Drawing.Size(300, 24);
            this.label1.Text = "D07-TS";
            this.label2.Location = new System.Drawing.Point(8, 36);
            this.label2.Size = new System.Drawing.Size(840, 20);
            this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] { this.label1, this.label2 });
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Size = new System.Drawing.Size(864, 64);
            // 
            // uG_D07TS
            // 
            this.uG_D07TS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uG_D07TS.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.uG_D07TS_InitializeLayout);
            this.uG_D07TS.AfterCellActivate += new System.EventHandler(this.uG_D07TS_AfterCellActivate);
            this.uG_D07TS.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.uG_D07TS_AfterCellUpdate);
            this.uG_D07TS.AfterExitEditMode += new System.EventHandler(this.uG_D07TS_AfterExitEditMode);
            this.uG_D07TS.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.uG_D07TS_BeforeRowsDeleted);
            this.uG_D07TS.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(this.uG_D07TS_CellDataError);
            this.uG_D07TS.CellListSelect += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.uG_D07TS_CellListSelect);
            this.uG_D07TS.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.uG_D07TS_ClickCell);
            this.panel2.Controls.Add(this.uG_D07TS);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // D07TS_595
            // 
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "D07TS_595";
            this.Size = new System.Drawing.Size(864, 508);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
