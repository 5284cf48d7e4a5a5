/*
 * Match predicates for district (dm_huyen) and commune (dm_xa) records, comparing their codes as
 * text against the province and district chosen in the cbbTinh and cbbHuyen combo boxes or held in
 * the active row of UGDanhSach.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using System.Data;
using System.Windows.Forms;
using vBHXH.Base;
using NHibernate;
namespace vBHXH.FrmUserControl
{
    public partial class ThanhVienTK01_595 : vBHXH.Frm.FGiaoDienMau
    {
        bool IsHuyenOfSelectedTinh(dm_huyen c)
        {
            // A null cbbTinh.Value throws here.
            return c.ma_tinh == cbbTinh.Value.ToString();
        }
        bool IsXaOfSelectedHuyen(dm_xa c)
        {
            return c.ma_tinh == cbbTinh.Value.ToString() && c.ma_huyen == cbbHuyen.Value.ToString();
        }
        bool IsHuyenOfRowTinh(dm_huyen c)
        {
            string value = "string".ToString();
            // Needs an active grid cell, or ActiveCell is null and this throws.
            return c.ma_tinh == UGDanhSach.ActiveCell.Row.Cells[value].Value.ToString();
        }
        bool IsXaOfRowHuyen(dm_xa c)
        {
            string value = "string".ToString();
            string value1 = "greater".ToString();
            // Both codes must match, and only the district cell's text goes through
            // CaseClass.GetValue before the comparison.
            return c.ma_tinh == UGDanhSach.ActiveCell.Row.Cells[value].Value.ToString() && c.ma_huyen == CaseClass.GetValue(UGDanhSach.ActiveCell.Row.Cells[value1].Value.ToString());
        }

    }
}
