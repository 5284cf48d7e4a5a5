/*
 * Loads spreadsheet data into the form's three grids (ugDanhSachOmDau, ugDanhSachThaiSan,
 * ugDanhSachDuongSuc) according to the period type in _kykekhai.Loai, and sets up the related
 * combo boxes and dropdown columns. NapDuLIeu picks the reader template and the list of expected
 * sheets from that type, then shows FrmReadExcel. If the user confirms, it passes each read sheet
 * to NapDuLieuGrid. NapDuLieuGrid can first empty the grid's bound table, recording the old row
 * IDs in IdDelete, and then merges the new rows into it. After a successful load, issaved is
 * cleared and the dropdown column of ugDanhSachThaiSan is configured again.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.Models;
using vBHXH.Properties;
using vBHXH.Utils;
using Math = System.Math;

#endregion

namespace vBHXH.FrmUserControl.QD_166_2019
{
    public partial class M01_HSB_166 : FunctionControlHasGrid
    {
        public void SetCheckForCell(string idc70a, int Loai, string tabkey, bool check)
        {
            // Loai 1 picks ugDanhSachOmDau, 2 picks ugDanhSachThaiSan, and any other value falls
            // through to ugDanhSachDuongSuc.
            var grid = Loai == 1 ? ugDanhSachOmDau : Loai == 2 ? ugDanhSachThaiSan : ugDanhSachDuongSuc;

            // Commits any pending cell edit of the chosen grid to its bound data.
            grid.UpdateData();
        }

        public void NapDuLIeu()
        {
            List<ExcelSheetObject> ListExcelObject = new List<ExcelSheetObject> ();
            // KEY is replaced by the period's ID only for M01A_166; for every other type it keeps
            // its current value.
            if (_kykekhai.Loai == (int)E_PhucLuc_SoHoa.M01A_166)
            {                 
                KEY = _kykekhai.ID.ToString ();
            }
            // The template is chosen by type: M01A_166 uses StringToConst68, both M01B types use
            // 69, both M01C types use 70, and any other Loai uses 71.
            FrmReadExcel frmRead = new FrmReadExcel (KEY,
                _kykekhai.Loai == (int)E_PhucLuc_SoHoa.M01A_166 ? tabName.StringToConst68 :
                (_kykekhai.Loai == (int)E_PhucLuc_SoHoa.M01B_166 || _kykekhai.Loai == (int)E_PhucLuc_SoHoa.M01B_166_9)
                ? tabName.StringToConst69 :
                (_kykekhai.Loai == (int)E_PhucLuc_SoHoa.M01C_166 || _kykekhai.Loai == (int) E_PhucLuc_SoHoa.M01C_166_9)
                    ? tabName.StringToConst70
                    : tabName.StringToConst71);
            // Each sheet's columns come from the matching grid table, so the sheet layout follows
            // the grid. M01A_166 registers three sheets in a fixed order. The load switch below
            // reads them back by index 0, 1 and 2, so that order must not change.
            switch (_kykekhai.Loai)
            {
                case (int)E_PhucLuc_SoHoa.M01A_166:
                    ListExcelObject.Add (new ExcelSheetObject (tabName.HSB_166_OmDau, null, KEY, 5, null,
                        DataTableProcess.GetDataColumns (GetTable (tabName.hs_hsdata_166_omdau_dt))));
                    ListExcelObject.Add (new ExcelSheetObject (tabName.HSB_166_ThaiSan, null, KEY, 5, null,
                        DataTableProcess.GetDataColumns (GetTable (tabName.hs_hsdata_166_thaisan_dt))));
                    ListExcelObject.Add (new ExcelSheetObject (tabName.HSB_166_DuongSuc, null, KEY, 5, null,
                        DataTableProcess.GetDataColumns (GetTable (tabName.hs_hsdata_166_duongsuc_dt))));
                    break;
                case (int)E_PhucLuc_SoHoa.M01B_166:
                case (int)E_PhucLuc_SoHoa.M01B_166_9:
                    ListExcelObject.Add (new ExcelSheetObject (tabName.HSB_166_OmDau, null, KEY, 5, null,
                        DataTableProcess.GetDataColumns (GetTable (tabName.hs_hsdata_166_omdau_dt))));
                    break;
                case (int)E_PhucLuc_SoHoa.M01C_166:
                case (int)E_PhucLuc_SoHoa.M01C_166_9:
                    ListExcelObject.Add (new ExcelSheetObject (tabName.HSB_166_ThaiSan, null, KEY, 5, null,
                        DataTableProcess.GetDataColumns (GetTable (tabName.hs_hsdata_166_thaisan_dt))));
                    break;
                case (int)E_PhucLuc_SoHoa.M01D_166:
                case (int)E_PhucLuc_SoHoa.M01D_166_9:
                    ListExcelObject.Add (new ExcelSheetObject (tabName.HSB_166_DuongSuc, null, KEY, 5, null,
                        DataTableProcess.GetDataColumns (GetTable (tabName.hs_hsdata_166_duongsuc_dt))));
                    break;
            } 
            // If Loai matched no case above, the list is empty and no grid is loaded even if the
            // dialog returns OK.
            if (frmRead.ShowDialog (ListExcelObject) == DialogResult.OK)
            {
                try
                {
                    switch (_kykekhai.Loai)
                    {
                        case (int)E_PhucLuc_SoHoa.M01A_166:
                            // Passing !frmRead.AddNew means that when the dialog is not in add-new
                            // mode, the existing rows are replaced rather than kept.
                            NapDuLieuGrid (frmRead.dt, !frmRead.AddNew, ugDanhSachOmDau,
                                _mapName.NameProperty (p => p.ID), tabName.hs_hsdata_166_omdau_dt,
                                ListExcelObject[0].Name);
                            NapDuLieuGrid (frmRead.dt, !frmRead.AddNew, ugDanhSachThaiSan,
                                _mapName.NameProperty (p => p.ID), tabName.hs_hsdata_166_thaisan_dt,
                                ListExcelObject[1].Name);
                            NapDuLieuGrid (frmRead.dt, !frmRead.AddNew, ugDanhSachDuongSuc,
                                _mapName.NameProperty (p => p.ID), tabName.hs_hsdata_166_duongsuc_dt,
                                ListExcelObject[2].Name);
                            break;
                        case (int)E_PhucLuc_SoHoa.M01B_166:
                        case (int)E_PhucLuc_SoHoa.M01B_166_9:
                            NapDuLieuGrid (frmRead.dt, !frmRead.AddNew, ugDanhSachOmDau,
                                _mapName.NameProperty (p => p.ID), tabName.hs_hsdata_166_omdau_dt,
                                ListExcelObject[0].Name);
                            break;
                        case (int)E_PhucLuc_SoHoa.M01C_166:
                        case (int)E_PhucLuc_SoHoa.M01C_166_9:
                            NapDuLieuGrid (frmRead.dt, !frmRead.AddNew, ugDanhSachThaiSan,
                                _mapName.NameProperty (p => p.ID), tabName.hs_hsdata_166_thaisan_dt,
                                ListExcelObject[0].Name);
                            break;
                        case (int)E_PhucLuc_SoHoa.M01D_166:
                        case (int)E_PhucLuc_SoHoa.M01D_166_9:
                            NapDuLieuGrid (frmRead.dt, !frmRead.AddNew, ugDanhSachDuongSuc,
                                _mapName.NameProperty (p => p.ID), tabName.hs_hsdata_166_duongsuc_dt,
                                ListExcelObject[0].Name);
                            break;
                    }
                    
                    // These run only if every grid load succeeded, because an exception jumps to
                    // the catch and skips them.
                    issaved = false;
                    InitCombobox ();
                }
                catch (Exception ex)
                {
                    // Load errors, including those rethrown by NapDuLieuGrid, are shown to the
                    // user and not propagated.
                    FormatProcess.ShowException (ex);
                }
            }
            // Runs for every row of ugDanhSachDuongSuc whether or not the dialog was confirmed.
            foreach (var activerow in ugDanhSachDuongSuc.Rows)
            {
                LoadList (activerow);
            }
        } 

        private void LoadList(UltraGridRow activeRow)
        {
        }

        /// <summary>
        /// Typing any part of an entry's text suggests it, because suggestions filter with Contains
        /// and the match is appended.
        /// </summary>
        protected void LoadComBoBox()
        {
            CaseClass.CreateUltraCombo (ulcbKemHSGiay, CaseClass.lstKemHSGiay, ChiTieu.LoaiChiTieu,
                ChiTieu.MaChiTieu);
            ulcbKemHSGiay.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            ulcbKemHSGiay.AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
        }

        /// <summary>
        /// Gives the MaNhomHuongC2 column of ugDanhSachThaiSan the value list from
        /// CaseClass.Vlstdm_NhomHuong. The DropDownValidate style limits entries to items in that
        /// list, and Contains filtering suggests items that match any part of the text.
        /// </summary>
        protected void InitCombobox()
        {
            ugDanhSachThaiSan.DisplayLayout.Bands[0].Columns[
                _mapName.NameProperty (p => p.MaNhomHuongC2)].ValueList =
                CaseClass.Vlstdm_NhomHuong ();
            ugDanhSachThaiSan.DisplayLayout.Bands[0].Columns[
                _mapName.NameProperty (p => p.MaNhomHuongC2)].Style =
                Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
            ugDanhSachThaiSan.DisplayLayout.Bands[0].Columns[
                _mapName.NameProperty (p => p.MaNhomHuongC2)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            ugDanhSachThaiSan.DisplayLayout.Bands[0].Columns[
                _mapName.NameProperty (p => p.MaNhomHuongC2)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
        }

        /// <summary>
        /// vt is the name of the sheet, used to find its table in d. If no table has that name, or
        /// the table is empty, the grid is left untouched. The grid's DataSource must be a
        /// DataTable, or the casts below throw.
        /// </summary>
        protected void NapDuLieuGrid(DataSet d, bool deleteOld, UltraGrid grid, string nameColumnId, string nameTable, string vt)
        {
            try
            {
                DataTable dt = d.Tables[vt];

                if (dt != null && dt.Rows.Count > 0)
                {
                    DataTable dtGrid;
                    if (deleteOld)
                    {
                        dtGrid = (DataTable)grid.DataSource;
                        if (grid.Rows.Count > 0)
                        {
                            // The ID cell is cast straight to int, so the ID column must hold an
                            // int, null or a database null for every row.
                            IdDelete.AddRange(grid.Rows.Where(k => k.Cells[nameColumnId].Value != null && k.Cells[nameColumnId].Value != DBNull.Value)
                                .Select(k => (int)k.Cells[nameColumnId].Value));
                            cleardt.Invoke();
                        }
                        // Sets a marker (OD, TS or DS) to 1 for whichever of the three tables was
                        // replaced; any other nameTable sets none.
                        if (nameTable.Equals (tabName.hs_hsdata_166_omdau_dt))
                            OD = 1;
                        else if (nameTable.Equals (tabName.hs_hsdata_166_thaisan_dt))
                            TS = 1;
                        else if (nameTable.Equals (tabName.hs_hsdata_166_duongsuc_dt))
                            DS = 1;
                        // The table is cleared only after the old IDs are collected, since the
                        // grid rows reflect this table and would be gone afterwards.
                        dtGrid.Clear ();
                    }
                    else
                    {
                        dtGrid = (DataTable)grid.DataSource;
                    }
                    foreach (DataRow newRow in dt.Rows)
                    {
                        var row = newRow;
                        // Stamps each incoming row's M01Detail column with Kykekhai_States; the
                        // sheet table must contain that column or the assignment throws.
                        row[_mapName.Name (p => p.M01Detail)] = ConstantsVxml.Kykekhai_States;
                    }
                    // BeginLoadData suspends notifications, index upkeep and constraints while
                    // merging. Merge matches rows by primary key when dtGrid has one; otherwise
                    // every row is appended.
                    dtGrid.BeginLoadData();
                    dtGrid.Merge(dt);
                    dtGrid.EndLoadData();
                    grid.DataSource = dtGrid;
                    // Stt runs after the merge so that it sees the final set of rows.
                    Stt();
                }
            }
            catch (Exception)
            {
                // Rethrows so the caller's catch in NapDuLIeu reports the error.
                throw;
            }

        }

        public override void HideCollumn(string col, bool check)
        {
            try
            {
                // Band 0 is the top-level band of each grid.
                var bandOmDau = ugDanhSachOmDau.DisplayLayout.Bands[0];
                var bandThaiSan = ugDanhSachThaiSan.DisplayLayout.Bands[0];
                var bandDuongSuc = ugDanhSachDuongSuc.DisplayLayout.Bands[0];
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void ShowDialogSaoChep(string loai, int idref, kykekhai kykekhai)
        {
            FrmCopyData f = new FrmCopyData(loai, idref, kykekhai);
            // The handler is attached before the modal ShowDialog call, so frm_Closed runs when
            // the copy dialog closes.
            f.Closed += frm_Closed;
            f.ShowDialog();
        }
    }
}
