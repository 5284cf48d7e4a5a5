/*
 * Colours and unlocks the cells of the ugDanhSach grid, switches the grid between two column
 * layouts, and runs the check made before saving. Both display methods split band 0 at the Loai
 * column, found by name through _mapName: columns to its right form one block, the rest the other.
 * ValidateData first commits pending grid edits, then walks the bound DataTable rows through
 * IsLaoDongDataRow and BatLoiDongCotSai.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Infragistics.Documents.Excel;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using log4net;
using vBHXH.Base;
using vBHXH.Utils;
using System.Data.OleDb;
using nhibernateCor.Domain;
using Infragistics.Win.UltraWinEditors;

namespace vBHXH.FrmUserControl
{
    public partial class D05TS_595 : FunctionControlHasGrid
    {
        #region Ẩn đi các cột dư thừa ở grid 2

        /// <summary>
        /// Only rows for which CheckEnumD02TS595.IsColumnEdit does not return true are restyled.
        /// Every cell of such a row becomes editable and bold, and its colour marks which side of
        /// the Loai column it sits on.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ChangeColor(UltraGridBand band) {
            var index = band.Columns[_mapName.NameProperty(x => x.Loai)].Index;
            foreach (var row in ugDanhSach.Rows) {
                if (CheckEnumD02TS595.IsColumnEdit(row)!=true) {
                    foreach (UltraGridColumn col in band.Columns) {
                        if (col.Index > index) {
                            // With Loai at index 5, cells in columns 6 and up get the green shade
                            // and cells in columns 0 to 5 get SkyBlue. Both branches set the same
                            // activation and bold font, so only the colour differs.
                            ugDanhSach.Rows.ElementAt(row.Index).Cells[col.Index].Appearance.BackColor = Color.FromArgb(194, 214, 154);
                            ugDanhSach.Rows.ElementAt(row.Index).Cells[col.Index].Activation = Activation.AllowEdit;
                            ugDanhSach.Rows.ElementAt(row.Index).Cells[col.Index].Appearance.FontData.Bold = DefaultableBoolean.True;
                        }
                        else
                        {
                            ugDanhSach.Rows.ElementAt(row.Index).Cells[col.Index].Appearance.BackColor = Color.SkyBlue;
                            ugDanhSach.Rows.ElementAt(row.Index).Cells[col.Index].Activation = Activation.AllowEdit;
                            ugDanhSach.Rows.ElementAt(row.Index).Cells[col.Index].Appearance.FontData.Bold = DefaultableBoolean.True;
                        }
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HideCollumTK01(bool trangthai)
        {
            // TrangThaiShowTK01 and label14 are set to match the columns shown. When trangthai is
            // true the columns after Loai are shown and the label reads "Form D05". When it is
            // false they are hidden and the label reads "Form TK01".
            var band = ugDanhSach.DisplayLayout.Bands[0];
            if (trangthai == false)
            {
                TrangThaiShowTK01 = false;
                label14.Text = "Form TK01";
            }else {
                TrangThaiShowTK01 = true;
                label14.Text = "Form D05";
            }
            var index = band.Columns[_mapName.NameProperty(x => x.Loai)].Index;
            foreach (UltraGridColumn col in band.Columns)
            {
                if (col.Index > index)
                {
                    // Only columns to the right of Loai are toggled, so the columns left of it
                    // keep whatever Hidden state they already had.
                    col.Hidden = !trangthai;
                }
            }
            // These columns are hidden whatever trangthai is, so any of them to the right of Loai
            // stays hidden even after the loop above shows that block. Loai itself is hidden last.
            band.Columns[_mapName.NameProperty(x => x.ID_TK01)].Hidden = true;
            band.Columns[_mapName.NameProperty(x => x.HoTen_ChuHo)].Hidden = true;
            band.Columns[_mapName.NameProperty(x => x.SoGiayTo)].Hidden = true;
            band.Columns[_mapName.NameProperty(x => x.LoaiGiayTo)].Hidden = true;
            band.Columns[_mapName.NameProperty(x => x.DienThoai)].Hidden = true;
            band.Columns[_mapName.NameProperty(x => x.MaTinh)].Hidden = true;
            band.Columns[_mapName.NameProperty(x => x.MaHuyen)].Hidden = true;
            band.Columns[_mapName.NameProperty(x => x.MaXa)].Hidden = true;
            band.Columns[_mapName.NameProperty(x => x.MaThon)].Hidden = true;
            band.Columns[_mapName.NameProperty(x => x.MaSo_HoGiaDinh)].Hidden = true;
            band.Columns[_mapName.NameProperty(x => x.DiaChi_HK)].Hidden = true;
            band.Columns[_mapName.NameProperty(x => x.MaNV)].Hidden = true;
            band.Columns[_mapName.NameProperty(x => x.DaCoPhuLuc)].Hidden = true;
            band.Columns[_mapName.NameProperty(x => x.MaXa)].Hidden = true;
            band.Columns[_mapName.NameProperty(x => x.HoTen_ChuHo)].Hidden = true;
            band.Columns[_mapName.NameProperty(x => x.ID)].Hidden = true;
            band.Columns[_mapName.NameProperty(x => x.STT)].Hidden = true;
            band.Columns[_mapName.NameProperty(x => x.Loai)].Hidden = true;
        }
        #endregion
        
        #region Ghi data (hàm xử lý khi lưu dữ liệu)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool ValidateData()
        {
            // Pending cell edits are pushed into the bound DataTable first, so UpdateSoSoBHXH and
            // the visible-row count see the values just typed.
            ugDanhSach.UpdateData();
            UpdateSoSoBHXH();
            // Counts the grid rows that are not hidden, not the rows of the DataTable.
            var sofail = ugDanhSach.Rows.Where(f => !f.Hidden).Count();
            // When no row is visible, the list is accepted without running the per-row checks.
            if(sofail == 0)
            {
                return true;
            }
            // Hàm kiểm tra dữ liệu
            var dt = (DataTable)ugDanhSach.DataSource;
            // If no row reaches the condition inside the loop, the method returns this initial
            // false.
            bool bGoodValidate = false;
            // The grid is updated again here, before the DataTable is read, so the loop works on
            // its current contents.
            ugDanhSach.Update();
            ugDanhSach.UpdateData();
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow orow in dt.Rows)
                {
                    // The result becomes true as soon as one employee row (a named row of a
                    // person section) fails BatLoiDongCotSai; an empty table returns false.
                    if (IsLaoDongDataRow(orow) && !BatLoiDongCotSai(orow)) bGoodValidate = true;
                }
            }
            return bGoodValidate;
        }
        #endregion
    }
}
