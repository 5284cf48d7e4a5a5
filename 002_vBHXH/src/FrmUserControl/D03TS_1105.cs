using System.Windows.Forms;

namespace vBHXH.FrmUserControl
{
    /// <summary>
    /// The list of D03-TS (QĐ 1105) participants that D03TS_1105.Designer.cs lays out: a grid of cards with the address pickers above it.
    /// </summary>
    public partial class D03TS_1105 : UserControl
    {
        public D03TS_1105()
        {
            InitializeComponent();
        }
    }
}
