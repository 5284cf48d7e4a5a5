using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using sd.dev.sc.cls.data;
using NHibernate;
using NHibernate.Criterion;
using vBHXH.Class;
using vBHXH.Base;
using vBHXH.Class.BusinessFunc;
using vBHXH.NHibernateMap;
using vBHXH.Enumerations;

namespace vBHXH.FrmUserControl
{
    public partial class DK04_959 : FunctionControlHasGrid
    {
        /// <summary>
        /// Nested delegate type, so code outside this class must name it DK04_959.CustomHandler.
        /// </summary>
        public delegate void CustomHandler(object sender, DataChangeEventArgs dataChange);
    }
}
