/*
 * Handles the grid editing of this declaration control: adding and deleting rows, deleting the
 * whole saved declaration by its reference, and two ways of filling the DataTable bound to
 * ugDanhSach. One fill path copies the detail rows of another declaration chosen in FrmCopyData,
 * and the other imports staff records chosen in FrmLinkDataHSNS_BangKe. Both fill paths mark the
 * grid unsaved by clearing issaved once rows are added. A grid row with Id 0 is new, while a
 * positive Id means a stored record, and a copy that replaces the grid queues those Ids in
 * IdDelete. UpdateChucVu reads the same grid table and adds any position name that the position
 * catalogue lacks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    public partial class D02TS_BSTT_595 : FunctionControlHasGrid
    {
        /// <summary>
        /// Update chức vụ
        /// </summary>
        protected void UpdateChucVu()
        {
            //kiem tra danh muc chuc vu
            var chucVus = _chucvuSrv.GetAll().DistinctBy(x => x.Ten);
            // The catalogue is first made distinct by Ten, because ToDictionary throws on a
            // duplicate key.
            var dictChucVus = chucVus.ToDictionary(x => x.Ten);
            //update chuc vu
            var dt = (DataTable)ugDanhSach.DataSource;
            // Collects the non-null position text of every grid row, and the list may hold the
            // same name more than once.
            var lstChucVu = dt.AsEnumerable().Where(x => x[_mapName.NameProperty(x1 => x1.ChucVu)] != null && x[_mapName.NameProperty(x1 => x1.ChucVu)] != DBNull.Value).Select(x => x[_mapName.NameProperty(x1 => x1.ChucVu)].ToString()).ToList();
            // Except returns a distinct set, so a name used on several rows is added only once.
            // For example, with grid values [A, B, B] and catalogue {A}, only B gets added.
            foreach (var cv in lstChucVu.Except(dictChucVus.Keys).ToList())
            {

                var tmp = new nhibernateCor.Domain.ns_chucvu {Ten = cv};
                dictChucVus.Add(cv, tmp);

            }
            // Saves the entries whose ID is 0, which covers the entries created in the loop above.
            _chucvuSrv.Add(dictChucVus.Values.Where(x => x.ID == 0));
        }

        protected override bool Delete()
        {
            bool isDelete = true;
            try
            {
                
                // The int.Parse of IdRef is inside the try, so a reference that is not numeric is
                // reported in the same way as a failed delete.
                _DTSrv.DeleteByIdRef(int.Parse(IdRef));
            }
            catch (Exception ex)
            {
                // Errors are shown to the user and turned into a false result, not rethrown.
                FormatProcess.ShowException(ex, false, "");
                isDelete = false;
            }
            return isDelete;
        }

        protected override bool DeleteRow()
        {
            try
            {
                
                {
                    // The method returns true even when this call throws, because the exception is
                    // only shown.
                    DeleteRowGrid(ugDanhSach);
                }
                
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
            return true;
        }

        protected override bool InsertRow()
        {
            UltraGridRow addrow = ugDanhSach.DisplayLayout.Bands[0].AddNew();
            // Id 0 marks the row as not yet stored, which matches the Id > 0 test used in SaoChep.
            addrow.Cells["Id"].Value = 0;
            Stt();
            return true;
        }

        private void frm_Closed(object sender, EventArgs e)
        {
            try
            {
                FrmCopyData frm = (FrmCopyData)sender;
                if (frm.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    // Only an OK result triggers the copy. Cancelling the dialog leaves the grid
                    // unchanged.
                    if (!string.IsNullOrEmpty(frm.IdrefSaoChep.ToString()) && !string.IsNullOrEmpty(frm.khongXoa.ToString()))
                        SaoChep(frm.IdRef, frm.IdrefSaoChep, frm.khongXoa);
                }


            }
            catch (Exception ex)
            {

                FormatProcess.ShowException(ex, false, "");
            }

        }

        public void ShowDialogSaoChep(string loai, int idref, kykekhai kyKeKhai)
        {
            FrmCopyData frmCopy = new FrmCopyData(loai, idref, kyKeKhai);
            // The handler is attached before the modal ShowDialog, so it runs when the user closes
            // the dialog.
            frmCopy.Closed += frm_Closed;
            frmCopy.ShowDialog();
        }

        private void SaoChep(int IdRef, int IdRefSaoChep, bool khongXoa)
        {
            try
            {
                
                // GetTable supplies a fresh table, and the values below are added by position.
                // Their order must therefore match its columns, with the first two columns set to
                // 0.
                DataTable dt = GetTable();
               
                {
                    IList<hs_D02TS_595_BSTT_dt> dtChild = _DTSrv.GetAllByIDRef(IdRefSaoChep);
                    if (dtChild != null && dtChild.Count > 0)
                    {
                        foreach (var ns in dtChild)
                        {
                            // The copied rows get 0 in the leading columns, so they are saved as
                            // new records and are not tied to the source declaration.
                            dt.Rows.Add(new object[]
                                    {
                                        0,
                                        0,
                                        ns.HoTen,
                                        ns.MaSoBHXH,
                                        ns.ChucVu,
                                        ConvertProcess.ConvertCultureVNFix(ns.NgaySinh),
                                        ns.CCNS,
                                        ns.GioiTinh,
                                        ns.SDT,
                                        ns.CMND,
                                        ns.QuocGia,
                                        ns.DanToc,
                                        ns.MaTinh_KS,
                                        ns.MaHuyen_KS,
                                        ns.MaXa_KS,
                                        ns.MaTinh_HS,
                                        ns.MaHuyen_HS,
                                        ns.MaXa_HS,
                                        ns.DiaChi_HS,
                                        ns.GhiChu
                                    });
                        }
                    }
                    else
                    {
                        // If the source declaration has no detail rows, the method stops here and
                        // leaves both the grid and issaved as they were.
                        return;
                    }
                }
                DataTable olddt = (DataTable)ugDanhSach.DataSource;
                // Because the copied rows are added first, existing grid rows merged in with
                // khongXoa come after them.
                if (khongXoa)
                    dt.Merge(olddt);
                else
                {
                    // When existing rows are not kept, they are dropped from the grid. Only the
                    // ones already stored, with Id > 0, are queued in IdDelete.
                    foreach (DataRow row in olddt.Rows)
                    {
                        if ((int)row[_mapName.NameProperty(x => x.Id)] > 0)
                        {
                            IdDelete.Add((int)row[_mapName.NameProperty(x => x.Id)]);
                        }
                    }
                }
                // The grid is rebound to the new table and marked unsaved, so the copy is
                // persisted only on a later save.
                ugDanhSach.DataSource = dt;
                issaved = false;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        public override void FocusElement()
        {
            if (ugDanhSach.Rows.Count() > 0)
            {
                // The cell at index 2 of the first row gets focus and goes into edit mode. An
                // empty grid is left alone.
                ugDanhSach.Rows[0].Cells[2].Activate();
                ugDanhSach.PerformAction(UltraGridAction.EnterEditMode);
            }
        }

        private void LayDuLieu_HSNS(FrmLinkDataHSNS_BangKe frmLinkDataHSNS_BangKe)
        {
            try
            {
                // Nothing is imported unless the picker reports that it has data.
                if (frmLinkDataHSNS_BangKe.codulieu == true)
                {
                    var dsId = frmLinkDataHSNS_BangKe.listhsns;
                    if (dsId.Count > 0)
                    {
                        var row = 0;
                        DataTable dt = null;
                       
                        {
                            // New rows are appended straight into the table already bound to the
                            // grid, not into a copy.
                            dt = (DataTable)ugDanhSach.DataSource;
                                     foreach (var id in dsId)
                                     {
                                         if (id != null && !string.IsNullOrEmpty(id))
                                         {
                                             // Each selected code is looked up, and only the first
                                             // match is used, so duplicate matches add only one
                                             // row.
                                             var ls = _nsHosonhansuSrv.GetNVbyMa(id);
                                             if (ls != null)
                                             {
                                                 // ns is not declared in this method, so the current
                                                 // staff record is held in a member of the class.
                                                 ns = ls.ToList().FirstOrDefault();
                                                 if (ns != null)
                                                 {
                                                     // Only the mapped personal fields are filled in,
                                                     // while Id and GhiChu keep the defaults of the new
                                                     // row.
                                                     var r = dt.NewRow();
                                                     r[_mapName.NameProperty(x => x.HoTen)] = ns.HovaTen;
                                                     r[_mapName.NameProperty(x => x.MaSoBHXH)] = ns.MaSoBHXH;
                                                     r[_mapName.NameProperty(x => x.ChucVu)] = ns.ChucVuNew;
                                                     r[_mapName.NameProperty(x => x.NgaySinh)] = ns.NgaySinh;
                                                     r[_mapName.NameProperty(x => x.CCNS)] = ns.CCNS;
                                                     r[_mapName.NameProperty(x => x.SDT)] = ns.SoDienThoaiLH;
                                                     r[_mapName.NameProperty(x => x.CMND)] = ns.CMT;
                                                     r[_mapName.NameProperty(x => x.QuocGia)] = ns.QuocTich;
                                                     r[_mapName.NameProperty(x => x.DanToc)] = ns.DanToc;
                                                     r[_mapName.NameProperty(x => x.MaTinh_KS)] = ns.KhaiSinhTinhThanh;
                                                     r[_mapName.NameProperty(x => x.MaHuyen_KS)] = ns.KhaiSinhQuanHuyen;
                                                     r[_mapName.NameProperty(x => x.MaXa_KS)] = ns.KhaiSinhPhuongXa;
                                                     r[_mapName.NameProperty(x => x.MaTinh_HS)] = ns.DiaChiTinhThanh;
                                                     r[_mapName.NameProperty(x => x.MaHuyen_HS)] = ns.DiaChiQuanHuyen;
                                                     r[_mapName.NameProperty(x => x.MaXa_HS)] = ns.DiaChiPhuongXa;
                                                     r[_mapName.NameProperty(x => x.DiaChi_HS)] = ns.DiaChi;
                                                     r[_mapName.NameProperty(x => x.GioiTinh)] = ns.GioiTinh;
                                                     dt.Rows.Add(r);
                                                 }
                                             }
                                         }
                                         row++;
                                     }
                                     ugDanhSach.DataSource = dt;
                                     issaved = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {

                // A failure partway through keeps the rows already added, because they went
                // straight into the bound table.
                FormatProcess.ShowException(ex,false,"");
            }
        }
    }
}
