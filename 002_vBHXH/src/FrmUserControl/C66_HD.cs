/*
 * Edits one hs_C66HD record tied to the host's IdRef. LoadData fetches it through the resolved
 * service and copies its fields into the editors. Save copies the editors back onto the same
 * object and calls AddOrUpdate, and Delete passes the numeric IdRef to DeleteAll. Dates are stored
 * as strings, converted by ConvertProcess in each direction, and both amounts are stored as the
 * numeric editors' text. Each operation catches its own exceptions and shows them through
 * FormatProcess.ShowException.
 */
namespace vBHXH.FrmUserControl
{
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using nhibernateCor.Domain;
    using nhibernateCor.IService;
    using nhibernateHlp;
    using qualaza;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;
    using vBHXH;
    using vBHXH.Base;
    using vBHXH.Utils;

    /// <summary>
    /// Overrides the FunctionControl hooks ValidateData, LoadData, Save and Delete, and reads IdRef
    /// from the base class.
    /// </summary>
    public class C66_HD : vBHXH.Base.FunctionControl
    {
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraLabel label3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSoPhieuThu;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panel2;
        private Infragistics.Win.Misc.UltraLabel label2;
        private Infragistics.Win.Misc.UltraLabel label1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSoHD;
        private Infragistics.Win.Misc.UltraLabel label14;
        private Infragistics.Win.Misc.UltraLabel label8;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtBoPhan;
        private Infragistics.Win.Misc.UltraLabel label7;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDonVi;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpNgayDSHSSV;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpNgayPhieuThu;
        private Infragistics.Win.Misc.UltraLabel label11;
        private Infragistics.Win.Misc.UltraLabel label9;
        private Infragistics.Win.Misc.UltraLabel label4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDonViPhieuThu;
        private Infragistics.Win.Misc.UltraLabel label10;
        private Infragistics.Win.Misc.UltraLabel label12;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtGiayBaoSoCua;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpNgayGiayBao;
        private Infragistics.Win.Misc.UltraLabel label6;
        private Infragistics.Win.Misc.UltraLabel label5;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSoGiayBao;
        private Infragistics.Win.Misc.UltraLabel label15;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDonViDaiLy;
        private Infragistics.Win.Misc.UltraLabel label13;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDonViDeNghi;
        private Infragistics.Win.Misc.UltraLabel label16;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDiaChi;
        private Infragistics.Win.Misc.UltraLabel label18;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtChiNhanh;
        private Infragistics.Win.Misc.UltraLabel label17;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSoTaiKhoan;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtTongSoDaNop;
        private Infragistics.Win.Misc.UltraLabel label22;
        private Infragistics.Win.Misc.UltraLabel label20;
        private Infragistics.Win.Misc.UltraLabel label19;
        private Infragistics.Win.Misc.UltraLabel label23;
        private Infragistics.Win.Misc.UltraLabel label25;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtTongSoThuLao;
        private Infragistics.Win.Misc.UltraLabel label26;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtBangChu;
        private Infragistics.Win.Misc.UltraLabel label24;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDonViAHDThu;
        private Infragistics.Win.Misc.UltraLabel label21;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSoHDThu;
        private Infragistics.Win.Misc.UltraLabel label27;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDonViBHDThu;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpNgayHDThu;
        private Infragistics.Win.Misc.UltraLabel label28;
        private readonly Ihs_C66HDService _hs_C66HDSrv;
        /// <summary>
        /// Record bound to the editors. It starts as a fresh instance so Save works without a prior
        /// load, and LoadData replaces it with the first fetched record.
        /// </summary>
        private hs_C66HD _hsC66HD;

        public C66_HD()
        {
            this.components = null;
            this.InitializeComponent();
            // The service comes from the IoC container. Only LoadData, Save and Delete use it, and
            // none of them runs during InitializeComponent.
            this._hs_C66HDSrv = IoC.Resolve<Ihs_C66HDService>();
            this._hsC66HD = new hs_C66HD();
        }
        public override bool ValidateData()
        {
            // No control is registered, so ValidateHighlight gets an empty map and has nothing to
            // highlight. To make a field required, add its editor here with its InputType.
            Dictionary<Control, InputType> textboxToValidate = new Dictionary<Control, InputType>();
            return ValidateHighlight.TextBox(textboxToValidate);
        }
        protected override void LoadData()
        {
            try
            {
                // A null list leaves every editor as it was. An empty list makes list[0] throw,
                // which the catch below reports. With several records, only the first is shown and
                // later saved.
                List<hs_C66HD> list = _hs_C66HDSrv.GetList(IdRef);
                if (list != null)
                {
                    _hsC66HD = list[0];
                    txtDonVi.Text = _hsC66HD.DonVi;
                    txtBoPhan.Text = _hsC66HD.BoPhan;
                    txtSoHD.Text = _hsC66HD.SoCongVan;

                    txtSoHDThu.Text = _hsC66HD.SoHDThu;
                    // An empty stored date shows today's date rather than a blank, so a later Save
                    // writes today's date unless the user clears the editor. Non-empty strings go
                    // through ConvertCultureVN.
                    dtpNgayHDThu.Value = string.IsNullOrEmpty(_hsC66HD.NgayHDThu) ? DateTime.Now : ConvertProcess.ConvertCultureVN(_hsC66HD.NgayHDThu);
                    txtDonViAHDThu.Text = _hsC66HD.DonViAHDThu;
                    txtDonViBHDThu.Text = _hsC66HD.DonViBHDThu;
                    dtpNgayDSHSSV.Value = string.IsNullOrEmpty(_hsC66HD.NgayDSHSSV) ? DateTime.Now : ConvertProcess.ConvertCultureVN(_hsC66HD.NgayDSHSSV);

                    txtSoPhieuThu.Text = _hsC66HD.SoPhieuThu;
                    dtpNgayPhieuThu.Value = string.IsNullOrEmpty(_hsC66HD.NgayPhieuThu) ? DateTime.Now : ConvertProcess.ConvertCultureVN(_hsC66HD.NgayPhieuThu);
                    txtDonViPhieuThu.Text = _hsC66HD.DonViPhieuThu;
                    txtSoGiayBao.Text = _hsC66HD.SoGiayBao;
                    dtpNgayGiayBao.Value = string.IsNullOrEmpty(_hsC66HD.NgayGiayBao) ? DateTime.Now : ConvertProcess.ConvertCultureVN(_hsC66HD.NgayGiayBao);
                    txtGiayBaoSoCua.Text = _hsC66HD.GiayBaoDonVi;
                    txtDonViDeNghi.Text = _hsC66HD.DonViDeNghi;

                    txtDonViDaiLy.Text = _hsC66HD.DonViDaiLy;
                    txtDiaChi.Text = _hsC66HD.DiaChi;
                    txtSoTaiKhoan.Text = _hsC66HD.SoTaiKhoan;
                    txtChiNhanh.Text = _hsC66HD.ChiNhanh;
                    // Both amounts are kept as strings in the record and enter through the numeric
                    // editors' Text, so the editor does the parsing.
                    txtTongSoDaNop.Text = _hsC66HD.TongSoDaNop;
                    txtTongSoThuLao.Text = _hsC66HD.TongSoThuLao;

                    // The words come from the editor's parsed Value, not the stored string.
                    // A fractional amount is rounded to a whole number; an empty amount, or one
                    // beyond the int range, leaves the words blank.
                    UpdateBangChu();
                }
            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception, false, "");
            }
        }

        protected override bool Save()
        {
            try
            {
                // int.Parse throws on a non-numeric IdRef or one outside the int range. The catch
                // then makes Save return false before any field is copied or written.
                _hsC66HD.IdRef = int.Parse(IdRef);

                // DonVi, BoPhan, SoCongVan and GiayBaoDonVi keep any surrounding spaces; every
                // other text field is trimmed before storage.
                _hsC66HD.DonVi = txtDonVi.Text;
                _hsC66HD.BoPhan = txtBoPhan.Text;
                _hsC66HD.SoCongVan = txtSoHD.Text;

                _hsC66HD.SoHDThu = txtSoHDThu.Text.Trim();
                // The editor's Text decides between blank and set. Empty text stores an empty
                // string; otherwise Value is cast to DateTime and turned into the string that
                // LoadData later reads back through ConvertCultureVN.
                _hsC66HD.NgayHDThu = string.IsNullOrEmpty(dtpNgayHDThu.Text) ? "" : ConvertProcess.ConvertDateToString((DateTime)dtpNgayHDThu.Value);
                _hsC66HD.DonViAHDThu = txtDonViAHDThu.Text.Trim();
                _hsC66HD.DonViBHDThu = txtDonViBHDThu.Text.Trim();
                _hsC66HD.NgayDSHSSV = string.IsNullOrEmpty(dtpNgayDSHSSV.Text) ? "" : ConvertProcess.ConvertDateToString((DateTime)dtpNgayDSHSSV.Value);

                _hsC66HD.SoPhieuThu = txtSoPhieuThu.Text.Trim();
                _hsC66HD.NgayPhieuThu = string.IsNullOrEmpty(dtpNgayPhieuThu.Text) ? "" : ConvertProcess.ConvertDateToString((DateTime)dtpNgayPhieuThu.Value);
                _hsC66HD.DonViPhieuThu = txtDonViPhieuThu.Text.Trim();
                _hsC66HD.SoGiayBao = txtSoGiayBao.Text.Trim();
                _hsC66HD.NgayGiayBao = string.IsNullOrEmpty(dtpNgayGiayBao.Text) ? "" : ConvertProcess.ConvertDateToString((DateTime)dtpNgayGiayBao.Value);
                _hsC66HD.GiayBaoDonVi = txtGiayBaoSoCua.Text;
                _hsC66HD.DonViDeNghi = txtDonViDeNghi.Text.Trim();

                _hsC66HD.DonViDaiLy = txtDonViDaiLy.Text.Trim();
                _hsC66HD.DiaChi = txtDiaChi.Text.Trim();
                _hsC66HD.SoTaiKhoan = txtSoTaiKhoan.Text.Trim();
                _hsC66HD.ChiNhanh = txtChiNhanh.Text.Trim();
                _hsC66HD.TongSoDaNop = txtTongSoDaNop.Text.Trim();
                _hsC66HD.TongSoThuLao = txtTongSoThuLao.Text.Trim();

                // Runs only after every field has been copied. If it throws, the in-memory record
                // keeps the new values while Save returns false.
                _hs_C66HDSrv.AddOrUpdate(_hsC66HD);
            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception, false, "");
                return false;
            }
            // Returns true only when the record was written; a failure shows the exception dialog
            // and returns false.
            return true;
        }
        protected override bool Delete()
        {
            try
            {
                // Deletes by the numeric IdRef rather than through the loaded record, so it does
                // not depend on LoadData having found anything. A non-numeric IdRef fails in
                // int.Parse and returns false.
                _hs_C66HDSrv.DeleteAll(int.Parse(base.IdRef));
            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception, false, "");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Keeps the spelled-out commission in step while the amount is edited. A fractional amount
        /// is rounded; an empty amount, or one beyond the int range, leaves the words blank.
        /// </summary>
        private void txtTongSoThuLao_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                UpdateBangChu();
            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception, false, "");
            }
        }
        private void UpdateBangChu()
        {
            double amount;
            // Reads the editor's parsed Value rather than its Text, so the display format string
            // never reaches the parser.
            object value = txtTongSoThuLao.Value;
            // TryParse works on Value.ToString() in the current culture. A null value, unparsable
            // text, or anything above int.MaxValue (for example 3000000000, or even 2147483647.4)
            // blanks the words instead of overflowing the int cast.
            if (value == null || !double.TryParse(value.ToString(), out amount) || amount > int.MaxValue)
            {
                txtBangChu.Text = "";
                return;
            }
            // Math.Round defaults to round-half-to-even: 1234.5 becomes 1234 and 1235.5 becomes
            // 1236 before ConvertMoney.DocSo spells out the number.
            txtBangChu.Text = ConvertMoney.DocSo((int)Math.Round(amount));
        }
        protected override void Dispose(bool disposing)
        {
            // components is assigned null in the constructor and never replaced in
            // InitializeComponent, so this branch is skipped. The base call disposes the child
            // controls.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the layout: a docked, auto-scrolling panel holds the header editors and a group
        /// box with the receipt, bank and amount fields. Date editors accept years 1900 to 2200,
        /// and both numeric editors take doubles with a minimum of 0. txtBangChu is disabled and
        /// read-only, so only UpdateBangChu fills it. txtTongSoThuLao's ValueChanged is wired to
        /// its handler here.
        /// </summary>
        private void InitializeComponent()
        {
            this.Name = "C66_HD";
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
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
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            this.label3 = new Infragistics.Win.Misc.UltraLabel();
            this.txtSoPhieuThu = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dtpNgayHDThu = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.label28 = new Infragistics.Win.Misc.UltraLabel();
            this.label27 = new Infragistics.Win.Misc.UltraLabel();
            this.txtDonViBHDThu = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label24 = new Infragistics.Win.Misc.UltraLabel();
            this.txtDonViAHDThu = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label21 = new Infragistics.Win.Misc.UltraLabel();
            this.txtSoHDThu = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label26 = new Infragistics.Win.Misc.UltraLabel();
            this.txtBangChu = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label25 = new Infragistics.Win.Misc.UltraLabel();
            this.txtTongSoThuLao = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.label23 = new Infragistics.Win.Misc.UltraLabel();
            this.txtTongSoDaNop = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.label22 = new Infragistics.Win.Misc.UltraLabel();
            this.label20 = new Infragistics.Win.Misc.UltraLabel();
            this.label19 = new Infragistics.Win.Misc.UltraLabel();
            this.label18 = new Infragistics.Win.Misc.UltraLabel();
            this.txtChiNhanh = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label17 = new Infragistics.Win.Misc.UltraLabel();
            this.txtSoTaiKhoan = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label16 = new Infragistics.Win.Misc.UltraLabel();
            this.txtDiaChi = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label15 = new Infragistics.Win.Misc.UltraLabel();
            this.txtDonViDaiLy = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label13 = new Infragistics.Win.Misc.UltraLabel();
            this.txtDonViDeNghi = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label10 = new Infragistics.Win.Misc.UltraLabel();
            this.label12 = new Infragistics.Win.Misc.UltraLabel();
            this.txtGiayBaoSoCua = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.dtpNgayGiayBao = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.label6 = new Infragistics.Win.Misc.UltraLabel();
            this.label5 = new Infragistics.Win.Misc.UltraLabel();
            this.txtSoGiayBao = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label4 = new Infragistics.Win.Misc.UltraLabel();
            this.txtDonViPhieuThu = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.dtpNgayPhieuThu = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.label11 = new Infragistics.Win.Misc.UltraLabel();
            this.label9 = new Infragistics.Win.Misc.UltraLabel();
            this.dtpNgayDSHSSV = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label8 = new Infragistics.Win.Misc.UltraLabel();
            this.txtBoPhan = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label7 = new Infragistics.Win.Misc.UltraLabel();
            this.label14 = new Infragistics.Win.Misc.UltraLabel();
            this.txtDonVi = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label2 = new Infragistics.Win.Misc.UltraLabel();
            this.label1 = new Infragistics.Win.Misc.UltraLabel();
            this.txtSoHD = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoPhieuThu)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpNgayHDThu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDonViBHDThu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDonViAHDThu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoHDThu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBangChu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTongSoThuLao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTongSoDaNop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChiNhanh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoTaiKhoan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiaChi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDonViDaiLy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDonViDeNghi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGiayBaoSoCua)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpNgayGiayBao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoGiayBao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDonViPhieuThu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpNgayPhieuThu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpNgayDSHSSV)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBoPhan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDonVi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoHD)).BeginInit();
            base.SuspendLayout();
            appearance.TextHAlignAsString = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(961042);
            this.label3.Appearance = appearance;
            this.label3.BackColorInternal = Color.Transparent;
            this.label3.Font = new Font(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(961074), 10f, FontStyle.Regular, GraphicsUnit.Point, 0xa3);
            this.label3.Location = new Point(0x16, 0x56);
            this.label3.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(969266);
            this.label3.Size = new Size(0x12f, 20);
            this.label3.TabIndex = 1;
            this.label3.Text = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1114740);
            this.txtSoPhieuThu.AutoSize = false;
            this.txtSoPhieuThu.Font = new Font(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(961074), 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtSoPhieuThu.Location = new Point(0x1c6, 0x74);
            this.txtSoPhieuThu.MaxLength = 0xff;
            this.txtSoPhieuThu.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1114844);
            this.txtSoPhieuThu.Size = new Size(0x61, 0x1a);
            this.txtSoPhieuThu.TabIndex = 2;
            this.groupBox1.Controls.Add(this.dtpNgayHDThu);
            this.groupBox1.Controls.Add(this.label28);
            this.groupBox1.Controls.Add(this.label27);
            this.groupBox1.Controls.Add(this.txtDonViBHDThu);
            this.groupBox1.Controls.Add(this.label24);
            this.groupBox1.Controls.Add(this.txtDonViAHDThu);
            this.groupBox1.Controls.Add(this.label21);
            this.groupBox1.Controls.Add(this.txtSoHDThu);
            this.groupBox1.Controls.Add(this.label26);
            this.groupBox1.Controls.Add(this.txtBangChu);
            this.groupBox1.Controls.Add(this.label25);
            this.groupBox1.Controls.Add(this.txtTongSoThuLao);
            this.groupBox1.Controls.Add(this.label23);
            this.groupBox1.Controls.Add(this.txtTongSoDaNop);
            this.groupBox1.Controls.Add(this.label22);
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.txtChiNhanh);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.txtSoTaiKhoan);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.txtDiaChi);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.txtDonViDaiLy);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.txtDonViDeNghi);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.txtGiayBaoSoCua);
            this.groupBox1.Controls.Add(this.dtpNgayGiayBao);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txtSoGiayBao);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtDonViPhieuThu);
            this.groupBox1.Controls.Add(this.dtpNgayPhieuThu);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.dtpNgayDSHSSV);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtSoPhieuThu);
            this.groupBox1.Location = new Point(3, 0xa4);
            this.groupBox1.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1094184);
            this.groupBox1.Size = new Size(0x33a, 0x1de);
            this.groupBox1.TabIndex = 0x35;
            this.groupBox1.TabStop = false;
            this.dtpNgayHDThu.AutoSize = false;
            this.dtpNgayHDThu.Font = new Font(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(961074), 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.dtpNgayHDThu.FormatProvider = new CultureInfo(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(961874));
            this.dtpNgayHDThu.FormatString = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(954202);
            this.dtpNgayHDThu.Location = new Point(0x1a6, 0x13);
            this.dtpNgayHDThu.MaskInput = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(954226);
            this.dtpNgayHDThu.MaxDate = new DateTime(0x898, 1, 1, 0, 0, 0, 0);
            this.dtpNgayHDThu.MinDate = new DateTime(0x76c, 1, 1, 0, 0, 0, 0);
            this.dtpNgayHDThu.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1114874);
            this.dtpNgayHDThu.Size = new Size(0x92, 0x1a);
            this.dtpNgayHDThu.TabIndex = 0x5d;
            appearance2.TextHAlignAsString = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(969094);
            this.label28.Appearance = appearance2;
            this.label28.BackColorInternal = Color.Transparent;
            this.label28.Font = new Font(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(961074), 10f, FontStyle.Regular, GraphicsUnit.Point, 0xa3);
            this.label28.Location = new Point(0x147, 0x16);
            this.label28.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1113198);
            this.label28.Size = new Size(0x5f, 20);
            this.label28.TabIndex = 0x5c;
            this.label28.Text = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1114902);
            appearance3.TextHAlignAsString = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(969094);
            this.label27.Appearance = appearance3;
            this.label27.BackColorInternal = Color.Transparent;
            this.label27.Font = new Font(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(961074), 10f, FontStyle.Regular, GraphicsUnit.Point, 0xa3);
            this.label27.Location = new Point(0x1b7, 0x36);
            this.label27.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1112636);
            this.label27.Size = new Size(0x16, 20);
            this.label27.TabIndex = 0x5b;
            this.label27.Text = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1114934);
            this.txtDonViBHDThu.AutoSize = false;
            this.txtDonViBHDThu.Font = new Font(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(961074), 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtDonViBHDThu.Location = new Point(0x1d3, 0x30);
            this.txtDonViBHDThu.MaxLength = 0xff;
            this.txtDonViBHDThu.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1114942);
            this.txtDonViBHDThu.Size = new Size(0x141, 0x1a);
            this.txtDonViBHDThu.TabIndex = 90;
            appearance4.TextHAlignAsString = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(961042);
            this.label24.Appearance = appearance4;
            this.label24.BackColorInternal = Color.Transparent;
            this.label24.Font = new Font(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(961074), 10f, FontStyle.Regular, GraphicsUnit.Point, 0xa3);
            this.label24.Location = new Point(0x18, 0x36);
            this.label24.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1113472);
            this.label24.Size = new Size(0x92, 20);
            this.label24.TabIndex = 0x59;
            this.label24.Text = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1114974);
            this.txtDonViAHDThu.AutoSize = false;
            this.txtDonViAHDThu.Font = new Font(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(961074), 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtDonViAHDThu.Location = new Point(170, 0x30);
            this.txtDonViAHDThu.MaxLength = 0xff;
            this.txtDonViAHDThu.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1115026);
            this.txtDonViAHDThu.Size = new Size(0x107, 0x1a);
            this.txtDonViAHDThu.TabIndex = 0x58;
            appearance5.TextHAlignAsString = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(961042);
            this.label21.Appearance = appearance5;
            this.label21.BackColorInternal = Color.Transparent;
            this.label21.Font = new Font(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(961074), 10f, FontStyle.Regular, GraphicsUnit.Point, 0xa3);
            this.label21.Location = new Point(0x17, 0x16);
            this.label21.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1112442);
            this.label21.Size = new Size(0xad, 20);
            this.label21.TabIndex = 0x57;
            this.label21.Text = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1115058);
            this.txtSoHDThu.AutoSize = false;
            this.txtSoHDThu.Font = new Font(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(961074), 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtSoHDThu.Location = new Point(0xca, 0x12);
            this.txtSoHDThu.MaxLength = 0xff;
            this.txtSoHDThu.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1115120);
            this.txtSoHDThu.Size = new Size(0x7b, 0x1a);
            this.txtSoHDThu.TabIndex = 0x56;
            appearance6.TextHAlignAsString = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(963898);
            this.label26.Appearance = appearance6;
            this.label26.BackColorInternal = Color.Transparent;
            this.label26.Font = new Font(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(961074), 10f, FontStyle.Regular, GraphicsUnit.Point, 0xa3);
            this.label26.Location = new Point(0x53, 0x1af);
            this.label26.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1112598);
            this.label26.Size = new Size(0x41, 20);
            this.label26.TabIndex = 0x55;
            this.label26.Text = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1115144);
            this.txtBangChu.Enabled = false;
            this.txtBangChu.Font = new Font(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(961074), 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtBangChu.Location = new Point(0xa3, 0x1ac);
            this.txtBangChu.MaxLength = 0xff;
            this.txtBangChu.Multiline = true;
            this.txtBangChu.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1115166);
            this.txtBangChu.ReadOnly = true;
            this.txtBangChu.Scrollbars = ScrollBars.Vertical;
            this.txtBangChu.Size = new Size(0x271, 0x29);
            this.txtBangChu.TabIndex = 0x54;
            appearance7.TextHAlignAsString = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(963898);
            this.label25.Appearance = appearance7;
            this.label25.BackColorInternal = Color.Transparent;
            this.label25.Font = new Font(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(961074), 10f, FontStyle.Regular, GraphicsUnit.Point, 0xa3);
            this.label25.Location = new Point(0x1dc, 0x186);
            this.label25.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1112580);
            this.label25.Size = new Size(40, 20);
            this.label25.TabIndex = 0x53;
            this.label25.Text = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1115190);
            this.txtTongSoThuLao.AutoSize = false;
            this.txtTongSoThuLao.Font = new Font(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(961074), 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtTongSoThuLao.FormatProvider = new CultureInfo(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(961874));
            this.txtTongSoThuLao.FormatString = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1115204);
            this.txtTongSoThuLao.Location = new Point(0x15d, 0x183);
            this.txtTongSoThuLao.MinValue = 0;
            this.txtTongSoThuLao.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1115220);
            this.txtTongSoThuLao.NumericType = NumericType.Double;
            this.txtTongSoThuLao.PromptChar = ' ';
            this.txtTongSoThuLao.Size = new Size(0x79, 0x1a);
            this.txtTongSoThuLao.TabIndex = 0x52;
            this.txtTongSoThuLao.ValueChanged += new EventHandler(this.txtTongSoThuLao_ValueChanged);
            appearance8.TextHAlignAsString = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(963898);
            this.label23.Appearance = appearance8;
            this.label23.BackColorInternal = Color.Transparent;
            this.label23.Font = new Font(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(961074), 10f, FontStyle.Regular, GraphicsUnit.Point, 0xa3);
            this.label23.Location = new Point(0x1dc, 0x166);
            this.label23.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1112530);
            this.label23.Size = new Size(40, 20);
            this.label23.TabIndex = 0x4f;
            this.label23.Text = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1115190);
            this.txtTongSoDaNop.AutoSize = false;
            this.txtTongSoDaNop.Font = new Font(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(961074), 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtTongSoDaNop.FormatProvider = new CultureInfo(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(961874));
            this.txtTongSoDaNop.FormatString = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1115204);
            this.txtTongSoDaNop.Location = new Point(0x15d, 0x163);
            this.txtTongSoDaNop.MinValue = 0;
            this.txtTongSoDaNop.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1115254);
            this.txtTongSoDaNop.NumericType = NumericType.Double;
            this.txtTongSoDaNop.PromptChar = ' ';
            this.txtTongSoDaNop.Size = new Size(0x79, 0x1a);
            this.txtTongSoDaNop.TabIndex = 0x4e;
            appearance9.TextHAlignAsString = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(961042);
            this.label22.Appearance = appearance9;
            this.label22.BackColorInternal = Color.Transparent;
            this.label22.Font = new Font(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(961074), 10f, FontStyle.Regular, GraphicsUnit.Point, 0xa3);
            this.label22.Location = new Point(0x55, 0x186);
            this.label22.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1112468);
            this.label22.Size = new Size(140, 20);
            this.label22.TabIndex = 0x4d;
            this.label22.Text = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1115286);
            appearance10.TextHAlignAsString = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(961042);
            this.label20.Appearance = appearance10;
            this.label20.BackColorInternal = Color.Transparent;
            this.label20.Font = new Font(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(961074), 10f, FontStyle.Regular, GraphicsUnit.Point, 0xa3);
            this.label20.Location = new Point(0x55, 0x163);
            this.label20.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1112414);
            this.label20.Size = new Size(0x102, 20);
            this.label20.TabIndex = 0x4b;
            this.label20.Text = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1115334);
            appearance11.TextHAlignAsString = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(963898);
            this.label19.Appearance = appearance11;
            this.label19.BackColorInternal = Color.Transparent;
            this.label19.Font = new Font(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(961074), 10f, FontStyle.Regular, GraphicsUnit.Point, 0xa3);
            this.label19.Location = new Point(0x18, 0x142);
            this.label19.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1112396);
            this.label19.Size = new Size(0x38, 20);
            this.label19.TabIndex = 0x4a;
            this.label19.Text = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1115414);
            appearance12.TextHAlignAsString = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(969094);
            this.label18.Appearance = appearance12;
            this.label18.BackColorInternal = Color.Transparent;
            this.label18.Font = new Font(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(961074), 10f, FontStyle.Regular, GraphicsUnit.Point, 0xa3);
            this.label18.Location = new Point(0x174, 0x11e);
            this.label18.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1112378);
            this.label18.Size = new Size(0x2c, 20);
            this.label18.TabIndex = 0x49;
            this.label18.Text = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1115434);
            this.txtChiNhanh.AutoSize = false;
            this.txtChiNhanh.Font = new Font(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(961074), 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtChiNhanh.Location = new Point(0x1a6, 0x11a);
            this.txtChiNhanh.MaxLength = 0xff;
            this.txtChiNhanh.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1115450);
            this.txtChiNhanh.Size = new Size(0x16e, 0x1a);
            this.txtChiNhanh.TabIndex = 0x48;
            appearance13.TextHAlignAsString = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(961042);
            this.label17.Appearance = appearance13;
            this.label17.BackColorInternal = Color.Transparent;
            this.label17.Font = new Font(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(961074), 10f, FontStyle.Regular, GraphicsUnit.Point, 0xa3);
            this.label17.Location = new Point(0x10, 0x11e);
            this.label17.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1006084);
            this.label17.Size = new Size(0x59, 20);
            this.label17.TabIndex = 0x47;
            this.label17.Text = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1115476);
            this.txtSoTaiKhoan.AutoSize = false;
            this.txtSoTaiKhoan.Font = new Font(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(961074), 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtSoTaiKhoan.Location = new Point(0x6f, 0x118);
            this.txtSoTaiKhoan.MaxLength = 0xff;
            this.txtSoTaiKhoan.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1115508);
            this.txtSoTaiKhoan.Size = new Size(0xff, 0x1a);
            this.txtSoTaiKhoan.TabIndex = 70;
            appearance14.TextHAlignAsString = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(961042);
            this.label16.Appearance = appearance14;
            this.label16.BackColorInternal = Color.Transparent;
            this.label16.Font = new Font(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(961074), 10f, FontStyle.Regular, GraphicsUnit.Point, 0xa3);
            this.label16.Location = new Point(0x10, 0xf9);
            this.label16.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1112340);
            this.label16.Size = new Size(0x37, 20);
            this.label16.TabIndex = 0x45;
            this.label16.Text = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1115538);
            this.txtDiaChi.AutoSize = false;
            this.txtDiaChi.Font = new Font(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(961074), 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtDiaChi.Location = new Point(0x53, 0xf5);
            this.txtDiaChi.MaxLength = 0xff;
            this.txtDiaChi.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1107700);
            this.txtDiaChi.Size = new Size(0x2c1, 0x1a);
            this.txtDiaChi.TabIndex = 0x44;
            appearance15.TextHAlignAsString = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(969094);
            this.label15.Appearance = appearance15;
            this.label15.BackColorInternal = Color.Transparent;
            this.label15.Font = new Font(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(961074), 10f, FontStyle.Regular, GraphicsUnit.Point, 0xa3);
            this.label15.Location = new Point(0x19c, 0xd9);
            this.label15.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1112322);
            this.label15.Size = new Size(0x9c, 20);
            this.label15.TabIndex = 0x43;
            this.label15.Text = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1115560);
            this.txtDonViDaiLy.AutoSize = false;
            this.txtDonViDaiLy.Font = new Font(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(961074), 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtDonViDaiLy.Location = new Point(0x23e, 0xd5);
            this.txtDonViDaiLy.MaxLength = 0xff;
            this.txtDonViDaiLy.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1115616);
            this.txtDonViDaiLy.Size = new Size(0xd6, 0x1a);
            this.txtDonViDaiLy.TabIndex = 0x42;
            appearance16.TextHAlignAsString = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(961042);
            this.label13.Appearance = appearance16;
            this.label13.BackColorInternal = Color.Transparent;
            this.label13.Font = new Font(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(961074), 10f, FontStyle.Regular, GraphicsUnit.Point, 0xa3);
            this.label13.Location = new Point(0x10, 0xdb);
            this.label13.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1112280);
            this.label13.Size = new Size(0xc6, 20);
            this.label13.TabIndex = 0x41;
            this.label13.Text = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1115646);
            this.txtDonViDeNghi.AutoSize = false;
            this.txtDonViDeNghi.Font = new Font(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(961074), 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtDonViDeNghi.Location = new Point(220, 0xd5);
            this.txtDonViDeNghi.MaxLength = 0xff;
            this.txtDonViDeNghi.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1115716);
            this.txtDonViDeNghi.Size = new Size(190, 0x1a);
            this.txtDonViDeNghi.TabIndex = 0x40;
            appearance17.TextHAlignAsString = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(963898);
            this.label10.Appearance = appearance17;
            this.label10.AutoSize = true;
            this.label10.BackColorInternal = Color.Transparent;
            this.label10.Font = new Font(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(961074), 10f, FontStyle.Regular, GraphicsUnit.Point, 0xa3);
            this.label10.Location = new Point(0x336, 0x9e);
            this.label10.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1094034);
            this.label10.Size = new Size(9, 20);
            this.label10.TabIndex = 0x3f;
            this.label10.Text = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(959558);
            appearance18.TextHAlignAsString = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(969094);
            this.label12.Appearance = appearance18;
            this.label12.BackColorInternal = Color.Transparent;
            this.label12.Font = new Font(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(961074), 10f, FontStyle.Regular, GraphicsUnit.Point, 0xa3);
            this.label12.Location = new Point(0x1d3, 0xb3);
            this.label12.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1006218);
            this.label12.Size = new Size(0x1a, 20);
            this.label12.TabIndex = 0x3e;
            this.label12.Text = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1115748);
            this.txtGiayBaoSoCua.AutoSize = false;
            this.txtGiayBaoSoCua.Font = new Font(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(961074), 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtGiayBaoSoCua.Location = new Point(0x1f3, 0xaf);
            this.txtGiayBaoSoCua.MaxLength = 0xff;
            this.txtGiayBaoSoCua.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1115758);
            this.txtGiayBaoSoCua.Size = new Size(0x121, 0x1a);
            this.txtGiayBaoSoCua.TabIndex = 0x3d;
            this.dtpNgayGiayBao.AutoSize = false;
            this.dtpNgayGiayBao.Font = new Font(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(961074), 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.dtpNgayGiayBao.FormatProvider = new CultureInfo(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(961874));
            this.dtpNgayGiayBao.FormatString = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(954202);
            this.dtpNgayGiayBao.Location = new Point(0x126, 0xaf);
            this.dtpNgayGiayBao.MaskInput = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(954226);
            this.dtpNgayGiayBao.MaxDate = new DateTime(0x898, 1, 1, 0, 0, 0, 0);
            this.dtpNgayGiayBao.MinDate = new DateTime(0x76c, 1, 1, 0, 0, 0, 0);
            this.dtpNgayGiayBao.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1115792);
            this.dtpNgayGiayBao.Size = new Size(0xa7, 0x1a);
            this.dtpNgayGiayBao.TabIndex = 60;
            appearance19.TextHAlignAsString = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(969094);
            this.label6.Appearance = appearance19;
            this.label6.BackColorInternal = Color.Transparent;
            this.label6.Font = new Font(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(961074), 10f, FontStyle.Regular, GraphicsUnit.Point, 0xa3);
            this.label6.Location = new Point(0xff, 0xb3);
            this.label6.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1107020);
            this.label6.Size = new Size(0x21, 20);
            this.label6.TabIndex = 0x3b;
            this.label6.Text = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1115824);
            appearance20.TextHAlignAsString = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(961042);
            this.label5.Appearance = appearance20;
            this.label5.BackColorInternal = Color.Transparent;
            this.label5.Font = new Font(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(961074), 10f, FontStyle.Regular, GraphicsUnit.Point, 0xa3);
            this.label5.Location = new Point(0x10, 0xb3);
            this.label5.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1112138);
            this.label5.Size = new Size(0x84, 20);
            this.label5.TabIndex = 0x3a;
            this.label5.Text = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1115836);
            this.txtSoGiayBao.AutoSize = false;
            this.txtSoGiayBao.Font = new Font(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(961074), 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtSoGiayBao.Location = new Point(0x94, 0xaf);
            this.txtSoGiayBao.MaxLength = 0xff;
            this.txtSoGiayBao.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1115882);
            this.txtSoGiayBao.Size = new Size(0x65, 0x1a);
            this.txtSoGiayBao.TabIndex = 0x39;
            appearance21.TextHAlignAsString = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(961042);
            this.label4.Appearance = appearance21;
            this.label4.BackColorInternal = Color.Transparent;
            this.label4.Font = new Font(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(961074), 10f, FontStyle.Regular, GraphicsUnit.Point, 0xa3);
            this.label4.Location = new Point(0x16, 0x92);
            this.label4.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(969222);
            this.label4.Size = new Size(0x7e, 20);
            this.label4.TabIndex = 0x38;
            this.label4.Text = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1115910);
            this.txtDonViPhieuThu.AutoSize = false;
            this.txtDonViPhieuThu.Font = new Font(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(961074), 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtDonViPhieuThu.Location = new Point(0x94, 0x8e);
            this.txtDonViPhieuThu.MaxLength = 0xff;
            this.txtDonViPhieuThu.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1115960);
            this.txtDonViPhieuThu.Size = new Size(0x112, 0x1a);
            this.txtDonViPhieuThu.TabIndex = 0x37;
            this.dtpNgayPhieuThu.AutoSize = false;
            this.dtpNgayPhieuThu.Font = new Font(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(961074), 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.dtpNgayPhieuThu.FormatProvider = new CultureInfo(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(961874));
            this.dtpNgayPhieuThu.FormatString = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(954202);
            this.dtpNgayPhieuThu.Location = new Point(0x255, 0x74);
            this.dtpNgayPhieuThu.MaskInput = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(954226);
            this.dtpNgayPhieuThu.MaxDate = new DateTime(0x898, 1, 1, 0, 0, 0, 0);
            this.dtpNgayPhieuThu.MinDate = new DateTime(0x76c, 1, 1, 0, 0, 0, 0);
            this.dtpNgayPhieuThu.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1115996);
            this.dtpNgayPhieuThu.Size = new Size(0xbf, 0x1a);
            this.dtpNgayPhieuThu.TabIndex = 0x36;
            appearance22.TextHAlignAsString = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(969094);
            this.label11.Appearance = appearance22;
            this.label11.BackColorInternal = Color.Transparent;
            this.label11.Font = new Font(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(961074), 10f, FontStyle.Regular, GraphicsUnit.Point, 0xa3);
            this.label11.Location = new Point(0x22d, 120);
            this.label11.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1112230);
            this.label11.Size = new Size(0x22, 20);
            this.label11.TabIndex = 0x35;
            this.label11.Text = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1115824);
            appearance23.TextHAlignAsString = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(961042);
            this.label9.Appearance = appearance23;
            this.label9.BackColorInternal = Color.Transparent;
            this.label9.Font = new Font(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(961074), 10f, FontStyle.Regular, GraphicsUnit.Point, 0xa3);
            this.label9.Location = new Point(0x17, 120);
            this.label9.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1006150);
            this.label9.Size = new Size(0x1a9, 20);
            this.label9.TabIndex = 0x34;
            this.label9.Text = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1116030);
            this.dtpNgayDSHSSV.AutoSize = false;
            this.dtpNgayDSHSSV.Font = new Font(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(961074), 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.dtpNgayDSHSSV.FormatProvider = new CultureInfo(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(961874));
            this.dtpNgayDSHSSV.FormatString = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(954202);
            this.dtpNgayDSHSSV.Location = new Point(0x147, 0x54);
            this.dtpNgayDSHSSV.MaskInput = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(954226);
            this.dtpNgayDSHSSV.MaxDate = new DateTime(0x898, 1, 1, 0, 0, 0, 0);
            this.dtpNgayDSHSSV.MinDate = new DateTime(0x76c, 1, 1, 0, 0, 0, 0);
            this.dtpNgayDSHSSV.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1116184);
            this.dtpNgayDSHSSV.Size = new Size(0xb0, 0x1a);
            this.dtpNgayDSHSSV.TabIndex = 0x33;
            this.panel2.AutoScroll = true;
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.txtBoPhan);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.label14);
            this.panel2.Controls.Add(this.txtDonVi);
            this.panel2.Controls.Add(this.groupBox1);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.txtSoHD);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(968980);
            this.panel2.Size = new Size(0x34f, 0x224);
            this.panel2.TabIndex = 0x35;
            appearance24.TextHAlignAsString = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(963898);
            this.label8.Appearance = appearance24;
            this.label8.AutoSize = true;
            this.label8.BackColorInternal = Color.Transparent;
            this.label8.Font = new Font(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(961074), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label8.Location = new Point(10, 0x24);
            this.label8.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1094294);
            this.label8.Size = new Size(0x39, 0x13);
            this.label8.TabIndex = 0x39;
            this.label8.Text = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1116214);
            this.txtBoPhan.Font = new Font(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(961074), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtBoPhan.Location = new Point(0x4c, 0x21);
            this.txtBoPhan.MaxLength = 0xff;
            this.txtBoPhan.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1116234);
            this.txtBoPhan.Size = new Size(0xce, 0x1a);
            this.txtBoPhan.TabIndex = 0x38;
            appearance25.TextHAlignAsString = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(963898);
            this.label7.Appearance = appearance25;
            this.label7.AutoSize = true;
            this.label7.BackColorInternal = Color.Transparent;
            this.label7.Font = new Font(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(961074), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label7.Location = new Point(0x13, 8);
            this.label7.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1006012);
            this.label7.Size = new Size(0x2e, 0x13);
            this.label7.TabIndex = 0x34;
            this.label7.Text = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1116256);
            appearance26.TextHAlignAsString = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(969094);
            this.label14.Appearance = appearance26;
            this.label14.AutoSize = true;
            this.label14.BackColorInternal = Color.Transparent;
            this.label14.Font = new Font(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(961074), 16f, FontStyle.Bold, GraphicsUnit.Point, 0xa3);
            this.label14.Location = new Point(0xbf, 0x41);
            this.label14.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(969040);
            this.label14.Size = new Size(0x1c5, 0x3c);
            this.label14.TabIndex = 0x37;
            this.label14.Text = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1116274);
            this.txtDonVi.Font = new Font(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(961074), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtDonVi.Location = new Point(0x4c, 5);
            this.txtDonVi.MaxLength = 0xff;
            this.txtDonVi.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1116398);
            this.txtDonVi.Size = new Size(0xce, 0x1a);
            this.txtDonVi.TabIndex = 0x33;
            this.label2.AutoSize = true;
            this.label2.BackColorInternal = Color.Transparent;
            this.label2.Font = new Font(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(961074), 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0xa3);
            this.label2.Location = new Point(0x2ad, 9);
            this.label2.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(969314);
            this.label2.Size = new Size(0x7e, 0x16);
            this.label2.TabIndex = 8;
            this.label2.Text = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1116418);
            this.label1.AutoSize = true;
            this.label1.BackColorInternal = Color.Transparent;
            this.label1.Font = new Font(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(961074), 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0xa3);
            this.label1.ForeColor = SystemColors.ControlText;
            this.label1.Location = new Point(0x15b, 0x85);
            this.label1.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(969110);
            this.label1.Size = new Size(0x1c, 0x16);
            this.label1.TabIndex = 6;
            this.label1.Text = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1111962);
            this.txtSoHD.AutoSize = false;
            this.txtSoHD.Font = new Font(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(961074), 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtSoHD.Location = new Point(0x17d, 0x83);
            this.txtSoHD.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1116450);
            this.txtSoHD.Size = new Size(0x8a, 0x1b);
            this.txtSoHD.TabIndex = 1;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.panel2);
            base.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1116468);
            base.Size = new Size(0x34f, 0x224);
            ((System.ComponentModel.ISupportInitialize)(this.txtSoPhieuThu)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpNgayHDThu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDonViBHDThu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDonViAHDThu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoHDThu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBangChu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTongSoThuLao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTongSoDaNop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChiNhanh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoTaiKhoan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiaChi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDonViDaiLy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDonViDeNghi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGiayBaoSoCua)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpNgayGiayBao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoGiayBao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDonViPhieuThu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpNgayPhieuThu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpNgayDSHSSV)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBoPhan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDonVi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoHD)).EndInit();
            base.ResumeLayout(false);
        }
    }
}
