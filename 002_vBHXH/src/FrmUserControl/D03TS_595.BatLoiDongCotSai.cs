/*
 * Validates one data row of the D03TS_595 grid and records problems as ADO.NET column and row
 * errors that the grid can display. Each column is read by the name that _mapName.NameProperty
 * derives from a hs_D03TS_595_dt property, so the DataTable's columns must carry those mapped
 * names. The checks depend on shared form state: the ultraCBNhomDoiTuong selection,
 * TrangThaiShowTK01, listThanhVien, _valueMucHuong, MucluongCS and the CaseClass lookup lists of
 * provinces, districts, communes and hospitals. Those must be loaded before rows are checked. The
 * checks do not stop at the first failure, so one call can flag many columns at once.
 */
using Infragistics.Documents.Excel;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinToolTip;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinStatusBar;
using nhibernateCor.Domain;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.Utils;
using log4net;

namespace vBHXH.FrmUserControl
{
	public partial class D03TS_595 : FunctionControlHasGrid
	{
		/// <summary>
		/// Overrides the base grid validation for this form: it returns false when a check clears
		/// result, and leaves per-column messages on the row for the grid to show.
		/// </summary>
		public override bool BatLoiDongCotSai(DataRow row)
		{
			// result is the value returned. It starts true and each failing check sets it false
			// instead of returning early, so every later check still runs.
			bool result = true;
			bool flag = true;
			try
			{
				// Rows rejected by IsRowAllowEdit are skipped entirely. Their existing errors stay
				// in place and the method returns true.
				if (CheckEnumD03TS595.IsRowAllowEdit(row))
				{
					// Clearing first removes the column errors and RowError left by an earlier
					// pass, so the errors left afterwards describe only the current values.
					row.ClearErrors();
					// Every check below depends on HoTen being filled. A row with an empty name
					// gets no errors and returns true.
					if (ConvertProcess.IsNotNullOrEmpty(row[_mapName.NameProperty((hs_D03TS_595_dt p) => p.HoTen)]))
					{
						// A match with regexHoTen means the name contains a disallowed character.
						// The same regex is reused for Ten_ChaMe_GiamHo further down.
						if (regexHoTen.IsMatch(row[_mapName.NameProperty((hs_D03TS_595_dt p) => p.HoTen)].ToString()))
						{
							row.SetColumnError(row.Table.Columns[_mapName.NameProperty((hs_D03TS_595_dt p) => p.HoTen)], AlertResource.Warning_SpecialCharField);
							result = false;
						}
						// MaSoBHXH is optional here, but when present its text must be exactly 10
						// characters. For example, a 9-character value is flagged, while an empty
						// one passes this check.
						if (ConvertProcess.IsNotNullOrEmpty(row[_mapName.NameProperty((hs_D03TS_595_dt p) => p.MaSoBHXH)]) && row[_mapName.NameProperty((hs_D03TS_595_dt p) => p.MaSoBHXH)].ToString().Length != 10)
						{
							row.SetColumnError(row.Table.Columns[_mapName.NameProperty((hs_D03TS_595_dt p) => p.MaSoBHXH)], AlertResource.Warning_MaSoBHXH10);
							result = false;
						}
						// Date of birth, gender and TienDong are required. ToString().Trim()
						// treats a DBNull or whitespace-only cell as empty.
						if (string.IsNullOrEmpty(row[_mapName.NameProperty((hs_D03TS_595_dt p) => p.NgaySinh)].ToString().Trim()))
						{
							row.SetColumnError(row.Table.Columns[_mapName.NameProperty((hs_D03TS_595_dt p) => p.NgaySinh)], AlertResource.Warning_RequiredField);
							result = false;
						}
						if (string.IsNullOrEmpty(row[_mapName.NameProperty((hs_D03TS_595_dt p) => p.GioiTinh)].ToString().Trim()))
						{
							row.SetColumnError(row.Table.Columns[_mapName.NameProperty((hs_D03TS_595_dt p) => p.GioiTinh)], AlertResource.Warning_RequiredField);
							result = false;
						}
						if (string.IsNullOrEmpty(row[_mapName.NameProperty((hs_D03TS_595_dt p) => p.TienDong)].ToString().Trim()))
						{
							row.SetColumnError(row.Table.Columns[_mapName.NameProperty((hs_D03TS_595_dt p) => p.TienDong)], AlertResource.Warning_RequiredField);
							result = false;
						}
						if (ConvertProcess.IsNotNullOrEmpty(row[_mapName.NameProperty((hs_D03TS_595_dt p) => p.Email_LH)]) && !ConvertProcess.CheckDataEmail(row[_mapName.NameProperty((hs_D03TS_595_dt p) => p.Email_LH)].ToString()))
						{
							row.SetColumnError(row.Table.Columns[_mapName.NameProperty((hs_D03TS_595_dt p) => p.Email_LH)], AlertResource.Warning_EmailInCorrectFormat);
							result = false;
						}
						// The object-group selection decides which TienDong and TyLeMienGiam rule
						// applies. With nothing selected, these checks are skipped.
						if (ultraCBNhomDoiTuong.Value.IsNotNullOrEmpty())
						{
							// text is the first comma-separated entry of the unit's MucLuongDonVi,
							// or CaseClass.MucLuongCS when that is empty. For example,
							// "1490000,1800000" yields "1490000". Only group 2 uses it.
							string text = ((!Frm.DangNhap.ThongTinCongTy.MucLuongDonVi.IsNullOrEmpty()) ? Frm.DangNhap.ThongTinCongTy.MucLuongDonVi.ToString().Split(',')[0] : CaseClass.MucLuongCS);
							// Group 1 allows no exemption rate above zero.
							if (ultraCBNhomDoiTuong.Value.ToInt() == 1)
							{
								if (row[_mapName.NameProperty((hs_D03TS_595_dt p) => p.TyLeMienGiam)].IsNotNullOrEmpty() && row[_mapName.NameProperty((hs_D03TS_595_dt p) => p.TyLeMienGiam)].ToInt() > 0)
								{
									row.SetColumnError(row.Table.Columns[_mapName.NameProperty((hs_D03TS_595_dt p) => p.TyLeMienGiam)], AlertResource.Warning_NoFitData);
									result = false;
								}
							}
							else if (ultraCBNhomDoiTuong.Value.ToInt() == 2)
							{
								// Group 2 also allows no exemption. A filled TienDong must equal
								// text by string comparison, so the cell's text form has to match
								// exactly.
								if (row[_mapName.NameProperty((hs_D03TS_595_dt p) => p.TyLeMienGiam)].IsNotNullOrEmpty() && row[_mapName.NameProperty((hs_D03TS_595_dt p) => p.TyLeMienGiam)].ToInt() > 0)
								{
									row.SetColumnError(row.Table.Columns[_mapName.NameProperty((hs_D03TS_595_dt p) => p.TyLeMienGiam)], AlertResource.Warning_NoFitData);
									result = false;
								}
								if (row[_mapName.NameProperty((hs_D03TS_595_dt p) => p.TienDong)].IsNotNullOrEmpty() && !row[_mapName.NameProperty((hs_D03TS_595_dt p) => p.TienDong)].ToString().Equals(text))
								{
									row.SetColumnError(row.Table.Columns[_mapName.NameProperty((hs_D03TS_595_dt p) => p.TienDong)], AlertResource.Warning_NoFitData);
								}
							}
							else if (ultraCBNhomDoiTuong.Value.ToInt() == 3)
							{
								// Group 3 checks TienDong only when it is filled. It compares it
								// against MucluongCS reduced by the exemption percentage, counting
								// an empty TyLeMienGiam as 0.
								if (row[_mapName.NameProperty((hs_D03TS_595_dt p) => p.TienDong)].IsNotNullOrEmpty())
								{
									int num = ((!row[_mapName.NameProperty((hs_D03TS_595_dt p) => p.TyLeMienGiam)].IsNotNullOrEmpty()) ? 0 : row[_mapName.NameProperty((hs_D03TS_595_dt p) => p.TyLeMienGiam)].ToInt());
									decimal num2 = row[_mapName.NameProperty((hs_D03TS_595_dt p) => p.TienDong)].ToDecimal();
									// The arithmetic uses unsigned integers, so any fraction is
									// dropped. With MucluongCS 1,500,000 and a 30 percent rate,
									// 1,500,000 × 70 / 100 gives 1,050,000, which TienDong must
									// equal.
									decimal num3 = (ulong)MucluongCS * (ulong)(100 - num) / 100uL;
									if (num2 != num3)
									{
										row.SetColumnError(row.Table.Columns[_mapName.NameProperty((hs_D03TS_595_dt p) => p.TienDong)], AlertResource.Warning_NoFitData);
									}
								}
							}
							else
							{
								// Any other group value allows no exemption and requires a
								// TienDong of at least 1, so an empty cell or 0 is reported as
								// missing.
								if (row[_mapName.NameProperty((hs_D03TS_595_dt p) => p.TyLeMienGiam)].IsNotNullOrEmpty() && row[_mapName.NameProperty((hs_D03TS_595_dt p) => p.TyLeMienGiam)].ToInt() > 0)
								{
									row.SetColumnError(row.Table.Columns[_mapName.NameProperty((hs_D03TS_595_dt p) => p.TyLeMienGiam)], AlertResource.Warning_NoFitData);
									result = false;
								}
								if (row[_mapName.NameProperty((hs_D03TS_595_dt p) => p.TienDong)].IsNullOrEmpty() || row[_mapName.NameProperty((hs_D03TS_595_dt p) => p.TienDong)].ToInt() < 1)
								{
									row.SetColumnError(row.Table.Columns[_mapName.NameProperty((hs_D03TS_595_dt p) => p.TienDong)], AlertResource.Warning_RequiredField);
									result = false;
								}
							}
						}
						// Start date, month count and PA are required for every row that reaches
						// this point.
						if (string.IsNullOrEmpty(row[_mapName.NameProperty((hs_D03TS_595_dt p) => p.TuNgay)].ToString().Trim()))
						{
							row.SetColumnError(row.Table.Columns[_mapName.NameProperty((hs_D03TS_595_dt p) => p.TuNgay)], AlertResource.Warning_RequiredField);
							result = false;
						}
						if (string.IsNullOrEmpty(row[_mapName.NameProperty((hs_D03TS_595_dt p) => p.SoThang)].ToString().Trim()))
						{
							row.SetColumnError(row.Table.Columns[_mapName.NameProperty((hs_D03TS_595_dt p) => p.SoThang)], AlertResource.Warning_RequiredField);
							result = false;
						}
						if (string.IsNullOrEmpty(row[_mapName.NameProperty((hs_D03TS_595_dt p) => p.PA)].ToString().Trim()))
						{
							row.SetColumnError(row.Table.Columns[_mapName.NameProperty((hs_D03TS_595_dt p) => p.PA)], AlertResource.Warning_RequiredField);
							result = false;
						}
						// MaTinh_BV is required and must exactly match a ma_tinh in
						// CaseClass.LstTinhs. A missing code and an unknown code get different
						// messages.
						if (ConvertProcess.IsNullOrEmpty(row[_mapName.NameProperty((hs_D03TS_595_dt p) => p.MaTinh_BV)]))
						{
							row.SetColumnError(row.Table.Columns[_mapName.NameProperty((hs_D03TS_595_dt p) => p.MaTinh_BV)], AlertResource.Warning_RequiredField);
							result = false;
						}
						else if (!CaseClass.LstTinhs.Exists((dm_tinh o) => o.ma_tinh == row[_mapName.NameProperty((hs_D03TS_595_dt p) => p.MaTinh_BV)].ToString()))
						{
							row.SetColumnError(row.Table.Columns[_mapName.NameProperty((hs_D03TS_595_dt p) => p.MaTinh_BV)], AlertResource.Error_InvalidData);
							result = false;
						}
						if (ConvertProcess.IsNullOrEmpty(row[_mapName.NameProperty((hs_D03TS_595_dt p) => p.Ma_BV)]))
						{
							row.SetColumnError(row.Table.Columns[_mapName.NameProperty((hs_D03TS_595_dt p) => p.Ma_BV)], AlertResource.Warning_RequiredField);
							result = false;
						}
						// The hospital list's value is the code and name joined by an underscore
						// ("01929_Bệnh viện Bạch Mai"); the code before it is checked, as the save stores it.
						else if (!CaseClass.LstBenhviens2.Exists((dm_benhvien o) => o.ma_bv == row[_mapName.NameProperty((hs_D03TS_595_dt p) => p.Ma_BV)].ToString().GetValue()))
						{
							row.SetColumnError(row.Table.Columns[_mapName.NameProperty((hs_D03TS_595_dt p) => p.Ma_BV)], AlertResource.Error_InvalidData);
							result = false;
						}
						// A filled MucHuongBHYT must equal the form's _valueMucHuong as text. An
						// empty cell passes.
						if (row[_mapName.NameProperty((hs_D03TS_595_dt p) => p.MucHuongBHYT)].IsNotNullOrEmpty() && !row[_mapName.NameProperty((hs_D03TS_595_dt p) => p.MucHuongBHYT)].ToString().Equals(_valueMucHuong))
						{
							row.SetColumnError(row.Table.Columns[_mapName.NameProperty((hs_D03TS_595_dt p) => p.MucHuongBHYT)], AlertResource.Warning_NoFitData);
							result = false;
						}
						// The extended checks run only when the TK01 columns are shown and this
						// row is marked for TK01 export. Otherwise the else branch only requires
						// MaSoBHXH.
						if (TrangThaiShowTK01 && row[_mapName.NameProperty((hs_D03TS_595_dt p) => p.XuatTK01)].ToBool())
						{
							// These locality codes are optional at this point, so each is looked
							// up in its CaseClass list only when filled. The birth and
							// current-address province and district become required further down.
							if (row[_mapName.NameProperty((hs_D03TS_595_dt p) => p.MaTinh_KS)].IsNotNullOrEmpty() && !CaseClass.LstTinhs.Exists((dm_tinh o) => o.ma_tinh == row[_mapName.NameProperty((hs_D03TS_595_dt p) => p.MaTinh_KS)].ToString()))
							{
								row.SetColumnError(row.Table.Columns[_mapName.NameProperty((hs_D03TS_595_dt p) => p.MaTinh_KS)], AlertResource.Error_InvalidData);
								result = false;
							}
							if (row[_mapName.NameProperty((hs_D03TS_595_dt p) => p.MaTinh_NN)].IsNotNullOrEmpty() && !CaseClass.LstTinhs.Exists((dm_tinh o) => o.ma_tinh == row[_mapName.NameProperty((hs_D03TS_595_dt p) => p.MaTinh_NN)].ToString()))
							{
								row.SetColumnError(row.Table.Columns[_mapName.NameProperty((hs_D03TS_595_dt p) => p.MaTinh_NN)], AlertResource.Error_InvalidData);
								result = false;
							}
							if (row[_mapName.NameProperty((hs_D03TS_595_dt p) => p.MaHuyen_KS)].IsNotNullOrEmpty() && !CaseClass.Lstdm_huyens.Exists((dm_huyen o) => o.ma_huyen == row[_mapName.NameProperty((hs_D03TS_595_dt p) => p.MaHuyen_KS)].ToString()))
							{
								row.SetColumnError(row.Table.Columns[_mapName.NameProperty((hs_D03TS_595_dt p) => p.MaHuyen_KS)], AlertResource.Error_InvalidData);
								result = false;
							}
							if (row[_mapName.NameProperty((hs_D03TS_595_dt p) => p.MaHuyen_NN)].IsNotNullOrEmpty() && !CaseClass.Lstdm_huyens.Exists((dm_huyen o) => o.ma_huyen == row[_mapName.NameProperty((hs_D03TS_595_dt p) => p.MaHuyen_NN)].ToString()))
							{
								row.SetColumnError(row.Table.Columns[_mapName.NameProperty((hs_D03TS_595_dt p) => p.MaHuyen_NN)], AlertResource.Error_InvalidData);
								result = false;
							}
							if (row[_mapName.NameProperty((hs_D03TS_595_dt p) => p.MaHuyen_DangSS)].IsNotNullOrEmpty() && !CaseClass.Lstdm_huyens.Exists((dm_huyen o) => o.ma_huyen == row[_mapName.NameProperty((hs_D03TS_595_dt p) => p.MaHuyen_DangSS)].ToString()))
							{
								row.SetColumnError(row.Table.Columns[_mapName.NameProperty((hs_D03TS_595_dt p) => p.MaHuyen_DangSS)], AlertResource.Error_InvalidData);
								result = false;
							}
							if (row[_mapName.NameProperty((hs_D03TS_595_dt p) => p.MaXa_KS)].IsNotNullOrEmpty() && !CaseClass.Lstdm_xas.Exists((dm_xa o) => o.ma_xa == row[_mapName.NameProperty((hs_D03TS_595_dt p) => p.MaXa_KS)].ToString()))
							{
								row.SetColumnError(row.Table.Columns[_mapName.NameProperty((hs_D03TS_595_dt p) => p.MaXa_KS)], AlertResource.Error_InvalidData);
								result = false;
							}
							if (row[_mapName.NameProperty((hs_D03TS_595_dt p) => p.MaXa_NN)].IsNotNullOrEmpty() && !CaseClass.Lstdm_xas.Exists((dm_xa o) => o.ma_xa == row[_mapName.NameProperty((hs_D03TS_595_dt p) => p.MaXa_NN)].ToString()))
							{
								row.SetColumnError(row.Table.Columns[_mapName.NameProperty((hs_D03TS_595_dt p) => p.MaXa_NN)], AlertResource.Error_InvalidData);
								result = false;
							}
							if (row[_mapName.NameProperty((hs_D03TS_595_dt p) => p.MaXa_DangSS)].IsNotNullOrEmpty() && !CaseClass.Lstdm_xas.Exists((dm_xa o) => o.ma_xa == row[_mapName.NameProperty((hs_D03TS_595_dt p) => p.MaXa_DangSS)].ToString()))
							{
								row.SetColumnError(row.Table.Columns[_mapName.NameProperty((hs_D03TS_595_dt p) => p.MaXa_DangSS)], AlertResource.Error_InvalidData);
								result = false;
							}
							// A row without MaSoBHXH must have DaCoPhuLuc ticked. The error goes
							// on DaCoPhuLuc, because ticking that column is what satisfies the
							// rule.
							if (row[_mapName.NameProperty((hs_D03TS_595_dt p) => p.MaSoBHXH)].IsNullOrEmpty() && (row[_mapName.NameProperty((hs_D03TS_595_dt p) => p.DaCoPhuLuc)].IsNullOrEmpty() || !row[_mapName.NameProperty((hs_D03TS_595_dt p) => p.DaCoPhuLuc)].ToBool()))
							{
								row.SetColumnError(row.Table.Columns[_mapName.NameProperty((hs_D03TS_595_dt p) => p.DaCoPhuLuc)], AlertResource.Error_InvalidData);
								result = false;
							}
							// With DaCoPhuLuc ticked, HoTen_ChuHo, MaTinh and MaHuyen are all
							// required. The member list is checked only once all three are
							// present.
							if (row[_mapName.NameProperty((hs_D03TS_595_dt p) => p.DaCoPhuLuc)].ToBool())
							{
								if (row[_mapName.NameProperty((hs_D03TS_595_dt p) => p.HoTen_ChuHo)].IsNullOrEmpty() || row[_mapName.NameProperty((hs_D03TS_595_dt p) => p.MaTinh)].IsNullOrEmpty() || row[_mapName.NameProperty((hs_D03TS_595_dt p) => p.MaHuyen)].IsNullOrEmpty())
								{
									row.SetColumnError(row.Table.Columns[_mapName.NameProperty((hs_D03TS_595_dt p) => p.DaCoPhuLuc)], AlertResource.Error_InvalidData);
									result = false;
								}
								if (row[_mapName.NameProperty((hs_D03TS_595_dt p) => p.HoTen_ChuHo)].IsNotNullOrEmpty() && row[_mapName.NameProperty((hs_D03TS_595_dt p) => p.MaTinh)].IsNotNullOrEmpty() && row[_mapName.NameProperty((hs_D03TS_595_dt p) => p.MaHuyen)].IsNotNullOrEmpty())
								{
									// An empty listThanhVien gets the same Error_NoData as a list
									// in which no member survives the filter.
									if (listThanhVien.Count() > 0)
									{
										// This block runs only when DaCoPhuLuc is true, so the
										// filter reduces to members with chon set and ten_tv equal
										// to "5".
										List<ThanhVien_595> list = listThanhVien.Where((ThanhVien_595 o) => o.chon && (!row[_mapName.NameProperty((hs_D03TS_595_dt p) => p.DaCoPhuLuc)].ToBool() || !(o.ten_tv != "5"))).ToList();
										if (!(list.Count() > 0))
										{
											row.SetColumnError(row.Table.Columns[_mapName.NameProperty((hs_D03TS_595_dt p) => p.DaCoPhuLuc)], AlertResource.Error_NoData);
											result = false;
										}
										else
										{
											// Any selected member with quan_he 4 or 6 rejects the
											// list, and the duplicate check below is then skipped.
											if (list.Exists((ThanhVien_595 o) => o.quan_he == 4 || o.quan_he == 6))
											{
												row.SetColumnError(row.Table.Columns[_mapName.NameProperty((hs_D03TS_595_dt p) => p.DaCoPhuLuc)], AlertResource.Error_InvalidData);
												result = false;
											}
											else
											{
												// Each group key is converted to a
												// FamilyRelationship value. If more than one
												// selected member has that quan_he, DaCoPhuLuc is
												// marked, using the SetColumnError overload that
												// takes a column name.
												List<IGrouping<string, ThanhVien_595>> list2 = list.GroupBy((ThanhVien_595 o) => o.ten_tv).ToList();
												foreach (IGrouping<string, ThanhVien_595> item in list2)
												{
													if (list.Where((ThanhVien_595 p) => p.quan_he == (int)item.Key.ToEnum<CaseClassEnum.FamilyRelationship>()).Count() > 1)
													{
														row.SetColumnError(_mapName.NameProperty((hs_D03TS_595_dt p) => p.DaCoPhuLuc), AlertResource.Error_InvalidData);
														result = false;
													}
												}
											}
										}
									}
									else
									{
										row.SetColumnError(row.Table.Columns[_mapName.NameProperty((hs_D03TS_595_dt p) => p.DaCoPhuLuc)], AlertResource.Error_NoData);
										result = false;
									}
								}
							}
							// The parent or guardian name uses the same character rule as HoTen
							// but, unlike HoTen, is not first tested for being filled.
							if (regexHoTen.IsMatch(row[_mapName.NameProperty((hs_D03TS_595_dt p) => p.Ten_ChaMe_GiamHo)].ToString()))
							{
								row.SetColumnError(row.Table.Columns[_mapName.NameProperty((hs_D03TS_595_dt p) => p.Ten_ChaMe_GiamHo)], AlertResource.Warning_SpecialCharField);
								result = false;
							}
							// For TK01 export, nationality and ethnicity are required, as are the
							// birth and current-address province and district and the current
							// address text.
							if (ConvertProcess.IsNullOrEmpty(row[_mapName.NameProperty((hs_D03TS_595_dt p) => p.QuocTich)]))
							{
								row.SetColumnError(row.Table.Columns[_mapName.NameProperty((hs_D03TS_595_dt p) => p.QuocTich)], AlertResource.Warning_RequiredField);
								result = false;
							}
							if (ConvertProcess.IsNullOrEmpty(row[_mapName.NameProperty((hs_D03TS_595_dt p) => p.DanToc)]))
							{
								row.SetColumnError(row.Table.Columns[_mapName.NameProperty((hs_D03TS_595_dt p) => p.DanToc)], AlertResource.Warning_RequiredField);
								result = false;
							}
							if (ConvertProcess.IsNullOrEmpty(row[_mapName.NameProperty((hs_D03TS_595_dt p) => p.MaTinh_KS)]))
							{
								row.SetColumnError(row.Table.Columns[_mapName.NameProperty((hs_D03TS_595_dt p) => p.MaTinh_KS)], AlertResource.Warning_RequiredField);
								result = false;
							}
							if (ConvertProcess.IsNullOrEmpty(row[_mapName.NameProperty((hs_D03TS_595_dt p) => p.MaHuyen_KS)]))
							{
								row.SetColumnError(row.Table.Columns[_mapName.NameProperty((hs_D03TS_595_dt p) => p.MaHuyen_KS)], AlertResource.Warning_RequiredField);
								result = false;
							}
							if (ConvertProcess.IsNullOrEmpty(row[_mapName.NameProperty((hs_D03TS_595_dt p) => p.MaTinh_NN)]))
							{
								row.SetColumnError(row.Table.Columns[_mapName.NameProperty((hs_D03TS_595_dt p) => p.MaTinh_NN)], AlertResource.Warning_RequiredField);
								result = false;
							}
							if (ConvertProcess.IsNullOrEmpty(row[_mapName.NameProperty((hs_D03TS_595_dt p) => p.MaHuyen_NN)]))
							{
								row.SetColumnError(row.Table.Columns[_mapName.NameProperty((hs_D03TS_595_dt p) => p.MaHuyen_NN)], AlertResource.Warning_RequiredField);
								result = false;
							}
							if (ConvertProcess.IsNullOrEmpty(row[_mapName.NameProperty((hs_D03TS_595_dt p) => p.DiaChi_NN)]))
							{
								row.SetColumnError(row.Table.Columns[_mapName.NameProperty((hs_D03TS_595_dt p) => p.DiaChi_NN)], AlertResource.Warning_RequiredField);
								result = false;
							}
						}
						else
						{
							// Outside TK01 export, a row must carry MaSoBHXH, reported with its
							// own dialog message.
							if (ConvertProcess.IsNullOrEmpty(row[_mapName.NameProperty((hs_D03TS_595_dt p) => p.MaSoBHXH)]))
							{
								row.SetColumnError(row.Table.Columns[_mapName.NameProperty((hs_D03TS_595_dt p) => p.MaSoBHXH)], AlertResource.MSG_Dialog_CanhBao_071);
								result = false;
							}
						}
						// When any check has cleared result, the row also gets a row-level error,
						// so the grid can mark the row itself and not only its cells.
						if (!result || !flag)
						{
							row.RowError = AlertResource.Waring_RowHasError;
						}
					}
				}
			}
			catch (Exception)
			{
				// Any exception raised by the checks is rethrown unchanged to the caller.
				throw;
			}
			// result is true for skipped rows, for rows without a name, and for rows where no
			// check cleared it.
			return result;
		}
	}
}
