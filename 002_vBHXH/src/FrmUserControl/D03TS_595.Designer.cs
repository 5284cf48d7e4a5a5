using System;

namespace vBHXH.FrmUserControl
{
    partial class D03TS_595
    {
        #region Source created by Ultragrid Creator
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void LoadList(Infragistics.Win.UltraWinGrid.UltraGridRow rows)
        {
            string MaHuyen_KS = rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaHuyen_KS)].Value.ToString();
            if (!rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaHuyen_KS)].Value.ToString().Contains(".") && MaHuyen_KS != "")
            {
                rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaHuyen_KS)].Value =
                    rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaTinh_KS)].Value != DBNull.Value &&
                    rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaHuyen_KS)].Value != DBNull.Value
                        ? rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaHuyen_KS)].Value
                              .ToString() +
                          "." +
                          rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaTinh_KS)].Value
                              .ToString()
                        : (object)DBNull.Value;
            }

            string MaXa_KS = rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaXa_KS)].Value.ToString();
            if (!rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaXa_KS)].Value.ToString()
                    .Contains(".") && MaXa_KS != "")
            {
                rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaXa_KS)].Value =
                    rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaXa_KS)].Value != DBNull.Value &&
                    rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaHuyen_KS)].Value != DBNull.Value &&
                    rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaTinh_KS)].Value != DBNull.Value
                        ? rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaXa_KS)].Value
                              .ToString() +
                          "." +
                          rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaHuyen_KS)].Value
                              .ToString()
                        : (object)DBNull.Value;
            }

            string MaHuyen_NN = rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaHuyen_NN)].Value.ToString();
            if (!rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaHuyen_NN)].Value.ToString().Contains(".") && MaHuyen_NN != "")
            {
                rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaHuyen_NN)].Value =
                    rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaTinh_NN)].Value != DBNull.Value &&
                    rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaHuyen_NN)].Value != DBNull.Value
                        ? rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaHuyen_NN)].Value
                              .ToString() +
                          ".".ToString() +
                          rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaTinh_NN)].Value
                              .ToString()
                        : (object)DBNull.Value;
            }

            string MaXa_NN = rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaXa_NN)].Value.ToString();
            if (!rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaXa_NN)].Value.ToString()
                    .Contains(".") && MaXa_NN != "")
            {
                rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaXa_NN)].Value =
                    rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaXa_NN)].Value != DBNull.Value &&
                    rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaHuyen_NN)].Value != DBNull.Value &&
                    rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaTinh_NN)].Value != DBNull.Value
                        ? rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaXa_NN)].Value
                              .ToString() + "."
                              + rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaHuyen_NN)].Value
                                  .ToString()
                        : (object)DBNull.Value;
            }
            
            
            string MaHuyen_DangSS = rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaHuyen_DangSS)].Value.ToString();
            if (!rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaHuyen_DangSS)].Value.ToString()
                    .Contains(".") && MaHuyen_DangSS != "")
            {
                rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaHuyen_DangSS)].Value =
                    rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaTinh_DangSS)].Value != DBNull.Value &&
                    rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaHuyen_DangSS)].Value != DBNull.Value
                        ? rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaHuyen_DangSS)].Value
                              .ToString() +
                          "." +
                          rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaTinh_DangSS)].Value
                              .ToString()
                        : (object)DBNull.Value;
            }

            string MaXa_DangSS = rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaXa_DangSS)].Value.ToString();
            if (!rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaXa_DangSS)].Value.ToString()
                    .Contains(".") && MaXa_DangSS != "")
            {
                rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaXa_DangSS)].Value =
                    rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaXa_DangSS)].Value != DBNull.Value &&
                    rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaHuyen_DangSS)].Value != DBNull.Value &&
                    rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaTinh_DangSS)].Value != DBNull.Value
                        ? rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaXa_DangSS)].Value
                              .ToString() +
                          "." +
                          rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaHuyen_DangSS)].Value
                              .ToString()
                        : (object)DBNull.Value;
            }

            string Ma_BV = rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.Ma_BV)].Value.ToString();
            // The hospital list holds "code_name" (GetVlstdm_benhvienAlls2): the stored code takes its name.
            if (!rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.Ma_BV)].Value.ToString()
                    .Contains("_") && Ma_BV != "")
            {
                rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.Ma_BV)].Value =
                    rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.Ma_BV)].Value != DBNull.Value &&
                    rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaTinh_BV)].Value != DBNull.Value
                        ? rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.Ma_BV)].Value
                              .ToString() +
                          "_" +
                          vBHXH.Base.CaseClass.GetTenBenhVienTheoDM(Ma_BV, rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaTinh_BV)].Value
                              .ToString())
                        : (object)DBNull.Value;
            }

            if (CheckEnumD03TS595.IsColumnEdit(rows))
            {
                rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.PhuLuc)].Value = SharedObject.UserInfo.PhuLucDSTH;
            }
        }
        
        #endregion Source created by Ultragrid Creator

        /// <summary>
        /// Lays out the D03-TS declaration: the period, participant group and category, calculation method, card count,
        /// base salary, state-budget rate and funding source with the load, delete, copy and export buttons above, and
        /// the participant grid below.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.appStylistRuntime1 = new Infragistics.Win.AppStyling.Runtime.AppStylistRuntime();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new Infragistics.Win.Misc.UltraLabel();
            this.label14 = new Infragistics.Win.Misc.UltraLabel();
            this.txtDotKeKhai = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraCBNhomDoiTuong = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraCBDoiTuong = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraCBHinhThucTinh = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.txtSoTheBHYT = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.txtLuongCoSo = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraNSNN = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraNguonDong = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraHuongDan = new Infragistics.Win.Misc.UltraLabel();
            this.btnNapDuLieu = new Infragistics.Win.Misc.UltraButton();
            this.btnXoa = new Infragistics.Win.Misc.UltraButton();
            this.btnSaoChep = new Infragistics.Win.Misc.UltraButton();
            this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            this.ugDanhSach = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.label1.Location = new System.Drawing.Point(8, 6);
            this.label1.Size = new System.Drawing.Size(420, 20);
            this.label1.Text = "Danh sách người tham gia BHYT (D03-TS)";
            this.txtDotKeKhai.Location = new System.Drawing.Point(440, 6);
            this.txtDotKeKhai.Size = new System.Drawing.Size(200, 20);
            this.label14.Location = new System.Drawing.Point(650, 6);
            this.label14.Size = new System.Drawing.Size(80, 20);
            this.label14.Text = "Thu gọn";
            this.ultraLabel4.Location = new System.Drawing.Point(8, 34);
            this.ultraLabel4.Size = new System.Drawing.Size(100, 20);
            this.ultraLabel4.Text = "Nhóm đối tượng";
            this.ultraCBNhomDoiTuong.Location = new System.Drawing.Point(110, 32);
            this.ultraCBNhomDoiTuong.Size = new System.Drawing.Size(200, 21);
            this.ultraCBNhomDoiTuong.ValueChanged += new System.EventHandler(this.ultraNhomDoiTuong_ValueChanged);
            this.ultraCBNhomDoiTuong.SelectionChanged += new System.EventHandler(this.ultraCBNhomDoiTuong_SelectionChanged);
            this.ultraCBNhomDoiTuong.BeforeDropDown += new System.ComponentModel.CancelEventHandler(this.ultraCBNhomDoiTuong_BeforeDropDown);
            this.ultraLabel3.Location = new System.Drawing.Point(320, 34);
            this.ultraLabel3.Size = new System.Drawing.Size(70, 20);
            this.ultraLabel3.Text = "Đối tượng";
            this.ultraCBDoiTuong.Location = new System.Drawing.Point(392, 32);
            this.ultraCBDoiTuong.Size = new System.Drawing.Size(250, 21);
            this.ultraCBDoiTuong.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ultraCBDoiTuong_InitializeLayout);
            this.ultraCBDoiTuong.ValueChanged += new System.EventHandler(this.ultraCBDoiTuong_ValueChanged);
            this.ultraLabel5.Location = new System.Drawing.Point(652, 34);
            this.ultraLabel5.Size = new System.Drawing.Size(90, 20);
            this.ultraLabel5.Text = "Hình thức tính";
            this.ultraCBHinhThucTinh.Location = new System.Drawing.Point(744, 32);
            this.ultraCBHinhThucTinh.Size = new System.Drawing.Size(150, 21);
            this.ultraCBHinhThucTinh.ValueChanged += new System.EventHandler(this.UltraCBHinhThucTinh_ValueChanged);
            this.ultraLabel1.Location = new System.Drawing.Point(8, 62);
            this.ultraLabel1.Size = new System.Drawing.Size(100, 20);
            this.ultraLabel1.Text = "Số thẻ BHYT";
            this.txtSoTheBHYT.Location = new System.Drawing.Point(110, 60);
            this.txtSoTheBHYT.Size = new System.Drawing.Size(80, 21);
            this.txtSoTheBHYT.ValueChanged += new System.EventHandler(this.txtSoTheBHYT_ValueChanged);
            this.ultraLabel2.Location = new System.Drawing.Point(200, 62);
            this.ultraLabel2.Size = new System.Drawing.Size(90, 20);
            this.ultraLabel2.Text = "Mức lương cơ sở";
            this.txtLuongCoSo.Location = new System.Drawing.Point(292, 60);
            this.txtLuongCoSo.Size = new System.Drawing.Size(100, 21);
            this.ultraLabel7.Location = new System.Drawing.Point(402, 62);
            this.ultraLabel7.Size = new System.Drawing.Size(130, 20);
            this.ultraLabel7.Text = "Tỷ lệ NSNN hỗ trợ (%)";
            this.ultraNSNN.Location = new System.Drawing.Point(534, 60);
            this.ultraNSNN.Size = new System.Drawing.Size(60, 21);
            this.ultraNSNN.ValueChanged += new System.EventHandler(this.ultraNSNN_ValueChanged);
            this.ultraLabel6.Location = new System.Drawing.Point(604, 62);
            this.ultraLabel6.Size = new System.Drawing.Size(80, 20);
            this.ultraLabel6.Text = "Nguồn đóng";
            this.ultraLabel6.Click += new System.EventHandler(this.UltraLabel6_Click);
            this.ultraNguonDong.Location = new System.Drawing.Point(686, 60);
            this.ultraNguonDong.Size = new System.Drawing.Size(208, 21);
            this.ultraNguonDong.ValueChanged += new System.EventHandler(this.ultraNguonDong_ValueChanged);
            this.btnNapDuLieu.Location = new System.Drawing.Point(8, 88);
            this.btnNapDuLieu.Size = new System.Drawing.Size(100, 25);
            this.btnNapDuLieu.Text = "Nạp dữ liệu";
            this.btnNapDuLieu.Click += new System.EventHandler(this.btnNapDuLieu_Click);
            this.btnXoa.Location = new System.Drawing.Point(114, 88);
            this.btnXoa.Size = new System.Drawing.Size(100, 25);
            this.btnXoa.Text = "Xóa";
            this.btnXoa.Click += new System.EventHandler(this.btnXoa_Click);
            this.btnSaoChep.Location = new System.Drawing.Point(220, 88);
            this.btnSaoChep.Size = new System.Drawing.Size(100, 25);
            this.btnSaoChep.Text = "Sao chép";
            this.btnSaoChep.Click += new System.EventHandler(this.btnSaoChep_Click);
            this.ultraButton1.Location = new System.Drawing.Point(326, 88);
            this.ultraButton1.Size = new System.Drawing.Size(100, 25);
            this.ultraButton1.Text = "Xuất Excel";
            this.ultraButton1.Click += new System.EventHandler(this.ultraButton1_Click);
            this.ultraHuongDan.Location = new System.Drawing.Point(436, 92);
            this.ultraHuongDan.Size = new System.Drawing.Size(80, 20);
            this.ultraHuongDan.Text = "Hướng dẫn";
            this.ultraHuongDan.Click += new System.EventHandler(this.UltraHuongDan_Click);
            this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] { this.label1, this.txtDotKeKhai, this.label14, this.ultraLabel4, this.ultraCBNhomDoiTuong, this.ultraLabel3, this.ultraCBDoiTuong, this.ultraLabel5, this.ultraCBHinhThucTinh, this.ultraLabel1, this.txtSoTheBHYT, this.ultraLabel2, this.txtLuongCoSo, this.ultraLabel7, this.ultraNSNN, this.ultraLabel6, this.ultraNguonDong, this.btnNapDuLieu, this.btnXoa, this.btnSaoChep, this.ultraButton1, this.ultraHuongDan });
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Size = new System.Drawing.Size(900, 120);
            // 
            // ugDanhSach
            // 
            this.ugDanhSach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugDanhSach.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.uG_D03TS_595_InitializeLayout);
            this.ugDanhSach.AfterExitEditMode += new System.EventHandler(this.uG_D03TS_595_AfterExitEditMode);
            this.ugDanhSach.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.uG_D03TS_595_BeforeRowsDeleted);
            this.ugDanhSach.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(this.uG_D03TS_595_CellDataError);
            this.ugDanhSach.AfterCellActivate += new System.EventHandler(this.ugDanhSach_AfterCellActivate);
            this.ugDanhSach.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.ugDanhSach_ClickCell);
            this.ugDanhSach.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.ugDanhSach_AfterRowInsert);
            this.panel2.Controls.Add(this.ugDanhSach);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // D03TS_595
            // 
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "D03TS_595";
            this.Size = new System.Drawing.Size(900, 500);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
