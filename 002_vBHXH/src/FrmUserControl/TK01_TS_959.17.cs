using vBHXH.Base;

namespace vBHXH.FrmUserControl
{
    public partial class TK01_TS_959 : FunctionControlHasGrid
    {
        /// <summary>
        /// Handler signature for raising form data changes, carrying the change details.
        /// </summary>
        public delegate void CustomHandler(object sender, DataChangeEventArgs dataChange);
    }
}
