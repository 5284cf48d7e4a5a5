/*
 * Adds personnel records chosen in a linking form to the grid's data table, and rewrites the
 * end-month box after editing. linkdata takes the selected IDs and a target STT value from
 * FrmLinkDataHSNS_CapThe and finds an insertion point in TableNhanSu. It copies each matching
 * record from _lstNhanSus into a new row. It then rebinds ugDanhSach, calls Stt(), sets issaved to
 * false and rebuilds the per-row combos. txtDenThang_AfterExitEditMode replaces the box text with
 * the result of CaseClass.checkNhapThangNam.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using nhibernateCor.Domain;
using vBHXH.Base;
using vBHXH.Utils;
using log4net;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using System.Linq;
using vBHXH.Frm;
using Infragistics.Win;
using System.Data.SqlClient;
using vBHXH;


namespace vBHXH
{
    public partial class CapTheMau01 : FunctionControlHasGrid
    {

        #region "THỤ"
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void linkdata(FrmLinkDataHSNS_CapThe frmLinkDataHSNS_CapThe)
        {
            try
            {
                int dem = 0;
                List<string> hsnss = frmLinkDataHSNS_CapThe.listhsns;
                int stt = frmLinkDataHSNS_CapThe.STTVungDL;
                // Nothing is inserted when no IDs were picked or STT is 0, but the list clearing,
                // rebinding and combo rebuild below still run.
                if (hsnss.Count > 0 && stt != 0)
                {
                    TableNhanSu = (DataTable)ugDanhSach.DataSource;
                    #region " Lấy vị trí "

                    // Looks for the first row whose STT equals the chosen value and where
                    // CheckEnumMau01.IsColumnEdit returns false for the next row's STT; if no row
                    // matches, dem stays 0 and the new rows go to the top of the table.
                    for (int i = 0; i < TableNhanSu.Rows.Count; i++)
                    {
                        DataRow row = TableNhanSu.Rows[i];                        
                        if (Convert.ToInt32(row[_mapName.NameProperty(p => p.STT)]) == stt && CheckEnumMau01.IsColumnEdit(TableNhanSu.Rows[i + 1][_mapName.NameProperty(p => p.STT)]) == false)
                        {
                            // New rows are inserted at the matched row when its HoTen cell is not
                            // null, and just after it otherwise.
                            if (TableNhanSu.Rows[i][_mapName.NameProperty(p => p.HoTen)] != null)
                            {
                                dem = i;
                            }
                            else
                            {
                                dem = i + 1;
                            }
                            break;
                        }
                    }

                    #endregion

                    foreach (var item in hsnss)
                    {
                        if (item != null && !string.IsNullOrEmpty(item))
                        {
                            // Records are matched by comparing each record's ID, as a string, with
                            // the selected value.
                            var nhansu = _lstNhanSus.Where(p => p.ID.ToString() == item).FirstOrDefault();

                            #region "Đổ lên lưới"

                            var newRow = TableNhanSu.NewRow();
                            newRow[_mapName.NameProperty(p => p.HoTen)] = nhansu.HovaTen;
                            newRow[_mapName.NameProperty(p => p.SoDinhDanh)] = nhansu.MaSoBHXH;
                            newRow[_mapName.NameProperty(p => p.BenhVien)] = nhansu.NoiKhamChuaBenh;
                            newRow[_mapName.NameProperty(p => p.CMND)] = nhansu.CMT;
                            newRow[_mapName.NameProperty(p => p.DiaChi_HK)] = nhansu.HoKhau;
                            newRow[_mapName.NameProperty(p => p.DiaChi_LH)] = nhansu.DiaChi;
                            newRow[_mapName.NameProperty(p => p.Huyen_HK)] = nhansu.HoKhauQuanHuyen;
                            newRow[_mapName.NameProperty(p => p.Huyen_LH)] = nhansu.DiaChiQuanHuyen;
                            // An empty birth date is stored as DBNull rather than as the empty
                            // value.
                            newRow[_mapName.NameProperty(p => p.NgaySinh)] = !ConvertProcess.StrIsNullOrEmpty(nhansu.NgaySinh) ? nhansu.NgaySinh : (object)DBNull.Value;
                            newRow[_mapName.NameProperty(p => p.QuocTich)] = nhansu.QuocTich;
                            newRow[_mapName.NameProperty(p => p.SoKCB)] = nhansu.SoTheBHYT;
                            newRow[_mapName.NameProperty(p => p.Tinh_BenhVien)] = nhansu.TinhThanhNoiKCB;
                            newRow[_mapName.NameProperty(p => p.Tinh_HK)] = nhansu.HoKhauTinhThanh;
                            newRow[_mapName.NameProperty(p => p.Tinh_LH)] = nhansu.DiaChiTinhThanh;
                            newRow[_mapName.NameProperty(p => p.Xa_HK)] = nhansu.HoKhauPhuongXa;
                            newRow[_mapName.NameProperty(p => p.Xa_LH)] = nhansu.DiaChiPhuongXa;
                            newRow[_mapName.NameProperty(p => p.GioiTinh)] = nhansu.GioiTinh;
                            newRow[_mapName.NameProperty(p => p.CCNS)] = nhansu.CCNS;
                            // Each new row takes the target STT value, the same value the matched
                            // row has.
                            newRow[_mapName.NameProperty(p => p.STT)] = frmLinkDataHSNS_CapThe.STTVungDL;

                            TableNhanSu.Rows.InsertAt(newRow, dem);
                            // Advancing dem keeps the selection order, so with dem = 5 and three
                            // IDs the rows land at positions 5, 6 and 7.
                            dem++;
                            #endregion
                        }                       
                    }
                }
                // Empties the list taken from the form once its IDs have been used.
                hsnss.Clear();             
                ugDanhSach.DataSource = TableNhanSu;
                Stt();
                // Marks the grid as having unsaved changes.
                issaved = false;
                #region "Khai báo cho combox trong lưới"
                // Combos are recreated for every grid row after rebinding, not only for the
                // inserted rows.
                foreach (UltraGridRow row in ugDanhSach.Rows)
                {
                    createComboForRow(row);
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Any exception is shown to the user, and rows inserted before the failure stay in
                // the table.
                FormatProcess.ShowException(ex, false, "");
            }
        }
        #endregion
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void txtDenThang_AfterExitEditMode(object sender, EventArgs e)
        {
            // Empty text is left as it is; other text is replaced with what checkNhapThangNam
            // returns for it.
            if (txtDenThang.Text != null && txtDenThang.Text != "")
            {
                string text = txtDenThang.Text;
                string strDenThang = CaseClass.checkNhapThangNam(text.ToString());
                txtDenThang.Text = strDenThang;
            }

        }



       
    }
}
