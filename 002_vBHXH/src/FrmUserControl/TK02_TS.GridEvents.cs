/*
 * Event handlers for the ugDanhSach grid and for the copy dialog. When the copy dialog closes, its
 * result is passed to SaoChep. When a data error occurs, the grid's error text is replaced with
 * field-specific messages. When a cell changes, the row is flagged through IS_HO_NGHEO and
 * dependent lookups are reset. Changing a province clears the district and commune or hospital
 * cells below it and reloads their value lists from CaseClass. Changing a district reloads the
 * commune list from the district and province together.
 */
using Infragistics.Win.UltraWinGrid;
using System;
using System.Windows.Forms;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    public partial class TK02_TS : FunctionControlHasGrid
    {
        private void frm_Closed(object sender, EventArgs e)
        {
            try
            {
                // The cast throws if sender is not a FrmCopyData, and the catch below then shows
                // that exception instead of copying.
                FrmCopyData frm = (FrmCopyData)sender;

                // SaoChep runs only when the dialog leaves a nonzero IdrefSaoChep, together with
                // its khongXoa value.
                if (frm.IdrefSaoChep != 0)
                {
                    if (!string.IsNullOrEmpty(frm.IdrefSaoChep.ToString()) && !string.IsNullOrEmpty(frm.khongXoa.ToString()))
                        SaoChep(frm.IdrefSaoChep, frm.khongXoa);
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// A row added in the grid gets ID 0, so SaveDetail treats it as an insert.
        /// </summary>
        private void ugDanhSach_AfterRowInsert(object sender, RowEventArgs e)
        {
            e.Row.Cells["ID"].Value = 0;
        }

        private void ugDanhSach_Error(object sender, ErrorEventArgs e)
        {
            try
            {
                // The null check on DataErrorInfo comes first because the column key is read
                // through it.
                if (e.DataErrorInfo != null && e.DataErrorInfo.Cell.Column.Key == mapName.NameProperty(m => m.SoDinhDanh))
                {
                    e.ErrorText = "Số định danh chỉ được nhập 12 ký tự";
                }
                // This comparison sees the text as possibly rewritten by the step above, so the
                // order of these checks decides which message wins.
                if (e.ErrorText == message.ErrorText)
                {
                    e.ErrorText = message.Null_NgaySinh;
                }
                // This check matches the grid's literal text and replaces it with
                // message.ErrorNgaySinh only when the failing cell is NgaySinh.
                if (e.ErrorText == "Ngày sinh không được nhỏ hơn 1900 và lớn hơn hiện tại")
                {
                    if (e.DataErrorInfo.Cell.Column.Key == mapName.NameProperty(m => m.NgaySinh))
                    {
                        e.ErrorText = message.ErrorNgaySinh;
                    }
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        private void ugDanhSach_AfterCellUpdate(object sender, CellEventArgs e)
        {
            try
            {
                // After any cell edit, a row whose IS_HO_NGHEO is null, empty or false is set to
                // true, so every edited row ends with the flag true.
                if (e.Cell.Row.Cells["IS_HO_NGHEO"].Value == null || string.IsNullOrEmpty(e.Cell.Row.Cells["IS_HO_NGHEO"].Value.ToString()) || (Boolean)e.Cell.Row.Cells["IS_HO_NGHEO"].Value == false)
                {
                    e.Cell.Row.Cells["IS_HO_NGHEO"].Value = true;
                }
                if (ugDanhSach.ActiveCell != null && ugDanhSach.ActiveCell.Column.Key == mapName.NameProperty(m => m.HoKhauTinhThanh))
                {
                    // The new province is read before its dependent cells are cleared. For
                    // example, picking a province empties HoKhauQuanHuyen and HoKhauThonXom, then
                    // loads the district list for that province code.
                    object value = ugDanhSach.ActiveCell.Value;
                    ugDanhSach.ActiveCell.Row.Cells[mapName.NameProperty(m => m.HoKhauQuanHuyen)].Value = DBNull.Value;
                    ugDanhSach.ActiveCell.Row.Cells[mapName.NameProperty(m => m.HoKhauThonXom)].Value = DBNull.Value;
                    // When the province is blank, the district's existing ValueList is left as it
                    // was; only its value is cleared.
                    if (value != null && !string.IsNullOrEmpty(value.ToString()))
                    {
                        ugDanhSach.ActiveCell.Row.Cells[mapName.NameProperty(m => m.HoKhauQuanHuyen)].ValueList = CaseClass.Vlsdm_huyenByma_tinh(value.ToString());
                    }
                }

                // DiaChi follows the same cascade as HoKhau, with a separate set of province,
                // district and commune columns.
                if (ugDanhSach.ActiveCell != null && ugDanhSach.ActiveCell.Column.Key == mapName.NameProperty(m => m.DiaChiTinhThanh))
                {
                    object value = ugDanhSach.ActiveCell.Value;
                    ugDanhSach.ActiveCell.Row.Cells[mapName.NameProperty(m => m.DiaChiQuanHuyen)].Value = DBNull.Value;
                    ugDanhSach.ActiveCell.Row.Cells[mapName.NameProperty(m => m.DiaChiThonXom)].Value = DBNull.Value;
                    if (value != null && !string.IsNullOrEmpty(value.ToString()))
                    {
                        ugDanhSach.ActiveCell.Row.Cells[mapName.NameProperty(m => m.DiaChiQuanHuyen)].ValueList = CaseClass.Vlsdm_huyenByma_tinh(value.ToString());
                    }
                }

                // Changing the registration province clears DangKyKCB and, when a province is set,
                // limits its choices to that province's hospital list from CaseClass.
                if (ugDanhSach.ActiveCell != null && ugDanhSach.ActiveCell.Column.Key == mapName.NameProperty(m => m.DangKyKCBTinhThanh))
                {
                    object value = ugDanhSach.ActiveCell.Value;
                    ugDanhSach.ActiveCell.Row.Cells[mapName.NameProperty(m => m.DangKyKCB)].Value = DBNull.Value;
                    if (value != null && !string.IsNullOrEmpty(value.ToString()))
                    {
                        ugDanhSach.ActiveCell.Row.Cells[mapName.NameProperty(m => m.DangKyKCB)].ValueList = CaseClass.Vlstdm_benhvienByma_tinh(value.ToString());
                    }
                }
                // The district and commune lookups below run once per grid row, and each reads
                // and writes the active row only.
                foreach (UltraGridRow gridrow in ugDanhSach.Rows)
                {

                    if (ugDanhSach.ActiveCell != null && ugDanhSach.ActiveCell.Column.Key == mapName.NameProperty(m => m.DiaChiQuanHuyen))
                    {
                        // The district and province values are read through ToString, so both
                        // cells need a value here.
                        string huyen = ugDanhSach.ActiveCell.Row.Cells[mapName.NameProperty(m => m.DiaChiQuanHuyen)].Value.ToString();
                        string tinh = ugDanhSach.ActiveCell.Row.Cells[mapName.NameProperty(m => m.DiaChiTinhThanh)].Value.ToString();
                        // The commune is cleared on each pass, and the active row's commune list
                        // is built from its own district and province.
                        ugDanhSach.ActiveCell.Row.Cells[mapName.NameProperty(m => m.DiaChiThonXom)].Value = DBNull.Value;

                        if (huyen != null && !string.IsNullOrEmpty(huyen.ToString()))
                        {
                            // Commune lookup takes the district together with the province, so the
                            // same district code resolves within the chosen province.
                            ugDanhSach.ActiveCell.Row.Cells[mapName.NameProperty(m => m.DiaChiThonXom)].ValueList = CaseClass.Vlsdm_xaByma_huyen(huyen.ToString(), tinh.ToString());
                        }
                    }
                    // Same reset-and-reload for the HoKhau address: the commune is cleared, then
                    // its list is rebuilt when a district is present.
                    if (ugDanhSach.ActiveCell != null && ugDanhSach.ActiveCell.Column.Key == mapName.NameProperty(m => m.HoKhauQuanHuyen))
                    {
                        string huyen = ugDanhSach.ActiveCell.Row.Cells[mapName.NameProperty(m => m.HoKhauQuanHuyen)].Value.ToString();
                        string tinh = ugDanhSach.ActiveCell.Row.Cells[mapName.NameProperty(m => m.HoKhauTinhThanh)].Value.ToString();
                        ugDanhSach.ActiveCell.Row.Cells[mapName.NameProperty(m => m.HoKhauThonXom)].Value = DBNull.Value;
                        if (huyen != null && !string.IsNullOrEmpty(huyen.ToString()))
                        {
                            ugDanhSach.ActiveCell.Row.Cells[mapName.NameProperty(m => m.HoKhauThonXom)].ValueList = CaseClass.Vlsdm_xaByma_huyen(huyen.ToString(), tinh.ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {

                // Any exception from the lookups or cell writes is shown to the user, and no
                // rethrow follows, so the grid edit itself stands.
                FormatProcess.ShowException(ex);
            }
        }
    }
}
