/*
 * Handles grid and combo events for this control. The bank column's dropdown is limited to banks
 * of the province chosen in the same row, and editing that province clears the bank. A click in
 * the MO_SO column opens the row's detail. Committing a choice in the attachment combo shows a
 * warning. The province filter stores its result in the shared dmNganHang field before building
 * the dropdown.
 */
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using vBHXH.Base;
using vBHXH.FrmUserControl;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl.QD_636
{
    public partial class C70A_636 : FunctionControlHasGrid
    {
        /// <summary>
        /// Key presses on this grid take no action.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ugDanhSachOmDau_KeyDown(object sender, KeyEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ugDanhSach_AfterCellActivate(object sender, EventArgs e)
        {
            UltraGrid uGrid = (UltraGrid)sender;
            string Key = uGrid.ActiveCell.Column.Key;
            ValueList valueListNganhang = new ValueList();
            string maNh;
            // Column keys are matched as exact, case-sensitive literals.
            switch (Key)
            {
                case "MANGANHANG":
                    maNh = uGrid.ActiveCell.Row.Cells[_mapName.NameProperty(f => f.MaTinh_NH)].Text.ToString();
                    // Empty province text means no province is chosen, so the bank cell gets an
                    // empty list and offers no choices.
                    if (maNh == "")
                    {
                        uGrid.ActiveCell.Row.Cells[_mapName.NameProperty(f => f.MaNganhang)].ValueList = valueListNganhang;
                    }
                    else
                    {
                        // For example, province text "01" keeps only banks whose Ma_Tinh is "01",
                        // replacing dmNganHang on each activation.
                        this.dmNganHang = CaseClass.lstNganHang.Where(p => p.Ma_Tinh == maNh).ToList();
                        uGrid.ActiveCell.Row.Cells[_mapName.NameProperty(f => f.MaNganhang)].ValueList = CaseClass.LoadValueListForCellNganhangCelect(dmNganHang);
                    }
                    break;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ugDanhSach_CellChange(object sender, CellEventArgs e)
        {
            string Key = e.Cell.Column.Key;
            switch (Key)
            {
                case "MATINH_NH":
                    // Clearing the bank stops it from naming another province's bank, and the next
                    // activation of the bank cell reloads the matching list.
                    e.Cell.Row.Cells["MANGANHANG"].Value = "";
                    break;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ugDanhSach_ClickCell(object sender, ClickCellEventArgs e)
        {
            if (e.Cell.Column.Key.Equals("MO_SO"))
            {
                // A click opens the record only when IdC70A has a value, so rows without that id
                // never reach c70adetail.
                if (e.Cell.Row.Cells[_mapName.NameProperty(f => f.IdC70A)].Value.IsNotNullOrEmpty())
                    c70adetail.Invoke(e.Cell.Row);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ultraComboDinhKem_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (ultraComboDinhKem.Value.IsNotNullOrEmpty())
            {
                // A value of 1 shows the approval warning, and any other non-empty value shows the
                // cancellation warning; the selection itself is not changed.
                if (ultraComboDinhKem.Value.ToInt() == 1)
                {
                    ZMessageNotify.OkWarning("Đã chọn duyệt hồ sơ, không thể hủy hồ sơ đã duyệt", "Thông báo");

                }
                else
                {
                    ZMessageNotify.OkWarning("Đã chọn hủy duyệt hồ sơ, không thể hủy hồ sơ đã duyệt", "Thông báo");
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // The components are disposed only on explicit disposal, while the base class is
            // always called.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
