using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
	public partial class D03TS_595 : FunctionControlHasGrid
	{
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override bool SaveMaster()
		{
			bool result;
			try
			{
                hs_D03TS_595_ms hs_D03TS_595_ms = this._msService.Get(base.IdRef) ?? new hs_D03TS_595_ms();
				// int.Parse throws on a non-numeric IdRef; the catch below then reports it and
				// returns false.
				hs_D03TS_595_ms.IdRef = new int?(int.Parse(base.IdRef));
				hs_D03TS_595_ms.Dot = this.Dot.ToString();
				hs_D03TS_595_ms.Thang = this.Thang.ToString();
				hs_D03TS_595_ms.Nam = this.Nam.ToString();
				// The card count is recomputed only while the user has not edited it by hand.
				if (!this._daSuaSoBHYT)
				{
					this.UpdateSoTheBHYT();
				}
                hs_D03TS_595_ms.SoTheBHYT = new int?(Convert.ToInt32(this.txtSoTheBHYT.Value));
                // The expected base salary is the first comma-separated part of the unit's
                // configured salary, or the default 1490000 LoadMaster shows when it is empty or 0.
                string text = !(vBHXH.Frm.DangNhap.ThongTinCongTy.MucLuongDonVi > 0) ? "1490000" : vBHXH.Frm.DangNhap.ThongTinCongTy.MucLuongDonVi.ToString().Split(new char[]
				{
					','
				})[0];
				// The check is an exact match, so only a field value equal to the expected text
				// passes. Choosing Cancel keeps the typed value and the save still
				// proceeds.
				if (!this.txtLuongCoSo.Value.ToString().Trim().Equals(text.Trim()) && MessageBox.Show(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1125906), tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(955402), MessageBoxButtons.OKCancel) == DialogResult.OK)
				{
					txtLuongCoSo.Value = text;
				}
				hs_D03TS_595_ms.LuongCoSo = this.txtLuongCoSo.Value.ToString();
				hs_D03TS_595_ms.DoiTuongThamGia = ((this.ultraCBDoiTuong.Value.IsNotNullOrEmpty()) ? this.ultraCBDoiTuong.Value.ToString() : "");
				hs_D03TS_595_ms.NhomDoiTuong = ((this.ultraCBNhomDoiTuong.Value.IsNotNullOrEmpty()) ? this.ultraCBNhomDoiTuong.Value.ToString() : "");
				hs_D03TS_595_ms.HinhThucTinh = ((this.ultraCBHinhThucTinh.Value.IsNotNullOrEmpty()) ? this.ultraCBHinhThucTinh.Value.ToString() : "");
				hs_D03TS_595_ms.NguonDong = ((this.ultraNguonDong.Value.IsNotNullOrEmpty()) ? this.ultraNguonDong.Value.ToString() : "");
				hs_D03TS_595_ms.TyLeNSNN = new int?(Convert.ToInt32(this.ultraNSNN.Value));
				this._msService.AddOrUpdate(hs_D03TS_595_ms);
				result = true;
			}
			catch (Exception ex)
			{
				ex.ShowException(false, "");
				result = false;
			}
			return result;
		}

		/// <summary>Status a saved declaration gets: TaiHienHanh after an ordinary save, GhiBraverix after a temporary one.</summary>
		private enum XuatDanhSach { TaiHienHanh = 1, GhiBraverix = 2 }

		/// <summary>Row number (stt) of the household member that is never saved with the list nor deleted.</summary>
		private int TVTroLy { get; set; }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SaveTemporary()
		{
			// Must be cleared before SaveDetail, which reads it to choose the draft status and
			// then resets it.
			this.check = false;
			bool detailSaved = this.SaveDetail();
			bool masterSaved = this.SaveMaster();
			// Reloading after both saves succeeded refreshes the grid from what was stored,
			// including generated ID_TK01 values; after a failure the unsaved edits stay.
			if (detailSaved && masterSaved)
				this.LoadDetail();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override bool SaveDetail()
		{
			bool result;
			try
			{
				List<hs_D03TS_595_dt> list = new List<hs_D03TS_595_dt>();
				_tableNhanSu = (DataTable)this.ugDanhSach.DataSource;
				// Rows marked Deleted are skipped; their removal goes through IdDelete below
				// instead of being rebuilt as entities.
				IEnumerable<DataRow> enumerable = from s in _tableNhanSu.AsEnumerable()
				where !s.RowState.ToString().EndsWith("Deleted")
				select s;
				string text = (vBHXH.Frm.DangNhap.ThongTinCongTy.MucLuongDonVi.IsNullOrEmpty()) ? CaseClass.MucLuongCS : vBHXH.Frm.DangNhap.ThongTinCongTy.MucLuongDonVi.ToString().Split(new char[]
				{
					','
				})[0];
				foreach (DataRow row in enumerable)
				{
					PropertyDefault<hs_D03TS_595_dt> propertyDefault = new PropertyDefault<hs_D03TS_595_dt>();
					propertyDefault.Add((hs_D03TS_595_dt o) => o.IdRef, new int?(int.Parse(this.IdRef)));
					if (row[this._mapName.NameProperty((hs_D03TS_595_dt o) => o.MaNV)] != DBNull.Value)
					{
						propertyDefault.Add((hs_D03TS_595_dt o) => o.MaNV, row[this._mapName.NameProperty((hs_D03TS_595_dt o) => o.MaNV)]);
					}
					hs_D03TS_595_dt hs_D03TS_595_dt = row.CreateEntity(propertyDefault, null);
					// Only the part before the first comma of TienDong is kept.
					hs_D03TS_595_dt.TienDong = ((hs_D03TS_595_dt.TienDong.IsNotNullOrEmpty()) ? hs_D03TS_595_dt.TienDong.Split(new char[]
					{
						','
					})[0] : tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(195852));
					hs_D03TS_595_dt.MaHuyen_KS = ((hs_D03TS_595_dt.MaHuyen_KS != null) ? hs_D03TS_595_dt.MaHuyen_KS.GetValue() : string.Empty);
					hs_D03TS_595_dt.MaHuyen_NN = ((hs_D03TS_595_dt.MaHuyen_NN != null) ? hs_D03TS_595_dt.MaHuyen_NN.GetValue() : string.Empty);
					hs_D03TS_595_dt.MaHuyen_DangSS = ((hs_D03TS_595_dt.MaHuyen_DangSS != null) ? hs_D03TS_595_dt.MaHuyen_DangSS.GetValue() : string.Empty);
					hs_D03TS_595_dt.MaXa_NN = ((hs_D03TS_595_dt.MaXa_NN != null) ? hs_D03TS_595_dt.MaXa_NN.GetValue() : string.Empty);
					hs_D03TS_595_dt.MaXa_KS = ((hs_D03TS_595_dt.MaXa_KS != null) ? hs_D03TS_595_dt.MaXa_KS.GetValue() : string.Empty);
					hs_D03TS_595_dt.MaXa_DangSS = ((hs_D03TS_595_dt.MaXa_DangSS != null) ? hs_D03TS_595_dt.MaXa_DangSS.GetValue() : string.Empty);
					hs_D03TS_595_dt.Ma_BV = ((hs_D03TS_595_dt.Ma_BV != null) ? hs_D03TS_595_dt.Ma_BV.GetValue() : string.Empty);
					// STT must have a value here; a null STT throws and aborts the whole detail
					// save.
					hs_D03TS_595_dt.Loai = new int?(CheckEnumD03TS595.GetLoai((D03TS595Enum)hs_D03TS_595_dt.STT.Value));
					if (hs_D03TS_595_dt.ID_TK01.IsNullOrEmpty())
					{
						// The new key is added to listkey so later rows in this loop get distinct
						// IDs.
						string text2 = this.RanDomGuid(this.listkey);
						this.listkey.Add(text2);
						hs_D03TS_595_dt.ID_TK01 = text2;
					}
					if (hs_D03TS_595_dt.XuatTK01.IsNullOrEmpty())
					{
						hs_D03TS_595_dt.XuatTK01 = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(975740);
					}
					list.Add(hs_D03TS_595_dt);
				}
				if (this.IdDelete.Count > 0)
				{
					// Deletions run before the add/update so removed rows are gone before the
					// remaining rows are written.
					this._dtService.Delete(this.IdDelete);
				}
				if (list.Count > 0)
				{
					this._dtService.AddOrUpdate(list);
				}
				if (this.listThanhVien != null)
				{
					// listTV excludes the TVTroLy member, and that member's id is also removed
					// from the delete list so it is never deleted.
					this.listTV = (from x in this.listThanhVien
					where x.stt != this.TVTroLy
					select x).ToList<ThanhVien_595>();
					foreach (ThanhVien_595 thanhVien_ in this.listThanhVien)
					{
						thanhVien_.IdRef = int.Parse(this.IdRef);
					}
					this.DanhSachTVDelete.RemoveAll((int o) => o == this.TVTroLy);
					this._thanhvienSrv.AddUpdateDelete(this.listThanhVien, this.DanhSachTVDelete);
				}
				// The declaration status depends on check: SaveTemporary clears it first, so a
				// temporary save records GhiBraverix, otherwise TaiHienHanh. Setting check back to true
				// afterwards makes the next ordinary save record the current state again.
				this._iKykekhaiService.UpdateByID(Convert.ToInt32(this.IdRef), (int)(((!this.check) ? XuatDanhSach.GhiBraverix : XuatDanhSach.TaiHienHanh)));
				this.check = true;
				this.issaved = true;
				result = true;
			}
			catch (Exception ex)
			{
				ex.ShowException(false, "");
				result = false;
			}
			return result;
		}
	}
}
