/*
 * Handles the events of the DK05-TS grid and its copy dialog. GetDataPhuongAn loads every plan
 * from the service into _lstPhuongAn. AddValuePhuongAn reads that list and attaches it to the
 * PhuongAn column as a searchable dropdown; it does nothing while the list is null or empty. Cell
 * edits mark rows checked and give each row a Guid in MapTK01. Leaving a cb_CheckSoBHXH cell
 * refills the row from _lstNhanSus and then recalculates the totals. Deleting rows renumbers CT01
 * under each header row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using sdenum;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.Utils;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Excel;
using System.Drawing;
using Infragistics.Win;
using System.ComponentModel.Design;
using HtmlAgilityPack;

namespace vBHXH.FrmUserControl
{
    public partial class DK05_TS_959 : Base.FunctionControlHasGrid
    {
        #region Grid events
        private void frm_Closed(object sender, EventArgs e)
        {
            try
            {

                // If sender is not a FrmCopyData, the cast throws, and the catch below shows that
                // exception.
                FrmCopyData frm = (FrmCopyData)sender;
                // Copying runs only when the dialog closed with OK and both of its values produce
                // non-empty text.
                if (!string.IsNullOrEmpty(frm.IdrefSaoChep.ToString()) && !string.IsNullOrEmpty(frm.khongXoa.ToString()) && frm.isSaoChep)
                    SaoChep(frm.IdrefSaoChep, frm.khongXoa);
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        #endregion

        #region Extend method

        private void GetDataPhuongAn()
        {
            try
            {
                // A null result keeps the current _lstPhuongAn. A non-null result replaces it with
                // a copy made by ToList.
                IList<dm_phuongan_BHXHTN> lstPhuongAn = _ns_phuonganService.Get_All();
                if (lstPhuongAn != null)
                {
                    _lstPhuongAn = lstPhuongAn.ToList();
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        private void AddValuePhuongAn()
        {
            UltraGridBand Hsql = uG_DK05TS_959.DisplayLayout.Bands[0];
            if (_lstPhuongAn != null && _lstPhuongAn.Count > 0)
            {
                Dictionary<string, ItemCombo> dic1 = new Dictionary<string, ItemCombo>();
                // The keys are the column names produced from Code and PaName, so both columns are
                // visible in the dropdown under the captions given here.
                dic1.Add(GetValueNameObject.GetCaption(_varClass.Code), new ItemCombo() { Hidden = false, Caption = "Mã Phương án" });
                dic1.Add(GetValueNameObject.GetCaption(_varClass.PaName), new ItemCombo() { Hidden = false, Caption = "Phương án" });
                UltraCombo cbLuongMaNgach = vBHXH.Base.CaseClass.CreateComboValueList1(this, _lstPhuongAn, GetValueNameObject.GetCaption(_varClass.Code), GetValueNameObject.GetCaption(_varClass.PaName), dic1);
                Hsql.Columns[_mapName.NameProperty(o => o.PhuongAn)].ValueList = cbLuongMaNgach;
                // SuggestAppend with the Contains filter lets typed text match any part of an
                // entry, not just its start.
                Hsql.Columns[_mapName.NameProperty(o => o.PhuongAn)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
                Hsql.Columns[_mapName.NameProperty(o => o.PhuongAn)].AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            }
        }
        private void uG_DK05_959_AfterCellUpdate(object sender, CellEventArgs e)
        {
            try
            {
                // Editing any column other than PhuongAn sets IsChecked to true when it is false.
                // When IsChecked is empty, its value is left unchanged.
                if (e.Cell != null && e.Cell.Column.Key != "PhuongAn" && !string.IsNullOrEmpty(e.Cell.Row.Cells[_varClass.IsChecked].Value.ToString()) && e.Cell.Row.Cells[_varClass.IsChecked].Value.ToBool() == false)
                    e.Cell.Row.Cells[_varClass.IsChecked].Value = true;
                // The Guid is assigned only when MapTK01 is empty, so a row keeps its identifier
                // across later edits.
                if (e.Cell.Row.Cells[_mapName.NameProperty(o => o.MapTK01)].Value == null || e.Cell.Row.Cells[_mapName.NameProperty(o => o.MapTK01)].Value.ToString().StrIsNullOrEmpty())
                {
                    e.Cell.Row.Cells[_mapName.NameProperty(o => o.MapTK01)].Value = Guid.NewGuid();
                }


            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        private void uG_DK05_959_AfterExitEditMode(object sender, EventArgs e)
        {
            try
            {
                if (uG_DK05TS_959.ActiveCell != null &&
                    uG_DK05TS_959.ActiveCell.Column.Key == "cb_CheckSoBHXH")
                {
                    // The cell's value is used as the staff id: it is compared through ToInt with
                    // IDns_hosonhansu.
                    object maNhanSu = uG_DK05TS_959.ActiveCell.Value;
                    if (_lstNhanSus != null)
                    {
                        ns_hosonhansu nhanSu = _lstNhanSus.FirstOrDefault(x => x.IDns_hosonhansu == maNhanSu.ToInt());
                        if (nhanSu != null)
                        {
                            uG_DK05TS_959.Rows[uG_DK05TS_959.ActiveCell.Row.Index].Fill_Data(nhanSu,
                                MapTableName);
                            LoadValueListToRow(uG_DK05TS_959.ActiveCell.Row);
                        }
                        // The chosen value is stored per row index even when no staff record
                        // matched it.
                        flagHoSoNS[uG_DK05TS_959.ActiveCell.Row.Index] = maNhanSu.ToString();
                    }
                }
            }
            catch (System.Exception ex)
            {
                ex.ShowException();
            }
            // These recalculations sit outside the try, so they run after every edit exit,
            // including ones that threw an exception above.
            TinhSoTienNguoiThamGiaDong();
            TinhTongSoTienDong();
            TinhCongTang(true);
            TinhCongGiam(true);
            if (uG_DK05TS_959.ActiveCell != null)
                LoadValueListToCell(uG_DK05TS_959.ActiveCell.Column.Key, uG_DK05TS_959.ActiveCell.Row);
        }
        private void uG_DK05_959_AfterRowsDeleted(object sender, EventArgs e)
        {
            try
            {
                int rec = uG_DK05TS_959.Rows.Count;
                if (rec > 0)
                {
                    int row = 0;
                    string itemThamGiaDong = string.Empty;
                    // Every row is visited; the bounds check below keeps Rows[hsql.Index + 1]
                    // within range.
                    for (int i = 0; i < uG_DK05TS_959.Rows.Count; i++)
                    {
                        var hsql = uG_DK05TS_959.Rows[i];
                        // The CT01 value is read before any renumbering, so a header row's current
                        // number becomes the prefix for the rows under it.
                        var stt = hsql.Cells["CT01"].Value.ToString();
                        if (CheckEnumDK05TS.IsColumnEdit(hsql))
                        {
                            // Editable rows are numbered in sequence under the last header. With a
                            // prefix of A, they become "A.1.", "A.2.", and so on.
                            hsql.Cells["CT01"].Value = string.Format("{0}.{1}.",
                                                                                          itemThamGiaDong,
                                                                                          ++row);
                        }
                        else
                        {
                            // A non-editable row counts as a header. It resets the counter,
                            // supplies the new prefix, and is locked and styled bold on a tan
                            // background.
                            row = 0;
                            itemThamGiaDong = stt;
                            foreach (UltraGridCell cell in hsql.Cells)
                            {
                                cell.Activation = Activation.NoEdit;
                                cell.Appearance.FontData.Bold = DefaultableBoolean.True;
                                cell.Appearance.BackColor = Color.Tan;
                            }
                            // A header other than TangTieuDe or GiamTieuDe gets an empty child row
                            // only when the next row is another header. A header in the last row
                            // gets no child row.
                            if (!string.IsNullOrEmpty(hsql.Cells["STT"].Value.ToString()) &&
                                (DK05TSEnum)hsql.Cells["STT"].Value != DK05TSEnum.TangTieuDe
                                && (DK05TSEnum)hsql.Cells["STT"].Value != DK05TSEnum.GiamTieuDe
                                && hsql.Index + 1 < uG_DK05TS_959.Rows.Count &&
                                !CheckEnumDK05TS.IsColumnEdit(uG_DK05TS_959.Rows[hsql.Index + 1]))
                            {
                                // AddNew appends the row at the end of the grid, and Move then
                                // places it directly after the header. The i++ below skips that
                                // new row, which is already numbered as prefix.1.
                                var nextRow = uG_DK05TS_959.DisplayLayout.Bands[0].AddNew();

                                // Example: a header with STT 5 gets a child row whose STT is 6.
                                nextRow.Cells["STT"].Value = hsql.Cells["STT"].Value.ToInt() + 1;
                                nextRow.Cells["CT01"].Value = string.Format("{0}.{1}.", itemThamGiaDong, ++row);
                                nextRow.ParentCollection.Move(nextRow, hsql.Index + 1);
                                i++;
                            }
                        }
                    }
                    // The staff value lists are rebuilt after the rows have been renumbered, and
                    // the selection is cleared after deletion.
                    AddValueListNhanSu();
                    uG_DK05TS_959.Selected.Rows.Clear();
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        private void uG_DK05_959_Error(object sender, ErrorEventArgs e)
        {
            try
            {
                // Only this exact message is rewritten: the grid's error for an empty value that
                // is not in the value list. The text is replaced with a prompt to pick a plan from
                // the list, and the cell is emptied.
                if (e.ErrorText == "Giá trị trong danh sách '' không khả dụng.")
                {
                    e.ErrorText = "Bạn chọn phương án trong danh sách có sẵn!";
                    e.DataErrorInfo.Cell.Value = "";
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        #endregion
    }
}
