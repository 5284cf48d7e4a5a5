/*
 * A Windows Forms control for entering and saving the detail rows of one B 14 record in an
 * Infragistics grid bound to a DataTable whose columns are built by GetTable. The constructor
 * binds an empty table; LoadData then shows Dot, Thang and Nam in the header, and LoadDetail reads
 * the stored rows for IdRef, loads the company's personnel list into _nhansu and rebinds the grid.
 * When a cell leaves edit mode, the handler fills the row from a chosen person, normalises dates,
 * shortens long text, switches the payment fields on or off, and sets the row's Check flag.
 * SaveDetail turns the grid rows back into HSB_14_dt entities and sends new and changed rows, plus
 * the IDs that DeleteRow queued in IdDelete, to the service in one call.
 */
namespace vBHXH.FrmUserControl
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinGrid;
    using nhibernateCor.Domain;
    using nhibernateCor.IService;
    using nhibernateDa;
    using nhibernateHlp;
    using qualaza;
    using vBHXH.Base;
    using static vBHXH.Frm.DangNhap;
    using vBHXH.Utils;
    using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

    /// <summary>
    /// Hồ sơ B 14-BH
    /// </summary>
    public class HSB_14 : FunctionControlHasGrid
    {
        /// <summary>Keys and captions of the grid's columns.</summary>
        private static class QueryConstant
        {
            /// <summary>
            /// Key and caption of the running row-number column, filled from 1 upward by
            /// LoadDetail.
            /// </summary>
            public const string Ma = "STT";
            /// <summary>
            /// Key of the hidden boolean column that marks a row as edited; SaveDetail updates a
            /// stored row only when this is true.
            /// </summary>
            public const string ID = "Check";
            public const string HSB02_SoCMND = "Số CMND";
            public const string HSB02_NgayCapCMT = "Ngày cấp";
            public const string NgaySinhNguoiNhanThay = "Ngày sinh người nhận thay";
        }
        #region Khai báo & khởi tạo

        /// <summary>
        /// Services are resolved once in the constructor and kept for the life of the control.
        /// </summary>
        private readonly IkykekhaiService _ikykekhaiService;
        private readonly IHSB_14_dtService _ihsb_14_dtSvr;
        /// <summary>
        /// Rows last read for IdRef by LoadDetail; the grid holds a copy in its DataTable, not
        /// these objects.
        /// </summary>
        private List<HSB_14_dt> _lsthsb_14_dt = new List<HSB_14_dt>();

        private List<string> lstDeleteF11 = new List<string>();
        private List<string> lstDeleteAll = new List<string>();

        /// <summary>
        /// DS nhan su
        /// </summary>
        private List<ns_hosonhansu> _nhansu;

        private readonly Ins_hosonhansuService _nsHosonhansuSrv;


        /// <summary>
        /// Reused by InsertUltraGridRow to hold the grid's bound table while a row is inserted.
        /// </summary>
        private DataTable _tableNhanSu = new DataTable();

        /// <summary>
        /// Turns HSB_14_dt property lambdas into names, so grid column keys equal the entity's
        /// property names (for example "NgaySinh").
        /// </summary>
        private PropertyDefault<HSB_14_dt> mapName = new PropertyDefault<HSB_14_dt>();

        /// <summary>
        /// Đợt
        /// </summary>
        public string Dot { get; set; }

        /// <summary>
        /// Tháng
        /// </summary>
        public string Thang { get; set; }

        /// <summary>
        /// Năm
        /// </summary>
        public string Nam { get; set; }

        /// <summary>
        /// Khởi tạo hàm HSB_14:1
        /// </summary>
        public HSB_14(bool isSupportHSNS = false)
        {
            // This must run first because uG_HSB is created here.
            InitializeComponent();
            _ikykekhaiService = IoC.Resolve<IkykekhaiService>();
            _ihsb_14_dtSvr = IoC.Resolve<IHSB_14_dtService>();
            _nsHosonhansuSrv = IoC.Resolve<Ins_hosonhansuService>();
            // The layout handler is attached before the first DataSource is set, so the initial
            // binding already gets widths, lengths and drop-downs; _nhansu is still null at this
            // point.
            uG_HSB.InitializeLayout += Ug_HSB_InitializeLayout;
            uG_HSB.DataSource = GetTable();
        }

        #endregion

        #region Sửa đổi nội dung dòng có lỗi

        /// <summary>
        /// Runs after each cell edit ends and reacts to the column just edited; any exception is
        /// swallowed so editing can go on.
        /// </summary>
        private void Ug_HSB_AfterExitEditMode(object sender, EventArgs e)
        {
            try
            {
                if (uG_HSB.ActiveCell == null)
                    return;
                // Row position of the edited cell, used below to reach the row's other cells.
                int index = uG_HSB.ActiveCell.Row.Index;
                var key = uG_HSB.ActiveCell.Column.Key;
                // Raw value of the edited cell; for HoTen it is a personnel code (Ma), not a name.
                var ma = uG_HSB.ActiveCell.Value;
                switch (key)
                {
                    // Picking a person in HoTen looks up the code in _nhansu and, on a match,
                    // copies that person's mapped fields into the same row through Fill_Data and
                    // MapTableName; an unknown code leaves the row as typed.
                    case "HoTen":
                        ns_hosonhansu ns;
                        if (ma != null && !string.IsNullOrEmpty(ma.ToString()))
                        {
                            ns = _nhansu.FirstOrDefault(bv => bv.Ma == ma.ToString());
                            if (ns != null)
                            {
                                uG_HSB.Rows[uG_HSB.ActiveCell.Row.Index].Fill_Data(ns, MapTableName);
                            }
                        }
                        break;
                    // For the three date columns, the text entered is passed to
                    // CaseClass.CheckNhapThangNam and its result replaces the cell value.
                    case "NgaySinh":
                    case "NgaySinhUQ":
                    case "NgayCap":
                        if (!string.IsNullOrEmpty(ma.ToString()))
                        {
                            var mode = CaseClass.CheckNhapThangNam(ma.ToString());
                            uG_HSB.ActiveCell.Value = mode;
                        }

                        break;
                    case "DiaChiLH":
                        if (!string.IsNullOrEmpty(ma.ToString()))
                        {
                            var lenDiaChiLH = ma.ToString().Length;
                            // The length test uses 101 but the cut keeps 100: a 101-character
                            // address stays as it is, while a 102-character one is shortened to
                            // its first 100 characters after the message.
                            if (lenDiaChiLH > 101)
                            {
                                MessageBox.Show("Únử ý: Độ dài Địa chỉ tối đa 100 ký tự! Sẽ tự động cắt trong chữ đầu tiên!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                uG_HSB.ActiveCell.Value = ma.ToString().Substring(0, 100);
                            }
                        }

                        break;
                    case "DiaChiNhanLH":
                        if (!string.IsNullOrEmpty(ma.ToString()))
                        {
                            var lenDiaChiNhanLH = ma.ToString().Length;
                            // Same pattern with a 51 test and a 50 cut, so a 52-character value
                            // ends up with 50 characters.
                            if (lenDiaChiNhanLH > 51)
                            {
                                MessageBox.Show("Hộp nhập: Độ dài Địa chỉ nhận lương tối đa 50 ký tự! Sẽ tự động cắt trong chữ đầu tiên!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                uG_HSB.ActiveCell.Value = ma.ToString().Substring(0, 50);
                            }
                        }

                        break;
                    case "DiaChiNoiNhan":
                        if (!string.IsNullOrEmpty(ma.ToString()))
                        {
                            var lenDiaChiNoiNhan = ma.ToString().Length;
                            // Same limit and cut as DiaChiNhanLH (50 characters kept once the
                            // length is over 51).
                            if (lenDiaChiNoiNhan > 51)
                            {
                                MessageBox.Show("Hộp nhập: Độ dài Địa chỉ nơi nhận tối đa 50 ký tự! Sẽ tự động cắt trong chữ đầu tiên!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                uG_HSB.ActiveCell.Value = ma.ToString().Substring(0, 50);
                            }
                        }

                        break;
                    case "DiaChiQLHuongLH":
                        if (!string.IsNullOrEmpty(ma.ToString()))
                        {
                            var lenDiaChiQLLH = ma.ToString().Length;
                            // Here the test is 151 and the cut is 150.
                            if (lenDiaChiQLLH > 151)
                            {
                                MessageBox.Show("Hộp nhập: Độ dài Địa chỉ quản lý sau khi kết thúc hưởng tối đa 150 ký tự! Sẽ tự động cắt trong chữ đầu tiên!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                uG_HSB.ActiveCell.Value = ma.ToString().Substring(0, 150);
                            }
                        }

                        break;

                    case "NoiDung":
                        if (!string.IsNullOrEmpty(ma.ToString()))
                        {
                            var lenNoiDung = ma.ToString().Length;
                            // Same 150-character cut as DiaChiQLHuongLH.
                            if (lenNoiDung > 151)
                            {
                                MessageBox.Show("Hộp nhập: Độ dài Nội dung cần ghi khác tối đa 150 ký tự! Sẽ tự động cắt trong chữ đầu tiên!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                uG_HSB.ActiveCell.Value = ma.ToString().Substring(0, 150);
                            }
                        }

                        break;

                    // The exact text "Chuyển khoản" turns on the bank fields and clears and
                    // disables NoiNhan. Any other choice clears and disables the five bank fields
                    // and turns NoiNhan back on, so a row never keeps both kinds of payment data.
                    case "HinhThuc":
                        if (uG_HSB.ActiveCell.Row.Cells["HinhThuc"].Value.ToString() == "Chuyển khoản")
                        {
                            uG_HSB.ActiveCell.Row.Cells["NoiNhan"].Activation = Activation.Disabled;
                            uG_HSB.ActiveCell.Row.Cells["NoiNhan"].Value = "";
                            uG_HSB.Rows[index].Cells["TenChuTK"].Activation = Activation.AllowEdit;
                            uG_HSB.Rows[index].Cells["SoTK"].Activation = Activation.AllowEdit;
                            uG_HSB.Rows[index].Cells["NganHang"].Activation = Activation.AllowEdit;
                            uG_HSB.Rows[index].Cells["ChiNhanh"].Activation = Activation.AllowEdit;
                            uG_HSB.Rows[index].Cells["SoCMND2"].Activation = Activation.AllowEdit;
                        }
                        else
                        {
                            uG_HSB.Rows[index].Cells["TenChuTK"].Activation = Activation.Disabled;
                            uG_HSB.Rows[index].Cells["TenChuTK"].Value = "";
                            uG_HSB.Rows[index].Cells["SoTK"].Activation = Activation.Disabled;
                            uG_HSB.Rows[index].Cells["SoTK"].Value = "";
                            uG_HSB.Rows[index].Cells["NganHang"].Activation = Activation.Disabled;
                            uG_HSB.Rows[index].Cells["NganHang"].Value = "";
                            uG_HSB.Rows[index].Cells["ChiNhanh"].Activation = Activation.Disabled;
                            uG_HSB.Rows[index].Cells["ChiNhanh"].Value = "";
                            uG_HSB.Rows[index].Cells["SoCMND2"].Activation = Activation.Disabled;
                            uG_HSB.Rows[index].Cells["SoCMND2"].Value = "";
                            uG_HSB.ActiveCell.Row.Cells["NoiNhan"].Activation = Activation.AllowEdit;
                        }

                        break;
                }


                // An edit in any column except STT marks the row as changed. Check is read only
                // when it holds a non-empty value that is false, so a row already marked is left
                // alone.
                if (uG_HSB.ActiveCell != null && uG_HSB.ActiveCell.Column.Key != QueryConstant.Ma &&
                    !string.IsNullOrEmpty(uG_HSB.ActiveCell.Row.Cells[QueryConstant.ID].Value.ToString())
                    && !(bool)uG_HSB.ActiveCell.Row.Cells[QueryConstant.ID].Value)
                {
                    uG_HSB.ActiveCell.Row.Cells[QueryConstant.ID].Value = true;
                }
            }
            catch (Exception)
            { 
                
            }
        }

        #endregion

        /// <summary>
        /// Lọc dữ liệu
        /// </summary>
        private void LocDuLieu()
        {
            // Loads the personnel list; any failure, including an IdRef that is not an integer, is
            // shown to the user rather than thrown.
            try
            {
                var kk = _ikykekhaiService.Getbykey(int.Parse(IdRef));
               
                 // If the service returns null, _nhansu keeps whatever it held before.
                 var lstns = _nsHosonhansuSrv.Get_Alls(ThongTinCongTy.ID);
                 if (lstns != null)
                 {
                     _nhansu = lstns.ToList();
                 }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        #region Get table

        /// <summary>
        /// Hàm getTable:1
        /// Tạo table dữ liệu ban đầu, chưa thể sửa
        /// </summary>
        /// <returns>Datatable</returns>
        public override DataTable GetTable()
        {
            // Tạo bảng phần I
            DataTable table = new DataTable();
            // Column order is a contract: LoadDetail adds rows by position in exactly this order,
            // so adding or moving a column here needs the same change in its Rows.Add call. ID
            // holds the stored row's key and is empty on new rows.
            table.Columns.Add("ID", typeof(int));

            // Row-number column; its caption is the key itself.
            DataColumn col = table.Columns.Add(QueryConstant.Ma, typeof(string));
            col.Caption = QueryConstant.Ma;

            col = table.Columns.Add("HoTen", typeof(string));
            col.Caption = "Họ và tên";
            // HoTen only accepts text input and is paired through Map_Column with the source
            // property HovaTen, which is how Fill_Data knows what to copy when a person is chosen.
            DataTableProcess.AddValidate(col, Add_Validate, InputType.OnlyText);
            DataTableProcess.Map_Property<string>(col, Map_Column, d => d.HovaTen);

            // SoDinhDanh is paired with SoSoBHXH; the next mapped columns pair NgaySinh, GioiTinh,
            // CMT, NoiCap, NgayCap and DienThoai in the same way.
            col = table.Columns.Add(mapName.NameProperty(d => d.SoDinhDanh), typeof(string));
            col.Caption = "Số định danh";
            DataTableProcess.Map_Property<string>(col, Map_Column, d => d.SoSoBHXH);

            col = table.Columns.Add(mapName.NameProperty(d => d.NgaySinh), typeof(DateTime));
            col.Caption = "Ngày sinh";
            DataTableProcess.Map_Property<string>(col, Map_Column, d => d.NgaySinh);

            col = table.Columns.Add(mapName.NameProperty(d1 => d1.GioiTinh), typeof(string));
            col.Caption = "Giới tính";
            DataTableProcess.Map_Property<int>(col, Map_Column, d => d.GioiTinh);

            col = table.Columns.Add(mapName.NameProperty(d => d.SoCMND), typeof(string));
            col.Caption = QueryConstant.HSB02_SoCMND;
            DataTableProcess.Map_Property<string>(col, Map_Column, d => d.CMT);

            col = table.Columns.Add(mapName.NameProperty(d => d.NoiCap), typeof(string));
            col.Caption = "Nơi cấp";
            DataTableProcess.Map_Property<string>(col, Map_Column, d => d.NoiCap);

            col = table.Columns.Add(mapName.NameProperty(d => d.NgayCap), typeof(DateTime));
            col.Caption = QueryConstant.HSB02_NgayCapCMT;
            DataTableProcess.Map_Property<string>(col, Map_Column, d => d.NgayCap);

            col = table.Columns.Add(mapName.NameProperty(d => d.SDT), typeof(string));
            col.Caption = "Số điện thoại";
            DataTableProcess.Map_Property<string>(col, Map_Column, d => d.DienThoai);

            // From DiaChiLH onward the columns carry no Map_Property link, so picking a person
            // leaves them unchanged.
            col = table.Columns.Add(mapName.NameProperty(d => d.DiaChiLH), typeof(string));
            col.Caption = "Địa chỉ liên hệ";

            col = table.Columns.Add(mapName.NameProperty(d => d.HoTenUQ), typeof(string));
            col.Caption = "Họ tên người nhận thay";
                      
            // The three date columns (NgaySinh, NgayCap, NgaySinhUQ) are the ones normalised in
            // AfterExitEditMode.
            col = table.Columns.Add(mapName.NameProperty(d => d.NgaySinhUQ), typeof(DateTime));
            col.Caption = QueryConstant.NgaySinhNguoiNhanThay;
                      
            col = table.Columns.Add(mapName.NameProperty(d => d.GioiTinhUQ), typeof(int));
            col.Caption = "Giới tính";

            col = table.Columns.Add(mapName.NameProperty(d => d.BHXH1Lan), typeof(bool));
            col.Caption = "Trợ cấp BHXH một lần";

            col = table.Columns.Add(mapName.NameProperty(d => d.LuongHuu), typeof(bool));
            col.Caption = "Lương hưu";

            col = table.Columns.Add(mapName.NameProperty(d => d.TuThangLH), typeof(string));
            col.Caption = "Thời điểm hưởng";

            col = table.Columns.Add(mapName.NameProperty(d => d.DiaChiNoiNhan), typeof(string));
            col.Caption = "Nơi quản lý";

            col = table.Columns.Add(mapName.NameProperty(d => d.NoiKCBLH), typeof(string));
            col.Caption = "Nơi KCB";
                      
            col = table.Columns.Add(mapName.NameProperty(d => d.TroCap1Lan), typeof(bool));
            col.Caption = "Trợ cấp 1 lần";
                      
            col = table.Columns.Add(mapName.NameProperty(d => d.ChuyenNoiNhanLH), typeof(bool));
            col.Caption = "Chuyển nơi nhận";

            col = table.Columns.Add(mapName.NameProperty(d => d.TuThangNhanLH), typeof(string));
            col.Caption = "Từ tháng";

            col = table.Columns.Add(mapName.NameProperty(d => d.DiaChiNhanLH), typeof(string));
            col.Caption = "Nơi nhận";

            col = table.Columns.Add(mapName.NameProperty(d => d.ChuyenQLHuongLH), typeof(bool));
            col.Caption = "Chuyển quản lý hưởng";

            col = table.Columns.Add(mapName.NameProperty(d => d.TuThangQLHuongLH), typeof(string));
            col.Caption = "Từ tháng";

            col = table.Columns.Add(mapName.NameProperty(d => d.DiaChiQLHuongLH), typeof(string));
            col.Caption = "Nơi nhận";

            col = table.Columns.Add(mapName.NameProperty(d => d.HuongLaiLH), typeof(bool));
            col.Caption = "Được hưởng lại";

            col = table.Columns.Add(mapName.NameProperty(d => d.NoiKCBHLLH), typeof(string));
            col.Caption = "Nơi KCB";
                      
            col = table.Columns.Add(mapName.NameProperty(d => d.NhanThangChuaNhan), typeof(bool));
            col.Caption = "Nhận thay tháng chưa nhận";

            col = table.Columns.Add(mapName.NameProperty(d => d.NoiKCBNTCN), typeof(string));
            col.Caption = "Nơi KCB";

            col = table.Columns.Add(mapName.NameProperty(d => d.YeuCauKhac), typeof(bool));
            col.Caption = "Yêu cầu khác";

            col = table.Columns.Add(mapName.NameProperty(d => d.NoiDung), typeof(string));
            col.Caption = "Nội dung";

            // HinhThuc decides, in AfterExitEditMode, whether NoiNhan or the bank columns below
            // (TenChuTK, SoCMND2, SoTK, NganHang, ChiNhanh) are editable.
            col = table.Columns.Add(mapName.NameProperty(d => d.HinhThuc), typeof(string));
            col.Caption = "Hình thức";

            col = table.Columns.Add(mapName.NameProperty(d => d.NoiNhan), typeof(string));
            col.Caption = "Nơi nhận";

            col = table.Columns.Add(mapName.NameProperty(d => d.TenChuTK), typeof(string));
            col.Caption = "Tên chủ tài khoản";

            col = table.Columns.Add(mapName.NameProperty(d => d.SoCMND2), typeof(string));
            col.Caption = "Số CMND";

            col = table.Columns.Add(mapName.NameProperty(d => d.SoTK), typeof(string));
            col.Caption = "Số tài khoản";

            col = table.Columns.Add(mapName.NameProperty(d => d.NganHang), typeof(string));
            col.Caption = "Ngân hàng";

            col = table.Columns.Add(mapName.NameProperty(d => d.ChiNhanh), typeof(string));
            col.Caption = "Chi nhánh";

            // The edited-row flag comes last and defaults to false, so rows created by NewRow
            // start unmarked; LoadDetail also passes false explicitly.
            col = table.Columns.Add(QueryConstant.ID, typeof(bool));
            col.DefaultValue = false;

            return table;
        }

        #endregion

        #region Hàm bắt lỗi khi lưu dữ liệu chi

        /// <summary>
        /// When no row has a non-empty HoTen there is nothing to check and the method returns true.
        /// </summary>
        public override bool ValidateData()
        {
            DataTable dt = (DataTable)uG_HSB.DataSource;
            // luu becomes true as soon as any row's BatLoiDongCotSai returns false; if at least
            // one row has a name and every row check returns true, the method returns false.
            bool luu = false;
            try
            {
                // The name column is looked up by the entity property HoTen, which is also the
                // grid key used in GetTable.
                if (dt.AsEnumerable().Any(row => ConvertProcess.IsNotNullOrEmpty(row[mapName.Name(d => d.HoTen)])))
                {
                    foreach (DataRow row in ((DataTable)uG_HSB.DataSource).Rows)
                    {
                        if (!BatLoiDongCotSai(row))
                            luu = true;
                    }
                }
                else
                {
                    return true;
                }
                return luu;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return false;
            }
        }

        /// <summary>
        /// Per-row check used by ValidateData; as written it returns true for every row.
        /// </summary>
        private bool BatLoiDongCotSai(DataRow row)
        {
           
            return true;
        }
        #endregion

        #region Change Data

        // change data:4
        protected override void LoadData()
        {
            // Dot, Thang and Nam must be set by the caller before loading; the header boxes are
            // read-only.
            txtDot.Text = Dot;
            txtThang.Text = Thang;
            txtNam.Text = Nam;
            // Load hồ sơ
            LoadDetail();
        }

        // change data:5

        protected override void LoadDetail()
        {
            try
            {
                // Row numbers start at 1 and follow the order in which the service returns the
                // rows.
                int index = 1;
                // Throws if IdRef is not an integer; the catch below reports it and leaves the
                // grid unchanged.
                _lsthsb_14_dt = _ihsb_14_dtSvr.GetAll_Hsb14_ByIdRef(int.Parse(IdRef));
                // A fresh table is built each time, so earlier edits and rows are dropped on
                // reload.
                var dtSrc = GetTable();
                foreach (HSB_14_dt emp in _lsthsb_14_dt)
                {
                    // Values are given by position and must follow GetTable's column order; the
                    // final false clears the edited flag for every loaded row.
                    dtSrc.Rows.Add(emp.ID
                        , index
                        , emp.HoTen
                        , emp.SoDinhDanh
                        , emp.NgaySinh
                        , emp.GioiTinh
                        , emp.SoCMND
                        , emp.NoiCap
                        , emp.NgayCap
                        , emp.SDT
                        , emp.DiaChiLH
                        , emp.HoTenUQ
                        , emp.NgaySinhUQ
                        , emp.GioiTinhUQ
                        , emp.BHXH1Lan
                        , emp.LuongHuu
                        , emp.TuThangLH
                        , emp.DiaChiNoiNhan
                        , emp.NoiKCBLH
                        , emp.TroCap1Lan
                        , emp.ChuyenNoiNhanLH
                        , emp.TuThangNhanLH
                        , emp.DiaChiNhanLH
                        , emp.ChuyenQLHuongLH
                        , emp.TuThangQLHuongLH
                        , emp.DiaChiQLHuongLH
                        , emp.HuongLaiLH
                        , emp.NoiKCBHLLH
                        , emp.NhanThangChuaNhan
                        , emp.NoiKCBNTCN
                        , emp.YeuCauKhac
                        , emp.NoiDung
                        , emp.HinhThuc
                        , emp.NoiNhan
                        , emp.TenChuTK
                        , emp.SoCMND2
                        , emp.SoTK
                        , emp.NganHang
                        , emp.ChiNhanh

                        , false);
                    // Example: three stored rows get STT 1, 2 and 3.
                    index++;
                }

                // Loc HS nhan su tiep tuc dong
                LocDuLieu();

                // LocDuLieu runs before this rebind so that the layout pass on the new table
                // builds the HoTen list from the freshly loaded personnel.
                uG_HSB.DataSource = dtSrc;
            }
            catch (Exception ex)
            { 
                FormatProcess.ShowException(ex);
            }
        }

        // change data:6
        protected override bool SaveDetail()
        {
            // Returns false only when an exception was raised and shown; otherwise true, even if
            // no row qualified for saving.
            try
            {
                List<HSB_14_dt> lstAdd = new List<HSB_14_dt>();
                List<HSB_14_dt> lstUpdate = new List<HSB_14_dt>();

                foreach (UltraGridRow row in uG_HSB.Rows)
                {
                    // This local map shadows the field of the same name and supplies the parsed
                    // IdRef as the value for each entity's IdRef property.
                    PropertyDefault<HSB_14_dt> mapName = new PropertyDefault<HSB_14_dt>();
                    mapName.Add(d => d.IdRef, int.Parse(IdRef));


                    var rv = row.ListObject as DataRowView;
                    // The bound DataRow behind the grid row is what CreateEntity reads;
                    // QueryConstant.ID (the Check column) is passed to it as well.
                    DataRow row1 = rv?.Row;
                    HSB_14_dt phongBan = row1.CreateEntity<HSB_14_dt>(mapName, null, QueryConstant.ID);


                    // Each text field is trimmed, and a null or empty value becomes "": "  0912 "
                    // is saved as "0912", null as "".
                    phongBan.SDT = !string.IsNullOrEmpty(phongBan.SDT) ? phongBan.SDT.Trim() : "";
                    phongBan.DiaChiLH = !string.IsNullOrEmpty(phongBan.DiaChiLH) ? phongBan.DiaChiLH.Trim() : "";
                    phongBan.DiaChiNhanLH = !string.IsNullOrEmpty(phongBan.DiaChiNhanLH) ? phongBan.DiaChiNhanLH.Trim() : "";
                    phongBan.DiaChiNoiNhan = !string.IsNullOrEmpty(phongBan.DiaChiNoiNhan) ? phongBan.DiaChiNoiNhan.Trim() : "";
                    phongBan.DiaChiQLHuongLH = !string.IsNullOrEmpty(phongBan.DiaChiQLHuongLH) ? phongBan.DiaChiQLHuongLH.Trim() : "";
                    phongBan.HoTenUQ = !string.IsNullOrEmpty(phongBan.HoTenUQ) ? phongBan.HoTenUQ.Trim() : "";
                    phongBan.NganHang = !string.IsNullOrEmpty(phongBan.NganHang) ? phongBan.NganHang.Trim() : "";
                    phongBan.ChiNhanh = !string.IsNullOrEmpty(phongBan.ChiNhanh) ? phongBan.ChiNhanh.Trim() : "";
                    phongBan.NoiDung = !string.IsNullOrEmpty(phongBan.NoiDung) ? phongBan.NoiDung.Trim() : "";
                    phongBan.SoCMND2 = !string.IsNullOrEmpty(phongBan.SoCMND2) ? phongBan.SoCMND2.Trim() : "";
                    phongBan.SoCMND = !string.IsNullOrEmpty(phongBan.SoCMND) ? phongBan.SoCMND.Trim() : "";
                    phongBan.TenChuTK = !string.IsNullOrEmpty(phongBan.TenChuTK) ? phongBan.TenChuTK.Trim() : "";
                    phongBan.SoTK = !string.IsNullOrEmpty(phongBan.SoTK) ? phongBan.SoTK.Trim() : "";
                    phongBan.NoiNhan = !string.IsNullOrEmpty(phongBan.NoiNhan) ? phongBan.NoiNhan.Trim() : "";

                    if (!string.IsNullOrEmpty(phongBan.HoTen))
                    {
                        // The trimmed name is cut to 150 characters, the same limit the grid sets
                        // as MaxLength for HoTen.
                        phongBan.HoTen = phongBan.HoTen.Trim().Length > 150
                            ? phongBan.HoTen.Trim().Substring(0, 150)
                            : phongBan.HoTen.Trim();
                    }

                    if (!string.IsNullOrEmpty(phongBan.HoTen))
                    {
                        phongBan.HoTen = phongBan.HoTen.Trim().Length > 150
                            ? phongBan.HoTen.Trim().Substring(0, 150)
                            : phongBan.HoTen.Trim();
                    }

                    if (!string.IsNullOrEmpty(phongBan.SoDinhDanh))
                    {
                        // SoDinhDanh is cut to 50 characters, matching its MaxLength in the
                        // layout.
                        phongBan.SoDinhDanh = phongBan.SoDinhDanh.Trim().Length > 50
                            ? phongBan.SoDinhDanh.Trim().Substring(0, 50)
                            : phongBan.SoDinhDanh.Trim();
                    }

                    if (!string.IsNullOrEmpty(phongBan.SoCMND))
                    {
                        // SoCMND is already trimmed above; here it is also cut to 50 characters.
                        phongBan.SoCMND = phongBan.SoCMND.Trim().Length > 50
                            ? phongBan.SoCMND.Trim().Substring(0, 50)
                            : phongBan.SoCMND.Trim();
                    }

                    if (!string.IsNullOrEmpty(phongBan.NoiCap))
                    {
                        // The NoiCap drop-down allows free text. A value that passes
                        // IsNumberFormatVN is replaced by CaseClass.GetTenTinh's result, and any
                        // other value is kept as typed, trimmed.
                        if (FormatProcess.IsNumberFormatVN(phongBan.NoiCap))
                        {
                            phongBan.NoiCap = CaseClass.GetTenTinh(phongBan.NoiCap);
                        }
                        else
                        {
                            phongBan.NoiCap = phongBan.NoiCap.Trim();
                        }
                    }

                    // A stored row (ID > 0) is saved only if Check is true and the name is not
                    // blank. A new row (ID ≤ 0) is saved whenever the name is not blank. Unmarked
                    // stored rows and rows with a blank name are skipped.
                    if (phongBan.ID > 0 && (bool)row1[QueryConstant.ID] && phongBan.HoTen != null &&
                        !string.IsNullOrEmpty(phongBan.HoTen.Trim()))
                        lstUpdate.Add(phongBan);
                    else if (phongBan.ID <= 0)
                        if (phongBan.HoTen != null && !string.IsNullOrEmpty(phongBan.HoTen.Trim()))
                            lstAdd.Add(phongBan);
                }

                // Updates are added to the same list as new rows, so the service gets one list
                // together with the IDs queued in IdDelete.
                if (lstUpdate != null)
                    lstAdd.AddRange(lstUpdate);

                if (lstAdd != null)
                    _ihsb_14_dtSvr.SaveDetail(lstAdd, IdDelete);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return false;
            }

            return true;
        }

        // change data:8
        protected override bool Delete()
        {
            try
            {
                // Removes every detail row stored under IdRef; any exception, including a bad
                // IdRef, only yields false, with no message.
                _ihsb_14_dtSvr.DeleteAll(int.Parse(IdRef));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        // change data:9
        protected override bool DeleteRow()
        {
            try
            {
                // With an active cell only that row is removed; otherwise every selected row is.
                // Rows with a stored ID are queued in IdDelete for the next SaveDetail, while new
                // rows (empty ID, read as 0) just leave the grid.
                if (uG_HSB.ActiveCell != null)
                {
                    string value = uG_HSB.Rows[uG_HSB.ActiveCell.Row.Index].Cells["ID"].Value.ToString();
                    //Kiểm tra nếu là hàng mới thì remove khỏi lưới là xong
                    int idDelete = int.Parse(string.IsNullOrEmpty(value) ? "0" : value);
                    if (idDelete > 0)
                        IdDelete.Add(idDelete);
                    // Passing false skips the grid's own delete prompt.
                    uG_HSB.Rows[uG_HSB.ActiveCell.Row.Index].Delete(false);
                }
                else if (uG_HSB.Selected.Rows.Count > 0)
                {
                    List<UltraGridRow> lstDeletedRow = new List<UltraGridRow>();
                    foreach (UltraGridRow roww in uG_HSB.Selected.Rows)
                    {
                        string value = roww.Cells["ID"].Value.ToString();
                        int idDelete = int.Parse(string.IsNullOrEmpty(value) ? "0" : value);
                        if (idDelete > 0)
                            IdDelete.Add(idDelete);
                        lstDeletedRow.Add(roww);
                    }
                    // The selection is rebuilt from the rows gathered above before
                    // DeleteSelectedRows removes them without a prompt.
                    uG_HSB.Selected.Rows.Clear();
                    uG_HSB.Selected.Rows.AddRange(lstDeletedRow.ToArray());
                    uG_HSB.DeleteSelectedRows(false);
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }

            // Returns true even when an exception was shown.
            return true;
        }

        // change data:10
        protected override bool InsertRow()
        {
            try
            {
                // Returns true both on success and after an exception has been shown.
                InsertUltraGridRow();
                return true;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return true;
            }
        }

        // change data:11
        private void InsertUltraGridRow()
        {
            // Does nothing when no row is active.
            if (uG_HSB.ActiveRow != null)
            {
                int currentIndex = uG_HSB.ActiveRow != null
                   ? uG_HSB.ActiveRow.Index
                   : (uG_HSB.ActiveCell != null ? uG_HSB.ActiveCell.Row.Index : -1);
                if (currentIndex == -1)
                    return;
                UltraGridRow row = uG_HSB.Rows[currentIndex];

                _tableNhanSu = (DataTable)uG_HSB.DataSource;
                // The new row copies the current row's STT and is placed directly below it; for
                // example, with row index 2 active, it goes to index 3 and that index receives
                // focus.
                DataRow rowAdd = _tableNhanSu.NewRow();
                rowAdd[QueryConstant.Ma] = row.Cells[QueryConstant.Ma].Value;
                _tableNhanSu.Rows.InsertAt(rowAdd, currentIndex + 1);
                // Stt() is called right after the table is rebound.
                uG_HSB.DataSource = _tableNhanSu;
                Stt();
                // Focus moves to HoTen of the new row in edit mode, so the user can pick a person
                // at once.
                uG_HSB.ActiveCell = uG_HSB.Rows[currentIndex + 1].Cells["HoTen"];
                uG_HSB.Rows[currentIndex + 1].Cells["HoTen"].Activate();
                uG_HSB.PerformAction(UltraGridAction.EnterEditMode);
            }
        }

        // change data:12
        public override void FocusElement()
        {
            if (uG_HSB.Rows.Count() > 0)
            {
                // Cell index 2 is HoTen, because GetTable adds ID (hidden) at 0 and STT at 1
                // first.
                uG_HSB.Rows[0].Cells[2].Activate();
                uG_HSB.PerformAction(UltraGridAction.EnterEditMode);
            }
        }

        #endregion

        #region Khởi tạo

        /// <summary>
        /// Runs when the grid binds a table. It sets column visibility, widths and lengths,
        /// drop-down lists and header style; failures are shown, not thrown.
        /// </summary>
        private void Ug_HSB_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                UltraGridBand band = e.Layout.Bands[0];
                band.Columns["ID"].Hidden = true;
                // Matches the 150-character cut applied to HoTen in SaveDetail.
                band.Columns["HoTen"].MaxLength = 150;
                band.Columns["NoiCap"].Width = 300;
                band.Columns["DiaChiLH"].Width = 300;
                band.Columns["DiaChiNhanLH"].Width = 300;
                band.Columns["DiaChiNoiNhan"].Width = 300;
                band.Columns["DiaChiQLHuongLH"].Width = 300;
                band.Columns["NoiDung"].Width = 300;
                // The grid accepts up to 500 characters in these text columns; AfterExitEditMode
                // then cuts them to 150, 100 or 50 characters depending on the column.
                band.Columns["NoiDung"].MaxLength = 500;
                band.Columns["DiaChiLH"].MaxLength = 500;
                band.Columns["DiaChiNhanLH"].MaxLength = 500;
                band.Columns["DiaChiNoiNhan"].MaxLength = 500;
                band.Columns["DiaChiQLHuongLH"].MaxLength = 500;
                band.Columns["NoiKCBHLLH"].Width = 150;
                band.Columns["NoiKCBLH"].Width = 150;
                band.Columns["NoiKCBNTCN"].Width = 150;
                band.Columns["NoiKCBHLLH"].MaxLength = 150;
                band.Columns["NoiKCBLH"].MaxLength = 150;
                band.Columns["NoiKCBNTCN"].MaxLength = 150;
                band.Columns["SoDinhDanh"].MaxLength = 50;
                band.Columns["SoCMND"].MaxLength = 50;
                band.Columns["SDT"].MaxLength = 50;
                band.Columns["HoTenUQ"].MaxLength = 150;
                band.Columns["NganHang"].Width = 200;
                band.Columns["ChiNhanh"].Width = 200;
                band.Columns["SDT"].Width = 100;
                // Checkbox columns default to false so new grid rows hold false instead of an
                // empty value.
                band.Columns["BHXH1Lan"].DefaultCellValue = false;
                band.Columns["LuongHuu"].DefaultCellValue = false;
                band.Columns["ChuyenNoiNhanLH"].DefaultCellValue = false;
                band.Columns["ChuyenQLHuongLH"].DefaultCellValue = false;
                band.Columns["NhanThangChuaNhan"].DefaultCellValue = false;
                band.Columns["YeuCauKhac"].DefaultCellValue = false;
                band.Columns["HuongLaiLH"].DefaultCellValue = false;
                band.Columns["TroCap1Lan"].DefaultCellValue = false;
               

                UltraGridColumn GioiTinh =

                    band.Columns[mapName.NameProperty(d1 => d1.GioiTinh)];
                // Both gender columns get the same combo and show its display text rather than the
                // stored value.
                GioiTinh.CreateComboGioiTinh((int)ValueListDisplayStyle.DisplayText);

                UltraGridColumn GioiTinhUQ =

                    band.Columns[mapName.NameProperty(d1 => d1.GioiTinhUQ)];
                GioiTinhUQ.CreateComboGioiTinh((int)ValueListDisplayStyle.DisplayText);

                // Cột số điện thoại
                UltraGridColumn DienThoai =

                    band.Columns[mapName.NameProperty(d => d.SDT)];
                DienThoai.FormatMobile();

                UltraGridColumn NoiCap =

                    band.Columns[mapName.NameProperty(d => d.NoiCap)];
                // NoiCap offers the province list but, as a DropDown, still accepts typed text,
                // with suggestions that match anywhere in the entry.
                NoiCap.ValueList = CaseClass.VlstTinhsAll();
                NoiCap.Style = ColumnStyle.DropDown;
                NoiCap.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
                NoiCap.AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

                UltraGridColumn HinhThuc =

                    band.Columns[mapName.NameProperty(d => d.HinhThuc)];

                // DropDownList limits HinhThuc to list values, which AfterExitEditMode compares as
                // exact text.
                HinhThuc.GetValueListHinhThucHsb_14(true);
                HinhThuc.Style = ColumnStyle.DropDownList;
                HinhThuc.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
                HinhThuc.AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

                UltraGridColumn NoiNhan =

                    band.Columns[mapName.NameProperty(d => d.NoiNhan)];

                // NoiNhan is also limited to its list values and is enabled or disabled by the
                // HinhThuc choice.
                NoiNhan.GetValueListNoiNhanHsb_14(true);
                NoiNhan.Style = ColumnStyle.DropDownList;
                NoiNhan.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
                NoiNhan.AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

                // Bold text cua tieu de
                band.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;

                // canh le cot header
                band.Override.HeaderAppearance.TextHAlign = HAlign.Center;

                // Load danh muc combobox nhan su
                band.Columns["HoTen"].GetValueListNhanSu(_nhansu, false);

                // Co dinh header
                e.Layout.UseFixedHeaders = true;

                // Hien thi bieu tuong header
                band.Override.FixedHeaderIndicator = FixedHeaderIndicator.Button;

                // Tu dong chinh sua cot
                BaseClass.FixGrid((UltraGrid)sender, true, false);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        #endregion

        #region Cell Update

        private void uG_HSB_AfterCellUpdate(object sender, CellEventArgs e)
        {
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container only on explicit disposal, then the base
            // control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Designer layout: a top panel with titles and the read-only Dot, Tháng and Năm boxes, and
        /// a second panel filled by the grid. It also attaches AfterExitEditMode to the grid.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtDot = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label4 = new Infragistics.Win.Misc.UltraLabel();
            this.txtNam = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label3 = new Infragistics.Win.Misc.UltraLabel();
            this.txtThang = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.label1 = new Infragistics.Win.Misc.UltraLabel();
            this.label2 = new Infragistics.Win.Misc.UltraLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.uG_HSB = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtThang)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uG_HSB)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtDot);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.txtNam);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.txtThang);
            this.panel1.Controls.Add(this.ultraLabel2);
            this.panel1.Controls.Add(this.ultraLabel1);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(864, 112);
            this.panel1.TabIndex = 22;
            // 
            // txtDot
            // 
            this.txtDot.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtDot.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDot.Location = new System.Drawing.Point(302, 67);
            this.txtDot.Name = "txtDot";
            this.txtDot.ReadOnly = true;
            this.txtDot.Size = new System.Drawing.Size(50, 26);
            this.txtDot.TabIndex = 45;
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(264, 71);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(32, 19);
            this.label4.TabIndex = 44;
            this.label4.Text = "Đợt:";
            // 
            // txtNam
            // 
            this.txtNam.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtNam.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNam.Location = new System.Drawing.Point(513, 67);
            this.txtNam.Name = "txtNam";
            this.txtNam.ReadOnly = true;
            this.txtNam.Size = new System.Drawing.Size(53, 26);
            this.txtNam.TabIndex = 43;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(468, 71);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(39, 19);
            this.label3.TabIndex = 42;
            this.label3.Text = "Năm:";
            // 
            // txtThang
            // 
            this.txtThang.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtThang.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtThang.Location = new System.Drawing.Point(412, 67);
            this.txtThang.Name = "txtThang";
            this.txtThang.ReadOnly = true;
            this.txtThang.Size = new System.Drawing.Size(50, 26);
            this.txtThang.TabIndex = 41;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel2.Location = new System.Drawing.Point(358, 71);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(48, 19);
            this.ultraLabel2.TabIndex = 40;
            this.ultraLabel2.Text = "Tháng:";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel1.Location = new System.Drawing.Point(264, 36);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(305, 24);
            this.ultraLabel1.TabIndex = 2;
            this.ultraLabel1.Text = "Hồ sơ B 14-BH";
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Times New Roman", 16F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(342, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(155, 32);
            this.label1.TabIndex = 0;
            this.label1.Text = "HỒ SƠ B 14";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(718, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(108, 20);
            this.label2.TabIndex = 1;
            this.label2.Text = "Mẫu: 14-HSB";
            // 
            // panel2
            // 
            this.panel2.AllowDrop = true;
            this.panel2.AutoScroll = true;
            this.panel2.AutoSize = true;
            this.panel2.Controls.Add(this.uG_HSB);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 112);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(864, 396);
            this.panel2.TabIndex = 23;
            // 
            // uG_HSB
            // 
            this.uG_HSB.AllowDrop = true;
            this.uG_HSB.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.uG_HSB.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.uG_HSB.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.uG_HSB.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.uG_HSB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uG_HSB.Font = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uG_HSB.Location = new System.Drawing.Point(0, 0);
            this.uG_HSB.Name = "uG_HSB";
            this.uG_HSB.Size = new System.Drawing.Size(864, 396);
            this.uG_HSB.TabIndex = 22;
            this.uG_HSB.AfterExitEditMode += new System.EventHandler(this.Ug_HSB_AfterExitEditMode);
            // 
            // HSB_14
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "HSB_14";
            this.Size = new System.Drawing.Size(864, 508);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtThang)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uG_HSB)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Container for designer components; it is disposed in Dispose.
        /// </summary>
        private IContainer components = null;
        private Panel panel1;
        private UltraLabel label2;
        private UltraLabel label1;
        private Panel panel2;
        /// <summary>
        /// Main grid, bound to the DataTable built by GetTable and rebuilt by LoadDetail and
        /// InsertUltraGridRow.
        /// </summary>
        private UltraGrid uG_HSB;
        private UltraLabel ultraLabel1;
        private UltraTextEditor txtDot;
        private UltraLabel label4;
        private UltraTextEditor txtNam;
        private UltraLabel label3;
        private UltraTextEditor txtThang;
        private UltraLabel ultraLabel2;
    }
}
