/*
 * Loads a DataTable into the ugDanhSach grid for one selected row of an outer grid. When the
 * source table is empty, it first adds one row seeded with the code, the IdC70A value and a sort
 * key. If the row's CTR_GKSTL value starts with the CTR_B01_TS resource, it also copies mother
 * fields, taking DanToc and QuocTich from the first record GetThaiSan returns for the row's
 * MASOBHXH. On the first bind the table becomes the grid source and the combos are built once.
 * Later calls reuse the bound table and switch between a multi-row layout and a wrapped single-row
 * layout, using the IsWrapRowInGrid flag to remember which one is showing.
 */
using System;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using ns_ThaiSan = nhibernateCor.Domain.ns_hosonhansu;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl.QD_636
{
    public partial class GKSTL_636 : FunctionControlHasGrid
    {
        /// <summary>
        /// Column key of the row-number column; on every reload after the first, its cells are
        /// rewritten as 1, 2, 3… in grid row order.
        /// </summary>
        private const string ID = "ID";
        private const string MaNghiDuongThai = "NghiDuongThai";
        /// <summary>
        /// 16/03/2015 tao ra de load form khi thay doi du lieu
        /// </summary>
        /// <param name="dt">dataTable to nhat</param>
        /// <param name="kykekhai">ky ke khai hien tai</param>
        /// <param name="row">dong row</param>
        /// <param name="IdCode">Ma</param>
        /// <param name="IdC70A">Id de phan biet giua cac to</param>
        public override void LoadFormChil(DataTable dt, kykekhai kykekhai, Infragistics.Win.UltraWinGrid.UltraGridRow row, string IdCode = "", string IdC70A = "")
        {
            _kykekhai = kykekhai;
            LoadMaster();
            // Convert.ToString turns a null or DBNull cell into a string instead of null, so the
            // StartsWith call below does not throw.
            var ctr = Convert.ToString(row.Cells[hs_GKSTL_636.cNameProperty("CTR_GKSTL")].Value); // truong hop cua nhap XML
                                                                                                  // Neu table nguon rong thi tu them moi
            if (dt.Rows.Count == 0)
            {
                // The seeded row carries the incoming IdCode and IdC70A, and IdSort is derived
                // from both, so the row sorts with its group under the IdSort sort set in the
                // multi-row layout.
                var dr = dt.NewRow();
                dr[_mapName.NameProperty(i => i.Ma)] = IdCode;
                dr[_mapName.NameProperty(i => i.IdC70A)] = IdC70A;
                dr[_mapName.NameProperty(i => i.IdSort)] = CaseClass.GetIdSortC70(IdCode, IdC70A);
                if (ctr.StartsWith(Properties.Resources.CTR_B01_TS)) // truong hop cua nhap XML
                {
                    Ins_hosonhansuService hosonhansuService = IoC.Resolve<Ins_hosonhansuService>();
                    // thaisan starts as an empty object, but GetThaiSan(...).FirstOrDefault() can
                    // replace it with null when no record matches, which is why the check below
                    // tests for null.
                    ns_hosonhansu thaisan = new ns_hosonhansu();
                    if (ConvertProcess.IsNotNullOrEmpty(row.Cells[hs_GKSTL_636.cNameProperty("MASOBHXH")].Value))
                    {
                        thaisan = hosonhansuService.GetThaiSan(row.Cells[hs_GKSTL_636.cNameProperty("MASOBHXH")].Value.ToString()).FirstOrDefault();
                    }
                    // HoTenMe comes from the outer row's "tenme" cell whether or not a record was
                    // found.
                    dr[_mapName.NameProperty(i => i.HoTenMe)] = row.Cells[ns_ThaiSan.cNameProperty("tenme")].Value;
                    if (ConvertProcess.IsNotNullOrEmpty(row.Cells[hs_GKSTL_636.cNameProperty("MASOBHXH")].Value) && thaisan != null)
                    {
                        // Only non-empty values are written, so an empty DanToc or QuocTich leaves
                        // the column's default in place.
                        if (ConvertProcess.IsNotNullOrEmpty(thaisan.DanToc))
                        {
                            dr[_mapName.NameProperty(i => i.DanTocMe)] = thaisan.DanToc;
                        }
                        if (ConvertProcess.IsNotNullOrEmpty(thaisan.QuocTich))
                        {
                            dr[_mapName.NameProperty(i => i.QuocTichMe)] = thaisan.QuocTich;
                        }
                    }
                }
                // After this, dt holds exactly one row, so every branch below sees at least one
                // row.
                dt.Rows.Add(dr);
            }

            if (ugDanhSach.DataSource == null)
            {
                ugDanhSach.DataSource = dt;
                // FirstLoad limits CreateCombo to one run for the life of this control.
                if (this.FirstLoad) // tuc la nguoi dung moi bam vao menu va load lan dau tien
                {
                    this.CreateCombo();
                    this.FirstLoad = false;
                }
            }
            else
            {
                int stt = 1;
                var linkTable = (DataTable) ugDanhSach.DataSource;
                // The flag is raised when the grid did not hold exactly one row and now gets one,
                // e.g. 3 rows then 1, or 0 rows then 1.
                if (linkTable.Rows.Count != 1 && dt.Rows.Count == 1)
                {
                    this.IsWrapRowInGrid = true;
                }
                // Clear plus Merge keeps the same DataTable instance bound, so band settings made
                // on earlier loads stay attached to the grid.
                linkTable.Clear();
                linkTable.Merge(dt);
                ugDanhSach.DataSource = linkTable;
                var band = ugDanhSach.DisplayLayout.Bands[0];
                // The full re-layout runs only when a wrapped single row was showing; clearing the
                // flag means later multi-row loads skip it.
                if (dt.Rows.Count > 1 && this.IsWrapRowInGrid)
                {
                    this.IsWrapRowInGrid = false;
                    #region Nhiều dòng
                    // Reset all
                    band.CardView = false;
                    band.ResetVisiblePosition();
                    band.ResetCardSettings();
                    band.ResetCardView();
                    band.ResetColHeaderLines();
                    band.ResetUseRowLayout();
                    band.ResetExpandable();
                    band.ResetIndentation();
                    band.Override.CellSpacing = 0;
                    ugDanhSach.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
                    ugDanhSach.UseAppStyling = true;
                    ugDanhSach.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.None;
                    band.Override.ResetBorderStyleCell();
                    band.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
    
                    // ID and Ma are unhidden before the caption loop, so they take part in the
                    // numbering.
                    band.Columns[ID].Hidden = false;
                    band.Columns[_mapName.NameProperty(i => i.Ma)].Hidden = false;
                    stt = 1;
                    // Matches captions that already end in "STT n", so repeated layouts do not add
                    // a second suffix.
                    var r = new Regex(@"STT\s\d");
                    foreach (var col in ugDanhSach.DisplayLayout.Bands[0].Columns)
                    {
                        if (col.Hidden)
                        {
                            continue;
                        }
                        col.Header.Appearance.TextHAlign = Infragistics.Win.HAlign.Center;
                        col.Header.Appearance.TextVAlign = Infragistics.Win.VAlign.Top;
                        col.ResetRowLayoutColumnInfo();
                        // For example, the third visible column with caption "Ho ten" becomes "Ho
                        // ten\n(STT 3)"; stt still advances on already-suffixed columns, so
                        // numbers follow visible order.
                        if (!r.IsMatch(col.Header.Caption))
                        {
                            col.Header.Caption = col.Header.Caption.Trim('\n') + string.Format("\n(STT {0})", stt);
                        }
                        stt++;
                    }
                    band.Columns[_mapName.NameProperty(i => i.NoiSinh)].Width = 300;
                    band.Columns[_mapName.NameProperty(i => i.NoiCuTruCha)].Width = 300;
                    band.Columns[_mapName.NameProperty(i => i.NoiCuTruMe)].Width = 300;
                    band.Columns[_mapName.NameProperty(i => i.HoTenCha)].Width = 200;
                    band.Columns[_mapName.NameProperty(i => i.HoTenMe)].Width = 200;
                    band.Columns[_mapName.NameProperty(i => i.QueQuan)].Width = 300;
                    band.Columns[_mapName.NameProperty(i => i.QuocTich)].Width = 200;
                    band.Columns[_mapName.NameProperty(i => i.QuocTichMe)].Width = 200;
                    band.Columns[_mapName.NameProperty(i => i.QuocTichCha)].Width = 200;
    
                    band.Columns[_mapName.NameProperty(i => i.HoTen)].MaxLength = 100;
                    band.Columns[_mapName.NameProperty(i => i.NoiSinh)].MaxLength = 1000;
                    band.Columns[_mapName.NameProperty(i => i.QueQuan)].MaxLength = 1000;
                    band.Columns[_mapName.NameProperty(i => i.SoSoBHXH)].MaxLength = 100;
                    band.Columns[_mapName.NameProperty(i => i.HoTenMe)].MaxLength = 100;
                    band.Columns[_mapName.NameProperty(i => i.NoiCuTruMe)].MaxLength = 1000;
                    band.Columns[_mapName.NameProperty(i => i.HoTenCha)].MaxLength = 100;
                    band.Columns[_mapName.NameProperty(i => i.NoiCuTruCha)].MaxLength = 1000;
                    band.Columns[_mapName.NameProperty(i => i.CCNS)].GetValueListCCNS(true);
                    band.Columns[_mapName.NameProperty(i => i.NamSinhCha)].FormatInt(4);
                    band.Columns[_mapName.NameProperty(i => i.NamSinhMe)].FormatInt(4);
                    band.Columns[_mapName.NameProperty(i => i.So)].MaxLength = 20;
    
                    // These columns are hidden after numbering, so their STT numbers are used up
                    // even though the columns no longer show.
                    band.Columns[_mapName.NameProperty(i => i.ID)].Hidden = true;
                    band.Columns[_mapName.NameProperty(i => i.IdC70A)].Hidden = true;
                    band.Columns[_mapName.NameProperty(i => i.IdSort)].Hidden = true;
    
                    band.Override.HeaderAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                    band.Override.HeaderAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                    ugDanhSach.DisplayLayout.UseFixedHeaders = true;
                    ugDanhSach.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
                    band.Columns[_mapName.NameProperty(i => i.Ma)].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                    // The Ma and HoTen headers are fixed after FixGrid, so they stay in view while
                    // the other columns scroll sideways.
                    BaseClass.FixGrid(ugDanhSach, false, false);
                    band.Columns[_mapName.NameProperty(i => i.Ma)].Header.Fixed = true;
                    band.Columns[_mapName.NameProperty(i => i.HoTen)].Header.Fixed = true;
                    band.Override.FixedHeaderIndicator = Infragistics.Win.UltraWinGrid.FixedHeaderIndicator.Button;
                    // false adds IdSort as an ascending sort.
                    band.SortedColumns.Add(_mapName.NameProperty(i => i.IdSort), false);
                    #endregion
                }
                else if (dt.Rows.Count == 1 && this.IsWrapRowInGrid)
                {
                    #region Mot dong
                    // In card form, a single row shows no row-number or Ma column.
                    band.Columns[ID].Hidden = true;
                    band.Columns[_mapName.NameProperty(i => i.Ma)].Hidden = true;
                    AutoWrapRow(ugDanhSach, 2, 0, 280);
                    #endregion
                }
    
                // The flag can only still be true here after the single-row branch, because the
                // multi-row branch cleared it. Since dt has at least one row, Rows[0] exists.
                if (this.IsWrapRowInGrid)
                {
                    ugDanhSach.Rows[0].IsCardCompressed = false;
                }
    
                // Numbering runs after any sort, so each load shows 1..n in the order the rows are
                // displayed. The first bind skips this, because it happens only in this branch.
                stt = 1;
                foreach (var item in ugDanhSach.Rows)
                {
                    item.Cells[ID].Value = stt++;
                }
            }
        }
    }
}
