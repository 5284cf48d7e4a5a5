namespace vBHXH.Frm
{
    public partial class FormMainXp : vBHXH.Base.BaseForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart7()
        {
            Infragistics.Win.Appearance appearance255 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance256 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance257 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance296 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance297 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance298 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance302 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance303 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance304 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance308 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance309 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance310 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance311 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance312 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance313 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance314 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance317 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance318 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance315 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance321 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance322 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance323 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance327 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance328 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance329 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance333 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance334 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance335 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMainXp));
            Infragistics.Win.Appearance appearance336 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance337 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance338 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance339 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance340 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance341 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance342 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance343 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance344 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance345 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance346 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance347 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance348 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance349 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance350 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance351 = new Infragistics.Win.Appearance();
            this.button6.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.button6.Click += new System.EventHandler(this.button_Click);
            this.ultraTabPageControl14.Controls.Add(this.flowLayoutPanel5);
            this.ultraTabPageControl14.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl14.Margin = new System.Windows.Forms.Padding(4);
            this.ultraTabPageControl14.Name = "ultraTabPageControl14";
            this.ultraTabPageControl14.Size = new System.Drawing.Size(1682, 127);
            // 
            // flowLayoutPanel5
            // 
            this.flowLayoutPanel5.Controls.Add(this.button13);
            this.flowLayoutPanel5.Controls.Add(this.btnChotHoSo);
            this.flowLayoutPanel5.Controls.Add(this.button46);
            this.flowLayoutPanel5.Controls.Add(this.button21);
            this.flowLayoutPanel5.Controls.Add(this.button14);
            this.flowLayoutPanel5.Controls.Add(this.button15);
            this.flowLayoutPanel5.Controls.Add(this.button16);
            this.flowLayoutPanel5.Controls.Add(this.button17);
            this.flowLayoutPanel5.Controls.Add(this.ultraDropDownButton2);
            this.flowLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel5.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel5.Margin = new System.Windows.Forms.Padding(4);
            this.flowLayoutPanel5.Name = "flowLayoutPanel5";
            this.flowLayoutPanel5.Size = new System.Drawing.Size(1682, 127);
            this.flowLayoutPanel5.TabIndex = 0;
            // 
            // button13
            // 
            appearance255.BackColor = System.Drawing.Color.Transparent;
            appearance255.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance255.Image = global::vBHXH.Properties.Resources._207;
            appearance255.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance255.ImageVAlign = Infragistics.Win.VAlign.Top;
            appearance255.TextHAlignAsString = "Center";
            appearance255.TextVAlignAsString = "Middle";
            appearance255.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.button13.Appearance = appearance255;
            this.button13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            appearance256.BackColor = System.Drawing.Color.FromArgb(209, 226, 242);
            this.button13.HotTrackAppearance = appearance256;
            this.button13.ImageSize = new System.Drawing.Size(40, 40);
            this.button13.Key = "LocDoiTuong";
            this.button13.Location = new System.Drawing.Point(4, 4);
            this.button13.Margin = new System.Windows.Forms.Padding(4);
            this.button13.Name = "button13";
            appearance257.BackColor = System.Drawing.Color.FromArgb(180, 212, 244);
            appearance257.BorderAlpha = Infragistics.Win.Alpha.Opaque;
            appearance257.BorderColor = System.Drawing.Color.FromArgb(96, 161, 226);
            this.button13.PressedAppearance = appearance257;
            this.button13.Size = new System.Drawing.Size(172, 114);
            this.button13.TabIndex = 20;
            this.button13.Text = "Loc danh sách đối tượng";
            this.button13.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.button13.ToolTipText = "Loc danh sách đối tượng";
            this.button13.UseAppStyling = false;
            this.button13.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.button13.Click += new System.EventHandler(this.button_Click);
            // 
            // btnChotHoSo
            // 
            appearance296.BackColor = System.Drawing.Color.Transparent;
            appearance296.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance296.Image = global::vBHXH.Properties.Resources.bhxh959_321;
            appearance296.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance296.ImageVAlign = Infragistics.Win.VAlign.Top;
            appearance296.TextHAlignAsString = "Center";
            appearance296.TextVAlignAsString = "Middle";
            appearance296.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.btnChotHoSo.Appearance = appearance296;
            this.btnChotHoSo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            appearance297.BackColor = System.Drawing.Color.FromArgb(209, 226, 242);
            this.btnChotHoSo.HotTrackAppearance = appearance297;
            this.btnChotHoSo.ImageSize = new System.Drawing.Size(40, 40);
            this.btnChotHoSo.Key = "ChotHoSo";
            this.btnChotHoSo.Location = new System.Drawing.Point(184, 4);
            this.btnChotHoSo.Margin = new System.Windows.Forms.Padding(4);
            this.btnChotHoSo.Name = "btnChotHoSo";
            appearance298.BackColor = System.Drawing.Color.FromArgb(180, 212, 244);
            appearance298.BorderAlpha = Infragistics.Win.Alpha.Opaque;
            appearance298.BorderColor = System.Drawing.Color.FromArgb(96, 161, 226);
            this.btnChotHoSo.PressedAppearance = appearance298;
            this.btnChotHoSo.Size = new System.Drawing.Size(172, 114);
            this.btnChotHoSo.TabIndex = 18;
            this.btnChotHoSo.Text = "Chốt hồ sơ";
            this.btnChotHoSo.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.btnChotHoSo.ToolTipText = "Chốt hồ sơ";
            this.btnChotHoSo.UseAppStyling = false;
            this.btnChotHoSo.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.btnChotHoSo.Click += new System.EventHandler(this.button_Click);
            // 
            // button46
            // 
            appearance302.BackColor = System.Drawing.Color.Transparent;
            appearance302.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance302.Image = global::vBHXH.Properties.Resources._6062;
            appearance302.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance302.ImageVAlign = Infragistics.Win.VAlign.Top;
            appearance302.TextHAlignAsString = "Center";
            appearance302.TextVAlignAsString = "Middle";
            appearance302.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.button46.Appearance = appearance302;
            this.button46.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            appearance303.BackColor = System.Drawing.Color.FromArgb(209, 226, 242);
            this.button46.HotTrackAppearance = appearance303;
            this.button46.ImageSize = new System.Drawing.Size(40, 40);
            this.button46.Key = "DowloadDanhSach";
            this.button46.Location = new System.Drawing.Point(364, 4);
            this.button46.Margin = new System.Windows.Forms.Padding(4);
            this.button46.Name = "button46";
            appearance304.BackColor = System.Drawing.Color.FromArgb(180, 212, 244);
            appearance304.BorderAlpha = Infragistics.Win.Alpha.Opaque;
            appearance304.BorderColor = System.Drawing.Color.FromArgb(96, 161, 226);
            appearance304.Image = global::vBHXH.Properties.Resources._606;
            this.button46.PressedAppearance = appearance304;
            this.button46.Size = new System.Drawing.Size(172, 114);
            this.button46.TabIndex = 19;
            this.button46.Text = "Chia sẻ thông tin";
            this.button46.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.button46.ToolTipText = "Chia sẻ dữ liệu TK đến văn phòng trung tâm";
            this.button46.UseAppStyling = false;
            this.button46.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.button46.Click += new System.EventHandler(this.button_Click);
            // 
            // button21
            // 
            appearance308.BackColor = System.Drawing.Color.Transparent;
            appearance308.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance308.Image = global::vBHXH.Properties.Resources._620;
            appearance308.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance308.ImageVAlign = Infragistics.Win.VAlign.Top;
            appearance308.TextHAlignAsString = "Center";
            appearance308.TextVAlignAsString = "Middle";
            appearance308.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.button21.Appearance = appearance308;
            this.button21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            appearance309.BackColor = System.Drawing.Color.FromArgb(209, 226, 242);
            this.button21.HotTrackAppearance = appearance309;
            this.button21.ImageSize = new System.Drawing.Size(40, 40);
            this.button21.Key = "ECS_CapNhatDuLieu";
            this.button21.Location = new System.Drawing.Point(544, 4);
            this.button21.Margin = new System.Windows.Forms.Padding(4);
            this.button21.Name = "button21";
            appearance310.BackColor = System.Drawing.Color.FromArgb(180, 212, 244);
            appearance310.BorderAlpha = Infragistics.Win.Alpha.Opaque;
            appearance310.BorderColor = System.Drawing.Color.FromArgb(96, 161, 226);
            this.button21.PressedAppearance = appearance310;
            this.button21.Size = new System.Drawing.Size(172, 114);
            this.button21.TabIndex = 26;
            this.button21.Text = "Cập nhật dữ liệu";
            this.button21.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.button21.ToolTipText = "Tải dữ liệu phòng ban, thu nhập, sổ BHXH của\r\nNgười tham gia";
            this.button21.UseAppStyling = false;
            this.button21.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.button21.Click += new System.EventHandler(this.button_Click);
            // 
            // button14
            // 
            appearance311.BackColor = System.Drawing.Color.Transparent;
            appearance311.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance311.Image = global::vBHXH.Properties.Resources._621;
            appearance311.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance311.ImageVAlign = Infragistics.Win.VAlign.Top;
            appearance311.TextHAlignAsString = "Center";
            appearance311.TextVAlignAsString = "Middle";
            appearance311.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.button14.Appearance = appearance311;
            this.button14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            appearance312.BackColor = System.Drawing.Color.FromArgb(209, 226, 242);
            this.button14.HotTrackAppearance = appearance312;
            this.button14.ImageSize = new System.Drawing.Size(40, 40);
            this.button14.Key = "ChonNhieu";
            this.button14.Location = new System.Drawing.Point(724, 4);
            this.button14.Margin = new System.Windows.Forms.Padding(4);
            this.button14.Name = "button14";
            appearance313.BackColor = System.Drawing.Color.FromArgb(180, 212, 244);
            appearance313.BorderAlpha = Infragistics.Win.Alpha.Opaque;
            appearance313.BorderColor = System.Drawing.Color.FromArgb(96, 161, 226);
            this.button14.PressedAppearance = appearance313;
            this.button14.Size = new System.Drawing.Size(172, 114);
            this.button14.TabIndex = 21;
            this.button14.Text = "Chọn nhiều đối tượng";
            this.button14.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.button14.ToolTipText = "Loc danh sách đối tượng";
            this.button14.UseAppStyling = false;
            this.button14.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.button14.Click += new System.EventHandler(this.button_Click);
            // 
            // button15
            // 
            appearance314.BackColor = System.Drawing.Color.Transparent;
            appearance314.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance314.Image = global::vBHXH.Properties.Resources._623;
            appearance314.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance314.ImageVAlign = Infragistics.Win.VAlign.Top;
            appearance314.TextHAlignAsString = "Center";
            appearance314.TextVAlignAsString = "Middle";
            appearance314.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.button15.Appearance = appearance314;
            this.button15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            appearance317.BackColor = System.Drawing.Color.FromArgb(209, 226, 242);
            this.button15.HotTrackAppearance = appearance317;
            this.button15.ImageSize = new System.Drawing.Size(40, 40);
            this.button15.Key = "TaiXML";
            this.button15.Location = new System.Drawing.Point(904, 4);
            this.button15.Margin = new System.Windows.Forms.Padding(4);
            this.button15.Name = "button15";
            appearance318.BackColor = System.Drawing.Color.FromArgb(180, 212, 244);
            appearance318.BorderAlpha = Infragistics.Win.Alpha.Opaque;
            appearance318.BorderColor = System.Drawing.Color.FromArgb(96, 161, 226);
            this.button15.PressedAppearance = appearance318;
            this.button15.Size = new System.Drawing.Size(172, 114);
            this.button15.TabIndex = 22;
            this.button15.Text = "Lấy danh sách tờ khai";
            this.button15.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.button15.ToolTipText = "Lấy XML tờ khai từ CSDL Hệ thống";
            this.button15.UseAppStyling = false;
            this.button15.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.button15.Click += new System.EventHandler(this.button_Click);
            // 
            // button16
            // 
            appearance315.BackColor = System.Drawing.Color.Transparent;
            appearance315.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance315.Image = global::vBHXH.Properties.Resources._624;
            appearance315.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance315.ImageVAlign = Infragistics.Win.VAlign.Top;
            appearance315.TextHAlignAsString = "Center";
            appearance315.TextVAlignAsString = "Middle";
            appearance315.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.button16.Appearance = appearance315;
            this.button16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            appearance321.BackColor = System.Drawing.Color.FromArgb(209, 226, 242);
            this.button16.HotTrackAppearance = appearance321;
            this.button16.ImageSize = new System.Drawing.Size(40, 40);
            this.button16.Key = "TrinhKyLai";
            this.button16.Location = new System.Drawing.Point(1084, 4);
            this.button16.Margin = new System.Windows.Forms.Padding(4);
            this.button16.Name = "button16";
            appearance322.BackColor = System.Drawing.Color.FromArgb(180, 212, 244);
            appearance322.BorderAlpha = Infragistics.Win.Alpha.Opaque;
            appearance322.BorderColor = System.Drawing.Color.FromArgb(96, 161, 226);
            this.button16.PressedAppearance = appearance322;
            this.button16.Size = new System.Drawing.Size(172, 114);
            this.button16.TabIndex = 23;
            this.button16.Text = "Trình ký lại";
            this.button16.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.button16.ToolTipText = resources.GetString("button16.ToolTipText");
            this.button16.UseAppStyling = false;
            this.button16.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.button16.Click += new System.EventHandler(this.button_Click);
            // 
            // button17
            // 
            appearance323.BackColor = System.Drawing.Color.Transparent;
            appearance323.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance323.Image = global::vBHXH.Properties.Resources._625;
            appearance323.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance323.ImageVAlign = Infragistics.Win.VAlign.Top;
            appearance323.TextHAlignAsString = "Center";
            appearance323.TextVAlignAsString = "Middle";
            appearance323.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.button17.Appearance = appearance323;
            this.button17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            appearance327.BackColor = System.Drawing.Color.FromArgb(209, 226, 242);
            this.button17.HotTrackAppearance = appearance327;
            this.button17.ImageSize = new System.Drawing.Size(40, 40);
            this.button17.Key = "XoaDaChon";
            this.button17.Location = new System.Drawing.Point(1264, 4);
            this.button17.Margin = new System.Windows.Forms.Padding(4);
            this.button17.Name = "button17";
            appearance328.BackColor = System.Drawing.Color.FromArgb(180, 212, 244);
            appearance328.BorderAlpha = Infragistics.Win.Alpha.Opaque;
            appearance328.BorderColor = System.Drawing.Color.FromArgb(96, 161, 226);
            this.button17.PressedAppearance = appearance328;
            this.button17.Size = new System.Drawing.Size(172, 114);
            this.button17.TabIndex = 24;
            this.button17.Text = "Xóa tờ khai";
            this.button17.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.button17.ToolTipText = "Xóa bảng kê hồ sơ khỏi cơ sở dữ liệu";
            this.button17.UseAppStyling = false;
            this.button17.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.button17.Click += new System.EventHandler(this.button_Click);
            // 
            // ultraDropDownButton2
            // 
            appearance329.BackColor = System.Drawing.Color.FromArgb(245, 246, 247);
            appearance329.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance329.Image = global::vBHXH.Properties.Resources.HT_05;
            appearance329.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance329.ImageVAlign = Infragistics.Win.VAlign.Top;
            appearance329.TextHAlignAsString = "Center";
            appearance329.TextVAlignAsString = "Middle";
            appearance329.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.ultraDropDownButton2.Appearance = appearance329;
            this.ultraDropDownButton2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            appearance333.BackColor = System.Drawing.Color.FromArgb(209, 226, 242);
            this.ultraDropDownButton2.HotTrackAppearance = appearance333;
            this.ultraDropDownButton2.ImageSize = new System.Drawing.Size(32, 32);
            this.ultraDropDownButton2.Location = new System.Drawing.Point(1444, 4);
            this.ultraDropDownButton2.Margin = new System.Windows.Forms.Padding(4);
            this.ultraDropDownButton2.Name = "ultraDropDownButton2";
            this.ultraDropDownButton2.PopupItemKey = "popMenuCSBHXH";
            this.ultraDropDownButton2.PopupItemProvider = this.popMenuCSBHXH896;
            appearance334.BackColor = System.Drawing.Color.FromArgb(180, 212, 244);
            appearance334.BorderAlpha = Infragistics.Win.Alpha.Opaque;
            appearance334.BorderColor = System.Drawing.Color.FromArgb(96, 161, 226);
            this.ultraDropDownButton2.PressedAppearance = appearance334;
            this.ultraDropDownButton2.Size = new System.Drawing.Size(97, 87);
            this.ultraDropDownButton2.Style = Infragistics.Win.Misc.SplitButtonDisplayStyle.DropDownButtonOnly;
            this.ultraDropDownButton2.TabIndex = 49;
            this.ultraDropDownButton2.Text = "Hỗ trợ";
            this.ultraDropDownButton2.UseAppStyling = false;
            this.ultraDropDownButton2.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // ultraTabPageControl15
            // 
            this.ultraTabPageControl15.Controls.Add(this.flowLayoutPanel6);
            this.ultraTabPageControl15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ultraTabPageControl15.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl15.Margin = new System.Windows.Forms.Padding(4);
            this.ultraTabPageControl15.Name = "ultraTabPageControl15";
            this.ultraTabPageControl15.Size = new System.Drawing.Size(1682, 127);
            // 
            // flowLayoutPanel6
            // 
            this.flowLayoutPanel6.Controls.Add(this.button8);
            this.flowLayoutPanel6.Controls.Add(this.button12);
            this.flowLayoutPanel6.Controls.Add(this.button9);
            this.flowLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel6.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel6.Margin = new System.Windows.Forms.Padding(4);
            this.flowLayoutPanel6.Name = "flowLayoutPanel6";
            this.flowLayoutPanel6.Size = new System.Drawing.Size(1682, 127);
            this.flowLayoutPanel6.TabIndex = 0;
            // 
            // button8
            // 
            appearance337.BackColor = System.Drawing.Color.Transparent;
            appearance337.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance337.Image = global::vBHXH.Properties.Resources.sp_sw;
            appearance337.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance337.ImageVAlign = Infragistics.Win.VAlign.Top;
            appearance337.TextHAlignAsString = "Center";
            appearance337.TextVAlignAsString = "Middle";
            appearance337.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.button8.Appearance = appearance337;
            this.button8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            appearance50.BackColor = System.Drawing.Color.FromArgb(209, 226, 242);
            this.button8.HotTrackAppearance = appearance50;
            this.button8.ImageSize = new System.Drawing.Size(32, 32);
            this.button8.Key = "QTHT_HuongDanFixLoi";
            this.button8.Location = new System.Drawing.Point(4, 4);
            this.button8.Margin = new System.Windows.Forms.Padding(4);
            this.button8.Name = "button8";
            appearance49.BackColor = System.Drawing.Color.FromArgb(180, 212, 244);
            appearance49.BorderAlpha = Infragistics.Win.Alpha.Opaque;
            appearance49.BorderColor = System.Drawing.Color.FromArgb(96, 161, 226);
            this.button8.PressedAppearance = appearance49;
            this.button8.Size = new System.Drawing.Size(131, 87);
            this.button8.TabIndex = 4;
            this.button8.Text = "Các vấn đề phát sinh";
            this.button8.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.button8.ToolTipText = null;
            this.button8.UseAppStyling = false;
            this.button8.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.button8.Click += new System.EventHandler(this.button_Click);
            // 
            // button12
            // 
            appearance338.BackColor = System.Drawing.Color.Transparent;
            appearance338.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance338.Image = global::vBHXH.Properties.Resources.hdsd_videor;
            appearance338.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance338.ImageVAlign = Infragistics.Win.VAlign.Top;
            appearance338.TextHAlignAsString = "Center";
            appearance338.TextVAlignAsString = "Middle";
            appearance338.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.button12.Appearance = appearance338;
            this.button12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            appearance339.BackColor = System.Drawing.Color.FromArgb(209, 226, 242);
            this.button12.HotTrackAppearance = appearance339;
            this.button12.ImageSize = new System.Drawing.Size(32, 32);
            this.button12.Key = "QTHT_HuongDanSuDung";
            this.button12.Location = new System.Drawing.Point(143, 4);
            this.button12.Margin = new System.Windows.Forms.Padding(4);
            this.button12.Name = "button12";
            appearance340.BackColor = System.Drawing.Color.FromArgb(180, 212, 244);
            appearance340.BorderAlpha = Infragistics.Win.Alpha.Opaque;
            appearance340.BorderColor = System.Drawing.Color.FromArgb(96, 161, 226);
            this.button12.PressedAppearance = appearance340;
            this.button12.Size = new System.Drawing.Size(145, 87);
            this.button12.TabIndex = 6;
            this.button12.Text = "Các video hướng dẫn";
            this.button12.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.button12.ToolTipText = null;
            this.button12.UseAppStyling = false;
            this.button12.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.button12.Click += new System.EventHandler(this.button_Click);
            // 
            // button9
            // 
            appearance341.BackColor = System.Drawing.Color.Transparent;
            appearance341.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance341.Image = global::vBHXH.Properties.Resources.fix_error;
            appearance341.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance341.ImageVAlign = Infragistics.Win.VAlign.Top;
            appearance341.TextHAlignAsString = "Center";
            appearance341.TextVAlignAsString = "Middle";
            appearance341.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.button9.Appearance = appearance341;
            this.button9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            appearance342.BackColor = System.Drawing.Color.FromArgb(209, 226, 242);
            this.button9.HotTrackAppearance = appearance342;
            this.button9.ImageSize = new System.Drawing.Size(32, 32);
            this.button9.Key = "XoaCacheDuLieuLoi";
            this.button9.Location = new System.Drawing.Point(296, 4);
            this.button9.Margin = new System.Windows.Forms.Padding(4);
            this.button9.Name = "button9";
            appearance343.BackColor = System.Drawing.Color.FromArgb(180, 212, 244);
            appearance343.BorderAlpha = Infragistics.Win.Alpha.Opaque;
            appearance343.BorderColor = System.Drawing.Color.FromArgb(96, 161, 226);
            this.button9.PressedAppearance = appearance343;
            this.button9.Size = new System.Drawing.Size(145, 87);
            this.button9.TabIndex = 5;
            this.button9.Text = "Sửa mạng lỗi chương trình";
            this.button9.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.button9.ToolTipText = null;
            this.button9.UseAppStyling = false;
            this.button9.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.button9.Click += new System.EventHandler(this.button_Click);
            // 
            // ultraTabPageControl10
            // 
            this.ultraTabPageControl10.Controls.Add(this.ultraPanel19);
            this.ultraTabPageControl10.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl10.Margin = new System.Windows.Forms.Padding(4);
            this.ultraTabPageControl10.Name = "ultraTabPageControl10";
            this.ultraTabPageControl10.Size = new System.Drawing.Size(1682, 127);
            // 
            // ultraPanel19
            // 
            appearance344.BackColor = System.Drawing.Color.Transparent;
            appearance344.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.ultraPanel19.Appearance = appearance344;
            this.ultraPanel19.AutoScroll = true;
            // 
            // ultraPanel19.ClientArea
            // 
            this.ultraPanel19.ClientArea.Controls.Add(this.ultraPanel20);
            this.ultraPanel19.Cursor = System.Windows.Forms.Cursors.Default;
            this.ultraPanel19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel19.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel19.Margin = new System.Windows.Forms.Padding(4);
            this.ultraPanel19.Name = "ultraPanel19";
            this.ultraPanel19.Size = new System.Drawing.Size(1682, 127);
            this.ultraPanel19.TabIndex = 14;
            this.ultraPanel19.UseAppStyling = false;
            // 
            // ultraPanel20
            // 
            appearance345.BackColor = System.Drawing.Color.Transparent;
            appearance345.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.ultraPanel20.Appearance = appearance345;
            // 
            // ultraPanel20.ClientArea
            // 
            this.ultraPanel20.ClientArea.Controls.Add(this.flowLayoutPanel9);
            this.ultraPanel20.Cursor = System.Windows.Forms.Cursors.Default;
            this.ultraPanel20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ultraPanel20.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel20.Margin = new System.Windows.Forms.Padding(4);
            this.ultraPanel20.Name = "ultraPanel20";
            this.ultraPanel20.Size = new System.Drawing.Size(1682, 127);
            this.ultraPanel20.TabIndex = 0;
            this.ultraPanel20.UseAppStyling = false;
            this.ultraPanel20.MouseEnterClient += new System.EventHandler(this.menuPanelClient_MouseEnter);
            this.ultraPanel20.MouseEnter += new System.EventHandler(this.menuPanelClient_MouseEnter);
            // 
            // flowLayoutPanel9
            // 
            this.flowLayoutPanel9.Controls.Add(this.button73);
            this.flowLayoutPanel9.Controls.Add(this.button71);
            this.flowLayoutPanel9.Controls.Add(this.button78);
            this.flowLayoutPanel9.Controls.Add(this.button35);
            this.flowLayoutPanel9.Controls.Add(this.button75);
            this.flowLayoutPanel9.Controls.Add(this.button77);
            this.flowLayoutPanel9.Controls.Add(this.button80);
            this.flowLayoutPanel9.Controls.Add(this.button79);
            this.flowLayoutPanel9.Controls.Add(this.btnFilterHSNS);
            this.flowLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel9.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel9.Margin = new System.Windows.Forms.Padding(4);
            this.flowLayoutPanel9.Name = "flowLayoutPanel9";
            this.flowLayoutPanel9.Size = new System.Drawing.Size(1682, 127);
            this.flowLayoutPanel9.TabIndex = 15;
            // 
            // button73
            // 
            appearance335.BackColor = System.Drawing.Color.Transparent;
            appearance335.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance335.Image = global::vBHXH.Properties.Resources.NS_06;
            appearance335.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance335.ImageVAlign = Infragistics.Win.VAlign.Top;
            appearance335.TextHAlignAsString = "Center";
            appearance335.TextVAlignAsString = "Middle";
            appearance335.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.button73.Appearance = appearance335;
            appearance336.BackColor = System.Drawing.Color.FromArgb(209, 226, 242);
            this.button73.HotTrackAppearance = appearance336;
            this.button73.ImageSize = new System.Drawing.Size(32, 32);
            this.button73.Key = "TheoDoiSoBaoHiemXaHoi";
            this.button73.Location = new System.Drawing.Point(4, 4);
            this.button73.Margin = new System.Windows.Forms.Padding(4);
            this.button73.Name = "button73";
            appearance346.BackColor = System.Drawing.Color.FromArgb(180, 212, 244);
            appearance346.BorderAlpha = Infragistics.Win.Alpha.Opaque;
            appearance346.BorderColor = System.Drawing.Color.FromArgb(96, 161, 226);
            this.button73.PressedAppearance = appearance346;
            this.button73.Size = new System.Drawing.Size(124, 87);
            this.button73.TabIndex = 1;
            this.button73.Text = "Sửa thông tin hồ sơ NS";
            this.button73.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.button73.ToolTipText = null;
            this.button73.UseAppStyling = false;
            this.button73.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.button73.Click += new System.EventHandler(this.button_Click);
            // 
            // button71
            // 
            appearance347.BackColor = System.Drawing.Color.Transparent;
            appearance347.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance347.Image = global::vBHXH.Properties.Resources.NS_02;
            appearance347.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance347.ImageVAlign = Infragistics.Win.VAlign.Top;
            appearance347.TextHAlignAsString = "Center";
            appearance347.TextVAlignAsString = "Middle";
            appearance347.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.button71.Appearance = appearance347;
            appearance348.BackColor = System.Drawing.Color.FromArgb(209, 226, 242);
            this.button71.HotTrackAppearance = appearance348;
            this.button71.ImageSize = new System.Drawing.Size(32, 32);
            this.button71.Key = "ChuyenNgheNghiep";
            this.button71.Location = new System.Drawing.Point(136, 4);
            this.button71.Margin = new System.Windows.Forms.Padding(4);
            this.button71.Name = "button71";
            appearance349.BackColor = System.Drawing.Color.FromArgb(180, 212, 244);
            appearance349.BorderAlpha = Infragistics.Win.Alpha.Opaque;
            appearance349.BorderColor = System.Drawing.Color.FromArgb(96, 161, 226);
            this.button71.PressedAppearance = appearance349;
            this.button71.Size = new System.Drawing.Size(149, 87);
            this.button71.TabIndex = 5;
            this.button71.Text = "Lịch sử chuyển NN,CV";
            this.button71.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.button71.ToolTipText = null;
            this.button71.UseAppStyling = false;
            this.button71.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.button71.Click += new System.EventHandler(this.button_Click);
            // 
            // button78
            // 
            appearance350.BackColor = System.Drawing.Color.Transparent;
            appearance350.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance350.Image = global::vBHXH.Properties.Resources.NS_03;
            appearance350.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance350.ImageVAlign = Infragistics.Win.VAlign.Top;
            appearance350.TextHAlignAsString = "Center";
            appearance350.TextVAlignAsString = "Middle";
            appearance350.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.button78.Appearance = appearance350;
            appearance351.BackColor = System.Drawing.Color.FromArgb(209, 226, 242);
            this.button78.HotTrackAppearance = appearance351;
            this.button78.ImageSize = new System.Drawing.Size(32, 32);
            this.button78.Key = "DinhChinhLoaiDoiTuongThamGia";
            this.button78.Location = new System.Drawing.Point(293, 4);
            this.button78.Margin = new System.Windows.Forms.Padding(4);
            this.button78.Name = "button78";
        }

        #endregion
    }
}
