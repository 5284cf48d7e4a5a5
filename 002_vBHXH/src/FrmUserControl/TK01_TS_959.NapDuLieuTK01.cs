/*
 * Loads an incoming DataTable into a grid. First it sets one integer column of the incoming rows
 * to 0. When old data is to be replaced, it records the keys of the rows already in the grid in
 * lstDeleteNapDuLieu and IdDelete and starts from a fresh table; otherwise it appends to the
 * grid's current table. After rebinding the grid, it walks the rows of uG_TK01_959 and appends
 * "-X" and a parent code to the location and facility codes, then calls Stt().
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid;
using vBHXH.Utils;
using NHibernate.Criterion;
using nhibernateCor.Domain;
using nhibernateDa;
using vBHXH.Base;
using System.Linq.Expressions;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinEditors;

namespace vBHXH.FrmUserControl
{
    public partial class TK01_TS_959 : FunctionControlHasGrid
    {
        #region Nhap du lieu
        /// <summary>
        /// A null data table leaves the grid, both delete lists and the row codes untouched,
        /// because every step sits inside the null check.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void NapDuLieuTK01(DataTable data, bool deleteOld, Infragistics.Win.UltraWinGrid.UltraGrid grid, string nameColumnId)
        {
            if (data != null)
            {
                #region Xoa du lieu
                foreach (DataRow row in data.Rows)
                {
                    foreach (DataColumn dc in data.Columns)
                    {
                        // The column named by this prop._ key is reset only when its type is int;
                        // a column of any other type keeps the values it was loaded with.
                        if (dc.ColumnName == prop._("_#cong_ghi_nhap_ngoai_vien_thdt"))
                        {
                            if (dc.DataType == typeof(int))
                                row[prop._("_#cong_ghi_nhap_ngoai_vien_thdt")] = 0;
                        }
                    }
                }
                DataTable table;
                // With deleteOld the grid's rows are read before the grid is rebound, so their
                // keys are captured while they are still shown; the new rows then go into the
                // empty table returned by GetTable.
                if (deleteOld)
                {
                    table = GetTable();
                    if (grid.Rows.Count > 0)
                    {
                        foreach (UltraGridRow row in grid.Rows)
                        {
                            // Non-empty IDD02, MapDK05 and MapDK04 values are added to
                            // lstDeleteNapDuLieu as strings. This happens even for rows whose id
                            // is later skipped.
                            if (!string.IsNullOrEmpty(row.Cells[mapName.NameProperty(x => x.IDD02)].Value.ToString()))
                                lstDeleteNapDuLieu.Add(row.Cells[mapName.NameProperty(x => x.IDD02)].Value.ToString());

                            if (!string.IsNullOrEmpty(row.Cells[mapName.NameProperty(x => x.MapDK05)].Value.ToString()))
                                lstDeleteNapDuLieu.Add(row.Cells[mapName.NameProperty(x => x.MapDK05)].Value.ToString());

                            if (!string.IsNullOrEmpty(row.Cells[mapName.NameProperty(x => x.MapDK04)].Value.ToString()))
                                lstDeleteNapDuLieu.Add(row.Cells[mapName.NameProperty(x => x.MapDK04)].Value.ToString());

                            // Rows with an empty id or the id "0" add nothing to IdDelete, so it
                            // only gets numeric ids other than zero. A value that is not numeric
                            // makes int.Parse throw out of this method.
                            if (string.IsNullOrEmpty(row.Cells[nameColumnId].Value.ToString()))
                                continue;
                            if (row.Cells[nameColumnId].Value.ToString().Equals("0"))
                                continue;
                            IdDelete.Add(int.Parse(row.Cells[nameColumnId].Value.ToString()));
                        }
                    }
                }
                else
                    table = (DataTable)grid.DataSource;

                #endregion
                try
                {
                    // Merge is tried first. If the two schemas cannot be reconciled it throws, and
                    // the catch below copies the rows by hand.
                    table.Merge(data);
                }
                catch
                {
                    try
                    {
                        // Fallback copy by matching column names. For example, with target columns
                        // A, B, C and incoming columns B, D, only B is copied; A and C keep their
                        // defaults, and D is dropped.
                        foreach (DataRow row in data.Rows)
                        {
                            var col = table.NewRow();

                            foreach (DataColumn dc2 in table.Columns)
                            {
                                bool keep = false;
                                foreach (DataColumn dc3 in data.Columns)
                                {
                                    if (dc3.ColumnName == dc2.ColumnName)
                                    {
                                        keep = true;
                                        break;
                                    }
                                }
                                if (keep)
                                {
                                    col[dc2.ColumnName] = row[dc2.ColumnName];
                                }
                            }
                            table.Rows.Add(col);
                        }
                    }
                    catch (Exception ex)
                    {
                        // The error is shown instead of rethrown, so rows added before the failure
                        // stay in the table and the method goes on.
                        ex.ShowException();
                    }
                }
                // Rebinding here makes the grid rows below reflect the merged table before the
                // codes are rewritten.
                grid.DataSource = table;
                #region Ghep ma huyen, xa, noi KCB voi ma cap tren
                foreach (UltraGridRow dr in uG_TK01_959.Rows)
                {
                    string huyenKQ = dr.Cells[mapName.NameProperty(x => x.MaHuyen_KS)].Value.ToString();
                    // DBNull.ToString() gives "", so empty cells are skipped. The "-X" check keeps
                    // an already suffixed code from being suffixed again when this runs over
                    // appended data. For example, district "001" with province "01" becomes
                    // "001-X01", and a missing province turns the district into DBNull.
                    if (!dr.Cells[mapName.NameProperty(x => x.MaHuyen_KS)].Value.ToString().Contains("-X") && huyenKQ != "")
                        dr.Cells[mapName.NameProperty(x => x.MaHuyen_KS)].Value = dr.Cells[mapName.NameProperty(x => x.MaTinh_KS)].Value != DBNull.Value && dr.Cells[mapName.NameProperty(x => x.MaHuyen_KS)].Value != DBNull.Value ? dr.Cells[mapName.NameProperty(x => x.MaHuyen_KS)].Value.ToString() + "-X" + dr.Cells[mapName.NameProperty(x => x.MaTinh_KS)].Value.ToString() : (object)DBNull.Value;

                    string xaKQ = dr.Cells[mapName.NameProperty(x => x.MaXa_KS)].Value.ToString();
                    // The commune code takes the district cell, which was already rewritten above
                    // in this row. Commune "00001" with district "001-X01" becomes
                    // "00001-X001-X01". The province must be non-null here, but it is not
                    // appended.
                    if (!dr.Cells[mapName.NameProperty(x => x.MaXa_KS)].Value.ToString().Contains("-X") && xaKQ != "")
                        dr.Cells[mapName.NameProperty(x => x.MaXa_KS)].Value = dr.Cells[mapName.NameProperty(x => x.MaXa_KS)].Value != DBNull.Value && dr.Cells[mapName.NameProperty(x => x.MaHuyen_KS)].Value != DBNull.Value && dr.Cells[mapName.NameProperty(x => x.MaTinh_KS)].Value != DBNull.Value ? dr.Cells[mapName.NameProperty(x => x.MaXa_KS)].Value.ToString() + "-X" + dr.Cells[mapName.NameProperty(x => x.MaHuyen_KS)].Value.ToString() : (object)DBNull.Value;

                    // Same district rule as above, using the _HK columns.
                    string maHuyen_hk = dr.Cells[mapName.NameProperty(x => x.MaHuyen_HK)].Value.ToString();
                    if (!dr.Cells[mapName.NameProperty(x => x.MaHuyen_HK)].Value.ToString().Contains("-X") && maHuyen_hk != "")
                        dr.Cells[mapName.NameProperty(x => x.MaHuyen_HK)].Value = dr.Cells[mapName.NameProperty(x => x.MaTinh_HK)].Value != DBNull.Value && dr.Cells[mapName.NameProperty(x => x.MaHuyen_HK)].Value != DBNull.Value ? dr.Cells[mapName.NameProperty(x => x.MaHuyen_HK)].Value.ToString() + "-X" + dr.Cells[mapName.NameProperty(x => x.MaTinh_HK)].Value.ToString() : (object)DBNull.Value;

                    // Same commune rule as above, using the _HK columns, so it reads the _HK
                    // district value just rewritten.
                    string maxaKQ = dr.Cells[mapName.NameProperty(x => x.MaXa_HK)].Value.ToString();
                    if (!dr.Cells[mapName.NameProperty(x => x.MaXa_HK)].Value.ToString().Contains("-X") && maxaKQ != "")
                        dr.Cells[mapName.NameProperty(x => x.MaXa_HK)].Value = dr.Cells[mapName.NameProperty(x => x.MaXa_HK)].Value != DBNull.Value && dr.Cells[mapName.NameProperty(x => x.MaHuyen_HK)].Value != DBNull.Value && dr.Cells[mapName.NameProperty(x => x.MaTinh_HK)].Value != DBNull.Value ? dr.Cells[mapName.NameProperty(x => x.MaXa_HK)].Value.ToString() + "-X" + dr.Cells[mapName.NameProperty(x => x.MaHuyen_HK)].Value.ToString() : (object)DBNull.Value;

                    // Same district rule as above, using the _LH columns.
                    string maHuyen_lh = dr.Cells[mapName.NameProperty(x => x.MaHuyen_LH)].Value.ToString();
                    if (!dr.Cells[mapName.NameProperty(x => x.MaHuyen_LH)].Value.ToString().Contains("-X") && maHuyen_lh != "")
                        dr.Cells[mapName.NameProperty(x => x.MaHuyen_LH)].Value = dr.Cells[mapName.NameProperty(x => x.MaTinh_LH)].Value != DBNull.Value && dr.Cells[mapName.NameProperty(x => x.MaHuyen_LH)].Value != DBNull.Value ? dr.Cells[mapName.NameProperty(x => x.MaHuyen_LH)].Value.ToString() + "-X" + dr.Cells[mapName.NameProperty(x => x.MaTinh_LH)].Value.ToString() : (object)DBNull.Value;

                    // Same commune rule as above, using the _LH columns, which depends on the _LH
                    // district being rewritten first.
                    string maxaLH = dr.Cells[mapName.NameProperty(x => x.MaXa_LH)].Value.ToString();
                    if (!dr.Cells[mapName.NameProperty(x => x.MaXa_LH)].Value.ToString().Contains("-X") && maxaLH != "")
                        dr.Cells[mapName.NameProperty(x => x.MaXa_LH)].Value = dr.Cells[mapName.NameProperty(x => x.MaXa_LH)].Value != DBNull.Value && dr.Cells[mapName.NameProperty(x => x.MaHuyen_LH)].Value != DBNull.Value && dr.Cells[mapName.NameProperty(x => x.MaTinh_LH)].Value != DBNull.Value ? dr.Cells[mapName.NameProperty(x => x.MaXa_LH)].Value.ToString() + "-X" + dr.Cells[mapName.NameProperty(x => x.MaHuyen_LH)].Value.ToString() : (object)DBNull.Value;

                    // NoiDangKCBBanDau gets MaTinhBenhVien as its suffix. It becomes DBNull when
                    // MaTinhBenhVien is missing.
                    string maHuyenCSKCB = dr.Cells[mapName.NameProperty(x => x.NoiDangKCBBanDau)].Value.ToString();
                    if (!dr.Cells[mapName.NameProperty(x => x.NoiDangKCBBanDau)].Value.ToString().Contains("-X") && maHuyenCSKCB != "")
                        dr.Cells[mapName.NameProperty(x => x.NoiDangKCBBanDau)].Value = dr.Cells[mapName.NameProperty(x => x.NoiDangKCBBanDau)].Value != DBNull.Value && dr.Cells[mapName.NameProperty(x => x.MaTinhBenhVien)].Value != DBNull.Value ? dr.Cells[mapName.NameProperty(x => x.NoiDangKCBBanDau)].Value.ToString() + "-X" + dr.Cells[mapName.NameProperty(x => x.MaTinhBenhVien)].Value.ToString() : (object)DBNull.Value;
                }
                // Stt runs once, after every row's codes have been rewritten.
                Stt();
                #endregion
            }
        }
        #endregion
    }
}
