/*
 * Loads staff records and "phuong an" entries from services into shared fields and attaches them
 * as drop-down value lists on the grid's MA_NS and PA columns. It also inserts blank rows under
 * the active row and sets tooltips on the *_DK salary cells. GetDataNhanSu and GetDataPhuongAn
 * must run before AddValueListNhanSu and AddValuePhuongAn, because those do nothing while their
 * list is null or empty. Inserting a row rebinds the grid's DataTable and calls Stt(). It then
 * applies both value lists again, along with the new row's tooltips.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using sdenum;
using vBHXH.Base;
using static vBHXH.Frm.DangNhap;
using vBHXH.Properties;
using vBHXH.Utils;

namespace vBHXH
{
    public partial class D02TS_959_Moi : FunctionControlHasGrid
    {
        #region Function

        /// <summary>
        /// Thêm dòng vào Ultragrid
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InsertUltraGridRow()
        {
            // Proceeds only when the active row, or failing that the active cell's row, passes
            // CheckEnumD02TS959.IsColumnEdit; otherwise nothing happens.
            if ((ugDanhSach.ActiveRow != null && CheckEnumD02TS959.IsColumnEdit(ugDanhSach.ActiveRow) == true)
                || (ugDanhSach.ActiveCell != null && CheckEnumD02TS959.IsColumnEdit(ugDanhSach.ActiveCell.Row) == true))
            {
                // Takes the active row's index first, then the active cell's row index, and -1
                // when neither exists.
                var index = ugDanhSach.ActiveRow != null ? ugDanhSach.ActiveRow.Index : ugDanhSach.ActiveCell != null ? ugDanhSach.ActiveCell.Row.Index : -1;
                if (index == -1)
                    return;
                var row = ugDanhSach.Rows[index];
                // Edits the grid's bound DataTable directly, so DataSource must be a DataTable or
                // the cast throws InvalidCastException.
                _tableNhanSu = (DataTable)ugDanhSach.DataSource;
                var item = _tableNhanSu.NewRow();
                // Each inserted row gets a fresh Guid in the CT50 column.
                item[_mapName.NameProperty(p => p.CT50)] = Guid.NewGuid();
                // The new row takes the STT value of the row it is inserted under.
                item[Columns.STT] = row.Cells[Columns.STT].Value;
                // Inserting at index + 1 puts the row directly under the chosen one: with the
                // active row at index 3, the new row lands at 4, which the lines below reach as
                // Rows[index + 1].
                _tableNhanSu.Rows.InsertAt(item, index + 1);
                // After this rebind, both value lists and the new row's tooltips are applied again
                // below.
                ugDanhSach.DataSource = _tableNhanSu;
                ugDanhSach.UpdateData();
                ugDanhSach.Update();
                Stt();
                AddValueListNhanSu();
                AddValuePhuongAn();
                // Focuses the new row's MA_NS cell and enters edit mode, so a staff member can be
                // picked from its drop-down at once.
                ugDanhSach.ActiveCell = ugDanhSach.Rows[index + 1].Cells[Columns.MA_NS];
                ugDanhSach.Rows[index + 1].Cells[Columns.MA_NS].Activate();
                ugDanhSach.PerformAction(UltraGridAction.EnterEditMode);
                SetToolTipForGrid(ugDanhSach.Rows[index + 1]);
            }
        }

        /// <summary>
        /// Lay phuong an
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GetDataPhuongAn()
        {
            // Service errors are shown through FormatProcess.ShowException and not rethrown; on an
            // error or a null result, _lstPhuongAn keeps its previous value.
            try
            {
                var result = _ns_phuonganService.Get_All();
                if (result != null)
                {
                    _lstPhuongAn = result.ToList();
                }
            }
            catch (Exception ex)
            {
                 FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// thêm giá trị listvalue phuong an
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddValuePhuongAn()
        {
            var band = ugDanhSach.DisplayLayout.Bands[0];
            if (_lstPhuongAn != null && _lstPhuongAn.Count > 0)
            {
                // Both the code and name columns stay visible in the drop-down, with captions "Ma"
                // and "Ten".
                var hiddenFields = new Dictionary<string, ItemCombo>
                {
                    {"MAPHUONGAN", new ItemCombo {Hidden = false, Caption = "Ma"}},
                    {"TENPHUONGAN", new ItemCombo {Hidden = false, Caption = "Ten"}},
                };

                var cb = this.CreateComboValueList1(_lstPhuongAn, "MAPHUONGAN", "TENPHUONGAN", hiddenFields);

                band.Columns[_mapName.NameProperty(p => p.PA)].ValueList = cb;
                // DropDownValidate checks entries in PA against the list, and the Contains filter
                // suggests items holding the typed text anywhere, not only at the start.
                band.Columns[_mapName.NameProperty(p => p.PA)].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
                band.Columns[_mapName.NameProperty(p => p.PA)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
                band.Columns[_mapName.NameProperty(p => p.PA)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            }

        }

        /// <summary>
        /// thêm giá trị listvalue danh sách nhân sự
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddValueListNhanSu()
        {
            var band = ugDanhSach.DisplayLayout.Bands[0];
            // With no staff loaded, the MA_NS column keeps whatever value list it already had.
            if (_lstNhanSus != null && _lstNhanSus.Count > 0)
            {
                var hiddenFields = new Dictionary<string, ItemCombo>
                {
                    {Columns.MA_NS, new ItemCombo {Hidden = false, Caption = Resources.Column_MA_NS}},
                    {Columns.HO_TEN, new ItemCombo {Hidden = false, Caption = Resources.Column_HO_TEN}},
                    {Columns.SO_SO_BHXH, new ItemCombo {Hidden = false, Caption = Resources.Column_SO_SO_BHXH}}
                };
                // The drop-down shows three columns: staff code, full name and social insurance
                // book number; unlike PA, this column's Style is not changed here.
                var cb = CaseClass.CreateComboValueList(this, _lstNhanSus, Columns.HO_TEN, Columns.MA_NS, hiddenFields);

                band.Columns[Columns.MA_NS].ValueList = cb;
                band.Columns[Columns.MA_NS].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
                band.Columns[Columns.MA_NS].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            }

        }

        /// <summary>
        /// Lay du lieu nhan su tu db
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GetDataNhanSu()
        {
            try
            {
                // Loads only staff of the company ThongTinCongTy.ID, with the same error and null
                // handling as GetDataPhuongAn.
                var result = _nsHosonhansuSrv.Get_Alls(ThongTinCongTy.ID);
                if (result != null)
                {
                    _lstNhanSus = result.ToList();
                }
            }
            catch (Exception ex)
            {
               FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Given a row, sets the shared tooltip text on that row's six *_DK cells (HSL, ML, PC1 to
        /// PC4); called with no argument, it does the same for every row in ugDanhSach.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetToolTipForGrid(UltraGridRow urow = null)
        {
            string toolTipDauKi = AlertResource.toolTipDauKi;
            string toolTipHienTai = AlertResource.toolTipHienTai;
            if (urow != null)
            {
                urow.Cells[_mapName.NameProperty(p => p.HSL_DK)].ToolTipText = toolTipDauKi;
                urow.Cells[_mapName.NameProperty(p => p.ML_DK)].ToolTipText = toolTipDauKi;
                urow.Cells[_mapName.NameProperty(p => p.PC1_DK)].ToolTipText = toolTipDauKi;
                urow.Cells[_mapName.NameProperty(p => p.PC2_DK)].ToolTipText = toolTipDauKi;
                urow.Cells[_mapName.NameProperty(p => p.PC3_DK)].ToolTipText = toolTipDauKi;
                urow.Cells[_mapName.NameProperty(p => p.PC4_DK)].ToolTipText = toolTipDauKi;
            }
            else
            {
                foreach (var urow1 in ugDanhSach.Rows)
                {
                    urow1.Cells[_mapName.NameProperty(p => p.HSL_DK)].ToolTipText = toolTipDauKi;
                    urow1.Cells[_mapName.NameProperty(p => p.ML_DK)].ToolTipText = toolTipDauKi;
                    urow1.Cells[_mapName.NameProperty(p => p.PC1_DK)].ToolTipText = toolTipDauKi;
                    urow1.Cells[_mapName.NameProperty(p => p.PC2_DK)].ToolTipText = toolTipDauKi;
                    urow1.Cells[_mapName.NameProperty(p => p.PC3_DK)].ToolTipText = toolTipDauKi;
                    urow1.Cells[_mapName.NameProperty(p => p.PC4_DK)].ToolTipText = toolTipDauKi;
                }
            }
        }
        #endregion
    }
}
