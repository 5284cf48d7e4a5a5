/*
 * A detail editor that shows the active row of a parent grid in one of three child grids keyed by
 * grid name, lets it be edited, and hands the edited values back. LoadDataFromGrid must come
 * first: it registers the parent grid, and on a child grid's first use copies the parent's layout
 * and table. It then loads only the parent's active row and shows that child grid alone. SaveData
 * reads the row from the shown grid into SavedData, and ValidateData checks the same grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateHlp;
using qualaza;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl.QD_166_2019
{
    public partial class M01HSB166_Detail : FunctionControlHasGrid
    {
        PropertyDefault<hs_M01_HSB_166_dt> _mapName;

        readonly ValidateHighlight _validatehl;
        List<dm_NganHang> dmNganHang;
        List<dm_NhomHuongC2> dmNhomHuong;

        private M01_HSB_166 M01_HSB_166;

        /// <summary>
        /// Maps a grid name to the latest parent grid passed to LoadDataFromGrid; a repeated name
        /// replaces the entry rather than adding a duplicate key.
        /// </summary>
        private Dictionary<string, UltraGrid> _parrentGrid;
        private Dictionary<string, UltraGrid> _childGrid;

        private IContainer components = null;
        private UltraLabel ultraLabel1;
        private Panel panel1;
        private UltraGrid ugDanhSachOmDau;
        private Panel panel2;
        private UltraGrid ugDanhSachDuongSuc;
        private UltraGrid ugDanhSachThaiSan;

        public object[] SavedData { get; internal set; }
        private UltraGrid ActiveGrid
        {
            // Returns the child grid last made visible by HideGrid.
            get { return _childGrid.FirstOrDefault(p => p.Key == _activeGridName).Value; }
        }

        private string _activeGridName;
        private bool issave;
        public M01HSB166_Detail()
        {
            _mapName = new PropertyDefault<hs_M01_HSB_166_dt>();
            issave = true;
            InitializeComponent();

            // The HoTen, SoBHXH and MaNhomHuong columns are registered as required input in the
            // inherited InputValidate map.
            InputValidate = new Dictionary<string, InputType>
                                {
                                    {_mapName.NameProperty(x => x.HoTen), InputType.RequireInput},
                                    {_mapName.NameProperty(x => x.SoBHXH), InputType.RequireInput},
                                    {_mapName.NameProperty(x => x.MaNhomHuong), InputType.RequireInput}

                                };

            _parrentGrid = new Dictionary<string, UltraGrid>();
            _childGrid = new Dictionary<string, UltraGrid>();
            // Keys are the designer names, and LoadDataFromGrid looks children up by the parent
            // grid's name, so each parent grid must carry one of these names.
            _childGrid.Add(ugDanhSachOmDau.Name, ugDanhSachOmDau);
            _childGrid.Add(ugDanhSachDuongSuc.Name, ugDanhSachDuongSuc);
            _childGrid.Add(ugDanhSachThaiSan.Name, ugDanhSachThaiSan);
            foreach (var item in _childGrid)
            {
                item.Value.AfterCellActivate += UgDanhSach_AfterCellActivate;
                item.Value.InitializeLayout +=ugDanhSach_InitializeLayout;
                item.Value.CellChange += UgDanhSach_CellChange;
                item.Value.AfterCellUpdate += UgDanhSach_AfterCellUpdate;
            }          
        }

        public void LoadDataFromGrid(UltraGrid ugData)
        {
            if (!_parrentGrid.ContainsKey(ugData.Name))
            {
                _parrentGrid.Add(ugData.Name, ugData);
            }
            else
            {
                _parrentGrid[ugData.Name] = ugData;
            }
            // Throws KeyNotFoundException when no child grid has the parent grid's name.
            var ugChild = _childGrid[ugData.Name];
            // A null DataSource marks a child grid's first use, so layout and schema are copied
            // only once. Copy() gives the child its own table, so edits here do not touch the
            // parent's rows.
            if (ugChild.DataSource == null)
            {
                ugChild.DisplayLayout.CopyFrom(ugData.DisplayLayout.Clone(PropertyCategories.All));
                ugChild.DisplayLayout.Override.AllowAddNew = AllowAddNew.Yes;
                ugChild.DataSource = ((DataTable)ugData.DataSource).Copy();
                CreateCombo(ugChild);
            }
            var dtDetail = (DataTable)ugChild.DataSource;
            var activeRow = ugData.ActiveRow;
            // When the parent's active row has no list object, the child keeps whatever it last
            // showed.
            if (activeRow.ListObject != null)
            {
                // Clearing before adding keeps the child at exactly one row, holding the parent
                // row's values, so Rows[0] is that row.
                dtDetail.Clear();
                dtDetail.Rows.Add((activeRow.ListObject as DataRowView).Row.ItemArray);
                ugChild.Rows[0].IsCardCompressed = false;
            }
            HideGrid(ugData.Name);
            // Cleared on each load so SavedData stays null until SaveData runs for this row.
            SavedData = null;
        }

        private void HideGrid(string name)
        {
            _activeGridName = name;
            foreach (var item in _childGrid)
            {
                if (item.Key == name)
                {
                    item.Value.Visible = true;
                }
                else
                {
                    item.Value.Visible = false;
                }
            }
        }

        internal void SaveData()
        {
            var activeRow = ActiveGrid.ActiveRow;
            if (activeRow.ListObject != null)
            {
                // ItemArray returns a new array, so later grid edits do not change the saved
                // values.
                SavedData = (activeRow.ListObject as DataRowView).Row.ItemArray;
            }
        }

        public override bool ValidateData()
        {
            bool bResult = true;
            // Pending cell edits are committed first so the checks see them. The result is false
            // when the grid has no rows or when KiemTraRong returns true.
            ActiveGrid.UpdateData();
            if (ActiveGrid.Rows.Count() == 0)
            {
                bResult = false;
            }
            else
            {
                int iCount = ActiveGrid.Rows.Count();
                if(iCount>0)
                {
                    if (KiemTraRong(ActiveGrid))
                        bResult = false;
                }
            }

            return bResult;
        }
    }
}
