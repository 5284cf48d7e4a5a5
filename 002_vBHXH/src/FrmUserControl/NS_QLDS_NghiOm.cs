/*
 * Lists staff on sick leave in an editable grid and saves changes through the sick-leave service.
 * LoadDetail merges the staff of the selected departments with every stored sick-leave record into
 * a DataTable built by GetTable, then binds it to the grid. Editing a visible cell flags its row
 * through the CHECK column. SaveDetail runs the pending deletes in IdDelete, writes only the
 * flagged rows, then reloads. Deleting by button or F11 first resets DaNghiViec on the matching
 * staff record and writes it, then removes the grid row. F5 and F12 trigger save and export.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using qualaza;
using vBHXH.Utils;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using System.Linq;
using System.Drawing;
using vBHXH.Base;

namespace vBHXH.FrmUserControl
{
    public class NS_QLDS_NghiOm : BaseGridNhanSu
    {
        private const string ColThaoTac = "ThaoTac";
        private const string TextThaoTac = "Thao tác";
        private const string ID = "ID";
        private const string STT = "STT";
        private const string CHECK = "CHECK";
        private const string textHoTenNV = "Họ và tên";
        private const string ColTenBenh = "Tên bệnh";
        private const string ColNoiKCB = "Nơi KCB";
        private const string LblNgayNhapVien = "Ngày nhập viện";
        private const string LblNgayRaVien = "Ngày ra viện";
        private const string colGhiChu = "Ghi chú";
        private const string textMaNV = "Mã nhân viên";
        /// <summary>
        /// Display member of the disease value list bound to the TenBenh column; the ID constant
        /// serves as its value member.
        /// </summary>
        private const string textTenBenh = "Ten";
        /// <summary>
        /// Report title passed to KetXuatBaoCao on export.
        /// </summary>
        private const string textBenhNghiem = "DANH SÁCH NHÂN SỰ NGHỈ ỐM";

        private readonly Ins_hosonhansu_NghiOmService _ns_hosonhansu_NghiOmSrv;
        private readonly Ins_benhnghenghiepService _ns_benhnghenghiepSrv;
        private readonly Ins_hosonhansuService _ns_hosonhansuSrv;

        /// <summary>
        /// Entities gathered for one save; cleared when each save starts and replaced in ResetAttr.
        /// </summary>
        private List<ns_hosonhansu_NghiOm> _addOrUpdateList;
        /// <summary>
        /// Turns property expressions into column keys, so entity fields and table columns share
        /// names; GetTable, LoadDetail, InitializeLayout and SaveDetail all look columns up through
        /// it.
        /// </summary>
        private PropertyDefault<ns_hosonhansu_NghiOm> _mapName;
        /// <summary>
        /// Staff of the selected departments; it keeps its previous contents when DsMaPhongBan is
        /// null at load time.
        /// </summary>
        private List<ns_hosonhansu> _danhsachhs;
        private IContainer components;
        private UltraGrid ugDanhSach;
        private UltraPanel ultraPanel1;
        private UltraButton btnXuatExcel;
        private UltraButton btnXoa;
        private UltraButton btnLuu;

        public NS_QLDS_NghiOm()
        {
            _addOrUpdateList = new List<ns_hosonhansu_NghiOm>();
            _mapName = new PropertyDefault<ns_hosonhansu_NghiOm>();
            _danhsachhs = new List<ns_hosonhansu>();
            components = null;
            InitializeComponent();

            // The services are resolved after InitializeComponent, but InitializeLayout needs the
            // disease service only when LoadDetail binds the table, by which time it is set.
            _ns_hosonhansu_NghiOmSrv = IoC.Resolve<Ins_hosonhansu_NghiOmService>();
            _ns_benhnghenghiepSrv = IoC.Resolve<Ins_benhnghenghiepService>();
            _ns_hosonhansuSrv = IoC.Resolve<Ins_hosonhansuService>();

            ugDanhSach.AfterCellUpdate += UgDanhSach_AfterCellUpdate;
            ugDanhSach.AfterRowInsert += UgDanhSach_AfterRowInsert;
        }

        /// <summary>
        /// ID defaults to 0, the insert marker SaveDetail tests, and CHECK defaults to false, so
        /// the bool cast in AfterCellUpdate holds for new rows.
        /// </summary>
        public override DataTable GetTable()
        {
            var table = new DataTable();
            var stt = table.Columns.Add(ID, typeof(int));
            stt.DefaultValue = 0;
            stt = table.Columns.Add(STT, typeof(int));
            stt.Caption = STT;
            var name = table.Columns.Add(_mapName.NameProperty(p => p.HoTenNV), typeof(string));
            name.Caption = textHoTenNV;
            DataTableProcess.AddValidate(name, Add_Validate, InputType.NON_VNI);
            name = table.Columns.Add(_mapName.NameProperty(p => p.TenBenh), typeof(string));
            name.Caption = ColTenBenh;
            DataTableProcess.AddValidate(name, Add_Validate, InputType.NON_VNI);
            name = table.Columns.Add(_mapName.NameProperty(p => p.NoiKCB), typeof(string));
            name.Caption = ColNoiKCB;
            DataTableProcess.AddValidate(name, Add_Validate, InputType.NON_VNI);
            // The date columns are typed DateTime although the entity keeps the dates as strings;
            // LoadDetail converts them on the way in.
            name = table.Columns.Add(_mapName.NameProperty(p => p.NgayNhapVien), typeof(DateTime));
            name.Caption = LblNgayNhapVien;
            DataTableProcess.AddValidate(name, Add_Validate, InputType.NON_VNI);
            name = table.Columns.Add(_mapName.NameProperty(p => p.NgayRaVien), typeof(DateTime));
            name.Caption = LblNgayRaVien;
            DataTableProcess.AddValidate(name, Add_Validate, InputType.NON_VNI);
            // GhiChu, ThaoTac and IDNhanVien get no validator, unlike the columns above.
            name = table.Columns.Add(_mapName.NameProperty(p => p.GhiChu), typeof(string));
            name.Caption = colGhiChu;
            name = table.Columns.Add(ColThaoTac, typeof(string));
            name.Caption = TextThaoTac;
            name = table.Columns.Add(_mapName.NameProperty(p => p.IDNhanVien), typeof(string));
            name.Caption = textMaNV;
            var check = table.Columns.Add(CHECK, typeof(bool));
            check.DefaultValue = false;
            return table;
        }

        /// <summary>
        /// Builds one row per staff member, each filled from their first matching record or left as
        /// a placeholder, then appends every record no staff member claimed. Any exception is shown
        /// and leaves the grid bound to its old source.
        /// </summary>
        protected override void LoadDetail()
        {
            DataTable table = GetTable();
            try
            {
                // Row counter shared by all three loops, so STT runs 1, 2, 3… across matched,
                // placeholder and leftover rows alike.
                int stt = 0;
                if (DsMaPhongBan != null)
                {
                    _danhsachhs = _ns_hosonhansuSrv.Get_ByMaPhongBanNghiOm(DsMaPhongBan);
                }
                // Every stored sick-leave record is fetched, not only those of the selected
                // departments, so records of other staff still appear as leftover rows.
                List<ns_hosonhansu_NghiOm> list = _ns_hosonhansu_NghiOmSrv.Get_All();
                if (_danhsachhs != null && _danhsachhs.Count > 0)
                {
                    foreach (ns_hosonhansu item in _danhsachhs)
                    {
                        // With no records at all, each staff member takes the else branch and gets
                        // a placeholder row.
                        if (list != null && list.Count > 0)
                        {
                            bool flag = false;
                            foreach (ns_hosonhansu_NghiOm item2 in list)
                            {
                                // Only the first record whose IDNhanVien equals the staff code
                                // fills this row; further records for the same person fall through
                                // to the trailing loop.
                                if (item.Ma == item2.IDNhanVien)
                                {
                                    flag = true;
                                    DataRow dataRow = table.NewRow();
                                    dataRow[ID] = item2.ID;
                                    dataRow[STT] = ++stt;
                                    dataRow[_mapName.NameProperty(p => p.IDNhanVien)] = item2.IDNhanVien;
                                    dataRow[_mapName.NameProperty(p => p.HoTenNV)] = item2.HoTenNV;
                                    dataRow[_mapName.NameProperty(p => p.TenBenh)] = item2.TenBenh;
                                    dataRow[_mapName.NameProperty(p => p.NoiKCB)] = item2.NoiKCB;
                                    // An empty or null date string leaves the DateTime cell as
                                    // DBNull instead of attempting a conversion.
                                    if (!string.IsNullOrEmpty(item2.NgayNhapVien))
                                    {
                                        dataRow[_mapName.NameProperty(p => p.NgayNhapVien)] = ConvertProcess.ConvertCultureVN(item2.NgayNhapVien);
                                    }
                                    if (!string.IsNullOrEmpty(item2.NgayRaVien))
                                    {
                                        dataRow[_mapName.NameProperty(p => p.NgayRaVien)] = ConvertProcess.ConvertCultureVN(item2.NgayRaVien);
                                    }
                                    dataRow[_mapName.NameProperty(p => p.GhiChu)] = item2.GhiChu;
                                    dataRow[ColThaoTac] = TextThaoTac;
                                    table.Rows.Add(dataRow);
                                    // Removing the matched record keeps it out of the trailing
                                    // loop; the break that follows stops the enumeration before
                                    // the changed list is iterated again.
                                    list.Remove(item2);
                                    break;
                                }
                            }
                            // A placeholder row carries ID 0 and only the staff code and name, so
                            // it is saved as an insert once a user edits one of its visible cells.
                            if (!flag)
                            {
                                DataRow dataRow2 = table.NewRow();
                                dataRow2[ID] = 0;
                                dataRow2[STT] = ++stt;
                                dataRow2[_mapName.NameProperty(p => p.IDNhanVien)] = item.Ma;
                                dataRow2[_mapName.NameProperty(p => p.HoTenNV)] = item.Ten;
                                table.Rows.Add(dataRow2);
                            }
                        }
                        else
                        {
                            DataRow dataRow3 = table.NewRow();
                            dataRow3[ID] = 0;
                            dataRow3[STT] = ++stt;
                            dataRow3[_mapName.NameProperty(p => p.IDNhanVien)] = item.Ma;
                            dataRow3[_mapName.NameProperty(p => p.HoTenNV)] = item.Ten;
                            table.Rows.Add(dataRow3);
                        }
                    }
                }
                // Example: staff A and B with records r1(A), r2(A) and r3(C) yield r1 as STT 1,
                // placeholder B as STT 2, then r2 as 3 and r3 as 4.
                if (list != null && list.Count > 0)
                {
                    foreach (ns_hosonhansu_NghiOm item3 in list)
                    {
                        DataRow dataRow4 = table.NewRow();
                        dataRow4[ID] = item3.ID;
                        dataRow4[STT] = ++stt;
                        dataRow4[_mapName.NameProperty(p => p.IDNhanVien)] = item3.IDNhanVien;
                        dataRow4[_mapName.NameProperty(p => p.HoTenNV)] = item3.HoTenNV;
                        dataRow4[_mapName.NameProperty(p => p.TenBenh)] = item3.TenBenh;
                        dataRow4[_mapName.NameProperty(p => p.NoiKCB)] = item3.NoiKCB;
                        if (!string.IsNullOrEmpty(item3.NgayNhapVien))
                        {
                            dataRow4[_mapName.NameProperty(p => p.NgayNhapVien)] = ConvertProcess.ConvertCultureVN(item3.NgayNhapVien);
                        }
                        if (!string.IsNullOrEmpty(item3.NgayRaVien))
                        {
                            dataRow4[_mapName.NameProperty(p => p.NgayRaVien)] = ConvertProcess.ConvertCultureVN(item3.NgayRaVien);
                        }
                        dataRow4[_mapName.NameProperty(p => p.GhiChu)] = item3.GhiChu;
                        dataRow4[ColThaoTac] = TextThaoTac;
                        table.Rows.Add(dataRow4);
                    }
                }

                // Binding the new table raises InitializeLayout, which hides the helper columns
                // and attaches the value lists.
                ugDanhSach.DataSource = table;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Returns the grid validation result from ValidateHighlight, checked against the base
        /// InputValidate.
        /// </summary>
        public override bool ValidateData()
        {
            return ValidateHighlight.UltraGridError(ugDanhSach, InputValidate);
        }

        /// <summary>
        /// Pending deletes run before inserts and updates. A row counts for saving when CHECK was
        /// set by an edit: an ID above 0 is an update, 0 or less (a new or placeholder row) an insert. On
        /// success ResetAttr reloads the grid, which clears every CHECK flag. On an exception, the
        /// error is shown and false is returned without reloading.
        /// </summary>
        protected override bool SaveDetail()
        {
            try
            {
                // Clearing first keeps entities from an earlier failed save out of this batch.
                _addOrUpdateList.Clear();
                // Deletes go out before inserts and updates, so a deleted ID cannot be written
                // back in the same save.
                if (IdDelete.Count > 0)
                {
                    _ns_hosonhansu_NghiOmSrv.Delete(IdDelete);
                }
                // The table read here is the one LoadDetail bound, including rows the user added
                // through the grid.
                var table = (DataTable)ugDanhSach.DataSource;
                foreach (DataRow row in table.Rows)
                {
                    // CHECK is passed to CreateEntity with the row and the name mapper.
                    ns_hosonhansu_NghiOm entityKhamBenh =
                        DataTableProcess.CreateEntity(row, _mapName, new[] { CHECK });
                    if (ConvertProcess.CastInt(row[_mapName.NameProperty(p => p.ID)]) > 0 &&
                        ConvertProcess.CastBool(row[CHECK]))
                    {
                        _addOrUpdateList.Add(entityKhamBenh);
                    }
                    else if (!(ConvertProcess.CastInt(row[_mapName.NameProperty(p => p.ID)]) > 0) && ConvertProcess.CastBool(row[CHECK]))
                    {
                        _addOrUpdateList.Add(entityKhamBenh);
                    }
                }

                // The service receives all flagged rows in one call; with nothing flagged it is
                // not called, yet the grid is still reloaded.
                if (_addOrUpdateList.Count > 0) _ns_hosonhansu_NghiOmSrv.AddOrUpdate(_addOrUpdateList);
                ResetAttr();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Clears the pending deletes and collected entities, then rebuilds the grid from the
        /// services, so any unsaved edits are dropped.
        /// </summary>
        public void ResetAttr()
        {
            _addOrUpdateList = new List<ns_hosonhansu_NghiOm>();
            IdDelete = new List<int>();
            LoadDetail();
        }

        /// <summary>
        /// Adds a blank row at the end, puts the cursor on its name cell and returns true, or shows
        /// the error and returns false.
        /// </summary>
        protected override bool InsertRow()
        {
            try
            {
                UltraGridRow row = ugDanhSach.DisplayLayout.Bands[0].AddNew();
                SetValueRowInsert(row);
                row.Cells[_mapName.NameProperty(p => p.HoTenNV)].Activate();
                // Moves the active position to the first cell of the last row, where AddNew placed
                // the new row.
                ugDanhSach.PerformAction(UltraGridAction.LastRowFirstCell);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// ID 0 marks the row as an insert for SaveDetail. Because STT is excluded and ID is hidden
        /// in AfterCellUpdate, these writes do not flag the row; it is saved only after a visible
        /// cell is edited.
        /// </summary>
        private void SetValueRowInsert(UltraGridRow row)
        {
            row.Cells[STT].Value = 0;
            row.Cells[ID].Value = 0;
        }

        /// <summary>
        /// Runs when the table is bound: it loads the full disease list on every bind, hides the
        /// ID, IDNhanVien and ThaoTac columns, and turns TenBenh and NoiKCB into drop-down lists.
        /// </summary>
        private void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                List<ns_benhnghenghiep> lstTenBenh = _ns_benhnghenghiepSrv.Get_All().ToList();
                UltraGridBand band = e.Layout.Bands[0];
                band.Columns[ID].Hidden = true;
                band.Override.HeaderAppearance.TextHAlign = HAlign.Center;
                band.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
                band.Columns[STT].CellAppearance.BackColor = Color.LightCyan;
                band.Columns[STT].Width = 40;
                band.Columns[_mapName.NameProperty(p => p.HoTenNV)].Width = 150;
                band.Columns[_mapName.NameProperty(p => p.IDNhanVien)].Hidden = true;
                band.Columns[ColThaoTac].Hidden = true;
                // Drop-down values for TenBenh come from the disease list, with "Ten" as the
                // display member and "ID" as the value member.
                FormatProcess.GetValueList(band.Columns[_mapName.NameProperty(p => p.TenBenh)], lstTenBenh,
                    textTenBenh, ID);
                band.Columns[_mapName.NameProperty(p => p.NoiKCB)].ValueList = CaseClass.Vlstdm_benhvienAlls();
                band.Columns[_mapName.NameProperty(p => p.TenBenh)].Width = 350;
                band.Columns[_mapName.NameProperty(p => p.NoiKCB)].Width = 250;
                band.Columns[_mapName.NameProperty(p => p.GhiChu)].Width = 250;
                // ThaoTac is styled as a button column and centred even though it is hidden above.
                band.Columns[ColThaoTac].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
                band.Columns[ColThaoTac].CellAppearance.TextHAlign = HAlign.Center;
                BaseClass.FixGrid((UltraGrid)sender);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Flags the row for saving on the first edit of any visible cell other than STT.
        /// </summary>
        private void UgDanhSach_AfterCellUpdate(object sender, CellEventArgs e)
        {
            // The CHECK column itself is not hidden, so setting it below raises this handler
            // again; the flag is then already true and the condition fails, which stops the
            // repeat.
            if (e.Cell.Column.Key != STT && e.Cell != null &&
                e.Cell.Row.Cells[CHECK] != null && !e.Cell.Column.Hidden &&
                !(bool)e.Cell.Row.Cells[CHECK].Value)
            {
                e.Cell.Row.Cells[CHECK].Value = true;
            }
        }

        /// <summary>
        /// The F5, F11 and F12 shortcuts; every key, handled or not, still goes on to the base
        /// class, and errors are shown rather than thrown.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                switch (keyData)
                {
                    case Keys.F5:
                        btnLuu.PerformClick();
                        break;
                    // Same steps as btnXoa_Click; a change to one should be made in both.
                    case Keys.F11:
                        try
                        {
                            if (DialogResult.Yes == MessageBox.Show(MainResource.msgxoathongtin, MainResource.textCaption,
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                            {
                                // The staff list is refetched here, so the DaNghiViec reset works
                                // on current data; when DsMaPhongBan is null only the grid row is
                                // removed.
                                if (DsMaPhongBan != null)
                                {
                                    _danhsachhs = _ns_hosonhansuSrv.Get_ByMaPhongBanNghiOm(DsMaPhongBan);
                                    // Reads the staff code of the active row; with no active row
                                    // this throws and the inner catch shows the error, so nothing
                                    // is deleted.
                                    string _manv = ugDanhSach.Rows[ugDanhSach.ActiveRow.Index].Cells[_mapName.NameProperty(p => p.IDNhanVien)].Value.ToString();
                                    foreach (ns_hosonhansu ns_hosonhansu in _danhsachhs)
                                        if (ns_hosonhansu.Ma == _manv)
                                        {
                                            // The staff record is written at once through the
                                            // staff service, apart from the later save of
                                            // sick-leave deletions.
                                            ns_hosonhansu.DaNghiViec = 0;
                                            _ns_hosonhansuSrv.AddOrUpdate(ns_hosonhansu);
                                        }
                                }

                                // Removes the selected grid row, even when no staff code matched
                                // above.
                                DeleteRowGrid(ugDanhSach);
                            }
                        }
                        catch (Exception ex)
                        {
                            FormatProcess.ShowException(ex);
                        }
                        break;
                    case Keys.F12:
                        btnXuatExcel.PerformClick();
                        break;
                }

                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        /// <summary>
        /// Also resets ID and STT on rows the grid inserts itself, not only those added through
        /// InsertRow.
        /// </summary>
        private void UgDanhSach_AfterRowInsert(object sender, RowEventArgs e)
        {
            SetValueRowInsert(e.Row);
        }

        /// <summary>
        /// Asks for confirmation, resets DaNghiViec to 0 on the staff record matching the active
        /// row's code and writes it, then removes the row from the grid.
        /// </summary>
        private void btnXoa_Click(object sender, EventArgs e)
        {
            try
            {
                if (DialogResult.Yes == MessageBox.Show(MainResource.msgxoathongtin, MainResource.textCaption,
                     MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    if (DsMaPhongBan != null)
                    {
                        _danhsachhs = _ns_hosonhansuSrv.Get_ByMaPhongBanNghiOm(DsMaPhongBan);
                        // Throws when there is no active row; the catch below shows the error and
                        // nothing is changed.
                        string _manv = ugDanhSach.Rows[ugDanhSach.ActiveRow.Index].Cells[_mapName.NameProperty(p => p.IDNhanVien)].Value.ToString();
                        foreach (ns_hosonhansu ns_hosonhansu in _danhsachhs)
                            if (ns_hosonhansu.Ma == _manv)
                            {
                                ns_hosonhansu.DaNghiViec = 0;
                                _ns_hosonhansuSrv.AddOrUpdate(ns_hosonhansu);
                            }
                    }

                    DeleteRowGrid(ugDanhSach);
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Exports the grid's current contents under the sick-leave list title.
        /// </summary>
        private void btnXuatExcel_Click(object sender, EventArgs e)
        {
            try
            {
                KetXuatBaoCao(textBenhNghiem, ugDanhSach);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Saves through the base Ghi method and shows the success notice only when it returns
        /// true.
        /// </summary>
        private void btnLuu_Click(object sender, EventArgs e)
        {
            try
            {
                if (Ghi())
                {
                    ZMessageNotify.Ok(@"Thông báo", @"Lưu thành công");
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the grid and buttons are released by
            // the base Dispose as child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            ugDanhSach = new Infragistics.Win.UltraWinGrid.UltraGrid();
            ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            btnXuatExcel = new Infragistics.Win.Misc.UltraButton();
            btnXoa = new Infragistics.Win.Misc.UltraButton();
            btnLuu = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(ugDanhSach)).BeginInit();
            ultraPanel1.ClientArea.SuspendLayout();
            ultraPanel1.SuspendLayout();
            SuspendLayout();
            //
            // ugDanhSach
            //
            ugDanhSach.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            ugDanhSach.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            ugDanhSach.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            ugDanhSach.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            ugDanhSach.Dock = DockStyle.Fill;
            ugDanhSach.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            ugDanhSach.Location = new Point(0, 0);
            ugDanhSach.Name = "ugDanhSach";
            ugDanhSach.Size = new Size(767, 422);
            ugDanhSach.TabIndex = 34;
            ugDanhSach.InitializeLayout += ugDanhSach_InitializeLayout;
            //
            // ultraPanel1
            //
            //
            // ultraPanel1.ClientArea
            //
            ultraPanel1.ClientArea.Controls.Add(btnXuatExcel);
            ultraPanel1.ClientArea.Controls.Add(btnXoa);
            ultraPanel1.ClientArea.Controls.Add(btnLuu);
            ultraPanel1.Dock = DockStyle.Bottom;
            ultraPanel1.Location = new Point(0, 422);
            ultraPanel1.Name = "ultraPanel1";
            ultraPanel1.Size = new Size(767, 40);
            ultraPanel1.TabIndex = 37;
            //
            // btnXuatExcel
            //
            btnXuatExcel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            appearance1.Image = Properties.Resources.file_excel_alt_128;
            btnXuatExcel.Appearance = appearance1;
            btnXuatExcel.Location = new Point(642, 6);
            btnXuatExcel.Margin = new Padding(3, 6, 3, 6);
            btnXuatExcel.Name = "button2";
            btnXuatExcel.Size = new Size(120, 29);
            btnXuatExcel.TabIndex = 4;
            btnXuatExcel.Text = "Kết xuất[F12]";
            btnXuatExcel.Click += btnXuatExcel_Click;
            //
            // btnXoa
            //
            btnXoa.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            appearance2.Image = Properties.Resources.Error;
            btnXoa.Appearance = appearance2;
            btnXoa.Location = new Point(516, 6);
            btnXoa.Margin = new Padding(3, 6, 3, 6);
            btnXoa.Name = "button5";
            btnXoa.Size = new Size(120, 29);
            btnXoa.TabIndex = 3;
            btnXoa.Text = "Xóa [F11]";
            btnXoa.Click += btnXoa_Click;
            //
            // btnLuu
            //
            btnLuu.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            appearance3.Image = Properties.Resources.Notepad;
            btnLuu.Appearance = appearance3;
            btnLuu.Location = new Point(388, 6);
            btnLuu.Margin = new Padding(3, 6, 3, 6);
            btnLuu.Name = "ultraButton2";
            btnLuu.Size = new Size(120, 29);
            btnLuu.TabIndex = 2;
            btnLuu.Text = "Lưu [F5]";
            btnLuu.Click += btnLuu_Click;
            //
            // NS_QLDS_NghiOm
            //
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(ugDanhSach);
            Controls.Add(ultraPanel1);
            Font = new Font("Times New Roman", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            Name = "NS_QLDS_NghiOm";
            Size = new Size(767, 462);
            ((System.ComponentModel.ISupportInitialize)(ugDanhSach)).EndInit();
            ultraPanel1.ClientArea.ResumeLayout(false);
            ultraPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion
    }
}
