using vBHXH.Base;

namespace vBHXH.FrmUserControl
{
    public partial class TK01_TS_959 : FunctionControlHasGrid
    {
        /// <summary>
        /// Handler signature for raising form data changes, carrying the change details.
        /// </summary>
        public delegate void CustomHandler(object sender, DataChangeEventArgs dataChange);

        /// <summary>
        /// Sent with the TK1-TS row changed: the field mapping the receiving form uses to carry the row's values over.
        /// </summary>
        public class DataChangeEventArgs : System.EventArgs
        {
            public System.Collections.Generic.Dictionary<string, string> dicMap_TK01_D02 = vBHXH.Utils.Mapping_TK01_D02_959.mapping;
        }
    }
}
