/*
 * Sets up the list grid when its layout initializes: it hides key, reference and household
 * columns, caps how many characters each editable text column accepts, loads staff data into a
 * combo, styles the headers and lets users pin columns. It then applies the shared
 * BaseClass.FixGrid settings and gives the MaSoBHXH column a cell button. Every step runs inside
 * one try block, so a failure stops the remaining steps and the error is shown to the user.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using nhibernateCor.Domain;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    public partial class TK01_TS_595 : Base.FunctionControlHasGrid
    {
        #region InitializeLayout
        /// <summary>
        /// Sự kiện cấu hình lưới danh sách
        /// </summary>
        /// <param name="sender">assign default</param>
        /// <param name="e">assign default</param>
        private void uG_TK01_595_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            try
            {
                // Only the root band is configured, so these settings apply to top-level rows
                // alone.
                UltraGridBand band = e.Layout.Bands[0];

                // Column keys come from _mapName.NameProperty applied to each property selector.
                // Hiding a column keeps its bound data and only removes it from view.
                band.Columns[_mapName.NameProperty(x => x.Id)].Hidden = true;

                band.Columns[_mapName.NameProperty(x => x.ID_TK01)].Hidden = true;
                band.Columns[_mapName.NameProperty(x => x.MaNV)].Hidden = true;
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
                band.Columns[_mapName.NameProperty(x => x.DaCoPhuLuc)].Hidden = true;
                // MaxLength limits how many characters can be typed into a cell of that column,
                // here 500 for HoSoKemTheo.
                band.Columns[_mapName.NameProperty(x => x.HoSoKemTheo)].MaxLength = 500;
                band.Columns[_mapName.NameProperty(x => x.MaHo_GiaDinh)].MaxLength = 20;

                band.Columns[_mapName.NameProperty(x => x.HoTen)].MaxLength = 100;
                band.Columns[_mapName.NameProperty(x => x.HoTen)].Width = 200;
                band.Columns[_mapName.NameProperty(x => x.DiaChi_NN)].MaxLength = 500;
                band.Columns[_mapName.NameProperty(x => x.Ten_ChaMe_GiamHo)].MaxLength = 100;
                band.Columns[_mapName.NameProperty(x => x.MaSoBHXH)].MaxLength = 10;

                band.Columns[_mapName.NameProperty(x => x.SoGiayTo)].MaxLength = 50;
                band.Columns[_mapName.NameProperty(x => x.DienThoaiLH)].MaxLength = 20;
                band.Columns[_mapName.NameProperty(x => x.CMND)].MaxLength = 20;
                band.Columns[_mapName.NameProperty(x => x.NoiDung_ThayDoi)].MaxLength = 500;
                band.Columns[_mapName.NameProperty(x => x.Email_LH)].MaxLength = 50;
                band.Columns[_mapName.NameProperty(x => x.DiaChi_KS)].MaxLength = 500;
                // GetDataNhanSu runs before CreateComboNhanSu, so whatever it loads is in place
                // when the combo is built.
                GetDataNhanSu();
                CreateComboNhanSu();
                // set font header
                band.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
                // set style header center
                band.Override.HeaderAppearance.TextHAlign = HAlign.Center;

                // UseFixedHeaders must be on for the Button indicator on the next line to show a
                // pin button in each header.
                e.Layout.UseFixedHeaders = true;
                band.Override.FixedHeaderIndicator = FixedHeaderIndicator.Button;

                BaseClass.FixGrid(sender as UltraGrid, true, false);
                // EditButton style draws a button inside each MaSoBHXH cell. Clicking it raises
                // the grid's ClickCellButton event.
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(x => x.MaSoBHXH)].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(x => x.MaSoBHXH)].CellAppearance.TextHAlign = HAlign.Center;
                ugDanhSach.DisplayLayout.Bands[0].Columns[_mapName.NameProperty(x => x.MaSoBHXH)].CellAppearance.TextVAlign = VAlign.Middle;
            }
            catch (Exception ex)
            {
                // Errors here are reported rather than rethrown, so the grid may remain only
                // partly configured.
                FormatProcess.ShowException(ex);
            }
        }
        #endregion
    }
}
