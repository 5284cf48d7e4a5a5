/*
 * Fills the detail grid with the records stored under the current reference id and offers a
 * save-then-reload action. LoadDetail clears validation highlights and the pending-delete list,
 * turns each stored record into a numbered table row, keeps a copy of the loaded records in
 * listBackUp, then binds the table to ugDanhSach and sets issaved. SaveTemporary calls SaveDetail
 * and reloads only when it returns true.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using nhibernateCor.Domain;
using vBHXH.Base;
using vBHXH.Utils;
using DataTable = System.Data.DataTable;

#endregion

namespace vBHXH.FrmUserControl
{
    public partial class D02TS_BSTT_595 : FunctionControlHasGrid
    {
        #region loadDetail

        /// <summary>
        /// Rebuilds the grid from storage, discarding unsaved edits; errors are shown to the user
        /// and not rethrown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void LoadDetail()
        {
            _validateHighlight.ClearHighlightLstControl();
            // A fresh list means ids queued for deletion before this load are not carried over.
            IdDelete = new List<int>();
            var table = GetTable();
            try
            {
                // Row number shown in the grid, counted from 1 in the service's return order, so
                // the third record gets 3.
                var stt1 = 1;
                // Leaving here skips binding, so the grid keeps its previous data source and
                // issaved is not set.
                if (IdRef == null) return;
                // A non-numeric IdRef makes int.Parse throw, which the catch below reports.
                var lstD02TSBs = _DTSrv.GetAllByIDRef(int.Parse(IdRef));
                if (lstD02TSBs.Count > 0)
                {
                    listBackUp = lstD02TSBs.ToList();
                    foreach (var item in lstD02TSBs)
                    {
                        // Values are positional and must follow the column order of the table from
                        // GetTable. District is kept only when its province is set, and commune
                        // only when both district and province are set, so MaXa_KS "X" with an
                        // empty MaHuyen_KS becomes DBNull.
                        table.Rows.Add(item.Id,
                                       stt1,
                                       item.HoTen,
                                       item.MaSoBHXH,
                                       item.ChucVu,
                                       (item.NgaySinh == string.Empty)
                                           ? DBNull.Value
                                           : (object)item.NgaySinh,
                                       item.CCNS,
                                       string.IsNullOrEmpty(item.GioiTinh)
                                           ? DBNull.Value
                                           : (object)int.Parse(item.GioiTinh),
                                       item.SDT,
                                       item.CMND,
                                       item.QuocGia,
                                       item.DanToc,
                                       item.MaTinh_KS,
                                       !item.MaHuyen_KS.IsNullOrEmpty() && !item.MaTinh_KS.IsNullOrEmpty()
                                           ? (object)item.MaHuyen_KS
                                           : DBNull.Value,
                                       !item.MaXa_KS.IsNullOrEmpty() && !item.MaHuyen_KS.IsNullOrEmpty() &&
                                       !item.MaTinh_KS.IsNullOrEmpty()
                                           ? (object)item.MaXa_KS
                                           : DBNull.Value,
                                       item.MaTinh_HS,
                                       !item.MaHuyen_HS.IsNullOrEmpty() && !item.MaTinh_HS.IsNullOrEmpty()
                                           ? (object)item.MaHuyen_HS
                                           : DBNull.Value,
                                       !item.MaXa_HS.IsNullOrEmpty() && !item.MaHuyen_HS.IsNullOrEmpty() &&
                                       !item.MaTinh_HS.IsNullOrEmpty()
                                           ? (object)item.MaXa_HS
                                           : DBNull.Value,
                                       item.DiaChi_HS,
                                       item.GhiChu
                                       );
                        stt1++;
                    }
                }
                LocDuLieu();

                // Binding happens only after all rows are added.
                ugDanhSach.DataSource = table;
                // The loaded data now matches what is stored.
                issaved = true;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        public void SaveTemporary()
        {
            check = false;
            // Reloading after the save refreshes the grid and the backup with the stored rows. It
            // runs only when SaveDetail succeeded, so a failed save keeps the unsaved edits.
            if (SaveDetail())
                LoadDetail();
        }
        #endregion
    }
}
