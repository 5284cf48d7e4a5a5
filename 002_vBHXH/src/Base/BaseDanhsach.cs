/*
 * Serves as a base user control that owns a public tab control, uTab. The constructor creates uTab
 * but adds it to no control collection. Dispose frees the component container only when one has
 * been assigned.
 */
using Infragistics.Win.UltraWinTabControl;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;


namespace vBHXH.Base
{
    public class BaseDanhsach : UserControl
    {
        public Infragistics.Win.UltraWinTabControl.UltraTabControl uTab;

        private System.ComponentModel.IContainer components;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BaseDanhsach()
        {
            uTab = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            components = null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // After construction, components is null, so disposing frees the container only once
            // InitializeComponent has assigned one.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.Name = "BaseDanhsach";
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;            
        }

    }
}
