/*
 * Sets up the columns of the detail grid when the Infragistics grid raises InitializeLayout. Every
 * column is looked up by the key that _mapName.NameProperty gives for a property of
 * hs_M01_HSB_166_dt. Some settings apply to every grid that uses this handler: length caps,
 * numeric formats, the bank code dropdown and the hidden key columns. The grid's Name then picks
 * one extra block, for names containing G01, G02 or G04, and G02 also gets a second benefit-group
 * dropdown. The shared helpers FixGrid and AutoWrapRow run last.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor;
using nhibernateCor.Domain;
using NHibernate;
using vBHXH.Utils;
using vBHXH.Base;

namespace vBHXH.FrmUserControl.QD_166_2019
{
    public partial class M01HSB166_Detail : FunctionControlHasGrid
    {
            /// <summary>
            /// The grid is read from sender instead of a field, so one handler can serve several
            /// grids, and the Name checks below tell them apart. Limits are set through MaxLength
            /// and MaxValue, and number display through FormatInt, whose argument differs per
            /// column (10 for the BHXH number, 4 for the day total).
            /// </summary>
            private void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
            {
                UltraGrid gr = (UltraGrid)sender;
                // Only the first band is configured, so any child bands keep their default column
                // settings.
                var band = e.Layout.Bands[0];
                band.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt c) => c.HoTen)].MaxLength = 100;
                band.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt c) => c.SoBHXH)].FormatInt(10);
                band.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt c) => c.SoBHXH)].MaxLength = 10;
                band.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt c) => c.SoCMND)].MaxLength = 20;
                band.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt c) => c.SoTaiKhoan)].MaxLength = 50;
                band.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt c) => c.MaNhanVien)].MaxLength = 100;
                band.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt c) => c.GhiChu)].MaxLength = 1000;
                band.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt c) => c.TenChuTaiKhoan)].MaxLength = 100;
                band.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt c) => c.LyDoDieuChinh)].MaxLength = 1000;
                band.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt c) => c.MaNhanVien)].MaxLength = 100;
                // TongSoNgay has two settings: MaxValue is 5000 here, and FormatInt(4) is applied
                // further down. This keeps the upper bound and the format in step for four-digit
                // totals.
                band.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt c) => c.TongSoNgay)].MaxValue = 5000;
                band.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt c) => c.SoSeriCT)].MaxLength = 30;
                band.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt c) => c.TongSoNgay)].FormatInt(4);
                band.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt c) => c.DotBoSung)].FormatDotXetDuyet(1);
                band.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt c) => c.DotDaGiaiQuyet)].FormatDotXetDuyet(1);
                // The match uses Contains rather than equality, so any grid name that includes the
                // G01 constant qualifies. Because this is an else-if chain, a name containing
                // several constants only gets the first matching block, checked in the order G01,
                // G02, G04.
                if (gr.Name.Contains(CommonName.G01))
                {
                    band.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt c) => c.SoCon)].FormatInt(1);
                    band.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt c) => c.SoCon)].MaxValue = 10;
                    band.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt c) => c.DieuKienLamViec)].MaxLength = 200;
                    // CreateComboMucHuong takes a first argument of 1, 2 or 3, one per branch, and
                    // the same second argument 2 in every branch.
                    band.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt c) => c.MaNhomHuong)].CreateComboMucHuong(1, 2);
                    band.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt c) => c.TenBenh)].MaxLength = 1000;
                    band.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt c) => c.TheBHYTCuaCon)].MaxLength = 50;
                }
                else if (gr.Name.Contains(CommonName.G02))
                {
                    // SoCon is given the same format and cap of 10 as in the G01 block. These
                    // lines are repeated because each branch configures its own grid.
                    band.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt c) => c.TuoiThai)].FormatInt(2);
                    band.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt c) => c.SoCon)].FormatInt(1);
                    band.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt c) => c.SoCon)].MaxValue = 10;
                    band.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt c) => c.SoBHXHNND)].MaxLength = 10;
                    band.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt c) => c.SoBHXHNND)].FormatInt(10);
                    band.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt c) => c.MaNhomHuong)].CreateComboMucHuong(2, 2);
                    band.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt c) => c.SoCMNDCuaMe)].MaxLength = 20;
                    band.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt c) => c.SoCCHoacThaiCL)].FormatInt(1);
                    band.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt c) => c.MangThaiHo)].CreateComboMangThaiHo(2);
                    band.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt c) => c.NghiDuongThai)].CreateComboNghiDuongThai(2);
                    band.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt c) => c.PhiGiamDinhYKhoa)].FormatTien();
                    band.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt c) => c.TheBHYTCuaCon)].MaxLength = 50;
                    band.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt c) => c.TheBHYTCuaMe)].MaxLength = 50;
                    band.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt c) => c.MasoBHXHCuaCon)].MaxLength = 50;
                    band.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt c) => c.MasoBHXHCuaMe)].MaxLength = 50;
                }
                else if (gr.Name.Contains(CommonName.G04))
                {
                    // In this branch only, TyLeSuyGiam is formatted as a three-digit integer and
                    // capped at 100.
                    band.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt c) => c.NgayGiamDinh)].FormatInt(5);
                    band.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt c) => c.TyLeSuyGiam)].FormatInt(3);
                    band.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt c) => c.TyLeSuyGiam)].MaxValue = 100;
                    band.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt c) => c.MaNhomHuong)].CreateComboMucHuong(3, 2);
                }
                // FixedHeaderIndicator.Button puts a pin button in the column headers, which the
                // user can press to fix a column in place while scrolling sideways.
                band.Override.FixedHeaderIndicator = FixedHeaderIndicator.Button;
                // DropDownValidate makes the cell accept only values from its value list.
                // SuggestAppend with the Contains filter offers entries that contain the typed
                // text anywhere, not only at the start.
                band.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt c) => c.MaNganhang)].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
                band.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt c) => c.MaNganhang)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
                band.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt c) => c.MaNganhang)].AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
                // This is a separate check from the else-if chain above, so a G02 grid gets both
                // blocks. The value list comes from CaseClass.Vlstdm_NhomHuong() each time the
                // layout is initialised.
                if (gr.Name.Contains(CommonName.G02))
                {
                    band.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt c) => c.MaNhomHuongC2)].ValueList = CaseClass.Vlstdm_NhomHuong();
                    band.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt c) => c.MaNhomHuongC2)].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
                    band.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt c) => c.MaNhomHuongC2)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
                    band.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt c) => c.MaNhomHuongC2)].AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
                }
                // The ID and M01Detail columns are hidden and stay bound to the grid.
                band.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt c) => c.ID)].Hidden = true;
                band.Columns[_mapName.NameProperty((hs_M01_HSB_166_dt c) => c.M01Detail)].Hidden = true;
                // The two status columns are looked up by constant names from CommonName.DataBase,
                // not by a property expression.
                band.Columns[CommonName.DataBase.hs_M01_HSB_166_dt.Status_Ld].Hidden = true;
                band.Columns[CommonName.DataBase.hs_M01_HSB_166_dt.Status_NLd].Hidden = true;
                // FixGrid and AutoWrapRow run after all column settings, with the arguments 2, 0
                // and 280 passed to AutoWrapRow.
                BaseClass.FixGrid(gr);
                AutoWrapRow(gr, 2, 0, 280);
            }
    }
}
