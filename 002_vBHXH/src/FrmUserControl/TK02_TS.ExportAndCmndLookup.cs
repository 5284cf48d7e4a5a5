/*
 * Handles two events on the employee grid: exporting its rows to Excel, and looking up the entered
 * identity number among the loaded staff records after a cell edit. When an edit in the identity
 * column matches a record in _nhansu, the row is filled from that record and from its first family
 * record, and the value lists of every row are reloaded. flagHoSoNS keeps the last number entered
 * for each row index, so that moving away from a matching number can clear what was filled. A
 * length check and ValidateData follow the lookup.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using nhibernateCor.Domain;
using vBHXH.Utils;
using vBHXH.Properties;
using Infragistics.Win.UltraWinGrid;
using System.Text;
using nhibernateCor.IService;

namespace vBHXH.FrmUserControl
{
    public partial class TK02_TS : vBHXH.Base.FunctionControlHasGrid
    {
        private void lblinkxuatdulieu_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The grid and a resource string are handed to the shared export helper.
            FormatProcess.ExportDataToExcel(ugDanhSach, Resources.ResourceManager.GetString("BH2_han_che_xuat_file_ty_tl"));
        }

        private void ugDanhSach_AfterExitEditMode(object sender, EventArgs e)
        {
            try {
                // Without a loaded staff list the lookup is skipped, but the length check and
                // validation below still run.
                if (_nhansu != null) {
                    var isFlag = false;
                    if (ugDanhSach.ActiveCell != null && ugDanhSach.ActiveCell.Column.Key == Resources.ResourceManager.GetString("BH2_him_cmnd"))
                    {

                        object item = ugDanhSach.ActiveCell.Value;
                        if (item != null && !string.IsNullOrEmpty((item).ToString()))
                        {
                            // Both sides are trimmed and all spaces are removed, so "012 345"
                            // matches "012345". Records with a null CMND are skipped, and if
                            // numbers are duplicated the first match wins.
                            ns_hosonhansu pobj = _nhansu.FirstOrDefault(
                            dv => null != dv.CMND && dv.CMND.Trim().Replace(" ", "").Equals(item.ToString().Trim().Replace(" ", "")));


                            if (!isFlag && null != pobj)
                            {
                                DataTableProcess.Fill_Data<ns_hosonhansu>(ugDanhSach.Rows[ugDanhSach.ActiveCell.Row.Index], pobj, MapTableName);
                                if (!string.IsNullOrEmpty(pobj.ID.ToString()))
                                {
                                    List<ns_hosonhansu_GiaDinh> getitem = _nshosonhansu_GiaDinhSrv.Get_ByIDNhanVien(pobj.ID);
                                    // Only the first family record returned for the employee is
                                    // kept and filled into the row.
                                    if (getitem != null) _GiaDinh = getitem.ToList().FirstOrDefault();
                                    if (getitem != null) DataTableProcess.Fill_Data<ns_hosonhansu_GiaDinh>(ugDanhSach.Rows[ugDanhSach.ActiveCell.Row.Index],
                                        _GiaDinh, MapTableName);
                                } foreach (UltraGridRow item1 in ugDanhSach.Rows)
                                {
                                    // Value lists are reloaded for every row, not only the edited
                                    // one.
                                    LoadValueListToRow(item1);
                                }
                            }
                            else
                            {
                                // Reached when nothing matches. It acts only if this row had an
                                // earlier number recorded.
                                if (flagHoSoNS.ContainsKey(ugDanhSach.ActiveCell.Row.Index))
                                {
                                    // This is a raw string comparison, so "123 4" and "1234" count
                                    // as a change even though the lookup treats them as equal.
                                    if (!item.ToString().Equals(flagHoSoNS[ugDanhSach.ActiveCell.Row.Index]))
                                    {
                                        // The earlier number is looked up with the same
                                        // space-stripping rule. Clearing happens only if that
                                        // earlier number had matched a record.
                                        ns_hosonhansu pobj2 = _nhansu.FirstOrDefault(
                                            dv =>
                                                null != dv.CMND && dv.CMND.Trim().Replace(" ", "").Equals(flagHoSoNS[ugDanhSach.ActiveCell.Row.Index].ToString().Trim().Replace(" ", "")));
                                        if (null != pobj2)
                                        {
                                            // The number changed from one that matched a stored
                                            // record to one that matches none, so the identifying fields from the
                                            // earlier fill are cleared by filling from an empty
                                            // record and the cells are unlocked for editing.
                                            DataTableProcess.Fill_Data<ns_hosonhansu>(ugDanhSach.Rows[ugDanhSach.ActiveCell.Row.Index], new ns_hosonhansu(), MapTableName);
                                            foreach (UltraGridCell cell in ugDanhSach.Rows[ugDanhSach.ActiveCell.Row.Index].Cells)
                                            {
                                                cell.Activation = Activation.AllowEdit;
                                                // Cells keyed by DanToc, GioiTinh or the
                                                // BH2_gio_tinh resource are set to DBNull in
                                                // addition to the empty-record fill.
                                                if (cell.Column.Key == mapName.NameProperty(c => c.DanToc) || cell.Column.Key == Resources.ResourceManager.GetString("BH2_gio_tinh") || cell.Column.Key == mapName.NameProperty(c => c.GioiTinh))
                                                    cell.Value = DBNull.Value;
                                            }
                                        }
                                    }
                                }
                                
                            }
                            // Every non-empty entry is recorded by row index, whether or not it
                            // matched.
                            flagHoSoNS[ugDanhSach.ActiveCell.Row.Index] = item.ToString();
                        }
                    }                    
                }

                if (ugDanhSach.ActiveCell.Column.Key == mapName.NameProperty(c => c.CMND) && !string.IsNullOrEmpty(ugDanhSach.ActiveCell.Row.Cells[mapName.NameProperty(c => c.CMND)].Value.ToString()))
                {
                    var value = ugDanhSach.ActiveCell.Row.Cells[mapName.NameProperty(c => c.CMND)].Value.ToString().Length;
                    // The length includes spaces. A value of 22 characters shows the note and
                    // empties the cell, while a value of 21 is kept.
                    if (value > 21)
                    {
                        MessageBox.Show(
                            "Hệ thống áp dụng trường hợp trùng số chứng minh nhân dân hoặc thẻ căn cước công dân, riêng phần duy nhất đối với số chứng minh nhân dân." +
                            " Ngoài ra đối với một người có nhiều giấy tờ tùy thân thì nhập số chứng minh nhân dân.",
                            "Ghi chú",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        ugDanhSach.ActiveCell.Row.Cells[mapName.NameProperty(c => c.CMND)].Value = "";
                    }
                }
                // Validation runs after every exit from edit mode that reaches this point.
                ValidateData();
                
            } catch (Exception ex)
            {
                // Any exception from the lookup or the fill is shown to the user instead of
                // propagating.
                FormatProcess.ShowException(ex);
            }
        }
    }
}
