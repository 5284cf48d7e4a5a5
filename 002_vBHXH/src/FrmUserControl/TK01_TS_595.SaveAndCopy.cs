/*
 * Handles saving and editing of the declaration grid for this partial form. SaveDetail turns the
 * grid's DataTable rows into hs_TK01TS_595_dt entities and sends them, with the Ids queued in
 * IdDelete, to _hstk01Service. It then saves the ThanhVien_595 household members tied to those
 * rows by ID_TK01. DeleteRow, and SaoChep in replace mode, fill IdDelete so that removed or
 * replaced saved rows are deleted on the next save. SaoChep copies another period's rows and
 * members under fresh ID_TK01 keys drawn from listkey, and Delete removes the whole period's data
 * by IdRef.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using nhibernateCor.IService;
using nhibernateCor.Domain;
using Infragistics.Win.UltraWinGrid;
using vBHXH.Base;
using vBHXH.Utils;
using Infragistics.Win.UltraWinEditors;

namespace vBHXH.FrmUserControl
{
    public partial class TK01_TS_595 : FunctionControlHasGrid
    {
        public void SaveTemporary()
        {
            // SaveDetail passes 2 to UpdateByID while check is false and 1 while it is true, then
            // sets check back to true on success. A temporary save therefore always reports 2.
            check = false;
            // The reload runs only when SaveDetail succeeded, so unsaved grid edits stay; a failed
            // save has shown its error.
            if (SaveDetail())
                LoadDetail();
        }

        /// <summary>
        /// Lưu thông tin chi tiết
        /// </summary>
        protected override bool SaveDetail()
        {
            // listTrung holds saved rows flagged Trung. listkhongtrung holds new rows (Id 0 or
            // below) and later takes in listTrung, becoming the full batch to write.
            List<hs_TK01TS_595_dt> listTrung = new List<hs_TK01TS_595_dt>();
            List<hs_TK01TS_595_dt> listkhongtrung = new List<hs_TK01TS_595_dt>();
            _tableNhanSu = (DataTable)ugDanhSach.DataSource;

            try
            {
                // Rows deleted in the grid are skipped here; their saved Ids reach the service
                // through IdDelete instead.
                foreach (var x in _tableNhanSu.AsEnumerable().Where(p => p.RowState != DataRowState.Deleted))
                {
                    PropertyDefault<hs_TK01TS_595_dt> mapName = new PropertyDefault<hs_TK01TS_595_dt>();
                    // Every entity gets this period's IdRef. A non-numeric IdRef throws, which the
                    // catch turns into a shown error and false.
                    mapName.Add(o => o.IdRef, int.Parse(IdRef));

                    hs_TK01TS_595_dt item = DataTableProcess.CreateEntity<hs_TK01TS_595_dt>(x, mapName, new string[] { null, "Trung" });
                    // NgaySinh is reformatted according to its CCNS value, read as an int, before
                    // CCNS itself is defaulted below.
                    item.NgaySinh = ConvertProcess.ToStringByCCNS(item.NgaySinh, ConvertProcess.ToInt(item.CCNS));
                    // The grid holds Ma_BV as the hospital list does (code_name, as LoadDetail and
                    // SaoChep write it), so a non-empty value goes through GetValue rather than
                    // being stored as is.
                    item.Ma_BV = ConvertProcess.IsNullOrEmpty(item.Ma_BV) ? "" : item.Ma_BV.GetValue();
                    // These text fields are stored as empty strings rather than null.
                    item.CCNS = item.CCNS ?? "";
                    item.GioiTinh = item.GioiTinh ?? "";
                    item.QuocTich = item.QuocTich ?? "";
                    item.DanToc = item.DanToc ?? "";
                    item.MaTinh_KS = item.MaTinh_KS ?? "";
                    item.MaHuyen_KS = item.MaHuyen_KS ?? "";
                    item.MaXa_KS = item.MaXa_KS ?? "";
                    item.MaTinh_NN = item.MaTinh_NN ?? "";
                    item.MaHuyen_NN = item.MaHuyen_NN ?? "";
                    item.MaXa_NN = item.MaXa_NN ?? "";
                    // A row that already has an Id is sent only when its Trung flag is true; a
                    // saved row with Trung false is left out. A DBNull Trung makes this cast
                    // throw, and the catch shows the error and returns false.
                    if (item.Id > 0 && (bool)x["Trung"] == true)
                    {
                        listTrung.Add(item);
                    }
                    else if (item.Id <= 0)
                        listkhongtrung.Add(item);

                }
                // Members listed in listID are deleted one by one before the row batch is written.
                if (listID != null && listID.Count > 0)
                {
                    foreach (var x in listID)
                    {
                        this.thanhvienSrv.DeleteById(x);
                    }
                }
                // The merge must come before the member save, whose filter keeps only members
                // whose Id_TK01 matches a row in this merged list.
                if (listTrung != null)
                    listkhongtrung.AddRange(listTrung);
                // The batch goes together with IdDelete, the saved Ids queued by DeleteRow and
                // SaoChep.
                if (listkhongtrung != null)
                    _hstk01Service.AddUpdateDelete(listkhongtrung, this.IdDelete);
                // Members not yet tied to a period (IdRef null or 0) are stamped with this
                // period's IdRef before saving.
                if (listThanhVien != null)
                    foreach (var x in listThanhVien.Where(p => p.IdRef == null || p.IdRef == 0))
                        x.IdRef = int.Parse(IdRef);
                // Only this form's rows' members: the period's list also holds D05-TS's, which that form saves.
                thanhvienSrv.AddUpdateDelete(listThanhVien.Where(m => listkhongtrung.Any(r => r.ID_TK01 == m.Id_TK01)), DanhSachTVDelete);
                _iKykekhaiService.UpdateByID(Convert.ToInt32(IdRef), check == true ? 1 : 2);
                check = true;
                // issaved marks the grid as matching the stored data; the editing methods below
                // clear it.
                issaved = true;
                return true;
            }
            catch (Exception ex)
            {
                ex.ShowException();
                return false;
            }
        }

        /// <summary>
        /// Xóa thông tin chi tiết
        /// </summary>
        protected override bool Delete()
        {
            bool ret = true;
            try
            {
                // Removes every declaration row and every household member stored under this
                // period's IdRef, then empties the pending member-deletion list. Any failure is
                // shown and reported as false.
                _hstk01Service.DeleteByIdRef(int.Parse(IdRef));
                _thanhvienSrv.DeleteAll(int.Parse(IdRef));
                this.DanhSachTVDelete = new List<int>();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex,false," ");
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Xóa dòng
        /// </summary>
        protected override bool DeleteRow()
        {
            try
            {
                // The active cell's row takes precedence over a multi-row selection; with neither,
                // nothing is deleted.
                if (this.ugDanhSach.ActiveCell != null)
                {
                    string id = this.ugDanhSach.Rows[this.ugDanhSach.ActiveCell.Row.Index].Cells[_mapName.NameProperty(x => x.Id)].Value.ToString();
                    // An empty Id cell counts as 0, so only rows already saved are queued. For
                    // example, Id "" is skipped while Id "15" is queued.
                    int idValue = int.Parse(string.IsNullOrEmpty(id) ? "0" : id);
                    if (idValue > 0)
                        this.IdDelete.Add(idValue);
                    // The row's household members go with it.
                    XoaThanhVienCuaDong(this.ugDanhSach.Rows[this.ugDanhSach.ActiveCell.Row.Index]);
                    // Delete(false) removes the row without the grid's confirmation prompt.
                    this.ugDanhSach.Rows[this.ugDanhSach.ActiveCell.Row.Index].Delete(false);
                    issaved = false;

                }
                else if (this.ugDanhSach.Selected.Rows.Count > 0)
                {
                    List<UltraGridRow> listRow = new List<UltraGridRow>();
                    foreach (UltraGridRow row in this.ugDanhSach.Selected.Rows)
                    {
                        string id = row.Cells[_mapName.NameProperty(x => x.Id)].Value.ToString();
                        int idValue = int.Parse(string.IsNullOrEmpty(id) ? "0" : id);
                        if (idValue > 0)
                            this.IdDelete.Add(idValue);
                        XoaThanhVienCuaDong(row);
                        listRow.Add(row);
                    }
                    // The selection is rebuilt from the collected rows, so DeleteSelectedRows
                    // removes the rows processed above, again without a prompt.
                    this.ugDanhSach.Selected.Rows.Clear();
                    this.ugDanhSach.Selected.Rows.AddRange(listRow.ToArray());
                    this.ugDanhSach.DeleteSelectedRows(false);
                    issaved = false;
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex,false," ");
            }

            // True is returned even when an exception was shown.
            return true;
        }

        /// <summary>
        /// Thêm mới 1 dòng
        /// </summary>
        protected override bool InsertRow()
        {
            UltraGridRow row = ugDanhSach.DisplayLayout.Bands[0].AddNew();
            // Id 0 makes SaveDetail treat the row as new. GioiTinh and CCNS start with defaults,
            // and Stt renumbers the rows.
            row.Cells[_mapName.NameProperty(x => x.Id)].Value = 0;
            row.Cells["GioiTinh"].Value = "Nam";
            row.Cells["CCNS"].Value = "CD";
            Stt();
            return true;
        }

        /// <summary>
        /// Copies the rows and household members of period IdRefSaoChep into the grid for period
        /// IdRef, without saving. With khongXoa true they are appended to the current table and
        /// member list. Otherwise, if the source has rows, the table is rebuilt empty, every saved
        /// row's Id is queued in IdDelete, and the member list is replaced by the source's.
        /// </summary>
        private void SaoChep(int IdRef, int IdRefSaoChep, bool khongXoa)
        {
            RowDataRow rdr = new RowDataRow();
            rdr.IdRef = IdRef;
            try
            {
                // When the source has no rows, no row is added. In replace mode that leaves the
                // grid and member list untouched.
                IList<hs_TK01TS_595_dt> IETangList = _hstk01Service.GetAll_hs_TK01TS_595_dt_ByIDRef(IdRefSaoChep);
                if (khongXoa == true)
                {
                    _tableNhanSu = (DataTable)ugDanhSach.DataSource;
                    List<ThanhVien_595> listSaoChep = _thanhvienSrv.GetListByIdRef(IdRefSaoChep);
                    listSaoChep.ForEach(rdr.AttachAppendedMember);
                    listThanhVien.AddRange(listSaoChep);
                }
                else if (IETangList != null && IETangList.Count > 0)
                {
                    _tableNhanSu = GetTable();
                    foreach (UltraGridRow row in ugDanhSach.Rows)
                    {
                        string id = row.Cells[_mapName.NameProperty(x => x.Id)].Value.ToString();
                        int idValue = int.Parse(string.IsNullOrEmpty(id) ? "0" : id);
                        if (idValue > 0)
                            this.IdDelete.Add(idValue);
                    }
                    listThanhVien = _thanhvienSrv.GetListByIdRef(IdRefSaoChep);
                    listThanhVien.ForEach(rdr.AttachReplacingMember);
                }
                if (IETangList != null && IETangList.Count > 0)
                {
                    int stt = 1;
                    foreach (hs_TK01TS_595_dt item in IETangList)
                    {
                        RowData rd = new RowData();
                        rd.item = item;
                        // Each copied row gets a key not already in listkey and records it there,
                        // so later copies cannot reuse it. That key becomes the row's ID_TK01.
                        key = RanDomGuid(listkey);
                        listkey.Add(key);
                        DataRow dtR = DataTableProcess.CreateRow<hs_TK01TS_595_dt>(_tableNhanSu, item);
                        
                        // Ma_BV is written as code_name, the form SaveDetail reads back, only when
                        // both the province and hospital codes exist. Otherwise the value from
                        // CreateRow stays.
                        if(!ConvertProcess.IsNullOrEmpty(rd.item.MaTinh_BV) && !ConvertProcess.IsNullOrEmpty(rd.item.Ma_BV))
                        dtR[_mapName.NameProperty(o => o.Ma_BV)] = rd.item.Ma_BV + "_" + vBHXH.Base.CaseClass.GetTenBenhVienTheoDM(rd.item.Ma_BV, rd.item.MaTinh_BV);
                        // Id 0 makes the copied row new on save, and Stt numbers the copied rows
                        // from 1.
                        dtR[_mapName.NameProperty(o => o.Id)] = 0;
                        dtR[_mapName.NameProperty(o => o.ID_TK01)] = key;
                        dtR["Stt"] = stt;
                        _tableNhanSu.Rows.Add(dtR);
                        stt++;

                        // Members still carrying the source row's ID_TK01 move onto the new key
                        // with ID 0 and this period's IdRef, so SaveDetail's filter inserts them
                        // with the copied row. For example, source key A becomes key B, and its
                        // members with Id_TK01 A now hold B.
                        foreach (var x in listThanhVien.Where(p => p.Id_TK01 == rd.item.ID_TK01))
                        {
                            x.ID = 0;
                            x.Id_TK01 = key;
                            x.IdRef = rdr.IdRef;
                        }
                        

                    }
                    // Rebinding shows the rebuilt or extended table in the grid.
                    ugDanhSach.DataSource = _tableNhanSu;
                    issaved = false;
                }
                else
                    return;
            }
            catch (Exception ex)
            {
                // Errors are shown, not rethrown, so the caller continues normally.
                FormatProcess.ShowException(ex,false," ");
            }
        }//end sao chep

        /// <summary>
        /// Dialog Sao chép
        /// </summary>
        /// <param name="loai">Loại form</param>
        /// <param name="idref">id phôi</param>
        public void ShowDialogSaoChep(string loai, int idref, kykekhai kyKeKhai)
        {
            Frm.FrmCopyData f = new Frm.FrmCopyData(loai, idref, kyKeKhai);
            // frm_Closed is attached before the modal ShowDialog, so it runs when the dialog
            // closes and before Dispose releases the form.
            f.Closed += new EventHandler(frm_Closed);
            f.ShowDialog();
            f.Dispose();
        }
        /// <summary>
        /// Hàm nhập dữ liệu từ excel vào
        /// </summary>
        public void NapDuLieu()
        {
            Frm.FrmReadExcel f = new Frm.FrmReadExcel("Nhập dữ liệu từ excel", "Vui lòng chọn file excel");
            DataTable tableFake = GetTable();
            // Text columns named as in the Excel sheet, added to the grid's own columns (which
            // already hold HoTen, NgaySinh, QuocTich and DanToc) so imported values can be matched by name.
            tableFake.Columns.Add("Phong", typeof(string));
            tableFake.Columns.Add("SoTK", typeof(string));
            tableFake.Columns.Add("TenTinhKS", typeof(string));
            tableFake.Columns.Add("TenHuyenKS", typeof(string));
            tableFake.Columns.Add("TenXaKS", typeof(string));
            tableFake.Columns.Add("SoCMND", typeof(string));
            tableFake.Columns.Add("TenXa_NN", typeof(string));
            tableFake.Columns.Add("TenHuyen_NN", typeof(string));
            tableFake.Columns.Add("TenTinh_NN", typeof(string));
            tableFake.Columns.Add("TienLuong", typeof(string));
            tableFake.Columns.Add("Tencosokcb", typeof(string));
            // The members' columns that NapDuLieuTK01's GetThanhVien_595 reads.
            foreach (string tv in CotThanhVien_595)
                tableFake.Columns.Add(tv, typeof(string));
            // The extended columns are offered to the Excel reader with the Id column in its
            // string array. On OK, the read table goes to NapDuLieuTK01 with the negation of
            // AddNew as its flag.
            if (f.ShowDialog(tableFake.Columns, 5, new string[] { _mapName.NameProperty(x => x.Id) }) == DialogResult.OK)
            {
                try
                {
                    NapDuLieuTK01(f.Table, !f.AddNew, this.ugDanhSach, _mapName.NameProperty(x => x.Id));
                    // Stt is renumbered after the import. An import error is shown and leaves
                    // issaved as it was.
                    CapNhatStt(ugDanhSach);
                    issaved = false;
                }
                catch (Exception ex)
                {
                    FormatProcess.ShowException(ex,false," ");
                }
            }
        }
    }
}
