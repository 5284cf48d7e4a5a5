using System;
using System.Collections.Generic;
using System.Windows.Forms;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using qualaza;
using vBHXH.Base;
using vBHXH.Utils;
using vBHXH.Frm;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using System.Drawing;
using System.ComponentModel;

namespace vBHXH.FrmUserControl
{
    /// <summary>
    /// Edit control for one record tied to the IdRef value: LoadData fills six text boxes from the
    /// first stored row for that value, Save copies them back and sends the record to the service,
    /// and Delete removes the stored rows and blanks the boxes.
    /// </summary>
    public class C70B_HD_PE : FunctionControl
    {
        /// <summary>
        /// The data service is resolved once in the constructor and used by LoadData, Save and
        /// Delete.
        /// </summary>
        private readonly Ihs_C70B_HD_PE_959_dtService _C70B_HD_PE_959_dtSrv;
        /// <summary>
        /// The record being edited. It starts as a fresh instance, LoadData may replace it with the
        /// stored one, and Save writes the box contents into it before updating.
        /// </summary>
        private hs_C70B_HD_PE_959_dt _hs_C70B_HD_PE_959;

        public C70B_HD_PE()
        {
            InitializeComponent();
            _C70B_HD_PE_959_dtSrv = IoC.Resolve<Ihs_C70B_HD_PE_959_dtService>();
            // The blank record lets Save run even when LoadData found no stored row for IdRef.
            _hs_C70B_HD_PE_959 = new hs_C70B_HD_PE_959_dt();
        }
        public override bool ValidateData()
        {
            // No controls are registered here, so the result depends only on how
            // ValidateHighlight.TextBox treats an empty map.
            Dictionary<Control, InputType> tbArr = new Dictionary<Control, InputType>();
            return ValidateHighlight.TextBox(tbArr);
        }

        protected override void LoadData()
        {
            try
            {
                thongtincongty ttct = DangNhap.ThongTinCongTy;
                // int.Parse throws if IdRef is not a whole number. The catch below shows that
                // error, and the boxes keep their current text.
                IList<hs_C70B_HD_PE_959_dt> _lsths_C70B_HD_PE_959 = _C70B_HD_PE_959_dtSrv.GetAll_hs_C70B_HD_PE_959_dt_ByIDRef(int.Parse(IdRef));
                // With no rows, the boxes and the blank record stay as they are. With several
                // rows, only the first is shown and later saved.
                if (_lsths_C70B_HD_PE_959.Count > 0)
                {
                    _hs_C70B_HD_PE_959 = _lsths_C70B_HD_PE_959[0];
                    txtSoNguoiNhanTrucTiep.Text = _hs_C70B_HD_PE_959.SoNguoiNhantrucTiep;
                    txtSoTienNhanTrucTiep.Text = _hs_C70B_HD_PE_959.SoTienNhanTrucTiep;
                    txtSoNguoiQuaTK.Text = _hs_C70B_HD_PE_959.SoNguoiThongQuaTK;
                    txtSoTienQuaTK.Text = _hs_C70B_HD_PE_959.SoTienThongQuaTK;
                    txtSoNguoiQuaSDLD.Text = _hs_C70B_HD_PE_959.SoNguoiThongQuaNguoiSD;
                    txtSoTienQuaSDLD.Text = _hs_C70B_HD_PE_959.SoTienThongQuaNguoiSD;
                    
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        #region Event Area
        protected override bool Save()
        {
            try
            {
                // The record is re-linked to the current IdRef on every save. A parse failure here
                // goes to the catch and makes Save return false.
                _hs_C70B_HD_PE_959.IdRef = int.Parse(IdRef);
                // Values are stored as the raw box text. The three amount boxes have already been
                // normalised by their Leave handlers if the user left them.
                _hs_C70B_HD_PE_959.SoNguoiNhantrucTiep = txtSoNguoiNhanTrucTiep.Text;
                _hs_C70B_HD_PE_959.SoTienNhanTrucTiep = txtSoTienNhanTrucTiep.Text;
                _hs_C70B_HD_PE_959.SoNguoiThongQuaTK = txtSoNguoiQuaTK.Text;
                _hs_C70B_HD_PE_959.SoTienThongQuaTK = txtSoTienQuaTK.Text;
                _hs_C70B_HD_PE_959.SoNguoiThongQuaNguoiSD = txtSoNguoiQuaSDLD.Text;
                _hs_C70B_HD_PE_959.SoTienThongQuaNguoiSD = txtSoTienQuaSDLD.Text;
                // Errors from the service are shown to the user rather than thrown to the caller.
                // The method then returns false.
                _C70B_HD_PE_959_dtSrv.Update_hs_C70B_HD_PE_959_dt(_hs_C70B_HD_PE_959);

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
                return false;
            }
            return true;

        }

        protected override bool Delete()
        {
            try
            {
                // Stored rows are removed by IdRef first. The boxes are cleared only if that call
                // succeeds. The in-memory record is not reset, and the method returns true on both
                // paths.
                _C70B_HD_PE_959_dtSrv.DeleteByIdRef(int.Parse(IdRef));
                txtSoNguoiNhanTrucTiep.Text = "";
                txtSoTienNhanTrucTiep.Text = "";
                txtSoTienQuaTK.Text = "";
                txtSoNguoiQuaTK.Text = "";
                txtSoNguoiQuaSDLD.Text = "";
                txtSoTienQuaSDLD.Text = "";
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }

            return true;
        }

        #endregion

        private void ultraLabel2_Click(object sender, EventArgs e)
        {

        }

        private void txtEmail_ValueChanged(object sender, EventArgs e)
        {

        }

        private void C70B_HD_PE_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Digits and control characters such as Backspace pass. Every other key is marked handled
        /// so the editor drops it; for example '-', '.' and ',' are refused, so only whole
        /// non-negative counts can be typed.
        /// </summary>
        private void txtSoNguoiNhanTrucTiep_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same filter as the count box, so amounts can be typed only as whole numbers without
        /// separators.
        /// </summary>
        private void txtSoTienNhanTrucTiep_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same digit-only filter for the count paid through the account.
        /// </summary>
        private void txtSoNguoiQuaTK_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void txtSoTienQuaTK_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same digit-only filter for the count paid through the employer.
        /// </summary>
        private void txtSoNguoiQuaSDLD_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void txtSoTienQuaSDLD_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Runs when focus leaves the direct-payment amount box. The "##" format drops leading
        /// zeros, for example "0075" becomes "75". It prints nothing for zero, so zero needs its
        /// own branch, for example "000" becomes "0".
        /// </summary>
        private void txtSoTienNhanTrucTiep_Leave(object sender, EventArgs e)
        {
            try
            {
                double a = Convert.ToDouble(txtSoTienNhanTrucTiep.Text);
                if (a == 0)
                {
                    txtSoTienNhanTrucTiep.Text = "0";
                }
                else
                    txtSoTienNhanTrucTiep.Text = a.ToString("##");
            }
            catch (Exception ex)
            { ex.ToString(); }
        }

        /// <summary>
        /// Same normalisation as the cash amount box, e.g. "0120" becomes "120". Here the zero
        /// branch runs whenever the value is zero. An exception from empty text is swallowed
        /// and leaves the box as typed.
        /// </summary>
        private void txtSoTienQuaTK_Leave(object sender, EventArgs e)
        {
            try
            {
                double a = Convert.ToDouble(txtSoTienQuaTK.Text);
                if (a == 0)
                {
                    txtSoTienQuaTK.Text = "0";
                }
                else
                    txtSoTienQuaTK.Text = a.ToString("##");
            }
            catch (Exception ex)
            { ex.ToString(); }
        }

        /// <summary>
        /// Same normalisation for the amount paid through the employer, e.g. "0050" becomes "50".
        /// The zero branch runs whenever the value is zero. A conversion exception is
        /// swallowed.
        /// </summary>
        private void txtSoTienQuaSDLD_Leave(object sender, EventArgs e)
        {
            try
            {
                double a = Convert.ToDouble(txtSoTienQuaSDLD.Text);
                if (a == 0)
                {
                    txtSoTienQuaSDLD.Text = "0";
                }
                else
                    txtSoTienQuaSDLD.Text = a.ToString("##");
            }
            catch (Exception ex)
            { ex.ToString(); }
        }

        /// <summary>
        /// Container for designer components. It is disposed together with the control.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The owned components are released only on an explicit dispose, before the base class
        /// cleans up the control itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds one panel holding the labels and the six editors. All six editors get the
        /// digit-only KeyPress handler, and only the three amount editors get a Leave handler.
        /// Layout is suspended and each editor is held in BeginInit until every property is set,
        /// then resumed in reverse.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.label1 = new Infragistics.Win.Misc.UltraLabel();
            this.lblLoaiHS = new Infragistics.Win.Misc.UltraLabel();
            this.txtSoTienQuaSDLD = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtSoTienQuaTK = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtSoNguoiQuaSDLD = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtSoTienNhanTrucTiep = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.txtSoNguoiQuaTK = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.txtSoNguoiNhanTrucTiep = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.lblDonDeNghi = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.lblMau = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.lblCacToBiaSo = new Infragistics.Win.Misc.UltraLabel();
            this.lblSoLuong = new Infragistics.Win.Misc.UltraLabel();
            this.lblToBia = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoTienQuaSDLD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoTienQuaTK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoNguoiQuaSDLD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoTienNhanTrucTiep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoNguoiQuaTK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoNguoiNhanTrucTiep)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance1.BackColor = System.Drawing.Color.Transparent;
            appearance1.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            this.ultraPanel1.Appearance = appearance1;
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.label1);
            this.ultraPanel1.ClientArea.Controls.Add(this.lblLoaiHS);
            this.ultraPanel1.ClientArea.Controls.Add(this.txtSoTienQuaSDLD);
            this.ultraPanel1.ClientArea.Controls.Add(this.txtSoTienQuaTK);
            this.ultraPanel1.ClientArea.Controls.Add(this.txtSoNguoiQuaSDLD);
            this.ultraPanel1.ClientArea.Controls.Add(this.txtSoTienNhanTrucTiep);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel3);
            this.ultraPanel1.ClientArea.Controls.Add(this.txtSoNguoiQuaTK);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel4);
            this.ultraPanel1.ClientArea.Controls.Add(this.txtSoNguoiNhanTrucTiep);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel5);
            this.ultraPanel1.ClientArea.Controls.Add(this.lblDonDeNghi);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel2);
            this.ultraPanel1.ClientArea.Controls.Add(this.lblMau);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel1);
            this.ultraPanel1.ClientArea.Controls.Add(this.lblCacToBiaSo);
            this.ultraPanel1.ClientArea.Controls.Add(this.lblSoLuong);
            this.ultraPanel1.ClientArea.Controls.Add(this.lblToBia);
            this.ultraPanel1.Font = new System.Drawing.Font("", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraPanel1.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(902, 394);
            this.ultraPanel1.TabIndex = 128;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(344, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(223, 21);
            this.label1.TabIndex = 128;
            this.label1.Text = "";
            // 
            // lblLoaiHS
            // 
            appearance2.TextHAlignAsString = "";
            this.lblLoaiHS.Appearance = appearance2;
            this.lblLoaiHS.BackColorInternal = System.Drawing.Color.Transparent;
            this.lblLoaiHS.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLoaiHS.Location = new System.Drawing.Point(281, 70);
            this.lblLoaiHS.Name = "lblLoaiHS";
            this.lblLoaiHS.Size = new System.Drawing.Size(115, 24);
            this.lblLoaiHS.TabIndex = 119;
            this.lblLoaiHS.Text = "";
            // 
            // txtSoTienQuaSDLD
            // 
            appearance3.TextHAlignAsString = "";
            this.txtSoTienQuaSDLD.Appearance = appearance3;
            this.txtSoTienQuaSDLD.AutoSize = false;
            this.txtSoTienQuaSDLD.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSoTienQuaSDLD.Location = new System.Drawing.Point(571, 305);
            this.txtSoTienQuaSDLD.MaxLength = 255;
            this.txtSoTienQuaSDLD.Name = "txtSoTienQuaSDLD";
            this.txtSoTienQuaSDLD.Size = new System.Drawing.Size(95, 18);
            this.txtSoTienQuaSDLD.TabIndex = 127;
            this.txtSoTienQuaSDLD.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSoTienQuaSDLD_KeyPress);
            this.txtSoTienQuaSDLD.Leave += new System.EventHandler(this.txtSoTienQuaSDLD_Leave);
            // 
            // txtSoTienQuaTK
            // 
            appearance4.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance4.TextHAlignAsString = "";
            this.txtSoTienQuaTK.Appearance = appearance4;
            this.txtSoTienQuaTK.AutoSize = false;
            this.txtSoTienQuaTK.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSoTienQuaTK.Location = new System.Drawing.Point(570, 225);
            this.txtSoTienQuaTK.MaxLength = 255;
            this.txtSoTienQuaTK.Name = "txtSoTienQuaTK";
            this.txtSoTienQuaTK.Size = new System.Drawing.Size(95, 18);
            this.txtSoTienQuaTK.TabIndex = 111;
            this.txtSoTienQuaTK.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSoTienQuaTK_KeyPress);
            this.txtSoTienQuaTK.Leave += new System.EventHandler(this.txtSoTienQuaTK_Leave);
            // 
            // txtSoNguoiQuaSDLD
            // 
            appearance5.TextHAlignAsString = "";
            this.txtSoNguoiQuaSDLD.Appearance = appearance5;
            this.txtSoNguoiQuaSDLD.AutoSize = false;
            this.txtSoNguoiQuaSDLD.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSoNguoiQuaSDLD.Location = new System.Drawing.Point(571, 281);
            this.txtSoNguoiQuaSDLD.MaxLength = 255;
            this.txtSoNguoiQuaSDLD.Name = "txtSoNguoiQuaSDLD";
            this.txtSoNguoiQuaSDLD.Size = new System.Drawing.Size(95, 18);
            this.txtSoNguoiQuaSDLD.TabIndex = 126;
            this.txtSoNguoiQuaSDLD.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSoNguoiQuaSDLD_KeyPress);
            // 
            // txtSoTienNhanTrucTiep
            // 
            appearance6.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance6.TextHAlignAsString = "";
            this.txtSoTienNhanTrucTiep.Appearance = appearance6;
            this.txtSoTienNhanTrucTiep.AutoSize = false;
            this.txtSoTienNhanTrucTiep.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSoTienNhanTrucTiep.Location = new System.Drawing.Point(570, 148);
            this.txtSoTienNhanTrucTiep.MaxLength = 255;
            this.txtSoTienNhanTrucTiep.Name = "txtSoTienNhanTrucTiep";
            this.txtSoTienNhanTrucTiep.Size = new System.Drawing.Size(95, 18);
            this.txtSoTienNhanTrucTiep.TabIndex = 112;
            this.txtSoTienNhanTrucTiep.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSoTienNhanTrucTiep_KeyPress);
            this.txtSoTienNhanTrucTiep.Leave += new System.EventHandler(this.txtSoTienNhanTrucTiep_Leave);
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel3.Location = new System.Drawing.Point(179, 252);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(556, 23);
            this.ultraLabel3.TabIndex = 125;
            this.ultraLabel3.Text = "";
            // 
            // txtSoNguoiQuaTK
            // 
            appearance7.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance7.TextHAlignAsString = "";
            this.txtSoNguoiQuaTK.Appearance = appearance7;
            this.txtSoNguoiQuaTK.AutoSize = false;
            this.txtSoNguoiQuaTK.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSoNguoiQuaTK.Location = new System.Drawing.Point(570, 192);
            this.txtSoNguoiQuaTK.MaxLength = 255;
            this.txtSoNguoiQuaTK.Name = "txtSoNguoiQuaTK";
            this.txtSoNguoiQuaTK.Size = new System.Drawing.Size(95, 18);
            this.txtSoNguoiQuaTK.TabIndex = 113;
            this.txtSoNguoiQuaTK.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSoNguoiQuaTK_KeyPress);
            // 
            // ultraLabel4
            // 
            appearance8.TextHAlignAsString = "";
            this.ultraLabel4.Appearance = appearance8;
            this.ultraLabel4.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel4.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraLabel4.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel4.Location = new System.Drawing.Point(179, 281);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(251, 18);
            this.ultraLabel4.TabIndex = 124;
            this.ultraLabel4.Text = "";
            // 
            // txtSoNguoiNhanTrucTiep
            // 
            appearance9.TextHAlignAsString = "";
            this.txtSoNguoiNhanTrucTiep.Appearance = appearance9;
            this.txtSoNguoiNhanTrucTiep.AutoSize = false;
            this.txtSoNguoiNhanTrucTiep.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSoNguoiNhanTrucTiep.Location = new System.Drawing.Point(570, 124);
            this.txtSoNguoiNhanTrucTiep.MaxLength = 255;
            this.txtSoNguoiNhanTrucTiep.Name = "txtSoNguoiNhanTrucTiep";
            this.txtSoNguoiNhanTrucTiep.Size = new System.Drawing.Size(95, 18);
            this.txtSoNguoiNhanTrucTiep.TabIndex = 114;
            this.txtSoNguoiNhanTrucTiep.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSoNguoiNhanTrucTiep_KeyPress);
            // 
            // ultraLabel5
            // 
            appearance10.TextHAlignAsString = "";
            this.ultraLabel5.Appearance = appearance10;
            this.ultraLabel5.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel5.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraLabel5.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel5.Location = new System.Drawing.Point(179, 305);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(251, 18);
            this.ultraLabel5.TabIndex = 123;
            this.ultraLabel5.Text = "";
            // 
            // lblDonDeNghi
            // 
            appearance11.TextHAlignAsString = "";
            this.lblDonDeNghi.Appearance = appearance11;
            this.lblDonDeNghi.BackColorInternal = System.Drawing.Color.Transparent;
            this.lblDonDeNghi.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Solid;
            this.lblDonDeNghi.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDonDeNghi.Location = new System.Drawing.Point(179, 225);
            this.lblDonDeNghi.Name = "lblDonDeNghi";
            this.lblDonDeNghi.Size = new System.Drawing.Size(251, 18);
            this.lblDonDeNghi.TabIndex = 115;
            this.lblDonDeNghi.Text = "";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel2.Location = new System.Drawing.Point(179, 172);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(556, 23);
            this.ultraLabel2.TabIndex = 122;
            this.ultraLabel2.Text = "";
            // 
            // lblMau
            // 
            appearance12.TextHAlignAsString = "";
            this.lblMau.Appearance = appearance12;
            this.lblMau.BackColorInternal = System.Drawing.Color.Transparent;
            this.lblMau.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Solid;
            this.lblMau.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMau.Location = new System.Drawing.Point(179, 201);
            this.lblMau.Name = "lblMau";
            this.lblMau.Size = new System.Drawing.Size(251, 18);
            this.lblMau.TabIndex = 116;
            this.lblMau.Text = "";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel1.Location = new System.Drawing.Point(179, 100);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(388, 23);
            this.ultraLabel1.TabIndex = 121;
            this.ultraLabel1.Text = "";
            // 
            // lblCacToBiaSo
            // 
            appearance13.TextHAlignAsString = "";
            this.lblCacToBiaSo.Appearance = appearance13;
            this.lblCacToBiaSo.BackColorInternal = System.Drawing.Color.Transparent;
            this.lblCacToBiaSo.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Solid;
            this.lblCacToBiaSo.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCacToBiaSo.Location = new System.Drawing.Point(179, 148);
            this.lblCacToBiaSo.Name = "lblCacToBiaSo";
            this.lblCacToBiaSo.Size = new System.Drawing.Size(251, 18);
            this.lblCacToBiaSo.TabIndex = 117;
            this.lblCacToBiaSo.Text = "";
            // 
            // lblSoLuong
            // 
            appearance14.TextHAlignAsString = "";
            this.lblSoLuong.Appearance = appearance14;
            this.lblSoLuong.BackColorInternal = System.Drawing.Color.Transparent;
            this.lblSoLuong.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSoLuong.Location = new System.Drawing.Point(587, 70);
            this.lblSoLuong.Name = "lblSoLuong";
            this.lblSoLuong.Size = new System.Drawing.Size(94, 24);
            this.lblSoLuong.TabIndex = 120;
            this.lblSoLuong.Text = "";
            // 
            // lblToBia
            // 
            appearance15.TextHAlignAsString = "";
            this.lblToBia.Appearance = appearance15;
            this.lblToBia.BackColorInternal = System.Drawing.Color.Transparent;
            this.lblToBia.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Solid;
            this.lblToBia.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblToBia.Location = new System.Drawing.Point(179, 124);
            this.lblToBia.Name = "lblToBia";
            this.lblToBia.Size = new System.Drawing.Size(251, 18);
            this.lblToBia.TabIndex = 118;
            this.lblToBia.Text = "";
            // 
            // C70B_HD_PE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraPanel1);
            this.Name = "C70B_HD_PE";
            this.Size = new System.Drawing.Size(905, 394);
            this.Load += new System.EventHandler(this.C70B_HD_PE_Load);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtSoTienQuaSDLD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoTienQuaTK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoNguoiQuaSDLD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoTienNhanTrucTiep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoNguoiQuaTK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoNguoiNhanTrucTiep)).EndInit();
            this.ResumeLayout(false);

        }

        private Infragistics.Win.Misc.UltraLabel lblSoLuong;
        private Infragistics.Win.Misc.UltraLabel lblLoaiHS;
        private Infragistics.Win.Misc.UltraLabel lblToBia;
        private Infragistics.Win.Misc.UltraLabel lblCacToBiaSo;
        private Infragistics.Win.Misc.UltraLabel lblMau;
        private Infragistics.Win.Misc.UltraLabel lblDonDeNghi;
        /// <summary>
        /// The six editors map one-to-one to record properties in LoadData and Save. Delete clears
        /// all six.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSoNguoiNhanTrucTiep;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSoNguoiQuaTK;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSoTienNhanTrucTiep;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSoTienQuaTK;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSoNguoiQuaSDLD;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSoTienQuaSDLD;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraLabel label1;
    }
}
