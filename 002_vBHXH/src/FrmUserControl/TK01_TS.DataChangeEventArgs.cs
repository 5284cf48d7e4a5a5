using System;
using vBHXH.Base;

namespace vBHXH.FrmUserControl
{
    public partial class TK01_TS : FunctionControlHasGrid
    {
        /// <summary>
        /// Change details of this form's ChangeData event.
        /// </summary>
        public class DataChangeEventArgs : EventArgs
        {
        }

        public delegate void CustomHandler(object sender, DataChangeEventArgs dataChange);
    }
}
