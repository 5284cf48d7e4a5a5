using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using NHibernate.Criterion;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    public partial class D03TS_595 : FunctionControlHasGrid
    {
        /// <summary>
        /// Click cell grid
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ugDanhSach_ClickCell(object sender, ClickCellEventArgs e)
        {
            try
            {
                UltraGridRow rowResult = e.Cell.Row;
                string columnName = e.Cell.Column.Key;

                // Only the addendum column reacts; clicks on any other cell are ignored.
                if (columnName == _mapName.NameProperty(x => x.PhuLuc))
                {
                    ShowAddendum(e.Cell.Row);
                }
            }
            catch (Exception ex)
            {
                // Errors are shown to the user.
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Xử lý column phụ lục
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowAddendum(UltraGridRow row)
        {
            ///có phụ lục: Check vào cột phụ lục nếu cột và row đó chưa tích và dòng đó có giá trị
            if (ConvertProcess.IsNotNullOrEmpty(row.Cells[_mapName.NameProperty(x => x.HoTen)].Value)
                && CheckEnumD03TS595.IsColumnEdit(row))
            {
                // Reads the current "has addendum" flag so ClickPhuLuc receives the row's present
                // state through the ref parameter rather than assuming none.
                bool hasValue = ConvertProcess.ToBool(row.Cells[_mapName.NameProperty(x => x.DaCoPhuLuc)].Value);

                ClickPhuLuc(row
                    , _mapName.Name(x => x.MaNV)
                    , _mapName.Name(x => x.ID_TK01)
                    , ref hasValue);

                // Writes back the flag ClickPhuLuc left in hasValue, so the row records whether an
                // addendum exists after the dialog.
                row.Cells[_mapName.NameProperty(x => x.DaCoPhuLuc)].Value = hasValue;
            }
        }
    }
}
