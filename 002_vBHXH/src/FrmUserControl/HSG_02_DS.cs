/*
 * Edits the hsg_02_DS rows linked to the kykekhai record keyed by IdRef in one grid, and loads,
 * validates, saves and deletes them through services resolved from IoC. GetTable fixes the column
 * set and order, and LoadDetail and SaoChep add rows by position in that same order. Cell edits
 * set a row's Edited flag and clear issaved. ValidateData and BatLoiDongCotSai mark bad cells.
 * SaveDetail writes the named rows, deletes the ids queued in IdDelete, and updates the kykekhai
 * status using the check field. Rows can also come from another IdRef's stored records, or from
 * staff codes picked in FrmLinkDataHSNS_BangKe.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using vBHXH.Utils;
using vBHXH.Base;
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateHlp;
using System.Data;
using System.Drawing;
using nhibernateCor.IService;
using System.Linq;
using vBHXH.Frm;

namespace vBHXH.FrmUserControl
{
    public class HSG_02_DS : FunctionControlHasGrid
    {
        #region basdas
        /// <summary>
        /// Resolves the kykekhai, hsg_02_DS and staff services and hooks the cell-update handler
        /// that maintains the Edited flag.
        /// </summary>
        public HSG_02_DS()
        {
            InitializeComponent();

            _iKykekhaiService = IoC.Resolve<IkykekhaiService>();//KY KE KHAI
            _nsHosonhansuSrv = IoC.Resolve<Ins_hosonhansuService>();//NHANSU

            _ikykekhaiService = IoC.Resolve<IkykekhaiService>();
            _ihsg_02_dsservice = IoC.Resolve<Ihsg_02_DSService>();
            _nsHosonhansuSrv = IoC.Resolve<Ins_hosonhansuService>();
            ugDanhSach.AfterCellUpdate += new CellEventHandler(ugDanhSach_AfterCellUpdate);

            // Binding an empty table here gives the grid its columns and layout before any IdRef
            // is known; LoadDetail later replaces this source.
            ugDanhSach.DataSource = GetTable();
        }

        #endregion

        #region Properties
        public string Loai { get; set; }
        /// <summary>
        /// Staff of the logged-in company, filled by LocDuLieu. The name cell handlers look up
        /// staff in it by Ma, and InitializeLayout builds the name value list from it.
        /// </summary>
        private List<ns_hosonhansu> _nhansu;
        private readonly IkykekhaiService _iKykekhaiService;
        private readonly Ihsg_02_DSService _ihsg_02_dsservice;
        /// <summary>
        /// Holds the last staff record found by LayDuLieu_HSNS; it is overwritten on each code.
        /// </summary>
        private ns_hosonhansu ns;
        /// <summary>
        /// Gives column names from hsg_02_DS property names, so grid keys, DataRow columns and
        /// entity properties share one spelling.
        /// </summary>
        private PropertyDefault<hsg_02_DS> _mapName = new PropertyDefault<hsg_02_DS>();
        #endregion

        #region sfunction

        /// <summary>
        /// Hàm lọc dữ liệu
        /// </summary>
        /// <date>Create 21/10/2016</date>
        private void LocDuLieu()
        {
            try
            {
                //Kiểm tra xem dữ liệu đã tồn tại hay chưa
                kykekhai dd = _ikykekhaiService.Getbykey(int.Parse(IdRef));
                // Reads the staff list for the current company. If the service returns null, the
                // cached _nhansu keeps its previous contents.
                var nhansu = _nsHosonhansuSrv.Get_Alls(DangNhap.ThongTinCongTy.ID);
                if (nhansu != null)
                    _nhansu = nhansu.ToList();
                if (dd != null)
                {
                    int Loai = dd.Loai;//lấy loại tờ khai
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// Hàm gọi load dữ liệu
        /// </summary>
        /// <date>Create 21/10/2016</date>
        protected override void LoadData()
        {
            try
            {
                // The unit name and code boxes are read-only and filled from the logged-in company
                // before the detail rows load.
                txtTenDvi.Text = DangNhap.ThongTinCongTy.TenCongTy;
                txtMaDvi.Text = DangNhap.ThongTinCongTy.MaDonVi;
                LoadDetail();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Datatable chi tiết, QD595
        /// </summary>
        /// <date>Create 21/10/2016</date>
        public override DataTable GetTable()
        {
            var table = new DataTable();

            // stt numbers the captions, so each caption is a letter, a running count and a
            // bracket; the first captioned column gets "E1]", HovaTen gets "G2]" and GhiChu gets
            // "P9]".
            var stt = 1;
            // Id 0 marks a row not yet stored; SaoChep treats only ids above 0 as stored records.
            var column = table.Columns.Add("Id", typeof(int));
            column.DefaultValue = 0;

            //STT
            column = table.Columns.Add("Chiso1504642993", typeof(string));
            column.Caption = "E" + stt++ + "]";

            // Map_Property pairs the column with the named ns_hosonhansu property through
            // Map_Column, which lets a staff record be copied into a grid row.
            column = table.Columns.Add(_mapName.NameProperty(x => x.HovaTen), typeof(string));
            column.Caption = "G" + stt++ + "]";
            DataTableProcess.Map_Property<string>(column, Map_Column, x => x.HovaTen);
            column = table.Columns.Add(_mapName.NameProperty(x => x.CCNS), typeof(string));
            column.Caption = "H" + stt++ + "]";
            DataTableProcess.Map_Property<int>(column, Map_Column, x => x.CCNS);
            column = table.Columns.Add(_mapName.NameProperty(x => x.NgaySinh), typeof(DateTime));
            column.Caption = "J" + stt++ + "]";
            DataTableProcess.Map_Property<string>(column, Map_Column, x => x.NgaySinh);
            column = table.Columns.Add(_mapName.NameProperty(x => x.SoSoBHXH), typeof(string));
            column.Caption = "K" + stt++ + "]";
            DataTableProcess.Map_Property<string>(column, Map_Column, x => x.MaSoBHXH);
            column = table.Columns.Add(_mapName.NameProperty(x => x.SoToRoi), typeof(string));
            column.Caption = "L" + stt++ + "]";
            column = table.Columns.Add(_mapName.NameProperty(x => x.TuThang), typeof(string));
            column.Caption = "M" + stt++ + "]";
            DataTableProcess.Map_Property<string>(column, Map_Column, x => x.tuThang);
            column = table.Columns.Add(_mapName.NameProperty(x => x.DenThang), typeof(string));
            column.Caption = "N" + stt++ + "]";
            DataTableProcess.Map_Property<string>(column, Map_Column, x => x.denThang);
            column = table.Columns.Add(_mapName.NameProperty(x => x.GhiChu), typeof(string));
            column.Caption = "P" + stt++ + "]";
            // MaNV has no caption and is hidden in InitializeLayout; it holds the staff code of
            // the row.
            column = table.Columns.Add(_mapName.NameProperty(x => x.MaNV), typeof(string));
            DataTableProcess.Map_Property<string>(column, Map_Column, x => x.Ma);
            // Edited starts false on new and loaded rows, and ugDanhSach_AfterCellUpdate switches
            // it on at the first change.
            column = table.Columns.Add("Edited", typeof(bool));
            column.DefaultValue = false;
            return table;
        }

        /// <summary>
        /// Kiem tra du lieu bo sung sai
        /// </summary>
        public override bool ValidateData()
        {
            // Commits any value still being edited in the grid, so the checks below see it.
            ugDanhSach.UpdateData();
            // An empty grid, or one where no row has a name, passes at once and is not checked row
            // by row.
            if (ugDanhSach.Rows.Count == 0 || ugDanhSach.Rows.Count(c => c.Cells[_mapName.NameProperty(x => x.HovaTen)].Value.IsNotNullOrEmpty()) == 0)
                return true;
            var table = (DataTable)ugDanhSach.DataSource;

            var check = false;
            // Every row is checked, with no early exit, so each bad row gets its error marks. The
            // method returns true only if at least one row fails.
            foreach (DataRow row in table.Rows)
            {
                if (!BatLoiDongCotSai(row))
                    check = true;
            }
            return check;
        }

        /// <summary>
        /// Kiem tra loi dong cot mot dong
        /// </summary>
        public override bool BatLoiDongCotSai(DataRow row)
        {
            bool status = true;
            // Old marks are cleared first, so a row fixed since the last check shows no stale
            // errors.
            row.ClearErrors();
            // Rows with a blank name are not checked, matching SaveDetail, which skips them.
            if ((row[_mapName.NameProperty(x => x.HovaTen)] != null) && (!string.IsNullOrEmpty(row[_mapName.NameProperty(x => x.HovaTen)].ToString().Trim())))
            {
                if (regexHoTen.IsMatch(row[_mapName.NameProperty(x => x.HovaTen)].ToString()))
                {
                    row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.HovaTen)], AlertResource.Warning_SpecialCharField);
                    status = false;
                }
                // A SoSoBHXH that is blank after trimming is allowed. Any other value must be
                // exactly 10 characters: "12345" is marked, and so is a 10-digit value with a
                // leading space.
                if (!string.IsNullOrEmpty(row[_mapName.NameProperty(x => x.SoSoBHXH)].ToString().Trim()) && row[_mapName.NameProperty(x => x.SoSoBHXH)].ToString().Length != 10)
                {
                    row.SetColumnError(row.Table.Columns[_mapName.NameProperty(x => x.SoSoBHXH)], AlertResource.Warning_MaSoBHXH10);
                    status = false;
                }
                if (status == false)
                {
                    row.RowError = AlertResource.Waring_RowHasError;
                }
            }
            return status;
        }

        /// <summary>
        /// Rebuilds the grid from the stored records of IdRef and clears the pending delete list,
        /// so deletes queued before a reload are dropped.
        /// </summary>
        protected override void LoadDetail()
        {
            IdDelete = new List<int>();
            var table = GetTable();
            try
            {
                var stt = 1;
                // With no IdRef the grid is not rebound and keeps its current source.
                if (IdRef == null)
                    return;
                var list = _ihsg_02_dsservice.GetAllByIdref(int.Parse(IdRef));
                if (list.Count > 0)
                {
                    foreach (var item in list)
                    {
                        // Values are added by position and must follow GetTable's column order.
                        // Rows are numbered 1, 2, 3 in load order and start with Edited false.
                        table.Rows.Add(item.Id, stt, item.HovaTen, item.CCNS, item.NgaySinh, item.SoSoBHXH, item.SoToRoi, item.TuThang, item.DenThang, item.GhiChu, item.MaNV, false);
                        stt++;
                    }
                }
                // LocDuLieu runs before the rebind, so _nhansu is filled when the new data source
                // is attached.
                LocDuLieu();
                ugDanhSach.DataSource = table;
                issaved = true;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        public void SaveTemporary()
        {
            // Clearing check makes SaveDetail send status 2. LoadDetail then reloads the grid from
            // storage, so new rows come back with their assigned ids; a failed save is not
            // reloaded, so the unsaved edits stay.
            check = false;
            bool saved = SaveDetail();
            check = true;
            if (saved) LoadDetail();
        }
        /// <summary>
        /// Only rows with a non-empty name are sent. Each is turned into an entity with IdRef set,
        /// then added or updated in one call, and the queued ids are deleted after it. Any
        /// exception shows a message and returns false.
        /// </summary>
        protected override bool SaveDetail()
        {
            try
            {
                var dtos = new List<hsg_02_DS>();
                foreach (var row in ugDanhSach.Rows.Where(c => c.Cells[_mapName.NameProperty(x => x.HovaTen)].Value.IsNotNullOrEmpty()))
                {
                    hsg_02_DS hsg_02_D = null;
                    var mapIdRef = new PropertyDefault<hsg_02_DS>();
                    mapIdRef.Add(x => x.IdRef, int.Parse(IdRef));
                    // CreateEntity builds the hsg_02_DS from the row's columns, with IdRef
                    // supplied through mapIdRef.
                    hsg_02_D = ((DataRowView)row.ListObject).Row.CreateEntity(mapIdRef, null, "Edited");
                    // The name is taken from the cell's displayed text, trimmed, not from its raw
                    // value.
                    hsg_02_D.HovaTen = row.Cells[_mapName.Name(x => x.HovaTen)].Text.Trim();
                    dtos.Add(hsg_02_D);
                }
                if (dtos.Count > 0)
                {
                    _ihsg_02_dsservice.AddOrUpdate(dtos);
                }
                if (IdDelete.Count > 0)
                {
                    _ihsg_02_dsservice.Delete(IdDelete);
                }
                issaved = true;

                // The kykekhai status becomes 1 when check is true and 2 when SaveTemporary has
                // cleared it. check is then reset to true, so the next plain save sends 1 again.
                _iKykekhaiService.UpdateByID(Convert.ToInt32(IdRef), check == true ? 1 : 2);
                check = true;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Deletes every stored record of IdRef in one call, without touching the grid. Returns
        /// false if the service throws.
        /// </summary>
        protected override bool Delete()
        {
            bool result = true;
            try
            {
                _ihsg_02_dsservice.DeleteByIdRef(int.Parse(IdRef));
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Returns true even when removing the grid rows throws; the error is only shown.
        /// </summary>
        protected override bool DeleteRow()
        {
            try
            {
                DeleteRowGrid(ugDanhSach);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
            return true;
        }
        /// <summary>
        /// Selects the status that SaveDetail writes to kykekhai: true sends 1, false sends 2.
        /// </summary>
        bool check = true;

        protected override bool InsertRow()
        {
            var row = ugDanhSach.DisplayLayout.Bands[0].AddNew();
            // A new row gets Id 0, so saving inserts it as a new record.
            row.Cells[_mapName.NameProperty(x => x.Id)].Value = 0;
            Stt();
            return true;
        }

        /// <summary>
        /// Loads the records of IdRefSaoChep into a fresh table with Id 0, so they save as new
        /// records under the current IdRef. khongXoa decides whether the current grid rows are
        /// kept.
        /// </summary>
        private void SaoChep(int IdRef, int IdRefSaoChep, bool khongXoa)
        {
            try
            {
                DataTable dt = GetTable();
                List<hsg_02_DS> list = _ihsg_02_dsservice.GetAllByIdref(IdRefSaoChep);
                if (list != null && list.Count > 0)
                {
                    foreach (var item in list)
                    {
                        dt.Rows.Add(0, 0, item.HovaTen, item.CCNS, item.NgaySinh, item.SoSoBHXH, item.SoToRoi, item.TuThang, item.DenThang, item.GhiChu, item.MaNV, false);

                    }
                }
                else
                {
                    // When the source has no records, the grid and the delete list stay as they
                    // are.
                    return;
                }

                DataTable dtGridbd = (DataTable)ugDanhSach.DataSource;

                // Merge appends the current grid rows after the loaded ones. Example: 3 loaded
                // rows and 2 existing rows give 5 rows, with the loaded rows first.
                if (khongXoa)
                    dt.Merge(dtGridbd);
                else
                {
                    // When the current rows are replaced, their stored ids (above 0) are queued in
                    // IdDelete, so the next SaveDetail removes them from storage.
                    foreach (DataRow row in dtGridbd.Rows)
                    {

                        if ((int)row[_mapName.NameProperty(x => x.Id)] > 0)
                        {
                            IdDelete.Add((int)row[_mapName.NameProperty(x => x.Id)]);
                        }

                    }
                }
                // The unsaved flag is cleared, so the loaded rows count as pending changes.
                ugDanhSach.DataSource = dt;
                issaved = false;

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Hien thi dialog chon ban ghi sao chep tren
        /// form FrmSaoChep
        /// </summary>
        public void ShowDialogSaoChep(string loai, int idref, kykekhai kyKeKhai)
        {
            FrmCopyData frmsaochep = new FrmCopyData(loai, idref, kyKeKhai);
            // The grid is filled in frm_Closed, after the dialog closes, and only when it returns
            // OK.
            frmsaochep.Closed += new EventHandler(frm_Closed);
            frmsaochep.ShowDialog();
        }

        public override void FocusElement()
        {
            if (ugDanhSach.Rows.Count() > 0)
            {
                // Cell index 2 is the HovaTen column, after Id and the numbering column, so
                // editing starts on the first row's name.
                ugDanhSach.Rows[0].Cells[2].Activate();
                ugDanhSach.PerformAction(UltraGridAction.EnterEditMode);
            }
        }

        /// <summary>
        /// Lấy dữ liệu từ DM NV
        /// </summary>
        /// <param name="frmLinkDataHSNS_BangKe"></param>
        private void LayDuLieu_HSNS(FrmLinkDataHSNS_BangKe frmLinkDataHSNS_BangKe)
        {
            try
            {
                // Each code found is looked up in the staff service. The first match becomes a new
                // row appended to the current grid table. Codes that are null, empty or not found
                // are skipped.
                var deptCodes = frmLinkDataHSNS_BangKe.listhsns;
                if (deptCodes.Count > 0)
                {
                    int stt = 0;
                    DataTable table = null;
                    table = (DataTable)ugDanhSach.DataSource;
                    foreach (string Ma in deptCodes)
                    {
                        if (Ma != null && !string.IsNullOrEmpty(Ma))
                        {
                            var nhansu = _nsHosonhansuSrv.GetNVbyMa(Ma);
                            if (nhansu != null)
                            {
                                ns = (nhansu.ToList()).FirstOrDefault();
                                if (ns != null)
                                {
                                    // The numbering, SoToRoi and GhiChu columns are left unset. Id
                                    // and Edited take their column defaults, 0 and false, so the
                                    // row saves as new.
                                    var row = table.NewRow();
                                    row[_mapName.NameProperty(x => x.HovaTen)] = ns.HovaTen;
                                    row[_mapName.NameProperty(x => x.SoSoBHXH)] = ns.MaSoBHXH;
                                    row[_mapName.NameProperty(x => x.TuThang)] = ns.tuThang;
                                    row[_mapName.NameProperty(x => x.DenThang)] = ns.denThang;
                                    row[_mapName.NameProperty(x => x.MaNV)] = ns.Ma;
                                    row[_mapName.NameProperty(x => x.CCNS)] = ns.CCNS;
                                    row[_mapName.NameProperty(x => x.NgaySinh)] = ns.NgaySinh;
                                    table.Rows.Add(row);
                                }
                            }
                        }
                        stt++;
                    }
                    // Rebinding shows the appended rows, and the unsaved flag marks them as
                    // pending.
                    ugDanhSach.DataSource = table;
                    issaved = false;
                }

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        #endregion

        #region uG_D01TS_595_

        /// <summary>
        /// Turns off the grid's data error event and lets the cell leave edit mode when a value
        /// cannot be stored.
        /// </summary>
        private void uG_D01TS_595_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            try
            {
                e.RaiseErrorEvent = false;
                e.StayInEditMode = false;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// Runs after a cell leaves edit mode and reacts by column key, using the cell's value as
        /// ma.
        /// </summary>
        private void uG_D01TS_595_AfterExitEditMode(object sender, EventArgs e)
        {
            if (ugDanhSach.ActiveCell == null)
                return;
            var key = ugDanhSach.ActiveCell.Column.Key;
            var currentRow = ugDanhSach.ActiveCell.Row;
            var ma = ugDanhSach.ActiveCell.Value;
            switch (key)
            {
                case "HovaTen":
                    try
                    {
                        if (ugDanhSach.ActiveCell != null && ugDanhSach.ActiveCell.Column.Key == _mapName.NameProperty(x => x.HovaTen))
                        {
                            if (ma != null && !string.IsNullOrEmpty(ma.ToString()))
                            {
                                if (_nhansu != null)
                                {
                                    // The name cell's value is matched against the staff Ma, and
                                    // the row is filled from that record through Fill_Data and
                                    // MapTableName.
                                    var nhanu = _nhansu.FirstOrDefault(bv => bv.Ma == ma.ToString());
                                    if (nhanu != null)
                                    {
                                        ugDanhSach.Rows[ugDanhSach.ActiveCell.Row.Index].Fill_Data<ns_hosonhansu>(nhanu, MapTableName);
                                    }
                                }

                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        FormatProcess.ShowException(ex);
                    }
                    break;
                // Non-empty month values are rewritten with the result of
                // CaseClass.CheckNhapThangNam.
                case "TuThang":
                case "DenThang":
                    if (!string.IsNullOrEmpty(ma.ToString()))
                    {
                        // Non-empty from and to month values are reformatted by
                        // CaseClass.CheckNhapThangNam before being written back to the cell.
                        var maNCN = CaseClass.CheckNhapThangNam(ma.ToString());
                        ugDanhSach.ActiveCell.Value = maNCN;
                    }
                    break;
            }
        }

        /// <summary>
        /// Rows are deleted without the grid's confirmation prompt.
        /// </summary>
        private void uG_D01TS_595_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            e.DisplayPromptMsg = false;
        }

        /// <summary>
        /// Hides Id and MaNV and puts value lists on the name and CCNS columns. Widths and maximum
        /// lengths are set, and header and fixed-header styling is applied before BaseClass.FixGrid
        /// runs.
        /// </summary>
        private void uG_D01TS_595_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                var band = e.Layout.Bands[0];
                band.Columns["id"].Hidden = true;
                band.Columns[_mapName.NameProperty(x => x.MaNV)].Hidden = true;
                band.Columns[_mapName.NameProperty(x => x.HovaTen)].GetValueListNhanSu(_nhansu, false);
                band.Columns[_mapName.NameProperty(x => x.SoSoBHXH)].Width = 200;
                band.Columns[_mapName.NameProperty(x => x.HovaTen)].Width = 200;
                // Limits SoSoBHXH and SoToRoi input through FormatChiNhapSo(10). Together with
                // MaxLength 10, this matches the 10-character SoSoBHXH check in BatLoiDongCotSai.
                band.Columns[_mapName.NameProperty(x => x.SoSoBHXH)].FormatChiNhapSo(10);
                band.Columns[_mapName.NameProperty(x => x.SoToRoi)].FormatChiNhapSo(10);
                band.Columns[_mapName.NameProperty(x => x.CCNS)].GetValueListCCNS(true);
                band.Columns[_mapName.NameProperty(x => x.HovaTen)].MaxLength = 100;
                band.Columns[_mapName.NameProperty(x => x.SoSoBHXH)].MaxLength = 10;
                band.Columns[_mapName.NameProperty(x => x.SoToRoi)].MaxLength = 10;
                band.Columns[_mapName.NameProperty(x => x.GhiChu)].MaxLength = 255;


                band.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
                band.Override.HeaderAppearance.TextHAlign = HAlign.Center;
                e.Layout.UseFixedHeaders = true;
                band.Override.FixedHeaderIndicator = FixedHeaderIndicator.Button;
                BaseClass.FixGrid((UltraGrid)sender);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        #endregion

        #region Event
        private void frm_Closed(object sender, EventArgs e)
        {
            try
            {
                FrmCopyData frm = (FrmCopyData)sender;

                if (frm.DialogResult == DialogResult.OK)
                {
                    // On OK, SaoChep runs with the dialog's IdRef, source IdRef and khongXoa
                    // choice.
                    if (!string.IsNullOrEmpty(frm.IdrefSaoChep.ToString()) && !string.IsNullOrEmpty(frm.khongXoa.ToString()))
                        SaoChep(frm.IdRef, frm.IdrefSaoChep, frm.khongXoa);
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        public override void Declaration_ExportExcel()
        {
        }

        #endregion

        /// <summary>
        /// Sets a row's Edited flag on its first change and clears issaved. Changes to the
        /// numbering column are ignored, so renumbering does not mark rows as edited.
        /// </summary>
        private void ugDanhSach_AfterCellUpdate(object sender, CellEventArgs e)
        {
            try
            {
                // An Edited value whose text is empty is skipped. The flag is written only while
                // it is false, so later edits do not set it again.
                if (e.Cell != null && e.Cell.Column.Key != "Chiso1504642993" && !string.IsNullOrEmpty((e.Cell.Row.Cells["Edited"].Value).ToString()) && !(bool)e.Cell.Row.Cells["Edited"].Value)
                {
                    e.Cell.Row.Cells["Edited"].Value = true;
                    issaved = false;
                }
            }
            catch (Exception ex)
            {

                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// When a HovaTen list item is selected, reads the value of the selected item and fills the
        /// row from the staff record whose Ma matches it.
        /// </summary>
        private void ugDanhSach_CellListSelect(object sender, CellEventArgs e)
        {
            if (e.Cell != null && e.Cell.GetValueColumnList() != null)
            {
                try
                {
                    if (ugDanhSach.ActiveCell != null && ugDanhSach.ActiveCell.Column.Key == _mapName.NameProperty(x => x.HovaTen))
                    {
                        var ma = ugDanhSach.ActiveCell.ValueListResolved.GetValue(ugDanhSach.ActiveCell.ValueListResolved.SelectedItemIndex);
                        if (ma != null && !string.IsNullOrEmpty(ma.ToString()))
                        {
                            if (_nhansu != null)
                            {
                                var nhanu = _nhansu.FirstOrDefault(bv => bv.Ma == ma.ToString());
                                if (nhanu != null)
                                {
                                    ugDanhSach.Rows[ugDanhSach.ActiveCell.Row.Index].Fill_Data<ns_hosonhansu>(nhanu, MapTableName);
                                }
                            }

                        }
                    }
                }
                catch (Exception ex)
                {
                    FormatProcess.ShowException(ex);
                }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                var frm = new FrmLinkDataHSNS_BangKe();
                frm.ShowDialog();
                // Staff rows are added only when the dialog reports that it has data through
                // codulieu.
                if (frm.codulieu)
                {
                    LayDuLieu_HSNS(frm);
                    frm.Dispose();
                }

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }

        }

        #region Designer

        private System.ComponentModel.IContainer components = null;
        private Panel panel1;
        private UltraLabel label1;
        private Panel panel2;
        private UltraGrid ugDanhSach;
        private Button button1;
        private UltraTextEditor txtMaDvi;
        private UltraLabel ultraLabel2;
        private UltraTextEditor txtTenDvi;
        private UltraLabel ultraLabel1;
        private UltraLabel ultraLabel10;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the header panel and the grid panel and wires four grid events. AfterCellUpdate
        /// is hooked separately in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.panel1 = new Panel();
            this.ultraLabel10 = new UltraLabel();
            this.txtMaDvi = new UltraTextEditor();
            this.ultraLabel2 = new UltraLabel();
            this.txtTenDvi = new UltraTextEditor();
            this.ultraLabel1 = new UltraLabel();
            this.button1 = new Button();
            this.label1 = new UltraLabel();
            this.panel2 = new Panel();
            this.ugDanhSach = new UltraGrid();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaDvi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTenDvi)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ultraLabel10);
            this.panel1.Controls.Add(this.txtMaDvi);
            this.panel1.Controls.Add(this.ultraLabel2);
            this.panel1.Controls.Add(this.txtTenDvi);
            this.panel1.Controls.Add(this.ultraLabel1);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1000, 125);
            this.panel1.TabIndex = 22;
            // 
            // ultraLabel10
            // 
            this.ultraLabel10.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            appearance1.TextHAlignAsString = "Center";
            appearance1.TextVAlignAsString = "Middle";
            this.ultraLabel10.Appearance = appearance1;
            this.ultraLabel10.BorderStyleInner = UIElementBorderStyle.Inset;
            this.ultraLabel10.Font = new Font("Times New Roman", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel10.Location = new Point(854, 3);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new Size(146, 30);
            this.ultraLabel10.TabIndex = 134;
            this.ultraLabel10.Text = "";
            // 
            // txtMaDvi
            // 
            this.txtMaDvi.Anchor = AnchorStyles.None;
            this.txtMaDvi.Font = new Font("Times New Roman", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtMaDvi.Location = new Point(712, 62);
            this.txtMaDvi.MaxLength = 100;
            this.txtMaDvi.Name = "txtMaDvi";
            this.txtMaDvi.ReadOnly = true;
            this.txtMaDvi.Size = new Size(207, 31);
            this.txtMaDvi.TabIndex = 65;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Anchor = AnchorStyles.None;
            appearance2.TextHAlignAsString = "Center";
            appearance2.TextVAlignAsString = "Middle";
            this.ultraLabel2.Appearance = appearance2;
            this.ultraLabel2.Font = new Font("Times New Roman", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel2.Location = new Point(620, 62);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new Size(92, 31);
            this.ultraLabel2.TabIndex = 64;
            this.ultraLabel2.Text = "";
            // 
            // txtTenDvi
            // 
            this.txtTenDvi.Anchor = AnchorStyles.None;
            this.txtTenDvi.Font = new Font("Times New Roman", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtTenDvi.Location = new Point(175, 62);
            this.txtTenDvi.MaxLength = 255;
            this.txtTenDvi.Name = "txtTenDvi";
            this.txtTenDvi.ReadOnly = true;
            this.txtTenDvi.Size = new Size(445, 31);
            this.txtTenDvi.TabIndex = 63;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Anchor = AnchorStyles.None;
            appearance3.TextHAlignAsString = "Center";
            appearance3.TextVAlignAsString = "Middle";
            this.ultraLabel1.Appearance = appearance3;
            this.ultraLabel1.Font = new Font("Times New Roman", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel1.Location = new Point(83, 59);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new Size(92, 31);
            this.ultraLabel1.TabIndex = 62;
            this.ultraLabel1.Text = "";
            // 
            // button1
            // 
            this.button1.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.button1.Font = new Font("Arial", 10F);
            this.button1.Location = new Point(850, 92);
            this.button1.Name = "button1";
            this.button1.Size = new Size(146, 29);
            this.button1.TabIndex = 60;
            this.button1.Text = "";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // label1
            // 
            appearance4.TextHAlignAsString = "Center";
            appearance4.TextVAlignAsString = "Middle";
            this.label1.Appearance = appearance4;
            this.label1.Dock = DockStyle.Top;
            this.label1.Font = new Font("Times New Roman", 16F, FontStyle.Bold);
            this.label1.Location = new Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(1000, 62);
            this.label1.TabIndex = 0;
            this.label1.Text = "";
            // 
            // panel2
            // 
            this.panel2.AllowDrop = true;
            this.panel2.AutoScroll = true;
            this.panel2.AutoSize = true;
            this.panel2.Controls.Add(this.ugDanhSach);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(0, 125);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(1000, 383);
            this.panel2.TabIndex = 23;
            // 
            // ugDanhSach
            // 
            this.ugDanhSach.AllowDrop = true;
            this.ugDanhSach.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
            this.ugDanhSach.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            this.ugDanhSach.DisplayLayout.Override.WrapHeaderText = DefaultableBoolean.True;
            this.ugDanhSach.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToLastItem;
            this.ugDanhSach.Dock = DockStyle.Fill;
            this.ugDanhSach.Font = new Font("Times New Roman", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ugDanhSach.Location = new Point(0, 0);
            this.ugDanhSach.Name = "ugDanhSach";
            this.ugDanhSach.Size = new Size(1000, 383);
            this.ugDanhSach.TabIndex = 22;
            this.ugDanhSach.InitializeLayout += new InitializeLayoutEventHandler(this.uG_D01TS_595_InitializeLayout);
            this.ugDanhSach.AfterExitEditMode += new EventHandler(this.uG_D01TS_595_AfterExitEditMode);
            this.ugDanhSach.BeforeRowsDeleted += new BeforeRowsDeletedEventHandler(this.uG_D01TS_595_BeforeRowsDeleted);
            this.ugDanhSach.CellDataError += new CellDataErrorEventHandler(this.uG_D01TS_595_CellDataError);
            // 
            // HSG_02_DS
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.Name = "HSG_02_DS";
            this.Size = new Size(1000, 508);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaDvi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTenDvi)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
