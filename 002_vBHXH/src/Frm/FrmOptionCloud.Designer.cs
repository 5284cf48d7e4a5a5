using System;
using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;

namespace vBHXH.Frm
{
	public class FrmOptionCloud : FGiaoDienMau

	{
		private System.ComponentModel.IContainer components;
		private Infragistics.Win.UltraWinEditors.UltraOptionSet rdOptionCloud;
		private Infragistics.Win.Misc.UltraButton btnCancel;
		private Infragistics.Win.Misc.UltraButton btnOk;
		public event OptionCloud ChoosedOptionCloud;
		public FrmOptionCloud()
		{
			this.components = null;
			this.InitializeComponent();
			this.DialogResult = DialogResult.Cancel;
		}
		private void btnOk_Click(object sender, EventArgs e)
		{
			OptionCloudEventArg args = new OptionCloudEventArg();
			args.Cloud = (this.rdOptionCloud.CheckedIndex == 1);
			if (this.ChoosedOptionCloud != null)
			{
				this.ChoosedOptionCloud(this, args);
			}
			this.DialogResult = DialogResult.OK;
		}
		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.Name = "FrmOptionCloud";
			Infragistics.Win.ValueListItem valueListItem = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmOptionCloud));
			this.rdOptionCloud = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.btnCancel = new Infragistics.Win.Misc.UltraButton();
			this.btnOk = new Infragistics.Win.Misc.UltraButton();
			this.FGiaoDienMau_Fill_Panel.ClientArea.SuspendLayout();
			this.FGiaoDienMau_Fill_Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.rdOptionCloud).BeginInit();
			base.SuspendLayout();
			this.FGiaoDienMau_Fill_Panel.ClientArea.Controls.Add(this.rdOptionCloud);
			this.FGiaoDienMau_Fill_Panel.ClientArea.Controls.Add(this.btnOk);
			this.FGiaoDienMau_Fill_Panel.ClientArea.Controls.Add(this.btnCancel);
			this.FGiaoDienMau_Fill_Panel.Location = new System.Drawing.Point(0, 26);
			this.FGiaoDienMau_Fill_Panel.Size = new System.Drawing.Size(298, 114);
			this.rdOptionCloud.Anchor = AnchorStyles.Top;
			this.rdOptionCloud.CheckedIndex = 0;
			valueListItem.CheckState = CheckState.Checked;
			valueListItem.DataValue = true;
			valueListItem.DisplayText = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1220122);
			valueListItem2.DataValue = false;
			valueListItem2.DisplayText = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1428874);
			this.rdOptionCloud.Items.AddRange(new Infragistics.Win.ValueListItem[]
			{
				valueListItem,
				valueListItem2
			});
			this.rdOptionCloud.Location = new System.Drawing.Point(32, 14);
			this.rdOptionCloud.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1220152);
			this.rdOptionCloud.Size = new System.Drawing.Size(234, 39);
			this.rdOptionCloud.TabIndex = 1;
			this.rdOptionCloud.Text = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1220122);
			this.btnCancel.Anchor = AnchorStyles.Top;
			this.btnCancel.Location = new System.Drawing.Point(163, 60);
			this.btnCancel.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1341036);
			this.btnCancel.Size = new System.Drawing.Size(87, 27);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1095868);
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			this.btnOk.Anchor = AnchorStyles.Top;
			this.btnOk.Location = new System.Drawing.Point(65, 60);
			this.btnOk.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1412064);
			this.btnOk.Size = new System.Drawing.Size(87, 27);
			this.btnOk.TabIndex = 2;
			this.btnOk.Text = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1377458);
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 17f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(298, 140);
			this.Font = new System.Drawing.Font(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(961074), 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			base.FormBorderStyle = FormBorderStyle.None;
			base.Icon = (System.Drawing.Icon)resources.GetObject(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(965106));
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1428902);
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1428934);
			base.Controls.SetChildIndex(this.FGiaoDienMau_Fill_Panel, 0);
			this.FGiaoDienMau_Fill_Panel.ClientArea.ResumeLayout(false);
			this.FGiaoDienMau_Fill_Panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.rdOptionCloud).EndInit();
			base.ResumeLayout(false);
		}
	}
}
