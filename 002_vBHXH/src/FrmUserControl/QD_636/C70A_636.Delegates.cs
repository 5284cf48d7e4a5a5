/*
 * Declares the delegate signatures this partial form class uses to pass grid rows, data tables and
 * copy lists between handlers. It also adds three row tests that report whether a DataRow holds a
 * value in the column mapped from the HoTen property of C70A_636_dt.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using log4net;
using nhibernateCor.Domain;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl.QD_636
{
    public partial class C70A_636 : FunctionControlHasGrid
    {
        public delegate void C70ADetail(UltraGridRow row);
        public delegate void CustomHandlerClearDT();
        public delegate void CustomHandlerOpenDT(string tab);
        /// <summary>
        /// Callers may leave out type, which then defaults to 0.
        /// </summary>
        public delegate void CustomHandler(DataRow row, string DataToTab, int type = 0);
        public delegate void SendDatatableToGrid(string DataToTab, bool khongXoa, DataTable data);
        /// <summary>
        /// Carries a list of SaoChepC70A items along with the target tab, the khongXoa flag and
        /// IdSaoChep.
        /// </summary>
        public delegate void CustomHandlerCopy(string DataToTab, bool khongXoa, int IdSaoChep, List<SaoChepC70A> list);

        /// <summary>
        /// Returns true when ConvertProcess.IsNullOrEmpty reports that the cell holds a value. The
        /// column name is resolved from the lambda through _mapName.NameProperty on each call, so
        /// the row's table must contain that column or the indexer throws.
        /// </summary>
        bool HasDataRowA(System.Data.DataRow r)
        {
            return
            !vBHXH.Utils.ConvertProcess.IsNullOrEmpty(r[_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt x) =>
            x.HoTen)])
            ||
            !vBHXH.Utils.ConvertProcess.IsNullOrEmpty(r[_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt x) =>
            x.HoTen)])
            ||
            !vBHXH.Utils.ConvertProcess.IsNullOrEmpty(r[_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt x) =>
            x.HoTen)])
            ;
        }

        /// <summary>
        /// Applies the same HoTen column test as HasDataRowA.
        /// </summary>
        bool HasDataRowB(System.Data.DataRow r)
        {
            return
            !vBHXH.Utils.ConvertProcess.IsNullOrEmpty(r[_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt x) =>
            x.HoTen)])
            ||
            !vBHXH.Utils.ConvertProcess.IsNullOrEmpty(r[_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt x) =>
            x.HoTen)])
            ||
            !vBHXH.Utils.ConvertProcess.IsNullOrEmpty(r[_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt x) =>
            x.HoTen)])
            ;
        }

        /// <summary>
        /// Applies the same HoTen column test as HasDataRowA and HasDataRowB.
        /// </summary>
        bool HasDataRowC(System.Data.DataRow r)
        {
            return
            !vBHXH.Utils.ConvertProcess.IsNullOrEmpty(r[_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt x) =>
            x.HoTen)])
             ||
            !vBHXH.Utils.ConvertProcess.IsNullOrEmpty(r[_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt x) =>
            x.HoTen)])
             ||
            !vBHXH.Utils.ConvertProcess.IsNullOrEmpty(r[_mapName.NameProperty((nhibernateCor.Domain.C70A_636_dt x) =>
            x.HoTen)])
            ;
        }
    }
}
