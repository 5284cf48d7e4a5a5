/*
 * Predicates that match commune and hospital records against the ugDanhSach grid's active row,
 * reading its cells on every call with column keys resolved from ns_hosonhansu properties through
 * map.
 */
using System.IO.Compression;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor;
using nhibernateCor.Domain;
using vBHXH.Properties;
using vBHXH.Utils;
using vBHXH.Base;

namespace vBHXH.Frm
{
	public partial class FrmImportSMS_New_NSHSNV : FGiaoDienMau
	{
		/// <summary>
		/// True when ma_tinh equals the row's DiaChiTinhThanh text and ma_huyen equals
		/// DiaChiQuanHuyen passed through CaseClass.GetValue; needs an active cell, and a null cell
		/// value throws.
		/// </summary>
		private bool IsXaOfActiveRowHuyen(dm_xa c)
		{
			return c.ma_tinh == this.ugDanhSach.ActiveCell.Row.Cells[this.map.NameProperty((ns_hosonhansu a) => a.DiaChiTinhThanh)].Value.ToString() && c.ma_huyen == Base.CaseClass.GetValue(this.ugDanhSach.ActiveCell.Row.Cells[this.map.NameProperty((ns_hosonhansu a) => a.DiaChiQuanHuyen)].Value.ToString());
		}

		/// <summary>
		/// Matches on province only, with an exact, case-sensitive string comparison against
		/// TinhThanhNoiKCB.
		/// </summary>
		private bool IsBenhVienOfActiveRowTinh(dm_benhvien c)
		{
			return c.ma_tinh == this.ugDanhSach.ActiveCell.Row.Cells[this.map.NameProperty((ns_hosonhansu a) => a.TinhThanhNoiKCB)].Value.ToString();
		}
	}
}
