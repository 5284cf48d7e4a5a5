/*
 * Loads, saves, deletes, inserts, copies and imports the detail rows of an MS1_595 declaration
 * shown in the ugDanhSach grid, along with its member list of ThanhVien_595 records. LoadDetail
 * fills a DataTable from the _DTSrv entries for IdRef and reloads listThanhVien. SaveDetail turns
 * the grid rows back into entities and sends them, with the pending IdDelete ids, to _DTSrv, then
 * saves the members through thanhvienSrv with DanhSachTVDelete. DeleteRow and SaoChep queue ids of
 * already stored rows so the next save removes them. New and copied rows get Id 0 and a fresh key
 * in the ID_TK01 column, and members follow their row through a matching Id_TK01.
 */
using System;
using System.Collections.Generic;
using NHibernate;
using NHibernate.Criterion;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using System.Windows.Forms;
using System.Data;
using System.ServiceModel;
using nhibernateCor.IService;
using nhibernateCor.Domain;
using vBHXH.Utils;
using vBHXH.Frm;
using vBHXH.Base;
using System.Linq;

namespace vBHXH.FrmUserControl
{
    public partial class MS1_595 : FunctionControlHasGrid
    {
        protected override void LoadDetail()
        {
            // Both delete queues are reset on every load, so a reload after a save starts with
            // nothing pending.
            IdDelete = new List<int>();
            DanhSachTVDelete = new List<int>();
            DataTable nhanSu = GetTable();
            try
            {
                // Without an IdRef the method returns before binding, so the grid and member list
                // keep whatever they held.
                if (IdRef == null) return;
                IList<hs_MS1_595_dt> listnhanSu_DT = _DTSrv.GetAll_hs_MS1_595_dt_ByIDRef(int.Parse(IdRef));
                if (listnhanSu_DT.Count > 0)
                {
                    // The backup copy is taken only when entries exist; with none, listBackUp
                    // keeps its previous value.
                    listBackUp  = listnhanSu_DT.ToList();
                    foreach (hs_MS1_595_dt entity in listnhanSu_DT)
                    {
                        DataRow newRow = nhanSu.CreateRow(entity);
                        newRow["sel"] = false;
                        newRow[_mapName.NameProperty(x => x.Id)] = entity.Id;
                        newRow[sel] = false;
                        nhanSu.Rows.Add(newRow);
                    }
                }
                LocDuLieu();
                ugDanhSach.DataSource = nhanSu;
                // Members are read separately under the same IdRef, and SaveDetail writes this
                // list back.
                listThanhVien = thanhvienSrv.GetListByIdRef(int.Parse(IdRef));
                issaved = true;
            }
            catch (Exception ex)
            {
                Utils.FormatProcess.ShowException(ex);
            }
        }

        public void SaveTemporary()
        {
            // Clearing check makes SaveDetail report status 2 instead of 1, and SaveDetail sets it
            // back to true. The reload runs only after a successful save, so a failed save leaves
            // the edits in the grid.
            check = false;
            if (SaveDetail())
                LoadDetail();
        }
        protected override bool SaveDetail()
        {
            try
            {
                List<hs_MS1_595_dt> nhanSu_D = new List<hs_MS1_595_dt>();
                List<hs_MS1_595_dt> nhanSu = new List<hs_MS1_595_dt>();
                _tableNhanSu = (DataTable)ugDanhSach.DataSource;
                string errStr = "";
                // Rows for which ValidateError reports an error are left out of this save while
                // the other rows still go through.
                foreach (DataRow dr in _tableNhanSu.AsEnumerable().Where(dr => ValidateError(ugDanhSach, dr, ref errStr) == false))
                {
                    hs_MS1_595_dt item = DataTableProcess.CreateEntity<hs_MS1_595_dt>(dr, new PropertyDefault<hs_MS1_595_dt>().Add(x => x.IdRef, int.Parse(IdRef)), null, sel);
                    item.Id = ConvertProcess.ToInt(dr[_mapName.NameProperty(x => x.Id)]);
                    // For a row dated 15 March 1990, CCNS "Cả năm" stores "1990" and "Cả tháng"
                    // stores "3/1990", with no leading zero. Any other CCNS keeps the value
                    // CreateEntity produced, and a date that cannot be parsed aborts the whole
                    // save in the catch.
                    if (!ConvertProcess.IsNullOrEmpty(item.NgaySinh))
                    {
                        DateTime NgaySinh = DateTime.Parse(dr[_mapName.NameProperty(x => x.NgaySinh)].ToString());
                        if (item.CCNS == "Cả năm") item.NgaySinh = string.Format("{0}", NgaySinh.Year);
                        else if (item.CCNS == "Cả tháng") item.NgaySinh = string.Format("{0}/{1}", NgaySinh.Month, NgaySinh.Year);
                    }
                    // A stored row (Id > 0) is sent only when its sel cell is ticked, and a new
                    // row (Id <= 0) is always sent. New rows come first in the combined list.
                    if (item.Id > 0 && ConvertProcess.ToBool(dr[sel]))
                    {
                        nhanSu.Add(item);
                    }
                    else if (item.Id <= 0)
                    {
                        nhanSu_D.Add(item);
                    }
                }
                if (listID != null && listID.Count > 0)
                {
                    foreach (int id in listID)
                    {
                        thanhvienSrv.DeleteById(id);
                    }
                }
                if (nhanSu.Count > 0)
                    nhanSu_D.AddRange(nhanSu);
                // The list is never null here, so the call runs even when empty, which still
                // applies the deletions queued in IdDelete.
                if (nhanSu_D != null)
                    _DTSrv.AddUpdateDelete(nhanSu_D, IdDelete);
                if (listThanhVien.Count > 0)
                {
                    // Every member's IdRef is overwritten with the current one, so members copied
                    // from another declaration are saved under this declaration.
                    listTV = listThanhVien.Where(x => x.Loai == 2).ToList();
                    foreach (ThanhVien_595 tv in listThanhVien)
                    {
                        tv.IdRef = int.Parse(IdRef);
                    }
                }
                    

                // Members with DaPS set to true are left out. The member delete queue is cleared
                // afterwards so the same ids are not deleted again, while IdDelete is reset only
                // by LoadDetail.
                thanhvienSrv.AddUpdateDelete(listThanhVien.Where(x => x.DaPS != true), DanhSachTVDelete);
                DanhSachTVDelete = new List<int>();
                issaved = true;
                // The status is 1 for a normal save and 2 when it comes from SaveTemporary.
                _ikykekhaiService.UpdateByID(Convert.ToInt32(IdRef), (check) ? 1 : 2);
                check = true;
                return true;
            }
            catch (Exception e)
            {
                Utils.FormatProcess.ShowException(e);
                return false;
            }
        }
        protected override bool Delete()
        {
            var hsx = true;
            try
            {
                // Removes every detail entry under IdRef; members are not touched here.
                _DTSrv.DeleteByIdRef((int.Parse(IdRef)));
            }
            catch (Exception e)
            {
                Utils.FormatProcess.ShowException(e);
                hsx = false;
            }
            return hsx;
        }
        protected override bool DeleteRow()
        {
            try
            {
                // The active cell takes precedence, so only its row is deleted even when other
                // rows are selected. An empty id becomes 0 and is not queued, so an unsaved row
                // only leaves the grid.
                if (ugDanhSach.ActiveCell != null)
                {
                    string idstr = ugDanhSach.Rows[ugDanhSach.ActiveCell.Row.Index].Cells[IdName].Value.ToString();
                    int id = int.Parse(string.IsNullOrEmpty(idstr) ? "0" : idstr);
                    if (id > 0)
                        IdDelete.Add(id);
                    ugDanhSach.Rows[ugDanhSach.ActiveCell.Row.Index].Delete(false);
                    issaved = false;
                }
                else if (ugDanhSach.Selected.Rows.Count > 0)
                {
                    // The collected rows are selected again and deleted with false, which skips
                    // the confirmation prompt.
                    List<UltraGridRow> rows = new List<UltraGridRow>();
                    foreach (UltraGridRow row in ugDanhSach.Selected.Rows)
                    {
                        string idstr = row.Cells[IdName].Value.ToString();
                        int id = int.Parse(string.IsNullOrEmpty(idstr) ? "0" : idstr);
                        if (id > 0)
                            IdDelete.Add(id);
                        rows.Add(row);
                    }
                    ugDanhSach.Selected.Rows.Clear();
                    ugDanhSach.Selected.Rows.AddRange(rows.ToArray());
                    ugDanhSach.DeleteSelectedRows(false);
                    issaved = false;
                }
            }
            catch (Exception ex)
            {
                Utils.FormatProcess.ShowException(ex);
            }

            // Returns true even after an exception.
            return true;
        }


        protected override bool InsertRow()
        {
            UltraGridRow ultraGridRow;
            // The key is recorded in listkey so later keys do not repeat it. Id 0 marks the row as
            // new, so SaveDetail inserts it.
            string key = RanDomGuid(listkey);
            listkey.Add(key);
            ultraGridRow = ugDanhSach.DisplayLayout.Bands[0].AddNew();
            ultraGridRow.Cells[IdName].Value = 0;
            ultraGridRow.Cells["sel"].Value = false;
            ultraGridRow.Cells["ccns"].Value = "Cả tháng";
            ultraGridRow.Cells[_mapName.NameProperty(x => x.ID_TK01)].Value = key;
            Stt();
            return true;
        }
        /// <summary>
        /// Copies the detail rows and members of declaration IdRefSaoChep. With khongXoa the copies
        /// are appended to the current grid and member list. Otherwise the current rows and stored
        /// members are queued for deletion and replaced, unless the source has no rows, in which
        /// case nothing changes.
        /// </summary>
        private void SaoChep(int IdRef, int IdRefSaoChep, bool khongXoa)
        {
            try
            {
                DataTable dt = new DataTable();
                IList<hs_MS1_595_dt> listNhanSu = _DTSrv.GetAll_hs_MS1_595_dt_ByIDRef(IdRefSaoChep);
                List<ThanhVien_595> listTV = thanhvienSrv.GetListByIdRef(IdRefSaoChep);
                if (khongXoa)
                {
                    var  listTVCopy = thanhvienSrv.GetListByIdRef(IdRefSaoChep);
                    // Setting ID to 0 makes the copied members be inserted as new records on save.
                    listTVCopy.ForEach(x => { x.ID = 0; });
                    listThanhVien.AddRange(listTVCopy);
                    dt = (DataTable)ugDanhSach.DataSource;
                }  
                else
                {
                    if (listNhanSu == null || listNhanSu.Count == 0) return;
                    IdDelete.AddRange(ugDanhSach.Rows.Where(x => x.Cells[IdName].Value != null).Select(x =>
                        int.Parse(x.Cells[IdName].Value.ToString())));
                    foreach (ThanhVien_595 tv in listThanhVien)
                    {
                        if (tv.ID > 0)
                        {
                            // Only members already stored (ID > 0) need a delete; unsaved ones
                            // simply vanish when the list is replaced.
                            DanhSachTVDelete.Add(tv.ID);
                        }
                    }
                    listThanhVien = thanhvienSrv.GetListByIdRef(IdRefSaoChep);
                    listThanhVien.ForEach(x => { x.ID = 0;});
                    dt = GetTable();
                }
                   
                if (listNhanSu != null && listNhanSu.Count > 0)
                {
                    foreach (var item in listNhanSu)
                    {

                        DataRow newRow = dt.CreateRow(item);
                        key = RanDomGuid(listkey);
                        listkey.Add(key);
                        // Each copied row gets Id 0 and a new key. Members whose Id_TK01 equals
                        // the source row's old key receive the new key, so if source key A has two
                        // members, both move to the copied row.
                        newRow[IdName] = 0;
                        newRow["sel"] = false;
                        newRow[_mapName.NameProperty(x => x.ID_TK01)] = key;
                        dt.Rows.Add(newRow);
                        foreach (ThanhVien_595 tv in listThanhVien.Where(x => x.Id_TK01.ToString() == item.ID_TK01))
                        {
                            tv.ID = 0;
                            tv.Id_TK01 = key;
                        }
                    }
                    // The grid is rebound and marked unsaved only when rows were copied.
                    ugDanhSach.DataSource = dt;
                    issaved = false;
                }
                else
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                Utils.FormatProcess.ShowException(ex);
            }
        }
        public void ShowDialogSaoChep(string loai, int idref, kykekhai kyKeKhai)
        {
            using (FrmCopyData frm = new FrmCopyData(loai, idref, kyKeKhai))
            {
                // The handler is attached only while the dialog is open. Removing it with a new
                // delegate works because delegates to the same target and method compare equal.
                frm.Closed += new EventHandler(frm_Closed);
                frm.ShowDialog();
                frm.Closed -= new EventHandler(frm_Closed);
            }
        }

        /// <summary>
        /// Nạp dữ liệu
        /// </summary>
        public void NapDuLieu()
        {
            FrmReadExcel fnapdulieu = new FrmReadExcel("MS1_595");
            // The import template is the grid's columns plus the extra string and int columns
            // below, which the read form receives with IdName.
            DataTable _table1 = GetTable();
            _table1.Columns.Add("ho_ten", typeof(string));
            _table1.Columns.Add("ngay_thang_nam_sinh", typeof(string));
            _table1.Columns.Add("so_cmnd", typeof(string));
            _table1.Columns.Add("muc_dong", typeof(string));
            _table1.Columns.Add("phu_cap_tnvk", typeof(int));
            _table1.Columns.Add("ngay_nhap_ngu", typeof(string));
            _table1.Columns.Add("ngay_phuc_vien", typeof(string));
            _table1.Columns.Add("chuc_vu", typeof(string));
            _table1.Columns.Add("chuc_danh", typeof(string));
            _table1.Columns.Add("ly_do", typeof(string));
            _table1.Columns.Add("ghi_chu", typeof(string));
            _table1.Columns.Add("loai", typeof(int));
            _table1.Columns.Add("doi_tuong", typeof(int));
            using (fnapdulieu)
            if (fnapdulieu.ShowDialog(_table1.Columns, 5, new string[] { IdName }) == DialogResult.OK)
            {
                try
                {
                    // The inverse of AddNew is passed to the import, and the rows are renumbered
                    // afterwards.
                    NapDuLieuTK01(fnapdulieu.Table, !fnapdulieu.AddNew, ugDanhSach, IdName);
                    CapNhatStt(ugDanhSach);
                    issaved = false;
                }
                catch (Exception ex)
                {
                    Utils.FormatProcess.ShowException(ex);
                }
            }
        }
    }
}
