/*
 * Shows and edits the hs_C15aTS_ms rows that belong to one IdRef, in an UltraGrid bound to a
 * DataTable whose schema comes from GetTable. LoadDetail reads the entities into that table. Grid
 * events keep two per-row markers: ID 0 for a new row, and ErrDelete true once a visible cell has
 * been edited. SaveDetail reads the markers back, updating edited existing rows, inserting rows
 * whose ID is 0 and deleting IdDelete. The staff list loaded during grid layout feeds the MaHoTen
 * value list and the lookup that fills a row after its code is entered. Rows can also come from an
 * Excel import or from copying the rows of another IdRef.
 */
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using qualaza;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using vBHXH.Base;
using vBHXH.Frm;
using static vBHXH.Frm.DangNhap;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    public class C15a_TS : FunctionControlHasGrid
    {
        private readonly Ihs_C15aTS_msService _hs_C15aTS_msSrv;
        private readonly ValidateHighlight _validateHighlight;
        private readonly Ins_hosonhansuService _ns_hosonhansuSrv;
        /// <summary>
        /// Staff records of the current company (ThongTinCongTy.ID), filled by LoadCombobox; it
        /// stays null when the service returns null, and the code-to-row fill in AfterExitEditMode
        /// is then skipped.
        /// </summary>
        private List<ns_hosonhansu> _nhansu;
        private IContainer components;
        /// <summary>
        /// Used only to turn hs_C15aTS_ms property expressions into name strings, so table column
        /// keys match entity property names.
        /// </summary>
        private PropertyDefault<hs_C15aTS_ms> mapName = new PropertyDefault<hs_C15aTS_ms>();
        private Infragistics.Win.Misc.UltraLabel label14;
        private UltraGrid ugDanhSach;
        private Panel panel2;
        private Panel panel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private LinkLabel lblinkxuatdulieu;

        public C15a_TS()
        {
            // Must run before the handlers below are attached, because it creates ugDanhSach.
            InitializeComponent();
            _hs_C15aTS_msSrv = IoC.Resolve<Ihs_C15aTS_msService>();
            _ns_hosonhansuSrv = IoC.Resolve<Ins_hosonhansuService>();
            _validateHighlight = new ValidateHighlight();
            ugDanhSach.Error += ugDanhSach_Error;
            ugDanhSach.AfterCellUpdate += ugDanhSach_AfterCellUpdate;
            ugDanhSach.AfterRowInsert += ugDanhSach_AfterRowInsert;
        }

        public void FileMau()
        {
            FormatProcess.SaveAndRunFileEmbedded(Properties.Resources.FrmC15a_TSA, Properties.Resources.FileMau_C15a, "FileMau_C15a", null);
        }

        public void LoadCombobox()
        {
            var listname = _ns_hosonhansuSrv.Get_Alls(ThongTinCongTy.ID);
            if (listname != null) _nhansu = listname.ToList();
        }

        public IList<hs_C15aTS_ms> GetList(int idRef)
        {
            return _hs_C15aTS_msSrv.GetAll_hs_C15aTS_ms_ByIDRef(idRef);
        }

        public override DataTable GetTable()
        {
            // Both LoadDetail and SaoChep build their tables from this schema, and NapDuLIeu
            // passes its columns to the import dialog, so a column added here must also be shown
            // or hidden in uG_C15aTS_InitializeLayout. ID defaults to 0, which SaveDetail treats
            // as a new row.
            var dt = new DataTable();
            var dc = dt.Columns.Add("ID", typeof(int));
            dc.DefaultValue = 0;
            dc = dt.Columns.Add("IDNhanSu", typeof(string));
            dc.DefaultValue = 0;
            dc.Caption = "IDNhanSu";
            dc = dt.Columns.Add("MaHoTen", typeof(string));
            dc.Caption = "Mã Họ tên";
            dc = dt.Columns.Add(mapName.NameProperty(o => o.NgaySinh), typeof(DateTime));
            dc.Caption = "Ngày sinh";
            DataTableProcess.Map_Property<string>(dc, Map_Column, o => o.NgaySinh);
            dc = dt.Columns.Add(mapName.NameProperty(o => o.DiaChi), typeof(string));
            dc.Caption = "Người lao động_Nơi cư trú trên toàn quốc_Tình  thôn ";
            DataTableProcess.Map_Property<string>(dc, Map_Column, o => o.DiaChi);
            dc = dt.Columns.Add(mapName.NameProperty(o => o.MaSoBHXH), typeof(string));
            dc.Caption = "Mã số BHXH";
            DataTableProcess.Map_Property<string>(dc, Map_Column, o => o.SoSoBHXH);
            dc = dt.Columns.Add(mapName.NameProperty(o => o.TenBHXH), typeof(string));
            dc.Caption = "Tên cơ quan BHXH";
            DataTableProcess.Map_Property<string>(dc, Map_Column, o => o.NoiCapSoBHXH);
            dt.Columns.Add(mapName.NameProperty(o => o.QuyetDinhSo), typeof(string)).Caption = "Quyết định số";
            dt.Columns.Add(mapName.NameProperty(o => o.QuyetDinhNgay), typeof(DateTime)).Caption = "Quyết định ngày";
            dt.Columns.Add(mapName.NameProperty(o => o.BHTNChuaHuongThang), typeof(DateTime)).Caption = "Bảo hiểm thất nghiệp chưa hưởng tháng";
            dt.Columns.Add(mapName.NameProperty(o => o.BHTNChuaHuongNam), typeof(DateTime)).Caption = "Bảo hiểm thất nghiệp chưa hưởng năm";
            dt.Columns.Add(mapName.NameProperty(o => o.BHTNTongThang), typeof(string)).Caption = "Đã hưởng BHXH";
            dt.Columns.Add(mapName.NameProperty(o => o.BHTNTongNam), typeof(string)).Caption = "BHXH";
            dc = dt.Columns.Add(mapName.NameProperty(o => o.DaHuongBHXH), typeof(bool));
            dc.DefaultValue = false;
            dc.Caption = "Đã hưởng BHXH";
            // ErrDelete has no entity counterpart; it is a per-row edit flag set by
            // ugDanhSach_AfterCellUpdate, and SaveDetail updates an existing row only when it is
            // true.
            dt.Columns.Add("ErrDelete", typeof(bool)).DefaultValue = false;
            return dt;
        }

        protected override void LoadDetail()
        {
            try
            {
                // With no IdRef the grid keeps whatever source it had; a non-numeric IdRef makes
                // int.Parse throw, and the catch shows the error.
                if (IdRef != null && !string.IsNullOrEmpty(IdRef))
                {
                    IList<hs_C15aTS_ms> lstC2Ms = _hs_C15aTS_msSrv.GetAll_hs_C15aTS_ms_ByIDRef(int.Parse(IdRef));

                    //Tự sửa khi phát sinh dữ liệu lỗi
                    if (lstC2Ms != null)
                    {
                        // Cleanup pass: a row whose HoTen contains "-" and matches no staff Ma of
                        // the current company is deleted by that value. The staff list is fetched
                        // again for each such row.
                        foreach (hs_C15aTS_ms C2Ms in lstC2Ms)
                        {
                            if (!string.IsNullOrEmpty(C2Ms.HoTen))
                            {
                                if (C2Ms.HoTen.Contains("-"))
                                {
                                    var check = false;
                                    foreach (ns_hosonhansu nhansu in _ns_hosonhansuSrv.Get_Alls(ThongTinCongTy.ID))
                                    {
                                        if (C2Ms.HoTen.Equals(nhansu.Ma))
                                        {
                                            check = true;
                                            break;
                                        }
                                    }

                                    if (!check) { _hs_C15aTS_msSrv.DeleteByMa(C2Ms.HoTen); }
                                }
                            }
                            // The list is re-read after every item so the table below is built
                            // from the post-deletion state. foreach evaluated the original list
                            // once, so this reassignment does not change the items still being
                            // visited.
                            lstC2Ms = _hs_C15aTS_msSrv.GetAll_hs_C15aTS_ms_ByIDRef(int.Parse(IdRef));
                        }
                    }

                    DataTable table = GetTable();
                    if (lstC2Ms != null && lstC2Ms.Count > 0)
                    {
                        foreach (hs_C15aTS_ms C2Ms in lstC2Ms)
                        {
                            DataRow r = DataTableProcess.CreateRow(table, C2Ms, "IDNhanSu");
                            // Loaded rows start as unedited, so saving without edits updates
                            // nothing.
                            r["ErrDelete"] = false;
                            table.Rows.Add(r);
                        }
                    }
                    ugDanhSach.DataSource = table;
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        protected override bool SaveDetail()
        {
            try
            {
                List<hs_C15aTS_ms> lstInsert = new List<hs_C15aTS_ms>();
                List<hs_C15aTS_ms> lstUpdate = new List<hs_C15aTS_ms>();
                // Commits the cell still in edit mode to the DataTable; without it the last typed
                // value would be missed.
                ugDanhSach.UpdateData();
                var table = (DataTable)ugDanhSach.DataSource;
                foreach (DataRow r in table.Rows)
                {
                    PropertyDefault<hs_C15aTS_ms> map = new PropertyDefault<hs_C15aTS_ms>();
                    // Every entity is stamped with the current IdRef so saved rows belong to this
                    // parent.
                    map.Add(o => o.IdRef, int.Parse(IdRef));
                    hs_C15aTS_ms C2Ms = DataTableProcess.CreateEntity<hs_C15aTS_ms>(r, map, "IDNhanSu");
                    // Example: rows with ID 5 (edited), ID 7 (untouched) and ID 0 give lstUpdate =
                    // [5] and lstInsert = [the new row]; row 7 is not written at all.
                    if (C2Ms.ID > 0 && (bool)r["ErrDelete"]) lstUpdate.Add(C2Ms);
                    else if (!(C2Ms.ID > 0)) lstInsert.Add(C2Ms);
                }
                // Updates, then inserts, then deletes of IdDelete. If any call throws, the calls
                // before it have already run and false is returned.
                _hs_C15aTS_msSrv.Update(lstUpdate);
                _hs_C15aTS_msSrv.Add(lstInsert);
                _hs_C15aTS_msSrv.Delete(IdDelete);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return false;
            }
            return true;
        }

        protected override bool Delete()
        {
            var isDelete = true;
            try
            {
                // Removes every detail row of the current IdRef in one call.
                _hs_C15aTS_msSrv.Delete_IDref(int.Parse(IdRef));
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                isDelete = false;
            }
            return isDelete;
        }

        protected override bool DeleteRow()
        {
            try
            {
                // Returns true even when the grid delete threw.
                DeleteRowGrid(ugDanhSach);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }

            return true;
        }

        protected override bool InsertRow()
        {
            // ID 0 makes SaveDetail insert the row. Focus moves to MaHoTen in edit mode, so
            // leaving that cell runs the staff lookup.
            UltraGridRow row = ugDanhSach.DisplayLayout.Bands[0].AddNew();
            row.Cells["ID"].Value = 0;
            row.Cells["ErrDelete"].Value = false;
            row.Cells["MaHoTen"].Activate();
            ugDanhSach.PerformAction(UltraGridAction.EnterEditMode);
            return true;
        }

        public override bool ValidateData()
        {
            var isError = false;
            var dtValidate = (DataTable)ugDanhSach.DataSource;
            // When InputValidate is set, its result is returned and the duplicate check below does
            // not run.
            if (InputValidate != null)
            {
                return ValidateHighlight.UltraGridError(ugDanhSach, InputValidate);
            }
            // isError is still false here, so without InputValidate the result is the MaSoBHXH
            // duplicate check; true means an error was found.
            if (!isError)
            {
                isError = KiemTraTrungNhau(dtValidate, mapName.NameProperty(o => o.MaSoBHXH));
            }

            return isError;
        }

        /// <summary>
        /// Pairwise check of every row against each later row, compared as text; empty values never
        /// count as duplicates. For 4 rows this makes 6 comparisons. The highlights on this column
        /// are cleared before any comparison, and the inner loop stops at the first match for
        /// row i. Returns true if any duplicate was found.
        /// </summary>
        public bool KiemTraTrungNhau(DataTable dt, String value)
        {
            bool isError = false;
            if (dt.Rows.Count > 1)
            {
                for (Int32 k = 1; k < dt.Rows.Count; k++)
                    ValidateHighlight.HighlightColumnInColumnClear(dt.Rows[k], dt.Rows[k].Table.Columns[value]);
                for (Int32 i = 0; i < dt.Rows.Count - 1; i++)
                {
                    for (Int32 j = i + 1; j < dt.Rows.Count; j++)
                    {
                        if (dt.Rows[i][value].ToString() == dt.Rows[j][value].ToString() && ConvertProcess.StrNotNullOrEmpty(dt.Rows[i][value].ToString()))
                        {
                            isError = true;
                            ValidateHighlight.HighlightColumnInRowGet(dt.Rows[i], dt.Columns[value], "Trùng mã số BHXH.");
                            ValidateHighlight.HighlightColumnInRowGet(dt.Rows[j], dt.Columns[value], "Trùng mã số BHXH.");
                            // Only the inner loop stops, so with three equal values rows 0 and 1
                            // match at i = 0, rows 1 and 2 match at i = 1, and all three end up
                            // highlighted.
                            break;
                        }
                    }
                }
            }
            return isError;
        }

        public bool NapDuLIeu()
        {
            var frm = new FrmReadExcel("C15aTS", "");
            // The dialog gets the grid's own column schema, with the keys ID and IDNhanSu passed
            // in the array.
            if (frm.ShowDialog(GetTable().Columns, 2, new[] { "ID", "IDNhanSu" }) == DialogResult.OK)
            {
                try
                {
                    NapDuLieu(frm.Table, !frm.AddNew, ugDanhSach, "ID");
                }
                catch (Exception ex)
                {
                    FormatProcess.ShowException(ex);
                }
            }
            // Returns true whether the dialog was cancelled or the import failed.
            return true;
        }

        /// <summary>
        /// Fills the grid from the rows of IdRefSaoChep. ID is reset to 0 so every copied row saves
        /// as an insert under the current IdRef. If the source has no rows, the grid is left
        /// untouched.
        /// </summary>
        private void SaoChep(int IdRefSaoChep, bool khongXoa)
        {
            try
            {
                DataTable dsCopy = GetTable();
                var lstC15aTS_ms = _hs_C15aTS_msSrv.GetAll_hs_C15aTS_ms_ByIDRef(IdRefSaoChep);
                if (lstC15aTS_ms != null && lstC15aTS_ms.Count > 0)
                {
                    foreach (var item in lstC15aTS_ms)
                    {
                        DataRow newRow = DataTableProcess.CreateRow(dsCopy, item, "IDNhanSu");
                        newRow["ErrDelete"] = false;
                        newRow["ID"] = 0;
                        dsCopy.Rows.Add(newRow);
                    }
                }
                else
                {
                    return;
                }
                var listClone = (DataTable)ugDanhSach.DataSource;
                // With khongXoa the current grid rows are merged into the copy; these tables have
                // no primary key, so rows are appended. Example: 3 copied rows and 2 existing rows
                // give 5 rows, or 3 rows without khongXoa.
                if (khongXoa) dsCopy.Merge(listClone);
                ugDanhSach.DataSource = dsCopy;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        public void ShowDialogSaoChep(string loai, int idref, kykekhai kyKeKhai)
        {
            FrmCopyData frm = new FrmCopyData(loai, idref, kyKeKhai);
            // The copy is done in the Closed handler, so it runs on any close of the dialog,
            // whatever its result.
            frm.Closed += frm_Closed;
            if (frm.ShowDialog() == DialogResult.OK)
            {

            }
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            frm.Dispose();
        }

        private void frm_Closed(object sender, EventArgs e)
        {
            try
            {
                FrmCopyData frm = (FrmCopyData)sender;
                if (!string.IsNullOrEmpty(frm.IdrefSaoChep.ToString()) && !string.IsNullOrEmpty(frm.khongXoa.ToString()))
                    SaoChep(frm.IdrefSaoChep, frm.khongXoa);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        private void uG_C15aTS_AfterExitEditMode(object sender, EventArgs e)
        {
            try
            {
                bool isErr = false;
                // Typing or picking a staff code finds the staff record whose Ma equals the cell
                // text, and Fill_Data copies its data into the active row through MapTableName.
                if (ugDanhSach.ActiveCell.Column.Key == "MaHoTen")
                {
                    var value = ugDanhSach.ActiveCell.Value;
                    if (value != null)
                    {
                        if (!isErr && _nhansu != null)
                        {
                            ns_hosonhansu nsHoSo = _nhansu.FirstOrDefault(bv => bv.Ma == value.ToString());
                            if (nsHoSo != null)
                            {
                                DataTableProcess.Fill_Data(@ugDanhSach.Rows[ugDanhSach.ActiveCell.Row.Index], nsHoSo, MapTableName);
                            }
                        }
                    }
                }

                // Runs when the cell being left is one of the two BHTNChuaHuong columns and the
                // other one is filled. DBNull gives an empty string, so an empty partner cell
                // skips the check.
                if ((ugDanhSach.ActiveCell.Column.Key == mapName.NameProperty(o => o.BHTNChuaHuongThang)
                    && ugDanhSach.ActiveCell.Row.Cells[mapName.NameProperty(o => o.BHTNChuaHuongNam)].Value != null && !string.IsNullOrEmpty(ugDanhSach.ActiveCell.Row.Cells[mapName.NameProperty(o => o.BHTNChuaHuongNam)].Value.ToString())
                    || ugDanhSach.ActiveCell.Column.Key == mapName.NameProperty(o => o.BHTNChuaHuongNam)
                    && ugDanhSach.ActiveCell.Row.Cells[mapName.NameProperty(o => o.BHTNChuaHuongThang)].Value != null && !string.IsNullOrEmpty(ugDanhSach.ActiveCell.Row.Cells[mapName.NameProperty(o => o.BHTNChuaHuongThang)].Value.ToString()))
                    && ugDanhSach.ActiveCell != null && !string.IsNullOrEmpty(ugDanhSach.ActiveCell.Value.ToString()))
                {
                    object tu = ugDanhSach.ActiveCell.Row.Cells[mapName.NameProperty(o => o.BHTNChuaHuongThang)].Value;
                    object den = ugDanhSach.ActiveCell.Row.Cells[mapName.NameProperty(o => o.BHTNChuaHuongNam)].Value;
                    if (tu != null && den != null)
                    {
                        DateTime ngayThu = (DateTime)tu;
                        DateTime ngayTra = (DateTime)den;
                        // Example: BHTNChuaHuongThang 2020-05-01 and BHTNChuaHuongNam 2020-03-01
                        // show the message and clear BHTNChuaHuongNam; equal dates are rejected as
                        // well.
                        if (ngayTra <= ngayThu)
                        {
                            MessageBox.Show("Ngày sử dụng phải lớn hơn ngày kết thúc! Nhập lại.", "Thông báo");
                            ugDanhSach.ActiveCell.Row.Cells[mapName.NameProperty(o => o.BHTNChuaHuongNam)].Value = DBNull.Value;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        private void lblinkxuatdulieu_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FormatProcess.ExportDataToExcel(this.ugDanhSach, Properties.Resources.FrmC15a_TSA);
        }

        private void ugDanhSach_Error(object sender, ErrorEventArgs e)
        {
            try
            {
                // Only bad input in NgaySinh and QuyetDinhNgay gets this message; other columns
                // keep the grid's default error text.
                if (e.DataErrorInfo != null && e.DataErrorInfo.Cell.Column.Key == mapName.NameProperty(o => o.NgaySinh)
                    || e.DataErrorInfo != null && e.DataErrorInfo.Cell.Column.Key == mapName.NameProperty(o => o.QuyetDinhNgay))
                {
                    e.ErrorText = "Dữ liệu nhập không đúng định dạng. Mời nhập lại!";
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        private void ugDanhSach_AfterRowInsert(object sender, RowEventArgs e)
        {
            // Rows the user adds straight in the grid get ID 0, so SaveDetail inserts them.
            e.Row.Cells["ID"].Value =0;
        }
        private void ugDanhSach_AfterCellUpdate(object sender, CellEventArgs e)
        {
            // Marks the row as edited once. ErrDelete is a hidden column, so the update to it
            // raised here fails the Hidden test and does not recurse; IDNhanSu changes never mark
            // a row.
            if (e.Cell.Column.Key != "IDNhanSu" && e.Cell != null && e.Cell.Row.Cells["ErrDelete"] != null && !e.Cell.Column.Hidden && (bool)e.Cell.Row.Cells["ErrDelete"].Value == false)
            {
                e.Cell.Row.Cells["ErrDelete"].Value = true;
            }
        }

        private void uG_C15aTS_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                // The staff list is loaded here so the MaHoTen value list and the
                // AfterExitEditMode lookup both use it.
                LoadCombobox();
                UltraGridBand band;
                // Every column is hidden and then only the listed ones are shown; ID, ErrDelete,
                // TenBHXH, the QuyetDinh columns and DaHuongBHXH stay hidden.
                foreach (UltraGridColumn col in ugDanhSach.DisplayLayout.Bands[0].Columns)
                {
                    col.Hidden = true;
                }
                band = e.Layout.Bands[0];
                band.Columns["MaHoTen"].Hidden = false;
                band.Columns["IDNhanSu"].Hidden = false;
                band.Columns[mapName.NameProperty(o => o.NgaySinh)].Hidden = false;
                band.Columns[mapName.NameProperty(o => o.MaSoBHXH)].Hidden = false;
                band.Columns[mapName.NameProperty(o => o.DiaChi)].Hidden = false;
                band.Columns[mapName.NameProperty(o => o.BHTNChuaHuongThang)].Hidden = false;
                band.Columns[mapName.NameProperty(o => o.BHTNChuaHuongNam)].Hidden = false;
                band.Columns[mapName.NameProperty(o => o.BHTNTongThang)].Hidden = false;
                band.Columns[mapName.NameProperty(o => o.BHTNTongNam)].Hidden = false;

                band.Override.HeaderAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                band.Override.HeaderAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                band.Columns["ID"].Hidden = true;
                // Birth dates are capped at 16 years before the moment the layout is built.
                band.Columns[mapName.NameProperty(o => o.NgaySinh)].MaxDate = DateTime.Now.AddYears(-16);
                band.Columns["MaHoTen"].Width = 150;
                band.Columns[mapName.NameProperty(o => o.DiaChi)].Width = 200;
                band.Columns[mapName.NameProperty(o => o.BHTNTongThang)].Width = 400;
                band.Columns[mapName.NameProperty(o => o.BHTNTongNam)].Width = 400;
                band.Columns[mapName.NameProperty(o => o.BHTNTongThang)].MinWidth = 400;
                band.Columns[mapName.NameProperty(o => o.BHTNTongNam)].MinWidth = 400;
                FormatProcess.GetValueListNhanSu(band.Columns["MaHoTen"], _nhansu, false);
                BaseClass.FixGrid(ugDanhSach, true);
                band.Columns[mapName.NameProperty(o => o.MaSoBHXH)].MaxLength = 20;
                FormatProcess.FormatThangNam(band.Columns[mapName.NameProperty(o => o.BHTNChuaHuongThang)]);
                FormatProcess.FormatThangNam(band.Columns[mapName.NameProperty(o => o.BHTNChuaHuongNam)]);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        private void uG_C15aTS_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            // Rows are deleted without the grid's own confirmation prompt.
            e.DisplayPromptMsg = false;
        }

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// A top panel holds the title, the guide label and the export link, which starts hidden;
        /// the grid fills the rest. InitializeLayout, AfterExitEditMode and BeforeRowsDeleted are
        /// wired here, and the other grid events are attached in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.label14 = new Infragistics.Win.Misc.UltraLabel();
            this.ugDanhSach = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblinkxuatdulieu = new System.Windows.Forms.LinkLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label14
            // 
            this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(732, 8);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(120, 20);
            this.label14.TabIndex = 18;
            this.label14.Text = "Click vào đây để xem hướng dẫn";
            // 
            // ugDanhSach
            // 
            this.ugDanhSach.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.ugDanhSach.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugDanhSach.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugDanhSach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugDanhSach.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F);
            this.ugDanhSach.Location = new System.Drawing.Point(0, 0);
            this.ugDanhSach.Name = "ugDanhSach";
            this.ugDanhSach.Size = new System.Drawing.Size(862, 437);
            this.ugDanhSach.TabIndex = 19;
            this.ugDanhSach.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.uG_C15aTS_InitializeLayout);
            this.ugDanhSach.AfterExitEditMode += new System.EventHandler(this.uG_C15aTS_AfterExitEditMode);
            this.ugDanhSach.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.uG_C15aTS_BeforeRowsDeleted);
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.ugDanhSach);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 69);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(864, 439);
            this.panel2.TabIndex = 21;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblinkxuatdulieu);
            this.panel1.Controls.Add(this.ultraLabel1);
            this.panel1.Controls.Add(this.label14);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(864, 69);
            this.panel1.TabIndex = 20;
            // 
            // lblinkxuatdulieu
            // 
            this.lblinkxuatdulieu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblinkxuatdulieu.AutoSize = true;
            this.lblinkxuatdulieu.LinkColor = System.Drawing.Color.Blue;
            this.lblinkxuatdulieu.Location = new System.Drawing.Point(109, 50);
            this.lblinkxuatdulieu.Name = "lblinkxuatdulieu";
            this.lblinkxuatdulieu.Size = new System.Drawing.Size(149, 13);
            this.lblinkxuatdulieu.TabIndex = 23;
            this.lblinkxuatdulieu.TabStop = true;
            this.lblinkxuatdulieu.Text = "Xuất dữ liệu ra file excel mẫu.";
            this.lblinkxuatdulieu.Visible = false;
            this.lblinkxuatdulieu.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblinkxuatdulieu_LinkClicked);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance1.TextHAlignAsString = "Center";
            appearance1.TextVAlignAsString = "Middle";
            this.ultraLabel1.Appearance = appearance1;
            this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold);
            this.ultraLabel1.Location = new System.Drawing.Point(333, 26);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(215, 37);
            this.ultraLabel1.TabIndex = 19;
            this.ultraLabel1.Text = "15A-TS";
            // 
            // C15a_TS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "C15a_TS";
            this.Size = new System.Drawing.Size(864, 508);
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion Component Designer generated code
    }
}
