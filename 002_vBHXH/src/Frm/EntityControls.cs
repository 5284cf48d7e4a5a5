using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using vBHXH.Base;

namespace vBHXH.FrmUserControl
{
    /// <summary>
    /// Plain screen for a declaration form whose own screen is missing: the rows of its table for
    /// the period (IdRef) in a grid. Insert adds a row, F11 removes the active one, and saving writes
    /// the rows and the removals back through the form's service.
    /// </summary>
    public abstract class EntityGridControl<T> : FunctionControlHasGrid where T : class, new()
    {
        protected readonly UltraGrid uG_DuLieu = new UltraGrid();
        private BindingList<T> _rows = new BindingList<T>();
        private readonly List<T> _deleted = new List<T>();

        protected EntityGridControl()
        {
            Name = GetType().Name;
            uG_DuLieu.Dock = DockStyle.Fill;
            Controls.Add(uG_DuLieu);
        }

        protected abstract IEnumerable<T> LoadRows(int idRef);

        /// <summary>Writes rows (each with IdRef set) and deletes the removed ones.</summary>
        protected abstract bool SaveRows(int idRef, List<T> rows, List<T> deleted);

        protected override void LoadDetail()
        {
            _deleted.Clear();
            _rows = new BindingList<T>((LoadRows(int.Parse(IdRef)) ?? new List<T>()).ToList());
            uG_DuLieu.DataSource = _rows;
        }

        protected override bool SaveDetail()
        {
            uG_DuLieu.UpdateData();
            var ok = SaveRows(int.Parse(IdRef), _rows.ToList(), _deleted);
            if (ok) _deleted.Clear();
            return ok;
        }

        protected override bool InsertRow()
        {
            _rows.Add(new T());
            return true;
        }

        protected override bool DeleteRow()
        {
            var row = uG_DuLieu.ActiveRow?.ListObject as T;
            if (row == null) return false;
            _rows.Remove(row);
            _deleted.Add(row);
            return true;
        }

        protected override bool Delete()
        {
            _deleted.AddRange(_rows);
            _rows.Clear();
            return SaveDetail();
        }

        public override void FocusElement()
        {
            uG_DuLieu.Focus();
        }

        public void SaveTemporary()
        {
            SaveDetail();
            LoadDetail();
        }
    }

    /// <summary>
    /// Plain screen for a declaration form kept as one record per period: the record's fields in a
    /// property grid, loaded for IdRef and written back on save.
    /// </summary>
    public abstract class EntityFormControl<T> : FunctionControlHasGrid where T : class, new()
    {
        protected readonly PropertyGrid pG_ThongTin = new PropertyGrid();
        protected T Record;

        protected EntityFormControl()
        {
            Name = GetType().Name;
            pG_ThongTin.Dock = DockStyle.Fill;
            pG_ThongTin.ToolbarVisible = false;
            Controls.Add(pG_ThongTin);
        }

        /// <summary>The stored record of the period, or null.</summary>
        protected abstract T LoadRecord(int idRef);

        protected abstract void SaveRecord(int idRef, T record);

        protected abstract void DeleteRecord(T record);

        protected override void LoadMaster()
        {
            Record = LoadRecord(int.Parse(IdRef)) ?? new T();
            pG_ThongTin.SelectedObject = Record;
        }

        protected override bool SaveMaster()
        {
            SaveRecord(int.Parse(IdRef), Record);
            return true;
        }

        protected override bool Delete()
        {
            var stored = LoadRecord(int.Parse(IdRef));
            if (stored != null) DeleteRecord(stored);
            return true;
        }

        public override void FocusElement()
        {
            pG_ThongTin.Focus();
        }

        public void SaveTemporary()
        {
            SaveMaster();
            LoadMaster();
        }
    }
}
