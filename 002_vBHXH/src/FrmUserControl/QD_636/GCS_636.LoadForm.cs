/*
 * Binds the table it is given to the ugDanhSach grid for the selected kykekhai and switches the
 * grid between a tabular layout for many rows and a wrapped single-row layout for one row. An
 * empty table first gets one row filled from IdCode and IdC70A, so the grid always has a row to
 * show. The first call binds the table directly and builds the combos once through FirstLoad.
 * Later calls keep the bound table and swap in the new rows. They use IsWrapRowInGrid to tell
 * which layout change is needed, and then renumber the stt column.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;
using nhibernateCor.Domain;
using vBHXH;
using vBHXH.Base;
using Infragistics.Win.UltraWinGrid;
using nhibernateDa;
using qualaza;
using vBHXH.Utils;
using PerpetuumSoft.Reporting.Data;
using Infragistics.Documents.Excel;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using System.Text.RegularExpressions;
using NHibernate;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace vBHXH.FrmUserControl.QD_636
{
    public partial class GCS_636 : FunctionControlHasGrid
    {
        /// <summary>
        /// LoadMaster runs before any row handling, right after _kykekhai is stored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        #region Load Form
        public override void LoadFormChil(DataTable dt, kykekhai kykekhai, UltraGridRow row, string IdCode = "",string IdC70A="")
        {
            _kykekhai = kykekhai;
            LoadMaster();

            // An empty table gets one row with Ma, IdC70A and a sort key from
            // CaseClass.GetIdSortC70, so the table then has exactly one row and later takes the
            // single-row path.
            if (dt.Rows.Count == 0)
            {
                DataRow dtr1 = dt.NewRow();
                dtr1[_mapName.NameProperty(x => x.Ma)] = IdCode;
                dtr1[_mapName.NameProperty(x => x.IdC70A)] = IdC70A;
                dtr1[_mapName.NameProperty(x => x.IdSort)] = CaseClass.GetIdSortC70(IdCode, IdC70A);
                dt.Rows.Add(dtr1);
            }

            // On the first bind the table is used as it is, and the grid layout code below is
            // skipped. CreateCombo runs only while FirstLoad is true.
            if (ugDanhSach.DataSource == null)
            {
                ugDanhSach.DataSource = dt;
                if (FirstLoad)
                {
                    CreateCombo();
                    FirstLoad = false;
                }
            }
            else
            {
                int idx = 1;
                #region Xử lý cho mẫu hiển thị theo dòng
                DataTable dtDataSourse = (DataTable)ugDanhSach.DataSource;
                // The flag turns on only when the row count changes from anything other than one
                // to exactly one. For example, 3 rows then 1 row sets it. A load of 1 row after 1
                // row leaves it as it was.
                if (dtDataSourse.Rows.Count != 1 && dt.Rows.Count == 1)
                {
                    IsWrapRowInGrid = true;
                }
                // Clear and Merge keep the same bound DataTable instance, so the grid keeps its
                // columns while the rows are replaced by those of dt.
                dtDataSourse.Clear();
                dtDataSourse.Merge(dt);
                ugDanhSach.DataSource = dtDataSourse;

                //Xử lý cho mẫu hiển thị theo dòng
                UltraGridBand ultraGridBand = ugDanhSach.DisplayLayout.Bands[0];
                // When a wrapped layout now has several rows, the card settings are reset and the
                // tabular layout is rebuilt. Clearing the flag means this rebuild happens only
                // once for each change.
                if (dt.Rows.Count > 1 && IsWrapRowInGrid)
                {
                    IsWrapRowInGrid = false;
                    ultraGridBand.CardView = false;
                    ultraGridBand.ResetVisiblePosition();
                    ultraGridBand.ResetCardSettings();
                    ultraGridBand.ResetCardView();
                    ultraGridBand.ResetColHeaderLines();
                    ultraGridBand.ResetUseRowLayout();
                    ultraGridBand.ResetExpandable();
                    ultraGridBand.ResetIndentation();
                    ultraGridBand.Override.CellSpacing = 0;
                    ugDanhSach.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
                    ugDanhSach.UseAppStyling = true;
                    ugDanhSach.DisplayLayout.AutoFitStyle = AutoFitStyle.None;
                    ultraGridBand.Override.ResetBorderStyleCell();
                    ultraGridBand.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;

                    ultraGridBand.Columns["stt"].Hidden = false;
                    ultraGridBand.Columns[_mapName.NameProperty(x => x.Ma)].Hidden = false;
                    idx = 1;
                    // Matches a caption already ending in a newline and a number in brackets, so a
                    // reload does not add a second number. For example, "Ma" with idx 2 becomes
                    // "Ma\n(2)" and is left alone after that.
                    var pattern = new Regex(@"\S+\n\(\d+\)");

                    var cols = ugDanhSach.DisplayLayout.Bands[0].Columns;
                    foreach (UltraGridColumn col in cols)
                    {
                        if (col.Hidden)
                            continue;

                        col.Header.Appearance.TextHAlign = Infragistics.Win.HAlign.Center;
                        col.Header.Appearance.TextVAlign = Infragistics.Win.VAlign.Top;
                        col.ResetRowLayoutColumnInfo();
                        if (!pattern.IsMatch(col.Header.Caption))
                        {
                            col.Header.Caption = col.Header.Caption.Trim('\n') + string.Format("\n({0})", idx);
                        }
                        // The counter grows for every visible column, even when its caption was
                        // already numbered, so each number matches the column's position.
                        idx++;
                    }
                    ultraGridBand.Columns[_mapName.NameProperty(x => x.HoTenMe)].Width = 200;
                    ultraGridBand.Columns[_mapName.NameProperty(x => x.TenConDuKien)].Width = 200;
                    ultraGridBand.Columns[_mapName.NameProperty(x => x.DiaChi)].Width = 300;
                    ultraGridBand.Columns[_mapName.NameProperty(x => x.ThoiGianSinh)].Width = 200;
                    ultraGridBand.Columns[_mapName.NameProperty(x => x.GhiChu)].Width = 300;



                    ultraGridBand.Columns[_mapName.NameProperty(x => x.GhiChu)].MaxLength = 1000;
                    ultraGridBand.Columns[_mapName.NameProperty(x => x.HoTenMe)].MaxLength = 100;
                    ultraGridBand.Columns[_mapName.NameProperty(x => x.TenConDuKien)].MaxLength = 100;
                    ultraGridBand.Columns[_mapName.NameProperty(x => x.SoCMND)].MaxLength = 50;
                    ultraGridBand.Columns[_mapName.NameProperty(x => x.So)].MaxLength = 50;
                    ultraGridBand.Columns[_mapName.NameProperty(x => x.DiaChi)].MaxLength = 1000;

                    ultraGridBand.Columns[_mapName.NameProperty(x => x.SoConSinh)].FormatInt(2);
                    ultraGridBand.Columns[_mapName.NameProperty(x => x.QuyenStr)].MaxLength =10;
                    ultraGridBand.Columns[_mapName.NameProperty(x => x.CanNangCon)].FormatInt(4);
                    ultraGridBand.Columns[_mapName.NameProperty(x => x.NamSinh)].FormatInt(4);
                    // The entry mask and the display format both show day, month and year, but
                    // they use different token rules, so the letter case differs.
                    ultraGridBand.Columns[_mapName.NameProperty(x => x.ThoiGianSinh)].Style = ColumnStyle.DateTime;
                    ultraGridBand.Columns[_mapName.NameProperty(x => x.ThoiGianSinh)].MaskInput = "dd/mm/yyyy";
                    ultraGridBand.Columns[_mapName.NameProperty(x => x.ThoiGianSinh)].Format = "dd/MM/yyyy";
                    // These key and sort columns stay in the table but are not shown.
                    ultraGridBand.Columns[_mapName.NameProperty(x => x.ID)].Hidden = true;
                    ultraGridBand.Columns[_mapName.NameProperty(x => x.IdC70A)].Hidden = true;
                    ultraGridBand.Columns[_mapName.NameProperty(x => x.IdSort)].Hidden = true;


                    //Xử lý grid
                    ultraGridBand.Override.HeaderAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                    ultraGridBand.Override.HeaderAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                    ugDanhSach.DisplayLayout.UseFixedHeaders = true;
                    ugDanhSach.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortSingle;
                    // Ma cannot be edited. Together with HoTenMe it stays fixed while the other
                    // columns scroll.
                    ultraGridBand.Columns[_mapName.NameProperty(x => x.Ma)].CellActivation = Activation.Disabled;
                    BaseClass.FixGrid(ugDanhSach, false, false);
                    ultraGridBand.Columns[_mapName.NameProperty(x => x.Ma)].Header.Fixed = true;
                    ultraGridBand.Columns[_mapName.NameProperty(x => x.HoTenMe)].Header.Fixed = true;
                    ultraGridBand.Override.FixedHeaderIndicator = FixedHeaderIndicator.Button;
                    // Sorts by IdSort in ascending order, since false means not descending. A
                    // placeholder row takes its place from the key set when it was created.
                    ultraGridBand.SortedColumns.Add(this._mapName.NameProperty(t => t.IdSort), false);
                }
                else if (dt.Rows.Count == 1 && IsWrapRowInGrid)
                {
                    // In the single-row layout, stt and Ma are hidden before AutoWrapRow lays out
                    // the remaining cells.
                    ultraGridBand.Columns["stt"].Hidden = true;
                    ultraGridBand.Columns[_mapName.NameProperty(x => x.Ma)].Hidden = true;
                    AutoWrapRow(ugDanhSach, 2, 0, 280);
                }
                if (IsWrapRowInGrid)
                {
                    // The placeholder row added for empty input makes sure Rows[0] exists. An
                    // uncompressed card shows all of its fields.
                    ugDanhSach.Rows[0].IsCardCompressed = false;
                }

                idx = 1;

                // After sorting, rows are numbered from 1 in display order, so three rows get 1, 2
                // and 3. The first bind does not reach this loop.
                foreach (var row2 in ugDanhSach.Rows)
                {
                    row2.Cells["stt"].Value = idx++;
                }
                #endregion
            }
        }

        #endregion
    }
}
