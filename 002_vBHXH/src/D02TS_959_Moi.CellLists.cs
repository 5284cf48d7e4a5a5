/*
 * Event handlers for the ugDanhSach grid and a data-loading button on this form. When a dependent
 * cell gains focus, its drop-down choices are rebuilt from the CaseClass lists, filtered by the
 * code in its parent cell. When a parent value is picked, the cells below it in the chain are
 * cleared. After a row update, every row is rescanned to rebuild _trathe. The button shows a link
 * dialog, then loads data from it behind a loading form.
 */
using System;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.Utils;
using nhibernateHlp;
using vBHXH;
using AppLimit.CloudComputing.SharpBox;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using System.Security.Cryptography.X509Certificates;
using SD.Ivan.Signning;
using HtmlAgilityPack;
using DocumentFormat.OpenXml;

namespace vBHXH
{
    public partial class D02TS_959_Moi : vBHXH.Base.FunctionControlHasGrid
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ugDanhSach_AfterCellActivate(object sender, EventArgs e)
        {
            // Only the seven keys below get a list. Any other column leaves the cell untouched.
            // dmc is an empty ValueList, assigned when the parent cell is blank so the cell offers
            // no choices.
            var key = ugDanhSach.ActiveCell.Column.Key;
            var dmc = new ValueList();
            switch (key)
            {
                case "HUYENKS":
                    // The HUYENKS choices depend on TINHKS. For example, if TINHKS has the text
                    // "01", only Lstdm_huyens entries whose MA_TINH is "01" are offered. If TINHKS
                    // is empty, the cell gets the empty list. The shared field dmHuyen is
                    // overwritten on each activation.
                    if (ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(c => c.TinhKS)].Text.ToString() == "")
                     {
                         ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(c => c.HuyenKS)].ValueList = dmc;
                     }
                     else
                     {
                         dmHuyen = CaseClass.Lstdm_huyens.Where(o => o.MA_TINH == ugDanhSach.ActiveCell.Row.Cells["TINHKS"].Text.ToString()).ToList();
                         ugDanhSach.ActiveCell.Row.Cells["HUYENKS"].ValueList = CaseClass.LoadValueListForCellHuyenCelect(dmHuyen);
                     }
                     break;
                // Same pattern as HUYENKS: HOKHAUQUANHUYEN is filtered by the MA_TINH of the
                // HOKHAUTINH cell's text.
                case "HOKHAUQUANHUYEN":
                    if (ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(c => c.HOKHAUTINH)].Text.ToString() == "")
                    {
                        ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(c => c.HOKHAUQUANHUYEN)].ValueList = dmc;
                    }
                    else
                    {
                        dmHuyen = CaseClass.Lstdm_huyens.Where(o => o.MA_TINH == ugDanhSach.ActiveCell.Row.Cells["HOKHAUTINH"].Text.ToString()).ToList();
                        ugDanhSach.ActiveCell.Row.Cells["HOKHAUQUANHUYEN"].ValueList = CaseClass.LoadValueListForCellHuyenCelect(dmHuyen);
                    }
                    break;
                // Same pattern again: DIACHIQUANHUYEN is filtered by the DIACHITINH cell's text.
                case "DIACHIQUANHUYEN":
                    if (ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(c => c.DIACHITINH)].Text.ToString() == "")
                    {
                        ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(c => c.DIACHIQUANHUYEN)].ValueList = dmc;
                    }
                    else
                    {
                        dmHuyen = CaseClass.Lstdm_huyens.Where(o => o.MA_TINH == ugDanhSach.ActiveCell.Row.Cells["DIACHITINH"].Text.ToString()).ToList();
                        ugDanhSach.ActiveCell.Row.Cells["DIACHIQUANHUYEN"].ValueList = CaseClass.LoadValueListForCellHuyenCelect(dmHuyen);
                    }
                    break;
                // This is the second level of the chain. XAKS is filtered from Lstdm_xas by
                // MA_HUYEN against the HuyenKS cell, so its choices depend on what was picked for
                // HUYENKS. The field dmXa is overwritten on each activation.
                case "XAKS":
                    if (ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(c => c.HuyenKS)].Text.ToString() == "")
                     {
                         ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(c => c.XaKS)].ValueList = dmc;
                     }
                     else
                     {
                         dmXa = CaseClass.Lstdm_xas.Where(o => o.MA_HUYEN == ugDanhSach.ActiveCell.Row.Cells["HuyenKS"].Text.ToString()).ToList();
                         ugDanhSach.ActiveCell.Row.Cells["XAKS"].ValueList = CaseClass.LoadValueListForCellXaCelect(dmXa);
                     }
                     break;
                // HOKHAUPHUONGXA is filtered by MA_HUYEN against HOKHAUQUANHUYEN, the second level
                // under HOKHAUTINH.
                case "HOKHAUPHUONGXA":
                    if (ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(c => c.HOKHAUQUANHUYEN)].Text.ToString() == "")
                    {
                        ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(c => c.HOKHAUPHUONGXA)].ValueList = dmc;
                    }
                    else
                    {
                        dmXa = CaseClass.Lstdm_xas.Where(o => o.MA_HUYEN == ugDanhSach.ActiveCell.Row.Cells["HOKHAUQUANHUYEN"].Text.ToString()).ToList();
                        ugDanhSach.ActiveCell.Row.Cells["HOKHAUPHUONGXA"].ValueList = CaseClass.LoadValueListForCellXaCelect(dmXa);
                    }
                    break; 
                // DIACHIPHUONGXA is filtered by MA_HUYEN against DIACHIQUANHUYEN, the second level
                // under DIACHITINH.
                case "DIACHIPHUONGXA":
                    if (ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(c => c.DIACHIQUANHUYEN)].Text.ToString() == "")
                    {
                        ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(c => c.DIACHIPHUONGXA)].ValueList = dmc;
                    }
                    else
                    {
                        dmXa = CaseClass.Lstdm_xas.Where(o => o.MA_HUYEN == ugDanhSach.ActiveCell.Row.Cells["DIACHIQUANHUYEN"].Text.ToString()).ToList();
                        ugDanhSach.ActiveCell.Row.Cells["DIACHIPHUONGXA"].ValueList = CaseClass.LoadValueListForCellXaCelect(dmXa);
                    }
                    break;
                // MA_BV choices come from Lstdm_benhviens, matched on MATINH against the MA_TINH
                // cell's text. If MA_TINH is empty, the empty list is used.
                case "MA_BV":
                    if (ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(c => c.MA_TINH)].Text.ToString() == "")
                     {
                         ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(c => c.MA_BV)].ValueList = dmc;
                     }
                     else
                     {
                         dmBenhVien = CaseClass.Lstdm_benhviens.Where(o => o.MATINH == ugDanhSach.ActiveCell.Row.Cells["MA_TINH"].Text.ToString()).ToList();
                         ugDanhSach.ActiveCell.Row.Cells["MA_BV"].ValueList = CaseClass.LoadValueListForCellBenhVienCelect(dmBenhVien);
                     }
                     break;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ugDanhSach_AfterRowUpdate(object sender, RowEventArgs e)
        {
            // Scans all rows, not only e.Row. It rebuilds _trathe with one trathebhyt for each row
            // whose GT value is "1". GT, Guil, PHUONGAN_TRATHE and TRATHE must hold non-null
            // values, since Value.ToString() is called on each.
            _trathe.Clear();
            foreach (UltraGridRow ugr in this.ugDanhSach.Rows)
            {
                // Rows with GT "1" add an entry, and all others are skipped. For example, with
                // rows whose GT is 1, 0, 1, _trathe ends with two entries.
                if (ugr.Cells["GT"].Value.ToString().Equals("1"))
                {
                    string guild = ugr.Cells["Guil"].Value.ToString();
                    // PhuongAn and D02_TraThe are fields, not locals. After the loop they hold the
                    // values of the last row whose GT is "1". If no row matches, they keep
                    // whatever they held before.
                    PhuongAn = ugr.Cells["PHUONGAN_TRATHE"].Value.ToString();
                    D02_TraThe = ugr.Cells["TRATHE"].Value.ToString();
                    trathebhyt tthe = new trathebhyt();
                    tthe.guildid = guild;
                    tthe.phuongan = PhuongAn;
                    tthe.trathe = D02_TraThe;
                    _trathe.Add(tthe);
                }
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void uG_TK01_959_CellListSelect(object sender, CellEventArgs e)
        {
            // Picking a new parent value blanks its dependent cells. This stops a child cell
            // keeping a code that belongs to the previous parent. The next activation of that
            // child then offers only the choices for the new parent.
            var key = e.Cell.Column.Key;
            var dmc = new ValueList();
            switch (key)
            {
                // MA_TINH has a single dependent, MA_BV.
                case "MA_TINH":
                    e.Cell.Row.Cells["MA_BV"].Value = "";
                    break;
                case "HOKHAUTINH":
                    e.Cell.Row.Cells["HOKHAUQUANHUYEN"].Value = "";
                    e.Cell.Row.Cells["HOKHAUPHUONGXA"].Value = "";
                    break;
                // A top-level pick clears both lower levels. For example, choosing TINHKS empties
                // HUYENKS and XAKS.
                case "TINHKS":
                    e.Cell.Row.Cells["HUYENKS"].Value = "";
                    e.Cell.Row.Cells["XAKS"].Value = "";
                    break;
                case "HOKHAUQUANHUYEN":
                    e.Cell.Row.Cells["HOKHAUPHUONGXA"].Value = "";
                    break;
                // A second-level pick clears only the third level, so the new HUYENKS keeps its
                // value and only XAKS is emptied.
                case "HUYENKS":
                    e.Cell.Row.Cells["XAKS"].Value = "";
                    break;
                case "DIACHITINH":
                    e.Cell.Row.Cells["DIACHIQUANHUYEN"].Value = "";
                    e.Cell.Row.Cells["DIACHIPHUONGXA"].Value = "";
                    break;
                case "DIACHIQUANHUYEN":
                    e.Cell.Row.Cells["DIACHIPHUONGXA"].Value = "";
                    break;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnLayDuLieu_HSNS_Click(object sender, EventArgs e)
        {
            try
            {
                FrmLinkDataHSNS_ToKhai frmLinkDataHSNS = new FrmLinkDataHSNS_ToKhai();
                try
                {
                    // The dialog result is not checked, so LayDuLieu_HSNS runs however the dialog
                    // was closed. The loading form is shown only after the dialog returns, and is
                    // parented to this control's ParentForm.
                    frmLinkDataHSNS.ShowDialog();
                    ZThreadLoadingFrm.ShowForm("Xin đợi trong giây lát !",this.ParentForm.Handle);
                    // The dialog object is passed while still undisposed. It is disposed in the
                    // inner finally only after the load returns or throws.
                    LayDuLieu_HSNS(frmLinkDataHSNS);                
                }
                finally
                {
                    frmLinkDataHSNS.Dispose();
                }
            }
            catch (Exception ex)
            {
                // Any exception from creating the dialog, showing it, or loading the data is
                // reported here. The inner finally has already disposed the dialog if it was
                // created.
                FormatProcess.ShowException(ex, false, "");
            }
            finally
            {
                // CloseForm runs on every path, including when an exception was thrown before
                // ShowForm was reached.
                ZThreadLoadingFrm.CloseForm();
            }
        }
    }
}
