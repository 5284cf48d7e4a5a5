/*
 * Handles the declaration's master record and its grid of detail rows. SaveMaster writes the
 * header text boxes to the master record, and Delete removes the master and every detail row for
 * IdRef. The row handlers edit the grid, SaoChep copies another declaration's header and detail
 * rows into it, and NapDuLIeu imports rows from Excel. Imported grid rows pass through loadlist,
 * which rewrites code cells as "code - parent" strings. The methods share IdRef, the uG_DK04_959
 * grid whose DataSource is a DataTable, IdDelete, and _lstPhuongAn, which GetDataPhuongAn must
 * fill before AddValuePhuongAn can attach the PhuongAn combo.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Infragistics.Win.UltraWinGrid;
using vBHXH.Base;
using nhibernateCor.Domain;
using vBHXH.Frm;
using vBHXH.Utils;
using System.Data.SQLite;
using Infragistics.Win;

using nhibernateCor.IService;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;
using System.Windows.Forms;

namespace vBHXH.FrmUserControl
{
    public partial class DK04_959 : FunctionControlHasGrid
    {
        #region Save --Loadlist-- AddRowGrid-- DeleteRow-- Aure-- N9999hanDuLieu-- FrmCopyData-- TimKiem
       
        protected override bool SaveMaster()
        {
            // Loads the stored master for IdRef or starts a blank one, so saving twice updates one
            // record instead of adding a second.
            hs_DK04_959_ms dk04MasSer = _hsDk04MsService.Get(IdRef) ?? new hs_DK04_959_ms();

            // int.Parse throws if IdRef is not numeric, and the exception goes to the caller
            // because this method has no catch.
            dk04MasSer.IdRef = int.Parse(IdRef);
            dk04MasSer.Dot = txtDot.Text;
            dk04MasSer.NamTinhThue = txtNam.Text;
            dk04MasSer.ThangTinhThue = txtThang.Text;
            dk04MasSer.DoiTuongThamGia = txtDoiTuongThamGia.Text;
            // TyLeNSHoTro is written only when the editor holds a boxed int. Any other value
            // leaves the field as loaded, so an existing record keeps its old rate.
            if(txtTyLeNSHoTro.Value != null && txtTyLeNSHoTro.Value is int)
                dk04MasSer.TyLeNSHoTro = ((int)txtTyLeNSHoTro.Value).ToString();

            // A record with ID above 0 counts as already stored and is updated; any other record
            // is added.
            if (dk04MasSer.ID > 0)
                _hsDk04MsService.Update_hs_DK04_959_ms(dk04MasSer);
            else
                _hsDk04MsService.Add_hs_DK04_959_ms(dk04MasSer);

            // Always returns true when it returns; service failures surface as exceptions instead
            // of false.
            return true;
        }

        protected override bool Delete()
        {
            bool rs = true;
            try
            {
                // The master is deleted before the detail rows. If DeleteByIdRef then throws, the
                // master is already gone, the error is shown and false is returned.
                _hsDk04MsService.DeleteAll(int.Parse(IdRef));
                txtDoiTuongThamGia.Text = "";
                _hsdk04Service.DeleteByIdRef(int.Parse(IdRef));
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                rs = false;
            }
            return rs;
        }

        protected override bool DeleteRow()
        {
            try
            {
                // Failures are shown to the user and swallowed, so the caller always gets true.
                DeleteRowGrid(uG_DK04_959);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
            return true;
        }

        protected override bool InsertRow()
        {
            UltraGridRow rNew = this.uG_DK04_959.DisplayLayout.Bands[0].AddNew();
            // ID 0 marks the row as not yet stored, the same test SaoChep uses (ID above 0) to
            // find stored rows.
            rNew.Cells["ID"].Value = 0;
            Stt();
            // Rebinds the PhuongAn combo on every insert, so the column uses the current
            // _lstPhuongAn.
            AddValuePhuongAn();
            return true;
        }

        private void SaoChep(int IdRef, int IdRefSaoChep, bool khongXoa)
        {
            try
            {
                // Reads the source declaration's master; the header copy below only happens when
                // it exists and has a positive ID.
                hs_DK04_959_ms dk04_959_ms = _hsDk04MsService.Get(IdRefSaoChep.ToString());
                if (dk04_959_ms != null && dk04_959_ms.ID > 0)
                {
                    txtDoiTuongThamGia.Text = dk04_959_ms.DoiTuongThamGia;
                    // TyLeNSHoTro is stored as a string and goes straight into the editor's Value.
                    txtTyLeNSHoTro.Value = dk04_959_ms.TyLeNSHoTro;
                }
                else
                {
                    // With no source master only the participant text is cleared; the rate editor
                    // keeps what it had.
                    txtDoiTuongThamGia.Text = "";
                }

                // The empty table is built before the IdRefSaoChep check. For 0 the header fields
                // above have already changed, but the grid is left untouched.
                DataTable table = GetTable();
                if (IdRefSaoChep == 0) return;


                // The source's detail rows are the only rows copied; with none, the method returns
                // at the else branch below and the grid keeps its current data.
                IList<hs_DK04_959_dt> listhopdong = _hsdk04Service.GetAll_hs_DK04_959_dt_ByIDRef(IdRefSaoChep);
                if (listhopdong != null && listhopdong.Count > 0)
                {
                    foreach (var lstHopDong in listhopdong)
                    {
                        // Long names are cut to 255 characters before they reach the table, the
                        // same limit the Excel import applies to ThonXom and ChuHo.
                        if(!string.IsNullOrEmpty(lstHopDong.TenThon) && lstHopDong.TenThon.Length > 255)
                        {
                            lstHopDong.TenThon = lstHopDong.TenThon.Substring(0, 255);
                        }
                        if (!string.IsNullOrEmpty(lstHopDong.TenChuHo) && lstHopDong.TenChuHo.Length > 255)
                        {
                            lstHopDong.TenChuHo = lstHopDong.TenChuHo.Substring(0, 255);
                        }

                        #region Add Row

                        // Values are positional and must follow the column order of GetTable. ID
                        // and IdRef are 0, so every copied row is saved as new. Composite cells
                        // join names, e.g. TenHuyen "A" and TenTinh "B" give "A - B". Any empty
                        // part gives DBNull. A non-numeric GioiTinh makes int.Parse throw, which
                        // the outer catch shows and which leaves the grid unchanged. Rows without
                        // MapTK01 get a fresh GUID string.
                        table.Rows.Add(
                            0,// ID
                            0,// IdRef
                            lstHopDong.TenTinh,
                            (!string.IsNullOrEmpty(lstHopDong.TenHuyen) && !string.IsNullOrEmpty(lstHopDong.TenTinh)) ?
                                                                        lstHopDong.TenHuyen + " - " + lstHopDong.TenTinh : (object)DBNull.Value,
                                                                        (!string.IsNullOrEmpty(lstHopDong.TenXa) && !string.IsNullOrEmpty(lstHopDong.TenHuyen) && !string.IsNullOrEmpty(lstHopDong.TenTinh)) ?
                                                                         lstHopDong.TenXa + " - " + lstHopDong.TenHuyen + " - " + lstHopDong.TenTinh : (object)DBNull.Value,
                            lstHopDong.MaXa,
                            lstHopDong.MaThon,
                            lstHopDong.TenThon,
                            lstHopDong.MaHoGiaDinh,
                            lstHopDong.TenChuHo,
                            lstHopDong.SothutuHGD,
                            lstHopDong.SothutuNguoiThamGia,
                            lstHopDong.HoTen,
                            lstHopDong.SoDinhDanh,
                            lstHopDong.CCNS ? lstHopDong.NgaySinh.ConvertCCNSFixYear() : lstHopDong.NgaySinh.ConvertCultureVNFix(),
                            string.IsNullOrEmpty(lstHopDong.GioiTinh) ? DBNull.Value : (object)int.Parse(lstHopDong.GioiTinh),
                            lstHopDong.NgayThuTien.ConvertCultureVNFix(),
                            lstHopDong.SoThangDong,
                            lstHopDong.SoTienDong,
                            lstHopDong.MaTinhKCB,
                            (!string.IsNullOrEmpty(lstHopDong.MaBenhVienKCB) && !string.IsNullOrEmpty(lstHopDong.MaTinhKCB)) ?
                                    lstHopDong.MaBenhVienKCB + " - " + lstHopDong.MaTinhKCB : (object)DBNull.Value,
                                    lstHopDong.GhiChu,
                            lstHopDong.MucHuongBHYT,
                            lstHopDong.CCNS,
                            lstHopDong.MaVung,
                            lstHopDong.PhuongAn,
                            lstHopDong.MapTK01 == null ? Guid.NewGuid().ToString() : lstHopDong.MapTK01,
                            lstHopDong.CMT,
                            lstHopDong.QuocTich,
                            lstHopDong.Tinh_HK,
                            lstHopDong.Huyen_HK,
                            lstHopDong.Xa_HK,
                            lstHopDong.Tinh_KS,
                            lstHopDong.Huyen_KS,
                            lstHopDong.Xa_KS,
                            lstHopDong.DiaChi_LH,
                            lstHopDong.DiaChi_HK,
                            lstHopDong.Tinh_LH,
                            lstHopDong.Huyen_LH,
                            lstHopDong.Xa_LH,
                            lstHopDong.SoKCB,
                            lstHopDong.MaPB,
                            lstHopDong.TuThang.ConvertCultureVNFix(),
                            lstHopDong.DenThang.ConvertCultureVNFix(),
                            lstHopDong.DanToc,
                            lstHopDong.MaNV,
                            false
                            );
                        #endregion
                    }
                }
                else
                {
                    // No source rows means nothing to copy, so the existing grid is kept as is.
                    return;
                }
                // The grid's current table, read before it is replaced.
                DataTable t = (DataTable)this.uG_DK04_959.DataSource;
                // When khongXoa is true the existing rows are merged after the copied ones.
                // Otherwise each stored row (ID above 0) is queued in IdDelete, and all current
                // rows drop out of the grid when the new table is bound.
                if (khongXoa)
                    table.Merge(t);
                else
                {
                    foreach (DataRow r in t.Rows)
                    {
                        if ((int)r["ID"] > 0)
                            IdDelete.Add((int)r["ID"]);
                    }
                }
                this.uG_DK04_959.DataSource = table;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        public void ShowDialogSaoChep(string loai, int idref, kykekhai kyKeKhai)
        {
            FrmCopyData frm = new FrmCopyData(loai, idref, kyKeKhai);
            // The Closed handler is attached before the modal call so it runs when the dialog
            // closes; Dispose follows once ShowDialog returns.
            frm.Closed += frm_Closed;
            frm.ShowDialog();
            frm.Dispose();
        }

        public void loadlist(UltraGridRow rows)
        {
            // loadText ends up equal to the cell's string value; empty cells and cells already
            // containing " - " are skipped, so repeated calls do not append the parent twice.
            string loadText = (rows.Cells["MaXa"].Value).ToString() == String.Empty ? String.Empty : (rows.Cells["MaXa"].Value).ToString();
            if (loadText != "" && !(rows.Cells["MaXa"].Value).ToString().Contains(" - "))
            {
                // MaXa "01" with MaHuyen "02" becomes "01 - 02"; if either is DBNull the cell
                // becomes DBNull.
                rows.Cells["MaXa"].Value = rows.Cells["MaXa"].Value != DBNull.Value && rows.Cells["MaHuyen"].Value != DBNull.Value
                    ? (rows.Cells["MaXa"].Value).ToString() + " - " + (rows.Cells["MaHuyen"].Value).ToString()
                    : DBNull.Value;
            }
            loadText = (rows.Cells["MaThon"].Value).ToString() == String.Empty ? String.Empty : (rows.Cells["MaThon"].Value).ToString();
            if (loadText != "" && !(rows.Cells["MaThon"].Value).ToString().Contains(" - "))
            {
                // Uses MaXa after the step above, so MaThon "003" becomes "003 - 01 - 02". If MaXa
                // or MaHuyen is DBNull, MaThon is set to DBNull.
                rows.Cells["MaThon"].Value = rows.Cells["MaThon"].Value != DBNull.Value && rows.Cells["MaXa"].Value != DBNull.Value && rows.Cells["MaHuyen"].Value != DBNull.Value
                    ? (rows.Cells["MaThon"].Value).ToString() + " - " + (rows.Cells["MaXa"].Value).ToString()
                    : DBNull.Value;
            }
            loadText = (rows.Cells["MaBV"].Value).ToString() == String.Empty ? String.Empty : (rows.Cells["MaBV"].Value).ToString();
            if (loadText != "" && !(rows.Cells["MaBV"].Value).ToString().Contains(" - "))
            {
                // MaBV "BV1" with MaTinhKCB "79" becomes "BV1 - 79".
                rows.Cells["MaBV"].Value = rows.Cells["MaBV"].Value != DBNull.Value && rows.Cells["MaTinhKCB"].Value != DBNull.Value
                    ? (rows.Cells["MaBV"].Value).ToString() + " - " + (rows.Cells["MaTinhKCB"].Value).ToString()
                    : DBNull.Value;
            }
        }

        public void NapDuLIeu()
        {
            // The two branches differ only in the automatic SoTienHoTro calculation, which runs
            // only when hue or quangtri is set.
            if (hue || quangtri)
            {
                FrmReadExcel frm = new FrmReadExcel("DK04_959", "");
                if (frm.ShowDialog(GetTable().Columns, 2, new string[] { "ID" }) == DialogResult.OK)
                {
                    try
                    {
                        // Loads the Excel table into the grid; the negated AddNew flag tells
                        // NapDuLieu how to treat existing rows.
                        NapDuLieu(frm.Table, !frm.AddNew, uG_DK04_959, "ID");
                        foreach (UltraGridRow item in uG_DK04_959.Rows)
                        {
                            //tự động tính số tiền hỗ trợ đóng BHXH tự nguyện
                            if(!string.IsNullOrEmpty(item.Cells["SoTienDong"].Value.ToString()))
                            {
                                try
                                {
                                    // Support amount = SoTienDong × luongcb × 0.045 × (100 −
                                    // tylekduochotro) / 100. For example, 3 × 1000 × 0.045 × 70 ×
                                    // 0.01 = 94.5 when tylekduochotro is 30. A parse failure
                                    // clears this cell, and the rest of the row and later rows
                                    // are still processed.
                                    item.Cells["SoTienHoTro"].Value = int.Parse(item.Cells["SoTienDong"].Value.ToString()) * luongcb * 0.045 * (100 - tylekduochotro) * 0.01;
                                }
                                catch (Exception)
                                {
                                    // A failed calculation leaves the support cell empty instead
                                    // of stopping the import.
                                    item.Cells["SoTienHoTro"].Value = "";
                                }
                            }
                            
                            // Same 255-character cut that SaoChep applies to copied names.
                            if (!string.IsNullOrEmpty(item.Cells["ThonXom"].Text) && item.Cells["ThonXom"].Text.Length > 255)
                            {
                                item.Cells["ThonXom"].Value = item.Cells["ThonXom"].Text.Substring(0, 255);
                            }
                            if (!string.IsNullOrEmpty(item.Cells["ChuHo"].Text) && item.Cells["ChuHo"].Text.Length > 255)
                            {
                                item.Cells["ChuHo"].Value = item.Cells["ChuHo"].Text.Substring(0, 255);
                            }
                            // Rows without a MapTK01 link get a new GUID, so every imported row
                            // carries one.
                            if(item.Cells["MapTK01"].Value == null || ConvertProcess.StrIsNullOrEmpty(Convert.ToString(item.Cells["MapTK01"].Value)))
                            {
                                item.Cells["MapTK01"].Value = Guid.NewGuid();
                            }
                            // Normalizes the code cells to "code - parent" form after the other
                            // cell fixes in this loop.
                            loadlist(item);
                        }
                        // Row numbers are recalculated once, after all rows are fixed up.
                        CapNhatStt(uG_DK04_959);

                        DataTable table = uG_DK04_959.DataSource as DataTable;
                        if (table != null)
                        {
                            // Events are bound on the table before it is reassigned as the grid's
                            // data source.
                            BindingEvent(table);
                            this.uG_DK04_959.DataSource = table;
                        }
                    }
                    catch (Exception ex)
                    {
                        FormatProcess.ShowException(ex);
                    }
                }
            }
            else
            {
                FrmReadExcel frm = new FrmReadExcel("DK04_959", "");
                if (frm.ShowDialog(GetTable().Columns, 2, new string[] { "ID" }) == DialogResult.OK)
                {
                    try
                    {
                        NapDuLieu(frm.Table, !frm.AddNew, uG_DK04_959, "ID");
                        foreach (UltraGridRow item in uG_DK04_959.Rows)
                        {
                            if (!string.IsNullOrEmpty(item.Cells["ThonXom"].Text) && item.Cells["ThonXom"].Text.Length > 255)
                            {
                                item.Cells["ThonXom"].Value = item.Cells["ThonXom"].Text.Substring(0, 255);
                            }
                            if (!string.IsNullOrEmpty(item.Cells["ChuHo"].Text) && item.Cells["ChuHo"].Text.Length > 255)
                            {
                                item.Cells["ChuHo"].Value = item.Cells["ChuHo"].Text.Substring(0, 255);
                            }
                            if (item.Cells["MapTK01"].Value == null || ConvertProcess.StrIsNullOrEmpty(Convert.ToString(item.Cells["MapTK01"].Value)))
                            {
                                item.Cells["MapTK01"].Value = Guid.NewGuid();
                            }
                            loadlist(item);
                        }
                        CapNhatStt(uG_DK04_959);

                        DataTable table = uG_DK04_959.DataSource as DataTable;
                        if (table != null)
                        {
                            BindingEvent(table);
                            this.uG_DK04_959.DataSource = table;
                        }
                    }
                    catch (Exception ex)
                    {
                        FormatProcess.ShowException(ex);
                    }
                }
            }
        }

        public override void FocusElement()
        {
            // An empty grid has no cell to focus.
            if (uG_DK04_959.Rows.Count() <= 0) return;
            // Activates the third cell of the first row and opens it for editing.
            uG_DK04_959.Rows[0].Cells[2].Activate();
            uG_DK04_959.PerformAction(UltraGridAction.EnterEditMode);
        }

        #endregion

        #region Sự kiện
        private void GetDataPhuongAn()
        {
            try
            {
                IList<dm_phuongan_BHXHTN> phuongAn = _ns_phuonganService.Get_All();
                // A null result leaves the previous list in place; a service failure is shown and
                // also leaves the list unchanged.
                if (phuongAn != null)
                {
                    _lstPhuongAn = phuongAn.ToList();
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        private void AddValuePhuongAn()
        {
            UltraGridBand band = this.uG_DK04_959.DisplayLayout.Bands[0];
            // With no options loaded, the column keeps whatever value list it had.
            if (_lstPhuongAn != null && _lstPhuongAn.Count > 0)
            {
                Dictionary<string, ItemCombo> dicColumns = new Dictionary<string, ItemCombo>();
                ItemCombo itcPhuongAn = new ItemCombo();
                itcPhuongAn.Hidden = false;
                itcPhuongAn.Caption = "Phương án BHXH TN";
                // Keys are property names of dm_phuongan_BHXHTN; the combo stores ID and displays
                // Ten.
                dicColumns.Add("ID", itcPhuongAn);
                ItemCombo itcTen = new ItemCombo();
                itcTen.Hidden = false;
                itcTen.Caption = "Gói BHXH tự nguyện";
                dicColumns.Add("Ten", itcTen);
                UltraCombo comboPhuongAn = CaseClass.CreateComboValueList1<dm_phuongan_BHXHTN>(this, _lstPhuongAn, "ID", "Ten", dicColumns);
                // The column key comes from a property expression, so it follows the mapped
                // property name instead of a literal.
                band.Columns[_mapName.NameProperty(u => u.PhuongAn)].ValueList = comboPhuongAn;
                band.Columns[_mapName.NameProperty(u => u.PhuongAn)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
                // Suggest mode with Contains filtering matches typed text anywhere in a package
                // name, not only at its start.
                band.Columns[_mapName.NameProperty(u => u.PhuongAn)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            }
        }
        private void txtDoiTuongThamGia_ValueChanged(object sender, EventArgs e)
        {
            // After the warning the text is cut to 250 characters; the change this causes passes
            // the check, so the handler does not loop.
            if (txtDoiTuongThamGia.Text.Length > 250)
            {
                MessageBox.Show(MessageDialog.MESSAGE_FIX_LENGTH_250, MessageDialog.CAPTION_MESSAGE, MessageBoxButtons.OK);
                txtDoiTuongThamGia.Text = txtDoiTuongThamGia.Text.Substring(0, 250);
            }
        }
        #endregion

        private void btnLayDuLieu_HSNS_Click(object sender, EventArgs e)
        {
            // Runs only when a ChangeData handler is attached; it receives the grid and
            // DK04Change.
            if (ChangeData != null)
                ChangeData(uG_DK04_959, DK04Change);
        }

        private void uG_DK04_959_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            try
            {
                // Turns off the grid's own error dialog for invalid cell input, and the next line
                // makes the cell leave edit mode.
                e.RaiseErrorEvent = false;
                e.StayInEditMode = false;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
    }
}
