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
        /// Change details raised with a TK01 row; carries the TK01-to-D02 column mapping.
        /// </summary>
        public class DataChangeEventArgs : System.EventArgs
        {
            public System.Collections.Generic.Dictionary<string, string> dicMap_TK01_D02 = vBHXH.Utils.Mapping_D02_TK01_959.mapping;
        }
    }
}
