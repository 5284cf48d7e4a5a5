/*
 * Copies one source row (the D02 grid row passed in) into the uG_TK01_959 grid, keyed by matching
 * the source's ET cell against each target row's ST cell. On a match the target row's cells are
 * overwritten unless the key is listed in _lsthsTk01Saved. Without a match, a new DataRow is
 * appended to the grid's bound DataTable, but only when NBD is blank or the empty date mask and
 * the key is in neither _lstTk01Delete nor lstDeleteF11. Several target columns are built by
 * joining two or three source cells with "-", and become DBNull unless every part is non-DBNull.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using System.Runtime.ExceptionServices;
using System.Linq;
using System.Data.OleDb;
using vBHXH.Base;
using PerpetuumSoft.Reporting.Components;
using PerpetuumSoft.Reporting.DOM;
using Infragistics.Win;
using Infragistics.Documents.Excel;
using System.Runtime.CompilerServices;
using System.Net.Sockets;
using log4net;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using HtmlAgilityPack;
using System.Web;
namespace vBHXH.FrmUserControl
{
    public partial class TK01_TS_959 : vBHXH.Base.FunctionControlHasGrid
    {
        #region Functions
        /// <summary>
        /// Thay đổi dữ liệu từ dòng D02
        /// </summary>
        /// <param name="uGD02Row">dòng D02</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ChangeDataFromD02(UltraGridRow uGD02Row)
        {
            // XD is never reassigned, so the method returns true on every path that completes,
            // including null input and no change.
            bool XD = true;
            // flag records whether any grid row matched. n counts the rows visited, including the
            // matching one.
            bool flag = false;
            int n = 0;
            if (uGD02Row != null)
            {
                string sthe = uGD02Row.Cells["ET"].Value.ToString();
                // Returns without changes when ET is empty. Since DBNull.Value.ToString() is "", a
                // DBNull ET also ends here.
                if (sthe.Length != 0 && sthe != null)
                {
                    // Linear scan that stops at the first row whose ST equals ET. Any later rows
                    // with the same key are never touched.
                    foreach (UltraGridRow ugRow in uG_TK01_959.Rows)
                    {
                        if (sthe == ugRow.Cells["ST"].Value.ToString())
                        {
                            // A key in _lsthsTk01Saved blocks the overwrite but still counts as a
                            // match, so the insert branch below cannot add a duplicate for it
                            // either.
                            if (!_lsthsTk01Saved.Contains(sthe))
                            {
                                // Most plain copies go through ToString(), so a DBNull source cell
                                // is written as "" rather than DBNull.
                                ugRow.Cells["GT"].Value = uGD02Row.Cells["GT"].Value.ToString();
                                ugRow.Cells["DLTE"].Value = uGD02Row.Cells["DLTE"].Value.ToString();
                                // DMTE is copied as the raw cell object, keeping its original type
                                // and any DBNull.
                                ugRow.Cells["DMTE"].Value = uGD02Row.Cells["DMTE"].Value;
                                // An empty THE_HT in the source keeps the target's current value
                                // instead of clearing it.
                                ugRow.Cells["THE_HT"].Value = uGD02Row.Cells["THE_HT"].Value.ToString() == "" ? ugRow.Cells["THE_HT"].Value : uGD02Row.Cells["THE_HT"].Value.ToString();
                                ugRow.Cells["DDTE"].Value = uGD02Row.Cells["DDTE"].Value.ToString();
                                ugRow.Cells["KDTHWTE"].Value = uGD02Row.Cells["KDTHWTE"].Value.ToString();
                                ugRow.Cells["CDTE"].Value = uGD02Row.Cells["CDTE"].Value.ToString();
                                // Two-part join. With TNLDTE "12" and CDTE "2020", CNLTE becomes
                                // "12-2020". If either is DBNull, CNLTE is set to DBNull.
                                ugRow.Cells["CNLTE"].Value = (uGD02Row.Cells["TNLDTE"].Value != DBNull.Value && uGD02Row.Cells["CDTE"].Value != DBNull.Value) ? (uGD02Row.Cells["TNLDTE"].Value.ToString() + "-" + uGD02Row.Cells["CDTE"].Value.ToString()) : (object)DBNull.Value;
                                // Three-part join, in the order TNDTE, TNLDTE, CDTE. For example
                                // "05", "12" and "2020" give "05-12-2020". It is DBNull if any
                                // part is DBNull.
                                ugRow.Cells["NKCTE"].Value = (uGD02Row.Cells["TNDTE"].Value != DBNull.Value && uGD02Row.Cells["TNLDTE"].Value != DBNull.Value && uGD02Row.Cells["CDTE"].Value != DBNull.Value) ? (uGD02Row.Cells["TNDTE"].Value.ToString() + "-" + uGD02Row.Cells["TNLDTE"].Value.ToString() + "-" + uGD02Row.Cells["CDTE"].Value.ToString()) : (object)DBNull.Value;
                                ugRow.Cells["PBH_LTE"].Value = uGD02Row.Cells["PBH_LTE"].Value.ToString();
                                // PBH_CTE is filled from TN_BHCTE, not from a same-named source
                                // column. The same holds for CBDTE from TNLTE further down.
                                ugRow.Cells["PBH_CTE"].Value = uGD02Row.Cells["TN_BHCTE"].Value.ToString();
                                // CN_BHLTE joins TN_BHLTE and TN_BHCTE, and NK_BHCTE below
                                // prepends TN_BHTE, with the same DBNull rule as CNLTE and NKCTE.
                                ugRow.Cells["CN_BHLTE"].Value = (uGD02Row.Cells["TN_BHLTE"].Value != DBNull.Value && uGD02Row.Cells["TN_BHCTE"].Value != DBNull.Value) ? (uGD02Row.Cells["TN_BHLTE"].Value.ToString() + "-" + uGD02Row.Cells["TN_BHCTE"].Value.ToString()) : (object)DBNull.Value;
                                ugRow.Cells["NK_BHCTE"].Value = (uGD02Row.Cells["TN_BHTE"].Value != DBNull.Value && uGD02Row.Cells["TN_BHLTE"].Value != DBNull.Value && uGD02Row.Cells["TN_BHCTE"].Value != DBNull.Value) ? (uGD02Row.Cells["TN_BHTE"].Value.ToString() + "-" + uGD02Row.Cells["TN_BHLTE"].Value.ToString() + "-" + uGD02Row.Cells["TN_BHCTE"].Value.ToString()) : (object)DBNull.Value;
                                ugRow.Cells["PBH_TE"].Value = uGD02Row.Cells["PBH_TE"].Value.ToString();
                                ugRow.Cells["CBDTE"].Value = uGD02Row.Cells["TNLTE"].Value.ToString();
                                ugRow.Cells["CNTE"].Value = (uGD02Row.Cells["TNTE"].Value != DBNull.Value && uGD02Row.Cells["TNLTE"].Value != DBNull.Value) ? (uGD02Row.Cells["TNTE"].Value.ToString() + "-" + uGD02Row.Cells["TNLTE"].Value.ToString()) : (object)DBNull.Value;
                                ugRow.Cells["TNM_HT_30TE"].Value = uGD02Row.Cells["TNM_HT_30TE"].Value.ToString();
                                ugRow.Cells["TNM_HT_31TE"].Value = uGD02Row.Cells["TNM_HT_31TE"].Value.ToString();
                                ugRow.Cells["TNH_HT_5TE"].Value = uGD02Row.Cells["TNH_HT_5TE"].Value.ToString();
                                // Joins TN_NBH_T1TE with TNH_HT_5TE, in that order.
                                ugRow.Cells["CN_NBH_T1TE"].Value = (uGD02Row.Cells["TN_NBH_T1TE"].Value != DBNull.Value && uGD02Row.Cells["TNH_HT_5TE"].Value != DBNull.Value) ? (uGD02Row.Cells["TN_NBH_T1TE"].Value.ToString() + "-" + uGD02Row.Cells["TNH_HT_5TE"].Value.ToString()) : (object)DBNull.Value;
                                // Part order is TNM_HT_31TE, TN_NBH_T1TE, TNH_HT_5TE, which
                                // differs from the order of the column names.
                                ugRow.Cells["NK_NBH_T1TE"].Value = (uGD02Row.Cells["TNM_HT_31TE"].Value != DBNull.Value && uGD02Row.Cells["TN_NBH_T1TE"].Value != DBNull.Value && uGD02Row.Cells["TNH_HT_5TE"].Value != DBNull.Value) ? (uGD02Row.Cells["TNM_HT_31TE"].Value.ToString() + "-" + uGD02Row.Cells["TN_NBH_T1TE"].Value.ToString() + "-" + uGD02Row.Cells["TNH_HT_5TE"].Value.ToString()) : (object)DBNull.Value;
                                ugRow.Cells["CTY_HTTE"].Value = uGD02Row.Cells["CTY_HTTE"].Value.ToString();
                                ugRow.Cells["MCDDTE"].Value = uGD02Row.Cells["MCDDTE"].Value.ToString();
                                ugRow.Cells["PCTHBH_TE"].Value = uGD02Row.Cells["PCTHBH_TE"].Value.ToString();
                            }
                            // The extra increment makes n count the matched row too, before the
                            // loop exits.
                            flag = true;
                            n++;
                            break;
                        }
                        n++;
                    }
                    // Insert branch. Here n equals the number of rows scanned, which is the row
                    // count before the insert.
                    if (!flag)
                    {
                        // Only rows with no NBD value are appended. "__/__/____" is treated as
                        // blank, the same as an empty string.
                        if (string.IsNullOrEmpty(uGD02Row.Cells["NBD"].Value.ToString()) || uGD02Row.Cells["NBD"].Value.ToString() == "__/__/____")
                        {
                            // ET is re-read and checked against both deletion lists, so a key that
                            // was deleted is not added back. A row with an empty GT is also
                            // skipped.
                            if (!string.IsNullOrEmpty(uGD02Row.Cells["ET"].Value.ToString())
                                && !_lstTk01Delete.Contains(uGD02Row.Cells["ET"].Value.ToString())
                                && !lstDeleteF11.Contains(uGD02Row.Cells["ET"].Value.ToString())
                                && !string.IsNullOrEmpty(uGD02Row.Cells["GT"].Value.ToString()))
                            {
                                // Assumes the grid is bound directly to a DataTable. The cast
                                // throws if DataSource is of another type.
                                DataTable table = (DataTable)uG_TK01_959.DataSource;
                                DataRow newrow = table.NewRow();
                                newrow["ST"] = uGD02Row.Cells["ET"].Value.ToString();
                                newrow["GT"] = uGD02Row.Cells["GT"].Value.ToString();
                                newrow["DLTE"] = uGD02Row.Cells["DLTE"].Value.ToString();
                                newrow["DMTE"] = uGD02Row.Cells["DMTE"].Value;
                                // Unlike the update path, an empty THE_HT is stored as DBNull,
                                // since a new row has no earlier value to keep.
                                newrow["THE_HT"] = uGD02Row.Cells["THE_HT"].Value.ToString() == "" ? (object)DBNull.Value : uGD02Row.Cells["THE_HT"].Value.ToString();
                                newrow["DDTE"] = uGD02Row.Cells["DDTE"].Value.ToString();
                                newrow["KDTHWTE"] = uGD02Row.Cells["KDTHWTE"].Value.ToString();
                                newrow["CDTE"] = uGD02Row.Cells["CDTE"].Value.ToString();
                                newrow["CNLTE"] = (uGD02Row.Cells["TNLDTE"].Value != DBNull.Value && uGD02Row.Cells["CDTE"].Value != DBNull.Value) ? (uGD02Row.Cells["TNLDTE"].Value.ToString() + "-" + uGD02Row.Cells["CDTE"].Value.ToString()) : (object)DBNull.Value;
                                newrow["NKCTE"] = (uGD02Row.Cells["TNDTE"].Value != DBNull.Value && uGD02Row.Cells["TNLDTE"].Value != DBNull.Value && uGD02Row.Cells["CDTE"].Value != DBNull.Value) ? (uGD02Row.Cells["TNDTE"].Value.ToString() + "-" + uGD02Row.Cells["TNLDTE"].Value.ToString() + "-" + uGD02Row.Cells["CDTE"].Value.ToString()) : (object)DBNull.Value;
                                newrow["PBH_LTE"] = uGD02Row.Cells["PBH_LTE"].Value.ToString();
                                newrow["PBH_CTE"] = uGD02Row.Cells["TN_BHCTE"].Value.ToString();
                                newrow["CN_BHLTE"] = (uGD02Row.Cells["TN_BHLTE"].Value != DBNull.Value && uGD02Row.Cells["TN_BHCTE"].Value != DBNull.Value) ? (uGD02Row.Cells["TN_BHLTE"].Value.ToString() + "-" + uGD02Row.Cells["TN_BHCTE"].Value.ToString()) : (object)DBNull.Value;
                                newrow["NK_BHCTE"] = (uGD02Row.Cells["TN_BHTE"].Value != DBNull.Value && uGD02Row.Cells["TN_BHLTE"].Value != DBNull.Value && uGD02Row.Cells["TN_BHCTE"].Value != DBNull.Value) ? (uGD02Row.Cells["TN_BHTE"].Value.ToString() + "-" + uGD02Row.Cells["TN_BHLTE"].Value.ToString() + "-" + uGD02Row.Cells["TN_BHCTE"].Value.ToString()) : (object)DBNull.Value;
                                newrow["PBH_TE"] = uGD02Row.Cells["PBH_TE"].Value.ToString();
                                newrow["CBDTE"] = uGD02Row.Cells["TNLTE"].Value.ToString();
                                newrow["CNTE"] = (uGD02Row.Cells["TNTE"].Value != DBNull.Value && uGD02Row.Cells["TNLTE"].Value != DBNull.Value) ? (uGD02Row.Cells["TNTE"].Value.ToString() + "-" + uGD02Row.Cells["TNLTE"].Value.ToString()) : (object)DBNull.Value;
                                newrow["TNM_HT_30TE"] = uGD02Row.Cells["TNM_HT_30TE"].Value.ToString();
                                newrow["TNM_HT_31TE"] = uGD02Row.Cells["TNM_HT_31TE"].Value.ToString();
                                newrow["TNH_HT_5TE"] = uGD02Row.Cells["TNH_HT_5TE"].Value.ToString();
                                newrow["CN_NBH_T1TE"] = (uGD02Row.Cells["TN_NBH_T1TE"].Value != DBNull.Value && uGD02Row.Cells["TNH_HT_5TE"].Value != DBNull.Value) ? (uGD02Row.Cells["TN_NBH_T1TE"].Value.ToString() + "-" + uGD02Row.Cells["TNH_HT_5TE"].Value.ToString()) : (object)DBNull.Value;
                                newrow["NK_NBH_T1TE"] = (uGD02Row.Cells["TNM_HT_31TE"].Value != DBNull.Value && uGD02Row.Cells["TN_NBH_T1TE"].Value != DBNull.Value && uGD02Row.Cells["TNH_HT_5TE"].Value != DBNull.Value) ? (uGD02Row.Cells["TNM_HT_31TE"].Value.ToString() + "-" + uGD02Row.Cells["TN_NBH_T1TE"].Value.ToString() + "-" + uGD02Row.Cells["TNH_HT_5TE"].Value.ToString()) : (object)DBNull.Value;
                                newrow["CTY_HTTE"] = uGD02Row.Cells["CTY_HTTE"].Value.ToString();
                                newrow["MCDDTE"] = uGD02Row.Cells["MCDDTE"].Value.ToString();
                                newrow["PCTHBH_TE"] = uGD02Row.Cells["PCTHBH_TE"].Value.ToString();
                                // Adding to the bound table is what makes the new row show in the
                                // grid. The column values above must fit the table's column types.
                                table.Rows.Add(newrow);
                                // Assigns the same table back to DataSource after the row is
                                // added.
                                uG_TK01_959.DataSource = table;
                                // Rows[n] is looked up by the pre-insert count. That index points
                                // at the appended row only if the grid shows rows in table order.
                                UltraGridRow uGrowND02insert = uG_TK01_959.Rows[n];
                            }
                        }
                    }
                    
                }
            }
            // Callers cannot tell from the result whether a row was updated, inserted or skipped.
            return XD;
        }
        #endregion
    }
}
