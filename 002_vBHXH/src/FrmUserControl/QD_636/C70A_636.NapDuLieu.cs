/*
 * Loads imported Excel sheets into the form's three grids and keeps derived cells in step.
 * NapDuLIeu picks a sheet key and a sheet list from the declaration type in _kykekhai.Loai, shows
 * FrmReadExcel, and then passes each returned table to NapDuLieuGrid in the same order the sheets
 * were added. After that, LoadList recomputes the end-date cell of every row in
 * ugDanhSachDuongSuc. SetCheckForCell sets one column to a flag on every row of a grid that shares
 * a source document value.
 */
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;
using nhibernateCor.Domain;
using qualaza;
using sdenum;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using vBHXH.Base;
using vBHXH.FrmUserControl;
using vBHXH.Models;
using vBHXH.Utils;
using vBHXH;
using vBHXH.Frm;
using vBHXH.Properties;

namespace vBHXH.FrmUserControl.QD_636
{
    public partial class C70A_636 : FunctionControlHasGrid
    {
        /// <summary>
        /// Đặt true, false của từng cell
        /// </summary>
        public void SetCheckForCell(string idc70a, string Ma, string tabkey, bool check)
        {   
            // The grid is chosen by substring of Ma: "Q_3" wins first, then "Q_7", and any other
            // value falls to ugDanhSachDuongSuc.
            var ssg = (Ma.Contains("Q_3") ?  ugDanhSachOmDau : (Ma.Contains("Q_7") ? ugDanhSachThaiSan : ugDanhSachDuongSuc));
            // Every row whose CHUNGTUGOC equals idc70a is changed, so several rows can be set by
            // one call.
            foreach (var row in ssg.Rows.AsEnumerable().Where(p => (string)p.Cells[_mapName.NameProperty(e => e.CHUNGTUGOC)].Value == idc70a))
            {
                row.Cells[tabkey].Value = check;
            }
            // Commits the cell edits to the grid's data source before the method returns.
            ssg.UpdateData();
        }


        #region IMPORT EXCEL
        /// <summary>
        /// Nap du lieu tu Excel
        /// </summary>
        public void NapDuLIeu()
        {
            List<ExcelSheetObject> sht = new List<ExcelSheetObject>();

            // The KEY set here is used both for the reader form and for every sheet entry below.
            if (_kykekhai.Loai == (int)Loai.HoSoVayVonVaoAnSinhXaHoi)
            { KEY = "A2_KN636CN_"; }
            else
            { KEY = "A2_KN636_"; }

            FrmReadExcel f = new FrmReadExcel(KEY, "");

            // The order of Add calls fixes the sht indexes used after the dialog closes. A Loai
            // not listed here leaves sht empty.
            switch (_kykekhai.Loai)
            {
                case (int)Loai.HoSoKeHoach:
                    sht.Add(new ExcelSheetObject(TableName.C70A_636_dt, null, KEY, 5, null, DataTableProcess.GetDataColumns(GetTable(tab_DauOm.Tab.Key))));
                    sht.Add(new ExcelSheetObject(TableName.BV_QD_636_dt, null, KEY, 5, null, DataTableProcess.GetDataColumns(GetTable(tab_ThaiSan.Tab.Key))));
                    sht.Add(new ExcelSheetObject(TableName.GCN_QD_636_dt, null, KEY, 5, null, DataTableProcess.GetDataColumns(GetTable(tab_DuongSuc.Tab.Key))));
                    break;
                case (int)Loai.HoSoVayVonVaoAnSinhXaHoi:
                    BV01_636 bv = new BV01_636();
                    GCN2_636 gcn = new GCN2_636();
                    sht.Add(new ExcelSheetObject(TableName.C70A_636_dt, null, KEY, 5, null, DataTableProcess.GetDataColumns(GetTable(tab_DauOm.Tab.Key))));
                    // Column lists for the second and third sheets come from fresh BV01_636 and
                    // GCN2_636 tables. Their names get a "_Nhom2" suffix, so they differ from the
                    // names used in the HoSoKeHoach case.
                    sht.Add(new ExcelSheetObject(TableName.BV_QD_636_dt + "_Nhom2", null, KEY, 5, null, DataTableProcess.GetDataColumns(bv.GetTable())));
                    sht.Add(new ExcelSheetObject(TableName.GCN_QD_636_dt + "_Nhom2", null, KEY, 5, null, DataTableProcess.GetDataColumns(gcn.GetTable())));
                    break;
                case (int)Loai.HoSoGiamDinhVaChuaDu7NgayLam:
                    sht.Add(new ExcelSheetObject(TableName.BV_QD_636_dt, null, KEY, 5, null, DataTableProcess.GetDataColumns(GetTable(tab_ThaiSan.Tab.Key))));
                    break;
                case (int)Loai.HoSoGiamDinhDuSangElbevoCoSoKCBKhac:
                    sht.Add(new ExcelSheetObject(TableName.GCN_QD_636_dt, null, KEY, 5, null, DataTableProcess.GetDataColumns(GetTable(tab_DuongSuc.Tab.Key))));
                    break;
            }

            // Nothing is loaded unless the user confirms the dialog.
            if (f.ShowDialog(sht) == DialogResult.OK)
            {
                try
                {
                    switch (_kykekhai.Loai)
                    {
                        case (int)Loai.HoSoKeHoach:
                            // Each call reads the table named after its sheet from f.dt and passes
                            // the negation of f.AddNew. Rows are keyed by the ID column name.
                            NapDuLieuGrid(f.dt, !f.AddNew, ugDanhSachOmDau, _mapName.NameProperty(e => e.ID), "Q_3", sht[0].Name);
                            NapDuLieuGrid(f.dt, !f.AddNew, ugDanhSachThaiSan, _mapName.NameProperty(e => e.ID), "Q_7", sht[1].Name);
                            NapDuLieuGrid(f.dt, !f.AddNew, ugDanhSachDuongSuc, _mapName.NameProperty(e => e.ID), ugDanhSachDuongSuc.Name, sht[2].Name);
                            break;
                        case (int)Loai.HoSoVayVonVaoAnSinhXaHoi:
                            NapDuLieuGrid(f.dt, !f.AddNew, ugDanhSachOmDau, _mapName.NameProperty(e => e.ID), "Q_3", sht[0].Name);
                            // The second and third sheets are only loaded when they hold rows. All
                            // their data goes to ugDanhSachOmDau with an empty Ma.
                            if (f.dt.Tables[sht[1].Name].Rows.Count > 0)
                            {
                                // opendt is called with the sheet name before that sheet is loaded.
                                opendt(sht[1].Name);
                                NapDuLieuGrid(f.dt, !f.AddNew, ugDanhSachOmDau, _mapName.NameProperty(e => e.ID), "", sht[1].Name);
                            }
                            if (f.dt.Tables[sht[2].Name].Rows.Count > 0)
                            {
                                opendt(sht[2].Name);
                                NapDuLieuGrid(f.dt, !f.AddNew, ugDanhSachOmDau, _mapName.NameProperty(e => e.ID), "", sht[2].Name);

                            }
                            break;
                        case (int)Loai.HoSoGiamDinhVaChuaDu7NgayLam:
                            NapDuLieuGrid(f.dt, !f.AddNew, ugDanhSachThaiSan, _mapName.NameProperty(e => e.ID), "Q_7", sht[0].Name);
                            break;
                        case (int)Loai.HoSoGiamDinhDuSangElbevoCoSoKCBKhac:
                            NapDuLieuGrid(f.dt, !f.AddNew, ugDanhSachDuongSuc, _mapName.NameProperty(e => e.ID), ugDanhSachDuongSuc.Name, sht[0].Name);
                            break;
                    }
                    // Marks the form as having unsaved changes once the load finishes without an
                    // exception.
                    issaved = false;
                }
                catch (Exception ex)
                {
                    // Any failure while loading is shown to the user and not rethrown, so the
                    // end-date pass below still runs.
                    vBHXH.Utils.FormatProcess.ShowException(ex);
                }
            }

            // Runs whether or not the dialog was confirmed, so end dates in ugDanhSachDuongSuc are
            // refreshed even after a cancel.
            foreach (var activeRow in ugDanhSachDuongSuc.Rows)
            {
                LoadList(activeRow);
            }
        }
        #endregion

        private void LoadList(UltraGridRow activeRow)
        {
            UltraGridRow ugr = activeRow;

            // Rows with an empty HoTen are left as they are, including any end date they already
            // hold.
            if (ugr.Cells[_mapName.NameProperty(e => e.HoTen)].Value.IsNotNullOrEmpty())
            {
                if (ugr.Cells[_mapName.NameProperty(e => e.TuNgayDonViDeNghi)].Value.IsNotNullOrEmpty()
                        && ugr.Cells[_mapName.NameProperty(e => e.SoNgayDonViDeNghi)].Value.IsNotNullOrEmpty())
                {
                    var result = DateTime.Parse(ugr.Cells[_mapName.NameProperty(e => e.TuNgayDonViDeNghi)].Value.ToString());
                    string songay = ugr.Cells[_mapName.NameProperty(e => e.SoNgayDonViDeNghi)].Value.ToString();

                    // A day count of zero clears the end date rather than computing one.
                    if (songay.ToInt() == 0)
                    {
                        ugr.Cells[_mapName.NameProperty(e => e.DenNgayDonViDeNghi)].Value = DBNull.Value;
                    }
                    else
                    {
                        // The count includes the start day, so one day is subtracted. For example,
                        // a start on the 1st with a count of 5 gives the 5th.
                        var kq = new TimeSpan(Convert.ToInt32(songay) - 1, 0, 0, 0);
                        var result2 = result + kq;
                        // The end date is stored as a "yyyy-MM-dd" string, not as a DateTime.
                        ugr.Cells[_mapName.NameProperty(e => e.DenNgayDonViDeNghi)].Value = result2.ToString("yyyy-MM-dd");
                    }
                }
                else
                {
                    // If the start date or the day count is missing, the end date is cleared.
                    ugr.Cells[_mapName.NameProperty(e => e.DenNgayDonViDeNghi)].Value = DBNull.Value;
                }
            }
        }
    }
}
