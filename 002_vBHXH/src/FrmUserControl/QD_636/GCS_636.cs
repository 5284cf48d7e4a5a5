/*
 * Hosts a grid of hs_GCS_636 records inside a FunctionControlHasGrid. The constructor resolves two
 * services, attaches the grid's event handlers and sets common input validation for five record
 * properties. GetRowsData hands out the grid's DataTable rows as a list. SaveRowsData merges a
 * batch of rows back in: it keeps the existing rows whose MLoaiKS differs from the batch, appends
 * the batch, rebinds the grid and then calls RefressSort and Stt.
 */
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using qualaza;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using vBHXH.Base;
using vBHXH.Properties;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl.QD_636
{
    public partial class GCS_636 : FunctionControlHasGrid
    {
        public GCS_636()
            : base()
        {
            InitializeComponent();

            _DTservice = IoC.Resolve<Ihs_GCS_636Service>();
            this._iKykekhaiService = IoC.Resolve<IkykekhaiService>();


            ugDanhSach.InitializeLayout += new InitializeLayoutEventHandler(ugDanhSach_InitializeLayout);
            ugDanhSach.AfterCellUpdate += new CellEventHandler(ugDanhSach_AfterCellUpdate);
            ugDanhSach.AfterExitEditMode += new EventHandler(ugDanhSach_AfterExitEditMode);
            ugDanhSach.AfterCellActivate += new EventHandler(ugDanhSach_AfterCellActivate);
            ugDanhSach.CellChange += ugDanhSach_CellChange;
            ListPVSDelete = new List<hs_GCS_636>();

            _mapName = new PropertyDefault<hs_GCS_636>();
            // Validation keys come from _mapName and property expressions, not string literals.
            this.InputValidate = new Dictionary<string, InputType>
            {
                {_mapName.NameProperty(x=>x.HoTenMe), InputType.CommonInput},   
                {_mapName.NameProperty(x=>x.TenConDuKien), InputType.CommonInput},   
                {_mapName.NameProperty(x=>x.NamSinh), InputType.CommonInput},   
                {_mapName.NameProperty(x=>x.HinhThucSinh), InputType.CommonInput},   
                {_mapName.NameProperty(x=>x.SoConSinh), InputType.CommonInput},   
            };
        }

        #region define variable
        PropertyDefault<hs_GCS_636> _mapName;
        private Ihs_GCS_636Service _DTservice;        
        private DataTable _table;
        public List<hs_GCS_636> ListPVSDelete;
        private IkykekhaiService _iKykekhaiService;
        private bool check = true;
        private List<dm_benhvien> dmBenhVien;
        private bool isedit = true;
        #endregion

        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraLabel label14;
        private Infragistics.Win.Misc.UltraLabel label1;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        public UltraGrid ugDanhSach;
        private Infragistics.Win.Misc.UltraLabel lbtieude3;

        public override List<DataRow> GetRowsData()
        {
            // The cast throws if DataSource is not a DataTable. The list holds the grid's own
            // DataRow objects, not copies, so editing them changes the bound table.
            DataTable table = (DataTable)ugDanhSach.DataSource;

            List<DataRow> rows = new List<DataRow>();

            foreach (DataRow row in table.Rows)
            {
                rows.Add(row as DataRow);
            }

            return rows;
        }

        public override void SaveRowsData(List<DataRow> rows)
        {
            DataTable dtTarget = (DataTable)ugDanhSach.DataSource;
            DataTable dataSource = GetTable();
            // rows must hold at least one row, because First throws on an empty list. The first
            // row's MLoaiKS decides which existing rows are replaced.
            DataRow row = rows.First();

            // Example: if the grid holds rows with MLoaiKS A, A and B and the batch is of type A,
            // only the B row passes this filter, and the batch is appended after it.
            var group = from r in dtTarget.AsEnumerable()
                        where r.Field<string>(Resources.MLoaiKS) != row.Field<string>(Resources.MLoaiKS)
                        select r;
            foreach (DataRow r in group)
            {
                DataRow drNew = dataSource.NewRow();
                // ItemArray assigns values by column position, so the table from GetTable must
                // have its columns in the same order as the grid's table.
                drNew.ItemArray = r.ItemArray;
                dataSource.Rows.Add(drNew);
            }

            foreach (DataRow row1 in rows)
            {
                DataRow drNew1 = dataSource.NewRow();
                drNew1.ItemArray = row1.ItemArray;
                dataSource.Rows.Add(drNew1);
            }

            // The merged table replaces the bound table as a whole rather than editing it in
            // place.
            ugDanhSach.DataSource = dataSource;
            RefressSort(this.ugDanhSach);
            Stt();
        }
    }
}
