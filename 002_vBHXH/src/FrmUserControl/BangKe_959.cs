/*
 * Edits a "959" list: two header text fields and a grid of detail rows, each pairing an employee
 * with a document. LoadData reads the header and then the rows for IdRef. Every grid edit sets a
 * row's IsUpdate flag. SaveMaster writes the header, and SaveDetail then sorts rows into adds,
 * updates and the ids queued in IdDelete. The employee list _nhansu, loaded by LocDuLieu, feeds
 * the grid's employee dropdown and the handlers that fill a row once an employee code is chosen.
 * Rows can also come from another period's copy, an Excel import or an employee picker.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Documents.Excel;
using qualaza;
using nhibernateCor.IService;
using nhibernateCor.Domain;
using vBHXH.Base;
using vBHXH.Utils;
using Infragistics.Win;
using System.Collections.Generic;
using nhibernateHlp;
using System.Linq;
using static vBHXH.Frm.DangNhap;
using nhibernateDa;
using vBHXH.Frm;

namespace vBHXH.FrmUserControl
{
    /// <summary>
    /// IdRef (a numeric string), IdDelete, InputValidate, Map_Column and MapTableName are not
    /// declared here, so they come from FunctionControlHasGrid.
    /// </summary>
    public class BangKe_959 : FunctionControlHasGrid
    {
        /// <summary>Column keys, captions and file names of the list.</summary>
        private static class CommonConstants
        {
            /// <summary>
            /// IS_UPD is the key of the boolean column GetTable adds last, which SaveDetail reads
            /// to tell edited saved rows from untouched ones.
            /// </summary>
            public static class MasterColumn { public const string ID = "ID"; public const string STT = "STT"; public const string IS_UPD = "IsUpdate"; }
            public static class MasterCaption { public const string MA_NHAN_VIEN = "Mã nhân viên"; }
            public static class CopyName { public const string FILE_MAU_BANG_KE_959 = "Mau_BangKe_959.xlsx"; }
            public static class ProcessFileName { public const string EXCEL = ".xlsx"; }
            public static class ExcelFolderType { public const string HSNS953 = "BangKe_959"; }
            public static class ExcelFileName { public const string BANG_KE_959_NAMXXXX = "BangKe_959"; }
        }
        /// <summary>
        /// Services are resolved once in the constructor and used by every load, save and delete
        /// below.
        /// </summary>
        readonly Ins_hosonhansuService _nsHosonhansuSrv;
        readonly IkykekhaiService _ikykekhaiService;
        readonly Ihs_BangKe_959_dtService _bangkeService;
        readonly Ihs_BangKe_959_msService _hs_BangKe_959MSSrv;
        /// <summary>
        /// Employees of the current company, filled by LocDuLieu; stays null until then, and the
        /// dropdown and auto-fill handlers do nothing while it is null.
        /// </summary>
        private System.Collections.Generic.List<nhibernateCor.Domain.ns_hosonhansu> _nhansu = null;
        public string Loai { get; set; }
        public int Thang { get; set; }
        public int Nam { get; set; }

        /// <summary>
        /// Reassigned on every code processed by LayDuLieu_HSNS; holds the last employee found.
        /// </summary>
        ns_hosonhansu ns;
        /// <summary>
        /// Yields property names of hs_BangKe_959_dt, used as column keys so grid columns and
        /// entity properties share names.
        /// </summary>
        PropertyDefault<hs_BangKe_959_dt> _mapName = new PropertyDefault<hs_BangKe_959_dt>();


        /// <summary>
        /// khai_bao_load_hoso
        /// </summary>
        private Dictionary<int, string> flagHoSoNS = new Dictionary<int, string>();
        private List<nhibernateCor.Domain.hs_BangKe_959_dt> listBackUp = new List<nhibernateCor.Domain.hs_BangKe_959_dt>();

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.Misc.UltraLabel label1;
        private System.Windows.Forms.Panel panel2;
        private Infragistics.Win.UltraWinGrid.UltraGrid uG_BangKe_959;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtKemTheo;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNoiDung;
        private Infragistics.Win.Misc.UltraLabel label4;
        private System.Windows.Forms.Button button1;

        /// <summary>
        /// The grid gets an empty table from GetTable right away, so its columns exist before
        /// LoadData fills any rows.
        /// </summary>
        public BangKe_959()
        {
            InitializeComponent();
            //Init service
            _nsHosonhansuSrv = IoC.Resolve<Ins_hosonhansuService>();
            _ikykekhaiService = IoC.Resolve<IkykekhaiService>();
            _hs_BangKe_959MSSrv = IoC.Resolve<Ihs_BangKe_959_msService>();
            _bangkeService = IoC.Resolve<Ihs_BangKe_959_dtService>();
            // These two handlers are wired here; the remaining grid events are wired in
            // InitializeComponent.
            uG_BangKe_959.AfterCellUpdate += uG_BangKe_959_AfterCellUpdate;
            uG_BangKe_959.CellListSelect += uG_BangKe_959_CellListSelect;
            // Set Datasource to grid
            uG_BangKe_959.DataSource = GetTable();
        }

        /// <summary>
        /// Passes the embedded template resource to FormatProcess with the copy name and the .xlsx
        /// extension to save and open it.
        /// </summary>
        public void FileMau()
        {
            FormatProcess.SaveAndRunFileEmbedded("TK1-TS.Resources.Mẫu nhập hoso_bangke_959.xlsx",
                CommonConstants.CopyName.FILE_MAU_BANG_KE_959,
                CommonConstants.ProcessFileName.EXCEL, null);
        }
        /// <summary>
        /// Refreshes _nhansu with all employees of ThongTinCongTy.ID; if the service returns null,
        /// the previous list is kept. Errors are shown rather than thrown.
        /// </summary>
        private void LocDuLieu()
        {
            try
            {
                // Throws FormatException if IdRef is not numeric; the catch below shows it.
                var kk = _ikykekhaiService.Getbykey(Int32.Parse(IdRef));
                var lns = _nsHosonhansuSrv.Get_Alls(ThongTinCongTy.ID);
                if (lns != null)
                    //Lấy tất cả nhân viên của công ty
                    this._nhansu = lns.ToList();
                if (kk != null)
                {
                    var loaikk = kk.Loai;
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }

        }
        /// <summary>
        /// Header first, then rows; an exception from either is shown and the rest of the load is
        /// skipped.
        /// </summary>
        protected override void LoadData()
        {

            try
            {
                LoadMaster();
                LoadDetail();
            }
            catch (Exception ex)
            {

                FormatProcess.ShowException(ex);
            }
        }


        /// <summary>
        /// Column order is a contract: LoadDetail and SaoChep add rows as positional object arrays
        /// in exactly this order (id, STT, employee, number, type, number, date, agency, summary,
        /// note, flag), and SaveDetail reads the id from cell 0. Inserting or moving a column
        /// shifts every one of those arrays.
        /// </summary>
        public override DataTable GetTable()
        {
            // Khởi tao data source cho Grid
            DataTable dt = new DataTable();
            //Sử dụng SP_121 id auto
            var prId = dt.Columns.Add("idRef", typeof(int));
            // A default of 0 makes rows added in the grid count as new when SaveDetail checks Id
            // <= 0.
            prId.DefaultValue = 0;

            //STT
            //Sử dụng SP_12 của 959
            var proStt = dt.Columns.Add("STT", typeof(string));
            proStt.Caption = "STT";
            //Sử dụng SP_43 của phụ lục 04-TK_HSKK
            var proMaNhanVien = dt.Columns.Add("MaNhanVien", typeof(string));
            proMaNhanVien.Caption = CommonConstants.MasterCaption.MA_NHAN_VIEN;
            // Links the employee column to a property of Map_Column, presumably so Fill_Data can
            // copy the employee's name into it.
            DataTableProcess.Map_Property(proMaNhanVien, Map_Column, x => x.HovaTen);
            //Sử dụng SP_159 
            var proSoDinhDanh = dt.Columns.Add(_mapName.NameProperty(y=>y.SoDinhDanh), typeof(string));
            proSoDinhDanh.Caption = "Số sổ BHXH";
            DataTableProcess.Map_Property(proSoDinhDanh, Map_Column, x => x.SoSoBHXH);

            //Sử dụng SP_159 cua 959
            var proTenloaivanban = dt.Columns.Add(_mapName.NameProperty(y=>y.TenLoaiVanBan), typeof(string));
            proTenloaivanban.Caption = "Loại văn bản";
            //Số văn bản
            var prosSoChungTu = dt.Columns.Add(_mapName.NameProperty(y=>y.SoVanBan), typeof(string));
            prosSoChungTu.Caption = "Số";
            //Cột ngày phát hành ngày văn bản
            var proNgayChungTu = dt.Columns.Add(_mapName.NameProperty(y=>y.NgayVanBan), typeof(DateTime));
            proNgayChungTu.Caption = "Ngày, tháng, năm chứng từ";
            //Cột cơ quan phát hành văn bản
            var proCoQuanVanBan = dt.Columns.Add(_mapName.NameProperty(y=>y.CoQuanVanBan), typeof(string));
            proCoQuanVanBan.Caption = "Cơ quan, đơn vị, tổ chức ban hành chứng từ";
            var proTrichYeuVanBan = dt.Columns.Add(_mapName.NameProperty(y=>y.TrichYeuVanBan), typeof(string));
            proTrichYeuVanBan.Caption = "Trích yếu nội dung";
            //cột ghi chú
            var proGhiChu = dt.Columns.Add(_mapName.NameProperty(y=>y.GhiChu), typeof(string));
            proGhiChu.Caption = "Ghi chú";

            //Add cot check de biet du lieu co sua hay khong
            var proDel = dt.Columns.Add(CommonConstants.MasterColumn.IS_UPD, typeof(bool));
            // New rows start unedited; uG_BangKe_959_AfterCellUpdate switches it to true.
            proDel.DefaultValue = false;
            return dt;
        }

        /// <summary>
        /// Returns true when something is wrong: either the highlighter found grid errors, or
        /// KiemTraRong found no non-empty cell (for example a grid with zero rows).
        /// </summary>
        public override bool ValidateData()
        {
            var dtSource = (DataTable)uG_BangKe_959.DataSource;
            bool isError = false;
            if (InputValidate != null)
            {
                bool ktGrid = ValidateHighlight.UltraGridError(uG_BangKe_959, InputValidate);
                if (ktGrid)
                    isError = true;
            }

            var kt = KiemTraRong(dtSource);
            if (!kt)
            {
                return true;
            }
            return isError;
        }

        /// <summary>
        /// True as soon as any cell in any row has non-empty text; the break only leaves the column
        /// loop, so later rows are still scanned, but the result cannot go back to false. An empty
        /// table gives false.
        /// </summary>
        public bool KiemTraRong(DataTable dt)
        {
            bool kt = false;
            if (dt.Rows.Count >= 1)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    for (int j = 0; j < dt.Columns.Count; j++)
                    {
                        if (ConvertProcess.StrNotNullOrEmpty(dt.Rows[i][j].ToString()))
                        {
                            kt = true;
                            break;
                        }
                    }
                }
            }
            return kt;
        }

        /// <summary>
        /// Shows the header stored for IdRef, or blanks both text boxes when none exists (null or
        /// ID 0).
        /// </summary>
        protected override void LoadMaster()
        {
            var list = _hs_BangKe_959MSSrv.Get(IdRef);
            if (list != null && list.ID > 0)
            {
                txtNoiDung.Text = list.NoiDung;
                txtKemTheo.Text = list.KemTheo;
            }
            else
            {
                txtNoiDung.Text = "";
                txtKemTheo.Text = "";
            }
        }

        /// <summary>
        /// IdDelete is reset first so deletes queued for an earlier record are not carried over.
        /// STT is numbered from 1 in load order. The date text has a trailing " 0:00:00" or "
        /// 12:00:00 AM" removed before conversion, so a value like "d/m/y 12:00:00 AM" becomes
        /// "d/m/y".
        /// </summary>
        protected override void LoadDetail()
        {
            IdDelete = new List<int>();
            DataTable dt = GetTable();
            try
            {
                int i = 1;
                // Returns before LocDuLieu when IdRef is null, so _nhansu is not refreshed and the
                // grid keeps its previous source.
                if (IdRef == null) return;
                var list = _bangkeService.GetAll_hs_Bangke_959_dt_ByIDRef(Int32.Parse(IdRef));
                if (list.Count > 0)
                {
                    listBackUp = list.ToList();
                    foreach (var hs in list)
                    {
                        dt.Rows.Add(new object[]
                        {
                            hs.Id,i,hs.HoTen,hs.SoDinhDanh,hs.TenLoaiVanBan,hs.SoVanBan,ConvertProcess.ConvertCultureVNFix(hs.NgayVanBan.Replace(" 0:00:00","").Replace(" 12:00:00 AM",
                                "").Trim()),hs.CoQuanVanBan,hs.TrichYeuVanBan,hs.GhiChu,false
                        });
                        i++;
                    }

                }
                // Loads employees before the DataSource is assigned, so the grid's layout event,
                // raised again by the new source, can build the employee dropdown from a filled
                // list.
                LocDuLieu();
                uG_BangKe_959.DataSource = dt;

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// Updates the header when one already exists for IdRef (ID &gt; 0), otherwise inserts a
        /// new one; IdRef is parsed, so a non-numeric value throws here.
        /// </summary>
        protected override bool SaveMaster()
        {
            // Load du lieu tu form
            var model = _hs_BangKe_959MSSrv.Get(IdRef) ?? new hs_BangKe_959_ms();
            model.IdRef = Int32.Parse(IdRef);
            model.NoiDung = txtNoiDung.Text;
            model.KemTheo = txtKemTheo.Text;
            if (model.ID > 0)
                _hs_BangKe_959MSSrv.Update_BangKe_959(model);
            else
                _hs_BangKe_959MSSrv.Add_BangKe_959(model);
            return true;
        }

        /// <summary>
        /// Each grid row becomes an entity. Id &gt; 0 with IsUpdate true is updated; Id &lt;= 0
        /// with a non-blank employee is added; Id &gt; 0 and not edited is skipped, and blank new
        /// rows are dropped. Adds run first, then updates, then the deletes queued in IdDelete. An
        /// exception is shown and false returned, but writes made before it stay done.
        /// </summary>
        protected override bool SaveDetail()
        {
            try
            {
                List<nhibernateCor.Domain.hs_BangKe_959_dt> listupdate = new List<hs_BangKe_959_dt>();
                List<nhibernateCor.Domain.hs_BangKe_959_dt> listAdd = new List<hs_BangKe_959_dt>();
                foreach (UltraGridRow row in uG_BangKe_959.Rows)
                {
                    // Tao 1 doi tuong moi
                    nhibernateCor.Domain.hs_BangKe_959_dt model = null;
                    nhibernateCor.Domain.hs_BangKe_959_dt md = new hs_BangKe_959_dt()
                    {
                        IdRef = Int32.Parse(IdRef),
                        // Lay du lieu tu Grid de luu vao truong do doi tuong
                        Id = Int32.Parse(string.IsNullOrEmpty(row.Cells[0].Value.ToString()) ? "0" : row.Cells[0].Value.ToString()),
                        HoTen = row.Cells["MaNhanVien"].Text.Trim(),
                        SoDinhDanh = row.Cells[_mapName.NameProperty(y => y.SoDinhDanh)].Value.ToString().Trim(),
                        TenLoaiVanBan = row.Cells[_mapName.NameProperty(y => y.TenLoaiVanBan)].Value.ToString().Trim(),
                        SoVanBan = row.Cells[_mapName.NameProperty(y => y.SoVanBan)].Value.ToString().Trim(),
                        NgayVanBan = row.Cells[_mapName.NameProperty(y => y.NgayVanBan)].Value.ToString().Trim(),
                        CoQuanVanBan = row.Cells[_mapName.NameProperty(y => y.CoQuanVanBan)].Value.ToString().Trim(),
                        TrichYeuVanBan = row.Cells[_mapName.NameProperty(y => y.TrichYeuVanBan)].Value.ToString().Trim(),
                        GhiChu = row.Cells[_mapName.NameProperty(y => y.GhiChu)].Value.ToString().Trim(),
                    };
                    model = md;
                    if (model.Id > 0 && (bool)row.Cells[CommonConstants.MasterColumn.IS_UPD].Value) listupdate.Add(model);
                    else if (model.Id <= 0)
                    {
                        if (model.HoTen != null && !string.IsNullOrEmpty(model.HoTen.Trim()))
                        {
                            listAdd.Add(model);
                        }
                    }
                }
                if (listAdd.Count > 0)
                {
                    foreach (var model in listAdd)
                    {
                        _bangkeService.Add_hs_Bangke_959_dt(model);
                    }
                }
                if (listupdate.Count > 0)
                {
                    foreach (var model in listupdate)
                    {
                        _bangkeService.Update_hs_Bangke_959_dt(model);
                    }
                }
                if (IdDelete.Count > 0)
                {
                    _bangkeService.Delete(IdDelete);
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Deletes the details of IdRef before the header; a failure in either is shown and
        /// reported as false.
        /// </summary>
        protected override bool Delete()
        {
            bool kq = true;
            try
            {
                _bangkeService.DeleteByIdRef(Int32.Parse(IdRef));
                _hs_BangKe_959MSSrv.Delete_BangKe_959(Int32.Parse(IdRef));
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                kq = false;
            }
            return kq;
        }

        /// <summary>
        /// Always returns true; an exception from DeleteRowGrid is only shown.
        /// </summary>
        protected override bool DeleteRow()
        {
            // Dong cac ban ghi dang chon =  True de xoa khi sua
            try
            {
                DeleteRowGrid(uG_BangKe_959);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
            return true;
        }

        /// <summary>
        /// Id 0 marks the new row as an add for SaveDetail; Stt() is then called on the grid.
        /// </summary>
        protected override bool InsertRow()
        {
            // Insert 1 dong moi vao grid
            UltraGridRow row = uG_BangKe_959.DisplayLayout.Bands[0].AddNew();
            row.Cells[CommonConstants.MasterColumn.ID].Value = 0;
            Stt();
            return true;
        }

        /// <summary>
        /// Copies another record's header and rows into this form. The header is applied before the
        /// rows are checked, so a source with no rows still overwrites the text boxes and then
        /// returns with the grid unchanged. Copied rows get id 0 and STT 0, so they are saved as
        /// new rows.
        /// </summary>
        void SaoChep(int IdRef, int IdRefSaoChep, bool khongXoa)
        {
            try
            {
                var model = _hs_BangKe_959MSSrv.Get(IdRefSaoChep.ToString());
                //gan gia tri control
                if (model != null && model.ID > 0)
                {
                    txtNoiDung.Text = model.NoiDung;
                    txtKemTheo.Text = model.KemTheo;
                }
                else
                {
                    txtNoiDung.Text = "";
                    txtKemTheo.Text = "";
                }
                DataTable dt = GetTable();
                // Lay danh sach cac ban ghi gui len
                IList<nhibernateCor.Domain.hs_BangKe_959_dt> list;
                list = _bangkeService.GetAll_hs_Bangke_959_dt_ByIDRef(IdRefSaoChep);
                if (list != null && list.Count > 0)
                {
                    foreach (nhibernateCor.Domain.hs_BangKe_959_dt hs in list)
                    {
                      
                        //cap nhat cac ban ghi trong GridView
                        dt.Rows.Add(new object[]
                        {
                            0, 0, hs.HoTen, hs.SoDinhDanh, hs.TenLoaiVanBan, hs.SoVanBan, ConvertProcess.ConvertCultureVNFix(hs.NgayVanBan),
                            hs.CoQuanVanBan, hs.TrichYeuVanBan, hs.GhiChu, false
                        });
                    }
                }
                else
                {
                    return;
                }
                // With khongXoa true, the current rows are merged into the copied table and kept.
                // Otherwise their saved ids are queued for deletion and the copied rows replace
                // them on screen.
                var dtsource = (DataTable)uG_BangKe_959.DataSource;
                // Chuyển dữ liệu từ kho dữ liệu sang Grid
                if (khongXoa)
                    dt.Merge(dtsource);
                else
                {
                    foreach (DataRow r in dtsource.Rows)
                    {
                        if ((int)r[CommonConstants.MasterColumn.ID] > 0)
                            IdDelete.Add((int)r[CommonConstants.MasterColumn.ID]);
                    }
                }
                // Bind datasource to Grid
                uG_BangKe_959.DataSource = dt;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        // Hiển Sao chép 
        public void ShowDialogSaoChep(string loai,int idref,kykekhai kyKeKhai)
        {

            FrmCopyData frm = new FrmCopyData(loai,idref,kyKeKhai);
            frm.Closed += frm_Closed;
            frm.ShowDialog();
        }

        /// <summary>
        /// Opens the Excel reader with this grid's columns, excluding the ID key. On OK the
        /// imported table is loaded into the grid, replacing rows unless AddNew was chosen, and the
        /// row numbers are then rebuilt.
        /// </summary>
        public void NapDuLIeu()
        {
            FrmReadExcel frm = new FrmReadExcel(CommonConstants.ExcelFolderType.HSNS953, "");
            if (frm.ShowDialog(GetTable().Columns, 2, new[] { CommonConstants.MasterColumn.ID }) == DialogResult.OK)
            {
                try
                {
                    NapDuLieu(frm.Table, !frm.AddNew, uG_BangKe_959, CommonConstants.MasterColumn.ID);
                    CapNhatStt(uG_BangKe_959);
                }
                catch (Exception ex)
                {
                    FormatProcess.ShowException(ex);
                }

            }

        }


        /// <summary>
        /// Cell index 2 is the employee column in GetTable's order, so editing starts there on the
        /// first row; nothing happens when the grid is empty.
        /// </summary>
        public override void FocusElement()
        {
            if (uG_BangKe_959.Rows.Count() > 0)
            {
                uG_BangKe_959.Rows[0].Cells[2].Activate();
                uG_BangKe_959.PerformAction(UltraGridAction.EnterEditMode);
            }

        }

        /// <summary>
        /// Writes the grid in the Excel 97-2003 workbook format under the list's file name.
        /// </summary>
        private void lblinkxuatdulieu_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FormatProcess.ExportDataToExcel(uG_BangKe_959, CommonConstants.ExcelFileName.BANG_KE_959_NAMXXXX, WorkbookFormat.Excel97To2003);
        }

        /// <summary>
        /// Silences the grid's own error prompt for a bad value and leaves edit mode, so a rejected
        /// entry does not lock the user in the cell.
        /// </summary>
        private void uG_BangKe_959_CellDataError(object sender, CellDataErrorEventArgs e)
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
        /// Once the employee cell is committed, looks up that code in _nhansu and copies the
        /// employee's mapped fields into the same row. An unknown code or a null list leaves the
        /// row as typed.
        /// </summary>
        private void uG_BangKe_959_AfterExitEditMode(object sender, EventArgs e)
        {
            try
            {
                if (uG_BangKe_959.ActiveCell != null && uG_BangKe_959.ActiveCell.Column.Key == "MaNhanVien")
                {
                    object ma = uG_BangKe_959.ActiveCell.Value;
                    if (ma != null && !string.IsNullOrEmpty(ma.ToString()))
                    {
                        if (this._nhansu != null)
                        {
                            var itemns = this._nhansu.FirstOrDefault(bv => bv.Ma == ma.ToString());
                            if (itemns != null)
                            {
                                DataTableProcess.Fill_Data(uG_BangKe_959.Rows[uG_BangKe_959.ActiveCell.Row.Index], itemns, MapTableName);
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

        /// <summary>
        /// Rows are removed without the grid's confirmation prompt.
        /// </summary>
        private void uG_BangKe_959_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            //Tat hien thi thong bao
            e.DisplayPromptMsg = false;
        }

        /// <summary>
        /// Runs whenever the grid gets a new source. The dropdown is built from _nhansu at that
        /// moment, so a list loaded later only appears after the next rebind. The id column is
        /// hidden because the user never edits it.
        /// </summary>
        private void uG_BangKe_959_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                //Set Width, Hidden cot va SortIndicator
                UltraGridBand band0 = e.Layout.Bands[0];
                band0.Columns["idRef"].Hidden = true;
                FormatProcess.GetValueListNhanSu(band0.Columns["MaNhanVien"],this._nhansu, false);
                FormatProcess.FormatSoDinhDanh(band0.Columns[_mapName.NameProperty(y=>y.SoDinhDanh)]);
                band0.Columns[_mapName.NameProperty(y => y.SoDinhDanh)].Width = 200;
                band0.Columns[_mapName.NameProperty(y => y.TenLoaiVanBan)].Width = 250;
                band0.Columns[_mapName.NameProperty(y => y.SoVanBan)].Width = 200;
                band0.Columns[_mapName.NameProperty(y => y.NgayVanBan)].Width = 200;

                band0.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
                band0.Override.HeaderAppearance.TextHAlign = HAlign.Center;

                e.Layout.UseFixedHeaders = true;
                band0.Override.FixedHeaderIndicator = FixedHeaderIndicator.Button;
                // Thiết lập
                UltraGrid grid = (UltraGrid)sender;
                BaseClass.FixGrid(grid, true, false);

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Starts the copy from the values the dialog exposes after it closes.
        /// </summary>
        private void frm_Closed(object sender, EventArgs e)
        {
            try
            {
                FrmCopyData frm = (FrmCopyData)sender;
                if (!string.IsNullOrEmpty(frm.IdrefSaoChep.ToString()) && !string.IsNullOrEmpty(frm.khongXoa.ToString()))
                    SaoChep(frm.IdRef, frm.IdrefSaoChep, frm.khongXoa);
            }
            catch (Exception ex)
            {

                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Any committed change outside STT marks the row edited. Setting IsUpdate fires this event
        /// again, but the flag is then already true, so it does not loop. Values written by
        /// Fill_Data also set it.
        /// </summary>
        private void uG_BangKe_959_AfterCellUpdate(object sender, CellEventArgs e)
        {
            try
            {
                if (e.Cell != null && e.Cell.Column.Key != CommonConstants.MasterColumn.STT)
                {
                    // The emptiness check skips rows whose flag cell has no text before the value
                    // is cast to bool.
                    if (!string.IsNullOrEmpty(e.Cell.Row.Cells[CommonConstants.MasterColumn.IS_UPD].Value.ToString()) && !(bool)e.Cell.Row.Cells[CommonConstants.MasterColumn.IS_UPD].Value)
                        e.Cell.Row.Cells[CommonConstants.MasterColumn.IS_UPD].Value = true;
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Handles a pick from the employee dropdown. The code is read from the value list's
        /// selected item rather than from the cell value, then the row is filled from _nhansu in
        /// the same way as in AfterExitEditMode.
        /// </summary>
        private void uG_BangKe_959_CellListSelect(object sender, CellEventArgs e)
        {
            if (e.Cell != null && e.Cell.GetValueColumnList() != null)
            {
                try
                {
                    if (uG_BangKe_959.ActiveCell != null && uG_BangKe_959.ActiveCell.Column.Key == "MaNhanVien")
                    {
                        var i = uG_BangKe_959.ActiveCell.ValueListResolved.SelectedItemIndex;
                        object ma = uG_BangKe_959.ActiveCell.ValueListResolved.GetValue(i);
                        if (ma != null && !string.IsNullOrEmpty(ma.ToString()))
                        {
                            if (this._nhansu != null)
                            {
                                var itemns = this._nhansu.FirstOrDefault(bv => bv.Ma == ma.ToString());
                                if (itemns != null)
                                {
                                    DataTableProcess.Fill_Data(uG_BangKe_959.Rows[uG_BangKe_959.ActiveCell.Row.Index], itemns, MapTableName);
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

        /// <summary>
        /// Caps the content at 225 characters: 230 typed characters show the message and are cut
        /// back to 225. The assignment raises this event again, but the length is then 225, so it
        /// stops.
        /// </summary>
        private void txtNoiDung_ValueChanged(object sender, EventArgs e)
        {
            if (txtNoiDung.Text.Length > 225)
            {
                MessageBox.Show("Kích thước nội dung vượt quá 225 ký tự nhập tối đa. Vui lòng kiểm tra lại", "Thông báo", MessageBoxButtons.OK);
                txtNoiDung.Text = txtNoiDung.Text.Substring(0, 225);
            }
        }

        /// <summary>
        /// Same 225-character cap as txtNoiDung_ValueChanged, applied to the attachment text.
        /// </summary>
        private void txtKemTheo_ValueChanged(object sender, EventArgs e)
        {
            if (txtKemTheo.Text.Length > 225)
            {
                MessageBox.Show("Kích thước kèm theo vượt quá 225 ký tự nhập tối đa. Vui lòng kiểm tra lại", "Thông báo", MessageBoxButtons.OK);
                txtKemTheo.Text = txtKemTheo.Text.Substring(0, 225);
            }
        }

        /// <summary>
        /// The picker is modal, so the loading overlay appears only after it closes. The overlay
        /// covers the row-adding step and is closed in finally even if that step throws.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                FrmLinkDataHSNS_BangKe frmLinkDataHSNS_BangKe = new FrmLinkDataHSNS_BangKe();
                frmLinkDataHSNS_BangKe.ShowDialog();
                ZThreadLoadingFrm.ShowForm("Đang xử lý...", ParentForm.Handle);
                LayDuLieu_HSNS(frmLinkDataHSNS_BangKe);
                frmLinkDataHSNS_BangKe.Dispose();
            }
            catch (Exception ex)
            {

                FormatProcess.ShowException(ex);
            }
            finally
            {
                ZThreadLoadingFrm.CloseForm();
            }
        }

        /// <summary>
        /// Adds one grid row per chosen code that resolves to an employee, using the first match.
        /// Only the employee code and the social-insurance book number are set. The rows are
        /// appended to the current table, keep id 0 and IsUpdate false, and are therefore saved as
        /// new rows. Blank or unknown codes are skipped.
        /// </summary>
        private void LayDuLieu_HSNS(FrmLinkDataHSNS_BangKe frmLinkDataHSNS_BangKe)
        {
            try
            {
                int stt = 0;
                var listhsns = frmLinkDataHSNS_BangKe.listhsns;
                if (listhsns.Count > 0)
                {
                    int i = 0;
                    DataTable dt = null;
                    dt = (DataTable)uG_BangKe_959.DataSource;
                    foreach (string hsns in listhsns)
                    {
                        if (hsns != null && !string.IsNullOrEmpty(hsns))
                        {
                            var model = _nsHosonhansuSrv.GetNVbyMa(hsns);
                            if (model != null)
                            {
                                ns = model.ToList().FirstOrDefault();
                                if (ns != null)
                                {
                                    DataRow dr = dt.NewRow();
                                    dr["MaNhanVien"] = ns.Ma;
                                    dr[_mapName.NameProperty(y => y.SoDinhDanh)] = ns.SoSoBHXH;
                                    dt.Rows.Add(dr);
                                }

                            }
                        }
                        i++;
                    }
                    uG_BangKe_959.DataSource = dt;
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Disposes designer components before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// panel1 is docked to the top and holds the header fields and the fetch button; panel2
        /// fills the rest with the grid. panel2 is added to Controls before panel1 so that the fill
        /// dock takes only the space left below the top panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtKemTheo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.txtNoiDung = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label4 = new Infragistics.Win.Misc.UltraLabel();
            this.label1 = new Infragistics.Win.Misc.UltraLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.uG_BangKe_959 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.button1 = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtKemTheo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNoiDung)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uG_BangKe_959)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.txtKemTheo);
            this.panel1.Controls.Add(this.ultraLabel1);
            this.panel1.Controls.Add(this.txtNoiDung);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(864, 125);
            this.panel1.TabIndex = 22;
            // 
            // txtKemTheo
            // 
            this.txtKemTheo.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtKemTheo.Font = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtKemTheo.Location = new System.Drawing.Point(188, 63);
            this.txtKemTheo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtKemTheo.Name = "txtKemTheo";
            this.txtKemTheo.Size = new System.Drawing.Size(588, 27);
            this.txtKemTheo.TabIndex = 58;
            this.txtKemTheo.ValueChanged += new System.EventHandler(this.txtKemTheo_ValueChanged);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.ultraLabel1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel1.Location = new System.Drawing.Point(88, 63);
            this.ultraLabel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(94, 27);
            this.ultraLabel1.TabIndex = 59;
            this.ultraLabel1.Text = "Kèm theo";
            // 
            // txtNoiDung
            // 
            this.txtNoiDung.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtNoiDung.Font = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNoiDung.Location = new System.Drawing.Point(188, 33);
            this.txtNoiDung.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtNoiDung.Name = "txtNoiDung";
            this.txtNoiDung.Size = new System.Drawing.Size(588, 27);
            this.txtNoiDung.TabIndex = 56;
            this.txtNoiDung.ValueChanged += new System.EventHandler(this.txtNoiDung_ValueChanged);
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label4.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(88, 33);
            this.label4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(94, 27);
            this.label4.TabIndex = 57;
            this.label4.Text = "Nội dung";
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Times New Roman", 16F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(334, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(177, 32);
            this.label1.TabIndex = 0;
            this.label1.Text = "BẢNG KÊ";
            // 
            // panel2
            // 
            this.panel2.AllowDrop = true;
            this.panel2.AutoScroll = true;
            this.panel2.AutoSize = true;
            this.panel2.Controls.Add(this.uG_BangKe_959);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 125);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(864, 383);
            this.panel2.TabIndex = 23;
            // 
            // uG_BangKe_959
            // 
            this.uG_BangKe_959.AllowDrop = true;
            this.uG_BangKe_959.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.uG_BangKe_959.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.uG_BangKe_959.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.uG_BangKe_959.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.uG_BangKe_959.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uG_BangKe_959.Font = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uG_BangKe_959.Location = new System.Drawing.Point(0, 0);
            this.uG_BangKe_959.Name = "uG_BangKe_959";
            this.uG_BangKe_959.Size = new System.Drawing.Size(864, 383);
            this.uG_BangKe_959.TabIndex = 22;
            this.uG_BangKe_959.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.uG_BangKe_959_InitializeLayout);
            this.uG_BangKe_959.AfterExitEditMode += new System.EventHandler(this.uG_BangKe_959_AfterExitEditMode);
            this.uG_BangKe_959.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.uG_BangKe_959_BeforeRowsDeleted);
            this.uG_BangKe_959.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(this.uG_BangKe_959_CellDataError);
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.Font = new System.Drawing.Font("Arial", 10F);
            this.button1.Location = new System.Drawing.Point(705, 93);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(146, 26);
            this.button1.TabIndex = 60;
            this.button1.Text = "Lấy dữ liệu";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // BangKe_959
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "BangKe_959";
            this.Size = new System.Drawing.Size(864, 508);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtKemTheo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNoiDung)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uG_BangKe_959)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
