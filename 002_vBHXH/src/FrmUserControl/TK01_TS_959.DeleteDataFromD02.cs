/*
 * Keeps the TK01 grid in step with edits elsewhere. DeleteDataFromD02 drops the TK01 row that
 * matches an added D02 row by MaSoThe and then renumbers the grid. The exit-edit handler caps
 * DiaChiNuoc at 500 characters. loadlist rewrites several cells of one row by joining each with a
 * neighbour, so the order of its assignments decides what each cell ends up holding.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using vBHXH.Base;

namespace vBHXH.FrmUserControl
{
    public partial class TK01_TS_959 : FunctionControlHasGrid
    {
        /// <summary>
        /// Always returns true. Only a D02 row whose Action is "Add" leads to a removal.
        /// </summary>
        public bool DeleteDataFromD02(UltraGridRow uGD02Row)
        {
            bool check = true;
            if (!string.IsNullOrEmpty(uGD02Row.Cells["Action"].Value.ToString()) && uGD02Row.Cells["Action"].Value.ToString() == "Add")
            {
                foreach (UltraGridRow uGTK01Row in uG_TK01_959.Rows)
                {
                    if (uGTK01Row.Cells["MaSoThe"].Value.ToString().Equals(uGD02Row.Cells["MaSoThe"].Value.ToString()))
                    {
                        // The MaSoThe is queued in _lstTk01Delete before the row is deleted. Only
                        // the first match goes, and the break stops the loop from walking Rows
                        // after a removal.
                        _lstTk01Delete.Add(uGTK01Row.Cells["MaSoThe"].Value.ToString());
                        uG_TK01_959.Rows[uGTK01Row.Index].Delete(false);
                        break;
                    }
                }
                // Stt is called whether or not a row was removed.
                Stt();
            }
            return check;
        }

        private void uG_TK01_959_BeforeExitEditMode(object sender, BeforeExitEditModeEventArgs e)
        {
            // An edit that is being cancelled passes without the length check.
            if (e.CancellingEditOperation) return;
            if (uG_TK01_959.ActiveCell.Column.Key == "DiaChiNuoc")
            {
                if (uG_TK01_959.ActiveCell.Text.Length > 500)
                {
                    MessageBox.Show("Không được phép nhập quá 500 ký tự.", "CẢNH BÁO NHẬP LIỆU", MessageBoxButtons.OK, MessageBoxIcon.Error);    
                    // When the exit cannot be cancelled, the typed text is dropped. Otherwise
                    // e.Cancel keeps the user in the cell to shorten it.
                    if (e.ForceExit)
                    {
                        uG_TK01_959.ActiveCell.CancelUpdate();
                        return;
                    }
                    e.Cancel = true;
                }
            }
        }

        public void loadlist(UltraGridRow rows)
        {
            // Later lines read cells that earlier lines already rewrote. With Ho "A", Ten "B" and
            // TenGoi "C", Ho becomes "A B" and TenGoi then becomes "C A B". A missing part sets
            // the target cell to DBNull.
            rows.Cells["Ho"].Value = rows.Cells["Ho"].Value != DBNull.Value && rows.Cells["Ten"].Value != DBNull.Value ? rows.Cells["Ho"].Value + " " + rows.Cells["Ten"].Value : (object)DBNull.Value;
            rows.Cells["TenGoi"].Value = rows.Cells["TenGoi"].Value != DBNull.Value && rows.Cells["Ho"].Value != DBNull.Value && rows.Cells["Ten"].Value != DBNull.Value ? rows.Cells["TenGoi"].Value + " " + rows.Cells["Ho"].Value : (object)DBNull.Value;

            rows.Cells["SoGiayToKemTheo"].Value = rows.Cells["SoGiayToKemTheo"].Value != DBNull.Value && rows.Cells["LoaiGiay"].Value != DBNull.Value ? rows.Cells["SoGiayToKemTheo"].Value + " " + rows.Cells["LoaiGiay"].Value : (object)DBNull.Value;
            // The same chaining applies here: NoiSohKyGiay picks up the already joined
            // SoGiayToKemTheo, and NHHName the joined TempNHHCode.
            rows.Cells["NoiSohKyGiay"].Value = rows.Cells["NoiSohKyGiay"].Value != DBNull.Value && rows.Cells["SoGiayToKemTheo"].Value != DBNull.Value && rows.Cells["LoaiGiay"].Value != DBNull.Value ? rows.Cells["NoiSohKyGiay"].Value + " " + rows.Cells["SoGiayToKemTheo"].Value : (object)DBNull.Value;
            rows.Cells["TempNHHCode"].Value = rows.Cells["TempNHHCode"].Value != DBNull.Value && rows.Cells["TempCITYCode"].Value != DBNull.Value ? rows.Cells["TempNHHCode"].Value + " " + rows.Cells["TempCITYCode"].Value : (object)DBNull.Value;
            rows.Cells["NHHName"].Value = rows.Cells["NHHName"].Value != DBNull.Value && rows.Cells["TempNHHCode"].Value != DBNull.Value && rows.Cells["TempCITYCode"].Value != DBNull.Value ? rows.Cells["NHHName"].Value + " " + rows.Cells["TempNHHCode"].Value : (object)DBNull.Value;
            
            rows.Cells["TempHDCode"].Value = rows.Cells["TempHDCode"].Value != DBNull.Value && rows.Cells["TempQHCode"].Value != DBNull.Value ? rows.Cells["TempHDCode"].Value + " " + rows.Cells["TempQHCode"].Value : (object)DBNull.Value;
        }
    }
}
