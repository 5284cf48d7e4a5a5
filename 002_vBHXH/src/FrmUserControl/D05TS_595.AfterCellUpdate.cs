/*
 * Recomputes dependent values in a row of the uG_D05TS_595 grid after one of its cells is edited,
 * choosing the work by the edited column's key. Most branches derive a money amount as the
 * txtMucChuanNgheo base times a percentage over 100 times the shared field tyletinh times the
 * row's Sothang month count. They write only into cells that are still empty, so amounts already
 * present are kept. Two branches work the other way and clear a rate when an entered amount
 * disagrees with it. After the switch, edits to a fixed set of columns also derive TienTudong from
 * Tongtien minus the other amounts, while listkey holds the keys already handed out for ID_TK01.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using System.Linq.Expressions;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
	public partial class D05TS_595  : FunctionControlHasGrid
	{
		#region Grid update events
		/// <summary>
		/// Occurs when Cell Updated.
		/// </summary>
		/// <param name="sender">Generic Sender Object</param>
		/// <param name="e">Generic Cell Event Arguements</param>
		private void uG_D05TS_595_AfterCellUpdate(object sender, CellEventArgs e)
		{
			if (e.Cell != null)
			{
				string name = e.Cell.Column.Key;
				switch (name)
				{
					case "HoTen":
						{
							var value = e.Cell.Row.Cells[_mapName.NameProperty(n => n.HoTen)].Value;
							// When HoTen has a value and the row has no ID_TK01 yet, a new key
							// from RanDomGuid is stored in the row. A row that already has a key
							// keeps it, so renaming a person never changes the key.
							if (value != null && string.IsNullOrEmpty(e.Cell.Row.Cells[_mapName.NameProperty(n => n.ID_TK01)].Value.ToString()))
							{
								key = RanDomGuid(listkey);
								// The key goes into listkey before it is stored, so later calls to
								// RanDomGuid receive it along with every earlier key.
								listkey.Add(key);
								e.Cell.Row.Cells[_mapName.NameProperty(n => n.ID_TK01)].Value = key;
							}
						}
						break;
					case "SoThe":
						// SoThe edits are handed entirely to UpdateSoSoBHXH, and no cell is set in
						// this branch.
						UpdateSoSoBHXH();
						break;
					case "MaSoBHXH":
						// isChuHo is true when the HoTen_ChuHo cell is empty.
						bool isChuHo = ConvertProcess.IsNullOrEmpty(e.Cell.Row.Cells[_mapName.NameProperty(n => n.HoTen_ChuHo)].Value);
						// DaCoPhuLuc becomes true only when the edited value is DBNull and its
						// text is empty, and either HoTen_ChuHo is filled or listThanhVien holds a
						// member whose MaSoBHXH text equals the edited value's text. Every other
						// case sets it false.
						if (e.Cell.Value == DBNull.Value 
							&& ConvertProcess.StrIsNullOrEmpty(e.Cell.Value.ToString()) 
							&& (!isChuHo || (isChuHo && listThanhVien.Where(st => ConvertProcess.ToStr(st.MaSoBHXH) == ConvertProcess.ToStr(e.Cell.Value)).ToList().Count > 0)))
						{
							e.Cell.Row.Cells[_mapName.Name(n => n.DaCoPhuLuc)].Value = true;
						}
						else
						{
							e.Cell.Row.Cells[_mapName.Name(n => n.DaCoPhuLuc)].Value = false;
						}
						break;
					case "Tyle":
						if (ConvertProcess.IsNotNullOrEmpty(e.Cell.Value))
						{
							// The entered percentage is replaced by its complement, so entering 30
							// leaves 70 in Tyle.
							e.Cell.Row.Cells[_mapName.Name(n => n.Tyle)].Value = 100 - ConvertProcess.ToInt(e.Cell.Value);
							// TienHotro is filled only when Sothang is set and TienHotro is still
							// empty, and the rate comes from TyleNSNN. With base 1000, TyleNSNN 30
							// and 12 months it becomes 1000 × 0.3 × 12 × tyletinh = 3600 ×
							// tyletinh.
							if (ConvertProcess.IsNotNullOrEmpty(e.Cell.Row.Cells[_mapName.Name(n => n.Sothang)].Value)
								&& ConvertProcess.IsNullOrEmpty(e.Cell.Row.Cells[_mapName.Name(n => n.TienHotro)].Value))
							{
								double muccn = double.Parse(txtMucChuanNgheo.Value.ToString());
								double tnsnn = double.Parse(e.Cell.Row.Cells[_mapName.Name(n => n.TyleNSNN)].Value.ToString());
								double mold = double.Parse(e.Cell.Row.Cells[_mapName.Name(n => n.Sothang)].Value.ToString());
								e.Cell.Row.Cells[_mapName.Name(n => n.TienHotro)].Value = muccn * (tnsnn / 100) * tyletinh * mold;
							}
						}
						break;
					case "TyLeNSDP":
						if (ConvertProcess.IsNotNullOrEmpty(e.Cell.Value))
						{
							// TienNSDP is filled only while it is empty and Sothang is set, with
							// the rate read from the row's TyLeNSDP cell.
							if (ConvertProcess.IsNullOrEmpty(e.Cell.Row.Cells[_mapName.Name(n => n.TienNSDP)].Value) && ConvertProcess.IsNotNullOrEmpty(e.Cell.Row.Cells[_mapName.Name(n => n.Sothang)].Value))
							{
								double tlnh = double.Parse(e.Cell.Value.ToString());
								double muccn = double.Parse(txtMucChuanNgheo.Value.ToString());
								double tyle = double.Parse(e.Cell.Row.Cells[_mapName.Name(n => n.TyLeNSDP)].Value.ToString());
								double mold = double.Parse(e.Cell.Row.Cells[_mapName.Name(n => n.Sothang)].Value.ToString());
								e.Cell.Row.Cells[_mapName.Name(n => n.TienNSDP)].Value = muccn * (tyle / 100) * tyletinh * mold;
							}
						}
						break;
					case "TyLeHoTroKhac":
						// Uses the same pattern as TyLeNSDP. TienHoTroKhac is filled from
						// TyLeHoTroKhac only when that amount is empty and Sothang is set.
						if (ConvertProcess.IsNotNullOrEmpty(e.Cell.Value) && ConvertProcess.IsNullOrEmpty(e.Cell.Row.Cells[_mapName.Name(n => n.TienHoTroKhac)].Value)
							&& ConvertProcess.IsNotNullOrEmpty(e.Cell.Row.Cells[_mapName.Name(n => n.Sothang)].Value))
						{
							double tlhtk = double.Parse(e.Cell.Value.ToString());
							double muccn = double.Parse(txtMucChuanNgheo.Value.ToString());
							double tyle = double.Parse(e.Cell.Row.Cells[_mapName.Name(n => n.TyLeHoTroKhac)].Value.ToString());
							double mold = double.Parse(e.Cell.Row.Cells[_mapName.Name(n => n.Sothang)].Value.ToString());
							e.Cell.Row.Cells[_mapName.Name(n => n.TienHoTroKhac)].Value = muccn * (tyle / 100) * tyletinh * mold;
						}
						break;
					case "TienHoTro":
						// A value in TienHoTro back-fills every amount whose rate is present and
						// whose own cell is empty: TienHotro from TyleNSNN, TienNSDP from
						// TyLeNSDP, TienHoTroKhac from TyLeHoTroKhac, and Tongtien from MucTien.
						// Sothang and the base are parsed once for all four.
						if (ConvertProcess.IsNotNullOrEmpty(e.Cell.Value))
						{
							double mold = double.Parse(e.Cell.Row.Cells[_mapName.Name(n => n.Sothang)].Value.ToString());
							double muccn = double.Parse(txtMucChuanNgheo.Value.ToString());
							if (ConvertProcess.IsNotNullOrEmpty(e.Cell.Row.Cells[_mapName.Name(n => n.TyleNSNN)].Value) && ConvertProcess.IsNullOrEmpty(e.Cell.Row.Cells[_mapName.Name(n => n.TienHotro)].Value))
							{
								double tyle = double.Parse(e.Cell.Row.Cells[_mapName.Name(n => n.TyleNSNN)].Value.ToString());
								e.Cell.Row.Cells[_mapName.Name(n => n.TienHotro)].Value = muccn * (tyle / 100) * tyletinh * mold;
							}
							if (ConvertProcess.IsNotNullOrEmpty(e.Cell.Row.Cells[_mapName.Name(n => n.TyLeNSDP)].Value) && ConvertProcess.IsNullOrEmpty(e.Cell.Row.Cells[_mapName.Name(n => n.TienNSDP)].Value))
							{
								double tyle = double.Parse(e.Cell.Row.Cells[_mapName.Name(n => n.TyLeNSDP)].Value.ToString());
								e.Cell.Row.Cells[_mapName.Name(n => n.TienNSDP)].Value = muccn * (tyle / 100) * tyletinh * mold;
							}
							if (ConvertProcess.IsNotNullOrEmpty(e.Cell.Row.Cells[_mapName.Name(n => n.TyLeHoTroKhac)].Value) && ConvertProcess.IsNullOrEmpty(e.Cell.Row.Cells[_mapName.Name(n => n.TienHoTroKhac)].Value))
							{
								double tyle = double.Parse(e.Cell.Row.Cells[_mapName.Name(n => n.TyLeHoTroKhac)].Value.ToString());
								e.Cell.Row.Cells[_mapName.Name(n => n.TienHoTroKhac)].Value = muccn * (tyle / 100) * tyletinh * mold;
							}
							// Tongtien takes no percentage. MucTien 500 over 12 months gives 500 ×
							// 12 × tyletinh = 6000 × tyletinh.
							if (ConvertProcess.IsNotNullOrEmpty(e.Cell.Row.Cells[_mapName.Name(n => n.MucTien)].Value) && ConvertProcess.IsNullOrEmpty(e.Cell.Row.Cells[_mapName.Name(n => n.Tongtien)].Value))
							{
								double mucdt = double.Parse(e.Cell.Row.Cells[_mapName.Name(n => n.MucTien)].Value.ToString());
								e.Cell.Row.Cells[_mapName.Name(n => n.Tongtien)].Value = mucdt * mold * tyletinh;
							}
						}
						break;
					case "MucTien":
						// Tongtien is computed only when MucTien and Sothang are set and Tongtien
						// is still empty, so a later MucTien change leaves an existing total as it
						// is.
						if (ConvertProcess.IsNotNullOrEmpty(e.Cell.Value) && ConvertProcess.IsNotNullOrEmpty(e.Cell.Row.Cells[_mapName.Name(n => n.Sothang)].Value)
							&& ConvertProcess.IsNullOrEmpty(e.Cell.Row.Cells[_mapName.Name(n => n.Tongtien)].Value))
						{
							double mucdt = double.Parse(e.Cell.Row.Cells[_mapName.Name(n => n.MucTien)].Value.ToString());
							double mold = double.Parse(e.Cell.Row.Cells[_mapName.Name(n => n.Sothang)].Value.ToString());
							e.Cell.Row.Cells[_mapName.Name(n => n.Tongtien)].Value = mucdt * mold * tyletinh;
						}
						break;
					case "TienNSDP":
						if (ConvertProcess.IsNotNullOrEmpty(e.Cell.Value) && ConvertProcess.IsNotNullOrEmpty(e.Cell.Row.Cells[_mapName.Name(n => n.TyLeNSDP)].Value))
						{
							double tltm = double.Parse(e.Cell.Value.ToString());
							double tll = double.Parse(txtMucChuanNgheo.Value.ToString());
							double tyle = double.Parse(e.Cell.Row.Cells[_mapName.Name(n => n.TyLeNSDP)].Value.ToString());
							// An empty Sothang counts as one month here, so the check still runs
							// for a row without months.
							double mold = ConvertProcess.IsNullOrEmpty(e.Cell.Row.Cells[_mapName.Name(n => n.Sothang)].Value) ? 1 : double.Parse(e.Cell.Row.Cells[_mapName.Name(n => n.Sothang)].Value.ToString());
							// The entered local amount is checked against the base times the rate
							// times tyletinh times the months, both rounded to whole units. A
							// mismatch clears the rate.
							if (Math.Round(tltm) != Math.Round(tll * (tyle / 100) * tyletinh * mold))
							{
								e.Cell.Row.Cells[_mapName.Name(n => n.TyLeNSDP)].Value = "";
							}
						}
						break;
					case "TyLeNSDP_GD4":
						if (ConvertProcess.IsNotNullOrEmpty(e.Cell.Value) && ConvertProcess.IsNotNullOrEmpty(e.Cell.Row.Cells[_mapName.Name(n => n.TyLeHoTroKhac)].Value))
						{
							double tltm = double.Parse(e.Cell.Value.ToString());
							double tll = double.Parse(txtMucChuanNgheo.Value.ToString());
							double tyle = double.Parse(e.Cell.Row.Cells[_mapName.Name(n => n.TyLeHoTroKhac)].Value.ToString());
							// Unlike the TienNSDP check, this one compares without rounding and
							// without months. The entered value must equal TyLeHoTroKhac / 100 ×
							// base × tyletinh, or TyLeHoTroKhac is cleared.
							if (tltm != (tyle / 100) * tll * tyletinh)
							{
								e.Cell.Row.Cells[_mapName.Name(n => n.TyLeHoTroKhac)].Value = "";
							}
						}
						break;
					case "PhuongThucTK":
						// A non-empty value other than "1" copies Phuongthuc into PhuongThucTK1,
						// while "1" or an empty value sets PhuongThucTK1 to DBNull.
						if (ConvertProcess.IsNotNullOrEmpty(e.Cell.Value) && !e.Cell.Value.Equals("1"))
							e.Cell.Row.Cells[_mapName.Name(n => n.PhuongThucTK1)].Value = e.Cell.Row.Cells[_mapName.Name(n => n.Phuongthuc)].Value;
						else e.Cell.Row.Cells[_mapName.Name(n => n.PhuongThucTK1)].Value = DBNull.Value;
						break;
					case "Sothang":
						// This branch acts only when Sothang is cleared, and then only with
						// KhoiTinhTL and Tongtien filled. It recomputes TienTudong even if that
						// cell already holds a value, which the shared step after the switch does
						// not do.
						if (ConvertProcess.IsNullOrEmpty(e.Cell.Value))
						{
							if (!ConvertProcess.StrIsNullOrEmpty(e.Cell.Row.Cells["KhoiTinhTL"].Value.ToString()) && !ConvertProcess.StrIsNullOrEmpty(e.Cell.Row.Cells["KhoiTinhTL"].Value.ToString()))
							{
								if (ConvertProcess.IsNotNullOrEmpty(e.Cell.Row.Cells[_mapName.Name(n => n.Tongtien)].Value))
								{
									double tns = ConvertProcess.IsNullOrEmpty(e.Cell.Row.Cells[_mapName.Name(n => n.TienNSDP)].Value) ? 0 : double.Parse(e.Cell.Row.Cells[_mapName.Name(n => n.TienNSDP)].Value.ToString());
									double tht = ConvertProcess.IsNullOrEmpty(e.Cell.Row.Cells[_mapName.Name(n => n.TienHoTroKhac)].Value) ? 0 : double.Parse(e.Cell.Row.Cells[_mapName.Name(n => n.TienHoTroKhac)].Value.ToString());
									double tt = double.Parse(e.Cell.Row.Cells[_mapName.Name(n => n.Tongtien)].Value.ToString());
									double ht = ConvertProcess.IsNullOrEmpty(e.Cell.Row.Cells[_mapName.Name(n => n.TienHotro)].Value) ? 0 : double.Parse(e.Cell.Row.Cells[_mapName.Name(n => n.TienHotro)].Value.ToString());
									// Missing amounts count as zero, and a negative remainder
									// becomes zero. Tongtien 1000 with TienHotro 300, TienNSDP 200
									// and TienHoTroKhac 100 gives 400, while subtractions
									// totalling 1200 give 0.
									e.Cell.Row.Cells[_mapName.Name(n => n.TienTudong)].Value = tt - ht - tns - tht > 0 ? tt - ht - tns - tht : 0;
								}
							}
						}
						break;
					case "KhoiTinhTL":
						// Clearing KhoiTinhTL rebuilds Tongtien as MucTien × Sothang × tyletinh
						// and overwrites any earlier total. The step after the switch requires
						// KhoiTinhTL to be filled.
						if (ConvertProcess.IsNullOrEmpty(e.Cell.Value) && ConvertProcess.IsNotNullOrEmpty(e.Cell.Row.Cells[_mapName.Name(n => n.MucTien)].Value)
							&& ConvertProcess.IsNotNullOrEmpty(e.Cell.Row.Cells[_mapName.Name(n => n.Sothang)].Value))
						{
							double sotang = double.Parse(e.Cell.Row.Cells[_mapName.Name(n => n.Sothang)].Value.ToString());
							double mucdt = double.Parse(e.Cell.Row.Cells[_mapName.Name(n => n.MucTien)].Value.ToString());
							e.Cell.Row.Cells[_mapName.Name(n => n.Tongtien)].Value = mucdt * sotang * tyletinh;
						}
						break;
					default:
						break;
				}

				// For these columns TienTudong is derived after the switch, so it sees any amount
				// the switch just filled. It is written only while it is empty and never
				// overwritten here, using the same floored remainder as the Sothang branch.
				if (name == "TienNSDP" || name == "TyLeNSDP_GD4" || name == "MucTien" || name == "KhoiTinhTL" || name == "TyLeNSNN")
				{
					if (!ConvertProcess.StrIsNullOrEmpty(e.Cell.Row.Cells["KhoiTinhTL"].Value.ToString()) && !ConvertProcess.StrIsNullOrEmpty(e.Cell.Row.Cells["KhoiTinhTL"].Value.ToString())
						&& ConvertProcess.IsNotNullOrEmpty(e.Cell.Row.Cells[_mapName.Name(n => n.Tongtien)].Value)
						&& ConvertProcess.IsNullOrEmpty(e.Cell.Row.Cells[_mapName.Name(n => n.TienTudong)].Value))
					{
						double tns = ConvertProcess.IsNullOrEmpty(e.Cell.Row.Cells[_mapName.Name(n => n.TienNSDP)].Value) ? 0 : double.Parse(e.Cell.Row.Cells[_mapName.Name(n => n.TienNSDP)].Value.ToString());
						double tht = ConvertProcess.IsNullOrEmpty(e.Cell.Row.Cells[_mapName.Name(n => n.TienHoTroKhac)].Value) ? 0 : double.Parse(e.Cell.Row.Cells[_mapName.Name(n => n.TienHoTroKhac)].Value.ToString());
						double tt = double.Parse(e.Cell.Row.Cells[_mapName.Name(n => n.Tongtien)].Value.ToString());
						double ht = ConvertProcess.IsNullOrEmpty(e.Cell.Row.Cells[_mapName.Name(n => n.TienHotro)].Value) ? 0 : double.Parse(e.Cell.Row.Cells[_mapName.Name(n => n.TienHotro)].Value.ToString());
						e.Cell.Row.Cells[_mapName.Name(n => n.TienTudong)].Value = tt - ht - tns - tht > 0 ? tt - ht - tns - tht : 0;
					}
				}
			}
		}
		#endregion
	}
}
