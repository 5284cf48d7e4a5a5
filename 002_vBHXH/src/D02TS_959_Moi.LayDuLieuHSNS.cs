/*
 * Inserts employees picked in a linking form into this declaration's grid, filling pay, identity
 * and address columns from the personnel and salary services. LayDuLieu_HSNS reads the form's
 * selections and finds an insertion point by matching the form's STT value against grid rows. It
 * then inserts one row per non-empty employee code, keeping the chosen order. Afterwards it
 * rebinds the grid, runs loadlist on every row, renumbers with Stt and calls MapBBTT. The fields
 * _tableNhanSu, ns and _Luong are overwritten for each employee.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH
{
    public partial class D02TS_959_Moi : Base.FunctionControlHasGrid
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
		private void LayDuLieu_HSNS(Frm.FrmLinkDataHSNS_ToKhai frmLinkDataHSNS_ToKhai)
		{
			try
			{
				int num = 0;
				List<string> listhsns = frmLinkDataHSNS_ToKhai.listhsns;
				string pA = "";
				if (frmLinkDataHSNS_ToKhai.PA != null)
				{
					pA = frmLinkDataHSNS_ToKhai.PA;
				}
				string text = "";
				if (frmLinkDataHSNS_ToKhai.TuThang != null)
				{
					text = frmLinkDataHSNS_ToKhai.TuThang;
				}
				// A 6-character month value gets a leading zero, making 7 characters; values of
				// any other length pass through unchanged.
				if (text.Count() == 6)
				{
					text = "0" + text;
				}
				List<string> phongBan = frmLinkDataHSNS_ToKhai.PhongBan;
				int stTVungDL = frmLinkDataHSNS_ToKhai.STTVungDL;
				// Nothing is inserted when no employee was picked or the STT value is 0, but the
				// cleanup at the end still runs.
				if (listhsns.Count > 0 && frmLinkDataHSNS_ToKhai.STTVungDL != 0)
				{
					txtsotheBHYT.Text = "";
					// num2 indexes phongBan in step with listhsns and rises for every item,
					// skipped ones included, so phongBan needs an entry for each position of
					// listhsns.
					int num2 = 0;
					// The first row whose STT equals the form's value fixes the start: after it
					// when its MANN is filled, at its own position when blank. With no match num
					// stays 0 and rows go to the top. A non-numeric STT cell makes int.Parse throw
					// into the catch below.
					for (int i = 0; i < ugDanhSach.Rows.Count; i++)
					{
						if (int.Parse(ugDanhSach.Rows[i].Cells["STT"].Value.ToString()) == stTVungDL)
						{
							if (ugDanhSach.Rows[i].Cells["MANN"].Value.ToString() != "")
							{
								num = i + 1;
							}
							else
							{
								num = i;
							}
							break;
						}
					}
					foreach (string item in listhsns)
					{
						if (item != null && !string.IsNullOrEmpty(item))
						{
							// The grid's data source must be a DataTable; it is re-read on each
							// pass and reassigned to the grid after the loop.
							_tableNhanSu = (DataTable)ugDanhSach.DataSource;
							DataRow dataRow = _tableNhanSu.NewRow();
							dataRow[_mapName.NameProperty((hs_D02TS_959_dt x) => x.PA)] = pA;
							dataRow[_mapName.NameProperty((hs_D02TS_959_dt x) => x.TuThangNam)] = text;
							dataRow[_mapName.NameProperty((hs_D02TS_959_dt x) => x.DACOSOBool)] = frmLinkDataHSNS_ToKhai.Dacoso;
							dataRow[_mapName.NameProperty((hs_D02TS_959_dt x) => x.TraTheBool)] = frmLinkDataHSNS_ToKhai.Trathe;
							dataRow[_mapName.NameProperty((hs_D02TS_959_dt x) => x.CV_PBBool)] = frmLinkDataHSNS_ToKhai.CV_PB;
							dataRow[_mapName.NameProperty((hs_D02TS_959_dt x) => x.STT)] = frmLinkDataHSNS_ToKhai.STTVungDL;
							dataRow[_mapName.NameProperty((hs_D02TS_959_dt x) => x.XuatTK01Bool)] = frmLinkDataHSNS_ToKhai.XuatTK01;
							dataRow[_mapName.NameProperty((hs_D02TS_959_dt x) => x.CT53)] = phongBan[num2];
							// CT50 gets a fresh Guid per inserted row, so two rows for the same
							// employee code still differ there.
							dataRow[_mapName.NameProperty((hs_D02TS_959_dt x) => x.CT50)] = Guid.NewGuid();
							if (pA != null && !string.IsNullOrEmpty(pA))
							{
								dataRow[_mapName.NameProperty((hs_D02TS_959_dt x) => x.GhiChu)] = CaseClass.GetTendm_PhuongAn(pA);
							}
							// When no personnel record list comes back, the row is still inserted
							// carrying only the form values set above.
							List<ns_hosonhansu> nVbyMa = _nsHosonhansuSrv.GetNVbyMa(item);
							if (nVbyMa != null)
							{
								List<ns_hosonhansu_Luong> list = _nsHosonhansu_LuongSrv.Get_ByMaNhanVien(item);
								ns = nVbyMa.ToList().FirstOrDefault();
								if (ns != null)
								{
									if (list != null)
									{
										// The last salary record returned is taken; an empty list
										// leaves _Luong null, which the null checks below guard
										// against.
										_Luong = list.ToList().LastOrDefault();
									}
									else
									{
										_Luong = new ns_hosonhansu_Luong();
									}
									ns = nVbyMa.ToList().FirstOrDefault();
									// MucLuong is preferred when non-empty and not "0"; otherwise
									// HSL_CB is used. For example, MucLuong "0" with HSL_CB set
									// puts HSL_CB into both MucDong and MucTienDong.
									if (_Luong != null && _Luong.MucLuong != null && !string.IsNullOrEmpty(_Luong.MucLuong) && !_Luong.MucLuong.Equals("0"))
									{
										dataRow[_mapName.NameProperty((hs_D02TS_959_dt x) => x.MucDong)] = _Luong.MucLuong;
										dataRow[_mapName.NameProperty((hs_D02TS_959_dt x) => x.MucTienDong)] = _Luong.MucLuong;
										// Only for STT values 121, 211, 221 and 311 is the amount
										// also copied into ML_DK. The same four values gate
										// PC1_DK, PC2_DK and PC3_DK below.
										if (stTVungDL == 121 || stTVungDL == 211 || stTVungDL == 221 || stTVungDL == 311)
										{
											dataRow[_mapName.NameProperty((hs_D02TS_959_dt x) => x.ML_DK)] = _Luong.MucLuong;
										}
									}
									else if (_Luong != null && _Luong.HSL_CB != null)
									{
										dataRow[_mapName.NameProperty((hs_D02TS_959_dt x) => x.MucDong)] = _Luong.HSL_CB;
										dataRow[_mapName.NameProperty((hs_D02TS_959_dt x) => x.MucTienDong)] = _Luong.HSL_CB;
										if (stTVungDL == 121 || stTVungDL == 211 || stTVungDL == 221 || stTVungDL == 311)
										{
											dataRow[_mapName.NameProperty((hs_D02TS_959_dt x) => x.ML_DK)] = _Luong.HSL_CB;
										}
									}
									if (_Luong != null && _Luong.PC_CV != null)
									{
										dataRow[_mapName.NameProperty((hs_D02TS_959_dt x) => x.PhuCapCV)] = _Luong.PC_CV;
										if (stTVungDL == 121 || stTVungDL == 211 || stTVungDL == 221 || stTVungDL == 311)
										{
											dataRow[_mapName.NameProperty((hs_D02TS_959_dt x) => x.PC1_DK)] = _Luong.PC_CV;
										}
									}
									if (_Luong != null && _Luong.PC_TNVK != null)
									{
										dataRow[_mapName.NameProperty((hs_D02TS_959_dt x) => x.PhuCapTNVK)] = _Luong.PC_TNVK;
										if (stTVungDL == 121 || stTVungDL == 211 || stTVungDL == 221 || stTVungDL == 311)
										{
											dataRow[_mapName.NameProperty((hs_D02TS_959_dt x) => x.PC2_DK)] = _Luong.PC_TNVK;
										}
									}
									if (_Luong != null && _Luong.PC_TNN != null)
									{
										dataRow[_mapName.NameProperty((hs_D02TS_959_dt x) => x.PhuCapTNN)] = _Luong.PC_TNN;
										if (stTVungDL == 121 || stTVungDL == 211 || stTVungDL == 221 || stTVungDL == 311)
										{
											dataRow[_mapName.NameProperty((hs_D02TS_959_dt x) => x.PC3_DK)] = _Luong.PC_TNN;
										}
									}
									if (_Luong != null && _Luong.PC_Luong != null)
									{
										dataRow[_mapName.NameProperty((hs_D02TS_959_dt x) => x.PhuCapKhac)] = _Luong.PC_Luong;
									}
									if (_Luong != null && _Luong.CacKhoanBoSung != null)
									{
										dataRow[_mapName.NameProperty((hs_D02TS_959_dt x) => x.CT40)] = _Luong.CacKhoanBoSung;
									}
									// These identity columns are copied as they are, empty or not;
									// the ones after are guarded.
									dataRow[_mapName.NameProperty((hs_D02TS_959_dt x) => x.ChucVu)] = ns.ChucVuNew;
									dataRow[_mapName.NameProperty((hs_D02TS_959_dt x) => x.CT02)] = ns.HovaTen;
									dataRow[_mapName.NameProperty((hs_D02TS_959_dt x) => x.SoDinhDanh)] = ns.SoSoBHXH;
									dataRow[_mapName.NameProperty((hs_D02TS_959_dt x) => x.SoTheBHYT)] = ns.SoTheBHYT;
									dataRow[_mapName.NameProperty((hs_D02TS_959_dt x) => x.SOCMND)] = ns.CMT;
									if (!string.IsNullOrEmpty(ns.NgayCap))
									{
										dataRow[_mapName.NameProperty((hs_D02TS_959_dt x) => x.NGAYCMND)] = ns.NgayCap;
									}
									dataRow[_mapName.NameProperty((hs_D02TS_959_dt x) => x.DANTOC)] = ns.DanToc;
									dataRow[_mapName.NameProperty((hs_D02TS_959_dt x) => x.NOICAP)] = ns.NoiCap;
									dataRow[_mapName.NameProperty((hs_D02TS_959_dt x) => x.HOKHAU)] = ns.HoKhau;
									dataRow[_mapName.NameProperty((hs_D02TS_959_dt x) => x.DIACHI)] = ns.DiaChi;
									// An empty birth date is stored as DBNull rather than an empty
									// string.
									dataRow[_mapName.NameProperty((hs_D02TS_959_dt x) => x.NGAYSINH)] = ((ns.NgaySinh != null && !string.IsNullOrEmpty(ns.NgaySinh)) ? ((object)ns.NgaySinh) : DBNull.Value);
									dataRow[_mapName.NameProperty((hs_D02TS_959_dt x) => x.MANN)] = ns.Ma;
									// Gender is assigned only when its string form is non-empty,
									// so the column otherwise keeps its default.
									if (!string.IsNullOrEmpty(ns.GioiTinh.ToString()))
									{
										dataRow[_mapName.NameProperty((hs_D02TS_959_dt x) => x.GIOITINH)] = ns.GioiTinh;
									}
									if (!string.IsNullOrEmpty(ns.QuocTich))
									{
										dataRow[_mapName.NameProperty((hs_D02TS_959_dt x) => x.QuocTich)] = ns.QuocTich;
									}
									if (!string.IsNullOrEmpty(ns.KhaiSinhTinhThanh))
									{
										dataRow[_mapName.NameProperty((hs_D02TS_959_dt x) => x.TinhKS)] = ns.KhaiSinhTinhThanh;
									}
									// Address parts are filled top-down: district only when the
									// province is set, and ward only when both are set. The
									// household and current address blocks follow the same rule.
									if (!string.IsNullOrEmpty(ns.KhaiSinhTinhThanh) && !string.IsNullOrEmpty(ns.KhaiSinhQuanHuyen))
									{
										dataRow[_mapName.NameProperty((hs_D02TS_959_dt x) => x.HuyenKS)] = ns.KhaiSinhQuanHuyen;
									}
									if (!string.IsNullOrEmpty(ns.KhaiSinhTinhThanh) && !string.IsNullOrEmpty(ns.KhaiSinhQuanHuyen) && !string.IsNullOrEmpty(ns.KhaiSinhPhuongXa))
									{
										dataRow[_mapName.NameProperty((hs_D02TS_959_dt x) => x.XaKS)] = ns.KhaiSinhPhuongXa;
									}
									if (!string.IsNullOrEmpty(ns.HoKhauTinhThanh))
									{
										dataRow[_mapName.NameProperty((hs_D02TS_959_dt x) => x.HOKHAUTINH)] = ns.HoKhauTinhThanh;
									}
									if (!string.IsNullOrEmpty(ns.HoKhauTinhThanh) && !string.IsNullOrEmpty(ns.HoKhauQuanHuyen))
									{
										dataRow[_mapName.NameProperty((hs_D02TS_959_dt x) => x.HOKHAUQUANHUYEN)] = ns.HoKhauQuanHuyen;
									}
									if (!string.IsNullOrEmpty(ns.HoKhauTinhThanh) && !string.IsNullOrEmpty(ns.HoKhauQuanHuyen) && !string.IsNullOrEmpty(ns.HoKhauPhuongXa))
									{
										dataRow[_mapName.NameProperty((hs_D02TS_959_dt x) => x.HOKHAUPHUONGXA)] = ns.HoKhauPhuongXa;
									}
									if (!string.IsNullOrEmpty(ns.DiaChiTinhThanh))
									{
										dataRow[_mapName.NameProperty((hs_D02TS_959_dt x) => x.DIACHITINH)] = ns.DiaChiTinhThanh;
									}
									if (!string.IsNullOrEmpty(ns.DiaChiTinhThanh) && !string.IsNullOrEmpty(ns.DiaChiQuanHuyen))
									{
										dataRow[_mapName.NameProperty((hs_D02TS_959_dt x) => x.DIACHIQUANHUYEN)] = ns.DiaChiQuanHuyen;
									}
									if (!string.IsNullOrEmpty(ns.DiaChiTinhThanh) && !string.IsNullOrEmpty(ns.DiaChiQuanHuyen) && !string.IsNullOrEmpty(ns.DiaChiPhuongXa))
									{
										dataRow[_mapName.NameProperty((hs_D02TS_959_dt x) => x.DIACHIPHUONGXA)] = ns.DiaChiPhuongXa;
									}
									if (!string.IsNullOrEmpty(ns.TinhThanhNoiKCB))
									{
										dataRow[_mapName.NameProperty((hs_D02TS_959_dt x) => x.MA_TINH)] = ns.TinhThanhNoiKCB;
									}
									// The hospital code is written only alongside a known province
									// for medical care.
									if (!string.IsNullOrEmpty(ns.TinhThanhNoiKCB) && !string.IsNullOrEmpty(ns.NoiKhamChuaBenh))
									{
										dataRow[_mapName.NameProperty((hs_D02TS_959_dt x) => x.MA_BV)] = ns.NoiKhamChuaBenh;
									}
								}
							}
							// InsertAt places the row at num, and incrementing num keeps the next
							// employee directly after it in selection order. A position past the
							// end appends the row.
							_tableNhanSu.Rows.InsertAt(dataRow, num);
							num++;
						}
						num2++;
					}
					ugDanhSach.DataSource = _tableNhanSu;
					// loadlist runs on every grid row, not only the new ones, before Stt renumbers
					// them and MapBBTT is applied.
					foreach (UltraGridRow row in ugDanhSach.Rows)
					{
						loadlist(row);
					}
					Stt();
					MapBBTT(ugDanhSach, d02Change);
				}
				// listhsns and phongBan are the form's own list objects, so clearing them empties
				// the form's selections.
				listhsns.Clear();
				pA = "";
				text = "";
				phongBan.Clear();
			}
			catch (Exception ex)
			{
				// On an exception, rows already inserted stay in the table, and the list clearing
				// above is skipped.
				FormatProcess.ShowException(ex, false, "");
			}
		}
    }
}
