using vBHXH.Base;

namespace vBHXH.FrmUserControl
{
    public partial class D03TS_595 : FunctionControlHasGrid
    {
    }
}
