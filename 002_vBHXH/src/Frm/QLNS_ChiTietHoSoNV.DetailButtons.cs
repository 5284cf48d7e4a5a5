/*
 * Handles the detail-grid buttons and field validation for an employee-record form. Deleting a
 * wage row drops the paired entries from the wage and contract lists and records their ids, while
 * a family row is deleted through the service at once; both cases then rebuild the grid with
 * LuongLoadDetail. Add and edit buttons forward to InsertChiTiet and Sua. Text editors share the
 * StatusValueChanged flag: ValueChanged sets it, and Leave validates only while it is set and then
 * clears it, so an unchanged field is not checked again.
 */
using System;
using System.Data.SqlClient;
using System.Globalization;
using System.Web.UI;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using Infragistics.Shared;
using Infragistics.Win;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using vBHXH.Base;
using vBHXH.Utils;
using Control = System.Windows.Forms.Control;
using MaskedEditAlwaysInPromptText = Infragistics.Win.UltraWinMaskedEdit.MaskedEditAlwaysInPromptText;
using UltraCombo = Infragistics.Win.UltraWinGrid.UltraCombo;
using UltraComboEditor = Infragistics.Win.UltraWinEditors.UltraComboEditor;
using UltraCurrencyEditor = Infragistics.Win.UltraWinEditors.UltraCurrencyEditor;
using UltraGrid = Infragistics.Win.UltraWinGrid.UltraGrid;
using UltraGridRow = Infragistics.Win.UltraWinGrid.UltraGridRow;
using UltraMaskedEdit = Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit;
using UltraTextEditor = Infragistics.Win.UltraWinEditors.UltraTextEditor;

namespace vBHXH.Frm
{
	public partial class QLNS_ChiTietHoSoNV: FrmControl
	{
		#region xử lý chi tiết
		/// <summary>
		/// Deletes the active row of the wage grid or the family grid, picked by the sender
		/// button's name: a name containing "luong" wins over one containing "giadinh". Any exception is
		/// shown to the user, not rethrown.
		/// </summary>
		private void Xoa(object sender)
		{
			try
			{
				var btn = (Infragistics.Win.Misc.UltraButton)sender;
				if (btn.Name.ToLower().Contains("luong"))
				{
					if (ugDanhSachLuong.ActiveRow != null)
					{

						// Both ids must be present; if either cell is null or DBNull, the click
						// does nothing and no prompt appears.
						if (ugDanhSachLuong.ActiveRow.Cells["ID_Luong"].Value != null && !(ugDanhSachLuong.ActiveRow.Cells["ID_Luong"].Value is DBNull) && ugDanhSachLuong.ActiveRow.Cells["HD_ID"].Value != null && !(ugDanhSachLuong.ActiveRow.Cells["HD_ID"].Value is DBNull))
						{
							// int.Parse throws on a non-integer cell value, and the catch below
							// shows that exception to the user.
							int luongId = int.Parse(ugDanhSachLuong.ActiveRow.Cells["ID_Luong"].Value.ToString());
							int hddlId = int.Parse(ugDanhSachLuong.ActiveRow.Cells["HD_ID"].Value.ToString());
							if (DialogResult.Yes == MessageBox.Show("Bạn có muốn xóa chi tiết này?", MainResource.textCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
							{

								// The same ActiveRow.Index is used for both lists, so the wage
								// list and the contract list must stay aligned with the grid rows
								// one to one.
								_lstNsHosonhansuLuongs.RemoveAt(ugDanhSachLuong.ActiveRow.Index);
								_lstNsHosonhansuHdlds.RemoveAt(ugDanhSachLuong.ActiveRow.Index);

                                // An id of zero or less marks a row that was never saved, so it is
                                // only dropped from memory. Positive ids are added to LuongDelete
                                // and HDLDDelete.
                                if (luongId > 0) { LuongDelete.Add(luongId); }

                                if (hddlId > 0) { HDLDDelete.Add(hddlId); }
                                    // The wage grid is rebuilt from the shortened lists after the
                                    // removal.
                                    LuongLoadDetail(EnumLoaiChiTiet.Luong, false);
							}
						}
					}
				}
				else if (btn.Name.ToLower().Contains("giadinh"))
				{
					if (ugDanhSachGiaDinh.ActiveRow != null)
					{
						
						if (ugDanhSachGiaDinh.ActiveRow.Cells["ID_GiaDinh"].Value != null && !(ugDanhSachGiaDinh.ActiveRow.Cells["ID_GiaDinh"].Value is DBNull))
						{
							// Zero is kept as the value that marks an unsaved family row.
							int id = 0;
							id = int.Parse(ugDanhSachGiaDinh.ActiveRow.Cells["ID_GiaDinh"].Value.ToString());
                            if (DialogResult.Yes == MessageBox.Show("Bạn có muốn xóa chi tiết này?", MainResource.textCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
							{
								// Family rows are deleted from the database at once, unlike wage
								// rows. A saved row leaves the list only when the service delete
								// succeeds; a failed delete is reported and the row stays.
								if (id != 0 && _ns_hosonhansu_GiaDinhSrv.Delete(id))
								{
									_lstnsHosonhansuGiaDinhs.RemoveAt(ugDanhSachGiaDinh.ActiveRow.Index);
									LuongLoadDetail(EnumLoaiChiTiet.GiaDinh, false);
								}
								else if (id == 0)
								{
									// An unsaved row has nothing to delete in the database, so it
									// is only removed from the list.
									_lstnsHosonhansuGiaDinhs.RemoveAt(ugDanhSachGiaDinh.ActiveRow.Index);
									LuongLoadDetail(EnumLoaiChiTiet.GiaDinh, false);
								}
								else
								{
									MessageBox.Show("Xóa không thành công.", MainResource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				FormatProcess.ShowException(ex, false, "");
			}
		}

		private void btnThem_Click(object sender, EventArgs e)
		{
			// The sender is passed on so InsertChiTiet can tell which detail grid the button
			// belongs to.
			InsertChiTiet(sender);
		}

		private void btnSua_Click(object sender, EventArgs e)
		{
			try
			{
				var btn = (Infragistics.Win.Misc.UltraButton)sender;
				// The two checks are independent, so a name containing both words calls Sua twice.
				if (btn.Name.ToLower().Contains("luong")) Sua(EnumLoaiChiTiet.Luong);
				if (btn.Name.ToLower().Contains("giadinh")) Sua(EnumLoaiChiTiet.GiaDinh);
			}
			catch (Exception ex)
			{
				FormatProcess.ShowException(ex, false, "");
			}
		}
		private void btnXoa_Click(object sender, EventArgs e)
		{
			Xoa(sender);
		}

		private void btnXoaLuong_Click(object sender, EventArgs e)
		{
			// This only acts while the wage tab is active. It passes btnXoaLuong rather than
			// sender, so Xoa branches on that button's name.
			if (ultraTabPage_luong.Tab.Active)
			{
				Xoa(btnXoaLuong);
			}
		}

		private void btnSuaLuong_Click(object sender, EventArgs e)
		{
			try
			{
				var btn = (Infragistics.Win.Misc.UltraButton)sender;
				if (btn.Name.ToLower().Contains("luong")) Sua(EnumLoaiChiTiet.Luong);
				if (btn.Name.ToLower().Contains("giadinh")) Sua(EnumLoaiChiTiet.GiaDinh);
			}
			catch (Exception ex)
			{
				FormatProcess.ShowException(ex, false, "");
			}
		}
		#endregion
		#region tự code

		private void text_ValueChanged(object sender, EventArgs e)
        {
            // Setting this flag makes the next text_Leave run its validation.
            StatusValueChanged = true;
        }

		/// <summary>
		/// Maps a control name to the label used in error text. Any other name yields an empty
		/// string, so the message then starts with the fixed text alone.
		/// </summary>
		private string TenControl(string namecontrol)
		{
			var Tencontrol = "";
			switch (namecontrol)
			{
				case "txt_noisinh":
					Tencontrol = "Nơi sinh";
					break;
				case "txt_quequan":
					Tencontrol = "Quê quán";
					break;
			}
			return Tencontrol;
		}

		private void text_Leave(object sender, EventArgs e)
        {
            UltraTextEditor txt = (UltraTextEditor)sender;
            string value = txt.Value != null ? txt.Value.ToString() : null;
            Control status = txt;
            decimal temp = new decimal();
            if (StatusValueChanged)
            {
                if (!ConvertProcess.StrIsNullOrEmpty(value))
                {
					// Any earlier highlight is cleared first, so a corrected value loses its old
					// warning.
					_validateHigh.HighlightDelete(txt);
					bool check;
                    switch (txt.Name)
                    {
                        case "txt_MaSoBHXH":
							// NumberStyles.None accepts digits only, with no sign, decimal point
							// or surrounding spaces, so the length check counts digits only.
							check = decimal.TryParse(value, NumberStyles.None, CultureInfo.InvariantCulture, out temp);
							if (!check)
							{
								_validateHigh.HighlightSet(status, "Chỉ nhập số");
							}
							else if (check && (value.Length != 10))
							{
								_validateHigh.HighlightSet(status, AlertResource.Warning_MaSoBHXH10);
							}
							break;
						case "txt_MaSoPhuong":
						case "txt_mankh":
							// This TryParse uses the current culture and the default number
							// styles, so signs, decimal points and spaces are accepted here,
							// unlike in the check above.
							check = decimal.TryParse(value, out temp);
                            if (!check)
                            {
                                _validateHigh.HighlightSet(status, "Mã khối cơ quan chỉ nhập số");
                            }
                           
                            break;
                   
						case "txt_containsat":
						case "TxtNoicaphochoccty":
						case "TxtChoockhamchuabenh":
						case "TxtNoiloadapungCCHN":
						case "TxtNoiloadapungGPHN":
						case "TxtKhoabophan":
						case "TxtLcdchucvu":
						case "TxtPhongban":
						case "txt_hocham_nn":
						case "txt_noisinh":
						case "txt_quequan":
						case "txt_nac":
							// A match with regexHoTen counts as invalid. A value that passes is
							// written back trimmed.
							if (regexHoTen.IsMatch(value))
							{
								_validateHigh.HighlightSet(status, TenControl(txt.Name) + " không được chứa số, kí tự đặc biệt");
							}
	                        else
							{
								txt.Value = value.Trim();
	                        }
	                        break;
                    }
                }
                else
	                _validateHigh.HighlightDelete(status);
                // The flag is reset after each checked leave, so leaving again without an edit
                // skips validation.
                StatusValueChanged = false;
            }
        }

        private void cbb_ValueChanged(object sender, EventArgs e)
        {
            StatusValueChanged = true;
        }

        private void cbb_Leave(object sender, EventArgs e)
        {
            UltraCombo cbb = (UltraCombo)sender;
            // The combo's current value is passed as a string, or as null when the combo has no
            // value.
            loadlistbyNameCbb(cbb, cbb.Value != null ? cbb.Value.ToString() : null);
        }
		#endregion
	}
}
