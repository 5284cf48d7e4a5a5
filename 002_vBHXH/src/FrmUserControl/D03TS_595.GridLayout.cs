/*
 * Sets the display and input rules for the D03TS_595 grid when its layout is initialized. One
 * handler takes the first band, styles the headers, sizes and locks the CT01 column, and applies
 * formatting helpers and maximum lengths to columns whose names it resolves through _mapName. It
 * then pins three identifying columns, loads staff data for the name list, shows PhuLuc as a
 * checkbox and turns on row and cell error display. If any step throws, the rest of the setup is
 * skipped and the exception is reported rather than passed on.
 */
using System;
using System.Windows.Forms;
using vBHXH.Base;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    public partial class D03TS_595 : FunctionControlHasGrid
    {
        #region Init load
        /// <summary>
        /// Handles the grid's InitializeLayout event. Every setting is made inside one try block,
        /// so one bad column name stops all the setup that comes after it.
        /// </summary>
        private void uG_D03TS_595_InitializeLayout(object sender,
            Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            try
            {
                // Only band 0 is configured, so any child bands keep the default layout.
                UltraGridBand band = e.Layout.Bands[0];

                band.Override.HeaderAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                band.Override.HeaderAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

                // CT01 starts 65 pixels wide. The user can resize it only between 65 and 100, and
                // cannot edit its cells.
                band.Columns[_mapName.NameProperty(c => c.CT01)].MinWidth = 65;
                band.Columns[_mapName.NameProperty(c => c.CT01)].Width = 65;
                band.Columns[_mapName.NameProperty(c => c.CT01)].MaxWidth = 100;
                band.Columns[_mapName.NameProperty(c => c.CT01)].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

                // Bold text on a sky-blue background sets the read-only CT01 column apart from the
                // editable ones.
                band.Columns[_mapName.NameProperty(c => c.CT01)].CellAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                band.Columns[_mapName.NameProperty(c => c.CT01)].CellAppearance.BackColor = System.Drawing.Color.SkyBlue;

                // BraverixTinh is only shown, so users cannot type into it.
                band.Columns[_mapName.NameProperty(c => c.BraverixTinh)].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

                // Each name and code column is given a fixed 200-pixel width, whatever length its
                // content has.
                band.Columns[_mapName.NameProperty(c => c.HoTen)].Width = 200;
                band.Columns[_mapName.NameProperty(c => c.MaSoBHXH)].Width = 200;
                band.Columns[_mapName.NameProperty(c => c.BraverixTinh)].Width = 200;

                // Format các cột
                band.Columns[_mapName.NameProperty(c => c.MaSoBHXH)].FormatChiNhapSo(10);
                // HoTen is bound to a value list built from _lstNhanSu. That list is filled by the
                // staff-data calls further down in this handler.
                band.Columns[_mapName.NameProperty(c => c.HoTen)].GetValueListNhanSu(_lstNhanSu, false);
                band.Columns[_mapName.NameProperty(c => c.TienDong)].FormatTienSoNguyen(18);
                band.Columns[_mapName.NameProperty(c => c.MucDong)].FormatTienSoNguyen(18);
                band.Columns[_mapName.NameProperty(c => c.HoTroKhac)].FormatTienSoNguyen(18);
                // The two rate columns, and TyLeMienGiam below, all use the same percentage format
                // with the false option.
                band.Columns[_mapName.NameProperty(c => c.TyLeNSDP)].FormatPhanTram(false);
                band.Columns[_mapName.NameProperty(c => c.TyLeHoTroKhac)].FormatPhanTram(false);
                band.Columns[_mapName.NameProperty(c => c.BraverixTinh)].FormatTienSoNguyen(18);
                band.Columns[_mapName.NameProperty(c => c.NgaySinh)].FormatNgayThangNam();
                band.Columns[_mapName.NameProperty(c => c.NgayChet)].FormatNgayThangNam();
                band.Columns[_mapName.NameProperty(c => c.TuNgay)].FormatNgayThangNam();
                band.Columns[_mapName.NameProperty(c => c.SoThang)].FormatSoThangDong();
                band.Columns[_mapName.NameProperty(c => c.TyLeMienGiam)].FormatPhanTram(false);
                band.Columns[_mapName.NameProperty(c => c.CMND)].FormatCMND();
                band.Columns[_mapName.NameProperty(c => c.DienThoai)].FormatChiNhapSo(20);
                band.Columns[_mapName.NameProperty(c => c.DienThoaiLH)].FormatChiNhapSo(20);

                // A MaSoBHXH value is capped at 10 characters, which matches the 10 digits allowed
                // by its number-only format above.
                band.Columns[_mapName.NameProperty(c => c.MaSoBHXH)].MaxLength = 10;
                band.Columns[_mapName.NameProperty(c => c.HoSoKemTheo)].MaxLength = 500;
                band.Columns[_mapName.NameProperty(c => c.HoTen)].MaxLength = 100;
                band.Columns[_mapName.NameProperty(c => c.CMND)].MaxLength = 20;
                band.Columns[_mapName.NameProperty(c => c.GhiChu)].MaxLength = 500;
                band.Columns[_mapName.NameProperty(c => c.SoBienLai)].MaxLength = 50;
                band.Columns[_mapName.NameProperty(c => c.DiaChi_DangSS)].MaxLength = 200;
                band.Columns[_mapName.NameProperty(c => c.Ten_ChaMe_GiamHo)].MaxLength = 100;
                band.Columns[_mapName.NameProperty(c => c.MaHo_GiaDinh)].MaxLength = 20;
                band.Columns[_mapName.NameProperty(c => c.NoiDung_ThayDoi)].MaxLength = 500;
                band.Columns[_mapName.NameProperty(c => c.HoSoKemTheo)].MaxLength = 500;
                band.Columns[_mapName.NameProperty(c => c.HoTen_ChuHo)].MaxLength = 100;
                band.Columns[_mapName.NameProperty(c => c.SoGiayTo)].MaxLength = 50;
                band.Columns[_mapName.NameProperty(c => c.DienThoaiLH)].MaxLength = 20;
                band.Columns[_mapName.NameProperty(c => c.DienThoai)].MaxLength = 20;
                band.Columns[_mapName.NameProperty(c => c.DiaChi_NN)].MaxLength = 500;
                band.Columns[_mapName.NameProperty(c => c.DiaChi_KS)].MaxLength = 500;
                band.Columns[_mapName.NameProperty(c => c.Email_LH)].MaxLength = 50;

                // Fix cột        
                e.Layout.UseFixedHeaders = true;
                // The later assignment wins, so the band is left showing the Button indicator on
                // its headers.
                band.Override.FixedHeaderIndicator = FixedHeaderIndicator.None;
                band.Override.FixedHeaderIndicator = FixedHeaderIndicator.Button;

                // These three columns stay pinned at the left edge while the other columns scroll
                // sideways.
                band.Columns[_mapName.NameProperty(c => c.CT01)].Header.Fixed = true;
                band.Columns[_mapName.NameProperty(c => c.HoTen)].Header.Fixed = true;
                band.Columns[_mapName.NameProperty(c => c.MaSoBHXH)].Header.Fixed = true;

                // The staff data is loaded and added as a value list only after every column has
                // its format and length rules.
                GetDataNhanSu();
                AddValueListNhanSu();

                // FixGrid is called on ugDanhSach with both flags set to false, after all the
                // per-column settings are in place.
                BaseClass.FixGrid(ugDanhSach, false, false);

                //Editor
                band.Columns[_mapName.NameProperty(c => c.PhuLuc)].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                // The PhuLuc checkbox is centered both ways within its cell.
                band.Columns[_mapName.NameProperty(c => c.PhuLuc)].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                band.Columns[_mapName.NameProperty(c => c.PhuLuc)].CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;

                //Báo lỗi nếu dữ liệu ko hợp lệ
                band.Override.SupportDataErrorInfo = SupportDataErrorInfo.RowsAndCells;
                // Cells with invalid data show red text, and their row selector turns red. The row
                // background stays white, so the problem is marked without hiding the row.
                band.Override.DataErrorCellAppearance.ForeColor = System.Drawing.Color.Red;
                band.Override.DataErrorRowAppearance.BackColor = System.Drawing.Color.White;
                band.Override.DataErrorRowSelectorAppearance.BackColor = System.Drawing.Color.Red;
            }
            catch (Exception ex)
            {
                // The exception is shown to the user, and the handler then returns normally with
                // the layout only partly set.
                FormatProcess.ShowException(ex, false, "");
            }
        }
        #endregion
    }
}
