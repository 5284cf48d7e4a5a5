/*
 * Handles events of the ugDanhSach grid. After rows are deleted, it renumbers the edit rows under
 * each header row and adds a row back where a group is left empty. When the copy dialog closes
 * with OK, it calls SaoChep. Pressing Enter on a row with no active cell starts editing its HoTen
 * cell.
 */
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.Utils;

namespace vBHXH
{
	public partial class D02TS_TK01_595 : FunctionControlHasGrid
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ugDanhSach_AfterRowsDeleted(object sender, EventArgs e)
		{
			try
			{
				int count = ugDanhSach.Rows.Count;
				if (count <= 0)
				{
					return;
				}
				int num = 0;
				string value = string.Empty;
				// Stops before the last row, so ugDanhSach.Rows[Index + 1] always exists. The
				// bound is read again on each pass, so an added row extends the loop.
				for (int i = 0; i < ugDanhSach.Rows.Count - 1; i++)
				{
					UltraGridRow ultraGridRow = ugDanhSach.Rows[i];
					string text = ultraGridRow.Cells[_mapName.NameProperty((hs_D02TS_595_dt m) => m.CT01)].Value.ToString();
					if (!CheckEnumD02TS595.IsColumnEdit(ultraGridRow))
					{
						num = 0;
						value = text;
						// A header whose CongTangGiam is outside the four title and sum kinds, and
						// whose next row is not an edit row, has no edit rows. For example, header
						// CT01 "3" gets a new row with CongTangGiam one higher and CT01 "3.1".
						if (!string.IsNullOrEmpty((ultraGridRow.Cells["CongTangGiam"].Value ?? "").ToString()) && (D02TS595Enum)ultraGridRow.Cells["CongTangGiam"].Value != D02TS595Enum.TangTieuDe && (D02TS595Enum)ultraGridRow.Cells["CongTangGiam"].Value != D02TS595Enum.GiamTieuDe && (D02TS595Enum)ultraGridRow.Cells["CongTangGiam"].Value != D02TS595Enum.CongTang && (D02TS595Enum)ultraGridRow.Cells["CongTangGiam"].Value != D02TS595Enum.CongGiam && !CheckEnumD02TS595.IsColumnEdit(ugDanhSach.Rows[ultraGridRow.Index + 1]))
						{
							UltraGridRow ultraGridRow2 = ugDanhSach.DisplayLayout.Bands[0].AddNew();
							ultraGridRow2.Cells["CongTangGiam"].Value = (int)ultraGridRow.Cells["CongTangGiam"].Value + 1;
							ultraGridRow2.Cells[_mapName.NameProperty((hs_D02TS_595_dt m) => m.CT01)].Value = string.Format("{0}.{1}", value, ++num);
							ultraGridRow2.ParentCollection.Move(ultraGridRow2, ultraGridRow.Index + 1);
							// Skips the added row, which now sits at i + 1.
							i++;
						}
					}
					else
					{
						// Numbers edit rows in order under the last header, such as "3.1" and then
						// "3.2".
						ultraGridRow.Cells[_mapName.NameProperty((hs_D02TS_595_dt m) => m.CT01)].Value = string.Format("{0}.{1}", value, ++num);
					}
				}
				ugDanhSach.Selected.Rows.Clear();
			}
			catch (Exception ex)
			{
				FormatProcess.ShowException(ex, false, "");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void frm_Closed(object sender, EventArgs e)
		{
			try
			{
				FrmCopyData frmCopyData = (FrmCopyData)sender;
				if (frmCopyData.DialogResult == DialogResult.OK && !string.IsNullOrEmpty(frmCopyData.IdrefSaoChep.ToString()) && !string.IsNullOrEmpty(frmCopyData.khongXoa.ToString()))
				{
					SaoChep(frmCopyData.IdrefSaoChep, frmCopyData.khongXoa);
				}
			}
			catch (Exception ex)
			{
				FormatProcess.ShowException(ex, false, "");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ugDanhSach_KeyDown(object sender, KeyEventArgs e)
		{
			// Does nothing while a cell is active.
			if (e.KeyCode == Keys.Return && ugDanhSach.ActiveRow != null && ugDanhSach.ActiveRow.Cells.Count > 0 && ugDanhSach.ActiveRow.Cells[_mapName.NameProperty((hs_D02TS_595_dt m) => m.HoTen)].Activation == Activation.AllowEdit && ugDanhSach.ActiveCell == null)
			{
				ugDanhSach.ActiveCell = ugDanhSach.ActiveRow.Cells[_mapName.NameProperty((hs_D02TS_595_dt m) => m.HoTen)];
				ugDanhSach.ActiveRow.Cells[_mapName.NameProperty((hs_D02TS_595_dt m) => m.HoTen)].Activate();
				ugDanhSach.PerformAction(UltraGridAction.EnterEditMode);
			}
		}
	}
}
