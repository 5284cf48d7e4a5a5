/*
 * Sets up the grid's first band when its layout is initialized: bold centered headers, column
 * widths, input formats for money, dates, rates and numeric-only fields, and length limits. It
 * also freezes the leading columns, loads the staff list into a value list, turns the PhuLuc
 * column into buttons and finally applies colors. Column keys come from _mapName.NameProperty, so
 * each key follows the name of the bound property. Any exception stops the rest of the setup and
 * is shown to the user instead of being rethrown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using nhibernateCor.Domain;
using qualaza;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    public partial class D05TS_595 : FunctionControlHasGrid
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private void uG_D05TS_595_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            // An exception part-way leaves the columns already configured as they are and skips
            // every later step, including GetDataNhanSu, AddValueListNhanSu and ChangeColor.
            try
            {
                // Only band 0 is configured here; no other band is touched.
                Infragistics.Win.UltraWinGrid.UltraGridBand band = e.Layout.Bands[0];
                //Setting HeaderStyle
                band.Override.HeaderAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                band.Override.HeaderAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

                // CT01 Hàng
                band.Columns[_mapName.NameProperty(p=>p.CT01)].MinWidth = 65;
                // The column opens at its minimum of 65 and the user can widen it up to 100; its
                // cells are read-only and drawn bold on sky blue.
                band.Columns[_mapName.NameProperty(p => p.CT01)].Width = 65;
                band.Columns[_mapName.NameProperty(p => p.CT01)].MaxWidth = 100;
                band.Columns[_mapName.NameProperty(p => p.CT01)].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                band.Columns[_mapName.NameProperty(p => p.CT01)].CellAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                band.Columns[_mapName.NameProperty(p => p.CT01)].CellAppearance.BackColor = Color.SkyBlue;
                // CT02
                band.Columns[_mapName.NameProperty(p => p.HoTen)].Width = 200;
                // CT03
                band.Columns[_mapName.NameProperty(p => p.MasoBHXH)].Width = 200;

                // CT04
                band.Columns[_mapName.NameProperty(p => p.MucTien)].Width = 200;
                // CT05
                band.Columns[_mapName.NameProperty(p => p.TienTudong)].MinWidth = 200;

                //Xử lý valuelist cho cột CT03
                band.Columns[_mapName.NameProperty(p => p.MasoBHXH)].FormatChiNhapSo(10);
                // _lstNhanSu is handed over here, before GetDataNhanSu runs further down, so this
                // call sees the list as it stands at this point.
                band.Columns[_mapName.NameProperty(p => p.HoTen)].GetValueListNhanSu(_lstNhanSu);
                //Định dạng Số tiền (18)
                band.Columns[_mapName.NameProperty(p => p.MucTien)].FormatTienSoNguyen(18);
                // Totals and each funding part share the same 18-digit whole-number money format
                // as MucTien.
                band.Columns[_mapName.NameProperty(p => p.Tongtien)].FormatTienSoNguyen(18);
                band.Columns[_mapName.NameProperty(p => p.TienHotro)].FormatTienSoNguyen(18);

                band.Columns[_mapName.NameProperty(p => p.TienTudong)].FormatTienSoNguyen(18);
                band.Columns[_mapName.NameProperty(p => p.TienNSDP)].FormatTienSoNguyen(18);
                band.Columns[_mapName.NameProperty(p => p.TienHoTroKhac)].FormatTienSoNguyen(18);
                //Định dạng ngày tháng
                band.Columns[_mapName.NameProperty(p => p.NgaySinh)].FormatNgayThangNam();
                //Định dạng số tháng đóng
                band.Columns[_mapName.NameProperty(p => p.Sothang)].FormatSoThangDong();

                //Định dạng tỷ lệ mức đóng (%)
                band.Columns[_mapName.NameProperty(p => p.TyleNSNN)].FormatPhanTram(false);
                // All rate columns use FormatPhanTram(false); Tyle is additionally made read-only
                // just below.
                band.Columns[_mapName.NameProperty(p => p.TyLeNSDP)].FormatPhanTram(false);
                band.Columns[_mapName.NameProperty(p => p.TyLeHoTroKhac)].FormatPhanTram(false);
                band.Columns[_mapName.NameProperty(p => p.Tyle)].FormatPhanTram(false);
                band.Columns[_mapName.NameProperty(p => p.Tyle)].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;





                // Heso is formatted as a percentage in the same way as the rate columns.
                band.Columns[_mapName.NameProperty(p => p.Heso)].FormatPhanTram(false);
                //Định dạng mã tháng năm
                band.Columns[_mapName.NameProperty(p => p.Tuthang)].FormatThangNam();
                // Định dạng CMND
                band.Columns[_mapName.NameProperty(p => p.CMND)].FormatCMND();
                //Định dạng số điện thoại
                band.Columns[_mapName.NameProperty(p => p.DienThoai)].FormatChiNhapSo(20);
                band.Columns[_mapName.NameProperty(p => p.DienThoaiLH)].FormatChiNhapSo(20);
                //Định dạng mức đóng tại cột CT23
                band.Columns[_mapName.NameProperty(p => p.MucDong)].FormatTienSoNguyen(18);
                // MucDong gets the same 200 width as MucTien after its money format is set.
                band.Columns[_mapName.NameProperty(p => p.MucDong)].Width = 200;
                //Định dạng độ dài
                band.Columns[_mapName.NameProperty(p => p.MasoBHXH)].MaxLength = 10;
                // These caps limit how many characters can be typed; MasoBHXH's 10 and the phone
                // columns' 20 match the lengths passed to FormatChiNhapSo above.
                band.Columns[_mapName.NameProperty(p => p.HoTen)].MaxLength = 100;
                band.Columns[_mapName.NameProperty(p => p.CMND)].MaxLength = 20;
                band.Columns[_mapName.NameProperty(p => p.Ghichu)].MaxLength = 500;
                band.Columns[_mapName.NameProperty(p => p.DiaChi_DangSS)].MaxLength = 500;
                band.Columns[_mapName.NameProperty(p => p.Ten_ChaMe_GiamHo)].MaxLength = 100;
                band.Columns[_mapName.NameProperty(p => p.MaHo_GiaDinh)].MaxLength = 20;
                band.Columns[_mapName.NameProperty(p => p.NoiDung_ThayDoi)].MaxLength = 500;
                band.Columns[_mapName.NameProperty(p => p.HoSoKemTheo)].MaxLength = 500;
                band.Columns[_mapName.NameProperty(p => p.HoTen_ChuHo)].MaxLength = 100;
                band.Columns[_mapName.NameProperty(p => p.SoGiayTo)].MaxLength = 50;
                band.Columns[_mapName.NameProperty(p => p.DienThoaiLH)].MaxLength = 20;
                band.Columns[_mapName.NameProperty(p => p.DiaChi_KS)].MaxLength = 500;
                band.Columns[_mapName.NameProperty(p => p.Email_LH)].MaxLength = 50;
                band.Columns[_mapName.NameProperty(p => p.DienThoai)].MaxLength = 20;
                band.Columns[_mapName.NameProperty(p => p.DiaChi_NN)].MaxLength = 500;

                // Header.Fixed on a column only takes effect once fixed headers are switched on
                // for the layout.
                e.Layout.UseFixedHeaders = true;
                // The next line overrides this one, so the indicator actually shown is Button.
                band.Override.FixedHeaderIndicator = Infragistics.Win.UltraWinGrid.FixedHeaderIndicator.None;
                band.Override.FixedHeaderIndicator = Infragistics.Win.UltraWinGrid.FixedHeaderIndicator.Button;
                // CT01, HoTen and MasoBHXH stay in view while the other columns scroll sideways.
                band.Columns[_mapName.NameProperty(p => p.CT01)].Header.Fixed = true;
                band.Columns[_mapName.NameProperty(p => p.HoTen)].Header.Fixed = true;
                band.Columns[_mapName.NameProperty(p => p.MasoBHXH)].Header.Fixed = true;


                // Get Data List nhan su
                GetDataNhanSu();

                AddValueListNhanSu();
                // FixGrid runs after the staff value list is added and before MasoBHXH's fixed
                // state and position are set again below.
                BaseClass.FixGrid(ugDanhSach, false, false);

                band.Columns[_mapName.NameProperty(p => p.MasoBHXH)].Header.Fixed = true;
                // Re-fixing MasoBHXH and placing it at visible position 3 after FixGrid means
                // these values are the ones the grid ends with.
                band.Columns[_mapName.NameProperty(p => p.MasoBHXH)].Header.VisiblePosition = 3;

                // PhuLuc cells are drawn as buttons with their caption centered horizontally and
                // vertically.
                band.Columns[_mapName.NameProperty(p => p.PhuLuc)].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;

                band.Columns[_mapName.NameProperty(p => p.PhuLuc)].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                band.Columns[_mapName.NameProperty(p => p.PhuLuc)].CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
                
                /*Thay đổi màu */
                ChangeColor(band);
            }
            catch (Exception ex)
            {
                // The error is displayed rather than propagated, so the grid stays usable with
                // whatever layout had been applied before the failure.
                FormatProcess.ShowException(ex);
            }
        }
    }
}
