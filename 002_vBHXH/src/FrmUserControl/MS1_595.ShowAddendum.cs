/*
 * Opens the addendum for one grid row, skipping rows whose HoTen cell is empty, then marks the row
 * as chosen and stores the row's updated addendum flag.
 */
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using vBHXH.Base;
using System.Linq.Expressions;
using vBHXH.Utils;
using nhibernateCor.Domain;
using Infragistics.Win;

namespace vBHXH.FrmUserControl
{
    public partial class MS1_595 : FunctionControlHasGrid
    {
        /// <summary>
        /// Mở form phụ lục
        /// </summary>
        void ShowAddendum(UltraGridRow row)
        {
            if (ConvertProcess.IsNotNullOrEmpty(row.Cells[_mapName.NameProperty(o => o.HoTen)].Value))
            {
                bool daco = ConvertProcess.ToBool(row.Cells[_mapName.NameProperty(o => o.DaCoPhuLuc)].Value);
                // ClickPhuLuc takes the flag by ref and may change it; the value it leaves is
                // written back to the row's DaCoPhuLuc cell below.
                ClickPhuLuc(row, _mapName.Name(o => o.MaNV), _mapName.Name(o => o.ID_TK01), ref daco);
                row.Cells["DaChon"].Value = true;
                row.Cells[_mapName.NameProperty(o => o.DaCoPhuLuc)].Value = daco;
            }
        }
    }
}
