/*
 * Saves, deletes, edits, copies and imports the lines of a declaration form held in the
 * uG_DK04_959 grid, which is bound to a DataTable. SaveMaster writes the header text boxes, plus a
 * total summed from the grid, to a master record keyed by IdRef. Delete removes the detail rows
 * and then the master for that same key. Row insertion, copying from another record and Excel
 * import all change the bound DataTable, then renumber rows and reload per-row value lists. Grid
 * events fill personnel data after a name cell is edited, and they turn off the data-error and
 * delete-confirmation prompts.
 */
namespace vBHXH.FrmUserControl
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Data;
    using System.Windows.Forms;
    using System.Runtime.CompilerServices;

    using vBHXH.Base;
    using vBHXH.Utils;
    using vBHXH.Frm;

    using nhibernateCor.Domain;
    using nhibernateCor.IService;

    using sdenum;

    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Shared;

    public partial class DK04_HSSV12_959 : FunctionControlHasGrid
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool SaveMaster()
        {
            // Reuses the stored master for IdRef when one exists; otherwise a fresh record is
            // filled and added. IdRef must parse as an integer, or Int32.Parse throws.
            hs_DK04_HSSV12_959_ms hs = _hsDk04HSSV12MsService.Get(IdRef) ?? new hs_DK04_HSSV12_959_ms();
            hs.IdRef = Int32.Parse(IdRef);
            hs.Dot = txtDot.Text;
            hs.Thang = txtThang.Text;
            hs.Nam = txtNam.Text;
            hs.DoiTuongThamGia = txtDoiTuongThamGia.Text;

            // The total is the sum of every non-empty SoTienDong cell. For example, cells "100",
            // "" and "250.5" give 350.5, which is stored as the string "350.5".
            double tongtien = 0;
            foreach (UltraGridRow row in uG_DK04_959.Rows)
            {
                if (!string.IsNullOrEmpty(row.Cells["SoTienDong"].Value.ToString()))
                {
                    tongtien += double.Parse(row.Cells["SoTienDong"].Value.ToString());
                }
            }
            hs.TongTienPhaiThu = tongtien.ToString();
            // A positive ID means the record came from storage, so it is updated. A new record has
            // no positive ID and is added instead.
            if (hs.ID > 0)
                _hsDk04HSSV12MsService.Update_hs_DK04_HSSV12_959_ms(hs);
            else
                _hsDk04HSSV12MsService.Add_hs_DK04_HSSV12_959_ms(hs);
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool Delete()
        {
            bool success = true;
            try
            {
                // Detail rows are deleted before the master for the same IdRef. If either call
                // throws, the exception is shown and false is returned.
                _hsdk04HSSV12Service.DeleteByIdRef(Int32.Parse(IdRef));
                _hsDk04HSSV12MsService.DeleteAll(Int32.Parse(IdRef));
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
                success = false;
            }
            return success;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool DeleteRow()
        {
            try
            {
                // Both branches return true, so the caller gets true whether or not DeleteRowGrid
                // threw.
                DeleteRowGrid(uG_DK04_959);
                return true;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
                return true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool InsertRow()
        {
            try
            {
                InsertUltraGridRow();
                // After the insert, a DOWN keystroke is sent to whichever control has focus.
                System.Windows.Forms.SendKeys.Send("{DOWN}");
                return true;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
                return true;
            }
        }

        /// <summary>Chèn thêm dòng mới khia Ultragrid</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InsertUltraGridRow()
        {
            // Nothing happens unless the grid has an active row.
            if (uG_DK04_959.ActiveRow != null)
            {
                int activeRowIndex = uG_DK04_959.ActiveRow != null ? uG_DK04_959.ActiveRow.Index :
                                         (uG_DK04_959.ActiveCell != null ? uG_DK04_959.ActiveCell.Row.Index : -1);
                if (activeRowIndex == -1)
                    return;

                DataTable table = (DataTable)uG_DK04_959.DataSource;

                DataRow dataRow = table.NewRow();
                // The empty row is placed directly below the active one. For example, with active
                // index 3 the new row gets index 4, and cell 2 of row 4 receives focus.
                table.Rows.InsertAt(dataRow, activeRowIndex + 1);

                // The table is rebound and the grid refreshed before Stt and AddValueListNhanSu
                // run, so that they see the new row.
                uG_DK04_959.DataSource = table;
                uG_DK04_959.UpdateData();
                uG_DK04_959.Update();
                Stt();
                AddValueListNhanSu();
                uG_DK04_959.ActiveCell = uG_DK04_959.Rows[activeRowIndex + 1].Cells[2];
                uG_DK04_959.Rows[activeRowIndex + 1].Cells[2].Activate();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool KeyInsert()
        {
            try
            {
                // The Insert key goes through the same path as InsertRow.
                return InsertRow();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
                return true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SaoChep(int IdRef, int IdRefSaoChep, bool khongXoa)
        {
            try
            {
                // Only DoiTuongThamGia is taken from the source master. Dot, Thang and Nam always
                // come from this control's own Dot, Thang and Nam members.
                hs_DK04_HSSV12_959_ms hs_dk04_ms = _hsDk04HSSV12MsService.Get(IdRefSaoChep.ToString());
                if (hs_dk04_ms != null && hs_dk04_ms.ID > 0)
                {
                    txtDot.Text = Dot.ToString();
                    txtNam.Text = Nam.ToString();
                    txtThang.Text = Thang.ToString();
                    txtDoiTuongThamGia.Text = hs_dk04_ms.DoiTuongThamGia;
                }
                else
                {
                    txtDot.Text = Dot.ToString();
                    txtThang.Text = Thang.ToString();
                    txtNam.Text = Nam.ToString();
                }

                DataTable table = GetTable();
                IList<hs_DK04_HSSV12_959_dt> hs;
                DataTable uGConTent;

                hs = _hsdk04HSSV12Service.GetAll_hs_DK04_HSSV12_959_dt_ByIDRef(IdRefSaoChep);
                if (hs != null && hs.Count > 0)
                {
                    int stttemp = 0;
                    foreach (var item in hs)
                    {
                        // Copied rows get ID 0, so they count as new on save. Stt counts up from
                        // 0. Empty date and number strings become DBNull; any other value is
                        // parsed and throws if it is malformed.
                        table.Rows.Add(new Object[]
                        {
                            0, stttemp, item.MaLop, item.TenLop, item.HoTen, item.SoDinhDanh,string.IsNullOrEmpty(item.NgaySinh)?DBNull.Value: (object)DateTime.Parse(item.NgaySinh),
                            item.CMT, string.IsNullOrEmpty(item.GioiTinh)?DBNull.Value:(object)int.Parse( item.GioiTinh), item.DiaChi, string.IsNullOrEmpty(item.GiaTriSDTuThang)?DBNull.Value:(object)DateTime.Parse( item.GiaTriSDTuThang),
                            string.IsNullOrEmpty(item.SoThangDong)?DBNull.Value: (object)int.Parse( item.SoThangDong),item.SoTienDong, item.MaTinhKCB, item.MaBenhVienKCB, item.GhiChu, item.PhuongAn, false
                        });

                        stttemp++;
                    }
                }
                else
                {
                    // If the source has no detail rows, a warning is shown and the grid is left
                    // unchanged.
                    ZMessageNotify.Ok(AlertResource.Warning_EmptyData, "");
                    return;
                }

                uGConTent = (DataTable)uG_DK04_959.DataSource;

                // If khongXoa is true, the current grid rows are merged into the copied table and
                // kept. Otherwise the current rows are dropped from the grid, and any with a saved
                // positive ID are queued in IdDelete.
                if (khongXoa)
                    table.Merge(uGConTent);
                else
                {
                    foreach (DataRow dataRow in uGConTent.Rows)
                    {
                        if (dataRow["ID"] != DBNull.Value && ((int)dataRow["ID"]) > 0)
                            IdDelete.Add((int)dataRow["ID"]);
                    }
                }

                uG_DK04_959.DataSource = table;
                // Each row reloads its value list for the HoTen column after the rebind.
                foreach (var gridRow in uG_DK04_959.Rows)
                {
                    LoadValueListToRow(gridRow.Cells["HoTen"].Column.Key, gridRow);
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowDialogSaoChep(string loai, int idref, kykekhai kyKeKhai)
        {
            var frm = new FrmCopyData(loai, idref, kyKeKhai);
            // frm_Closed is attached only while the dialog is open. It is detached and the form
            // disposed whatever result the dialog returns.
            frm.Closed += frm_Closed;
            if (frm.ShowDialog() == DialogResult.OK)
            {
            }
            frm.Closed -= frm_Closed;
            frm.Dispose();
        }

        /// <summary>
        /// Nhập dữ liệu từ file excel
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void NapDuLIeu()
        {
            FrmReadExcel frm = new FrmReadExcel("DK04_HSSV12_959");
            // The reader is given this grid's column layout and the argument 2, and ID is excluded
            // from the import.
            if (frm.ShowDialog(GetTable().Columns, 2, new string[] { "ID" }) == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    // If AddNew is unchecked, the import replaces the grid content; if checked, it
                    // adds to it.
                    NapDuLieu(frm.Table, !frm.AddNew, uG_DK04_959, "ID");
                    foreach (var item in uG_DK04_959.Rows)
                    {
                        if (!string.IsNullOrEmpty(item.Cells["SoTienDong_Str"].Value.ToString()))
                        {
                            try
                            {
                                // SoTienDong is the month count times luongcb times 0.045 times
                                // (100 - tylekduochotro) times 0.01. For example, 6 months,
                                // luongcb 1000 and tylekduochotro 30 give 6000 * 0.045 = 270, then
                                // 270 * 70 * 0.01 = 189. If the count does not parse, the cell is
                                // blanked.
                                item.Cells["SoTienDong"].Value = (((int.Parse(item.Cells["SoTienDong_Str"].Value.ToString())) *
                                luongcb * 0.045 * (100 - tylekduochotro)) * 0.01);
                            }
                            catch (Exception)
                            {
                                item.Cells["SoTienDong"].Value = "";
                            }
                        }

                        if (!string.IsNullOrEmpty(item.Cells["HoTen"].Value.ToString()))
                        {
                            LoadValueListToRow(item.Cells["HoTen"].Column.Key, item);
                        }
                    }

                    // Row numbers are recomputed once after all rows are processed.
                    CapNhatStt(uG_DK04_959);
                }
                catch (Exception ex)
                {
                    FormatProcess.ShowException(ex, false);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void FocusElement()
        {
            if (uG_DK04_959.Rows.Count() > 0)
            {
                // Focus goes to cell 2 of the first row, matching the cell that InsertUltraGridRow
                // focuses. Editing starts right away.
                uG_DK04_959.Rows[0].Cells[2].Activate();
                uG_DK04_959.PerformAction(UltraGridAction.EnterEditMode);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void uG_DK04_959_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            try
            {
                // Turning off the error event and leaving edit mode means an invalid entry neither
                // shows a dialog nor keeps the user stuck in the cell.
                e.RaiseErrorEvent = false;
                e.StayInEditMode = false;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void uG_DK04_959_AfterExitEditMode(object sender, EventArgs e)
        {
            try
            {
                // Only edits to the column that MapTableName maps for HoTen trigger a lookup.
                if ((uG_DK04_959.ActiveCell != null) && (uG_DK04_959.ActiveCell.Column.Key == MapTableName["HoTen"]))
                {
                    ok ok = new ok();
                    // The edited value is set on an ok instance, and its efl member is the
                    // predicate given to FirstOrDefault over _nhansu.
                    ok.ma = uG_DK04_959.ActiveCell.Value;
                    if (_nhansu != null)
                    {
                        ns_hosonhansu nhansu = _nhansu.FirstOrDefault(ok.efl);

                        if (nhansu != null)
                        {
                            // When a match is found, its fields are copied into the edited row
                            // through MapTableName, and the row's value list is reloaded.
                            DataTableProcess.Fill_Data<ns_hosonhansu>(uG_DK04_959.Rows[uG_DK04_959.ActiveCell.Row.Index], nhansu, MapTableName);
                            LoadValueListToRow("HoTen", uG_DK04_959.Rows[uG_DK04_959.ActiveCell.Row.Index]);
                        }
                        // The entered value is stored under the row index whenever _nhansu is
                        // loaded, even if no personnel record matched.
                        flagHoSoNS[uG_DK04_959.ActiveCell.Row.Index] = ok.ma.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void uG_DK04_959_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            // Prevent the messagebox from displaying.
            e.DisplayPromptMsg = false;
        }

    }
}
