/*
 * Holds the save, delete, row-editing, copy and Excel-import logic for a declaration form made of
 * header text boxes plus a detail grid bound to a DataTable. SaveMaster builds the header record
 * from the text boxes and stores the sum of the grid's SoTienDong column. SaoChep and NapDuLIeu
 * both refill the grid's DataTable and then reload each row's MaNoiDangKyKCB value list. Row IDs
 * queued in IdDelete and the tylekduochotro field are shared with the rest of the class. The grid
 * handlers fill a row from the _nhansu list when its HoTen cell is left and suppress the grid's
 * own error and delete prompts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    public partial class DK04_TS_959 : FunctionControlHasGrid
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
 protected override bool SaveMaster()
         {
            // Reuses the stored header for this IdRef when one exists, so saving again updates
            // that record instead of adding a second one.
            hs_DK04_TS_959_ms rec = _hsDk04TSMsService.Get(IdRef) ?? new hs_DK04_TS_959_ms();

            rec.IdRef = int.Parse(IdRef);
            rec.Dot = txtDot.Text;
            rec.Thang = txtThang.Text;
            rec.Nam = txtNam.Text;
            // An empty box is stored as 0; any other text must parse as an int or int.Parse
            // throws.
            rec.HSSVDaCoTheBHYT = string.IsNullOrEmpty(txtHSSVDaCoThe.Text.ToString()) ? 0 :
                        int.Parse(txtHSSVDaCoThe.Text);
            rec.TongHSSV = string.IsNullOrEmpty(txtTongHSSV.Text.ToString()) ? 0 :
                        int.Parse(txtTongHSSV.Text);
            rec.DoiTuongThamGia = txtDoiTuongThamGia.Text;
            rec.TyLeNSNNHoTro = txtTyLeNSHoTro.Text.ToString();
            double tongtienphaithu = 0;
            // Sums SoTienDong over every grid row and skips blank cells, for example 100, blank
            // and 250.5 give 350.5, which is stored as the string "350.5".
            foreach (UltraGridRow row in uG_DK04_959.Rows)
            {
               
                if (!string.IsNullOrEmpty(row.Cells["SoTienDong"].Value.ToString()))
                {
                    tongtienphaithu += double.Parse(row.Cells["SoTienDong"].Value.ToString());

                }
            }
            rec.TongTienPhaiThu = tongtienphaithu.ToString();
            // An ID above 0 means the record came from the service, so it is updated; a new record
            // is added.
            if (rec.ID > 0)
                _hsDk04TSMsService.Update_hs_DK04_TS_959_ms(rec);
            else
                _hsDk04TSMsService.Add_hs_DK04_TS_959_ms(rec);

            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
 protected override bool Delete()
        {
            bool kq = true;
            try
            {
                // Detail rows for IdRef are removed before the header, and an exception from
                // either call is shown and turns the result into false.
                _hsdk04Service.DeleteByIdRef(int.Parse(IdRef));
                _hsDk04TSMsService.DeleteAll(int.Parse(IdRef));
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                kq = false;
            }

            return kq;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
 protected override bool DeleteRow()
        {
            try
            {
                // Returns true even when the grid deletion throws, after showing the exception.
                DeleteRowGrid(uG_DK04_959);

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
            return true;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
 protected override bool InsertRow()
        {
            try
            {
               InsertUltraGridRow();
                // The TAB keystroke moves focus on from the cell activated in the new row.
                SendKeys.Send("{TAB}");
                return true;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return true;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private void InsertUltraGridRow()
        {
            // Does nothing when no row is active, so at least one row must already be selected.
            if (uG_DK04_959.ActiveRow != null)
            {
                int index = uG_DK04_959.ActiveRow != null ? uG_DK04_959.ActiveRow.Index :
                    (uG_DK04_959.ActiveCell != null ? uG_DK04_959.ActiveCell.Row.Index : -1);
                if (index == -1) return;

                UltraGridRow currentRow = uG_DK04_959.Rows[index];
                DataTable dtsc = (DataTable)uG_DK04_959.DataSource;
                DataRow dr = dtsc.NewRow();
                // The blank DataRow goes directly below the active row, for example active index 3
                // puts the new row at index 4, and the grid is then rebound to the same table.
                dtsc.Rows.InsertAt(dr, index + 1);
                uG_DK04_959.DataSource = dtsc;
                uG_DK04_959.UpdateData();
                uG_DK04_959.Update();
                Stt();
                AddValueListNhanSu();
                // Places the cursor on the HoTen cell of the inserted row so the name can be typed
                // at once.
                uG_DK04_959.ActiveCell = uG_DK04_959.Rows[index + 1].Cells["HoTen"];
                //Kích hoạt chỉnh sửa trên Ultragrid
                uG_DK04_959.Rows[index + 1].Cells["HoTen"].Activate();
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
 public override bool KeyInsert()
        {
            try
            {
                bool kq = InsertRow();
                return kq;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return true;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private void SaoChep(int IdRef, int IdRefSaoChep, bool khongXoa)
        {
            try
            {
                hs_DK04_TS_959_ms hsdk04ms = _hsDk04TSMsService.Get(IdRefSaoChep.ToString());
                if (hsdk04ms != null && hsdk04ms.ID > 0)
                {

                    // Period fields come from the Dot, Nam and Thang members, not from the source
                    // record, so the copy lands in the current period.
                    txtDot.Text = Dot.ToString();
                    txtNam.Text = Nam.ToString();
                    txtThang.Text = Thang.ToString();
                    txtDoiTuongThamGia.Text = hsdk04ms.DoiTuongThamGia;
                    txtHSSVDaCoThe.Text = hsdk04ms.HSSVDaCoTheBHYT.ToString();
                    txtTongHSSV.Text = hsdk04ms.TongHSSV.ToString();
                    txtTyLeNSHoTro.Text = hsdk04ms.TyLeNSNNHoTro.ToString();
                }

                else
                {
                    txtDot.Text = Dot.ToString();
                    txtThang.Text = Thang.ToString();
                    txtNam.Text = Nam.ToString();
                    txtHSSVDaCoThe.Text = "";
                    txtTongHSSV.Text = "";
                    // With no source header the support rate box is set to "0" and the counts are
                    // cleared.
                    txtTyLeNSHoTro.Text = "0";
                 
                }
                DataTable dt2 = GetTable();
                IList<hs_DK04_TS_959_dt> hssc;
                DataTable dt3;
                hssc = _hsdk04Service.GetAll_hs_DK04_TS_959_dt_ByIDRef(IdRefSaoChep);




                bool sc = false;
                if (hssc != null && hssc.Count > 0)
                {
                    int stt = 0;
                    foreach (hs_DK04_TS_959_dt h in hssc)
                    {

                        // Copied rows get Id 0 so they are treated as new, and stt counts from 0;
                        // empty date or number strings become DBNull, others must parse or the
                        // exception handler ends the copy.
                        dt2.Rows.Add(

                                    0,
                                    stt,
                                    h.MaLop,
                                    h.TenLop,
                                    h.HoTen,
                                    h.SoDinhDanh,
                                    string.IsNullOrEmpty( h.NgaySinh)?DBNull.Value:(object)DateTime.Parse(h.NgaySinh),
                                    h.CMT,
                                      string.IsNullOrEmpty(h.GioiTinh) ? DBNull.Value:(object)int.Parse(h.GioiTinh),
                                    h.DiaChi,
                                    string.IsNullOrEmpty(h.GiaTriSDTuThang)?DBNull.Value:(object)DateTime.Parse(h.GiaTriSDTuThang),
                                    string.IsNullOrEmpty(h.SoThangDong) ? DBNull.Value:(object)int.Parse(h.SoThangDong),
                                    h.SoTienDong,
                                    h.MaTinhKCB,
                                    h.MaBenhVienKCB,
                                    h.GhiChu,
                                    h.PhuongAn,
                                    h.STLT,
                                    false

                                );
                        stt++;
                    }
                }
                else
                {
                    // Returns here when the source has no detail rows, after the header boxes have
                    // already been overwritten.
                    ZMessageNotify.Ok(AlertResource.Warning_EmptyData, this.Text);
                    return;
                }
                dt3 = (DataTable)uG_DK04_959.DataSource;

                // When khongXoa is true the current grid rows are merged after the copied ones;
                // otherwise they are dropped and each saved row (Id above 0) is queued in
                // IdDelete.
                if (khongXoa)
                    dt2.Merge(dt3);
                else
                {
                    foreach (DataRow dtr in dt3.Rows)
                    {
                        if ((int)dtr["Id"] > 0)
                            IdDelete.Add((int)dtr["Id"]);
                    }
                }
                // Binding a new table loses the per-row value lists, so they are reloaded for
                // every row.
                uG_DK04_959.DataSource = dt2;
                foreach (var row in uG_DK04_959.Rows)
                {
                    LoadValueListToRow(uG_DK04_959.Rows[row.Index].Cells["MaNoiDangKyKCB"].Column.Key, row);
                }


            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);

            }
           
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void ShowDialogSaoChep(string loai, int idref, kykekhai kyKeKhai)
        {
            FrmCopyData frm = new FrmCopyData(loai, idref, kyKeKhai);

            // Any copying is done by frm_Closed when the dialog closes; the dialog result itself
            // is ignored.
            frm.Closed += frm_Closed;
            if (frm.ShowDialog() == DialogResult.OK)
            {
            }
            frm.Dispose();


        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
 public void NapDuLIeu()
            {

             
           
            FrmReadExcel frmR = new FrmReadExcel("DK04");
            // The import dialog gets the columns of the empty grid table, with Id excluded.
            if (frmR.ShowDialog(GetTable().Columns, 2, new string[] { "Id" }) == DialogResult.OK)
            {
                try
                {
                    // AddNew false makes the import replace the grid rows; true adds to them.
                    NapDuLieu(frmR.Table, !frmR.AddNew, this.uG_DK04_959, "Id");
                    foreach (var row in uG_DK04_959.Rows)
                    {
                        if (!string.IsNullOrEmpty(uG_DK04_959.Rows[row.Index].Cells["MucThuNSDP"].Value.ToString()))

                        {
                            try
                            {
                                 // Reread from the rate box for each row and kept in the shared
                                 // tylekduochotro field; an empty box counts as 0.
                                 tylekduochotro = string.IsNullOrEmpty(txtTyLeNSHoTro.Text.ToString()) ? 0 :
                       int.Parse(txtTyLeNSHoTro.Text.ToString());
                                // For example MucThuNSDP 12, luongcb 1000 and a rate of 30 give 12
                                // × 1000 × 0.045 × 70 × 0.01 = 378.
                                uG_DK04_959.Rows[row.Index].Cells["SoTienDong"].Value = int.Parse(uG_DK04_959.Rows[row.Index].Cells["MucThuNSDP"].Value.ToString()) * luongcb * 0.045 * (100 - tylekduochotro) * 0.01;

                            }
                            catch (Exception ex)
                            {
                                // On a parse failure this row's amount is blanked, the error is
                                // reported and the loop goes on with the remaining rows.
                                uG_DK04_959.Rows[row.Index].Cells["SoTienDong"].Value = "";
                                FormatProcess.ShowException(ex, false, "");

                            }
                        }
                        // Only rows with a MaLop get their MaNoiDangKyKCB value list loaded.
                        if (!string.IsNullOrEmpty(uG_DK04_959.Rows[row.Index].Cells["MaLop"].Value.ToString()))

                        {
                            LoadValueListToRow(uG_DK04_959.Rows[row.Index].Cells["MaNoiDangKyKCB"].Column.Key, row);
                        }
                    }

                    // Row numbers are redone once after all imported rows are processed.
                    CapNhatStt(uG_DK04_959);
                }

                catch (Exception ex)
                {
                    FormatProcess.ShowException(ex);
                }
            }
            frmR.Dispose();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
 public override void FocusElement()
        {
            // An empty grid is left untouched; otherwise the third cell of the first row is put
            // into edit mode.
            if (uG_DK04_959.Rows.Count() <= 0) return;
            uG_DK04_959.Rows[0].Cells[2].Activate();
            uG_DK04_959.PerformAction(UltraGridAction.EnterEditMode);
        }

         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
 private void uG_DK04_959_CellDataError(object sender, Infragistics.Win.UltraWinGrid.CellDataErrorEventArgs e)
        {

            try
            {
                // Turns off the grid's error event and its message, and lets the cell leave edit
                // mode instead of keeping the user in it.
                e.RaiseErrorEvent = false;
                e.StayInEditMode = false;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void uG_DK04_959_AfterExitEditMode(object sender, EventArgs e)
        {
            try
            {
                if (uG_DK04_959.ActiveCell != null)
                {
                    // Only leaving a HoTen cell triggers the staff lookup.
                    if (uG_DK04_959.ActiveCell.Column.Key == "HoTen")
                    {

                        var entered = new { ma = uG_DK04_959.ActiveCell.Value };

                        if (_nhansu != null)
                        {
                            // Matching compares trimmed names, so "  X  " matches "X"; with
                            // duplicate names the first entry in _nhansu wins.
                            ns_hosonhansu kq = _nhansu.FirstOrDefault(m => m.HoTen.Trim() == entered.ma.ToString().Trim());
                            if (kq != null)
                            {
                                // Copies the matched staff record's fields into the row through
                                // MapTableName, then reloads that row's value list.
                                DataTableProcess.Fill_Data(uG_DK04_959.Rows[uG_DK04_959.ActiveCell.Row.Index], kq, MapTableName);
                                LoadValueListToRow(uG_DK04_959.Rows[uG_DK04_959.ActiveCell.Row.Index].Cells["MaNoiDangKyKCB"].Column.Key, uG_DK04_959.Rows[uG_DK04_959.ActiveCell.Row.Index]);
                            }
                            // The entered name is recorded for this row index whether or not a
                            // match was found, but only when _nhansu is loaded.
                            flagHoSoNS[uG_DK04_959.ActiveCell.Row.Index] = entered.ma.ToString();
                        }
                     
                    }


                }
              

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
 private void uG_DK04_959_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            // Removes the grid's built-in confirmation prompt before rows are deleted.
            e.DisplayPromptMsg = false;
        }
    }
}
