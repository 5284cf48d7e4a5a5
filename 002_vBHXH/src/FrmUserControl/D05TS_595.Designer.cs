using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    partial class D05TS_595
    {
        private void ugDanhSach_CellChange(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            if (e.Cell.Column.Key == _mapName.NameProperty(p => p.CheckChuHo))
            {
                ugDanhSach.UpdateData();
                ugDanhSach.Update();

                var cells = e.Cell.Row.Cells;
                if (cells[_mapName.NameProperty(p => p.CheckChuHo)].Value.IsNotNullOrEmpty() && cells[_mapName.NameProperty(p => p.MasoBHXH)].Value.IsNullOrEmpty())
                {
                    if (cells[_mapName.NameProperty(p => p.CheckChuHo)].Value.ToBool())
                    {
                        ThanhVien_595 tv = new ThanhVien_595();

                        var checkTV = listThanhVien.Where(x => x.HoTen == cells[_mapName.NameProperty(p => p.HoTen)].Value.ToString().Trim()
                                             && x.GioiTinh == cells[_mapName.NameProperty(p => p.GioiTinh)].Value.ToString().Trim()
                                             && x.NgaySinh == (cells[_mapName.NameProperty(p => p.NgaySinh)].Value.IsNullOrEmpty() ? "" : ((System.DateTime)cells[_mapName.NameProperty(p => p.NgaySinh)].Value).ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture))
                                        ).ToList();
                        if (checkTV.Count > 0)
                        {
                            if (MessageBox.Show("Đã tồn tại Nhân viên này, bạn có muốn thêm ?", "Thông báo", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                            {
                                ShowAddendum(ugDanhSach.ActiveCell.Row);
                                cells[_mapName.NameProperty(p => p.CheckChuHo)].Value = "3";
                            }else
                            {
                                cells[_mapName.NameProperty(p => p.CheckChuHo)].Value = "3";
                                return;
                            }
                            
                        }
                        else
                        {
                            //Lưu vào bảng thanh viên
                            cells[_mapName.NameProperty(p => p.SoGiayTo)].Value = "";
                            cells[_mapName.NameProperty(p => p.LoaiGiayTo)].Value = "";
                            cells[_mapName.NameProperty(p => p.DienThoai)].Value = "";
                            cells[_mapName.NameProperty(p => p.MaThon)].Value = "";
                            cells[_mapName.NameProperty(p => p.DaCoPhuLuc)].Value = "18";
                            UltraGridCell uGridChuHo = cells[_mapName.NameProperty(p => p.HoTen_ChuHo)];
                            uGridChuHo.Value = cells[_mapName.NameProperty(p => p.HoTen)].Value.IsNullOrEmpty() ? "" : cells[_mapName.NameProperty(p => p.HoTen)].Value;
                            UltraGridCell uGridTinh = cells[_mapName.NameProperty(p => p.MaTinh)];
                            uGridTinh.Value = cells[_mapName.NameProperty(p => p.MaTinh_KS)].Value.IsNullOrEmpty() ? "" : cells[_mapName.NameProperty(p => p.MaTinh_KS)].Value;
                            UltraGridCell uGridHuyen = cells[_mapName.NameProperty(p => p.MaHuyen)];
                            uGridHuyen.Value = cells[_mapName.NameProperty(p => p.MaHuyen_KS)].Value.IsNullOrEmpty() ? "" : cells[_mapName.NameProperty(p => p.MaHuyen_KS)].Value.ToString().Split('_')[0];
                            UltraGridCell uGridXa = cells[_mapName.NameProperty(p => p.MaXa)];
                            uGridXa.Value = cells[_mapName.NameProperty(p => p.MaXa_KS)].Value.IsNullOrEmpty() ? "" : cells[_mapName.NameProperty(p => p.MaXa_KS)].Value.ToString().Split('_')[0];
                            // Chuyển qua Master
                            tv.HoTen = cells[_mapName.NameProperty(p => p.HoTen)].Value.IsNullOrEmpty() ? "" : cells[_mapName.NameProperty(p => p.HoTen)].Value.ToString();
                            tv.NgaySinh = cells[_mapName.NameProperty(p => p.NgaySinh)].Value.IsNullOrEmpty() ? "" : ((System.DateTime)cells[_mapName.NameProperty(p => p.NgaySinh)].Value).ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                            tv.CCNS = cells[_mapName.NameProperty(p => p.CCNS)].Value.IsNullOrEmpty() ? "" : cells[_mapName.NameProperty(p => p.CCNS)].Value.ToString();
                            tv.GioiTinh = cells[_mapName.NameProperty(p => p.GioiTinh)].Value.IsNullOrEmpty() ? "" : cells[_mapName.NameProperty(p => p.GioiTinh)].Value.ToString();
                            tv.MaTinh_KS = cells[_mapName.NameProperty(p => p.MaTinh_KS)].Value.IsNullOrEmpty() ? "" : cells[_mapName.NameProperty(p => p.MaTinh_KS)].Value.ToString();
                            tv.MaHuyen_KS = cells[_mapName.NameProperty(p => p.MaHuyen_KS)].Value.IsNullOrEmpty() ? "" : cells[_mapName.NameProperty(p => p.MaHuyen_KS)].Value.ToString().Split('_')[0];
                            tv.MaXa_KS = cells[_mapName.NameProperty(p => p.MaXa_KS)].Value.IsNullOrEmpty() ? "" : cells[_mapName.NameProperty(p => p.MaXa_KS)].Value.ToString().Split('_')[0];
                            tv.CMND = cells[_mapName.NameProperty(p => p.CMND)].Value.IsNullOrEmpty() ? "" : cells[_mapName.NameProperty(p => p.CMND)].Value.ToString();
                            tv.Id_TK01 = cells[_mapName.NameProperty(p => p.ID_TK01)].Value.IsNullOrEmpty() ? "" : cells[_mapName.NameProperty(p => p.ID_TK01)].Value.ToString();
                            tv.DanToc = cells[_mapName.NameProperty(p => p.DanToc)].Value.IsNullOrEmpty() ? "" : cells[_mapName.NameProperty(p => p.DanToc)].Value.ToString();
                            tv.QuocTich = cells[_mapName.NameProperty(p => p.QuocTich)].Value.IsNullOrEmpty() ? "" : cells[_mapName.NameProperty(p => p.QuocTich)].Value.ToString();
                            tv.NguoiThamGia = "Không tham gia BHYT";
                            tv.MoiQuanHe = "Chủ hộ";
                            tv.checkCH = 2;
                            tv.IdRef = int.Parse(IdRef);
                            key = RanDomGuid(listkey);
                            listkey.Add(key);
                            tv.IdThanhVien = key;

                            listThanhVien.Add(tv);
                        }
                    }
                    else
                    {
                        cells[_mapName.NameProperty(p => p.SoGiayTo)].Value = "";
                        cells[_mapName.NameProperty(p => p.LoaiGiayTo)].Value = "";
                        cells[_mapName.NameProperty(p => p.DienThoai)].Value = "";
                        cells[_mapName.NameProperty(p => p.MaThon)].Value = "";
                        cells[_mapName.NameProperty(p => p.HoTen_ChuHo)].Value = "";
                        cells[_mapName.NameProperty(p => p.MaTinh)].Value = "";
                        cells[_mapName.NameProperty(p => p.MaHuyen)].Value = "";
                        cells[_mapName.NameProperty(p => p.MaXa)].Value = "";
                        List<ThanhVien_595> list = listThanhVien.Where(p => p.MoiQuanHe == "Chủ hộ" && p.Id_TK01 == cells[_mapName.NameProperty(c => c.ID_TK01)].Value.ToString()).ToList();
                        if(list.Count > 0)
                        {
                            foreach(ThanhVien_595 tv in list)
                            {
                                listThanhVien.Remove(tv);
                                if (tv.ID.IsNotNullOrEmpty() && tv.ID > 0)
                                {
                                    DanhSachTVDelete.Add(tv.ID);
                                }
                            }
                        }

                        List<ThanhVien_595> listCount = listThanhVien.Where(p => p.IdRef == int.Parse(IdRef)).ToList();

                        if (listCount.Count < 1)
                        {
                            cells[_mapName.NameProperty(p => p.DaCoPhuLuc)].Value = "3";
                        }
                    }
                    
                }
            }
            
            issaved = false;
        }

        /// <summary>
        /// Lays out the D05-TS declaration: the period, social-insurance book number and poverty-line fields with the
        /// load, delete, copy and convert buttons above, and the participant grid below.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label14 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.txtDotKeKhai = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.txtSoSoBHXH = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.txtMucChuanNgheo = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.btnNapDuLieu = new Infragistics.Win.Misc.UltraButton();
            this.btnXoa = new Infragistics.Win.Misc.UltraButton();
            this.btnSaoChep = new Infragistics.Win.Misc.UltraButton();
            this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            this.ultraCalcManager1 = new Infragistics.Win.UltraWinCalcManager.UltraCalcManager();
            this.ugDanhSach = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.label14.Location = new System.Drawing.Point(8, 6);
            this.label14.Size = new System.Drawing.Size(400, 20);
            this.label14.Text = "Form D05";
            this.ultraLabel1.Location = new System.Drawing.Point(8, 34);
            this.ultraLabel1.Size = new System.Drawing.Size(80, 20);
            this.ultraLabel1.Text = "Đợt kê khai";
            this.txtDotKeKhai.Location = new System.Drawing.Point(90, 34);
            this.txtDotKeKhai.Size = new System.Drawing.Size(120, 20);
            this.ultraLabel2.Location = new System.Drawing.Point(220, 34);
            this.ultraLabel2.Size = new System.Drawing.Size(80, 20);
            this.ultraLabel2.Text = "Số sổ BHXH";
            this.txtSoSoBHXH.Location = new System.Drawing.Point(302, 32);
            this.txtSoSoBHXH.Size = new System.Drawing.Size(80, 21);
            this.ultraLabel3.Location = new System.Drawing.Point(392, 34);
            this.ultraLabel3.Size = new System.Drawing.Size(110, 20);
            this.ultraLabel3.Text = "Mức chuẩn nghèo";
            this.txtMucChuanNgheo.Location = new System.Drawing.Point(504, 32);
            this.txtMucChuanNgheo.Size = new System.Drawing.Size(100, 21);
            this.txtMucChuanNgheo.ValueChanged += new System.EventHandler(this.txtMucChuanNgheo_ValueChanged);
            this.btnNapDuLieu.Location = new System.Drawing.Point(8, 60);
            this.btnNapDuLieu.Size = new System.Drawing.Size(100, 25);
            this.btnNapDuLieu.Text = "Nạp dữ liệu";
            this.btnNapDuLieu.Click += new System.EventHandler(this.btnNapDuLieu_Click);
            this.btnXoa.Location = new System.Drawing.Point(114, 60);
            this.btnXoa.Size = new System.Drawing.Size(100, 25);
            this.btnXoa.Text = "Xóa";
            this.btnXoa.Click += new System.EventHandler(this.btnXoa_Click);
            this.btnSaoChep.Location = new System.Drawing.Point(220, 60);
            this.btnSaoChep.Size = new System.Drawing.Size(100, 25);
            this.btnSaoChep.Text = "Sao chép";
            this.btnSaoChep.Click += new System.EventHandler(this.btnSaoChep_Click);
            this.ultraButton1.Location = new System.Drawing.Point(326, 60);
            this.ultraButton1.Size = new System.Drawing.Size(140, 25);
            this.ultraButton1.Text = "Chuyển sang D03-TS";
            this.ultraButton1.Click += new System.EventHandler(this.ultraButton1_Click);
            this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] { this.label14, this.ultraLabel1, this.txtDotKeKhai, this.ultraLabel2, this.txtSoSoBHXH, this.ultraLabel3, this.txtMucChuanNgheo, this.btnNapDuLieu, this.btnXoa, this.btnSaoChep, this.ultraButton1 });
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Size = new System.Drawing.Size(800, 92);
            // 
            // ugDanhSach
            // 
            this.ugDanhSach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugDanhSach.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.uG_D05TS_595_InitializeLayout);
            this.ugDanhSach.AfterExitEditMode += new System.EventHandler(this.uG_D05TS_595_AfterExitEditMode);
            this.ugDanhSach.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.uG_D05TS_595_AfterCellUpdate);
            this.ugDanhSach.CellListSelect += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.uG_D05TS_595_CellListSelect);
            this.ugDanhSach.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.uG_D05TS_595_BeforeRowsDeleted);
            this.ugDanhSach.AfterCellActivate += new System.EventHandler(this.ugDanhSach_AfterCellActivate);
            this.ugDanhSach.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.ugDanhSach_ClickCell);
            this.ugDanhSach.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.ugDanhSach_AfterRowInsert);
            this.panel2.Controls.Add(this.ugDanhSach);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // D05TS_595
            // 
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "D05TS_595";
            this.Size = new System.Drawing.Size(800, 500);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
