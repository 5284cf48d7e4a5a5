/*
 * Handles two events of the grid: leaving edit mode and deleting rows. When an ID cell is edited,
 * the matching record in _nhansu fills the row. Its department is then looked up by company, and
 * the department's Ten is copied into three cells. The entered value is stored in flagHoSoNS at
 * the row's index, and loadlist is called with that row. Row deletion is set to run without the
 * grid's own prompt.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using vBHXH.Base;
using vBHXH.Utils;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using Infragistics.Win.UltraWinGrid;
using nhibernateHlp;
namespace vBHXH.FrmUserControl
{
    public partial class DK04_959 : FunctionControlHasGrid
    {
        private void uG_DK04_959_AfterExitEditMode(object sender, EventArgs e)
        {
            try
            {
                // Exiting edit mode can leave no active cell, so the handler stops here.
                if (uG_DK04_959.ActiveCell == null)
                    return;

                if (uG_DK04_959.ActiveCell.Column.Key == SysObjects.BillData_Column.ID)
                {
                    var ma = uG_DK04_959.ActiveCell.Value;
                    // Returning here also skips the flagHoSoNS update and loadlist for this row.
                    if (_nhansu == null) return;
                    // Both sides are compared as strings, so the cell value's type does not have
                    // to match the type of ID; the first match wins.
                    var info = _nhansu.FirstOrDefault(r => r.ID.ToString() == ma.ToString());
                    if (info != null)
                    {
                        uG_DK04_959.Rows[uG_DK04_959.ActiveCell.Row.Index].Fill_Data(info, MapTableName);

                        var phongbans = _nsPhongBanSrv.Get_All(info.CongTyId);
                        // Cleared first so that a department found for an earlier row is not
                        // reused when this person's MaPhongBan has no match.
                        _PhongBan = null;
                        if (phongbans != null)
                        {
                            foreach (var item in phongbans)
                            {
                                if (item.Ma == info.MaPhongBan)
                                {
                                    _PhongBan = item;
                                    break;
                                }
                            }
                        }

                        if (phongbans != null && _PhongBan != null)
                        {
                            uG_DK04_959.ActiveCell.Row.Cells[_mapName.NameProperty(r => r.MaPB)].Value = _PhongBan.Ten;
                            uG_DK04_959.ActiveCell.Row.Cells[_mapName.NameProperty(r => r.TenChuHo)].Value = _PhongBan.Ten;
                            uG_DK04_959.ActiveCell.Row.Cells[_mapName.NameProperty(r => r.MaHoGiaDinh)].Value = _PhongBan.Ten;
                        }
                    }
                    // Runs even when no person matched, so the entered value is recorded and
                    // loadlist is called regardless.
                    flagHoSoNS[uG_DK04_959.ActiveCell.Row.Index] = ma.ToString();
                    loadlist(uG_DK04_959.Rows[uG_DK04_959.ActiveCell.Row.Index]);
                }
            }
            catch (Exception ex)
            {
                // A null cell value makes ToString throw, and that error ends up here with the
                // others.
                FormatProcess.ShowException(ex, false, "");
            }
        }

        private void uG_DK04_959_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            // The rows are deleted without the grid's built-in confirmation message.
            e.DisplayPromptMsg = false;
        }
    }
}
