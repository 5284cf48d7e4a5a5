/*
 * Classification tests over grid rows and data rows for this form, plus helpers that reset copied
 * members and filters that match district, ward and hospital lists against the active grid row.
 * Most row tests look up columns through _mapName.NameProperty, and some depend on STT equalling
 * 111 and on a non-empty HoTen. The location filters read the row of ugDanhSach.ActiveCell, so
 * they need an active cell when called.
 */
using System;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using SD.Ivan.Signning;
using vBHXH.Base;
using vBHXH.Utils;



namespace vBHXH
{
    public partial class D02TS_TK01_595 : FunctionControlHasGrid
    {
        /// <summary>
        /// True only when HoTen and PA are not DBNull, STT converts to 111, and the PA text exactly
        /// matches one of the three listed strings; the match is case-sensitive.
        /// </summary>
        private bool IsPhuongAnRow(UltraGridRow c) => c.Cells[_mapName.NameProperty(x => x.HoTen)].Value !=
                                            DBNull.Value && c.Cells[_mapName.NameProperty(x => x.PA)].Value != DBNull.Value &&
                                            c.Cells[_mapName.NameProperty(x => x.STT)].Value.ToInt() == 111 &&
                                            (c.Cells[_mapName.NameProperty(x => x.PA)].Value.ToString().Equals("Tiem giam") ||
                                            c.Cells[_mapName.NameProperty(x => x.PA)].Value.ToString().Equals("Nghỉ Thai") ||
                                            c.Cells[_mapName.NameProperty(x => x.PA)].Value.ToString().Equals("Nghỉ Ốm"))
            ? true
            : false;

        /// <summary>
        /// For a named row with STT 111, returns the inverse of DaCoSo, so an unset DaCoSo gives
        /// true. Any other row gives false.
        /// </summary>
        private bool IsRowChuaCoSo(UltraGridRow c) => c.Cells[_mapName.NameProperty(x => x.HoTen)].Value.IsNotNullOrEmpty() &&
                                            c.Cells[_mapName.NameProperty(x => x.STT)].Value.ToInt() == 111
            ? !c.Cells[_mapName.NameProperty(x => x.DaCoSo)].Value.ToBool()
            : false;

        /// <summary>
        /// Works on a DataRow instead of a grid row, and also requires
        /// CheckEnumD02TS595.IsColumnEdit to pass.
        /// </summary>
        bool IsDataRowEditable(DataRow c) => !c[_mapName.NameProperty(x => x.HoTen)].IsNullOrEmpty() && CheckEnumD02TS595.IsColumnEdit(c);

        /// <summary>
        /// An empty or whitespace-only HoTen gives false before STT is read. Otherwise the row
        /// matches when STT equals any of the five listed D02TS595Enum values.
        /// </summary>
        private bool IsTangGiamRow(UltraGridRow c) => c.Cells[_mapName.NameProperty(x => x.HoTen)].Value.ToString().Trim() != string.Empty
            ? (D02TS595Enum)c.Cells[_mapName.NameProperty(x => x.STT)].Value == D02TS595Enum.TangLaoDong ||
              (D02TS595Enum)c.Cells[_mapName.NameProperty(x => x.STT)].Value ==
              D02TS595Enum.TangLaoDongMucDong ||
              (D02TS595Enum)c.Cells[_mapName.NameProperty(x => x.STT)].Value ==
              D02TS595Enum.GiamLaoDong ||
              (D02TS595Enum)c.Cells[_mapName.NameProperty(x => x.STT)].Value == D02TS595Enum.GiamLaoDongMucDong ||
              (D02TS595Enum)c.Cells[_mapName.NameProperty(x => x.STT)].Value == D02TS595Enum.Khac
            : false;

        /// <summary>
        /// Same condition and result as IsRowChuaCoSo.
        /// </summary>
        private bool IsRowChuaCoSoForEdit(UltraGridRow c) => c.Cells[_mapName.NameProperty(x => x.HoTen)].Value.IsNotNullOrEmpty() &&
                                            c.Cells[_mapName.NameProperty(x => x.STT)].Value.ToInt() == 111
            ? !c.Cells[_mapName.NameProperty(x => x.DaCoSo)].Value.ToBool()
            : false;
        /// <summary>
        /// The XuatTK01 flag counts only when the row is editable and has a name; otherwise false.
        /// </summary>
        private bool IsXuatTK01Row(UltraGridRow c) => CheckEnumD02TS595.IsColumnEdit(c) &&
                                            c.Cells[_mapName.NameProperty(x => x.HoTen)].Value.IsNotNullOrEmpty()
            ? c.Cells[_mapName.NameProperty(x => x.XuatTK01)].Value.ToBool()
            : false;
        /// <summary>
        /// Scans every ID in listThanhVien, so the cost grows with the list length.
        /// </summary>
        private bool ThanhVienExists(int c) => listThanhVien.Select(tv => tv.ID).Contains(c);
        private void PrepareThanhVienForCopy(ThanhVien_595 vr)
        {
            // Sets ID to 0 and sets IdRef to this form's IdRef.
            vr.ID = 0;
            vr.IdRef = IdRef.ToInt();
        }
        private void PrepareThanhVienForPaste(ThanhVien_595 vr)
        {
            vr.ID = 0;
            vr.IdRef = IdRef.ToInt();
        }
        private bool IsChucVuNew(ns_chucvu c) => c.Ten == ns.ChucVuNew;
        /// <summary>
        /// Keeps districts whose province code equals ma_tinhDk in the active row.
        /// </summary>
        private bool IsHuyenOfTinhDk(dm_huyen c) => c.ma_tinh == ugDanhSach.ActiveCell.Row.Cells["ma_tinhDk"].Value.ToString();
        private bool IsXaOfHuyenDk(dm_xa c) => c.ma_tinh == ugDanhSach.ActiveCell.Row.Cells["ma_tinhDk"].Value.ToString() && c.ma_huyen == ugDanhSach.ActiveCell.Row.Cells["ma_huyenDk"].Value.ToString() ;
        private bool IsHuyenOfTinh(dm_huyen c) => c.ma_tinh == ugDanhSach.ActiveCell.Row.Cells["ma_tinh"].Value.ToString() ;
        private bool IsXaOfHuyen(dm_xa c) => c.ma_tinh == ugDanhSach.ActiveCell.Row.Cells["ma_tinh"].Value.ToString() && c.ma_huyen == ugDanhSach.ActiveCell.Row.Cells["ma_huyen"].Value.ToString() ;
        /// <summary>
        /// Keeps hospitals whose province code equals ma_tinh_kcb_ban_dau in the active row.
        /// </summary>
        private bool IsBenhVienOfTinhKcb(dm_benhvien c) => c.ma_tinh == ugDanhSach.ActiveCell.Row.Cells["ma_tinh_kcb_ban_dau"].Value.ToString();
    }
}
