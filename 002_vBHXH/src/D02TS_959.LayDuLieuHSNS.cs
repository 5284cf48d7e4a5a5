/*
 * Adds employees picked in a personnel-link form to the declaration grid, one new row per employee
 * code, filled from personnel and salary records. The method finds an insert position next to the
 * grid row whose STT equals the chosen region number, then builds each row from the form's shared
 * values plus that employee's data. It inserts the row into the DataTable behind ugDanhSach and
 * rebinds it. It then renumbers the rows, re-applies ChangeDataRow to editable rows and raises the
 * after-update handler. The fields _tableNhanSu, ns and _Luong are overwritten as it goes.
 */
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateHlp;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.Utils;

namespace vBHXH
{
	public partial class D02TS_959 : FunctionControlHasGrid
	{
		/// <summary>
		/// Reads the form's lists by reference and clears them at the end, so the form's own lists
		/// are emptied too.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void LayDuLieu_HSNS(FrmLinkDataHSNS_ToKhai frmLinkDataHSNS_ToKhai)
		{
			try
			{
				int num = 0;
				List<string> listhsns = frmLinkDataHSNS_ToKhai.listhsns;
				string pA = frmLinkDataHSNS_ToKhai.PA;
				string text = "";
				if (frmLinkDataHSNS_ToKhai.TuThang != null)
				{
					text = frmLinkDataHSNS_ToKhai.TuThang;
				}
				// A six-character value gets a leading "2" and becomes seven characters; any other
				// length, including empty, is kept as is.
				if (text.Count() == 6)
				{
					text = "2" + text;
				}
				List<string> phongBan = frmLinkDataHSNS_ToKhai.PhongBan;
				// With no codes or a zero region number nothing is added, and control goes
				// straight to clearing the lists.
				if (listhsns.Count > 0 && frmLinkDataHSNS_ToKhai.STTVungDL != 0)
				{
					txtsotheBHYT.Text = "";
					int num2 = 0;
					// Sets the insert index from the first row whose STT matches. A value of
					// int.Parse that is not numeric throws here and is caught below. If no row
					// matches, num stays 0 and the rows go to the top.
					for (int i = 0; i < ugDanhSach.Rows.Count; i++)
					{
						if (int.Parse(ugDanhSach.Rows[i].Cells["STT"].Value.ToString()) != frmLinkDataHSNS_ToKhai.STTVungDL)
						{
							continue;
						}
						// If the matched row already has CT41, new rows go after it (i + 1);
						// otherwise they take its index and push it down.
						if (ugDanhSach.Rows[i].Cells["CT41"].Value.ToString() != "")
						{
							num = i + 1;
							break;
						}
						num = i;
						break;
					}
					foreach (string item in listhsns)
					{
						// Null or empty codes get no row, but num2 still advances below, so
						// phongBan stays index-aligned with listhsns.
						if (item != null && !string.IsNullOrEmpty(item))
						{
							// The table is re-read from the grid on every pass because the grid is
							// rebound at the end of each pass.
							_tableNhanSu = (DataTable)ugDanhSach.DataSource;
							DataRow dataRow = _tableNhanSu.NewRow();
							dataRow[_mapName.NameProperty((hs_D02TS_959_dt p) => p.CT02)] = item;
							dataRow[_mapName.NameProperty((hs_D02TS_959_dt p) => p.PA)] = pA;
							dataRow[_mapName.NameProperty((hs_D02TS_959_dt p) => p.TuThangNam)] = text;
							dataRow[_mapName.NameProperty((hs_D02TS_959_dt p) => p.DACOSOBool)] = frmLinkDataHSNS_ToKhai.Dacoso;
							dataRow[_mapName.NameProperty((hs_D02TS_959_dt p) => p.TraTheBool)] = frmLinkDataHSNS_ToKhai.Trathe;
							dataRow[_mapName.NameProperty((hs_D02TS_959_dt p) => p.STT)] = frmLinkDataHSNS_ToKhai.STTVungDL;
							// phongBan must have at least as many entries as listhsns; a shorter
							// list throws and stops the loop, keeping rows already inserted.
							dataRow[_mapName.NameProperty((hs_D02TS_959_dt p) => p.CT53)] = phongBan[num2];
							// Each inserted row gets its own fresh Guid in CT50.
							dataRow[_mapName.NameProperty((hs_D02TS_959_dt p) => p.CT50)] = Guid.NewGuid();
							// If no employee matches the code, the row is still inserted, holding
							// only the form-supplied values.
							List<ns_hosonhansu> nVbyMa = _nsHosonhansuSrv.GetNVbyMa(item);
							if (nVbyMa != null)
							{
								List<ns_hosonhansu_Luong> list = _nsHosonhansu_LuongSrv.Get_ByMaNhanVien(item);
								ns = nVbyMa.ToList().FirstOrDefault();
								if (ns != null)
								{
									// Takes the last salary record in list order. A null list
									// gives an empty record, so the salary columns stay unset.
									_Luong = ((list != null) ? list.ToList().LastOrDefault() : new ns_hosonhansu_Luong());
									ns = nVbyMa.ToList().FirstOrDefault();
									// MucDong uses MucLuong unless it is empty or exactly "1";
									// then HSL_CB is used if present.
									if (_Luong != null && _Luong.MucLuong != null && !string.IsNullOrEmpty(_Luong.MucLuong) && !_Luong.MucLuong.Equals("1"))
									{
										dataRow[_mapName.NameProperty((hs_D02TS_959_dt p) => p.MucDong)] = _Luong.MucLuong;
									}
									else if (_Luong != null && _Luong.HSL_CB != null)
									{
										dataRow[_mapName.NameProperty((hs_D02TS_959_dt p) => p.MucDong)] = _Luong.HSL_CB;
									}
									if (_Luong != null && _Luong.PC_CV != null)
									{
										dataRow[_mapName.NameProperty((hs_D02TS_959_dt p) => p.PhuCapCV)] = _Luong.PC_CV;
									}
									if (_Luong != null && _Luong.PC_TNVK != null)
									{
										dataRow[_mapName.NameProperty((hs_D02TS_959_dt p) => p.PhuCapTNVK)] = _Luong.PC_TNVK;
									}
									if (_Luong != null && _Luong.PC_TNN != null)
									{
										dataRow[_mapName.NameProperty((hs_D02TS_959_dt p) => p.PhuCapTNN)] = _Luong.PC_TNN;
									}
									if (_Luong != null && _Luong.PC_Luong != null)
									{
										dataRow[_mapName.NameProperty((hs_D02TS_959_dt p) => p.PhuCapKhac)] = _Luong.PC_Luong;
									}
									if (_Luong != null && _Luong.CacKhoanBoSung != null)
									{
										dataRow[_mapName.NameProperty((hs_D02TS_959_dt p) => p.CT40)] = _Luong.CacKhoanBoSung;
									}
									dataRow[_mapName.NameProperty((hs_D02TS_959_dt p) => p.ChucVu)] = ns.ChucVuNew;
									dataRow[_mapName.NameProperty((hs_D02TS_959_dt p) => p.SoDinhDanh)] = ns.SoSoBHXH;
									dataRow[_mapName.NameProperty((hs_D02TS_959_dt p) => p.SoTheBHYT)] = ns.SoTheBHYT;
									dataRow[_mapName.NameProperty((hs_D02TS_959_dt p) => p.SOCMND)] = ns.CMT;
									dataRow[_mapName.NameProperty((hs_D02TS_959_dt p) => p.HOKHAU)] = ns.HoKhau;
									dataRow[_mapName.NameProperty((hs_D02TS_959_dt p) => p.DIACHI)] = ns.DiaChi;
									dataRow[_mapName.NameProperty((hs_D02TS_959_dt p) => p.NGAYSINH)] = ns.NgaySinh;
									if (!string.IsNullOrEmpty(ns.GioiTinh.ToString()))
									{
										dataRow[_mapName.NameProperty((hs_D02TS_959_dt p) => p.GIOITINH)] = ns.GioiTinh;
									}
									if (!string.IsNullOrEmpty(ns.QuocTich))
									{
										dataRow[_mapName.NameProperty((hs_D02TS_959_dt p) => p.QuocTich)] = ns.QuocTich;
									}
									if (!string.IsNullOrEmpty(ns.KhaiSinhTinhThanh))
									{
										dataRow[_mapName.NameProperty((hs_D02TS_959_dt p) => p.TinhKS)] = ns.KhaiSinhTinhThanh;
									}
									// Birth-place parts are filled top-down: district only with a
									// province, ward only with both. The same rule holds below for
									// household and current address.
									if (!string.IsNullOrEmpty(ns.KhaiSinhTinhThanh) && !string.IsNullOrEmpty(ns.KhaiSinhQuanHuyen))
									{
										dataRow[_mapName.NameProperty((hs_D02TS_959_dt p) => p.HuyenKS)] = ns.KhaiSinhQuanHuyen;
									}
									if (!string.IsNullOrEmpty(ns.KhaiSinhTinhThanh) && !string.IsNullOrEmpty(ns.KhaiSinhQuanHuyen) && !string.IsNullOrEmpty(ns.KhaiSinhPhuongXa))
									{
										dataRow[_mapName.NameProperty((hs_D02TS_959_dt p) => p.XaKS)] = ns.KhaiSinhPhuongXa;
									}
									if (!string.IsNullOrEmpty(ns.HoKhauTinhThanh))
									{
										dataRow[_mapName.NameProperty((hs_D02TS_959_dt p) => p.HOKHAUTINH)] = ns.HoKhauTinhThanh;
									}
									if (!string.IsNullOrEmpty(ns.HoKhauTinhThanh) && !string.IsNullOrEmpty(ns.HoKhauQuanHuyen))
									{
										dataRow[_mapName.NameProperty((hs_D02TS_959_dt p) => p.HOKHAUQUANHUYEN)] = ns.HoKhauQuanHuyen;
									}
									if (!string.IsNullOrEmpty(ns.HoKhauTinhThanh) && !string.IsNullOrEmpty(ns.HoKhauQuanHuyen) && !string.IsNullOrEmpty(ns.HoKhauPhuongXa))
									{
										dataRow[_mapName.NameProperty((hs_D02TS_959_dt p) => p.HOKHAUPHUONGXA)] = ns.HoKhauPhuongXa;
									}
									if (!string.IsNullOrEmpty(ns.DiaChiTinhThanh))
									{
										dataRow[_mapName.NameProperty((hs_D02TS_959_dt p) => p.DIACHITINH)] = ns.DiaChiTinhThanh;
									}
									if (!string.IsNullOrEmpty(ns.DiaChiTinhThanh) && !string.IsNullOrEmpty(ns.DiaChiQuanHuyen))
									{
										dataRow[_mapName.NameProperty((hs_D02TS_959_dt p) => p.DIACHIQUANHUYEN)] = ns.DiaChiQuanHuyen;
									}
									if (!string.IsNullOrEmpty(ns.DiaChiTinhThanh) && !string.IsNullOrEmpty(ns.DiaChiQuanHuyen) && !string.IsNullOrEmpty(ns.DiaChiPhuongXa))
									{
										dataRow[_mapName.NameProperty((hs_D02TS_959_dt p) => p.DIACHIPHUONGXA)] = ns.DiaChiPhuongXa;
									}
									if (!string.IsNullOrEmpty(ns.TinhThanhNoiKCB))
									{
										dataRow[_mapName.NameProperty((hs_D02TS_959_dt p) => p.MA_TINH)] = ns.TinhThanhNoiKCB;
									}
									// The hospital code is written only when the province of care
									// is also present.
									if (!string.IsNullOrEmpty(ns.TinhThanhNoiKCB) && !string.IsNullOrEmpty(ns.NoiKhamChuaBenh))
									{
										dataRow[_mapName.NameProperty((hs_D02TS_959_dt p) => p.MA_BV)] = ns.NoiKhamChuaBenh;
									}
								}
							}
							// Incrementing num after each insert keeps the new rows in listhsns
							// order. For example, a start index of 3 puts three codes at 3, 4 and
							// 5.
							_tableNhanSu.Rows.InsertAt(dataRow, num);
							num++;
						}
						num2++;
						ugDanhSach.DataSource = _tableNhanSu;
						// Renumbering, re-running ChangeDataRow on every editable row that has a
						// CT02, and raising the update handler happen once per code, inside the
						// loop.
						Stt();
						foreach (UltraGridRow row in ugDanhSach.Rows)
						{
							if (CheckEnumD02TS959.IsColumnEdit(row) && !string.IsNullOrEmpty(row.Cells[_mapName.NameProperty((hs_D02TS_959_dt p) => p.CT02)].Value.ToString()))
							{
								ChangeDataRow.Invoke(row, d02Change);
							}
						}
						ugDanhSach_AfterCellUpdate(ugDanhSach, new CellEventArgs(ugDanhSach.ActiveCell));
					}
				}
				// Reached only when no exception occurred.
				listhsns.Clear();
				text = "";
				phongBan.Clear();
			}
			catch (Exception ex)
			{
				// Any failure is shown to the user rather than rethrown. Rows inserted before it
				// stay in the table.
				FormatProcess.ShowException(ex, false, "");
			}
		}
	}
}
