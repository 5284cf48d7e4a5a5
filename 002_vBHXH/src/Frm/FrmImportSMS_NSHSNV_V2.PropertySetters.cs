/*
 * Checks an edited grid row for duplicate identifiers and copies cell values onto staff and salary
 * objects by property name. When a CMT or MaSoBHXH cell leaves edit mode, the handler compares the
 * active row with other rows that have no row error and stops at the first match. It compares by
 * MaSoBHXH when the active row has one, and otherwise by CMT. A match writes errors onto the bound
 * DataTable row, and no match clears them. The two setters find the property by reflection and
 * write dates as "dd/MM/yyyy" strings and DBNull or null as null. Any other value is converted to
 * the property type, and a failed conversion is skipped.
 */
using System;
using System.Data;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using vBHXH.Utils;
using System.Linq.Expressions;
namespace vBHXH.Frm
{
	public partial class FrmImportSMS_NSHSNV_V2 : FGiaoDienMau
	{
		private void ugDanhSach_AfterExitEditMode(object sender, EventArgs e)
		{
			if (ugDanhSach.ActiveCell != null)
			{
				// The grid row index is used directly as the DataTable row index in both loops
				// below.
				DataTable dataTable = ugDanhSach.DataSource as DataTable;
				if ((ugDanhSach.ActiveCell.Column.Key.Equals(map.NameProperty<ns_hosonhansu>(p => p.CMT)) || ugDanhSach.ActiveCell.Column.Key.Equals(map.NameProperty<ns_hosonhansu>(p => p.MaSoBHXH))))
				{
					object obj = null;
					object obj2 = null;
					object obj3 = null;
					bool flag = true;
					obj = ugDanhSach.ActiveCell.Row.Cells[map.NameProperty<ns_hosonhansu>(p => p.MaSoBHXH)].Value;
					obj2 = ugDanhSach.ActiveCell.Row.Cells[map.NameProperty<ns_hosonhansu>(p => p.CMT)].Value;
					if (obj != null && obj.ToString().Length > 0)
					{
						for (int i = 0; i < ugDanhSach.Rows.Count; i++)
						{
							// Rows that already carry a row error are skipped. For example, if
							// rows 0 and 1 share a number and row 1 was flagged, editing row 0
							// finds no match and clears row 0.
							if (ugDanhSach.ActiveCell.Row.Index != i && dataTable.Rows[i].RowError.Length == 0)
							{
								obj3 = ugDanhSach.Rows[i].Cells[map.NameProperty<ns_hosonhansu>(p => p.MaSoBHXH)].Value;
								if (obj3 != null && !ConvertProcess.StrIsNullOrEmpty(obj3.ToString()) && obj.ToString().Equals(obj3.ToString()))
								{
									// The reported index is one-based, so a clash with row i=2
									// reads "index=3".
									dataTable.Rows[ugDanhSach.ActiveCell.Row.Index].SetColumnError(map.NameProperty<ns_hosonhansu>(p => p.MaSoBHXH), "Dòng dữ liệu hiện tại bị trùng với dòng index=" + (i + 1));
									dataTable.Rows[ugDanhSach.ActiveCell.Row.Index].RowError = "Nhân sự lỗi Trùng trên lưới";
									flag = false;
									break;
								}
							}
						}
					}
					else
					{
						for (int j = 0; j < ugDanhSach.Rows.Count; j++)
						{
							if (ugDanhSach.ActiveCell.Row.Index != j && dataTable.Rows[j].RowError.Length == 0)
							{
								object obj4 = ugDanhSach.Rows[j].Cells[map.NameProperty<ns_hosonhansu>(p => p.MaSoBHXH)].Value;
								// CMT is only compared with rows that also have an empty MaSoBHXH.
								if (obj4 == null || obj4.ToString().Length <= 0)
								{
									obj3 = ugDanhSach.Rows[j].Cells[map.NameProperty<ns_hosonhansu>(p => p.CMT)].Value;
									if (obj3 != null && !ConvertProcess.StrIsNullOrEmpty(obj3.ToString()) && obj2.ToString().Equals(obj3.ToString()))
									{
										// Old errors are cleared first, so only the CMT error
										// remains on the row.
										dataTable.Rows[ugDanhSach.ActiveCell.Row.Index].ClearErrors();
										dataTable.Rows[ugDanhSach.ActiveCell.Row.Index].SetColumnError(map.NameProperty<ns_hosonhansu>(p => p.CMT), "Dòng dữ liệu hiện tại có CMT bị trùng với dòng index=" + (j + 1));
										dataTable.Rows[ugDanhSach.ActiveCell.Row.Index].RowError = "Nhân sự lỗi Trùng trên lưới";
										flag = false;
										break;
									}
								}
							}
						}
					}
					// The flag is still true only when neither loop found a match.
					if (flag)
					{
						ugDanhSach.ActiveCell.Row.CellAppearance.Reset();
						dataTable.Rows[ugDanhSach.ActiveCell.Row.Index].ClearErrors();
					}
				}
			}
		}

		private void SetObjectProperty(ns_hosonhansu ns, string propertyName, object value)
		{
			PropertyInfo property = ns.GetType().GetProperty(propertyName);
			if (property == null)
			{
				return;
			}
			Type type = Type.GetType(property.PropertyType.FullName);
			// The Ten check below is a separate if, so a Ho value also continues into the generic
			// chain, which writes it again as a trimmed string or null.
			if (propertyName == map.NameProperty<ns_hosonhansu>(p => p.Ho))
			{
				if (value != null && !string.IsNullOrEmpty(value.ToString().Trim()))
				{
					ns.Ho = value.ToString().Trim();
				}
			}
			if (propertyName == map.NameProperty<ns_hosonhansu>(p => p.Ten))
			{
				if (value != null && !string.IsNullOrEmpty(value.ToString().Trim()))
				{
					if (ConvertProcess.StrNotNullOrEmpty(ns.Ho))
					{
						ns.Ten = value.ToString().Trim();
					}
					else
					{
						// A full name goes into Ten when Ho is still empty. The first word becomes
						// Ho and all the remaining words become Ten. For example, "A B C D" gives Ho
						// "A" and Ten "B C D". Because the split is on a single
						// space, a double space yields an empty word.
						Regex regex = new Regex(" ");
						string[] array = regex.Split(value.ToString().Trim());
						ns.Ho = array[0].Trim();
						// For three or more words, all words after the first are rejoined. With
						// exactly two words, the second becomes Ten. With one word, Ten is left
						// unchanged.
						if (array.Length > 2)
						{
							ns.Ten = string.Join(" ", array, 1, array.Length - 1).Trim();
						}
						else if (array.Length > 1)
						{
							ns.Ten = array[1].Trim();
						}
					}
				}
			}
			else if (value is DateTime)
			{
				property.SetValue(ns, ((DateTime)value).ToString("dd/MM/yyyy"), null);
			}
			else if (value == DBNull.Value || value == null)
			{
				property.SetValue(ns, null, null);
			}
			else
			{
				if (type == typeof(int?) && value is int)
				{
					property.SetValue(ns, Convert.ChangeType(value, typeof(int)), null);
					return;
				}
				// A numeric string such as "12" becomes 12. A value like "abc" throws and returns,
				// which leaves the property unchanged.
				if (type == typeof(int?) && value is string)
				{
					try
					{
						property.SetValue(ns, Convert.ChangeType(value, typeof(int)), null);
						return;
					}
					catch
					{
						return;
					}
				}
				try
				{
					// Other values are trimmed as text before conversion. A failed conversion
					// leaves the property as it was.
					property.SetValue(ns, Convert.ChangeType(value.ToString().Trim(), type), null);
				}
				catch
				{
				}
			}
		}
		/// <summary>
		/// Uses the same rules as SetObjectProperty, but without the Ho/Ten handling.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] 
		private void SetObject_LuongProperty(ns_hosonhansu_Luong ns, string propertyName, object value)
		{
			PropertyInfo property = ns.GetType().GetProperty(propertyName);
			if (property == null)
			{
				return;
			}
			Type type = Type.GetType(property.PropertyType.FullName);
			if (value is DateTime)
			{
				property.SetValue(ns, ((DateTime)value).ToString("dd/MM/yyyy"), null);
			}
			else if (value == DBNull.Value || value == null)
			{
				property.SetValue(ns, null, null);
			}
			else
			{
				if (type == typeof(int?) && value is int)
				{
					property.SetValue(ns, Convert.ChangeType(value, typeof(int)), null);
					return;
				}
				if (type == typeof(int?) && value is string)
				{
					try
					{
						property.SetValue(ns, Convert.ChangeType(value, typeof(int)), null);
						return;
					}
					catch
					{
						return;
					}
				}
				try
				{
					// Unlike the staff setter, the raw value is converted here without ToString or
					// Trim.
					property.SetValue(ns, Convert.ChangeType(value, type), null);
				}
				catch
				{
				}
			}
		}
	}
}
