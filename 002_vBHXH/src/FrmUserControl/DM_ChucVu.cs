/*
 * Shows the positions catalogue in an editable grid that is filled from the position service and
 * written back to it as a whole. LoadDetail builds the table from the service and numbers it.
 * InsertRow and DeleteRow change only the grid, and DeleteRow queues the stored IDs of removed
 * rows in deleteList. saveObj then deletes the queued IDs, saves every remaining row and reloads,
 * which also empties the queue.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    /// <summary>
    /// The positions catalogue (ns_chucvu) as an editable grid, hosted by QLDM_ChucVu: F11/Insert add a row, Escape
    /// deletes the selected rows, saveObj refuses a row without a name, else writes every row and removes the deleted
    /// ones.
    /// </summary>
    public class DM_ChucVu : BaseGridNhanSu
    {
        /// <summary>
        /// Resolved through the IoC container in the constructor. Every load, delete and save goes
        /// through it.
        /// </summary>
        private readonly Ins_chucvuService _ns_chucvuSrv;
        private readonly UltraGrid ugDanhSach = new UltraGrid { Dock = DockStyle.Fill };
        /// <summary>
        /// IDs of stored rows removed from the grid since the last load. They are only deleted from
        /// the store by saveObj.
        /// </summary>
        private List<int> deleteList = new List<int>();

        public DM_ChucVu()
        {
            Controls.Add(ugDanhSach);
            // The handler names columns from GetTable, so renaming a column there requires the
            // same change here.
            ugDanhSach.InitializeLayout += (s, e) =>
            {
                var band = e.Layout.Bands[0];
                band.Columns["ID"].Hidden = true;
                band.Columns["STT"].CellActivation = Activation.NoEdit;
                band.Columns["Ma"].Header.Caption = "Mã chức vụ";
                band.Columns["Ten"].Header.Caption = "Chức vụ";
            };
            _ns_chucvuSrv = nhibernateHlp.IoC.Resolve<Ins_chucvuService>();
        }

        /// <summary>
        /// LoadDetail adds values by position, so the column order here must stay ID, STT, Ma, Ten.
        /// </summary>
        public override DataTable GetTable()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("ID", typeof(int));
            dt.Columns.Add("STT", typeof(int));
            dt.Columns.Add("Ma", typeof(string));
            dt.Columns.Add("Ten", typeof(string));
            return dt;
        }

        protected override void LoadDetail()
        {
            DataTable dt = GetTable();
            int i = 0;
            // A null result from Get_All counts as an empty list, so the grid is never left
            // unbound. STT is display-only and numbers rows from 1 in the order returned.
            foreach (var cv in _ns_chucvuSrv.Get_All() ?? new List<ns_chucvu>())
                dt.Rows.Add(cv.ID, ++i, cv.Ma, cv.Ten);
            ugDanhSach.DataSource = dt;
            // Resetting here keeps IDs queued before a reload from being deleted on a later save.
            deleteList = new List<int>();
        }

        protected override bool InsertRow()
        {
            var row = ugDanhSach.DisplayLayout.Bands[0].AddNew();
            // ID 0 marks a new row. DeleteRow skips queuing it, and SaveOrUpdate receives it with
            // ID 0.
            row.Cells["ID"].Value = 0;
            // The row count read after AddNew becomes STT, so with 3 rows already shown the new
            // row gets 4.
            row.Cells["STT"].Value = ugDanhSach.Rows.Count;
            row.Cells["Ten"].Activate();
            return true;
        }

        protected override bool DeleteRow()
        {
            // Selected rows take precedence. The active row is used only when nothing is selected.
            var rows = ugDanhSach.Selected.Rows.Count > 0 ? ugDanhSach.Selected.Rows.Cast<UltraGridRow>().ToList()
                : ugDanhSach.ActiveRow != null ? new List<UltraGridRow> { ugDanhSach.ActiveRow } : new List<UltraGridRow>();
            if (rows.Count == 0)
            {
                MessageBox.Show(MainResource.msgchondong);
                return false;
            }
            foreach (var row in rows)
            {
                int id = Convert.ToInt32(row.Cells["ID"].Value);
                if (id != 0)
                    deleteList.Add(id);
                row.Delete(false);
            }
            return true;
        }

        public bool saveObj()
        {
            try
            {
                // Commits the cell being edited, so the name check and the entity list see its
                // value.
                ugDanhSach.UpdateData();
                // One blank or whitespace-only name rejects the entire save, and nothing is
                // deleted or written.
                if (ugDanhSach.Rows.Any(r => string.IsNullOrWhiteSpace(Convert.ToString(r.Cells["Ten"].Value))))
                {
                    MessageBox.Show(MainResource.msgTruongBatBuocNhap);
                    return false;
                }
                // STT is not carried into the entities; only ID, Ma and Ten are saved.
                var list = ugDanhSach.Rows.Select(r => new ns_chucvu { ID = Convert.ToInt32(r.Cells["ID"].Value), Ma = Convert.ToString(r.Cells["Ma"].Value), Ten = Convert.ToString(r.Cells["Ten"].Value) })
                    .ToList();
                if (deleteList.Count > 0)
                    _ns_chucvuSrv.Delete(deleteList);
                if (list.Count > 0)
                    _ns_chucvuSrv.SaveOrUpdate(list);
                // Empties the cached position list held by CaseClass, and then reloads the grid
                // from the store.
                CaseClass.LstNsChucvu.Clear();
                LoadDetail();
                return true;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return false;
            }
        }
    }
}
