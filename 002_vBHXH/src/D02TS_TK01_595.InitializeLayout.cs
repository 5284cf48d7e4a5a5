/*
 * Sets up the ugDanhSach grid's first band when its layout is initialized. It hides bookkeeping,
 * household and address columns, sets widths and input limits, applies number, money and date
 * formats, pins three columns at the left and shows one column as a checkbox. Each column key
 * comes from passing a property lambda to _mapName.NameProperty, so keys follow the mapped
 * property names rather than hand-typed strings. All steps run inside one try block, so the first
 * step that throws skips every setting after it and goes to FormatProcess.ShowException.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using nhibernateCor.Domain;
using vBHXH.Base;
using vBHXH.Utils;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System.Security.Cryptography;
using Infragistics.Win.UltraWinTabControl;
using Newtonsoft.Json.Linq;
using AppLimit.CloudComputing.SharpBox;
using Newtonsoft.Json;

namespace vBHXH
{
    public partial class D02TS_TK01_595 : FunctionControlHasGrid
    {
        #region Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ugDanhSach_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            // Only the first three keys are guarded by Exists; the other lookups index the band
            // directly, so one that fails ends the whole setup at that point.
            try
            {
                // Only band 0 is configured, so any child band keeps the grid's default layout.
                var band = e.Layout.Bands[0];
                // These keys are string literals; the table GetTable builds has none of them.
                if (band.Columns.Exists("HoSoID")) band.Columns["HoSoID"].Hidden = true;
                if (band.Columns.Exists("ID_CoSo")) band.Columns["ID_CoSo"].Hidden = true;
                if (band.Columns.Exists("ID_DonVi")) band.Columns["ID_DonVi"].Hidden = true;

                // Hiding affects only what is displayed; the column and its values stay in the
                // band's data.
                band.Columns[_mapName.NameProperty(p => p.ID_D02)].Hidden = true;
                band.Columns[_mapName.NameProperty(p => p.HoTen_ChuHo)].Hidden = true;
                band.Columns[_mapName.NameProperty(p => p.SoGiayTo)].Hidden = true;
                band.Columns[_mapName.NameProperty(p => p.LoaiGiayTo)].Hidden = true;
                band.Columns[_mapName.NameProperty(p => p.DienThoai)].Hidden = true;
                band.Columns[_mapName.NameProperty(p => p.MaTinh)].Hidden = true;
                band.Columns[_mapName.NameProperty(p => p.MaHuyen)].Hidden = true;
                band.Columns[_mapName.NameProperty(p => p.MaXa)].Hidden = true;
                band.Columns[_mapName.NameProperty(p => p.MaThon)].Hidden = true;
                band.Columns[_mapName.NameProperty(p => p.MaSo_HoGiaDinh)].Hidden = true;
                band.Columns[_mapName.NameProperty(p => p.DiaChi_HK)].Hidden = true;

                band.Columns[_mapName.NameProperty(p => p.MaNV)].Hidden = true;
                band.Columns[_mapName.NameProperty(p => p.DaCoPhuLuc)].Hidden = true;
                band.Columns[_mapName.NameProperty(p => p.MaXa)].Hidden = true;
                band.Columns[_mapName.NameProperty(p => p.HoTen_ChuHo)].Hidden = true;

                band.Columns[_mapName.NameProperty(p => p.Loai)].Hidden = true;
                band.Columns[_mapName.NameProperty(p => p.HeSoLuong)].Hidden = true;
                // With MinWidth 65 and MaxWidth 100, a user can resize CT01 only between 65 and
                // 100 pixels, and it starts at the minimum.
                band.Columns[_mapName.NameProperty(p => p.CT01)].MinWidth = 65;
                band.Columns[_mapName.NameProperty(p => p.CT01)].Width = 65;
                band.Columns[_mapName.NameProperty(p => p.CT01)].MaxWidth = 100;
                band.Columns[_mapName.NameProperty(p => p.HoTen)].Width = 200;
                band.Columns[_mapName.NameProperty(p => p.NoiDung_ThayDoi)].Width = 300;
                band.Columns[_mapName.NameProperty(p => p.CCNS)].Width = 100;
                band.Columns[_mapName.NameProperty(p => p.TienLuong)].Width = 200;
                band.Columns[_mapName.NameProperty(p => p.PhuCapCV)].Width = 100;
                band.Columns[_mapName.NameProperty(p => p.MucDong)].Width = 180;
                band.Columns[_mapName.NameProperty(p => p.PhuCapLuong)].Width = 180;
                band.Columns[_mapName.NameProperty(p => p.PhuCapTNNghe)].Width = 100;
                band.Columns[_mapName.NameProperty(p => p.PhuCapTNVK)].Width = 100;
                band.Columns[_mapName.NameProperty(p => p.PhuCapBoSung)].Width = 180;
                band.Columns[_mapName.NameProperty(p => p.HoSoKemTheo)].Width = 300;
                band.Columns[_mapName.NameProperty(p => p.GhiChu)].Width = 200;
                // CT01 is made read-only and drawn bold on light cyan, so it reads as a key column
                // rather than an input.
                band.Columns[_mapName.NameProperty(p => p.CT01)].CellActivation = Activation.NoEdit;
                band.Columns[_mapName.NameProperty(p => p.CT01)].CellAppearance.FontData.Bold = DefaultableBoolean.True;
                band.Columns[_mapName.NameProperty(p => p.CT01)].CellAppearance.BackColor = Color.LightCyan;
                // These Override settings apply to every header in the band, not just to one
                // column.
                band.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
                band.Override.HeaderAppearance.TextHAlign = HAlign.Center;
                //Format
                band.Columns[_mapName.NameProperty(p => p.MaSoBHXH)].MaxLength = 10;
                band.Columns[_mapName.NameProperty(p => p.NoiLamViec)].MaxLength = 500;

                // The Format* calls are extension methods on the column; the numeric argument is
                // the only input that differs between columns.
                band.Columns[_mapName.NameProperty(p => p.DienThoai_LH)].FormatChiNhapSo(20);
                band.Columns[_mapName.NameProperty(p => p.TienLuong)].FormatTienThapPhan();
                band.Columns[_mapName.NameProperty(p => p.MaSoBHXH)].FormatChiNhapSo(10);

                band.Columns[_mapName.NameProperty(p => p.MucDong)].FormatTienSoNguyen(18);
                band.Columns[_mapName.NameProperty(p => p.PhuCapCV)].FormatThapPhanKhongPhanTram();
                band.Columns[_mapName.NameProperty(p => p.PhuCapBoSung)].FormatTienSoNguyen(18);
                band.Columns[_mapName.NameProperty(p => p.PhuCapLuong)].FormatTienSoNguyen(18);
                // PhuCapTNVK and PhuCapTNNghe take a length argument of 3, and MaxValue below caps
                // them at 100, so an entry such as 150 lies outside the allowed range.
                band.Columns[_mapName.NameProperty(p => p.PhuCapTNVK)].FormatTienSoNguyen(3);
                band.Columns[_mapName.NameProperty(p => p.PhuCapTNNghe)].FormatTienSoNguyen(3);

                band.Columns[_mapName.NameProperty(p => p.PhuCapTNVK)].MaxValue = 100;
                band.Columns[_mapName.NameProperty(p => p.PhuCapTNNghe)].MaxValue = 100;
                // TyleDong gets its own format helper, unlike the other money and percentage
                // columns.
                band.Columns[_mapName.NameProperty(p => p.TyleDong)].FormatTyLeDong();
                // Every date column in the band goes through the same FormatNgayThangNam call, so
                // all of them share one display and entry format.
                band.Columns[_mapName.NameProperty(p => p.NgaySinh)].FormatNgayThangNam();
                band.Columns[_mapName.NameProperty(p => p.TuNgayChucVu)].FormatNgayThangNam();
                band.Columns[_mapName.NameProperty(p => p.DenNgayChucVu)].FormatNgayThangNam();
                band.Columns[_mapName.NameProperty(p => p.TuNgayDocHai)].FormatNgayThangNam();
                band.Columns[_mapName.NameProperty(p => p.DenNgayDocHai)].FormatNgayThangNam();
                band.Columns[_mapName.NameProperty(p => p.TuNgayHDLD)].FormatNgayThangNam();
                band.Columns[_mapName.NameProperty(p => p.DenNgayHDLD)].FormatNgayThangNam();
                band.Columns[_mapName.NameProperty(p => p.NgayChet)].FormatNgayThangNam();

                // Setting MinWidth and MaxWidth both to 200 fixes ChucVu at exactly 200 pixels, so
                // the user cannot resize it.
                band.Columns[_mapName.NameProperty(p => p.ChucVu)].MinWidth = 200;
                band.Columns[_mapName.NameProperty(p => p.ChucVu)].MaxWidth = 200;

                // CMND gets only a maximum width, so it can still be narrowed.
                band.Columns[_mapName.NameProperty(p => p.CMND)].MaxWidth = 200;
                // These MaxLength values cap how many characters a user can type into each text
                // cell, for example 100 for HoTen and 20 for CMND.
                band.Columns[_mapName.NameProperty(p => p.HoSoKemTheo)].MaxLength = 500;
                band.Columns[_mapName.NameProperty(p => p.MaPhongBan)].MaxLength = 50;
                band.Columns[_mapName.NameProperty(p => p.GhiChu)].MaxLength = 500;
                band.Columns[_mapName.NameProperty(p => p.ChucVu)].MaxLength = 500;
                band.Columns[_mapName.NameProperty(p => p.HoTen)].MaxLength = 100;
                band.Columns[_mapName.NameProperty(p => p.DiaChi_NN)].MaxLength = 500;
                band.Columns[_mapName.NameProperty(p => p.DiaChi_KS)].MaxLength = 500;
                band.Columns[_mapName.NameProperty(p => p.Email_LH)].MaxLength = 50;
                band.Columns[_mapName.NameProperty(p => p.Ten_ChaMe_GiamHo)].MaxLength = 100;
                band.Columns[_mapName.NameProperty(p => p.DienThoai_LH)].MaxLength = 20;
                band.Columns[_mapName.NameProperty(p => p.CMND)].MaxLength = 20;
                band.Columns[_mapName.NameProperty(p => p.MucDong)].MaxLength = 18;
                band.Columns[_mapName.NameProperty(p => p.MaHo_GiaDinh)].MaxLength = 20;
                band.Columns[_mapName.NameProperty(p => p.NoiDung_ThayDoi)].MaxLength = 500;
                
                // UseFixedHeaders turns on fixed headers for the layout; the Button indicator puts
                // a pin button in each header so users can fix or release columns themselves.
                e.Layout.UseFixedHeaders = true;
                band.Override.FixedHeaderIndicator = FixedHeaderIndicator.Button;
                // CT01, HoTen and MaSoBHXH start pinned at the left, so they stay visible while
                // the user scrolls sideways through the wider columns.
                band.Columns[_mapName.NameProperty(p => p.CT01)].Header.Fixed = true;
                band.Columns[_mapName.NameProperty(p => p.HoTen)].Header.Fixed = true;
                band.Columns[_mapName.NameProperty(p => p.MaSoBHXH)].Header.Fixed = true;
                // FixGrid runs after all column settings, so anything it changes on the grid
                // overrides the values set above.
                BaseClass.FixGrid(ugDanhSach, false, false);
                // Row selectors show each row's index as its number.
                ugDanhSach.DisplayLayout.Override.RowSelectorNumberStyle = RowSelectorNumberStyle.RowIndex;
                // CV_PB (position by department) is shown as a checkbox, centred in its cell.
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(p => p.CV_PB)].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                // These alignment settings change only the CV_PB cells; its header keeps the
                // band-wide centring set earlier.
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(p => p.CV_PB)].CellAppearance.TextHAlign = HAlign.Center;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(p => p.CV_PB)].CellAppearance.TextVAlign = VAlign.Middle;
            }
            catch (Exception ex)
            {
                // The exception is reported and not rethrown, so the grid stays usable with
                // whatever settings were applied before the failure.
                FormatProcess.ShowException(ex, false, "");
            }
        }
        #endregion
    }
}
