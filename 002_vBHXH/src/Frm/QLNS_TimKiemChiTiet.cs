/*
 * Hosts an NS_TimKiemChiTiet control filling panel_TK and has it load its form when this control
 * loads. The constructor creates the inner control and docks it into the panel, and the Load
 * handler then calls its LoadForm. Each step reports failures with ShowException instead of
 * throwing.
 */
namespace vBHXH.Frm
{
    using System;
    using System.Windows.Forms;
    using vBHXH.Utils;

    /// <summary>
    /// QLNS_TimKiemChiTiet
    /// </summary>
    public partial class QLNS_TimKiemChiTiet : UserControl
    {
        private readonly vBHXH.FrmUserControl.NS_TimKiemChiTiet _usercontrolTK;
        private string _idref;
        private bool _checkkeys;
        private bool _ktra;

        /// <summary>
        /// QLNS_TimKiemChiTiet
        /// </summary>
        public QLNS_TimKiemChiTiet()
        {
            try
            {
                InitializeComponent();
                this._usercontrolTK = new vBHXH.FrmUserControl.NS_TimKiemChiTiet();
                this.showControl(this.panel_TK, this._usercontrolTK);
            }
            catch (Exception ex)
            {
                ex.ShowException(false);
            }
        }

        /// <summary>
        /// showControl
        /// </summary>
        private void showControl(Panel panel, Control obj)
        {
            try
            {
                // Clearing first leaves the panel holding only the control passed in.
                panel.Controls.Clear();
                obj.Dock = DockStyle.Fill;
                panel.Controls.Add(obj);
                // Finds the just-added control in the panel by its Name before focusing it.
                panel.Controls[obj.Name].Focus();
            }
            catch (Exception ex)
            {
                ex.ShowException(false);
            }
        }

        private System.Drawing.Bitmap bmp;

        /// <summary>
        /// QLNS_TimKiemChiTiet
        /// </summary>
        private void QLNS_TimKiemChiTiet_Load(object sender, EventArgs e)
        {
            try
            {
                // Invoke runs LoadForm synchronously on the thread that owns this control.
                this.Invoke(new Action(() => this._usercontrolTK.LoadForm()));
            }
            catch (Exception ex)
            {
                ex.ShowException(false);
            }
        }
    }
}
