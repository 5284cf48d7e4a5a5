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
	}
}
