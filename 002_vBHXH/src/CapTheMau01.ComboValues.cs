/*
 * Keeps each ugDanhSach row's dependent dropdown cells consistent with the cells they depend on.
 * When a cell becomes active, createComboValue rebuilds its ValueList from a CaseClass list
 * filtered by the parent cell's text, and keeps the filtered list in dmHuyen, dmXa or dmBenhVien.
 * Choosing an item in a parent cell blanks its dependent cells, so their choices are rebuilt the
 * next time they are activated.
 */
using System;
using System.Linq;
using vBHXH.Utils;
using vBHXH.Base;
using nhibernateCor.Domain;

namespace vBHXH
{
	public partial class CapTheMau01 : FunctionControlHasGrid 
	{
		/// <summary>
		/// Tạo Combox include các mã trong Grid
		/// </summary>
		/// <param name="row"></param>
		/// <param name="tencot"></param>
		void createComboValue(Infragistics.Win.UltraWinGrid.UltraGridRow row, string tencot)
		{

			// An empty list is given to a cell whose parent has no text, so it shows no stale
			// choices.
			Infragistics.Win.ValueList ValueListCbo = new Infragistics.Win.ValueList();
			string stt;
			// Other column keys fall through and leave their ValueList unchanged.
			switch (tencot)
			{
				case "Huyen_HK":
					stt = row.Cells[_mapName.NameProperty<CapTheMau01_dt>(p => p.Tinh_HK)].Text.ToString();
					// The comparison uses the display text, so a blank Tinh_HK gives Huyen_HK an
					// empty list.
					if (stt == "")
						row.Cells[_mapName.NameProperty<CapTheMau01_dt>(p => p.Huyen_HK)].ValueList = ValueListCbo;
					else
					{
						// An item is kept only when MaTinh exactly equals the Tinh_HK text.
						dmHuyen = CaseClass.Lstdm_huyens.Where(p => p.MaTinh == stt).ToList();
						row.Cells["Huyen_HK"].ValueList = FormatProcess.comboHuyen(dmHuyen);
					}
					break;
				case "Xa_HK":
					stt = row.Cells[_mapName.NameProperty<CapTheMau01_dt>(p => p.Huyen_HK)].Text.ToString();
					if (stt == "")
						row.Cells[_mapName.NameProperty<CapTheMau01_dt>(p => p.Xa_HK)].ValueList = ValueListCbo;
					else
					{
						// An item is kept only when Huyen equals the Huyen_HK text, so Huyen_HK
						// must be filled first.
						dmXa = CaseClass.Lstdm_xas.Where(p => p.Huyen == stt).ToList();
						row.Cells["Xa_HK"].ValueList = FormatProcess.comboXa(dmXa);
					}
					break;
				case "Huyen_LH":
					stt = row.Cells[_mapName.NameProperty<CapTheMau01_dt>(p => p.Tinh_LH)].Text.ToString();
					if (stt == "")
						row.Cells[_mapName.NameProperty<CapTheMau01_dt>(p => p.Huyen_LH)].ValueList = ValueListCbo;
					else
					{
						dmHuyen = CaseClass.Lstdm_huyens.Where(p => p.MaTinh == stt).ToList();
						row.Cells["Huyen_LH"].ValueList = FormatProcess.comboHuyen(dmHuyen);
					}
					break;
				case "Xa_LH":
					stt = row.Cells[_mapName.NameProperty<CapTheMau01_dt>(p => p.Huyen_LH)].Text.ToString();
					if (stt == "")
						row.Cells[_mapName.NameProperty<CapTheMau01_dt>(p => p.Xa_LH)].ValueList = ValueListCbo;
					else
					{
						dmXa = CaseClass.Lstdm_xas.Where(p => p.Huyen == stt).ToList();
						row.Cells["Xa_LH"].ValueList = FormatProcess.comboXa(dmXa);
					}
					break;
				case "BenhVien":
					stt = row.Cells[_mapName.NameProperty<CapTheMau01_dt>(p => p.Tinh_BenhVien)].Text.ToString();
					if (stt == "")
						row.Cells[_mapName.NameProperty<CapTheMau01_dt>(p => p.BenhVien)].ValueList = ValueListCbo;
					else
					{
						dmBenhVien = CaseClass.Lstdm_benhviens.Where(p => p.Tinh == stt).ToList();
						row.Cells["BenhVien"].ValueList = FormatProcess.ComboBenhVien(dmBenhVien);
					}
					break;
			}
		}

		/// <summary>
		///  Sự kiện bắt đông sau cell tích cực
		/// </summary>
		void ugDanhSach_AfterCellActivate(object sender, EventArgs e)
		{
			 // Builds the list for the newly active cell before the user opens it.
			 createComboValue(ugDanhSach.ActiveCell.Row, ugDanhSach.ActiveCell.Column.Key);  
		}

		/// <summary>
		/// Sự kiện thực hiện khi thay đổi giá trị tại ô
		/// </summary>
		void ugDanhSach_CellListSelect(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			string tencot = e.Cell.Column.Key;
			Infragistics.Win.ValueList ValueListCbo = new Infragistics.Win.ValueList();
			switch (tencot)
			{
				case "Tinh_HK":
					// Both dependent cells are cleared so they cannot keep values that belong to
					// the previous Tinh_HK.
					e.Cell.Row.Cells["Huyen_HK"].Value = "";
					e.Cell.Row.Cells["Xa_HK"].Value = "";
					break;
				case "Huyen_HK":
					e.Cell.Row.Cells["Xa_HK"].Value = "";
					break;
				case "Tinh_LH":
					e.Cell.Row.Cells["Huyen_LH"].Value = "";
					e.Cell.Row.Cells["Xa_LH"].Value = "";
					break;
				case "Huyen_LH":
					e.Cell.Row.Cells["Xa_LH"].Value = "";
					break;
				case "Tinh_BenhVien":
					e.Cell.Row.Cells["BenhVien"].Value = "";
					break;
			}
		}

		protected override void Dispose(bool disposing)
		{
			// Designer components are released only on explicit disposal, and the base class
			// always runs after.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
