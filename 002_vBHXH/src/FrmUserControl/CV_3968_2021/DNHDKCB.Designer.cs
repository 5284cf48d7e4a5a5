namespace vBHXH.FrmUserControl.CV_3968_2021
{
    partial class DNHDKCB
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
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
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.btnSaoChep = new Infragistics.Win.Misc.UltraButton();
            this.btnXoa = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel22 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.cbbXa = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.txtSoYTe = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cbbTinh = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.txtThuTruong = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtGiayPhepHD = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtDiaChi = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label13 = new System.Windows.Forms.Label();
            this.cbbHuyen = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtCoSoKCB = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtCongVanSo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.dtNgayCapPhep = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.txtNamDeNghi = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).BeginInit();
            this.ultraGroupBox3.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbbXa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoYTe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbTinh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtThuTruong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGiayPhepHD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiaChi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbHuyen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCoSoKCB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCongVanSo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayCapPhep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNamDeNghi)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.btnSaoChep);
            this.ultraGroupBox1.Controls.Add(this.btnXoa);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel22);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel9);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(1035, 103);
            this.ultraGroupBox1.TabIndex = 1;
            // 
            // btnSaoChep
            // 
            this.btnSaoChep.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            appearance1.Image = global::vBHXH.Properties.Resources.Untitled_1_24x24;
            this.btnSaoChep.Appearance = appearance1;
            this.btnSaoChep.Location = new System.Drawing.Point(876, 69);
            this.btnSaoChep.Margin = new System.Windows.Forms.Padding(4);
            this.btnSaoChep.Name = "btnSaoChep";
            this.btnSaoChep.Size = new System.Drawing.Size(159, 27);
            this.btnSaoChep.TabIndex = 137;
            this.btnSaoChep.Text = "Sao chép dữ liệu";
            this.btnSaoChep.Click += new System.EventHandler(this.btnSaoChep_Click);
            // 
            // btnXoa
            // 
            this.btnXoa.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left));
            appearance2.Image = global::vBHXH.Properties.Resources.Document_Delete_icon;
            this.btnXoa.Appearance = appearance2;
            this.btnXoa.Location = new System.Drawing.Point(0, 69);
            this.btnXoa.Margin = new System.Windows.Forms.Padding(4);
            this.btnXoa.Name = "btnXoa";
            this.btnXoa.Size = new System.Drawing.Size(157, 27);
            this.btnXoa.TabIndex = 136;
            this.btnXoa.Text = "Xóa";
            this.btnXoa.Click += new System.EventHandler(this.btnXoa_Click);
            // 
            // ultraLabel22
            // 
            this.ultraLabel22.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            appearance3.TextHAlignAsString = "Center";
            appearance3.TextVAlignAsString = "Middle";
            this.ultraLabel22.Appearance = appearance3;
            this.ultraLabel22.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraLabel22.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.ultraLabel22.Location = new System.Drawing.Point(890, 0);
            this.ultraLabel22.Name = "ultraLabel22";
            this.ultraLabel22.Size = new System.Drawing.Size(142, 27);
            this.ultraLabel22.TabIndex = 135;
            this.ultraLabel22.Text = "Phụ lục II - 01";
            // 
            // ultraLabel9
            // 
            appearance4.TextHAlignAsString = "Center";
            appearance4.TextVAlignAsString = "Bottom";
            this.ultraLabel9.Appearance = appearance4;
            this.ultraLabel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel9.Font = new System.Drawing.Font("Tahoma", 14.75F, System.Drawing.FontStyle.Bold);
            this.ultraLabel9.Location = new System.Drawing.Point(3, 0);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(1029, 74);
            this.ultraLabel9.TabIndex = 133;
            this.ultraLabel9.Text = "Hồ sơ đăng ký khám chữa bệnh ban đầu (Phụ lục II - 01)";
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(this.ultraGroupBox3);
            this.ultraGroupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraGroupBox2.Location = new System.Drawing.Point(0, 103);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(1035, 498);
            this.ultraGroupBox2.TabIndex = 2;
            // 
            // ultraGroupBox3
            // 
            this.ultraGroupBox3.Controls.Add(this.tableLayoutPanel1);
            this.ultraGroupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraGroupBox3.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.ultraGroupBox3.Location = new System.Drawing.Point(3, 0);
            this.ultraGroupBox3.Name = "ultraGroupBox3";
            this.ultraGroupBox3.Size = new System.Drawing.Size(1029, 488);
            this.ultraGroupBox3.TabIndex = 1;
            this.ultraGroupBox3.Text = "Phần 2: Thông tin bắt buộc của cơ sở tiếp nhận KCB ban đầu";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoScroll = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 36F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 36F));
            this.tableLayoutPanel1.Controls.Add(this.cbbXa, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.txtSoYTe, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.cbbTinh, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label5, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.label8, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.label6, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label9, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.label10, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.label11, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.label12, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.txtThuTruong, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.txtGiayPhepHD, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtDiaChi, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.label13, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.cbbHuyen, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.label7, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtCoSoKCB, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtCongVanSo, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.dtNgayCapPhep, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtNamDeNghi, 1, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 26);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 9;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.98811F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.690802F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.692266F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.98669F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.692266F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.692266F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 35.2576F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1023, 441);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // cbbXa
            // 
            this.cbbXa.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cbbXa.AutoSize = false;
            this.cbbXa.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance5.ForeColor = System.Drawing.Color.Green;
            this.cbbXa.ButtonAppearance = appearance5;
            this.cbbXa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbbXa.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.cbbXa.Location = new System.Drawing.Point(153, 223);
            this.cbbXa.Margin = new System.Windows.Forms.Padding(10, 5, 50, 5);
            this.cbbXa.Name = "cbbXa";
            this.cbbXa.NullText = "Chọn";
            this.cbbXa.Size = new System.Drawing.Size(308, 28);
            this.cbbXa.TabIndex = 41;
            this.cbbXa.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cbbXa.ValueChanged += new System.EventHandler(this.cbb_ValueChanged);
            this.cbbXa.Leave += new System.EventHandler(this.cbb_Leave);
            // 
            // txtSoYTe
            // 
            this.txtSoYTe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSoYTe.Location = new System.Drawing.Point(153, 5);
            this.txtSoYTe.Margin = new System.Windows.Forms.Padding(10, 5, 50, 5);
            this.txtSoYTe.MaxLength = 200;
            this.txtSoYTe.Multiline = true;
            this.txtSoYTe.Name = "txtSoYTe";
            this.txtSoYTe.NullText = "Sở y tế";
            appearance6.ForeColor = System.Drawing.Color.Gray;
            this.txtSoYTe.NullTextAppearance = appearance6;
            this.txtSoYTe.Scrollbars = System.Windows.Forms.ScrollBars.Both;
            this.txtSoYTe.Size = new System.Drawing.Size(308, 42);
            this.txtSoYTe.TabIndex = 30;
            this.txtSoYTe.ValueChanged += new System.EventHandler(this.txt_ValueChanged);
            // 
            // cbbTinh
            // 
            this.cbbTinh.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cbbTinh.AutoSize = false;
            this.cbbTinh.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance7.ForeColor = System.Drawing.Color.Green;
            this.cbbTinh.ButtonAppearance = appearance7;
            this.cbbTinh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbbTinh.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.cbbTinh.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.cbbTinh.Location = new System.Drawing.Point(153, 185);
            this.cbbTinh.Margin = new System.Windows.Forms.Padding(10, 5, 50, 5);
            this.cbbTinh.Name = "cbbTinh";
            this.cbbTinh.NullText = "Chọn";
            this.cbbTinh.Size = new System.Drawing.Size(308, 28);
            this.cbbTinh.TabIndex = 38;
            this.cbbTinh.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cbbTinh.ValueChanged += new System.EventHandler(this.cbb_ValueChanged);
            this.cbbTinh.Leave += new System.EventHandler(this.cbb_Leave);
            // 
            // label3
            // 
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Location = new System.Drawing.Point(20, 3);
            this.label3.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(120, 46);
            this.label3.TabIndex = 0;
            this.label3.Text = "Sở y tế";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label5.Location = new System.Drawing.Point(514, 55);
            this.label5.Margin = new System.Windows.Forms.Padding(3);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(137, 32);
            this.label5.TabIndex = 4;
            this.label5.Text = "Giấy phép hoạt động (số)";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label8.Location = new System.Drawing.Point(514, 93);
            this.label8.Margin = new System.Windows.Forms.Padding(3);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(137, 32);
            this.label8.TabIndex = 12;
            this.label8.Text = "Ngày cấp phép";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label6.Location = new System.Drawing.Point(20, 93);
            this.label6.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(120, 32);
            this.label6.TabIndex = 9;
            this.label6.Text = "Đề nghị năm";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label9
            // 
            this.label9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label9.Location = new System.Drawing.Point(20, 131);
            this.label9.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(120, 46);
            this.label9.TabIndex = 13;
            this.label9.Text = "Thủ trưởng bộ phận TC-KT";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label10
            // 
            this.label10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label10.Location = new System.Drawing.Point(514, 131);
            this.label10.Margin = new System.Windows.Forms.Padding(3);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(137, 46);
            this.label10.TabIndex = 14;
            this.label10.Text = "Địa chỉ cơ sở KCB ban đầu";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label11
            // 
            this.label11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label11.Location = new System.Drawing.Point(20, 183);
            this.label11.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(120, 32);
            this.label11.TabIndex = 16;
            this.label11.Text = "Tỉnh";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label12
            // 
            this.label12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label12.Location = new System.Drawing.Point(514, 183);
            this.label12.Margin = new System.Windows.Forms.Padding(3);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(137, 32);
            this.label12.TabIndex = 18;
            this.label12.Text = "Huyện";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtThuTruong
            // 
            this.txtThuTruong.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtThuTruong.Location = new System.Drawing.Point(153, 133);
            this.txtThuTruong.Margin = new System.Windows.Forms.Padding(10, 5, 50, 5);
            this.txtThuTruong.MaxLength = 200;
            this.txtThuTruong.Multiline = true;
            this.txtThuTruong.Name = "txtThuTruong";
            this.txtThuTruong.NullText = "Thủ trưởng";
            appearance8.ForeColor = System.Drawing.Color.Gray;
            this.txtThuTruong.NullTextAppearance = appearance8;
            this.txtThuTruong.Scrollbars = System.Windows.Forms.ScrollBars.Both;
            this.txtThuTruong.Size = new System.Drawing.Size(308, 42);
            this.txtThuTruong.TabIndex = 36;
            this.txtThuTruong.ValueChanged += new System.EventHandler(this.txt_ValueChanged);
            // 
            // txtGiayPhepHD
            // 
            this.txtGiayPhepHD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtGiayPhepHD.Location = new System.Drawing.Point(664, 57);
            this.txtGiayPhepHD.Margin = new System.Windows.Forms.Padding(10, 5, 50, 5);
            this.txtGiayPhepHD.MaxLength = 50;
            this.txtGiayPhepHD.Multiline = true;
            this.txtGiayPhepHD.Name = "txtGiayPhepHD";
            this.txtGiayPhepHD.NullText = "Giấy phép";
            appearance9.ForeColor = System.Drawing.Color.Gray;
            this.txtGiayPhepHD.NullTextAppearance = appearance9;
            this.txtGiayPhepHD.Scrollbars = System.Windows.Forms.ScrollBars.Both;
            this.txtGiayPhepHD.Size = new System.Drawing.Size(309, 28);
            this.txtGiayPhepHD.TabIndex = 33;
            this.txtGiayPhepHD.ValueChanged += new System.EventHandler(this.txt_ValueChanged);
            // 
            // txtDiaChi
            // 
            this.txtDiaChi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDiaChi.Location = new System.Drawing.Point(664, 133);
            this.txtDiaChi.Margin = new System.Windows.Forms.Padding(10, 5, 50, 5);
            this.txtDiaChi.MaxLength = 500;
            this.txtDiaChi.Multiline = true;
            this.txtDiaChi.Name = "txtDiaChi";
            this.txtDiaChi.NullText = "Địa chỉ";
            appearance10.ForeColor = System.Drawing.Color.Gray;
            this.txtDiaChi.NullTextAppearance = appearance10;
            this.txtDiaChi.Scrollbars = System.Windows.Forms.ScrollBars.Both;
            this.txtDiaChi.Size = new System.Drawing.Size(309, 42);
            this.txtDiaChi.TabIndex = 37;
            this.txtDiaChi.ValueChanged += new System.EventHandler(this.txt_ValueChanged);
            // 
            // label13
            // 
            this.label13.Dock = System.Windows.Forms.DockStyle.Top;
            this.label13.Location = new System.Drawing.Point(20, 221);
            this.label13.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(120, 32);
            this.label13.TabIndex = 22;
            this.label13.Text = "Xã";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbbHuyen
            // 
            this.cbbHuyen.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cbbHuyen.AutoSize = false;
            this.cbbHuyen.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance11.ForeColor = System.Drawing.Color.Green;
            this.cbbHuyen.ButtonAppearance = appearance11;
            this.cbbHuyen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbbHuyen.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.cbbHuyen.Location = new System.Drawing.Point(664, 185);
            this.cbbHuyen.Margin = new System.Windows.Forms.Padding(10, 5, 50, 5);
            this.cbbHuyen.Name = "cbbHuyen";
            this.cbbHuyen.NullText = "Chọn";
            this.cbbHuyen.Size = new System.Drawing.Size(309, 28);
            this.cbbHuyen.TabIndex = 39;
            this.cbbHuyen.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cbbHuyen.ValueChanged += new System.EventHandler(this.cbb_ValueChanged);
            this.cbbHuyen.Leave += new System.EventHandler(this.cbb_Leave);
            // 
            // label7
            // 
            this.label7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label7.Location = new System.Drawing.Point(514, 3);
            this.label7.Margin = new System.Windows.Forms.Padding(3);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(137, 46);
            this.label7.TabIndex = 8;
            this.label7.Text = "Cơ sở khám chữa bệnh";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Location = new System.Drawing.Point(20, 55);
            this.label4.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(120, 32);
            this.label4.TabIndex = 2;
            this.label4.Text = "Công văn số";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCoSoKCB
            // 
            this.txtCoSoKCB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCoSoKCB.Location = new System.Drawing.Point(664, 5);
            this.txtCoSoKCB.Margin = new System.Windows.Forms.Padding(10, 5, 50, 5);
            this.txtCoSoKCB.MaxLength = 500;
            this.txtCoSoKCB.Multiline = true;
            this.txtCoSoKCB.Name = "txtCoSoKCB";
            this.txtCoSoKCB.NullText = "Địa chỉ";
            appearance12.ForeColor = System.Drawing.Color.Gray;
            this.txtCoSoKCB.NullTextAppearance = appearance12;
            this.txtCoSoKCB.Scrollbars = System.Windows.Forms.ScrollBars.Both;
            this.txtCoSoKCB.Size = new System.Drawing.Size(309, 42);
            this.txtCoSoKCB.TabIndex = 31;
            this.txtCoSoKCB.ValueChanged += new System.EventHandler(this.txt_ValueChanged);
            // 
            // txtCongVanSo
            // 
            this.txtCongVanSo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCongVanSo.Location = new System.Drawing.Point(153, 57);
            this.txtCongVanSo.Margin = new System.Windows.Forms.Padding(10, 5, 50, 5);
            this.txtCongVanSo.MaxLength = 50;
            this.txtCongVanSo.Multiline = true;
            this.txtCongVanSo.Name = "txtCongVanSo";
            this.txtCongVanSo.NullText = "Giấy phép";
            appearance13.ForeColor = System.Drawing.Color.Gray;
            this.txtCongVanSo.NullTextAppearance = appearance13;
            this.txtCongVanSo.Scrollbars = System.Windows.Forms.ScrollBars.Both;
            this.txtCongVanSo.Size = new System.Drawing.Size(308, 28);
            this.txtCongVanSo.TabIndex = 32;
            this.txtCongVanSo.ValueChanged += new System.EventHandler(this.txt_ValueChanged);
            // 
            // dtNgayCapPhep
            // 
            this.dtNgayCapPhep.Location = new System.Drawing.Point(664, 95);
            this.dtNgayCapPhep.Margin = new System.Windows.Forms.Padding(10, 5, 50, 5);
            this.dtNgayCapPhep.Name = "dtNgayCapPhep";
            this.dtNgayCapPhep.Size = new System.Drawing.Size(174, 31);
            this.dtNgayCapPhep.TabIndex = 35;
            this.dtNgayCapPhep.ValueChanged += new System.EventHandler(this.txt_ValueChanged);
            // 
            // txtNamDeNghi
            // 
            this.txtNamDeNghi.Location = new System.Drawing.Point(153, 95);
            this.txtNamDeNghi.Margin = new System.Windows.Forms.Padding(10, 5, 50, 5);
            this.txtNamDeNghi.MaskInput = "nnnn";
            this.txtNamDeNghi.MaxValue = 2100;
            this.txtNamDeNghi.Name = "txtNamDeNghi";
            this.txtNamDeNghi.Size = new System.Drawing.Size(173, 31);
            this.txtNamDeNghi.TabIndex = 34;
            this.txtNamDeNghi.ValueChanged += new System.EventHandler(this.txt_ValueChanged);
            // 
            // DNHDKCB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.ultraGroupBox2);
            this.Controls.Add(this.ultraGroupBox1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "DNHDKCB";
            this.Size = new System.Drawing.Size(1035, 611);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).EndInit();
            this.ultraGroupBox3.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbbXa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoYTe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbTinh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtThuTruong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGiayPhepHD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiaChi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbHuyen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCoSoKCB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCongVanSo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayCapPhep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNamDeNghi)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel22;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbbTinh;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtThuTruong;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtGiayPhepHD;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDiaChi;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbbHuyen;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCoSoKCB;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCongVanSo;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtNgayCapPhep;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSoYTe;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtNamDeNghi;
        private System.Windows.Forms.Label label13;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbbXa;
        private Infragistics.Win.Misc.UltraButton btnXoa;
        private Infragistics.Win.Misc.UltraButton btnSaoChep;
    }
}
