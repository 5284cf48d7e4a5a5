/*
 * Imports rows from an Excel sheet into the ugDanhSach grid, then checks each imported row field
 * by field. A FrmReadExcel dialog reads the sheet against the columns of GetTable(). NapDuLieu
 * then loads the dialog's table into the grid. The loop re-reads the grid's bound DataTable and
 * walks every grid row, highlighting each non-empty field whose value is rejected with a
 * Vietnamese message, while empty fields are left alone. Any exception during import or checking
 * is caught and shown through FormatProcess.ShowException instead of leaving the method.
 */
using System;
using System.Windows.Forms;
using vBHXH.Utils;
using vBHXH.Base;
using System.Data;
using System.Runtime.CompilerServices;
using NHibernate.Linq;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using vBHXH.Frm;
using log4net;
using Infragistics.Win.UltraWinEditors;
using vBHXH;
using NHibernate;

namespace vBHXH.FrmUserControl
{
    public partial class TK02_TS : vBHXH.Base.FunctionControlHasGrid
    {
        /// <summary>
        /// The import and checks run only when the dialog returns OK; any other result leaves the
        /// grid untouched. The attribute tells the JIT not to inline this method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void NapDuLIeu()
        {
            // The table is taken again after the import, which binds a new table when it
            // replaces the rows. Highlights are written to the table row bound to each grid row.
            DataTable dt = (DataTable)ugDanhSach.DataSource;
            bool isEdited = true;
            // The dialog gets its caption and an empty second argument; its Table and AddNew
            // properties are read after it closes.
            FrmReadExcel frm = new FrmReadExcel("Nạp dữ liệu từ Excel", "");
            // The full column set of GetTable() is passed with the count 2 and the names of its
            // first two columns.
            if (frm.ShowDialog(GetTable().Columns, 2, new string[] { GetTable().Columns[0].ColumnName, GetTable().Columns[1].ColumnName }) == DialogResult.OK)
            {
                try
                {
                    // The dialog's AddNew flag is passed negated, together with the grid and the
                    // name of the first column of GetTable().
                    NapDuLieu(frm.Table, !frm.AddNew, ugDanhSach, GetTable().Columns[0].ColumnName);
                    dt = (DataTable)ugDanhSach.DataSource;
                    // Each grid row is mapped to its DataTable row through its bound list object,
                    // so sorting or filtering the grid does not move the highlights.
                    foreach (UltraGridRow item in ugDanhSach.Rows)
                    {
                        // This cast assumes the grid rows are bound to DataRowViews, the same
                        // assumption as the DataTable cast of DataSource just above.
                        DataRow dtRow = ((DataRowView)item.ListObject).Row;
                        DateTime temp;
                        // A DBNull cell value turns into an empty string through ToString, so null
                        // and empty cells are both treated as empty and skipped.
                        string temStr = item.Cells[mapName.NameProperty(p => p.NgaySinh)].Value.ToString();
                        // TryParse uses the current culture, so a text such as 31/02/1990 fails
                        // everywhere, while whether 13/05/1990 passes depends on the culture's day
                        // and month order.
                        bool b = DateTime.TryParse(temStr, out temp);
                        // An empty date cell also fails TryParse, but it is not flagged because
                        // the highlight is only written for non-empty text.
                        if (!temStr.StrIsNullOrEmpty())
                        {
                            if (!b)
                            {
                                // Several columns of one row can be flagged; each check writes its
                                // own column highlight with its own message, and a failed check
                                // does not stop the later ones.
                                dtRow.HighlightColumnInRowGet(dt.Columns[mapName.NameProperty(p => p.NgaySinh)], "Ngày sinh không hợp lệ");
                                isEdited = true;
                            }
                        }

                        if (!item.Cells[mapName.NameProperty(p => p.GioiTinh)].Value.ToString().StrIsNullOrEmpty())
                        {
                            // Only the text 0 or 1 after trimming passes, so " 1 " is accepted
                            // while "2" or any word is flagged.
                            if (!(item.Cells[mapName.NameProperty(p => p.GioiTinh)].Value.ToString().Trim() == "0" || item.Cells[mapName.NameProperty(p => p.GioiTinh)].Value.ToString().Trim() == "1"))
                            {
                                dtRow.HighlightColumnInRowGet(dt.Columns[mapName.NameProperty(p => p.GioiTinh)], "Giới tính không hợp lệ");
                                isEdited = true;
                            }
                        }

                        if (!item.Cells[mapName.NameProperty(p => p.DanToc)].Value.ToString().StrIsNullOrEmpty())
                        {
                            // The CaseClass checks receive the grid cell itself rather than its
                            // text, and a false result marks the value as rejected.
                            if (!CaseClass.Dantoc_ConvertMaToInt(item.Cells[mapName.NameProperty(p => p.DanToc)]))
                            {
                                dtRow.HighlightColumnInRowGet(dt.Columns[mapName.NameProperty(p => p.DanToc)], "Dân tộc không hợp lệ");
                                isEdited = true;
                            }
                        }

                        if (!item.Cells[mapName.NameProperty(p => p.QuocTich)].Value.ToString().StrIsNullOrEmpty())
                        {
                            if (!CaseClass.QuocGia_ConvertMaToInt(item.Cells[mapName.NameProperty(p => p.QuocTich)]))
                            {
                                dtRow.HighlightColumnInRowGet(dt.Columns[mapName.NameProperty(p => p.QuocTich)], "Quốc tịch không hợp lệ");
                                isEdited = true;
                            }
                        }

                        if (!item.Cells[mapName.NameProperty(p => p.NoiCap)].Value.ToString().StrIsNullOrEmpty())
                        {
                            // NoiCap, HoKhauTinhThanh, DiaChiTinhThanh and DangKyKCBTinhThanh all
                            // use the same Tinh_ConvertMaToInt check.
                            if (!CaseClass.Tinh_ConvertMaToInt(item.Cells[mapName.NameProperty(p => p.NoiCap)]))
                            {
                                dtRow.HighlightColumnInRowGet(dt.Columns[mapName.NameProperty(p => p.NoiCap)], "Nơi cấp không hợp lệ");
                                isEdited = true;
                            }
                        }

                        if (!item.Cells[mapName.NameProperty(p => p.HoKhauTinhThanh)].Value.ToString().StrIsNullOrEmpty())
                        {
                            if (!CaseClass.Tinh_ConvertMaToInt(item.Cells[mapName.NameProperty(p => p.HoKhauTinhThanh)]))
                            {
                                dtRow.HighlightColumnInRowGet(dt.Columns[mapName.NameProperty(p => p.HoKhauTinhThanh)], "Tỉnh/thành hộ khẩu không hợp lệ");
                                isEdited = true;
                            }
                        }

                        if (!item.Cells[mapName.NameProperty(p => p.HoKhauQuanHuyen)].Value.ToString().StrIsNullOrEmpty())
                        {
                            // Districts and wards are checked on their own cell only; the matching
                            // province cell is not passed, so the district is not matched against
                            // the province here.
                            if (!CaseClass.QuanHuyen_ConvertMaNew(item.Cells[mapName.NameProperty(p => p.HoKhauQuanHuyen)]))
                            {
                                dtRow.HighlightColumnInRowGet(dt.Columns[mapName.NameProperty(p => p.HoKhauQuanHuyen)], "Quận/huyện hộ khẩu không hợp lệ");
                                isEdited = true;
                            }
                        }

                        if (!item.Cells[mapName.NameProperty(p => p.HoKhauThonXom)].Value.ToString().StrIsNullOrEmpty())
                        {
                            // HoKhauThonXom and DiaChiThonXom share the PhuongXa_ConvertMaNew
                            // check, just as the two district columns share
                            // QuanHuyen_ConvertMaNew.
                            if (!CaseClass.PhuongXa_ConvertMaNew(item.Cells[mapName.NameProperty(p => p.HoKhauThonXom)]))
                            {
                                dtRow.HighlightColumnInRowGet(dt.Columns[mapName.NameProperty(p => p.HoKhauThonXom)], "Phường/xã hộ khẩu không hợp lệ");
                                isEdited = true;
                            }
                        }

                        if (!item.Cells[mapName.NameProperty(p => p.DiaChiTinhThanh)].Value.ToString().StrIsNullOrEmpty())
                        {
                            if (!CaseClass.Tinh_ConvertMaToInt(item.Cells[mapName.NameProperty(p => p.DiaChiTinhThanh)]))
                            {
                                dtRow.HighlightColumnInRowGet(dt.Columns[mapName.NameProperty(p => p.DiaChiTinhThanh)], "Tỉnh/thành địa chỉ không hợp lệ");
                                isEdited = true;
                            }
                        }

                        if (!item.Cells[mapName.NameProperty(p => p.DiaChiQuanHuyen)].Value.ToString().StrIsNullOrEmpty())
                        {
                            if (!CaseClass.QuanHuyen_ConvertMaNew(item.Cells[mapName.NameProperty(p => p.DiaChiQuanHuyen)]))
                            {
                                dtRow.HighlightColumnInRowGet(dt.Columns[mapName.NameProperty(p => p.DiaChiQuanHuyen)], "Quận/huyện địa chỉ không hợp lệ");
                                isEdited = true;
                            }
                        }

                        if (!item.Cells[mapName.NameProperty(p => p.DiaChiThonXom)].Value.ToString().StrIsNullOrEmpty())
                        {
                            if (!CaseClass.PhuongXa_ConvertMaNew(item.Cells[mapName.NameProperty(p => p.DiaChiThonXom)]))
                            {
                                dtRow.HighlightColumnInRowGet(dt.Columns[mapName.NameProperty(p => p.DiaChiThonXom)], "Phường/xã địa chỉ không hợp lệ");
                                isEdited = true;
                            }
                        }

                        if (!item.Cells[mapName.NameProperty(p => p.DangKyKCBTinhThanh)].Value.ToString().StrIsNullOrEmpty())
                        {
                            if (!CaseClass.Tinh_ConvertMaToInt(item.Cells[mapName.NameProperty(p => p.DangKyKCBTinhThanh)]))
                            {
                                dtRow.HighlightColumnInRowGet(dt.Columns[mapName.NameProperty(p => p.DangKyKCBTinhThanh)], "Tỉnh/thành đăng ký KCB không hợp lệ");
                                isEdited = true;
                            }
                        }

                        if (!item.Cells[mapName.NameProperty(p => p.DangKyKCB)].Value.ToString().StrIsNullOrEmpty())
                        {
                            // Unlike the other checks, BenVien_TheoTinh also receives the
                            // DangKyKCBTinhThanh cell, so the KCB place is judged together with
                            // its province. This check runs even when that province cell is empty
                            // or was flagged just above.
                            if (!CaseClass.BenVien_TheoTinh(item.Cells[mapName.NameProperty(p => p.DangKyKCB)], item.Cells[mapName.NameProperty(p => p.DangKyKCBTinhThanh)]))
                            {
                                dtRow.HighlightColumnInRowGet(dt.Columns[mapName.NameProperty(p => p.DangKyKCB)], "Nơi đăng ký KCB không hợp lệ");
                                isEdited = true;
                            }
                        }

                        // LoadValueListToRow runs for every row after all of that row's checks,
                        // whether or not any of them flagged a cell.
                        LoadValueListToRow(item);
                    }
                }
                catch (Exception ex)
                {
                    // An exception from the import or from any check ends the whole loop, and
                    // highlights already written to earlier rows stay in place.
                    FormatProcess.ShowException(ex, false, "");
                }
            }
        }
    }
}
