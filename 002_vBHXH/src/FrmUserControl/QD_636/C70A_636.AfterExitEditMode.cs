/*
 * Supports grid editing for the C70A list: a name column that suggests staff records, an
 * after-edit handler that keeps each row consistent, and tracking of which tab's grid is active.
 * The name combo stores the chosen staff member's MaSoBHXH as the cell value. The after-edit
 * handler then uses that value to look the record up in _nhansu and copy its fields into the row.
 * That handler also clears issaved after any edit and consumes the editname flag. The tab handler
 * records the active grid in ugactive.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using NHibernate;
using NHibernate.Criterion;
using vBHXH.Base;
using vBHXH.Utils;
using Infragistics.Win.UltraWinToolTip;
using Infragistics.Win.UltraWinEditors;
using System.Linq.Expressions;
using log4net;
namespace vBHXH.FrmUserControl.QD_636
{
    public partial class C70A_636 : FunctionControlHasGrid
    {
        #region Events

        private void CreateComboNhanSu(UltraGridBand band)
        {
            var valueList = new Dictionary<string, ItemCombo>
                {
                    {"MaSoBHXH", new ItemCombo {Hidden = false, Caption = "Mã số BHXH"}},
                    {"MaSoKCB", new ItemCombo {Hidden = false, Caption = "Mã số KCB"}},
                    {"SoCMND", new ItemCombo {Hidden = false, Caption = "Số CMND"}},
                };
            // Name suggestions list staff by HovaTen with MaSoBHXH as the value, showing insurance,
            // health-card and ID numbers as extra columns.
            var control = this.CreateComboValueList(_nhansu, "HovaTen", "MaSoBHXH", valueList);
            // With Contains filtering, typing part of a name anywhere in HovaTen lists matching
            // staff, and SuggestAppend completes the text as the user types.
            band.Columns[_mapName.NameProperty(p => p.HoTen)].ValueList = control;
            band.Columns[_mapName.NameProperty(p => p.HoTen)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            band.Columns[_mapName.NameProperty(p => p.HoTen)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
        }
        private void ugDanhSach_AfterExitEditMode(object sender,EventArgs e)
        {
            var ug = (UltraGrid) sender;
            // The row is null when no cell is active, so every use of it below sits inside the
            // ActiveCell check.
            var row = ug.ActiveCell?.Row;
            if (ug.ActiveCell != null)
            {
                // Any edit outside isDirty marks the row as needing save; an empty isDirty value is
                // skipped so the bool cast is not attempted on it.
                if (ug.ActiveCell.Column.Key != "isDirty" && !string.IsNullOrEmpty(row.Cells["isDirty"].Value.ToString()) && !((bool)row.Cells["isDirty"].Value))
                {
                    row.Cells["isDirty"].Value = true;
                }

                if (ug.ActiveCell.Column.Key == _mapName.NameProperty(p => p.HoTen))
                {
                    // Because of the combo's value list, this value is the selected staff member's
                    // MaSoBHXH rather than the typed name text.
                    var ma = ug.ActiveCell.Value;
                    if (ma != null && !string.IsNullOrEmpty(ma.ToString()))
                    {
                        if (_nhansu != null)
                        {
                            var nhansu = _nhansu.FirstOrDefault(x => x.MaSoBHXH == ma.ToString());
                            if (nhansu != null)
                            {
                                // Fill_Data copies the staff record's fields into the grid row
                                // using the MapTableName mapping.
                                DataTableProcess.Fill_Data(row, nhansu, MapTableName);
                                if (nhansu.MaSoBHXH.IsNullOrEmpty() && nhansu.SoSoBHXH.IsNotNullOrEmpty()) row.SetValue(_mapName.Name(p => p.SoBHXH),nhansu.SoSoBHXH);
                            }
                        }

                        // A row without an id gets a placeholder from a counter shared by all
                        // rows; if _IdC70A is 3, the pre-increment makes it 4 and the text reads
                        // "(Tự động sinh mã số 4)".
                        if (row.Cells[_mapName.NameProperty(p => p.IdC70A)].Value.IsNullOrEmpty()) row.Cells[_mapName.NameProperty(p => p.IdC70A)].Value = $"(Tự động sinh mã số {++_IdC70A})";

                        // This runs only for a period type other than Khac and only while editname
                        // is set; clearing it afterwards stops later edits in the same pass from
                        // running ChangeData again.
                        if (_kykekhai.Loai != (int) EnumNhomDoiTuong.Khac && editname)
                        {
                            // ChangeData works on the DataRow behind the grid row, not on the
                            // UltraGridRow.
                            var row_0 = (row.ListObject as DataRowView).Row;
                            // ChangeData runs once for each of BV01 and GCN2 whose cell converts
                            // to true, each time with its own form key.
                            if (ConvertProcess.ToBool(row.Cells[_mapName.NameProperty(p => p.BV01)].Value)) ChangeData(row_0, "BMHSFORM1_MLDO1", 2);
                            if (ConvertProcess.ToBool(row.Cells[_mapName.NameProperty(p => p.GCN2)].Value)) ChangeData(row_0, "BMHSFORM1_MLDO2", 2);
                            editname = false;
                        }             
                    }                   
                }
                else if (ug.ActiveCell.Column.Key == _mapName.NameProperty(p => p.NgayNghiTuan))
                {
                    // Lowercasing keeps NgayNghiTuan values in one case whatever the user typed.
                    if(ug.ActiveCell.Value != null) ug.ActiveCell.Value = ug.ActiveCell.Value.ToString().ToLower();
                }
                issaved = false;                    
            }
        }

        private void ultraTab1_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            var ultraTab1 = (ultraTab) sender;
            // Tabs are checked in this order, so ugactive is 1, 2 or 3; if none of the three is
            // active it keeps its previous value.
            if (tab_DauOm.Tab.Active) ugactive = 1;
            else if (tab_ThaiSan.Tab.Active) ugactive = 2;
            else if (tab_DuongSuc.Tab.Active) ugactive = 3;
        }

        #endregion

    }
}
