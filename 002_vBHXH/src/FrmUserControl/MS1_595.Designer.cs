using System.Collections.Generic;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
	public partial class MS1_595 : FunctionControlHasGrid
	{
		private sealed class SaveRowFilter
		{
			public UltraGridRow row;
			public MS1_595 owner;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal bool IsCommuneOfRow(dm_xa x) => x.ma_tinh == row.Cells[owner._mapName.NameProperty((hs_MS1_595_dt m) => m.MaTinh_NN)].Value.ToString() && x.ma_huyen == row.Cells[owner._mapName.NameProperty((hs_MS1_595_dt m) => m.MaHuyen_NN)].Value.ToString();

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal bool IsHospitalOfRow(dm_benhvien x) => x.ma_tinh == row.Cells[owner._mapName.NameProperty((hs_MS1_595_dt m) => m.MaTinh_BV)].Value.ToString();
		}

		private sealed class MemberFilter
		{
			public CellEventArgs e;
			public MS1_595 owner;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal bool IsSharedChild(ThanhVien_595 b) => b.Id_TK01 == e.Cell.Row.Cells[owner._mapName.NameProperty((hs_MS1_595_dt m) => m.ID_TK01)].Value.ToString() && b.MoiQuanHe == "Chung con";

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal bool IsSharedChildAlt(ThanhVien_595 b) => b.Id_TK01 == e.Cell.Row.Cells[owner._mapName.NameProperty((hs_MS1_595_dt m) => m.ID_TK01)].Value.ToString() && b.MoiQuanHe == "Chung con";

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal bool IsMemberOfRow(ThanhVien_595 b) => b.Id_TK01 == e.Cell.Row.Cells[owner._mapName.NameProperty((hs_MS1_595_dt m) => m.ID_TK01)].Value.ToString();
		}

		private sealed class ActiveRowFilter
		{
			public UltraGridRow activeRow;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal bool IsDistrictOfNnProvince(dm_huyen c) => c.ma_tinh == activeRow.Cells["MaTinh_NN"].Value.ToString();

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal bool IsDistrictOfTtProvince(dm_huyen c) => c.ma_tinh == activeRow.Cells["MaTinh_TT"].Value.ToString();

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal bool IsDistrictOfBvProvince(dm_huyen c) => c.ma_tinh == activeRow.Cells["MaTinh_BV"].Value.ToString();

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal bool IsCommuneOfNnDistrict(dm_xa c) => c.ma_huyen == activeRow.Cells["MaHuyen_NN"].Value.ToString();

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal bool IsCommuneOfTtDistrict(dm_xa c) => c.ma_huyen == activeRow.Cells["MaHuyen_TT"].Value.ToString();

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal bool IsCommuneOfBvDistrict(dm_xa c) => c.ma_huyen == activeRow.Cells["MaHuyen_BV"].Value.ToString();

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal bool IsHospitalOfBvProvince(dm_benhvien c) => c.ma_tinh == activeRow.Cells["MaTinh_BV"].Value.ToString();
		}

		private sealed class PhongBanCollector
		{
			public Dictionary<string, ns_phongban> d_dsPhongBan;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal void AddPhongBan(ns_phongban pb)
			{
				this.d_dsPhongBan.Add(pb.Ten, pb);
			}
		}

		private sealed class HoSoFilter
		{
			public hs_MS1_595_dt ms1;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal bool MatchesSoSoBHXH(ns_hosonhansu c) => c.SoSoBHXH == ms1.SoSoBHXH;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal bool MatchesCmtWithoutMaSo(ns_hosonhansu c) => c.CMT == ms1.CMND && ConvertProcess.IsNullOrEmpty(c.MaSoBHXH);
		}

		/// <summary>
		/// Lays out the MS1 list: the period fields and the personnel-data buttons above, and the participant grid below.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.label1 = new Infragistics.Win.Misc.UltraLabel();
			this.label2 = new Infragistics.Win.Misc.UltraLabel();
			this.label3 = new Infragistics.Win.Misc.UltraLabel();
			this.label4 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.txtDot = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.txtThang = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.txtNam = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.btnlinkdata = new System.Windows.Forms.Button();
			this.btnLuuDuLieuHSNS = new System.Windows.Forms.Button();
			this.ugDanhSach = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.label1.Location = new System.Drawing.Point(8, 6);
			this.label1.Size = new System.Drawing.Size(400, 20);
			this.label1.Text = "Danh sách người tham gia (MS1)";
			this.label2.Location = new System.Drawing.Point(420, 6);
			this.label2.Size = new System.Drawing.Size(350, 20);
			this.ultraLabel1.Location = new System.Drawing.Point(8, 34);
			this.ultraLabel1.Size = new System.Drawing.Size(40, 20);
			this.ultraLabel1.Text = "Đợt";
			this.txtDot.Location = new System.Drawing.Point(50, 32);
			this.txtDot.Size = new System.Drawing.Size(40, 21);
			this.txtDot.ReadOnly = true;
			this.label3.Location = new System.Drawing.Point(100, 34);
			this.label3.Size = new System.Drawing.Size(45, 20);
			this.label3.Text = "Tháng";
			this.txtThang.Location = new System.Drawing.Point(147, 32);
			this.txtThang.Size = new System.Drawing.Size(40, 21);
			this.txtThang.ReadOnly = true;
			this.label4.Location = new System.Drawing.Point(197, 34);
			this.label4.Size = new System.Drawing.Size(35, 20);
			this.label4.Text = "Năm";
			this.txtNam.Location = new System.Drawing.Point(234, 32);
			this.txtNam.Size = new System.Drawing.Size(60, 21);
			this.txtNam.ReadOnly = true;
			this.btnlinkdata.Location = new System.Drawing.Point(306, 30);
			this.btnlinkdata.Size = new System.Drawing.Size(150, 25);
			this.btnlinkdata.Text = "Lấy dữ liệu hồ sơ nhân sự";
			this.btnlinkdata.Click += new System.EventHandler(this.btnlinkdata_Click);
			this.btnLuuDuLieuHSNS.Location = new System.Drawing.Point(462, 30);
			this.btnLuuDuLieuHSNS.Size = new System.Drawing.Size(150, 25);
			this.btnLuuDuLieuHSNS.Text = "Lưu vào hồ sơ nhân sự";
			this.btnLuuDuLieuHSNS.Click += new System.EventHandler(this.btnLuuDuLieuHSNS_Click);
			this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] { this.label1, this.label2, this.ultraLabel1, this.txtDot, this.label3, this.txtThang, this.label4, this.txtNam, this.btnlinkdata, this.btnLuuDuLieuHSNS });
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Size = new System.Drawing.Size(800, 62);
			// 
			// ugDanhSach
			// 
			this.ugDanhSach.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ugDanhSach.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.uG_TK01_595_InitializeLayout);
			this.ugDanhSach.AfterCellActivate += new System.EventHandler(this.uG_TK01_595_AfterCellActivate);
			this.ugDanhSach.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.uG_TK01_595_AfterCellUpdate);
			this.ugDanhSach.CellListSelect += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.uG_TK01_595_CellListSelect);
			this.ugDanhSach.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(this.uG_TK01_595_CellDataError);
			this.ugDanhSach.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.ugDanhSach_ClickCell);
			this.panel2.Controls.Add(this.ugDanhSach);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			// 
			// MS1_595
			// 
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Name = "MS1_595";
			this.Size = new System.Drawing.Size(800, 500);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
