using vBHXH.Base;
using Infragistics.Win.UltraWinTabControl;
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win;

namespace vBHXH.Frm
{
    public partial class FormMainXp
    {
        private void InitializeComponentPart3()
        {
            Infragistics.Win.Appearance appearance324 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance325 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance326 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance327 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance328 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance329 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance330 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance331 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance332 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance333 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance334 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance335 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance336 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance337 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.Appearance appearance352 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance353 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance354 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance355 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance356 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance357 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance358 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance359 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance360 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance361 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance362 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance363 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance364 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance365 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance366 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance367 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance368 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance369 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance370 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance371 = new Infragistics.Win.Appearance();

            appearance324.BackColor = System.Drawing.Color.Transparent;
            appearance324.BorderAlpha = Infragistics.Win.Alpha.Opaque;
            appearance324.Image = Properties.Resources._601;
            appearance324.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance324.ImageVAlign = Infragistics.Win.VAlign.Top;
            appearance324.TextHAlignAsString = "Left";
            appearance324.TextVAlignAsString = "Middle";
            appearance324.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;
            this.button81.Appearance = appearance324;
            this.button81.Font = new Font(this.button81.Font.FontFamily, 8.25f);
            appearance325.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(226)))), ((int)(((byte)(242)))));
            this.button81.HotTrackAppearance = appearance325;
            this.button81.ImageSize = new System.Drawing.Size(40, 40);
            this.button81.Key = "Key_Menu_KeKhaiBaoCao";
            this.button81.Location = new System.Drawing.Point(784, 4);
            this.button81.Margin = new System.Windows.Forms.Padding(4);
            this.button81.Name = "button81";
            appearance326.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(212)))), ((int)(((byte)(244)))));
            appearance326.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance326.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(161)))), ((int)(((byte)(226)))));
            this.button81.PressedAppearance = appearance326;
            this.button81.Size = new System.Drawing.Size(188, 100);
            this.button81.TabIndex = 55;
            this.button81.Text = "KeKhaiBaoCao";
            this.button81.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            this.button81.ToolTipText = "KeKhaiBaoCao";
            this.button81.UseAppStyling = false;
            this.button81.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.button81.Click += new System.EventHandler(this.button_Click);
            appearance327.BackColor = System.Drawing.Color.Transparent;
            appearance327.BorderAlpha = Infragistics.Win.Alpha.Opaque;
            appearance327.Image = Properties.Resources._602;
            appearance327.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance327.ImageVAlign = Infragistics.Win.VAlign.Top;
            appearance327.TextHAlignAsString = "Left";
            appearance327.TextVAlignAsString = "Middle";
            appearance327.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;
            this.button95.Appearance = appearance327;
            this.button95.Font = new Font(this.button95.Font.FontFamily, 8.25f);
            appearance328.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(226)))), ((int)(((byte)(242)))));
            this.button95.HotTrackAppearance = appearance328;
            this.button95.ImageSize = new System.Drawing.Size(40, 40);
            this.button95.Key = "Key_Menu_Pbl_ThuPhi";
            this.button95.Location = new System.Drawing.Point(980, 4);
            this.button95.Margin = new System.Windows.Forms.Padding(4);
            this.button95.Name = "button95";
            appearance329.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(212)))), ((int)(((byte)(244)))));
            appearance329.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance329.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(161)))), ((int)(((byte)(226)))));
            this.button95.PressedAppearance = appearance329;
            this.button95.Size = new System.Drawing.Size(188, 100);
            this.button95.TabIndex = 53;
            this.button95.Text = "ThuPhi";
            this.button95.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            this.button95.ToolTipText = "ThuPhi";
            this.button95.UseAppStyling = false;
            this.button95.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.button95.Click += new System.EventHandler(this.button_Click);
            appearance330.BackColor = System.Drawing.Color.Transparent;
            appearance330.BorderAlpha = Infragistics.Win.Alpha.Opaque;
            appearance330.Image = Properties.Resources._602a;
            appearance330.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance330.ImageVAlign = Infragistics.Win.VAlign.Top;
            appearance330.TextHAlignAsString = "Left";
            appearance330.TextVAlignAsString = "Middle";
            appearance330.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;
            this.button96.Appearance = appearance330;
            this.button96.Font = new Font(this.button96.Font.FontFamily, 8.25f);
            appearance331.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(226)))), ((int)(((byte)(242)))));
            this.button96.HotTrackAppearance = appearance331;
            this.button96.ImageSize = new System.Drawing.Size(40, 40);
            this.button96.Key = "Key_Menu_Tonghop_Dulieu";
            this.button96.Location = new System.Drawing.Point(1176, 4);
            this.button96.Margin = new System.Windows.Forms.Padding(4);
            this.button96.Name = "button96";
            appearance332.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(212)))), ((int)(((byte)(244)))));
            appearance332.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance332.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(161)))), ((int)(((byte)(226)))));
            this.button96.PressedAppearance = appearance332;
            this.button96.Size = new System.Drawing.Size(206, 100);
            this.button96.TabIndex = 52;
            this.button96.Text = "TongHopDuLieuTuSayLuong";
            this.button96.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            this.button96.ToolTipText = "HuongDanTongHopDuLieuTuPhanMemSayLuong";
            this.button96.UseAppStyling = false;
            this.button96.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.button96.Click += new System.EventHandler(this.button_Click);
            appearance333.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(246)))), ((int)(((byte)(247)))));
            appearance333.BorderAlpha = Infragistics.Win.Alpha.Opaque;
            appearance333.Image = Properties.Resources.HT_05;
            appearance333.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance333.ImageVAlign = Infragistics.Win.VAlign.Top;
            appearance333.TextHAlignAsString = "Left";
            appearance333.TextVAlignAsString = "Middle";
            appearance333.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;
            this.ultraDropDownButton4.Appearance = appearance333;
            this.ultraDropDownButton4.Font = new Font(this.ultraDropDownButton4.Font.FontFamily, 8.25f);
            appearance334.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(226)))), ((int)(((byte)(242)))));
            this.ultraDropDownButton4.HotTrackAppearance = appearance334;
            this.ultraDropDownButton4.ImageSize = new System.Drawing.Size(32, 32);
            this.ultraDropDownButton4.Location = new System.Drawing.Point(1400, 4);
            this.ultraDropDownButton4.Margin = new System.Windows.Forms.Padding(4);
            this.ultraDropDownButton4.Name = "ultraDropDownButton4";
            this.ultraDropDownButton4.PopupItemKey = "MayInMain";
            this.ultraDropDownButton4.PopupItemProvider = this.popMenuThu896;
            appearance335.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(212)))), ((int)(((byte)(244)))));
            appearance335.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance335.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(161)))), ((int)(((byte)(226)))));
            this.ultraDropDownButton4.PressedAppearance = appearance335;
            this.ultraDropDownButton4.Size = new System.Drawing.Size(97, 87);
            this.ultraDropDownButton4.Style = Infragistics.Win.Misc.SplitButtonDisplayStyle.DropDownButtonOnly;
            this.ultraDropDownButton4.TabIndex = 56;
            this.ultraDropDownButton4.Text = "InAn";
            this.ultraDropDownButton4.UseAppStyling = false;
            this.ultraDropDownButton4.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // popMenuThu896
            // 
            this.popMenuThu896.PopupControl = this.menuThu_896;
            // 
            // menuThu_896
            // 
            this.menuThu_896.AutoScroll = true;
            this.menuThu_896.BackColor = System.Drawing.Color.Transparent;
            this.menuThu_896.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(172)))), ((int)(((byte)(172)))));
            this.menuThu_896.Controls.Add(this.panel3);
            this.menuThu_896.Location = new System.Drawing.Point(564, 4);
            this.menuThu_896.Margin = new System.Windows.Forms.Padding(4);
            this.menuThu_896.Name = "MayInMain";
            this.menuThu_896.PanelColor = System.Drawing.Color.White;
            this.menuThu_896.Size = new System.Drawing.Size(552, 572);
            this.menuThu_896.TabIndex = 65;
            this.menuThu_896.Visible = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.flowLayoutPanel11);
            this.panel3.Location = new System.Drawing.Point(4, 0);
            this.panel3.Margin = new System.Windows.Forms.Padding(4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(521, 775);
            this.panel3.TabIndex = 0;
            // 
            // flowLayoutPanel11
            // 
            this.flowLayoutPanel11.Controls.Add(this.button102);
            this.flowLayoutPanel11.Controls.Add(this.button104);
            this.flowLayoutPanel11.Controls.Add(this.button105);
            this.flowLayoutPanel11.Controls.Add(this.button106);
            this.flowLayoutPanel11.Controls.Add(this.button107);
            this.flowLayoutPanel11.Controls.Add(this.button108);
            this.flowLayoutPanel11.Controls.Add(this.button109);
            this.flowLayoutPanel11.Controls.Add(this.button110);
            this.flowLayoutPanel11.Controls.Add(this.button111);
            this.flowLayoutPanel11.Controls.Add(this.button112);
            this.flowLayoutPanel11.Controls.Add(this.button113);
            this.flowLayoutPanel11.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel11.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel11.Margin = new System.Windows.Forms.Padding(4);
            this.flowLayoutPanel11.Name = "flowLayoutPanel11";
            this.flowLayoutPanel11.Size = new System.Drawing.Size(521, 771);
            this.flowLayoutPanel11.TabIndex = 0;
            // 
            // button102
            // 
            appearance336.BackColor = System.Drawing.Color.Transparent;
            appearance336.BorderAlpha = Infragistics.Win.Alpha.Opaque;
            appearance336.Image = Properties.Resources._603;
            appearance336.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance336.TextHAlignAsString = "Right";
            appearance336.TextVAlignAsString = "Middle";
            appearance336.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;
            this.button102.Appearance = appearance336;
            appearance337.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(226)))), ((int)(((byte)(242)))));
            appearance337.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance337.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(180)))), ((int)(((byte)(234)))));
            this.button102.HotTrackAppearance = appearance337;
            this.button102.ImageSize = new System.Drawing.Size(40, 40);
            this.button102.Key = "Key_Menu_Phieu_Thu";
            this.button102.Location = new System.Drawing.Point(4, 4);
            this.button102.Margin = new System.Windows.Forms.Padding(4);
            this.button102.Name = "button102";
            appearance338.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(212)))), ((int)(((byte)(244)))));
            appearance338.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance338.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(161)))), ((int)(((byte)(226)))));
            this.button102.PressedAppearance = appearance338;
            this.button102.Size = new System.Drawing.Size(512, 60);
            this.button102.TabIndex = 92;
            this.button102.Text = "PhieuThu";
            this.button102.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            this.button102.ToolTipText = "PhieuThu";
            this.button102.UseAppStyling = false;
            this.button102.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.button102.Click += new System.EventHandler(this.button_Click);
            // 
            // button104
            // 
            appearance339.BackColor = System.Drawing.Color.Transparent;
            appearance339.BorderAlpha = Infragistics.Win.Alpha.Opaque;
            appearance339.Image = Properties.Resources._603a;
            appearance339.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance339.TextHAlignAsString = "Right";
            appearance339.TextVAlignAsString = "Middle";
            appearance339.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;
            this.button104.Appearance = appearance339;
            appearance340.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(226)))), ((int)(((byte)(242)))));
            appearance340.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance340.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(180)))), ((int)(((byte)(234)))));
            this.button104.HotTrackAppearance = appearance340;
            this.button104.ImageSize = new System.Drawing.Size(40, 40);
            this.button104.Key = "Key_Menu_Phieu_TraSoHisThayDoi";
            this.button104.Location = new System.Drawing.Point(4, 72);
            this.button104.Margin = new System.Windows.Forms.Padding(4);
            this.button104.Name = "button104";
            appearance341.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(212)))), ((int)(((byte)(244)))));
            appearance341.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance341.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(161)))), ((int)(((byte)(226)))));
            this.button104.PressedAppearance = appearance341;
            this.button104.Size = new System.Drawing.Size(512, 60);
            this.button104.TabIndex = 93;
            this.button104.Text = "PhieuTraSoHisThayDoi";
            this.button104.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            this.button104.ToolTipText = "PhieuTraSoHisThayDoi";
            this.button104.UseAppStyling = false;
            this.button104.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.button104.Click += new System.EventHandler(this.button_Click);
            // 
            // button105
            // 
            appearance342.BackColor = System.Drawing.Color.Transparent;
            appearance342.BorderAlpha = Infragistics.Win.Alpha.Opaque;
            appearance342.Image = Properties.Resources._604;
            appearance342.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance342.TextHAlignAsString = "Right";
            appearance342.TextVAlignAsString = "Middle";
            appearance342.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;
            this.button105.Appearance = appearance342;
            appearance343.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(226)))), ((int)(((byte)(242)))));
            appearance343.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance343.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(180)))), ((int)(((byte)(234)))));
            this.button105.HotTrackAppearance = appearance343;
            this.button105.ImageSize = new System.Drawing.Size(40, 40);
            this.button105.Key = "Key_Menu_Phieu_HoaDonThayDoiPhi";
            this.button105.Location = new System.Drawing.Point(4, 140);
            this.button105.Margin = new System.Windows.Forms.Padding(4);
            this.button105.Name = "button105";
            appearance344.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(212)))), ((int)(((byte)(244)))));
            appearance344.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance344.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(161)))), ((int)(((byte)(226)))));
            this.button105.PressedAppearance = appearance344;
            this.button105.Size = new System.Drawing.Size(512, 60);
            this.button105.TabIndex = 94;
            this.button105.Text = "HoaDonThayDoiPhi";
            this.button105.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            this.button105.ToolTipText = "HoaDonThayDoiPhi";
            this.button105.UseAppStyling = false;
            this.button105.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.button105.Click += new System.EventHandler(this.button_Click);
            // 
            // button106
            // 
            appearance345.BackColor = System.Drawing.Color.Transparent;
            appearance345.BorderAlpha = Infragistics.Win.Alpha.Opaque;
            appearance345.Image = Properties.Resources._605;
            appearance345.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance345.TextHAlignAsString = "Right";
            appearance345.TextVAlignAsString = "Middle";
            appearance345.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;
            this.button106.Appearance = appearance345;
            appearance346.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(226)))), ((int)(((byte)(242)))));
            appearance346.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance346.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(180)))), ((int)(((byte)(234)))));
            this.button106.HotTrackAppearance = appearance346;
            this.button106.ImageSize = new System.Drawing.Size(40, 40);
            this.button106.Key = "Key_Menu_Phieu_TongHop";
            this.button106.Location = new System.Drawing.Point(4, 208);
            this.button106.Margin = new System.Windows.Forms.Padding(4);
            this.button106.Name = "button106";
            appearance347.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(212)))), ((int)(((byte)(244)))));
            appearance347.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance347.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(161)))), ((int)(((byte)(226)))));
            this.button106.PressedAppearance = appearance347;
            this.button106.Size = new System.Drawing.Size(512, 60);
            this.button106.TabIndex = 96;
            this.button106.Text = "PhieuThuTongHop";
            this.button106.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            this.button106.ToolTipText = "PhieuThuTongHop";
            this.button106.UseAppStyling = false;
            this.button106.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.button106.Click += new System.EventHandler(this.button_Click);
            // 
            // button107
            // 
            appearance348.BackColor = System.Drawing.Color.Transparent;
            appearance348.BorderAlpha = Infragistics.Win.Alpha.Opaque;
            appearance348.Image = Properties.Resources._606a;
            appearance348.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance348.TextHAlignAsString = "Right";
            appearance348.TextVAlignAsString = "Middle";
            appearance348.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;
            this.button107.Appearance = appearance348;
            appearance349.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(226)))), ((int)(((byte)(242)))));
            appearance349.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance349.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(180)))), ((int)(((byte)(234)))));
            this.button107.HotTrackAppearance = appearance349;
            this.button107.ImageSize = new System.Drawing.Size(40, 40);
            this.button107.Key = "Key_Menu_Phieu_HuyGiaoDich";
            this.button107.Location = new System.Drawing.Point(4, 276);
            this.button107.Margin = new System.Windows.Forms.Padding(4);
            this.button107.Name = "button107";
            appearance350.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(212)))), ((int)(((byte)(244)))));
            appearance350.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance350.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(161)))), ((int)(((byte)(226)))));
            this.button107.PressedAppearance = appearance350;
            this.button107.Size = new System.Drawing.Size(512, 60);
            this.button107.TabIndex = 97;
            this.button107.Text = "HuyGiaoDich";
            this.button107.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            this.button107.ToolTipText = "HuyGiaoDich";
            this.button107.UseAppStyling = false;
            this.button107.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.button107.Click += new System.EventHandler(this.button_Click);
            // 
            // button108
            // 
            appearance351.BackColor = System.Drawing.Color.Transparent;
            appearance351.BorderAlpha = Infragistics.Win.Alpha.Opaque;
            appearance351.Image = Properties.Resources._606b;
            appearance351.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance351.TextHAlignAsString = "Right";
            appearance351.TextVAlignAsString = "Middle";
            appearance351.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;
            this.button108.Appearance = appearance351;
            appearance352.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(226)))), ((int)(((byte)(242)))));
            appearance352.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance352.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(180)))), ((int)(((byte)(234)))));
            this.button108.HotTrackAppearance = appearance352;
            this.button108.ImageSize = new System.Drawing.Size(40, 40);
            this.button108.Key = "Key_Menu_Phieu_GiaoDichGanNhat";
            this.button108.Location = new System.Drawing.Point(4, 344);
            this.button108.Margin = new System.Windows.Forms.Padding(4);
            this.button108.Name = "button108";
            appearance353.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(212)))), ((int)(((byte)(244)))));
            appearance353.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance353.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(161)))), ((int)(((byte)(226)))));
            this.button108.PressedAppearance = appearance353;
            this.button108.Size = new System.Drawing.Size(512, 60);
            this.button108.TabIndex = 95;
            this.button108.Text = "GiaoDichGanNhat";
            this.button108.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            this.button108.ToolTipText = "GiaoDichGanNhat";
            this.button108.UseAppStyling = false;
            this.button108.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.button108.Click += new System.EventHandler(this.button_Click);
            // 
            // button109
            // 
            appearance354.BackColor = System.Drawing.Color.Transparent;
            appearance354.BorderAlpha = Infragistics.Win.Alpha.Opaque;
            appearance354.Image = Properties.Resources._607;
            appearance354.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance354.TextHAlignAsString = "Right";
            appearance354.TextVAlignAsString = "Middle";
            appearance354.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;
            this.button109.Appearance = appearance354;
            appearance355.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(226)))), ((int)(((byte)(242)))));
            appearance355.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance355.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(180)))), ((int)(((byte)(234)))));
            this.button109.HotTrackAppearance = appearance355;
            this.button109.ImageSize = new System.Drawing.Size(40, 40);
            this.button109.Key = "Key_Menu_Tra_Cuu_Bien_Lai";
            this.button109.Location = new System.Drawing.Point(4, 412);
            this.button109.Margin = new System.Windows.Forms.Padding(4);
            this.button109.Name = "button109";
            appearance356.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(212)))), ((int)(((byte)(244)))));
            appearance356.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance356.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(161)))), ((int)(((byte)(226)))));
            this.button109.PressedAppearance = appearance356;
            this.button109.Size = new System.Drawing.Size(512, 60);
            this.button109.TabIndex = 87;
            this.button109.Text = "TraCuuBienLai";
            this.button109.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            this.button109.ToolTipText = "TraCuuBienLai";
            this.button109.UseAppStyling = false;
            this.button109.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.button109.Click += new System.EventHandler(this.button_Click);
            // 
            // button110
            // 
            appearance357.BackColor = System.Drawing.Color.Transparent;
            appearance357.BorderAlpha = Infragistics.Win.Alpha.Opaque;
            appearance357.Image = Properties.Resources._608;
            appearance357.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance357.TextHAlignAsString = "Right";
            appearance357.TextVAlignAsString = "Middle";
            appearance357.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;
            this.button110.Appearance = appearance357;
            appearance358.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(226)))), ((int)(((byte)(242)))));
            appearance358.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance358.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(180)))), ((int)(((byte)(234)))));
            this.button110.HotTrackAppearance = appearance358;
            this.button110.ImageSize = new System.Drawing.Size(40, 40);
            this.button110.Key = "Key_Menu_Kiem_Dem_Bien_Lai";
            this.button110.Location = new System.Drawing.Point(4, 480);
            this.button110.Margin = new System.Windows.Forms.Padding(4);
            this.button110.Name = "button110";
            appearance359.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(212)))), ((int)(((byte)(244)))));
            appearance359.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance359.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(161)))), ((int)(((byte)(226)))));
            this.button110.PressedAppearance = appearance359;
            this.button110.Size = new System.Drawing.Size(512, 60);
            this.button110.TabIndex = 86;
            this.button110.Text = "KiemDemBienLai";
            this.button110.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            this.button110.ToolTipText = "KiemDemBienLai";
            this.button110.UseAppStyling = false;
            this.button110.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.button110.Click += new System.EventHandler(this.button_Click);
            // 
            // button111
            // 
            appearance360.BackColor = System.Drawing.Color.Transparent;
            appearance360.BorderAlpha = Infragistics.Win.Alpha.Opaque;
            appearance360.Image = Properties.Resources._610;
            appearance360.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance360.TextHAlignAsString = "Right";
            appearance360.TextVAlignAsString = "Middle";
            appearance360.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;
            this.button111.Appearance = appearance360;
            appearance361.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(226)))), ((int)(((byte)(242)))));
            appearance361.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance361.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(180)))), ((int)(((byte)(234)))));
            this.button111.HotTrackAppearance = appearance361;
            this.button111.ImageSize = new System.Drawing.Size(40, 40);
            this.button111.Key = "Key_Menu_Bao_Cao_Tinh_Hinh_Su_Dung_Bien_Lai";
            this.button111.Location = new System.Drawing.Point(4, 548);
            this.button111.Margin = new System.Windows.Forms.Padding(4);
            this.button111.Name = "button111";
            appearance362.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(212)))), ((int)(((byte)(244)))));
            appearance362.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance362.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(161)))), ((int)(((byte)(226)))));
            this.button111.PressedAppearance = appearance362;
            this.button111.Size = new System.Drawing.Size(512, 60);
            this.button111.TabIndex = 85;
            this.button111.Text = "BaoCaoTinhHinhSuDungBienLai";
            this.button111.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            this.button111.ToolTipText = "BaoCaoTinhHinhSuDungBienLai";
            this.button111.UseAppStyling = false;
            this.button111.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.button111.Click += new System.EventHandler(this.button_Click);
            // 
            // button112
            // 
            appearance363.BackColor = System.Drawing.Color.Transparent;
            appearance363.BorderAlpha = Infragistics.Win.Alpha.Opaque;
            appearance363.Image = Properties.Resources._612;
            appearance363.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance363.TextHAlignAsString = "Right";
            appearance363.TextVAlignAsString = "Middle";
            appearance363.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;
            this.button112.Appearance = appearance363;
            appearance364.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(226)))), ((int)(((byte)(242)))));
            appearance364.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance364.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(180)))), ((int)(((byte)(234)))));
            this.button112.HotTrackAppearance = appearance364;
            this.button112.ImageSize = new System.Drawing.Size(40, 40);
            this.button112.Key = "Key_Menu_Nhan_thong_bao_cap_ma";
            this.button112.Location = new System.Drawing.Point(4, 616);
            this.button112.Margin = new System.Windows.Forms.Padding(4);
            this.button112.Name = "button112";
            appearance365.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(212)))), ((int)(((byte)(244)))));
            appearance365.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance365.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(161)))), ((int)(((byte)(226)))));
            this.button112.PressedAppearance = appearance365;
            this.button112.Size = new System.Drawing.Size(512, 60);
            this.button112.TabIndex = 80;
            this.button112.Text = "ThongBaoCap";
            this.button112.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            this.button112.ToolTipText = "ThongBaoCap";
            this.button112.UseAppStyling = false;
            this.button112.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.button112.Click += new System.EventHandler(this.button_Click);
            // 
            // button113
            // 
            appearance366.BackColor = System.Drawing.Color.Transparent;
            appearance366.BorderAlpha = Infragistics.Win.Alpha.Opaque;
            appearance366.Image = Properties.Resources._613;
            appearance366.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance366.TextHAlignAsString = "Right";
            appearance366.TextVAlignAsString = "Middle";
            appearance366.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;
            this.button113.Appearance = appearance366;
            appearance367.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(226)))), ((int)(((byte)(242)))));
            appearance367.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance367.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(180)))), ((int)(((byte)(234)))));
            this.button113.HotTrackAppearance = appearance367;
            this.button113.ImageSize = new System.Drawing.Size(40, 40);
            this.button113.Key = "Key_Menu_Nhan_thong_bao_huy";
            this.button113.Location = new System.Drawing.Point(4, 684);
            this.button113.Margin = new System.Windows.Forms.Padding(4);
            this.button113.Name = "button113";
            appearance368.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(212)))), ((int)(((byte)(244)))));
            appearance368.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance368.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(161)))), ((int)(((byte)(226)))));
            this.button113.PressedAppearance = appearance368;
            this.button113.Size = new System.Drawing.Size(512, 60);
            this.button113.TabIndex = 81;
            this.button113.Text = "ThongBaoHuy";
            this.button113.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            this.button113.ToolTipText = "ThongBaoHuy";
            this.button113.UseAppStyling = false;
            this.button113.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.button113.Click += new System.EventHandler(this.button_Click);
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.Controls.Add(this.ultraDropDownButton3);
            this.ultraTabPageControl6.Controls.Add(this.button91);
            this.ultraTabPageControl6.Controls.Add(this.button90);
            this.ultraTabPageControl6.Controls.Add(this.button57);
            this.ultraTabPageControl6.Controls.Add(this.button58);
            this.ultraTabPageControl6.Controls.Add(this.button59);
            this.ultraTabPageControl6.Controls.Add(this.button61);
            this.ultraTabPageControl6.Controls.Add(this.button64);
            this.ultraTabPageControl6.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Size = new System.Drawing.Size(1682, 127);
            // 
            // ultraDropDownButton3
            // 
            appearance369.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(246)))), ((int)(((byte)(247)))));
            appearance369.BorderAlpha = Infragistics.Win.Alpha.Opaque;
            appearance369.Image = Properties.Resources.HT_05;
            appearance369.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance369.ImageVAlign = Infragistics.Win.VAlign.Top;
            appearance369.TextHAlignAsString = "Left";
            appearance369.TextVAlignAsString = "Middle";
            appearance369.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;
            this.ultraDropDownButton3.Appearance = appearance369;
            this.ultraDropDownButton3.Font = new Font(this.ultraDropDownButton3.Font.FontFamily, 8.25f);
            appearance370.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(226)))), ((int)(((byte)(242)))));
            this.ultraDropDownButton3.HotTrackAppearance = appearance370;
            this.ultraDropDownButton3.ImageSize = new System.Drawing.Size(32, 32);
            this.ultraDropDownButton3.Location = new System.Drawing.Point(1419, 5);
            this.ultraDropDownButton3.Margin = new System.Windows.Forms.Padding(4);
            this.ultraDropDownButton3.Name = "ultraDropDownButton3";
            this.ultraDropDownButton3.PopupItemKey = "CSBHXHMainNEW";
            this.ultraDropDownButton3.PopupItemProvider = this.popMenuCSBHXH896;
            appearance371.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(212)))), ((int)(((byte)(244)))));
            appearance371.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance371.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(161)))), ((int)(((byte)(226)))));
            this.ultraDropDownButton3.PressedAppearance = appearance371;
            this.ultraDropDownButton3.Size = new System.Drawing.Size(97, 87);
            this.ultraDropDownButton3.Style = Infragistics.Win.Misc.SplitButtonDisplayStyle.DropDownButtonOnly;
            this.ultraDropDownButton3.TabIndex = 49;
        }
    }
}
