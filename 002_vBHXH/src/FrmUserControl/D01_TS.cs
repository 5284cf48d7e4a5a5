/*
 * Hosts an editable Infragistics grid for the detail rows of a D01-TS declaration, bound to a
 * DataTable whose columns GetTable defines. LoadDetail loads the rows stored under IdRef, filtered
 * by Loai when it is set, fills that table and binds it. Edits mark a row through the UpdateRow
 * column, and SaveDetail reads the grid back by cell position, splitting rows into adds and
 * updates before deleting the ids in IdDelete. The company's staff list in _nhansu feeds the HoTen
 * value list and the autofill after a HoTen edit. Rows can also come from another declaration
 * (SaoChep) or from an Excel file (NapDuLIeu).
 */
namespace vBHXH.FrmUserControl
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using vBHXH;
    using vBHXH.Base;
    using vBHXH.Frm;
    using vBHXH.Utils;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinGrid;
    using nhibernateCor.Domain;
    using nhibernateCor.IService;
    using nhibernateHlp;
    using nhibernateDa;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinEditors;
    using qualaza;
    using Infragistics.Win.UltraWinGrid.ExcelExport;
    using Infragistics.Documents.Excel;
    using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

    /// <summary>
    /// Overrides the FunctionControlHasGrid hooks (LoadData, LoadDetail, SaveDetail, Delete,
    /// DeleteRow, InsertRow, ValidateData, GetTable, FocusElement) and works on the single grid
    /// uG_D01TS.
    /// </summary>
    public class D01_TS : FunctionControlHasGrid
    {
        #region Khai báo biến
        private readonly Idm_tinhService _tinhSrv = null;
        /// <summary>
        /// Detail-row service, resolved through IoC in the constructor; it is used for loading,
        /// saving, deleting and copying rows.
        /// </summary>
        private readonly Ihs_D01TS_dtService _hsD01TsDTSrv = null;
        private readonly Ins_hosonhansuService _nsHosonhansuSrv = null;
        private readonly IkykekhaiService _ikykekhaiService = null;

        /// <summary>
        /// Staff records of the logged-in company, filled by LoadComboBox and LocDuLieu; it stays
        /// null until one of them succeeds, and the HoTen value list and HoTen autofill both read
        /// it.
        /// </summary>
        private List<ns_hosonhansu> _nhansu = null;

        /// <summary>
        /// When non-empty, loads and copies filter rows by this type, and SaveDetail stores it as
        /// BHXHType on every row.
        /// </summary>
        private string _loai;
        public string Loai
        {
            get { return _loai; }
            set { _loai = value; }
        }

        private int _thang;

        public int Thang
        {
            get { return _thang; }
            set { _thang = value; }
        }
        private int _nam;

        public int Nam
        {
            get { return _nam; }
            set { _nam = value; }
        }
        #endregion
        /// <summary>
        /// Rows last read from the database (or copied in); SaveDetail compares the KinhGui of the
        /// first entry with the text box to decide whether unflagged existing rows must be
        /// rewritten.
        /// </summary>
        List<hs_D01TS_dt> listBackUp = new List<hs_D01TS_dt>();
        /// <summary>
        /// Turns an hs_D01TS_dt property into its name, and ValidateData uses that name as a
        /// DataTable column name, so the NgayCap and NgaySinh columns must keep the same names as
        /// those properties.
        /// </summary>
        private PropertyDefault<hs_D01TS_dt> mapName = new PropertyDefault<hs_D01TS_dt>();


        #region Hàm tạo

        /// <summary>
        /// Tạo D01_TS
        /// </summary>
        public D01_TS()
        {
            // Must run first so that uG_D01TS exists before the handlers below are attached to it.
            InitializeComponent();
            _hsD01TsDTSrv = IoC.Resolve<Ihs_D01TS_dtService>();
            _nsHosonhansuSrv = IoC.Resolve<Ins_hosonhansuService>();
            _ikykekhaiService = IoC.Resolve<IkykekhaiService>();
            // AfterCellUpdate is wired here, not in InitializeComponent; it is what sets
            // UpdateRow, which SaveDetail relies on to pick rows to update.
            uG_D01TS.AfterCellUpdate += uG_D01TS_AfterCellUpdate;
            uG_D01TS.InitializeRow += uG_D01TS_InitializeRow;
        }

        #endregion
        public void FileMau()
        {
            // Passes the resource name of the embedded Excel template to
            // FormatProcess.SaveAndRunFileEmbedded.
            FormatProcess.SaveAndRunFileEmbedded("vBHXH.Resource.Excel.KhaiBS.D01_TSThuaSo.xls");
        }

        #region Các phương thức dùng trong form

        #region Hàm public

        private void LocDuLieu()
        {
            try
            {
                // Int32.Parse throws when IdRef is null or not numeric; the catch below then shows
                // the error, and _nhansu is not refreshed.
                kykekhai kk = _ikykekhaiService.Getbykey(Int32.Parse(IdRef));

                // Reloads the staff list for the current company; a null result leaves the
                // previous list in place.
                IList<ns_hosonhansu> nhansus = _nsHosonhansuSrv.Get_Alls(DangNhap.ThongTinCongTy.ID);
                if (nhansus != null)
                    _nhansu = nhansus.ToList();
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        private void Fill_All_Data(bool fill = true)
        {
        }

        /// <summary>
        ///  Hàm lấy danh sách hồ sơ nhân viên
        /// </summary>
        /// <param name="idRef"></param>
        /// <returns></returns>
        public IList<hs_TK02TS_dt> GetList(int idRef)
        {
            IList<hs_TK02TS_dt> lisths_TK02TS_dt = new List<hs_TK02TS_dt>();
            return lisths_TK02TS_dt;
        }

        /// <summary>
        /// Hàm gọi loaddetail
        /// </summary>
        protected override void LoadData()
        {
            try
            {
                LoadDetail();
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        #endregion

        #region Hàm protected

        /// <summary>
        /// Hàm tạo bảng dữ liệu cho grid
        /// </summary>
        /// <returns></returns>
        public override DataTable GetTable()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("ID", typeof(int));
            dt.Columns.Add("STT", typeof(string));
            // Map_Property records in Map_Column which staff property (HovaTen, SoSoBHXH,
            // NgaySinh, ...) belongs to each column.
            dt.Columns.Add("HoTen", typeof(string)).Map_Property(Map_Column, _ => _.HovaTen); ;
            dt.Columns.Add("MaSoQuanLy", typeof(string)).Map_Property(Map_Column, _ => _.SoSoBHXH);
            dt.Columns.Add("NgaySinh", typeof(DateTime)).Map_Property(Map_Column, _ => _.NgaySinh); ;
            dt.Columns.Add("GioiTinh", typeof(int)).Map_Property(Map_Column, _ => _.GioiTinh); ;
            dt.Columns.Add("SoThe", typeof(string)).Map_Property(Map_Column, _ => _.CMT);
            dt.Columns.Add("NoiCap", typeof(string)).Map_Property(Map_Column, _ => _.NoiCap);
            dt.Columns.Add("NgayCap", typeof(DateTime)).Map_Property(Map_Column, _ => _.NgayCap);
            dt.Columns.Add("DonVi", typeof(string));
            dt.Columns.Add("NoiDung", typeof(string));
            dt.Columns.Add("HoSoGuiKem", typeof(string));
            // Every row starts unflagged; AfterCellUpdate switches the flag to true on the first
            // edit of a visible cell.
            dt.Columns.Add("UpdateRow", typeof(bool)).DefaultValue = false;
            return dt;
        }

        /// <summary>
        /// Hàm kiểm tra dữ liệu rỗng
        /// </summary>
        /// <returns></returns>
        public override bool ValidateData()
        {
            bool ok = false;
            DataTable dt = (DataTable)uG_D01TS.DataSource;
            if (!ok)
            {
                // Sets ok to true when two rows share a non-empty MaSoQuanLy, and marks both of
                // those cells.
                ok = KiemTraTrungNhau(dt, "MaSoQuanLy");
            }
            if (InputValidate != null)//là kiểm tra theo tham chiếu có nghĩa là không được để trống
            {
                // After UltraGridError runs, ok is set to true whenever InputValidate is not null,
                // whatever UltraGridError returned.
                ok = ValidateHighlight.UltraGridError(uG_D01TS, InputValidate);
                ok = true;
            }
            foreach (DataRow r in dt.Rows)
            {
                // Clears earlier marks on both date cells so that only the problems found in this
                // pass remain shown.
                r.HighlightColumnInColumnClear(r.Table.Columns[mapName.NameProperty(_ => _.NgayCap)]);
                r.HighlightColumnInColumnClear(r.Table.Columns[mapName.NameProperty(_ => _.NgaySinh)]);
                if (!string.IsNullOrEmpty(r[mapName.NameProperty(_ => _.NgayCap)].ToString())&&
                    !string.IsNullOrEmpty(r[mapName.NameProperty(_ => _.NgaySinh)].ToString()))
                {
                    r.HighlightColumnInColumnClear(r.Table.Columns[mapName.NameProperty(_ => _.NgaySinh)]);
                    r.HighlightColumnInColumnClear(r.Table.Columns[mapName.NameProperty(_ => _.NgayCap)]);
                    // Both cells hold DateTime values here because GetTable types these columns as
                    // DateTime and the empty case was filtered out above.
                    DateTime NgayCap = (DateTime)r[mapName.NameProperty(_ => _.NgayCap)];
                    DateTime NgaySinh = (DateTime)r[mapName.NameProperty(_ => _.NgaySinh)];
                    if (NgaySinh >= NgayCap)
                    {
                        r.HighlightColumnInRowGet(r.Table.Columns[mapName.NameProperty(_ => _.NgayCap)],"Ngày Cập phải lớn hơn hoặc bằng ngày cấp");
                        r.HighlightColumnInRowGet(r.Table.Columns[mapName.NameProperty(_ => _.NgaySinh)], "Ngày Cập phải lớn hơn hoặc bằng ngày cấp");
                        // Clears cell 8 (NgayCap) of the row that holds the active cell, which
                        // need not be the row r being checked; it throws when no cell is active.
                        uG_D01TS.ActiveCell.Row.Cells[8].Value = DBNull.Value;
                        ok = true;
                    }
                    // Compares calendar years only. For example, a person born late in one year
                    // with a card issued early in the year 14 years later gives 14 and passes,
                    // although they are not yet 14 full years old.
                    if ((NgayCap.Year - NgaySinh.Year) < 14)//Tuổi làm việc Bắt đầu từ 14 tuổi
                    {
                        r.HighlightColumnInRowGet(r.Table.Columns[mapName.NameProperty(_ => _.NgayCap)], "Tuổi làm việc Bắt đầu từ 14 tuổi");
                        r.HighlightColumnInRowGet(r.Table.Columns[mapName.NameProperty(_ => _.NgaySinh)], "Tuổi làm việc Bắt đầu từ 14 tuổi");
                        uG_D01TS.ActiveCell.Row.Cells[8].Value = DBNull.Value;
                        ok = true;
                    }
                }
                if (!string.IsNullOrEmpty(r[mapName.NameProperty(_ => _.NgayCap)].ToString()))
                {
                    r.HighlightColumnInColumnClear(r.Table.Columns[mapName.NameProperty(_ => _.NgayCap)]);
                    DateTime NgayNgayLam = (DateTime)r[mapName.NameProperty(_ => _.NgayCap)];
                    DateTime toDay = DateTime.Today;
                    // An issue date of today or later is marked and the active row's NgayCap is
                    // cleared.
                    if (NgayNgayLam >= toDay)
                    {
                        r.HighlightColumnInRowGet(r.Table.Columns[mapName.NameProperty(_ => _.NgayCap)], "Ngày cấp lớn hơn hoặc bằng ngày làm");
                        uG_D01TS.ActiveCell.Row.Cells[8].Value = DBNull.Value;
                        ok = true;
                    }
                    if (NgayNgayLam < toDay)
                    {
                        double time = (toDay - NgayNgayLam).TotalDays;
                        // Uses 365-day years. For example, 36,600 days / 365 ≈ 100.27, which is
                        // more than 100, so the date is marked.
                        if (time / 365 > 100)
                        {
                            r.HighlightColumnInRowGet(r.Table.Columns[mapName.NameProperty(_ => _.NgayCap)], "Ngày Làm Bắt đầu từ 100 tuổi trở xuống");
                            uG_D01TS.ActiveCell.Row.Cells[8].Value = DBNull.Value;
                            ok = true;
                        }
                    }
                }
                if (!string.IsNullOrEmpty(r[mapName.NameProperty(_ => _.NgaySinh)].ToString()))
                {
                    r.HighlightColumnInColumnClear(r.Table.Columns[mapName.NameProperty(_ => _.NgaySinh)]);
                    DateTime NgayNamSinh = (DateTime)r[mapName.NameProperty(_ => _.NgaySinh)];
                    DateTime toDay = DateTime.Today;
                    if (NgayNamSinh >= toDay)
                    {
                        r.HighlightColumnInRowGet(r.Table.Columns[mapName.NameProperty(_ => _.NgaySinh)], "Ngày sinh lớn hơn hoặc bằng ngày làm");
                        // Cell 4 is NgaySinh in the GetTable order.
                        uG_D01TS.ActiveCell.Row.Cells[4].Value = DBNull.Value;
                        ok = true;
                    }
                    if (NgayNamSinh < toDay)
                    {
                        double time = (toDay - NgayNamSinh).TotalDays;
                        // When the company's ThanhPhoId starts with "01", the minimum-age check
                        // below is skipped entirely, and only the 130-year upper bound applies.
                        if (!DangNhap.ThongTinCongTy.ThanhPhoId.StartsWith("01"))
                        {
                            // For example, 5,800 days / 365 ≈ 15.9, which is below 16, so the
                            // birth date is marked and cleared.
                            if (time / 365 < 16)
                            {
                                r.HighlightColumnInRowGet(r.Table.Columns[mapName.NameProperty(_ => _.NgaySinh)], "Tham gia bảo hiểm bắt đầu từ 16 tuổi, dăng nhập Hà Nội tuổi tối thiểu vẫn là 15 tuổi");
                                uG_D01TS.ActiveCell.Row.Cells[4].Value = DBNull.Value;
                                ok = true;
                            }
                        }
                        if (time / 365 > 130)
                        {
                            // Column index 4 and the NgaySinh name below point to the same column
                            // only while GetTable keeps its present order.
                            r.HighlightColumnInRowGet(r.Table.Columns[4], "Bắt đầu từ 130 tuổi trở xuống");
                            uG_D01TS.ActiveCell.Row.Cells[mapName.NameProperty(_ => _.NgaySinh)].Value = DBNull.Value;
                            ok = true;
                        }
                    }
                }
            }
            if (KiemTraRong(dt))
            {
                return ok;
            }
            return true;
        }
        #region Kiểm tra trùng
        /// <summary>
        /// Returns true when any cell of any row has non-empty text, and false for a table with no
        /// rows. The break only leaves the inner column loop, so scanning goes on with the next
        /// row, but the result cannot change once it is true.
        /// </summary>
        public  bool KiemTraRong(DataTable dt)
        {
            bool check = false;
            if (dt.Rows.Count >= 1)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    for (int j = 0; j < dt.Columns.Count; j++)
                    {
                        if (dt.Rows[i][j].ToString().StrNotNullOrEmpty())
                        {
                            check = true;
                            break;
                        }
                    }
                }
            }
            return check;
        }
        ///<summary>
        ///Hàm dùng để kiểm tra trùng và bôi đỏ
        /// </summary>
        public bool KiemTraTrungNhau(DataTable dt,string value)
        {
            bool check = false;
            if (dt.Rows.Count > 1)
            {
                for (int k = 1; k < dt.Rows.Count; k++)
                    dt.Rows[k].HighlightColumnInColumnClear(dt.Rows[k].Table.Columns[value]);
                for (int i = 0; i < dt.Rows.Count - 1; i++)
                {
                    for (int j = i + 1; j < dt.Rows.Count; j++)
                    {
                        if (dt.Rows[i][value].ToString() == dt.Rows[j][value].ToString() && dt.Rows[i][value].ToString().StrNotNullOrEmpty() )
                        {
                            check = true;
                            dt.Rows[i].HighlightColumnInRowGet(dt.Columns[value], "Trùng nhau");
                            dt.Rows[j].HighlightColumnInRowGet(dt.Columns[value], "Trùng nhau");
                            break;
                        }
                    }

                }
            }
            return check;
        }
        #endregion
        /// <summary>
        /// Nạp dữ liệu tờ khai lên lưới
        /// </summary>
        protected override void LoadDetail()
        {
            LoadComboBox();
            DataTable dt = GetTable();
            try
            {
                int stt = 1;
                // With no IdRef the method returns before binding, so the grid keeps whatever
                // DataSource it had.
                if (IdRef == null)
                    return;
                IList<hs_D01TS_dt> hsD01Ts;
                if (!string.IsNullOrEmpty(Loai))
                    hsD01Ts = _hsD01TsDTSrv.GetAll_hs_D01TS_dt_ByIDRef_And_Type(Int32.Parse(IdRef), Loai);
                else
                    hsD01Ts = _hsD01TsDTSrv.GetAll_hs_D01TS_dt_ByIDRef(Int32.Parse(IdRef));
                if (hsD01Ts != null)
                {
                    foreach (hs_D01TS_dt item in hsD01Ts)
                    {
                        // A HoTen containing "MA_NHAN_SU" is treated as a staff code; when no
                        // staff record of the company has that exact Ma, the stored rows with that
                        // code are deleted.
                        if (!string.IsNullOrEmpty(item.HoTen) && item.HoTen.Contains("MA_NHAN_SU"))
                        {
                            bool tonTai = _nsHosonhansuSrv.Get_Alls(DangNhap.ThongTinCongTy.ID).Any(ns => item.HoTen.Equals(ns.Ma));
                            if (!tonTai)
                                _hsD01TsDTSrv.DeleteByMa(item.HoTen);
                        }
                        // The list is read again after every item, one query per row. The foreach
                        // keeps walking the list it started with, because reassigning the variable
                        // does not change the running enumerator.
                        if (!string.IsNullOrEmpty(Loai))
                            hsD01Ts = _hsD01TsDTSrv.GetAll_hs_D01TS_dt_ByIDRef_And_Type(Int32.Parse(IdRef), Loai);
                        else
                            hsD01Ts = _hsD01TsDTSrv.GetAll_hs_D01TS_dt_ByIDRef(Int32.Parse(IdRef));
                    }
                }
                // The rows are numbered from 1 in STT, and each row enters the grid with UpdateRow
                // false, so it is only saved as an update after it is edited or KinhGui changes.
                if (hsD01Ts.Count > 0)
                {
                    listBackUp = hsD01Ts.ToList();
                    foreach (hs_D01TS_dt r in hsD01Ts)
                    {
                        // An empty GioiTinh becomes DBNull; a non-numeric one makes Int32.Parse
                        // throw, which aborts the whole load into the catch before the grid is
                        // bound.
                        dt.Rows.Add(r.ID, stt, r.HoTen, r.MaSoQuanLy, r.NgaySinh.ConvertCultureVN(),
                            string.IsNullOrEmpty(r.GioiTinh) ? DBNull.Value : (object)Int32.Parse(r.GioiTinh), r.SoCMND, r.NoiCap, r.NgayCap.ConvertCultureVN(),
                            r.DonVi, r.NoiDung, r.HoSoGuiKem, false);
                        stt++;
                    }
                    // The declaration-level KinhGui is stored on every row; the first row supplies
                    // the value shown.
                    txtKinhGui.Text = hsD01Ts[0].KinhGui;
                }
                else
                {
                    // With no stored rows, KinhGui falls back to the value the management-agency
                    // service returns for the logged-in company.
                    string kinhGui = IoC.Resolve<Idanhmuc_cqquanlyBHXHService>().GetKinhGuiByCongTyID(DangNhap.IDCongTy);
                    if (!string.IsNullOrEmpty(kinhGui))
                        txtKinhGui.Text = kinhGui;
                }
                LocDuLieu();
                uG_D01TS.DataSource = dt;
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Lưu dữ liệu từ grid về database
        /// </summary>
        /// <returns></returns>
        protected override bool SaveDetail()
        {
            try
            {
                List<hs_D01TS_dt> listUpdates = new List<hs_D01TS_dt>();
                List<hs_D01TS_dt> listAdds = new List<hs_D01TS_dt>();
                foreach (UltraGridRow row in uG_D01TS.Rows)
                {
                    hs_D01TS_dt hs = new hs_D01TS_dt();
                    // An empty ID cell, or the 0 set by InsertRow and SaoChep, marks the row as
                    // new.
                    int Id = string.IsNullOrEmpty(row.Cells[0].Value.ToString()) ? 0 : (int)row.Cells[0].Value;
                    hs.IdRef = Int32.Parse(IdRef);
                    hs.HoTen = row.Cells[2].Value.ToString();
                    hs.MaSoQuanLy = row.Cells[3].Value.ToString();
                    hs.NgaySinh = ConvertProcess.ConvertDateToString(row.Cells[4].Value);
                    if (!string.IsNullOrEmpty(row.Cells[5].Value.ToString()))
                        hs.GioiTinh = row.Cells[5].Value.ToString();
                    hs.SoCMND = row.Cells[6].Value.ToString();
                    hs.NoiCap = row.Cells[7].Value.ToString();
                    hs.NgayCap = ConvertProcess.ConvertDateToString(row.Cells[8].Value);
                    // Only warns; the row is still saved with these dates.
                    if (hs.NgayCap.ConvertStringToDateTime() < hs.NgaySinh.ConvertStringToDateTime())
                    {
                        MessageBox.Show("Ngày Cấp phải lớn hơn hoặc bằng ngày cấp", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    hs.DonVi = row.Cells[9].Value.ToString();
                    hs.NoiDung = row.Cells[10].Value.ToString();
                    hs.HoSoGuiKem = row.Cells[11].Value.ToString();
                    hs.KinhGui = txtKinhGui.Text;
                    hs.BHXHType = Loai;
                    // An existing row is updated only when it was edited (UpdateRow) or when
                    // KinhGui differs from the first loaded row's value. In that second case every
                    // existing row is rewritten, and unflagged rows with unchanged KinhGui are
                    // skipped.
                    if (Id > 0 && ((bool)row.Cells["UpdateRow"].Value || (listBackUp.Count > 0 && listBackUp[0].KinhGui != hs.KinhGui)))
                    {
                        hs.ID = Id;
                        listUpdates.Add(hs);
                    }
                    else if (Id <= 0)
                    {
                        listAdds.Add(hs);
                    }
                }
                _hsD01TsDTSrv.Add_hs_D01TS_dt(listAdds);
                _hsD01TsDTSrv.Update_hs_D01TS_dt(listUpdates);
                // IdDelete is filled outside this class, by the base grid helpers such as
                // DeleteRowGrid.
                _hsD01TsDTSrv.Delete_hs_D01TS_dt(IdDelete);
            }
            catch (Exception ex)
            {
                ex.ShowException();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Logic xóa tờ khai
        /// </summary>
        /// <returns></returns>
        protected override bool Delete()
        {
            bool xoaok = true;
            try
            {
                _hsD01TsDTSrv.Delete_IDref(Int32.Parse(IdRef));
            }
            catch (Exception ex)
            {
                ex.ShowException();
                xoaok = false;
            }
            return xoaok;
        }

        /// <summary>
        /// Logic xóa dòng trên grid
        /// </summary>
        /// <returns></returns>
        protected override bool DeleteRow()
        {
            try
            {
                DeleteRowGrid(uG_D01TS);
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
            return true;
        }
        /// <summary>
        /// Logic Thêm dòng trên grid
        /// </summary>
        /// <returns></returns>
        protected override bool InsertRow()
        {
            UltraGridRow row =  InsertRowGrid(uG_D01TS, "HoTen");
            row.Cells["ID"].Value = 0;
            Stt();
            return true;
        }
        protected void InsertRowDt()
        {

        }
        /// <summary>
        /// Hàm sao chep
        /// </summary>
        /// <param name="IdRef"></param>
        /// <param name="IdRefSaoChep"></param>
        /// <param name="khongXoa"></param>
        private void SaoChep(int IdRef, int IdRefSaoChep, bool khongXoa)
        {
            try
            {
                DataTable dt = GetTable();
                IList<hs_D01TS_dt> hsD01Tsnews;

                if (!string.IsNullOrEmpty(Loai))
                    hsD01Tsnews = _hsD01TsDTSrv.GetAll_hs_D01TS_dt_ByIDRef_And_Type(IdRefSaoChep, Loai);
                else
                    hsD01Tsnews = _hsD01TsDTSrv.GetAll_hs_D01TS_dt_ByIDRef(IdRefSaoChep);
                // A source with no rows returns early and leaves both the grid and listBackUp
                // unchanged.
                if (hsD01Tsnews != null && hsD01Tsnews.Count > 0)
                {
                    if (khongXoa)
                        listBackUp.AddRange(hsD01Tsnews);
                    else
                    {
                        listBackUp.Clear();
                        _hsD01TsDTSrv.Delete_IDref(IdRef);
                        listBackUp.AddRange(hsD01Tsnews);
                    }


                    foreach (hs_D01TS_dt r in hsD01Tsnews)
                    {
                        dt.Rows.Add(0, 0, r.HoTen, r.MaSoQuanLy, r.NgaySinh.ConvertCultureVN(),
                            string.IsNullOrEmpty(r.GioiTinh) ? DBNull.Value : (object)Int32.Parse(r.GioiTinh), r.SoCMND, r.NoiCap, r.NgayCap.ConvertCultureVN(),
                            r.DonVi,r.NoiDung,r.HoSoGuiKem,false);
                    }
                    txtKinhGui.Text = hsD01Tsnews[0].KinhGui;
                }
                else
                {
                    return;
                }
                // The old table's rows are merged only when khongXoa is true.
                DataTable dtOld = (DataTable)uG_D01TS.DataSource;
                if (khongXoa)
                    dt.Merge(dtOld);
                // Merge on tables without a primary key appends rows, so rows that appear in both
                // tables show up twice.
                uG_D01TS.DataSource = dt;
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Hàm mở form Chọn sao chép
        /// </summary>
        /// <param name="loai"></param>
        /// <param name="idref"></param>
        /// <param name="kyKeKhai"></param>
        public void ShowDialogSaoChep(string loai, int idref, kykekhai kyKeKhai)
        {
            FrmCopyData frm = new FrmCopyData(loai, idref, kyKeKhai);
            frm.Closed += new EventHandler(frm_Closed);
            if (frm.ShowDialog() == DialogResult.OK)
            {
            }
        }

        /// <summary>
        /// Hàm mở form đọc excel
        /// </summary>
        public void NapDuLIeu()
        {
            // ID and STT are left out of the Excel import; STT is renumbered afterwards by
            // CapNhatStt.
            string[] exception = { "ID", "STT" }; // nhưng trường không cần lấy dử liệu, VD như là ẩn ID
            FrmReadExcel data = new FrmReadExcel("D01TS", "");
            if (data.ShowDialog(GetTable().Columns, 2, exception) == DialogResult.OK)
            {
                try
                {
                    // data.AddNew is passed negated, and the grid rows are matched on the ID
                    // column.
                    NapDuLieu(data.Table, !data.AddNew, uG_D01TS, "ID");
                    CapNhatStt(uG_D01TS);
                }
                catch (Exception ex)
                {
                    ex.ShowException();
                }
            }
        }

        /// <summary>
        /// Hàm focus 
        /// </summary>
        public override void FocusElement()
        {
            if (uG_D01TS.Rows.Count() > 0)
            {
                uG_D01TS.Rows[0].Cells[2].Activate();
                uG_D01TS.PerformAction(UltraGridAction.EnterEditMode);
            }
        }

        /// <summary>
        /// Nạp  ComboBox
        /// </summary>
        public void LoadComboBox()
        {
            try
            {
                IList<ns_hosonhansu> nhansus = _nsHosonhansuSrv.Get_Alls(DangNhap.ThongTinCongTy.ID);
                if (nhansus != null)
                    _nhansu = nhansus.ToList();
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        #endregion
        #endregion

        #region Events

        private void lblinkxuatdulieu_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Exports the grid to Excel with the given title.
            uG_D01TS.ExportDataToExcel("Bổ sung thông tin tham gia thu số");
        }
        //Hàm để khi dữ liệu sai thì sẽ không 	Commited(nhảy cảnh báo)
        private void uG_D01TS_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            // Suppresses the grid's Error event for invalid cell input and makes the cell leave
            // edit mode, so the user is not held in the bad cell.
            try
            {
                e.RaiseErrorEvent = false;
                e.StayInEditMode = false;
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }

        }
        #region Sự kiện khi thoát khỏi grid
        /// <summary>
        /// After a HoTen edit, looks up the staff record whose Ma equals the cell value and copies
        /// its fields into the row with Fill_Data and MapTableName. A null ActiveCell throws and
        /// ends in the catch.
        /// </summary>
        private void uG_D01TS_AfterExitEditMode(object sender, EventArgs e)
        {
            try
            {
                if (uG_D01TS.ActiveCell.Column.Key == "HoTen")
                {
                    object hoTen = uG_D01TS.ActiveCell.Value;
                    if (hoTen != null && _nhansu !=null)
                    {
                        ns_hosonhansu nhansu = _nhansu.FirstOrDefault(_ => _.Ma == hoTen.ToString());
                        if (nhansu != null)
                        {
                            uG_D01TS.Rows[uG_D01TS.ActiveCell.Row.Index].Fill_Data(nhansu, MapTableName);
                        }

                    }
                }


                // A SoThe value longer than 21 characters is cleared after a message.
                if (uG_D01TS.ActiveCell.Column.Key == "SoThe" && !string.IsNullOrEmpty(uG_D01TS.ActiveCell.Row.Cells["SoThe"].Value.ToString()))
                {
                    int len = uG_D01TS.ActiveCell.Row.Cells["SoThe"].Value.ToString().Length;
                    if (len > 21)
                    {
                        MessageBox.Show("Số  BHXH phải gồm có 10 kí tự", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        uG_D01TS.ActiveCell.Row.Cells["SoThe"].Value = "";
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }


        #endregion


        #region Sự kiện xóa dòng
        private void uG_D01TS_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            // Rows are removed without the grid's own confirmation prompt.
            e.DisplayPromptMsg = false;
        }
        #endregion

        #region Sự kiện hiển thị lưới
        /// <summary>
        /// Runs when the grid is bound. It sets editors, widths and captions for the GetTable
        /// columns.
        /// </summary>
        private void uG_D01TS_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                UltraGridBand band = e.Layout.Bands[0];
                // STT is disabled and held at width 1, so it is kept in the grid but hardly
                // visible; ID is hidden below.
                band.Columns["STT"].CellActivation = Activation.Disabled;
                band.Columns["GioiTinh"].CreateComboGioiTinh(1);
                band.Columns["NoiCap"].ValueList = CaseClass.VlstTinhsAll();
                band.Columns[1].Width = 1;
                band.Columns["NgaySinh"].Width = 150;
                band.Columns["GioiTinh"].Width = 70;
                band.Columns["NoiCap"].Width = 150;
                band.Columns["DonVi"].Width = 250;
                band.Columns["DonVi"].CellMultiLine = DefaultableBoolean.True;
                band.Columns["DonVi"].MaxWidth = 250;
                band.Columns["DonVi"].VertScrollBar = true;
                band.Override.CellAppearance.TextHAlign = HAlign.Center;
                band.Override.CellAppearance.TextVAlign = VAlign.Middle;
                band.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
                band.Columns["GioiTinh"].Style = ColumnStyle.DropDownValidate;
                // For a ThanhPhoId starting with "01", NoiCap accepts free text with suggestions
                // from the province list; otherwise DropDownValidate limits it to the list
                // entries.
                if (DangNhap.ThongTinCongTy.ThanhPhoId.StartsWith("01"))
                {
                    band.Columns["NoiCap"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
                    band.Columns["NoiCap"].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                }
                else
                {
                    band.Columns["NoiCap"].Style = ColumnStyle.DropDownValidate;
                    band.Columns["NoiCap"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
                    band.Columns["NoiCap"].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                }
                band.Columns["HoSoGuiKem"].Style = ColumnStyle.CheckBox;
                band.Columns["STT"].MinWidth = 1;
                band.Columns["STT"].MaxWidth = 1;
                // Limits MaSoQuanLy input to 10 characters.
                band.Columns["MaSoQuanLy"].MaxLength = 10;
                band.Columns["HoTen"].GetValueListNhanSu(_nhansu, false);
                this.uG_D01TS.DisplayLayout.Bands[0].Columns["ID"].Hidden = true;
                this.uG_D01TS.DisplayLayout.Bands[0].Columns[1].CellActivation = Activation.Disabled;
                band.Columns["STT"].Header.Caption = "STT";
                band.Columns["HoTen"].Header.Caption = "Họ tên";
                band.Columns["MaSoQuanLy"].Header.Caption = "A.Mã số";
                band.Columns["NgaySinh"].Header.Caption = "Ngày sinh";
                band.Columns["GioiTinh"].Header.Caption = "HTTốc";
                band.Columns["NoiCap"].Header.Caption = "Nơi cấp";
                band.Columns["SoThe"].Header.Caption = "Số thẻ";
                band.Columns["NgayCap"].Header.Caption = "Ngày cấp";
                band.Columns["DonVi"].Header.Caption = "Đơn vị";
                band.Columns["HoSoGuiKem"].Header.Caption = "G.Kèm";
                band.Columns["NoiDung"].Header.Caption = "Nội dung";

                BaseClass.FixGrid(uG_D01TS, true, false);
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }

        }
        #endregion

        #region Sự kiện khi có dòng mới
        private void uG_D01TS_InitializeRow(object sender, InitializeRowEventArgs e)
        {
        }
        #endregion

        #region Sự kiện khi gọi Form D02-TS
        private void frm_Closed(object sender, EventArgs e)
        {
            try
            {
                // Copies into frm.IdRef the rows of frm.IdrefSaoChep, passing frm.khongXoa to
                // decide between appending and replacing.
                FrmCopyData frm = (FrmCopyData)sender;
                if (!string.IsNullOrEmpty(frm.IdrefSaoChep.ToString()) && !string.IsNullOrEmpty(frm.khongXoa.ToString()))
                    SaoChep(frm.IdRef, frm.IdrefSaoChep, frm.khongXoa);
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        #endregion
        private void uG_D01TS_ClickCellButton(object sender, CellEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        /// <summary>
        /// Sets UpdateRow to true on the first change to a visible cell of a row. Setting UpdateRow
        /// fires this handler again, but since the flag is already true it does not recurse.
        /// </summary>
        private void uG_D01TS_AfterCellUpdate(object sender, CellEventArgs e)
        {
            if (e.Cell != null && e.Cell.Row.Cells["UpdateRow"].Value != null && ((bool)e.Cell.Row.Cells["UpdateRow"].Value) == false && !e.Cell.Column.Hidden)
            {
                e.Cell.Row.Cells["UpdateRow"].Value = true;
            }
        }
        #endregion

        #region Thiết kế giao diện

        private IContainer components = null;
        private Panel panel1;
        private UltraLabel label2;
        private UltraLabel label1;
        private Panel panel2;
        private UltraGrid uG_D01TS;
        private UltraLabel label8;
        private UltraTextEditor txtKinhGui;

        /// <summary>
        /// Disposes the designer container when it exists, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a top panel with the title and a disabled KinhGui box, which only code
        /// fills, above a panel that holds the grid. Most grid event handlers are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.panel1 = new Panel();
            this.label8 = new UltraLabel();
            this.txtKinhGui = new UltraTextEditor();
            this.label2 = new UltraLabel();
            this.label1 = new UltraLabel();
            this.panel2 = new Panel();
            this.uG_D01TS = new UltraGrid();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.txtKinhGui)).BeginInit();
            this.panel2.SuspendLayout();
            ((ISupportInitialize)(this.uG_D01TS)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.txtKinhGui);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(864, 77);
            this.panel1.TabIndex = 22;
            // 
            // label8
            // 
            this.label8.Anchor = AnchorStyles.Top;
            appearance1.TextHAlignAsString = "Right";
            appearance1.TextVAlignAsString = "Middle";
            this.label8.Appearance = appearance1;
            this.label8.BackColorInternal = Color.Transparent;
            this.label8.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new Point(10, 46);
            this.label8.Name = "label8";
            this.label8.Size = new Size(99, 22);
            this.label8.TabIndex = 61;
            this.label8.Text = "Kính gửi:";
            // 
            // txtKinhGui
            // 
            this.txtKinhGui.Anchor = AnchorStyles.Top;
            this.txtKinhGui.AutoSize = false;
            this.txtKinhGui.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtKinhGui.Location = new Point(115, 46);
            this.txtKinhGui.MaxLength = 255;
            this.txtKinhGui.Name = "txtKinhGui";
            this.txtKinhGui.Size = new Size(241, 22);
            this.txtKinhGui.TabIndex = 60;
            this.txtKinhGui.Text = "";
            this.txtKinhGui.Enabled = false;
            // 
            // label2
            // 
            this.label2.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Times New Roman", 10F, ((FontStyle)((FontStyle.Bold | FontStyle.Underline))), GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(742, 13);
            this.label2.Name = "label2";
            this.label2.Size = new Size(107, 20);
            this.label2.TabIndex = 1;
            this.label2.Text = "Mẫu D01-TS";
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.None;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Times New Roman", 18F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(329, 13);
            this.label1.Name = "label1";
            this.label1.Size = new Size(175, 35);
            this.label1.TabIndex = 0;
            this.label1.Text = "D01-TS";
            // 
            // panel2
            // 
            this.panel2.AllowDrop = true;
            this.panel2.AutoScroll = true;
            this.panel2.AutoSize = true;
            this.panel2.Controls.Add(this.uG_D01TS);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(0, 77);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(864, 431);
            this.panel2.TabIndex = 23;
            // 
            // uG_D01TS
            // 
            this.uG_D01TS.AllowDrop = true;
            this.uG_D01TS.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
            this.uG_D01TS.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            this.uG_D01TS.DisplayLayout.Override.WrapHeaderText = DefaultableBoolean.True;
            this.uG_D01TS.DisplayLayout.ScrollBounds = ScrollBounds.Scroll;
            this.uG_D01TS.Dock = DockStyle.Fill;
            this.uG_D01TS.Font = new Font("Times New Roman", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.uG_D01TS.Location = new Point(0, 0);
            this.uG_D01TS.Name = "uG_D01TS";
            this.uG_D01TS.Size = new Size(864, 431);
            this.uG_D01TS.TabIndex = 22;
            this.uG_D01TS.InitializeLayout += new InitializeLayoutEventHandler(this.uG_D01TS_InitializeLayout);
            this.uG_D01TS.AfterExitEditMode += new EventHandler(this.uG_D01TS_AfterExitEditMode);
            this.uG_D01TS.ClickCellButton += new CellEventHandler(this.uG_D01TS_ClickCellButton);
            this.uG_D01TS.BeforeRowsDeleted += new BeforeRowsDeletedEventHandler(this.uG_D01TS_BeforeRowsDeleted);
            this.uG_D01TS.CellDataError += new CellDataErrorEventHandler(this.uG_D01TS_CellDataError);
            // 
            // D01_TS
            // 
            this.AutoScaleDimensions = new SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "D01_TS";
            this.Size = new Size(864, 508);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)(this.txtKinhGui)).EndInit();
            this.panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.uG_D01TS)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
