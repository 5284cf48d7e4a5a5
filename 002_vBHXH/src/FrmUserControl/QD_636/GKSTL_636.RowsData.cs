/*
 * Holds the row-data part of a grid-based control for hs_GKSTL_636 records, with the grid's
 * DataTable as the shared state. The constructor resolves its services, hooks grid events and sets
 * up the input rules. GetRowsData reads the rows out of ugDanhSach's table. SaveRowsData builds a
 * fresh table from those rows plus new ones and binds it back to the grid.
 */
namespace vBHXH.FrmUserControl.QD_636
{
    using Base;


    using Infragistics.Excel;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinGrid.ExcelExport;
    using Infragistics.Win.UltraWinTabControl;
    using nhibernateCor.Domain;
    using nhibernateCor.IService;
    using nhibernateHlp;

    using qualaza;

    using sdenum;

    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Data.OleDb;
    using System.Linq;
    using System.Windows.Forms;

    using vBHXH.Base;
    using vBHXH.Utils;
    public partial class GKSTL_636 : FunctionControlHasGrid
    {
        /// <summary>
        /// Turns lambda property selectors into name strings, which serve as column names here.
        /// </summary>
        private PropertyDefault<hs_GKSTL_636> _mapName;
        private Ihs_GKSTL_636Service _DTservice;
        private IkykekhaiService _iKykekhaiService;
        private bool check = true;
        private DataTable _table;
        public List<hs_GKSTL_636> ListPVSDelete;
        private bool isedit = true;
        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;

        private Infragistics.Win.Misc.UltraLabel label14;

        private Infragistics.Win.Misc.UltraLabel label1;

        private Infragistics.Win.Misc.UltraPanel ultraPanel2;

        public Infragistics.Win.UltraWinGrid.UltraGrid ugDanhSach;
        private Infragistics.Win.Misc.UltraLabel lbtieude3;

        public GKSTL_636()
        {
            InitializeComponent();
            _DTservice = IoC.Resolve<Ihs_GKSTL_636Service>();
            _iKykekhaiService = IoC.Resolve<IkykekhaiService>();
            ugDanhSach.InitializeLayout += ugDanhSach_InitializeLayout;
            ugDanhSach.AfterCellUpdate += new CellEventHandler(ugDanhSach_AfterCellUpdate);
            this.ListPVSDelete = new List<hs_GKSTL_636>();
            _mapName = new PropertyDefault<hs_GKSTL_636>();
            // Keys are the property names returned by NameProperty, and every one of the seven
            // fields, including NgaySinh and the birth years, is validated as Text.
            InputValidate = new Dictionary<string, InputType>()
            {
                 {_mapName.NameProperty(f => f.HoTen), InputType.Text},
                 {_mapName.NameProperty(f => f.HoTenCha), InputType.Text},
                 {_mapName.NameProperty(f => f.HoTenMe), InputType.Text},
                 {_mapName.NameProperty(f => f.NamSinhCha), InputType.Text},
                 {_mapName.NameProperty(f => f.NamSinhMe), InputType.Text},
                 {_mapName.NameProperty(f => f.NgaySinh), InputType.Text},
                 {_mapName.NameProperty(f => f.GioiTinh), InputType.Text},
            };
        }
        public override List<DataRow> GetRowsData()
        {
            // The grid's DataSource must be a DataTable, or this cast throws.
            var dt = (DataTable)ugDanhSach.DataSource;
            var rows = new List<DataRow>();
            foreach (var row in dt.Rows)
            {
                rows.Add(row as DataRow);
            }
            return rows;
        }
        /// <summary>
        /// rows must be non-empty, because First() throws InvalidOperationException on an empty
        /// list.
        /// </summary>
        public override void SaveRowsData(List<DataRow> rows)
        {
            DataTable dta = (DataTable)ugDanhSach.DataSource;
            DataTable dt = GetTable();
            DataRow temp = rows.First();
            // Keeps only existing rows whose MaXaPhuong equals the first new row's. For example,
            // with existing codes A, A, B and new rows starting with A, the result holds the two A
            // rows and then the new rows, and the B row is dropped.
            foreach (var row in dta.AsEnumerable().Where(a => a.Field<string>(_mapName.NameProperty(f => f.MaXaPhuong)) == temp.Field<string>(_mapName.NameProperty(f => f.MaXaPhuong))))
            {
                var drow = dt.NewRow();
                // ItemArray copies values by position, so GetTable's columns must be in the same
                // order as the source table's.
                drow.ItemArray = row.ItemArray;
                dt.Rows.Add(drow);
            }
            foreach (var row in rows)
            {
                var drow = dt.NewRow();
                drow.ItemArray = row.ItemArray;
                dt.Rows.Add(drow);
            }
            // Binding a new table replaces the grid's whole previous data.
            ugDanhSach.DataSource = dt;
            RefressSort(ugDanhSach);
            Stt();
        }
    }
}
