/*
 * Checks and edits the rows of the ugDanhSach grid for this control. ValidateData commits pending
 * edits, rejects a grid where no row has a HoTen, then runs BatLoiDongCotSai on every row of the
 * bound DataTable, which marks column and row errors. Grid events fill a row from _nhansu when a
 * MaSoBHXH is entered. They also narrow the district and commune dropdowns to the province or
 * district picked in the same row. NapDuLieu imports rows from an Excel dialog, matched on
 * MaSoBHXH, and then renumbers them.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using nhibernateCor.Domain;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    public partial class D02TS_BSTT_595 : FunctionControlHasGrid
    {
        public override bool ValidateData()
        {
            // Commits any cell still being edited to the data source, so the checks below read the
            // latest values.
            ugDanhSach.UpdateData();
            //Nếu dữ liệu trống thì báo loỗi
            if (ugDanhSach.Rows.Count == 0 || ugDanhSach.Rows.Where(x => x.Cells["HoTen"].Value != null && !String.IsNullOrEmpty(x.Cells["HoTen"].Value.ToString())).Count() == 0)
                return false;
            // The cast assumes the grid is bound directly to a DataTable.
            DataTable dtbl = (DataTable)ugDanhSach.DataSource;
            bool result = true;
            // Every row is checked with no early exit, so each faulty row gets its own error
            // marks, and result stays false once any row fails.
            foreach (DataRow row in dtbl.Rows)
            {
                //Kiểm tra các dòng dữ liệu có cột nào sai không. Nếu sai gán lỗi và đánh dấu vào cột.
                if (!BatLoiDongCotSai(row))
                    result = false;
            }

            return result;
        }

        #region BẮT LỖI && FORMAT INPUT
        /// <summary>
        /// Runs after a cell leaves edit mode but acts only on the MaSoBHXH column. A non-empty
        /// code is looked up in _nhansu, and a match is copied into the active row by Fill_Data
        /// through MapTableName. Exceptions are shown to the user rather than rethrown.
        /// </summary>
        private void uG_D02TS_BSTT_AfterExitEditMode(Object sender, EventArgs e)
        {
            try
            {
                var uGridBH = ugDanhSach.ActiveCell.Row;
                if (ugDanhSach.ActiveCell != null && ugDanhSach.ActiveCell.Column.Key == "MaSoBHXH")
                {
                    var ma = ugDanhSach.ActiveCell.Value;
                    if (ma == null || String.IsNullOrEmpty(ma.ToString()))
                        return;
                    if (_nhansu != null)
                    {
                        // If several entries share the code, the first one in list order is used.
                        var nhansu = _nhansu.FirstOrDefault(x => ma.Equals(x.MaSoBHXH));
                        if (nhansu != null)
                            DataTableProcess.Fill_Data(ugDanhSach.Rows[ugDanhSach.ActiveCell.Row.Index], nhansu, MapTableName);
                    }
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// When a district or commune cell becomes active, its dropdown is rebuilt from the parent
        /// code in the same row. An empty parent gives the empty lstThon, so no choices appear. For
        /// example, activating MaHuyen_KS with MaTinh_KS text "01" lists only districts whose
        /// MaTinh is "01".
        /// </summary>
        private void uG_D02TS_BSTT_AfterCellActivate(Object sender, EventArgs e)
        {
            var cot = ugDanhSach.ActiveCell.Column.Key;
            var lstThon = new ValueList();
            switch (cot)
            {
                case "MaHuyen_KS":
                    ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(x => x.MaTinh_KS)].Text.ToString();
                    if (ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(x => x.MaTinh_KS)].Text.ToString() == "")
                        ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(x => x.MaHuyen_KS)].ValueList = lstThon;
                    else
                    {
                        // dmHuyen is a shared field, overwritten on each activation with the
                        // districts of the current row's province.
                        dmHuyen = CaseClass.Lstdm_huyens.Where(x => x.MaTinh == ugDanhSach.ActiveCell.Row.Cells["MaTinh_KS"].Text.ToString()).ToList();
                        ugDanhSach.ActiveCell.Row.Cells["MaHuyen_KS"].ValueList = CaseClass.Vlstdm_huyenAlls2(dmHuyen);
                    }
                    break;
                case "MaHuyen_HS":
                    ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(x => x.MaTinh_HS)].Text.ToString();
                    if (ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(x => x.MaTinh_HS)].Text.ToString() == "")
                        ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(x => x.MaHuyen_HS)].ValueList = lstThon;
                    else
                    {
                        dmHuyen = CaseClass.Lstdm_huyens.Where(x => x.MaTinh == ugDanhSach.ActiveCell.Row.Cells["MaTinh_HS"].Text.ToString()).ToList();
                        ugDanhSach.ActiveCell.Row.Cells["MaHuyen_HS"].ValueList = CaseClass.Vlstdm_huyenAlls2(dmHuyen);
                    }
                    break;
                // Commune columns filter Lstdm_xas by the district code in the matching KS or HS
                // column.
                case "MaXa_KS":
                    ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(x => x.MaHuyen_KS)].Text.ToString();
                    if (ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(x => x.MaHuyen_KS)].Text.ToString() == "")
                        ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(x => x.MaXa_KS)].ValueList = lstThon;
                    else
                    {
                        dmXa = CaseClass.Lstdm_xas.Where(x => x.MaHuyen == ugDanhSach.ActiveCell.Row.Cells["MaHuyen_KS"].Text.ToString()).ToList();
                        ugDanhSach.ActiveCell.Row.Cells["MaXa_KS"].ValueList = CaseClass.Vlstdm_xaAlls2(dmXa);
                    }
                    break;
                case "MaXa_HS":
                    ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(x => x.MaHuyen_HS)].Text.ToString();
                    if (ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(x => x.MaHuyen_HS)].Text.ToString() == "")
                        ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(x => x.MaXa_HS)].ValueList = lstThon;
                    else
                    {
                        dmXa = CaseClass.Lstdm_xas.Where(x => x.MaHuyen == ugDanhSach.ActiveCell.Row.Cells["MaHuyen_HS"].Text.ToString()).ToList();
                        ugDanhSach.ActiveCell.Row.Cells["MaXa_HS"].ValueList = CaseClass.Vlstdm_xaAlls2(dmXa);
                    }
                    break;
            }
        }
        #endregion

        #region NạP DỮ LIỆU ĐẦU VÀO
        /// <summary>
        /// Opens the Excel reader with the grid table's columns and MaSoBHXH as the key column.
        /// Nothing happens unless the dialog returns OK.
        /// </summary>
        public void NapDuLieu()
        {
            var frm = new Frm.FrmReadExcel("");
            if (frm.ShowDialog(GetTable().Columns, 5, new string[] { "MaSoBHXH" }) == DialogResult.OK)
            {
                try
                {
                    // The second argument is the negation of frm.AddNew. After loading, CapNhatStt
                    // renumbers the grid rows.
                    NapDuLieu(frm.Table, !frm.AddNew, ugDanhSach, "MaSoBHXH");
                    CapNhatStt(ugDanhSach);
                }
                catch (Exception ex)
                {
                    FormatProcess.ShowException(ex, false, "");
                }
            }
        }
        #endregion

        #region Bắt lỗi hàng
        /// <summary>
        /// Clears old marks first, so values that have been corrected lose their previous errors.
        /// Only rows with a non-blank HoTen are checked, and rows with a blank name pass with no
        /// errors. A MaSoBHXH of "12345" is non-empty with length 5, so it gets the ten-character
        /// warning.
        /// </summary>
        bool BatLoiDongCotSai(DataRow row)
        {
            bool result = true;
            row.ClearErrors();


            //-------------------------------------
            if (row["HoTen"] != null && !string.IsNullOrEmpty(row["HoTen"].ToString().Trim()))
            {
                // A regexHoTen match counts as an error, so the pattern describes the characters
                // that are not allowed.
                if (regexHoTen.IsMatch(row["HoTen"].ToString()))
                {
                    row.SetColumnError(row.Table.Columns["HoTen"], AlertResource.Warning_SpecialCharField);
                    result = false;
                }
                if (string.IsNullOrEmpty(row["MaSoBHXH"].ToString().Trim()))
                {
                    row.SetColumnError(row.Table.Columns["MaSoBHXH"], AlertResource.Warning_MaSoBHXH10);
                    result = false;
                }
                if (!string.IsNullOrEmpty(row["MaSoBHXH"].ToString().Trim()) && row["MaSoBHXH"].ToString().Length != 10)
                {
                    row.SetColumnError(row.Table.Columns["MaSoBHXH"], AlertResource.Warning_MaSoBHXH10);
                    result = false;
                }
                if (string.IsNullOrEmpty(row["SDT"].ToString().Trim()))
                {
                    row.SetColumnError(row.Table.Columns["SDT"], MainResource.checkSodienthoai);
                    result = false;
                }

                // The row-level error is set only when at least one column failed, which lets the
                // grid flag the whole row.
                if (!result)
                {
                    row.RowError = AlertResource.Waring_RowHasError;
                }
            }
            return result;
        }
        #endregion
    }
}
