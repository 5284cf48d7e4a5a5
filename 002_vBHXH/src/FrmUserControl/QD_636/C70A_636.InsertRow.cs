/*
 * Adds a blank row to one of three grids, chosen by ugactive, and seeds it with a newly generated
 * IdC70A, an ID of 0 and, for period types other than 6304, the detail notice. KeyInsert only
 * forwards to InsertRow. Both methods show any exception to the user instead of rethrowing it.
 */
namespace vBHXH.FrmUserControl.QD_636
{
    using System;
    using System.Runtime.CompilerServices;
    using Infragistics.Win.UltraWinGrid.ExcelExport;
    using vBHXH.Utils;
    partial class C70A_636
    {
        #region Hàm thêm dòng mới
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool InsertRow()
        {
            try
            {
                // A value of 1 picks the OmDau grid and 2 the ThaiSan grid. Any other value,
                // including 0, falls through to the DuongSuc grid.
                if (ugactive == 1)
                {

                    Infragistics.Win.UltraWinGrid.UltraGridRow ultraGridRow = this.ugDanhSachOmDau.DisplayLayout.Bands[0].AddNew();
                    // The prefix increment advances the shared _IdC70A counter before formatting,
                    // so each added row gets a new value. NapDuLieuGrid draws from the same
                    // counter for imported rows.
                    ultraGridRow.Cells[_mapName.NameProperty(c => c.IdC70A)].Value = String.Format(vEJSIdPhatSinh, ++_IdC70A);
                    ultraGridRow.Cells[_mapName.NameProperty(c => c.ID)].Value = 0;
                    // Rows added during a 6304 period keep C70ADetail unset.
                    if (_kykekhai.Loai != 6304)
                    ultraGridRow.Cells[_mapName.NameProperty(c => c.C70ADetail)].Value = vEJSThongBaoNo;
                }
                else if (ugactive == 2)
                {
                    Infragistics.Win.UltraWinGrid.UltraGridRow ultraGridRow = this.ugDanhSachThaiSan.DisplayLayout.Bands[0].AddNew();
                    ultraGridRow.Cells[_mapName.NameProperty(c => c.IdC70A)].Value = String.Format(vEJSIdPhatSinh, ++_IdC70A);
                    ultraGridRow.Cells[_mapName.NameProperty(c => c.ID)].Value = 0;
                    if (_kykekhai.Loai != 6304)
                    ultraGridRow.Cells[_mapName.NameProperty(c => c.C70ADetail)].Value = vEJSThongBaoNo;
                }
                else
                {
                    Infragistics.Win.UltraWinGrid.UltraGridRow ultraGridRow = this.ugDanhSachDuongSuc.DisplayLayout.Bands[0].AddNew();
                    ultraGridRow.Cells[_mapName.NameProperty(c => c.IdC70A)].Value = String.Format(vEJSIdPhatSinh, ++_IdC70A);
                    ultraGridRow.Cells[_mapName.NameProperty(c => c.ID)].Value = 0;
                    if (_kykekhai.Loai != 6304)
                    ultraGridRow.Cells[_mapName.NameProperty(c => c.C70ADetail)].Value = vEJSThongBaoNo;
                }
                return true;
            }
            catch (Exception ex)
            {
                // The error is shown and not rethrown, and true is returned just as on success.
                FormatProcess.ShowException(ex, false, "");
                return true;
            }
        }
        #endregion
        #region KeyInsert - Tổng quát
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool KeyInsert()
        {
            try
            {
                return this.InsertRow();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
                return true;
            }
        }
        #endregion
    }
}
