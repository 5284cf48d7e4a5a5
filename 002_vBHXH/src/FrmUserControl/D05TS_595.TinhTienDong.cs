/*
 * Computes contribution amounts and group totals for the D05TS_595 grid and prepares how it is
 * shown. Stt labels the editable rows under each read-only group row. TinhTienDong on a DataRow
 * derives a row's total and self-paid amount. TinhTienDong on a grid row calls TinhTongTangGiam,
 * which writes the sums of the increase rows or the decrease rows into their summary row.
 * AddValueListNhanSu attaches a staff picker to the name column, and all of these work on
 * ugDanhSach through column names resolved by _mapName.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    public partial class D05TS_595 : FunctionControlHasGrid
    {
        /// <summary>
        /// Renumbers the CT01 cells in grid order, so it must run again after rows are added,
        /// removed or reordered.
        /// </summary>
        protected override void Stt()
        {
            try
            {
                int rowCount = this.ugDanhSach.Rows.Count;
                if (rowCount > 0)
                {
                    #region [+] _ ThemChiTietThemMoi
                    // order counts editable rows since the last group row; nameGroup holds that
                    // group row's CT01 text and stays empty until the first one is met.
                    int order = 0;
                    string nameGroup = "";
                    foreach (UltraGridRow row in this.ugDanhSach.Rows)
                    {
                        // A null CT01 value throws here inside the try and is handed to
                        // FormatProcess.ShowException, which stops the numbering at that row.
                        string name = row.Cells[_mapName.NameProperty(x => x.CT01)].Value.ToString();
                        if (!CheckEnumD03TS595.IsColumnEdit(row))
                        {
                            // A non-editable row starts a new group: the counter restarts and the
                            // row is locked and styled as a heading.
                            order = 0;
                            nameGroup = name;
                            row.Activation = Activation.NoEdit;
                            row.Appearance.BackColor = Color.LightCyan;
                            row.Appearance.FontData.Bold = DefaultableBoolean.True;
                        }
                        else
                        {
                            order++;
                            // For example, under a group row named "I" the editable rows become
                            // "I-1", "I-2" and so on. Before any group row they become "1", "2".
                            row.Cells[_mapName.NameProperty(x => x.CT01)].Value = !string.IsNullOrEmpty(nameGroup) ? string.Format("{0}-{1}", nameGroup, order.ToString()) : string.Format("{0}", order.ToString());
                        }
                    }
                    this.ugDanhSach.Selected.Rows.Clear();
                    #endregion
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }
        private void AddValueListNhanSu()
        {
            UltraGridBand band = this.ugDanhSach.DisplayLayout.Bands[0];
            // With a null or empty staff list the name column gets no dropdown.
            if (_lstNhanSu != null && _lstNhanSu.Count > 0)
            {
                Dictionary<string, ItemCombo> dicHeader = new Dictionary<string, ItemCombo>();
                dicHeader.Add("Ma", new ItemCombo() { Hidden = false, Caption = "Mã" });
                dicHeader.Add("HovaTen", new ItemCombo() { Hidden = false, Caption = "Họ tên nhân sự" });
                dicHeader.Add("Macqbhxh", new ItemCombo() { Hidden = false, Caption = "Mã cơ quan" });

                // Shows the staff name and stores the staff code the name cell's edit handler looks
                // up; the header captions become the dropdown column titles.
                var ddl = CaseClass.CreateComboValueList(this._lstNhanSu, "Ma", "HovaTen", dicHeader, 150);

                band.Columns[_mapName.NameProperty(x => x.HoTen)].ValueList = ddl;
                band.Columns[_mapName.NameProperty(x => x.HoTen)].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                // Contains filtering lets typing any part of a name narrow the list.
                band.Columns[_mapName.NameProperty(x => x.HoTen)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            }
        }
        /// <summary>
        /// Only editable rows whose STT is an increase or decrease value trigger a recount, and
        /// only of their own side. The other summary row is left as it is.
        /// </summary>
        private void TinhTienDong(UltraGridRow row, bool isChangeTongTien = true, bool isChangeTienTuDong = true)
        {
            if (CheckEnumD05TS595.IsColumnEdit(row))
            {
                D05TS595Enum numRow = (D05TS595Enum)row.Cells[_mapName.NameProperty(x => x.STT)].Value;
                if (numRow == D05TS595Enum.TangLaoDong || numRow == D05TS595Enum.TangLaoDongMucDong)
                {
                    TinhTongTangGiam(true, false);
                }
                else if (numRow == D05TS595Enum.GiamLaoDong || numRow == D05TS595Enum.GiamLaoDongMucDong)
                {
                    TinhTongTangGiam(false, true);
                }
            }
        }
        private void TinhTienDong(DataRow row, bool isChangeTongTien = true, bool isChangeTienTuDong = true)
        {
            if (CheckEnumD05TS595.IsColumnEdit(row))
            {
                if (isChangeTongTien)
                {
                    // Total is 22 percent of the amount times the months. For example, MucTien
                    // 1,000,000 and Sothang 3 give 3,000,000 × 22 / 100 = 660,000. Passing false
                    // keeps a total already in the row.
                    row[_mapName.Name(x => x.Tongtien)] = ConvertProcess.ToDecimal(row[_mapName.Name(x => x.MucTien)]) * ConvertProcess.ToDecimal(row[_mapName.NameProperty(x => x.Sothang)]) * 22 / 100;
                }
                if (isChangeTienTuDong)
                {
                    // The self-paid part is the total less the support, floored at 0. For example,
                    // 660,000 with TienHotro 200,000 gives 460,000. With TienHotro 700,000 it
                    // gives 0.
                    row[_mapName.Name(x => x.TienTudong)] = ConvertProcess.ToDecimal(row[_mapName.Name(x => x.Tongtien)]) > ConvertProcess.ToDecimal(row[_mapName.Name(x => x.TienHotro)]) ? ConvertProcess.ToDecimal(row[_mapName.Name(x => x.Tongtien)]) - ConvertProcess.ToDecimal(row[_mapName.Name(x => x.TienHotro)]) : 0;
                }
            }
        }
        private void TinhTongTangGiam(bool updateTang = true, bool updateGiam = true)
        {
            if (updateTang)
            {
                // The query is deferred, so it is evaluated again for each of the two sums below
                // and reflects the grid at that moment.
                var rowTangs = this.ugDanhSach.Rows.Where(r => CheckEnumD05TS595.IsColumnEdit(r)
                                         && (D05TS595Enum)r.Cells[_mapName.NameProperty(x => x.STT)].Value == D05TS595Enum.TangLaoDong
                                         || (D05TS595Enum)r.Cells[_mapName.NameProperty(x => x.STT)].Value == D05TS595Enum.TangLaoDongMucDong);
                // The CongTang row receives the totals (an empty amount counts as 0); if no row
                // carries that value, FirstOrDefault yields null and the assignment below throws.
                UltraGridRow rowSumTang = this.ugDanhSach.Rows.FirstOrDefault(IsCongTangRow);
                rowSumTang.Cells[_mapName.Name(x => x.MucTien)].Value = rowTangs.Sum(GetMucTienTang);
                rowSumTang.Cells[_mapName.Name(x => x.Tongtien)].Value = rowTangs.Sum(GetTongTien);
            }
            if (updateGiam)
            {
                // Mirrors the increase branch with the decrease STT values and writes into the
                // CongGiam summary row.
                var rowGiams = this.ugDanhSach.Rows.Where(r => CheckEnumD05TS595.IsColumnEdit(r)
                                         && (D05TS595Enum)r.Cells[_mapName.NameProperty(x => x.STT)].Value == D05TS595Enum.GiamLaoDong
                                         || (D05TS595Enum)r.Cells[_mapName.NameProperty(x => x.STT)].Value == D05TS595Enum.GiamLaoDongMucDong);
                UltraGridRow rowSumGiam = this.ugDanhSach.Rows.FirstOrDefault(IsCongGiamRow);
                rowSumGiam.Cells[_mapName.Name(x => x.MucTien)].Value = rowGiams.Sum(GetMucTienGiam);
                rowSumGiam.Cells[_mapName.Name(x => x.Tongtien)].Value = rowGiams.Sum(GetTongTien);
            }
        }
    }
}
