/*
 * Saves, deletes, inserts and removes rows of a grid-bound list of CapTheMau01_dt records, and
 * fills that list by copying data from another period. Grid deletions record the IDs of saved rows
 * in IdDelete. SaveDetail passes IdDelete to SaveOrDelete together with the new and checked rows
 * it builds from the grid's DataTable. InsertUltraGridRow adds a blank row below the active row in
 * the same CT01 group. SaoChep rebuilds TableNhanSu from the template rows of GetDSMau and copies
 * in the source period's detail rows. The issaved flag is cleared by every grid change here and
 * set after a save completes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using vBHXH.Base;
using vBHXH.Utils;
using vBHXH.Frm;
using Infragistics.Win;
using System.Data;
using Infragistics.Win.UltraWinMaskedEdit;

namespace vBHXH
{
    public partial class CapTheMau01 : FunctionControlHasGrid
    {
        /// <summary>
        /// Returns the result of SaveOrDelete, or false when any step throws; the exception is
        /// shown instead of propagating.
        /// </summary>
        protected override bool SaveDetail()
        {
            var ret = false;
            try
            {
                var allAdd = new List<CapTheMau01_dt>();
                var listUpdates = new List<CapTheMau01_dt>();
                var tb = ugDanhSach.DataSource as DataTable;
                var ikykekhaiService = IoC.Resolve<IkykekhaiService>();
                foreach (DataRow dataRow in tb.Rows)
                {
                    // Rows are skipped when CheckEnumMau01 rejects them or their HoTen cell is
                    // empty, so the fixed template rows never reach the database.
                    if (!CheckEnumMau01.IsColumnEdit(dataRow) || string.IsNullOrEmpty(dataRow[_mapName.NameProperty(m => m.HoTen)].ToString())) continue;
                    // IdRef is a string parsed to int on every row; a non-numeric value throws and
                    // aborts the whole save through the catch below.
                    var properties = new PropertyDefault<CapTheMau01_dt>() { { m => m.IdRef, int.Parse(IdRef) } };
                    var ins = new[] { null, _mapName.NameProperty(m => m.CT01), "CHECK" };
                    var oUpdatePakage01959 = DataTableProcess.CreateEntity<CapTheMau01_dt>(dataRow, properties, ins);

                    //Chuyển ngày sinh thành dạng string
                    DateTime ngaySinhParsed;
                    // NgaySinh is only reformatted when it is non-empty and parses as a date;
                    // otherwise it is saved as typed.
                    var ngaysinh = !oUpdatePakage01959.NgaySinh.StrIsNullOrEmpty() && DateTime.TryParse(oUpdatePakage01959.NgaySinh, out ngaySinhParsed) ? (DateTime?)ngaySinhParsed : null;
                    if (!ngaysinh.IsNullOrEmpty())
                    {
                        // CCNS picks the stored form, e.g. 15/03/1990 becomes "1990" for "1",
                        // "3/1990" for "0" (month not padded), and otherwise the first 10
                        // characters of the current culture's DateTime text.
                        if (oUpdatePakage01959.CCNS == "1") oUpdatePakage01959.NgaySinh = string.Format("{0}", ngaysinh.Value.Year);
                        else if(oUpdatePakage01959.CCNS=="0") oUpdatePakage01959.NgaySinh = string.Format("{0}/{1}", ngaysinh.Value.Month, ngaysinh.Value.Year);
                        else oUpdatePakage01959.NgaySinh = ngaysinh.ToString().Substring(0, 10);
                    }
                    //Chuẩn hóa dữ liệu
                    oUpdatePakage01959.HoTen = oUpdatePakage01959.HoTen == null ? "" : oUpdatePakage01959.HoTen.Trim();
                    // Null text fields become empty strings and surrounding spaces are removed
                    // before the length limits below are applied.
                    oUpdatePakage01959.SoDinhDanh = oUpdatePakage01959.SoDinhDanh == null ? "" : oUpdatePakage01959.SoDinhDanh.Trim();
                    oUpdatePakage01959.SoKCB = oUpdatePakage01959.SoKCB == null ? "" : oUpdatePakage01959.SoKCB.Trim();
                    oUpdatePakage01959.DiaChi_HK = oUpdatePakage01959.DiaChi_HK == null ? "" : oUpdatePakage01959.DiaChi_HK.Trim();
                    oUpdatePakage01959.DiaChi_LH = oUpdatePakage01959.DiaChi_LH == null ? "" : oUpdatePakage01959.DiaChi_LH.Trim();
                    oUpdatePakage01959.CMND = oUpdatePakage01959.CMND == null ? "" : oUpdatePakage01959.CMND.Trim();
                    oUpdatePakage01959.NoiDung = oUpdatePakage01959.NoiDung == null ? "" : oUpdatePakage01959.NoiDung.Trim();
                    oUpdatePakage01959.GhiChu = oUpdatePakage01959.GhiChu == null ? "" : oUpdatePakage01959.GhiChu.Trim();
                    // Each field is cut to a fixed length: HoTen 150, DiaChi_HK, DiaChi_LH and
                    // GhiChu 250, SoDinhDanh and CMND 50, SoKCB 100, NoiDung 500; a 160-character
                    // name keeps its first 150 characters.
                    if (oUpdatePakage01959.HoTen == null) oUpdatePakage01959.HoTen = "";
                    else oUpdatePakage01959.HoTen = oUpdatePakage01959.HoTen == null || oUpdatePakage01959.HoTen.Trim().Length <= 150 ? oUpdatePakage01959.HoTen.Trim() : oUpdatePakage01959.HoTen.Trim().Substring(0, 150);
                    if (oUpdatePakage01959.DiaChi_HK == null) oUpdatePakage01959.DiaChi_HK = "";
                    else oUpdatePakage01959.DiaChi_HK = oUpdatePakage01959.DiaChi_HK == null || oUpdatePakage01959.DiaChi_HK.Trim().Length <= 250 ? oUpdatePakage01959.DiaChi_HK.Trim() : oUpdatePakage01959.DiaChi_HK.Trim().Substring(0, 250);
                    if (oUpdatePakage01959.DiaChi_LH == null) oUpdatePakage01959.DiaChi_LH = "";
                    else oUpdatePakage01959.DiaChi_LH = oUpdatePakage01959.DiaChi_LH == null || oUpdatePakage01959.DiaChi_LH.Trim().Length <= 250 ? oUpdatePakage01959.DiaChi_LH.Trim() : oUpdatePakage01959.DiaChi_LH.Trim().Substring(0, 250);
                    if (oUpdatePakage01959.SoDinhDanh == null) oUpdatePakage01959.SoDinhDanh = "";
                    else oUpdatePakage01959.SoDinhDanh = oUpdatePakage01959.SoDinhDanh == null || oUpdatePakage01959.SoDinhDanh.Trim().Length <= 50 ? oUpdatePakage01959.SoDinhDanh.Trim() : oUpdatePakage01959.SoDinhDanh.Trim().Substring(0, 50);
                    if (oUpdatePakage01959.GhiChu == null) oUpdatePakage01959.GhiChu = "";
                    else oUpdatePakage01959.GhiChu = oUpdatePakage01959.GhiChu == null || oUpdatePakage01959.GhiChu.Trim().Length <= 250 ? oUpdatePakage01959.GhiChu.Trim() : oUpdatePakage01959.GhiChu.Trim().Substring(0, 250);
                    if (oUpdatePakage01959.SoKCB == null) oUpdatePakage01959.SoKCB = "";
                    else oUpdatePakage01959.SoKCB = oUpdatePakage01959.SoKCB == null || oUpdatePakage01959.SoKCB.Trim().Length <= 100 ? oUpdatePakage01959.SoKCB.Trim() : oUpdatePakage01959.SoKCB.Trim().Substring(0, 100);
                    if (oUpdatePakage01959.NoiDung == null) oUpdatePakage01959.NoiDung = "";
                    else oUpdatePakage01959.NoiDung = oUpdatePakage01959.NoiDung == null || oUpdatePakage01959.NoiDung.Trim().Length <= 500 ? oUpdatePakage01959.NoiDung.Trim() : oUpdatePakage01959.NoiDung.Trim().Substring(0, 500);
                    if (oUpdatePakage01959.CMND == null) oUpdatePakage01959.CMND = "";
                    else oUpdatePakage01959.CMND = oUpdatePakage01959.CMND == null || oUpdatePakage01959.CMND.Trim().Length <= 50 ? oUpdatePakage01959.CMND.Trim() : oUpdatePakage01959.CMND.Trim().Substring(0, 50);
                    // ID 0 marks a new row; a row that already has an ID is saved only when its
                    // CHECK cell is true, so unchanged saved rows are left out of the call.
                    if (!string.IsNullOrEmpty(oUpdatePakage01959.HoTen) && oUpdatePakage01959.ID == 0) allAdd.Add(oUpdatePakage01959);
                    else if (!string.IsNullOrEmpty(oUpdatePakage01959.HoTen) && (bool)(dataRow["CHECK"])) listUpdates.Add(oUpdatePakage01959);
                }
                // Inserts and updates go to SaveOrDelete as one list, which tells them apart by
                // ID.
                if (listUpdates.Count > 0)
                {
                    allAdd.AddRange(listUpdates);
                }
                if (allAdd.Count > 0)
                {
                    // These counts cover only the rows sent in this save, not every row in the
                    // grid, and stay untouched when nothing is sent.
                    txtNguoiKCT.Text = allAdd.Where(o => !string.IsNullOrEmpty(o.HoTen) && o.IsKCT == 1).Count().ToString();
                    txtNguoiOD.Text = allAdd.Where(o => !string.IsNullOrEmpty(o.HoTen) && o.IsOD == 1).Count().ToString();
                }
                // IdDelete holds the IDs queued by row deletions and copies; it is passed as is
                // and is not cleared here.
                ret = _icapthemau01_dt.SaveOrDelete(allAdd, IdDelete);

                // The first save of the control sets the period status to ChuaNhap and later saves
                // set ChuaIn, because check becomes true right after. This runs even when
                // SaveOrDelete returned false.
                ikykekhaiService.UpdateByID(Convert.ToInt32(IdRef), check ? TinhTrangEnum.ChuaIn : TinhTrangEnum.ChuaNhap);
                check = true;
                issaved = true;
            }
            catch (Exception ex)
            {
                // On failure ret keeps its initial false.
                ex.ShowException(false);
            }
            return ret;
        }

        /// <summary>
        /// Clears the header text boxes, then deletes all detail rows and then the master row for
        /// IdRef. Returns false if either delete throws, although the text boxes have already been
        /// cleared by then.
        /// </summary>
        protected override bool Delete()
        {
            var ret = true;
            try
            {
                txtDenThang.Text = "";
                txtSoNguoi.Text = "";
                txtLDNC.Text = "";
                txtTuNgay.Text = "";
                txtDenNgay.Text = "";
                _icapthemau01_dt.DeleteAll(int.Parse(IdRef));
                _icapthemau01_ms.DeleteAll(int.Parse(IdRef));
            }
            catch (Exception ex)
            {
                ex.ShowException(false);
                ret = false;
            }
            return ret;
        }
        /// <summary>
        /// Thêm mới
        /// </summary>
        /// <returns></returns>
        protected override bool InsertRow()
        {
            try
            {
                // Returns true even when the insert fails; after a success a Tab key press is sent
                // to the active window to move focus on.
                InsertUltraGridRow();
                SendKeys.Send("{TAB}");
                return true;
            }
            catch (Exception e)
            {
                e.ShowException(false);
                return true;
            }
        }

        public override bool KeyInsert()
        {
            try
            {
                // The Insert key path uses InsertRow, which already catches its own errors.
                return InsertRow();
            }
            catch (Exception ex)
            {
                ex.ShowException(false);
                return true;
            }
        }

        protected override bool DeleteRow()
        {
            try
            {
                // Returns true whether or not the deletion succeeded.
                DeleteUltraGridRow(ugDanhSach);
                return true;
            }
            catch (Exception e)
            {
                e.ShowException(false);
                return true;
            }
        }
        #region bổ xung
        /// <summary>
        /// frm_Closed is attached before the modal ShowDialog, so it runs when the copy dialog
        /// closes and before the using block disposes the form.
        /// </summary>
        public void ShowDialogSaoChep(string loai, int idref, kykekhai kykekhai)
        {
            using (var frm = new FrmCopyData(loai, idref, kykekhai))
            {
                frm.Closed += frm_Closed;
                frm.ShowDialog();
            }
        }
        /// <summary>
        /// Fills the form from the period idrefSaoChep. khongXoa keeps the rows that are already
        /// saved in the grid; otherwise their IDs are queued in IdDelete. Header fields come from
        /// that period's master record. When no master record exists, only four of them are cleared
        /// and the rest keep their values.
        /// </summary>
        private void SaoChep(int idrefSaoChep, bool khongXoa)
        {
            var item = _icapthemau01_ms.GetAllByIdRef(idrefSaoChep);
            if (item != null && item.ID > 0)
            {
                txtSoNguoi.Text = item.TongLD.ToString();
                txtDenThang.Text = item.QuanLyDenThang.ToString();
                txtLDNC.Text = item.TongDNC.ToString();
                txtTuNgay.Text = item.TuThang;
                txtDenNgay.Text = item.DenThang;
                txtNamCT.Text = item.NamCapThe;
                txtNamKCT.Text = item.NamKCT;
                txtNamOD.Text = item.NamOD;
                txtNguoiKCT.Text = item.NguoiKCT;
                txtNguoiOD.Text = item.NguoiOD;
            }
            else
            {
                txtSoNguoi.Text = "";
                txtLDNC.Text = "";
                txtTuNgay.Text = "";
                txtDenNgay.Text = "";
            }
            // A fresh table is built and filled in template order, so copied rows land under their
            // matching CT01 group.
            TableNhanSu = GetTable(); //Khởi tạo bảng danh sách nhân sự
            var lstAll = _icapthemau01_dt.GetAllByIdRef(idrefSaoChep);
            if (lstAll != null)
            {
                var dtv = (DataTable)(ugDanhSach.DataSource);

                // GetDSMau supplies the template rows; each STT is read as a Mau01959Enum to
                // decide whether its group takes user rows.
                var dshangs = _icapthemau01_dt.GetDSMau();
                if (dshangs != null && dshangs.Count > 0)
                {
                    var daGiuDong = false;
                    foreach (var dts in dshangs)
                    {
                        var dsTsEnum = (Mau01959Enum)(dts.STT);
                        if (CheckEnumMau01.IsColumnEdit(dsTsEnum))
                        {
                            // Template IDs are reset to 0 so they are inserted as new records for
                            // this period.
                            dts.ID = 0;
                            if (lstAll != null && lstAll.Count > 0 && lstAll.Where(o => o.CT01 == dts.CT01).ToList().Count > 0 && TableNhanSu.Rows.Count >= 1)
                            {
                                foreach (var ct in lstAll.Where(o => o.CT01 == dts.CT01).ToList())
                                {
                                    var dataRow = DataTableProcess.CreateRow<CapTheMau01_dt>(TableNhanSu, ct);
                                    // Copied rows get ID 0, so the next save inserts them under
                                    // the current IdRef instead of changing the source period.
                                    dataRow["ID"] = 0;
                                    TableNhanSu.Rows.Add(dataRow);
                                }
                            }
                            // When keeping, the grid's saved rows are appended once, after the
                            // first editable group that reaches this point; daGiuDong then filters
                            // them out for later groups. In this branch the template row itself is
                            // not added.
                            if (khongXoa && dtv.AsEnumerable().Any(r => r.Field<int>("ID") > 0) && TableNhanSu.Rows.Count >= 1)
                            {
                                foreach (DataRow dr in dtv.AsEnumerable().Where(o => !daGiuDong && o.Field<int>("ID") > 0).ToList())
                                {
                                    var newRow = TableNhanSu.NewRow();
                                    foreach (DataColumn column in newRow.Table.Columns)
                                    {
                                        newRow[column.ColumnName] = dr[column.ColumnName];
                                    }
                                    TableNhanSu.Rows.Add(newRow);
                                }
                                daGiuDong = true;
                            }
                            else
                            {
                                foreach (DataRow dr in dtv.AsEnumerable().Where(r => r.Field<int>("ID") > 0))
                                {
                                    // An ID is queued once for each editable group that reaches
                                    // this branch, so IdDelete can hold the same ID more than
                                    // once.
                                    if ((int)dr["ID"] > 0) IdDelete.Add((int)dr["ID"]);
                                }
                                TableNhanSu.Rows.Add(DataTableProcess.CreateRow<CapTheMau01_dt>(TableNhanSu, dts));
                            }
                        }
                        else
                        {
                            // Rows outside the editable groups are copied straight from the
                            // template with ID 0.
                            var dataRow = DataTableProcess.CreateRow<CapTheMau01_dt>(TableNhanSu, dts);
                            dataRow["ID"] = 0;
                            TableNhanSu.Rows.Add(dataRow);
                        }

                    }
                }
                // The grid is rebound to the rebuilt table and the form is marked unsaved.
                ugDanhSach.DataSource = TableNhanSu;
                Stt();
                issaved = false;
            }
            else
            {
                // A null detail list stops the copy after the header fields have already changed.
                ZMessageNotify.Ok(AlertResource.Warning_EmptyData, "Thông báo");
                return;
            }
            #region
            if (khongXoa)
            {
                var dt = (DataTable)(ugDanhSach.DataSource);
                TableNhanSu.Merge(dt);
            }
            else
            {
                var dt = (DataTable)(ugDanhSach.DataSource);
                foreach (DataRow dataRow in dt.Rows)
                {
                    if ((int)dataRow["ID"] > 0) IdDelete.Add((int)dataRow["ID"]);
                }
            }
            ugDanhSach.DataSource = TableNhanSu;
            // Each row gets its combo set up again after the grid is bound to TableNhanSu.
            foreach (var row in ugDanhSach.Rows)
            {
                createComboForRow(row);
            }
            #endregion
        }

        #endregion
        /// <summary>
        /// Deletes the active cell's row if its group is editable; otherwise deletes the selected
        /// rows that are editable. IDs of saved rows go to IdDelete so the next SaveDetail removes
        /// them. Deleting with false skips the grid's confirmation prompt.
        /// </summary>
        private void DeleteUltraGridRow(UltraGrid grid)
        {
            var indexremove = 0;
            if (grid.ActiveCell != null && CheckEnumMau01.IsColumnEdit(grid.Rows[grid.ActiveCell.Row.Index]))
            {
                var idstring = (grid.Rows[grid.ActiveCell.Row.Index].Cells["ID"].Value).ToString();
                // An empty ID cell counts as 0, which marks a row that was never saved, so nothing
                // is queued for it.
                var id = int.Parse(string.IsNullOrEmpty(idstring) ? "0" : idstring);
                if (id > 0) IdDelete.Add(id);
                indexremove = grid.ActiveCell.Row.Index;
                grid.Rows[grid.ActiveCell.Row.Index].Delete(false);
                issaved = false;
            }
            else
            {
                if (grid.Selected.Rows.Count > 0)
                {
                    var lst = new List<UltraGridRow>();
                    foreach (var row in grid.Selected.Rows)
                    {
                        if (CheckEnumMau01.IsColumnEdit(row))
                        {
                            var idstring = (row.Cells["ID"].Value).ToString();
                            var id = int.Parse(string.IsNullOrEmpty(idstring) ? "0" : idstring);
                            if (CheckEnumMau01.IsColumnEdit(row))
                            {
                                if (id > 0) IdDelete.Add(id);
                                lst.Add(row);
                            }
                        }
                    }
                    // The selection is replaced with only the editable rows, so DeleteSelectedRows
                    // cannot remove template rows.
                    grid.Selected.Rows.Clear();
                    grid.Selected.Rows.AddRange(lst.ToArray());
                    grid.DeleteSelectedRows(false);
                    issaved = false;
                }
            }
        }
        /// <summary>
        /// Runs only when the active row is in an editable group; otherwise it returns without
        /// change.
        /// </summary>
        private void InsertUltraGridRow()
        {
            if (ugDanhSach.ActiveRow == null || !CheckEnumMau01.IsColumnEdit(ugDanhSach.ActiveRow)) return;
            var indexactive = ugDanhSach.ActiveRow != null ? ugDanhSach.ActiveRow.Index : ugDanhSach.ActiveCell != null ? ugDanhSach.ActiveCell.Row.Index : -1;
            if (indexactive == -1) return;
            TableNhanSu = (DataTable)(ugDanhSach.DataSource);
            var dataRow = TableNhanSu.NewRow();
            // The new row copies CT01 from the active row, so it joins the same group.
            dataRow["CT01"] = ugDanhSach.Rows[indexactive].Cells["CT01"].Value;
            // The grid index is used as the table position, e.g. active index 4 inserts at 5. The
            // two line up only while the grid shows rows in table order.
            TableNhanSu.Rows.InsertAt(dataRow, indexactive + 1);
            ugDanhSach.DataSource = TableNhanSu;
            ugDanhSach.UpdateData();
            ugDanhSach.Update();//Cập nhập Refresh lại danh sách
            AddValueListNhanSu();
            Stt();
            // The CT01 cell activated next replaces HoTen as the active cell, and that cell is the
            // one put into edit mode.
            ugDanhSach.ActiveCell = ugDanhSach.Rows[indexactive + 1].Cells["HoTen"];
            ugDanhSach.Rows[indexactive+1].Cells["CT01"].Activate();
            ugDanhSach.PerformAction(UltraGridAction.EnterEditMode);
        }
    }
}
