/*
 * Shows every employee record of the logged-in company in a read-only grid, lets the user open one
 * for viewing or editing, delete chosen records or all loaded records, and export the grid to
 * Excel. GetTable defines the DataTable shape, LoadDetail fills one row per employee from the
 * record service plus lookups and the latest salary record, and assigns the table to the grid,
 * whose InitializeLayout handler then sets captions, widths, hidden columns and the filter row.
 * Xem and both delete handlers read the hidden ID, COL37 and COL38 cells of grid rows and call
 * LoadDetail again once they change data. Function keys F2, F3, F5, F11 and F12 are routed to the
 * buttons through ProcessCmdKey.
 */
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.Utils;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using nhibernateHlp;

namespace vBHXH.FrmUserControl
{
    public partial class NS_TimKiemChiTiet : BaseGridNhanSu
    {
        #region VAR
        // Khai báo services
        private readonly Ins_hosonhansuService _ns_hosonhansuSrv;
        /// <summary>
        /// Injected services are resolved once in the constructor and reused by LoadDetail and the
        /// delete handlers; only the record, salary and labour-contract services are called in this
        /// class.
        /// </summary>
        private readonly Ins_trinhdoService _ns_trinhdoSrv;
        private readonly Ins_tongiaoService _ns_tongiaoSrv;
        private readonly Idanhmuc_tinhtrangHNService _ns_TinhtrangHNSrv;
        private readonly Ins_dantocService _ns_dantocSrv;
        private readonly Idm_quocgiaService _dmQuocgiaService;
        /// <summary>
        /// Holds the employee list from the most recent LoadDetail call; each reload replaces it.
        /// </summary>
        IList<ns_hosonhansu> lst = new List<ns_hosonhansu>();
        private readonly Ins_hosonhansu_LuongService _ns_hosonhansuLuongSrv;
        private readonly Ins_hosonhansu_HDLDService _ns_hosonhansuHDLDSrv;

        /// <summary>
        /// Receives the ID of the row last opened by Xem and keeps it until the next open.
        /// </summary>
        private int ID_NhanVien = 0;
        #endregion
        #region NS_TimKiemChiTiet()
        public NS_TimKiemChiTiet()
        {
            // Any failure while resolving services or during the first load is reported through
            // ShowException, leaving the control constructed with whatever fields were set before
            // the failure.
            try
            {
                // Controls must exist before LoadDetail runs, because LoadDetail assigns the
                // grid's DataSource.
                InitializeComponent();
                _ns_hosonhansuSrv = IoC.Resolve<Ins_hosonhansuService>();
                _ns_trinhdoSrv = IoC.Resolve<Ins_trinhdoService>();
                _ns_tongiaoSrv = IoC.Resolve<Ins_tongiaoService>();
                _ns_dantocSrv = IoC.Resolve<Ins_dantocService>();
                _ns_TinhtrangHNSrv = IoC.Resolve<Idanhmuc_tinhtrangHNService>();
                _dmQuocgiaService = IoC.Resolve<Idm_quocgiaService>();
                _ns_hosonhansuLuongSrv = IoC.Resolve<Ins_hosonhansu_LuongService>();
                _ns_hosonhansuHDLDSrv = IoC.Resolve<Ins_hosonhansu_HDLDService>();
                // The list is filled as soon as the control is built, so no separate load call is
                // needed by the host.
                LoadDetail();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        #endregion
        #region GetTable()
        /// <summary>
        /// Builds the empty table LoadDetail fills; column names here must match the names used in
        /// InitializeLayout, Xem and the delete handlers, and the add order sets the default column
        /// order of the grid.
        /// </summary>
        public override DataTable GetTable()
        {
            DataTable table = new DataTable();
            // ID carries the primary key of the employee record; it is hidden in the grid and
            // parsed back to an int by Xem.
            table.Columns.Add("ID", typeof(int));
            // COL1 is an int so the row counter sorts numerically rather than as text.
            table.Columns.Add("COL1", typeof(int));
            table.Columns.Add("COL2", typeof(string));
            table.Columns.Add("COL3", typeof(string));
            table.Columns.Add("COL4", typeof(string));
            table.Columns.Add("COL5", typeof(string));                      
            // Date columns are typed DateTime; rows whose source string is empty leave them as
            // DBNull instead of a default date.
            table.Columns.Add("COL6", typeof(DateTime));
            table.Columns.Add("COL7", typeof(string));
            table.Columns.Add("COL9", typeof(string));
            table.Columns.Add("COL10", typeof(string));
            table.Columns.Add("COL11", typeof(string));
            table.Columns.Add("COL29", typeof(string));
            table.Columns.Add("COL13", typeof(string));
            table.Columns.Add("COL15", typeof(string));
            table.Columns.Add("COL12", typeof(string));
            table.Columns.Add("COL16", typeof(DateTime));
            table.Columns.Add("COL17", typeof(string));
            // COL38 holds the employee code, the key both delete handlers pass to the services and
            // Xem passes to the detail form.
            table.Columns.Add("COL38", typeof(string));
            table.Columns.Add("COL18", typeof(string));
            table.Columns.Add("COL19", typeof(string));
            table.Columns.Add("COL20", typeof(string));
            table.Columns.Add("COL21", typeof(string));
            table.Columns.Add("COL22", typeof(string));
            table.Columns.Add("COL23", typeof(string));
            table.Columns.Add("COL24", typeof(string));
            table.Columns.Add("COL25", typeof(string));
            table.Columns.Add("COL26", typeof(string));
            table.Columns.Add("COL27", typeof(string));
            table.Columns.Add("COL39", typeof(string));
            table.Columns.Add("COL30", typeof(DateTime));
            table.Columns.Add("COL31", typeof(DateTime));
            table.Columns.Add("COL28", typeof(string));
            table.Columns.Add("COL36", typeof(string));
            table.Columns.Add("COL35", typeof(string));
            // COL17_1 to COL17_8 receive the salary and allowance values of one salary record per
            // employee.
            table.Columns.Add("COL17_1", typeof(string));
            table.Columns.Add("COL17_2", typeof(string));
            table.Columns.Add("COL17_3", typeof(string));
            table.Columns.Add("COL17_4", typeof(string));
            table.Columns.Add("COL17_5", typeof(string));
            table.Columns.Add("COL17_6", typeof(string));
            table.Columns.Add("COL17_7", typeof(string));
            table.Columns.Add("COL17_8", typeof(string));
            // COL37 keeps the raw department code next to COL28's display name, because Xem needs
            // the code, not the name.
            table.Columns.Add("COL37", typeof(string));
                       
            return table;
        }
        #endregion
        #region LoadDetail()
        /// <summary>
        /// Rebuilds the whole grid from the database: fetches all employees of the current company,
        /// maps each to one DataRow and binds the new table, replacing any previous one.
        /// </summary>
        protected override void LoadDetail()
        {
            List<ns_hosonhansu_Luong> lstHSL = new List<ns_hosonhansu_Luong>();
            ns_hosonhansu_Luong hsl = new ns_hosonhansu_Luong();

            // A fresh table is used on every call, so reloading after an edit or delete never
            // keeps stale rows.
            DataTable dt = GetTable();
            try
            {
                // Row counter for COL1; the pre-increment below makes it 1-based, so the third
                // employee gets 3.
                int i = 0;
                // The company ID from the login form limits the list to that company's employees.
                lst = _ns_hosonhansuSrv.Get_Alls(Frm.DangNhap.ThongTinCongTy.ID);
                // A null list leaves the table empty, and an empty grid is still bound below.
                if (lst != null)
                {
                    string namePhongban;
                    foreach (var item in lst)
                    {                        
                        DataRow dr = dt.NewRow();
                        if (item.MaPhongBan != null)
                        {                           
                            // Display name falls back in order: looked-up name, else the raw code,
                            // else an empty string; for example a code with no name found shows
                            // the code itself.
                            namePhongban = CaseClass.GetTenPhongBanbyMa(item.MaPhongBan.ToString());
                            dr["COL28"] = !ConvertProcess.StrIsNullOrEmpty(namePhongban) ? namePhongban : !ConvertProcess.StrIsNullOrEmpty(item.MaPhongBan) ? item.MaPhongBan : "";
                        }
                        // Stored even when null so COL37 is DBNull for employees without a
                        // department.
                        dr["COL37"] = item.MaPhongBan; 
                        // Numbering follows the order the service returns, not any later grid sort
                        // or filter.
                        dr["COL1"] = ++i;
                        dr["ID"] = item.ID;
                        dr["COL2"] = item.HovaTen;
                        dr["COL3"] = item.GetGioiTinhStr();                       
                        dr["COL4"] = item.SoSoBHXH;
                        dr["COL5"] = item.MaSoBHXH;
                        // Dates are stored as strings on the record and converted with
                        // ConvertCultureVN; a non-empty string that fails conversion throws and
                        // ends the whole load in the catch below.
                        if (!string.IsNullOrEmpty(item.NgaySinh)) dr["COL6"] = ConvertProcess.ConvertCultureVN(item.NgaySinh);
                        dr["COL7"] = item.NoiSinh;
                        dr["COL9"] = item.DiaChi;
                        dr["COL10"] = item.DienThoai;
                        dr["COL11"] = item.Email;                      
                        if (item.HonNhan != null)
                        {
                            dr["COL13"] = CaseClass.GetDanhmucTinhtrangHn(item.HonNhan?.ToString());                            
                        }
                        if (item.TonGiao != null)
                        {
                            // Religion is kept as a value parsed to int for the lookup, so a
                            // non-numeric value throws and stops the load.
                            dr["COL29"] = CaseClass.GetTenTongiao(int.Parse(item.TonGiao?.ToString()));                            
                        }
                        if (item.DanToc != null)
                        {
                            dr["COL15"] = CaseClass.GetTenDantocMa(item.DanToc?.ToString());
                        }                      
                        dr["COL12"] = item.CMT;
                        if (!string.IsNullOrEmpty(item.NgayCap)) dr["COL16"] = ConvertProcess.ConvertCultureVN(item.NgayCap);
                        dr["COL17"] = item.NoiCap;
                        dr["COL38"] = item.Ma;                       
                        // Place names are resolved in a cascade: province needs only its code,
                        // district needs province and district codes, ward needs all three, so a
                        // ward code without a district code leaves COL20 empty.
                        if (!string.IsNullOrEmpty(item.KhaiSinhTinhThanh))
                        {
                            dr["COL18"] = CaseClass.GetTentinhByMatinh(item.KhaiSinhTinhThanh);
                        }
                        if (!string.IsNullOrEmpty(item.KhaiSinhTinhThanh) && !string.IsNullOrEmpty(item.KhaiSinhQuanHuyen))
                        {
                            dr["COL19"] = CaseClass.GetTenHuyen(item.KhaiSinhQuanHuyen, item.KhaiSinhTinhThanh);
                        }
                        if (!string.IsNullOrEmpty(item.KhaiSinhTinhThanh) && !string.IsNullOrEmpty(item.KhaiSinhQuanHuyen) && !string.IsNullOrEmpty(item.KhaiSinhPhuongXa))
                        {
                            dr["COL20"] = CaseClass.GetTenXa(item.KhaiSinhPhuongXa, item.KhaiSinhTinhThanh, item.KhaiSinhQuanHuyen);
                        }

                        // The same three-level cascade is applied to the household registration
                        // address.
                        if (!string.IsNullOrEmpty(item.HoKhauTinhThanh))
                        {
                            dr["COL21"] = CaseClass.GetTentinhByMatinh(item.HoKhauTinhThanh);
                        }
                        if (!string.IsNullOrEmpty(item.HoKhauTinhThanh) && !string.IsNullOrEmpty(item.HoKhauQuanHuyen))
                        {
                            dr["COL22"] = CaseClass.GetTenHuyen(item.HoKhauQuanHuyen, item.HoKhauTinhThanh);
                        }
                        if (!string.IsNullOrEmpty(item.HoKhauTinhThanh) && !string.IsNullOrEmpty(item.HoKhauQuanHuyen) && !string.IsNullOrEmpty(item.HoKhauPhuongXa))
                        {
                            dr["COL23"] = CaseClass.GetTenXa(item.HoKhauPhuongXa, item.HoKhauTinhThanh, item.HoKhauQuanHuyen);
                        }

                        // And again to the current address.
                        if (!string.IsNullOrEmpty(item.DiaChiTinhThanh))
                        {
                            dr["COL24"] = CaseClass.GetTentinhByMatinh(item.DiaChiTinhThanh);
                        }
                        if (!string.IsNullOrEmpty(item.DiaChiTinhThanh) && !string.IsNullOrEmpty(item.DiaChiQuanHuyen))
                        {
                            dr["COL25"] = CaseClass.GetTenHuyen(item.DiaChiQuanHuyen, item.DiaChiTinhThanh);
                        }
                        if (!string.IsNullOrEmpty(item.DiaChiTinhThanh) && !string.IsNullOrEmpty(item.DiaChiQuanHuyen) && !string.IsNullOrEmpty(item.DiaChiPhuongXa))
                        {
                            dr["COL26"] = CaseClass.GetTenXa(item.DiaChiPhuongXa, item.DiaChiTinhThanh, item.DiaChiQuanHuyen);
                        }

                        // The health-care facility name needs both the province code and the
                        // facility code.
                        if (!string.IsNullOrEmpty(item.TinhThanhNoiKCB))
                        {
                            dr["COL27"] = CaseClass.GetTentinhByMatinh(item.TinhThanhNoiKCB);
                        }
                        if (!string.IsNullOrEmpty(item.TinhThanhNoiKCB) && !string.IsNullOrEmpty(item.NoiKhamChuaBenh))
                        {
                            dr["COL39"] = CaseClass.GetTendm_BenhVien2(item.NoiKhamChuaBenh, item.TinhThanhNoiKCB);
                        }

                        if (!string.IsNullOrEmpty(item.NgayVaoCty)) dr["COL30"] = ConvertProcess.ConvertCultureVN(item.NgayVaoCty);
                        if (!string.IsNullOrEmpty(item.NgayThoiViec)) dr["COL31"] = ConvertProcess.ConvertCultureVN(item.NgayThoiViec);                       
                        dr["COL35"] = item.ChucVuNew;
                        dr["COL36"] = item.ChucDanh;

                        // Reset for every employee so a salary record found for the previous
                        // employee is never copied into a row whose employee code is empty.
                        lstHSL = null;
                        // Salary records are looked up by employee code, so employees without a
                        // code get no salary columns.
                        if (!string.IsNullOrEmpty(item.Ma))
                        {
                            lstHSL = _ns_hosonhansuLuongSrv.Get_ByMaNhanVien(item.Ma);
                        }
                        if (lstHSL != null && lstHSL.Count > 0)
                        {
                            // Only the last record in the returned list is shown; the list is
                            // non-empty here, so LastOrDefault cannot return null.
                            hsl = lstHSL.LastOrDefault();
                            dr["COL17_1"] = hsl.MucLuong;
                            dr["COL17_2"] = hsl.HSL_CB;
                            dr["COL17_3"] = hsl.PC_CV;
                            dr["COL17_4"] = hsl.PC_TNVK;
                            dr["COL17_5"] = hsl.PC_TNN;
                            dr["COL17_6"] = hsl.PC_Luong;
                            dr["COL17_7"] = hsl.PC_Khac;
                            dr["COL17_8"] = hsl.CacKhoanBoSung;
                        }
                        // Rows are added only after all fields are set; an exception mid-row skips
                        // the add and the binding below.
                        dt.Rows.Add(dr);
                    }
                }
                // Binding only after the loop means a failed load leaves the grid showing the
                // previous table rather than a partial one.
                ugDanhSach.DataSource = dt;
            }
            catch (Exception ex)
            {
                // Errors are reported but not rethrown, so callers such as Xem and the delete
                // handlers continue normally after a failed reload.
                FormatProcess.ShowException(ex);
            }
        }
        #endregion
        #region ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        /// <summary>
        /// Runs when the grid binds the table from LoadDetail, so every reload reapplies captions,
        /// widths and the filter settings.
        /// </summary>
        private void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            UltraGridBand band = e.Layout.Bands[0];
            // Running number appended to each visible caption; hidden columns skip it, so COL1
            // gets STT plus 1 and the last salary column COL17_8 gets 39.
            int iCountVisibleIndex = 0;


            band.Columns["ID"].Hidden = true;
            band.Columns["COL1"].Header.Caption = "STT" + (++iCountVisibleIndex).ToString() + FormatProcess.FormatColumnGrid();
            band.Columns["COL2"].Header.Caption = "Họ và tên" + (++iCountVisibleIndex).ToString() + FormatProcess.FormatColumnGrid();
            band.Columns["COL3"].Header.Caption = "Giới tính" + (++iCountVisibleIndex).ToString() + FormatProcess.FormatColumnGrid();
            // Combo set up by FormatProcess for the gender column, on top of the text that
            // GetGioiTinhStr already placed in COL3.
            FormatProcess.CreateComboGioiTinh(band.Columns["COL3"], 1);
            band.Columns["COL4"].Header.Caption = "Sổ bảo hiểm" + (++iCountVisibleIndex).ToString() + FormatProcess.FormatColumnGrid();
            band.Columns["COL5"].Header.Caption = "Mã sổ BH" + (++iCountVisibleIndex).ToString() + FormatProcess.FormatColumnGrid();
            band.Columns["COL6"].Header.Caption = "Ngày sinh" + (++iCountVisibleIndex).ToString() + FormatProcess.FormatColumnGrid();
            band.Columns["COL7"].Header.Caption = "Nơi sinh" + (++iCountVisibleIndex).ToString() + FormatProcess.FormatColumnGrid();
            band.Columns["COL9"].Header.Caption = "Địa chỉ" + (++iCountVisibleIndex).ToString() + FormatProcess.FormatColumnGrid();
            band.Columns["COL10"].Header.Caption = "Điện thoại" + (++iCountVisibleIndex).ToString() + FormatProcess.FormatColumnGrid();
            band.Columns["COL11"].Header.Caption = "Email" + (++iCountVisibleIndex).ToString() + FormatProcess.FormatColumnGrid();
            band.Columns["COL29"].Header.Caption = "Tôn giáo" + (++iCountVisibleIndex).ToString() + FormatProcess.FormatColumnGrid();
            band.Columns["COL13"].Header.Caption = "Tình trạng HN" + (++iCountVisibleIndex).ToString() + FormatProcess.FormatColumnGrid();
            band.Columns["COL15"].Header.Caption = "Dân tộc" + (++iCountVisibleIndex).ToString() + FormatProcess.FormatColumnGrid();
            band.Columns["COL12"].Header.Caption = "CMND" + (++iCountVisibleIndex).ToString() + FormatProcess.FormatColumnGrid();
            band.Columns["COL16"].Header.Caption = "Ngày cấp" + (++iCountVisibleIndex).ToString() + FormatProcess.FormatColumnGrid();
            band.Columns["COL17"].Header.Caption = "Nơi cấp" + (++iCountVisibleIndex).ToString() + FormatProcess.FormatColumnGrid();
            band.Columns["COL18"].Header.Caption = "Tỉnh/Thành(NS)" + (++iCountVisibleIndex).ToString() + FormatProcess.FormatColumnGrid();
            band.Columns["COL19"].Header.Caption = "Quận/Huyện(NS)" + (++iCountVisibleIndex).ToString() + FormatProcess.FormatColumnGrid();
            band.Columns["COL20"].Header.Caption = "Phường/Xã(NS)" + (++iCountVisibleIndex).ToString() + FormatProcess.FormatColumnGrid();

            band.Columns["COL21"].Header.Caption = "Tỉnh/Thành(HK)" + (++iCountVisibleIndex).ToString() + FormatProcess.FormatColumnGrid();
            band.Columns["COL22"].Header.Caption = "Quận/Huyện(HK)" + (++iCountVisibleIndex).ToString() + FormatProcess.FormatColumnGrid();
            band.Columns["COL23"].Header.Caption = "Phường/Xã(HK)" + (++iCountVisibleIndex).ToString() + FormatProcess.FormatColumnGrid();
            band.Columns["COL24"].Header.Caption = "Tỉnh/Thành(ĐC)" + (++iCountVisibleIndex).ToString() + FormatProcess.FormatColumnGrid();
            band.Columns["COL25"].Header.Caption = "Quận/Huyện(ĐC)" + (++iCountVisibleIndex).ToString() + FormatProcess.FormatColumnGrid();
            band.Columns["COL26"].Header.Caption = "Phường/Xã(ĐC)" + (++iCountVisibleIndex).ToString() + FormatProcess.FormatColumnGrid();
            band.Columns["COL27"].Header.Caption = "Tỉnh/Thành(KCB)" + (++iCountVisibleIndex).ToString() + FormatProcess.FormatColumnGrid();
            band.Columns["COL39"].Header.Caption = "Nơi khám CB" + (++iCountVisibleIndex).ToString() + FormatProcess.FormatColumnGrid();           
            band.Columns["COL30"].Header.Caption = "Ngày vào cty" + (++iCountVisibleIndex).ToString() + FormatProcess.FormatColumnGrid();
            band.Columns["COL31"].Header.Caption = "Ngày thôi việc" + (++iCountVisibleIndex).ToString() + FormatProcess.FormatColumnGrid();
            band.Columns["COL28"].Header.Caption = "Phòng ban" + (++iCountVisibleIndex).ToString() + FormatProcess.FormatColumnGrid();
            
            band.Columns["COL35"].Header.Caption = "Chức vụ" + (++iCountVisibleIndex).ToString() + FormatProcess.FormatColumnGrid();
            // Job title gets a plain caption and is hidden, so it does not advance the counter.
            band.Columns["COL36"].Header.Caption = "Chức danh";
            band.Columns["COL36"].Hidden = true;

            band.Columns["COL17_1"].Header.Caption = "Mức lương" + (++iCountVisibleIndex).ToString() + FormatProcess.FormatColumnGrid();
            band.Columns["COL17_2"].Header.Caption = "HSL CB" + (++iCountVisibleIndex).ToString() + FormatProcess.FormatColumnGrid();
            band.Columns["COL17_3"].Header.Caption = "PC chức vụ" + (++iCountVisibleIndex).ToString() + FormatProcess.FormatColumnGrid();
            band.Columns["COL17_4"].Header.Caption = "PC TNVK" + (++iCountVisibleIndex).ToString() + FormatProcess.FormatColumnGrid();
            band.Columns["COL17_5"].Header.Caption = "PC TNN" + (++iCountVisibleIndex).ToString() + FormatProcess.FormatColumnGrid();
            band.Columns["COL17_6"].Header.Caption = "PC lương" + (++iCountVisibleIndex).ToString() + FormatProcess.FormatColumnGrid();
            band.Columns["COL17_7"].Header.Caption = "PC khác" + (++iCountVisibleIndex).ToString() + FormatProcess.FormatColumnGrid();
            band.Columns["COL17_8"].Header.Caption = "Các khoản BS" + (++iCountVisibleIndex).ToString() + FormatProcess.FormatColumnGrid();

            // Center the header
            band.Override.HeaderAppearance.TextHAlign = HAlign.Center;
            band.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;

            // Value list from VlstTinhsAll is attached to COL17, which LoadDetail fills from the
            // issuing-place field.
            band.Columns["COL17"].ValueList = CaseClass.VlstTinhsAll();
            band.Columns["COL2"].Width = 150;
            band.Columns["COL17"].Width = 250;
            band.Columns["COL7"].Width = 250;
            band.Columns["COL9"].Width = 300;
            // COL38 and COL37 stay in the table for Xem and the delete handlers but are hidden
            // from the user.
            band.Columns["COL38"].Hidden = true;
            band.Columns["COL37"].Hidden = true;           
            // Every cell is made non-editable; changes go only through the detail form opened by
            // Xem.
            foreach (var col in band.Columns)
            {
                col.CellActivation = Activation.NoEdit;
            }
            #region FixGrid ugGrid
            // FixGrid is called after all column settings are in place, on the grid that raised
            // the event.
            BaseClass.FixGrid((UltraGrid)sender, false, false);
            #endregion
            #region FilterUIType
            e.Layout.Override.FilterUIType = FilterUIType.FilterRow;
            e.Layout.Override.FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
            // Filtering matches substrings and is case-sensitive, so typing a lowercase name part
            // does not match the same text written with an uppercase first letter.
            e.Layout.Override.FilterComparisonType = FilterComparisonType.CaseSensitive;
            e.Layout.Override.FilterOperatorDropDownItems = FilterOperatorDropDownItems.Contains;
            e.Layout.Override.FilterOperandStyle = FilterOperandStyle.Edit;
            #endregion
        }
        #endregion
        #region ugDanhSach_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        /// <summary>
        /// Double-clicking a row opens the same form as the Sửa button.
        /// </summary>
        private void ugDanhSach_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            Xem();
        }
        #endregion
        #region Xem()
        /// <summary>
        /// Opens the detail form for the active row with its ID, department code and employee code,
        /// waits for it to close, then reloads the list.
        /// </summary>
        private void Xem()
        {
            try
            {
                if (ugDanhSach.ActiveRow != null)
                {
                    // The filter row can be active while the user types a filter; its cells hold
                    // filter operands, not an employee, so nothing opens.
                    if (ugDanhSach.ActiveRow.IsFilterRow) return;
                    // ID is always set by LoadDetail, so the parse works for data rows.
                    ID_NhanVien = int.Parse(ugDanhSach.ActiveRow.Cells["ID"].Value.ToString());
                    // ToString on a DBNull cell gives an empty string, so an employee without a
                    // department passes an empty code.
                    string MaPhongBan = ugDanhSach.ActiveRow.Cells["COL37"].Value.ToString();                   
                    QLNS_ChiTietHoSoNV frm = new QLNS_ChiTietHoSoNV(ID_NhanVien, MaPhongBan, ugDanhSach.ActiveRow.Cells["COL38"].Value.ToString());
                    // ShowDialog blocks until the form closes, so LoadDetail below sees whatever
                    // the form saved.
                    frm.ShowDialog();
                    // The whole table is rebuilt rather than refreshing one row, which also
                    // renumbers COL1.
                    LoadDetail();
                }
                else
                {
                    // Reached when no row is active, for example when the grid is empty.
                    ZMessageNotify.OkWarning("Chưa chọn hồ sơ cần cập nhật", MainResource.textCaption);
                }
            }
            catch (Exception e)
            { FormatProcess.ShowException(e); }
        }
        #endregion
        #region btnXuatExcel_Click(object sender, EventArgs e)
        /// <summary>
        /// Exports the grid to the file path the user picks; the button is hidden in the layout,
        /// but the F5 key is still routed to it through ProcessCmdKey.
        /// </summary>
        private void btnXuatExcel_Click(object sender, EventArgs e)
        {
            try
            {
                var save = new SaveFileDialog
                {
                    RestoreDirectory = true,
                    Title = "Directory to store exported data",
                    Filter = @"Excel Files (*.xls)|*.xls|Excel Files (*.xlsx)|*.xlsx"
                };
                // Any result other than Cancel proceeds to the export.
                if (save.ShowDialog() != DialogResult.Cancel)
                {
                    string exportFilePath = save.FileName;
                    var ultraGridExporter1 = new UltraGridExcelExporter();

                    // The exporter is given the grid control, not the DataTable, so the export is
                    // taken from the grid with its layout.
                    ultraGridExporter1.Export(ugDanhSach, exportFilePath);
                    MessageBox.Show("Export success ");
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        #endregion
        #region btnDong_Click(object sender, EventArgs e)
        private void btnDong_Click(object sender, EventArgs e)
        {
            // ApplicationExit receives this control; the Đóng button and the F12 key both end
            // here.
            FormatProcess.ApplicationExit(this);
        }
        #endregion
        #region btnSua_Click(object sender, EventArgs e)
        private void btnSua_Click(object sender, EventArgs e)
        {
            Xem();
        }
        #endregion
        #region btnXoa_Click(object sender, EventArgs e)
        /// <summary>
        /// Deletes the employees in the selected rows plus the active row, after a yes/no
        /// confirmation, and then reloads.
        /// </summary>
        private void btnXoa_Click(object sender, EventArgs e)
        {
            try
            {
                List<string> lstMaNVDelete = new List<string>();
                // Selected rows are collected first; codes repeated across selected rows are not
                // removed at this step.
                if (ugDanhSach.Selected.Rows.Count > 0)
                {
                    foreach (UltraGridRow row in ugDanhSach.Selected.Rows)
                    {
                        string mad = row.Cells["COL38"].Value.ToString();
                        // DBNull codes become empty strings through ToString and are skipped by
                        // the length check.
                        if (mad != null && mad.Length > 0)
                        {
                            lstMaNVDelete.Add(mad);
                        }
                    }
                }
                // The active row is added too, so a single clicked row is deleted even when
                // nothing is selected; for selected rows A and B with B active the list is A, B.
                if (ugDanhSach.ActiveRow != null)
                {
                    string mad = ugDanhSach.ActiveRow.Cells["COL38"].Value.ToString();
                    if (mad != null && mad.Length > 0)
                    {
                        if (!lstMaNVDelete.Contains(mad))
                        {
                            lstMaNVDelete.Add(mad);
                        }
                    }
                }
                if (lstMaNVDelete.Count > 0)
                {
                    if (DialogResult.Yes == MessageBox.Show("Bạn có muốn xoá hồ sơ được chọn hay không?", MainResource.textCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        // Records are removed by employee code through the record service and then
                        // the salary service; their return values are not checked here.
                        _ns_hosonhansuSrv.DeleteAllByMa(lstMaNVDelete);
                        _ns_hosonhansuLuongSrv.DeleteAllByMa(lstMaNVDelete);
                        // Reload reflects the deletion; it runs only when the user answered Yes.
                        LoadDetail();
                    }
                }
                else
                {
                    MessageBox.Show("Chọn hồ sơ cần xoá", MainResource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        #endregion
        #region btnXoaAll_Click(object sender, EventArgs e)
        /// <summary>
        /// Deletes every employee currently loaded in the table after confirmation, through the
        /// record, salary and labour-contract services.
        /// </summary>
        private void btnXoaAll_Click(object sender, EventArgs e)
        {
            try
            {
                // Pattern match both checks the bound source type and gives access to its rows; an
                // empty or unbound grid does nothing and shows no message.
                if (ugDanhSach.DataSource is DataTable dt && dt.Rows.Count > 0)
                {
                    // Rows come from the bound DataTable, not from the grid, so every loaded
                    // employee with a code is included even when the filter row hides some of them.
                    var seq = dt.AsEnumerable().Select(row => row.Field<string>("COL38")).Where(ma => !string.IsNullOrEmpty(ma));
                    // Field<string> yields null for DBNull codes, which the Where above filters
                    // out.
                    List<string> lstMaNVDelete = new List<string>();
                    // The sequence is lazy and is evaluated once by Count here and again by
                    // AddRange, both from the same unchanged table.
                    if (seq == null || seq.Count() == 0)
                    {
                        ZMessageNotify.OkError("Không có nhân viên nào được chọn.", "Xoá nhân viên");
                        return;
                    }

                    lstMaNVDelete.AddRange(seq);

                    // This check always passes, since an empty sequence already returned above.
                    if (lstMaNVDelete.Count > 0)
                    {
                        if (MessageBox.Show("Bạn có muốn xoá tất cả hồ sơ hay không?", MainResource.textCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // All three deletes run one after another regardless of earlier
                            // results, because each result is stored before the combined check.
                            bool XoaNSvsKhoaTN = _ns_hosonhansuSrv.DeleteAllByMa(lstMaNVDelete);
                            bool deleteRes1 = _ns_hosonhansuLuongSrv.DeleteAllByMa(lstMaNVDelete);
                            bool deleteRes2 = _ns_hosonhansuHDLDSrv.DeleteAllByMa(lstMaNVDelete);
                            // The grid is reloaded only if all three services report success;
                            // otherwise the old rows stay on screen.
                            if (XoaNSvsKhoaTN && deleteRes1 && deleteRes2)
                            {
                                LoadDetail();
                            }
                            else
                            {
                                // The failure is written to the log file and shown to the user.
                                log2File.LogExceptionToFile(new Exception("Có lỗi vui lòng kiểm tra lại dữ liệu"));
                                MessageBox.Show("Có lỗi vui lòng kiểm tra lại dữ liệu", MainResource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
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
        #endregion
        #region ProcessCmdKey(ref Message msg, Keys keyData)
        /// <summary>
        /// Maps function keys to the buttons: F2 edit, F3 delete, F5 export, F11 delete all, F12
        /// close.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                switch (keyData)
                {
                    case Keys.F2:
                        // PerformClick runs the same handler as a mouse click.
                        btnSua.PerformClick();
                        break;
                    case Keys.F3:
                        btnXoa.PerformClick();
                        break;
                    case Keys.F5:
                        btnXuatExcel.PerformClick();
                        break;
                    case Keys.F11:
                        btnXoaAll.PerformClick();
                        break;
                    case Keys.F12:
                        btnDong.PerformClick();
                        break;
                }

                // The base result is returned even after a shortcut fired, so the key is not
                // reported as handled by this override.
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                // After an error is shown, the key still goes through normal base processing.
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }
        #endregion
    }
}
