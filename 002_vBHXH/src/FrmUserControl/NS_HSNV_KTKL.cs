/*
 * Shows one employee's KTKL records in an editable grid and writes changes back through the
 * resolved service. The constructor resolves the service, hooks the grid events and calls
 * LoadForm, while LoadDetail fills a DataTable shaped by GetTable with the records fetched for the
 * employee id. Column keys come from the entity's property names via _mapName, which lets
 * DataTableProcess turn entities into rows and rows back into entities. Editing a visible cell
 * sets the row's "Checked" flag, and new rows carry ID 0. SaveObj deletes the ids in IdDelete,
 * sends new and flagged rows to Update, then ResetAttr reloads the grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using sdenum;
using vBHXH.Base;
using vBHXH.Utils;
using vBHXH.Properties;

namespace vBHXH.FrmUserControl
{
    public partial class NS_HSNV_KTKL : BaseGridNhanSu
    {
        private readonly Ins_hosonhansu_KTKLService _iNsHosonhansuKtklService;
        /// <summary>
        /// Rebuilt on every SaveObj call from the rows that need saving; it holds nothing between
        /// saves.
        /// </summary>
        private IList<ns_hosonhansu_KTKL> _addOrUpdateList;
        /// <summary>
        /// Turns property expressions into name strings, so grid column keys, DataTable columns and
        /// entity properties all use the same keys.
        /// </summary>
        private readonly PropertyDefault<ns_hosonhansu_KTKL> _mapName = new PropertyDefault<ns_hosonhansu_KTKL>();        
        /// <summary>
        /// Used only for loading; SaveObj stamps rows with the id it is passed instead.
        /// </summary>
        private readonly int _nhanvienId;

        public NS_HSNV_KTKL(int nvid)
        {
            _addOrUpdateList = new List<ns_hosonhansu_KTKL>();

            _nhanvienId = nvid;

            InitializeComponent();
            // The service must be resolved before LoadForm, because loading reads records through
            // it.
            _iNsHosonhansuKtklService = IoC.Resolve<Ins_hosonhansu_KTKLService>();
            // Hooking these before LoadForm means that rows and edits made from then on update the
            // "Checked" flag and row defaults.
            ugDanhSach.AfterCellUpdate += UgDanhSach_AfterCellUpdate;            
            ugDanhSach.AfterRowInsert += UgDanhSach_AfterRowInsert;
            LoadForm();
        }

        public override DataTable GetTable()
        {
            var data = new DataTable();            
            data.Columns.Add(_mapName.NameProperty(x => x.ID), typeof(int));
            data.Columns.Add(ConstFrm.check, typeof(int));
            data.Columns.Add(_mapName.NameProperty(x => x.SoQuyetDinh), typeof(string));
            data.Columns.Add(_mapName.NameProperty(x => x.NgayQuyetDinh), typeof(DateTime));
            data.Columns.Add(_mapName.NameProperty(x => x.Loai), typeof(string));
            data.Columns.Add(_mapName.NameProperty(x => x.SoTien), typeof(double));
            data.Columns.Add(_mapName.NameProperty(x => x.ChiTiet), typeof(string));
            data.Columns.Add(_mapName.NameProperty(x => x.HinhThuc), typeof(string));
            data.Columns.Add(_mapName.NameProperty(x => x.Index), typeof(int));

            // Not an entity property: it records whether an existing row was edited since the last
            // load.
            var colCheck = data.Columns.Add("Checked", typeof(Boolean));
            colCheck.DefaultValue = false;

            return data;
        }

        protected override void LoadDetail()
        {        
            var data = GetTable();
            try
            {
                IList<ns_hosonhansu_KTKL> ob = _iNsHosonhansuKtklService.Get_ByIDNhanVien(_nhanvienId);

                if (ob != null)
                {
                    foreach (var hosonhansu_KTKL in ob)
                    {
                        DataRow dtrow = DataTableProcess.CreateRow(data, hosonhansu_KTKL);
                        // Freshly loaded rows start unedited, so SaveObj skips them unless a cell
                        // changes.
                        dtrow["Checked"] = false;
                        data.Rows.Add(dtrow);
                    }
                }
                ugDanhSach.DataSource = data;
            }
            catch (Exception ex)
            {
                // On failure the message is shown and the grid keeps its previous data source.
                FormatProcess.ShowException(ex);
            }

        }

        public override bool ValidateData()
        {
            return false;
        }


        public bool SaveObj(int idNhanVien)
        {
            try
            {
                // Deletions are sent before the inserts and updates.
                if (IdDelete.Count > 0)
                {
                    _iNsHosonhansuKtklService.Delete(IdDelete);
                }

                var table = (DataTable)ugDanhSach.DataSource;
                _addOrUpdateList.Clear();
                foreach (DataRow row in table.Rows)
                {
                    ns_hosonhansu_KTKL item = DataTableProcess.CreateEntity(row, _mapName);
                    // An existing row (ID above 0) is saved only if it was edited; for example ID
                    // 5 with Checked true is updated, ID 5 with Checked false is skipped, and ID 0
                    // falls through to the insert branch.
                    if (ConvertProcess.CastInt(row[_mapName.NameProperty(x => x.ID)]) > 0 && ConvertProcess.CastBool(row["Checked"]))
                    {
                        item.MaNhanVien = idNhanVien;
                        _addOrUpdateList.Add(item);
                    }
                    else if (ConvertProcess.CastInt(row[_mapName.NameProperty(x => x.ID)]) <= 0)
                    {
                        item.MaNhanVien = idNhanVien;
                        _addOrUpdateList.Add(item);
                    }
                }
                // Update receives both new and changed entities together; the call is skipped when
                // nothing qualifies.
                if (_addOrUpdateList.Count > 0)
                    _iNsHosonhansuKtklService.Update(_addOrUpdateList);
                // Runs only when every step above succeeded; it clears pending deletes and
                // reloads, so new rows come back with the IDs they were given.
                ResetAttr();
            }
            catch (Exception)
            {
                // The exception is swallowed without a message; the caller learns of the failure
                // only from the false result.
                return false;
            }
            return true;
        }

        protected override bool InsertRow()
        {
            try
            {
                // Adds the row to the first band; the defaults are set again by the AfterRowInsert
                // handler.
                UltraGridRow dtrow = ugDanhSach.DisplayLayout.Bands[0].AddNew();
                SetValueRowInsert(dtrow);
                // Focus goes to the decision number column, so the user can start typing there.
                dtrow.Cells[_mapName.NameProperty(x => x.SoQuyetDinh)].Activate();
                ugDanhSach.PerformAction(UltraGridAction.BelowCell);
            }
            catch (Exception e)
            {
                FormatProcess.ShowException(e);
                return false;

            }
            return true;
        }

        private void SetValueRowInsert(UltraGridRow row)
        {
            // ID 0 is what SaveObj treats as a record that has not been stored yet.
            row.Cells[_mapName.NameProperty(x => x.Index)].Value = 0;
            row.Cells[_mapName.NameProperty(x => x.ID)].Value = 0;
            row.Cells["Checked"].Value = false;
        }

        public void ResetAttr()
        {
            // Discards the pending entity and delete lists, then reloads from the service,
            // dropping any unsaved grid edits.
            _addOrUpdateList = new List<ns_hosonhansu_KTKL>();
            IdDelete = new List<int>();
            LoadDetail();
        }

        public override bool XoaDong()
        {
            // With an empty grid nothing is done; either way the method returns false.
            if (ugDanhSach.Rows.Count > 0)
                DeleteRowGrid(ugDanhSach);
            return false;
        }

        private void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                var band = e.Layout.Bands[0];
                band.Columns[_mapName.NameProperty(x => x.ID)].Hidden = true;
                band.Columns[_mapName.NameProperty(x => x.Index)].Hidden = true;

                // This column is disabled, so the user cannot edit it directly.
                band.Columns[ConstFrm.check].Header.Caption = "Chọn xóa";                
                band.Columns[ConstFrm.check].CellActivation = Activation.Disabled;
                band.Columns[ConstFrm.check].CellAppearance.BackColor = System.Drawing.Color.LightCyan;
                band.Columns[ConstFrm.check].Width = 40;

                band.Columns[_mapName.NameProperty(x => x.SoQuyetDinh)].Header.Caption = "Số quyết định";
                band.Columns[_mapName.NameProperty(x => x.NgayQuyetDinh)].Header.Caption = "Ngày quyết định";
                band.Columns[_mapName.NameProperty(x => x.Loai)].Header.Caption = "Loại khen thưởng KL";
                band.Columns[_mapName.NameProperty(x => x.SoTien)].Header.Caption = "Số tiền(triệu)";
                band.Columns[_mapName.NameProperty(x => x.ChiTiet)].Header.Caption = "Chi tiết";
                band.Columns[_mapName.NameProperty(x => x.HinhThuc)].Header.Caption = "Hình thức T.Thưởng KL";

                band.Override.HeaderAppearance.TextHAlign = HAlign.Center;
                band.Override.HeaderAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;

                band.Columns[_mapName.NameProperty(x => x.SoTien)].Width = 200;
                band.Columns[_mapName.NameProperty(x => x.SoTien)].Style = ColumnStyle.Double;
                // Shows the amount with group separators and no decimals, e.g. 1500000 displays as
                // 1,500,000.
                band.Columns[_mapName.NameProperty(x => x.SoTien)].Format = "#,##0";
                band.Columns[_mapName.NameProperty(x => x.SoQuyetDinh)].Width = 150;
                band.Columns[_mapName.NameProperty(x => x.NgayQuyetDinh)].Width = 150;
                var col = band.Columns[_mapName.NameProperty(x => x.NgayQuyetDinh)];
                // Caps picked dates at one day ahead minus one hour; opening the grid at 10:00
                // allows dates up to 09:00 tomorrow.
                col.MaxDate = DateTime.Now.AddDays(1).AddHours(-1);
                // Restricts the type column to the values of the LoaiKhenElbevoKiLuat enum.
                band.Columns[_mapName.NameProperty(x => x.Loai)].ValueList = CaseClass.GetValueListEnum<LoaiKhenElbevoKiLuat>();           
                e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
                band.Columns[_mapName.NameProperty(x => x.HinhThuc)].CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
                // Together with multi-line HinhThuc cells, lets rows grow in height to fit long
                // text.
                e.Layout.Override.RowSizing = RowSizing.AutoFree;
                BaseClass.FixGrid(ugDanhSach, true, false);
            }
            catch (Exception ex)
            {
                // A failure here is shown to the user, and columns set after the failing line keep
                // their defaults.
                FormatProcess.ShowException(ex);
            }
        }

        private void UgDanhSach_AfterCellUpdate(object sender, CellEventArgs e)
        {
            // Edits to the check column itself are ignored here.
            if(e.Cell.Column.Key != ConstFrm.check)
            {
                if (e.Cell != null)
                {
                    // Hidden columns such as ID and Index do not set the flag, so setting row
                    // defaults does not count as an edit.
                    if (e.Cell.Row.Cells["Checked"] != null && !e.Cell.Column.Hidden)
                    {
                        // Setting the flag to true raises this event again for the "Checked" cell;
                        // the value is then already true, so no further assignment follows.
                        if (!(bool)e.Cell.Row.Cells["Checked"].Value)
                        {
                            e.Cell.Row.Cells["Checked"].Value = true;
                        }
                    }
                }
            }   
        }

        private void UgDanhSach_AfterRowInsert(object sender, RowEventArgs e)
        {
            // Covers rows added directly through the grid as well as through InsertRow, so every
            // new row gets ID 0.
            SetValueRowInsert(e.Row);
        }

        private void btnThem_Click(object sender, EventArgs e)
        {
            InsertRow();
        }

        private void btnXoa_Click(object sender, EventArgs e)
        {
            XoaDong();
        }
    }
}
