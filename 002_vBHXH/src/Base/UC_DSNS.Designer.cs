using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using nhibernateCor;
using nhibernateCor.Domain;
using nhibernateDa;
using nhibernateHlp;
using vBHXH.Base;
using vBHXH.Properties;

namespace vBHXH.Base
{
    public class UC_DSNS : UserControl
    {
        private System.ComponentModel.IContainer components = null;

        public UC_DSNS()
        {
            InitializeComponent();
        }
 
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.Name = "UC_DSNS";
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
