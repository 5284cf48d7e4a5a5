using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using NHibernate;
using NHibernate.Criterion;
using vBHXH.Base;
using static vBHXH.D02TS_959_Moi;

namespace vBHXH.FrmUserControl
{
    public partial class DK04_959 : FunctionControlHasGrid
    {
        /// <summary>
        /// Nested delegate type, so code outside this class must name it DK04_959.CustomHandler.
        /// </summary>
        public delegate void CustomHandler(object sender, DataChangeEventArgs dataChange);

        /// <summary>
        /// Sent with the DK04 row changed: the field mapping the receiving form uses to carry the row's values over.
        /// </summary>
        public class DataChangeEventArgs : System.EventArgs
        {
            public System.Collections.Generic.Dictionary<string, string> dicMapDK04_TK01 = vBHXH.Utils.Mapping_DK04_TK01.mapping;
        }
    }
}
