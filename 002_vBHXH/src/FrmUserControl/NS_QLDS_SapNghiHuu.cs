/*
 * Lists employees approaching retirement age in a grid and lets the user edit, delete or export
 * them. The top panel holds a warning-window drop-down (1, 3 or 6), a cut-off date and read-only
 * age thresholds (60 for men, 55 for women). The list button runs LoadDetail, which queries the
 * service separately for men and women and merges both results. Each record is then converted into
 * a row of a shared table and bound to the grid. Binding fires InitializeLayout, which enables the
 * bottom-panel buttons only when rows exist, and those buttons delegate to base-class helpers that
 * act on the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using log4net;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using qualaza;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    public class NS_QLDS_SapNghiHuu : BaseGridNhanSu
    {
        /// <summary>
        /// Merged men and women results; cleared at the start of every LoadDetail, so rows from an
        /// earlier query never carry over.
        /// </summary>
        readonly List<ns_hosonhansu> _lstNsHosonhansus;

        readonly PropertyDefault<ns_hosonhansu> _mapName;

        private IContainer components;
        private UltraGrid ugDanhSach;
        private ComboBox cbbCanhBao;
        private UltraLabel label1;
        private UltraLabel label2;
        private UltraButton btnDanhSach;
        private UltraLabel label4;
        private UltraTextEditor txtTuoiNu;
        private UltraLabel label3;
        private UltraTextEditor txtTuoiNam;
        private UltraDateTimeEditor dtpDenNgay;
        private UltraLabel label5;
        private UltraPanel ultraPanel1;
        private UltraPanel ultraPanel2;
        private UltraButton btnXuatExcel;
        private UltraButton btnXoa;
        private UltraButton btnSua;

        public NS_QLDS_SapNghiHuu()
        {
            _lstNsHosonhansus = new List<ns_hosonhansu>();
            _mapName = new PropertyDefault<ns_hosonhansu>();
            components = null;
            try
            {
                // Must come first: the date picker, drop-down and buttons set below are created
                // here, and touching them earlier would throw.
                InitializeComponent();
                _INsHosonhansuService = IoC.Resolve<Ins_hosonhansuService>();
                dtpDenNgay.Value = DateTime.Now;
                // Selects "1" so that SelectedItem is never null when LoadDetail parses it to an
                // int.
                cbbCanhBao.SelectedIndex = 0;
                // Stays disabled until a bind produces rows (see ugDanhSach_InitializeLayout).
                btnSua.Enabled = btnXoa.Enabled = btnXuatExcel.Enabled = false;
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        public override DataTable GetTable()
        {
            // Column layout comes from BaseNhanSuClass, which GetDataSapNghiHuu fills row by row.
            DataTable table = BaseNhanSuClass.GetTable();
            return table;
        }

        protected override void LoadDetail()
        {
            // A fresh table each load, so a failed or empty query still replaces the grid contents
            // with no rows.
            DataTable table = GetTable();
            try
            {
                _lstNsHosonhansus.Clear();
                // With no department list set, no query runs and an empty table is bound.
                if (DsMaPhongBan != null)
                {
                    if (dtpDenNgay.Value != null)
                    {
                        // The picked date is converted to a string and back through
                        // ConvertStringToDateTimeNghiHuu before the query. int.Parse throws
                        // FormatException on non-numeric age text, and the catch below shows it.
                        // Example: window "3", men's age "60".
                        var nam = _INsHosonhansuService.Get_BySapNghiHuu_Nam(DsMaPhongBan, int.Parse(cbbCanhBao.SelectedItem.ToString()), dtpDenNgay.Value.ConvertDateToString().ConvertStringToDateTimeNghiHuu(), int.Parse(txtTuoiNam.Text));
                        if (nam != null)
                        {
                            _lstNsHosonhansus.AddRange(nam);
                        }
                        var nu = _INsHosonhansuService.Get_BySapNghiHuu_Nu(DsMaPhongBan, int.Parse(cbbCanhBao.SelectedItem.ToString()), dtpDenNgay.Value.ConvertDateToString().ConvertStringToDateTimeNghiHuu(), int.Parse(txtTuoiNu.Text));
                        if (nu != null)
                        {
                            _lstNsHosonhansus.AddRange(nu);
                        }
                    }
                    else
                    {
                        // A cleared date picker falls back to DateTime.Now, passed without the
                        // string round trip.
                        var nam = _INsHosonhansuService.Get_BySapNghiHuu_Nam(DsMaPhongBan, int.Parse(cbbCanhBao.SelectedItem.ToString()), DateTime.Now, int.Parse(txtTuoiNam.Text));
                        var nu = _INsHosonhansuService.Get_BySapNghiHuu_Nu(DsMaPhongBan, int.Parse(cbbCanhBao.SelectedItem.ToString()), DateTime.Now, int.Parse(txtTuoiNu.Text));
                        if (nam != null) _lstNsHosonhansus.AddRange(nam);
                        if (nu != null) _lstNsHosonhansus.AddRange(nu);
                    }                   
                }

                if (_lstNsHosonhansus != null && _lstNsHosonhansus.Count > 0)
                {
                    foreach (var item in _lstNsHosonhansus)
                    {
                        // Appends one grid row per merged record, men first, then women.
                        BaseNhanSuClass.GetDataSapNghiHuu(table, item);
                    }
                }

                // Binding raises InitializeLayout, which recomputes which buttons are enabled.
                ugDanhSach.DataSource = table;               
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        public override bool ValidateData()
        {
            var inputTypes = new List<InputType>();
            // An empty input-type list is passed, so no column-specific rules are added here.
            return ValidateHighlight.UltraGridError(ugDanhSach, inputTypes);

        }
        #region Event

        private void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                BaseNhanSuClass.InitializeLayout(sender, e);
                // Enables edit, delete and export only when the bound table has rows; for example,
                // 0 rows disables all three.
                btnSua.Enabled = btnXoa.Enabled = btnXuatExcel.Enabled = ((UltraGrid)sender).Rows.Count > 0;
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        private void ugDanhSach_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            try
            {
                OpenChiTietNhanSu(ugDanhSach);
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        private void btnSua_Click(object sender, EventArgs e)
        {
            try
            {
                OpenChiTietNhanSu(ugDanhSach);
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }      

        private void btnXoa_Click(object sender, EventArgs e)
        {
            try
            {
                XoaNhanSu(ugDanhSach);
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        private void btnXuatExcel_Click(object sender, EventArgs e)
        {
            try
            {
                // Exports the grid contents under the Constant.TieuDeBangBaoHiemThatNghiep title.
                KetXuatBaoCao(Constant.TieuDeBangBaoHiemThatNghiep, ugDanhSach);
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        private void btnDanhSach_Click(object sender, EventArgs e)
        {
            try
            {
                // Re-reads all filter controls on every click; nothing is cached between loads.
                LoadDetail();
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the filter panel is docked top and the button panel bottom, and the
        /// grid fills the rest because it is added to Controls first.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this.ugDanhSach = new UltraGrid();
            this.label5 = new UltraLabel();
            this.dtpDenNgay = new UltraDateTimeEditor();
            this.btnDanhSach = new UltraButton();
            this.label4 = new UltraLabel();
            this.txtTuoiNu = new UltraTextEditor();
            this.label3 = new UltraLabel();
            this.txtTuoiNam = new UltraTextEditor();
            this.label2 = new UltraLabel();
            this.cbbCanhBao = new ComboBox();
            this.label1 = new UltraLabel();
            this.ultraPanel1 = new UltraPanel();
            this.ultraPanel2 = new UltraPanel();
            this.btnXuatExcel = new UltraButton();
            this.btnXoa = new UltraButton();
            this.btnSua = new UltraButton();
            ((ISupportInitialize)(this.ugDanhSach)).BeginInit();
            ((ISupportInitialize)(this.dtpDenNgay)).BeginInit();
            ((ISupportInitialize)(this.txtTuoiNu)).BeginInit();
            ((ISupportInitialize)(this.txtTuoiNam)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // ugDanhSach
            // 
            this.ugDanhSach.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            this.ugDanhSach.DisplayLayout.Override.WrapHeaderText = DefaultableBoolean.True;
            this.ugDanhSach.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToLastItem;
            this.ugDanhSach.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.ugDanhSach.Dock = DockStyle.Fill;
            this.ugDanhSach.Font = new Font("", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ugDanhSach.Location = new Point(0, 69);
            this.ugDanhSach.Name = "ugDanhSach";
            this.ugDanhSach.Size = new Size(862, 351);
            this.ugDanhSach.TabIndex = 34;
            this.ugDanhSach.Text = "";
            this.ugDanhSach.InitializeLayout += new InitializeLayoutEventHandler(this.ugDanhSach_InitializeLayout);
            this.ugDanhSach.DoubleClickRow += new DoubleClickRowEventHandler(this.ugDanhSach_DoubleClickRow);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("", 9.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new Point(159, 12);
            this.label5.Name = "label5";
            this.label5.Size = new Size(46, 19);
            this.label5.TabIndex = 9;
            this.label5.Text = "tháng";
            // 
            // dtpDenNgay
            // 
            appearance1.BackColor = Color.White;
            appearance1.BackColor2 = Color.White;
            this.dtpDenNgay.Appearance = appearance1;
            this.dtpDenNgay.BackColor = Color.White;
            this.dtpDenNgay.Font = new Font("", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dtpDenNgay.FormatProvider = new CultureInfo("");
            this.dtpDenNgay.FormatString = "";
            this.dtpDenNgay.Location = new Point(317, 7);
            this.dtpDenNgay.MaskInput = "";
            this.dtpDenNgay.MaxDate = new DateTime(2200, 1, 1, 0, 0, 0, 0);
            this.dtpDenNgay.MinDate = new DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtpDenNgay.Name = "dtpDenNgay";
            this.dtpDenNgay.Size = new Size(120, 27);
            this.dtpDenNgay.TabIndex = 2;
            this.dtpDenNgay.Value = null;
            // 
            // btnDanhSach
            // 
            appearance2.Image = global::vBHXH.Properties.Resources.Untitled_1;
            this.btnDanhSach.Appearance = appearance2;
            this.btnDanhSach.Font = new Font("", 9.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnDanhSach.Location = new Point(443, 7);
            this.btnDanhSach.Name = "btnDanhSach";
            this.btnDanhSach.Size = new Size(101, 26);
            this.btnDanhSach.TabIndex = 5;
            this.btnDanhSach.Text = "Danh sách";
            this.btnDanhSach.Click += new EventHandler(this.btnDanhSach_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("", 9.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new Point(223, 13);
            this.label4.Name = "label4";
            this.label4.Size = new Size(89, 19);
            this.label4.TabIndex = 6;
            this.label4.Text = "Tính đến ngày";
            // 
            // txtTuoiNu
            // 
            this.txtTuoiNu.Font = new Font("", 9.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtTuoiNu.Location = new Point(317, 38);
            this.txtTuoiNu.Name = "txtTuoiNu";
            this.txtTuoiNu.ReadOnly = true;
            this.txtTuoiNu.Size = new Size(29, 26);
            this.txtTuoiNu.TabIndex = 4;
            this.txtTuoiNu.Text = "55";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("", 9.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new Point(246, 42);
            this.label3.Name = "label3";
            this.label3.Size = new Size(67, 19);
            this.label3.TabIndex = 4;
            this.label3.Text = "Tuổi nữ";
            // 
            // txtTuoiNam
            // 
            this.txtTuoiNam.Font = new Font("", 9.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtTuoiNam.Location = new Point(103, 38);
            this.txtTuoiNam.Name = "txtTuoiNam";
            this.txtTuoiNam.ReadOnly = true;
            this.txtTuoiNam.Size = new Size(28, 26);
            this.txtTuoiNam.TabIndex = 3;
            this.txtTuoiNam.Text = "60";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("", 9.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(24, 42);
            this.label2.Name = "label2";
            this.label2.Size = new Size(77, 19);
            this.label2.TabIndex = 2;
            this.label2.Text = "Tuổi nam";
            // 
            // cbbCanhBao
            // 
            this.cbbCanhBao.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbbCanhBao.FlatStyle = FlatStyle.Flat;
            this.cbbCanhBao.Font = new Font("", 9.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbbCanhBao.FormattingEnabled = true;
            this.cbbCanhBao.Items.AddRange(new object[] {
            "1",
            "3",
            "6"});
            this.cbbCanhBao.Location = new Point(103, 9);
            this.cbbCanhBao.Name = "cbbCanhBao";
            this.cbbCanhBao.Size = new Size(50, 25);
            this.cbbCanhBao.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("", 9.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(5, 13);
            this.label1.Name = "label1";
            this.label1.Size = new Size(97, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "Cảnh báo trước";
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.label5);
            this.ultraPanel1.ClientArea.Controls.Add(this.txtTuoiNam);
            this.ultraPanel1.ClientArea.Controls.Add(this.dtpDenNgay);
            this.ultraPanel1.ClientArea.Controls.Add(this.label1);
            this.ultraPanel1.ClientArea.Controls.Add(this.btnDanhSach);
            this.ultraPanel1.ClientArea.Controls.Add(this.cbbCanhBao);
            this.ultraPanel1.ClientArea.Controls.Add(this.label4);
            this.ultraPanel1.ClientArea.Controls.Add(this.label2);
            this.ultraPanel1.ClientArea.Controls.Add(this.txtTuoiNu);
            this.ultraPanel1.ClientArea.Controls.Add(this.label3);
            this.ultraPanel1.Dock = DockStyle.Top;
            this.ultraPanel1.Location = new Point(0, 0);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new Size(862, 69);
            this.ultraPanel1.TabIndex = 0;
            // 
            // ultraPanel2
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.btnXuatExcel);
            this.ultraPanel2.ClientArea.Controls.Add(this.btnXoa);
            this.ultraPanel2.ClientArea.Controls.Add(this.btnSua);
            this.ultraPanel2.Dock = DockStyle.Bottom;
            this.ultraPanel2.Location = new Point(0, 420);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new Size(862, 40);
            this.ultraPanel2.TabIndex = 37;
            // 
            // btnXuatExcel
            // 
            this.btnXuatExcel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            appearance3.Image = global::vBHXH.Properties.Resources.file_excel_alt_128;
            this.btnXuatExcel.Appearance = appearance3;
            this.btnXuatExcel.Location = new Point(739, 6);
            this.btnXuatExcel.Margin = new Padding(3, 6, 3, 6);
            this.btnXuatExcel.Name = "btnXuatExcel";
            this.btnXuatExcel.Size = new Size(120, 29);
            this.btnXuatExcel.TabIndex = 4;
            this.btnXuatExcel.Text = "Xuất Excel";
            this.btnXuatExcel.Click += new EventHandler(this.btnXuatExcel_Click);
            // 
            // btnXoa
            // 
            this.btnXoa.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            appearance4.Image = global::vBHXH.Properties.Resources.Error;
            this.btnXoa.Appearance = appearance4;
            this.btnXoa.Location = new Point(611, 6);
            this.btnXoa.Margin = new Padding(3, 6, 3, 6);
            this.btnXoa.Name = "btnXoa";
            this.btnXoa.Size = new Size(120, 29);
            this.btnXoa.TabIndex = 3;
            this.btnXoa.Text = "Xóa";
            this.btnXoa.Click += new EventHandler(this.btnXoa_Click);
            // 
            // btnSua
            // 
            this.btnSua.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            appearance5.Image = global::vBHXH.Properties.Resources.Add1;
            this.btnSua.Appearance = appearance5;
            this.btnSua.Location = new Point(483, 6);
            this.btnSua.Margin = new Padding(3, 6, 3, 6);
            this.btnSua.Name = "btnSua";
            this.btnSua.Size = new Size(120, 29);
            this.btnSua.TabIndex = 2;
            this.btnSua.Text = "Sửa";
            this.btnSua.Click += new EventHandler(this.btnSua_Click);
            // 
            // NS_QLDS_SapNghiHuu
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.ugDanhSach);
            this.Controls.Add(this.ultraPanel2);
            this.Controls.Add(this.ultraPanel1);
            this.Name = "NS_QLDS_SapNghiHuu";
            this.Size = new Size(862, 460);
            ((ISupportInitialize)(this.ugDanhSach)).EndInit();
            ((ISupportInitialize)(this.dtpDenNgay)).EndInit();
            ((ISupportInitialize)(this.txtTuoiNu)).EndInit();
            ((ISupportInitialize)(this.txtTuoiNam)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
