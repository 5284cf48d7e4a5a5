/*
 * Shows the logged-in company's personnel records in a grid where the user ticks rows, narrows
 * them with name and department filters, picks a data area and a plan, and confirms. The
 * constructor resolves the services, builds an empty DataTable, hooks the grid events, fills the
 * plan combo and only then loads rows, so the layout handler runs when data is bound. Tick state
 * lives in each row's Xoa cell, and the running count lives in lbltongso's text. The select-all
 * box, cell edits and filter-box edits keep the two in step, using the flag and check fields so
 * the select-all handler does not clear ticks it did not start. Confirming copies the ticked
 * codes, departments and options into public fields and closes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using vBHXH.Base;
using vBHXH.Utils;
using Infragistics.Win;

namespace vBHXH.Frm
{
    /// <summary>
    /// Its public fields hold what the Link data button collected once the form has closed.
    /// </summary>
    public class FrmLinkDataHSNS_ToKhai : FGiaoDienMau
    {
        public string FileName { get;  set; }
        /// <summary>
        /// Readonly, yet replaced in the constructor by GetTable's table. ConvertListNhanSu appends
        /// rows into this same instance, which then becomes the grid's data source.
        /// </summary>
        private readonly DataTable _tableNhanSu = new DataTable();
        private readonly ValidateHighlight _validateHighlight;
        private readonly ns_hosonhansu _nsHosonhansu;
        private List<ns_hosonhansu> _lstNhanSus;
        private readonly Ins_hosonhansuService _ns_hosonhansuSrv;
        private readonly nhibernateCor.IService.Ins_phongbanService _Ins_phongbanService;
        private readonly Ins_hosonhansu_HDLDService _ns_hosonhansu_HDLDSrv;
        private readonly Ins_phongbanService _nsPhongBanSrv;
        private readonly Ins_hosonhansu_LuongService _nsHosonhansu_LuongSrv;
        private ns_phongban _PhongBan;
        private ns_hosonhansu_Luong _Luong;
        private readonly Idm_phuonganService _IdmphuonganSrv;
        private PropertyDefault<hs_D02TS_959_dt> _mapName = new PropertyDefault<hs_D02TS_959_dt>();
        /// <summary>
        /// Codes (Ma) of ticked rows, appended by btnLinkData_Click in grid row order. This form
        /// never clears it.
        /// </summary>
        public List<string> listhsns = new List<string>();
        /// <summary>
        /// Scratch list of codes that match the filters while select-all runs. It is emptied on
        /// unselect-all and on confirm.
        /// </summary>
        public List<string> listNS = new List<string>();
        /// <summary>
        /// Data-area code set from the region combo on confirm (111, 121, 211 or 221), and set to 0
        /// when validation fails.
        /// </summary>
        public int STTVungDL = 0;
        /// <summary>
        /// Value member of the chosen plan. It stays null when no plan is chosen.
        /// </summary>
        public string PA = null;
        public string TuThang;
        public bool Dacoso = false;
        public bool Trathe = false;
        public bool CV_PB = false;
        public bool XuatTK01 = false;
        public string DenThang;
        public bool Chuthuhoithe = false;
        /// <summary>
        /// tenBang maps ns_phongban.TenPhongban to Tên phòng ban, which becomes the department
        /// column's name. The filter and confirm code index that column by the same literal.
        /// </summary>
        private readonly RKeyName tenTruong = new RKeyName(), tenBang = new RKeyName { { "ns_phongban.TenPhongban", "Tên phòng ban" } };
        /// <summary>
        /// True only while txtTimKiem_ValueChanged sets chball.Checked itself, so that an uncheck
        /// caused by that sync does not untick every row.
        /// </summary>
        private bool check = false;
        Dictionary<int, string> flagHoSoNS = new Dictionary<int, string>();
        /// <summary>
        /// Department names parallel to listhsns: index i in both lists refers to the same ticked
        /// row.
        /// </summary>
        public List<string> PhongBan = new List<string>();
        private readonly Ins_hosonhansuService _nsHosonhansuSrv;
        /// <summary>
        /// Set by ugDanhSach_CellChange while it unticks one row and unchecks chball, so the
        /// select-all handler leaves the other ticks alone. It is reset at the end of that cell
        /// handler.
        /// </summary>
        private bool flag = false;
        /// <summary>
        /// Becomes true once confirm finds a ticked row, and gates copying the option fields.
        /// </summary>
        private bool codulieu = false;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel2;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugDanhSach;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTimKiem;
        private Infragistics.Win.Misc.UltraButton ultraButton1;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraCbvungdl;
        private Infragistics.Win.Misc.UltraButton ultraButton3;
        private System.Windows.Forms.Label lbltongso;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chball;
        private System.Windows.Forms.TextBox txttuthang;
        private System.Windows.Forms.CheckBox chbtrathe;
        private System.Windows.Forms.CheckBox chbdacoso;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtphongban;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinGrid.UltraCombo ultraComboPA;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private System.Windows.Forms.CheckBox chbcv_pb;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private System.Windows.Forms.CheckBox txtXuatTK01;

        public FrmLinkDataHSNS_ToKhai()
        {
            InitializeComponent();
            _ns_hosonhansuSrv = nhibernateHlp.IoC.Resolve<Ins_hosonhansuService>();
            _Ins_phongbanService = nhibernateHlp.IoC.Resolve<nhibernateCor.IService.Ins_phongbanService>();
            _ns_hosonhansu_HDLDSrv = nhibernateHlp.IoC.Resolve<Ins_hosonhansu_HDLDService>();
            _nsPhongBanSrv = nhibernateHlp.IoC.Resolve<nhibernateCor.IService.Ins_phongbanService>();
            _nsHosonhansu_LuongSrv = nhibernateHlp.IoC.Resolve<Ins_hosonhansu_LuongService>();
            _nsHosonhansuSrv = nhibernateHlp.IoC.Resolve<Ins_hosonhansuService>();
            _IdmphuonganSrv = nhibernateHlp.IoC.Resolve<Idm_phuonganService>();
            _validateHighlight = new ValidateHighlight();
            _tableNhanSu = GetTable();
            // Handlers are hooked before LoadDetail binds data, so ugDanhSach_InitializeLayout
            // runs on binding and sets every Xoa cell to false. ugDanhSach_CellChange parses each
            // Xoa value with bool.Parse, which would throw on an empty one.
            ugDanhSach.AfterExitEditMode += ugDanhSach_AfterExitEditMode;
            this.ugDanhSach.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugDanhSach_AfterCellUpdate);  
            ugDanhSach.InitializeLayout += ugDanhSach_InitializeLayout;
             LoadComboBox();
            LoadDetail();
        }
        private void ugDanhSach_AfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
        }

        /// <summary>
        /// Binds the plan combo to every dm_phuongan. When none are returned the combo stays
        /// unbound and PA stays null.
        /// </summary>
        protected void LoadComboBox()

        {
            var lst = _IdmphuonganSrv.GetAll();
            if (lst != null && lst.Count > 0)
            {
                // The argument order passes the Ma name as display and the DienGiai name as value.
                // The combo therefore shows Ma, and ultraComboPA.Value, later copied into PA, is
                // the DienGiai.
                CreateUltraCombo(ultraComboPA, lst, tenBang.RKeyEntityGetName<dm_phuongan>(() => lst[0].Ma),
                tenBang.RKeyEntityGetName<dm_phuongan>(() => lst[0].DienGiai));
            }
        }
        /// <summary>
        /// Binds a data source and shows only the value and display columns, without headers,
        /// auto-sized to the visible rows. Any exception raised here is shown through
        /// FormatProcess.ShowException rather than propagated.
        /// </summary>
        protected void CreateUltraCombo(UltraCombo uc, object datasource, string display, string value)
        {
            try
            {
                uc.DataSource = datasource;

                uc.ValueMember = value;
                uc.DisplayMember = display;
                // Hides every column first, so the two member columns made visible next are the
                // only ones shown.
                foreach (UltraGridColumn col in uc.Rows.Band.Columns)
                {
                    col.Hidden = true;
                }

                uc.Rows.Band.Columns[value].Hidden = false;
                uc.Rows.Band.Columns[display].Hidden = false;


                uc.Rows.Band.Columns[display].MaxWidth = 800;



                uc.Rows.Band.ColHeadersVisible = false;

                uc.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
                uc.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;

                uc.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
                uc.DisplayLayout.PerformAutoResizeColumns(false, PerformAutoSizeType.VisibleRows);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }

        private void ugDanhSach_AfterExitEditMode(object sender, EventArgs e)
        {
            try
            {

            }
            catch
            {
            }

        }

        /// <summary>
        /// Column order matters: ugDanhSach_CellChange treats column index 1 as the tick column,
        /// and Xoa is the second column added. Other methods index cells by the literal names Xoa,
        /// Ma, HovaTen and Tên phòng ban, so the tenTruong and tenBang helpers must return exactly
        /// those strings.
        /// </summary>
        private DataTable GetTable()
        {
            DataTable dt = new DataTable();
            // Id is typed int, but ConvertListNhanSu never fills it, so it stays DBNull in every
            // row.
            dt.Columns.Add(tenTruong.RKeyTableGetName<ns_hosonhansu>(() => _nsHosonhansu.Id), typeof(int)).Caption =
                tenTruong.RKeyTableGetName<ns_hosonhansu>(() => _nsHosonhansu.Id);
            dt.Columns.Add(tenTruong.RKeyTableGetName<ns_hosonhansu>(() => _lstNhanSus[0].Xoa), typeof(bool)).Caption =
                tenTruong.RKeyTableGetName<ns_hosonhansu>(() => _lstNhanSus[0].Xoa);
            // Ma gets no caption and the layout hides it, yet it is the key that confirm copies
            // into listhsns.
            dt.Columns.Add(tenTruong.RKeyTableGetName<ns_hosonhansu>(() => _lstNhanSus[0].Ma), typeof(string));
            dt.Columns.Add(tenTruong.RKeyTableGetName<ns_hosonhansu>(() => _lstNhanSus[0].HovaTen), typeof(string)).Caption
                = tenTruong.RKeyTableGetName<ns_hosonhansu>(() => _lstNhanSus[0].HovaTen);
            dt.Columns.Add(tenTruong.RKeyTableGetName<ns_hosonhansu>(() => _lstNhanSus[0].Gioitinh), typeof(string)).Caption
                = tenTruong.RKeyTableGetName<ns_hosonhansu>(() => _lstNhanSus[0].Gioitinh);
            dt.Columns.Add(tenTruong.RKeyTableGetName<ns_hosonhansu>(() => _lstNhanSus[0].SoSoBHXH), typeof(string)).Caption
                = tenTruong.RKeyTableGetName<ns_hosonhansu>(() => _lstNhanSus[0].SoSoBHXH);
            // NgaySinh is a DateTime column, so ConvertListNhanSu converts the stored string
            // before assigning it.
            dt.Columns.Add(tenTruong.RKeyTableGetName<ns_hosonhansu>(() => _lstNhanSus[0].NgaySinh), typeof(DateTime)).Caption
                = tenTruong.RKeyTableGetName<ns_hosonhansu>(() => _lstNhanSus[0].NgaySinh);
            // The column is named after ChucVuNew but captioned with the ChucVu name.
            dt.Columns.Add(tenTruong.RKeyTableGetName<ns_hosonhansu>(() => _lstNhanSus[0].ChucVuNew), typeof(string)).Caption
                = tenTruong.RKeyTableGetName<ns_hosonhansu>(() => _lstNhanSus[0].ChucVu);
            dt.Columns.Add(tenBang.RKeyEntityGetName<ns_phongban>(() => _PhongBan.TenPhongban), typeof(string)).Caption
                = tenBang.RKeyEntityGetName<ns_phongban>(() => _PhongBan.TenPhongban);

            return dt;
        }

        /// <summary>
        /// Runs when the grid binds. It sets widths, makes HovaTen, Gioitinh, SoSoBHXH, NgaySinh,
        /// ChucVuNew and Id read-only, turns Xoa into a checkbox and starts every row unticked.
        /// </summary>
        private void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {

            UltraGridBand band = e.Layout.Bands[0];
            band.Columns[tenTruong.RKeyTableGetName<ns_hosonhansu>(() => _lstNhanSus[0].Ma)].Hidden = true;
            band.Columns[tenTruong.RKeyTableGetName<ns_hosonhansu>(() => _lstNhanSus[0].HovaTen)].Width = 250;
            band.Columns[tenTruong.RKeyTableGetName<ns_hosonhansu>(() => _lstNhanSus[0].SoSoBHXH)].Width = 150;
            band.Columns[tenTruong.RKeyTableGetName<ns_hosonhansu>(() => _lstNhanSus[0].ChucVuNew)].Width = 250;
            // ActivateOnly lets a cell take focus without letting its value be edited.
            band.Columns[tenTruong.RKeyTableGetName<ns_hosonhansu>(() => _lstNhanSus[0].HovaTen)].CellActivation = Activation.ActivateOnly;
            band.Columns[tenTruong.RKeyTableGetName<ns_hosonhansu>(() => _lstNhanSus[0].Gioitinh)].CellActivation = Activation.ActivateOnly;
            band.Columns[tenTruong.RKeyTableGetName<ns_hosonhansu>(() => _lstNhanSus[0].SoSoBHXH)].CellActivation = Activation.ActivateOnly;
            band.Columns[tenTruong.RKeyTableGetName<ns_hosonhansu>(() => _lstNhanSus[0].NgaySinh)].CellActivation = Activation.ActivateOnly;
            band.Columns[tenTruong.RKeyTableGetName<ns_hosonhansu>(() => _lstNhanSus[0].ChucVuNew)].CellActivation = Activation.ActivateOnly;
            band.Columns[tenTruong.RKeyTableGetName<ns_hosonhansu>(() => _lstNhanSus[0].Id)].CellActivation = Activation.ActivateOnly;
            band.Columns[tenTruong.RKeyTableGetName<ns_hosonhansu>(() => _lstNhanSus[0].Id)].CellAppearance.BackColor = Color.LightCyan;
            // Width, MinWidth and MaxWidth of 1 keep Id present but effectively invisible. The
            // fixed header pins it at the left while scrolling.
            band.Columns[tenTruong.RKeyTableGetName<ns_hosonhansu>(() => _lstNhanSus[0].Id)].Width = 1;
            band.Columns[tenTruong.RKeyTableGetName<ns_hosonhansu>(() => _lstNhanSus[0].Id)].MinWidth = 1;
            band.Columns[tenTruong.RKeyTableGetName<ns_hosonhansu>(() => _lstNhanSus[0].Id)].MaxWidth = 1;
            band.Columns[tenTruong.RKeyTableGetName<ns_hosonhansu>(() => _lstNhanSus[0].Id)].Header.Fixed = true;
            ugDanhSach.DisplayLayout.MaxColScrollRegions = 1;
            ugDanhSach.DisplayLayout.MaxRowScrollRegions = 1;
            e.Layout.Override.AllowMultiCellOperations = AllowMultiCellOperation.All;
            ugDanhSach.DisplayLayout.Override.RowSelectorNumberStyle = RowSelectorNumberStyle.RowIndex;
            ugDanhSach.DisplayLayout.Override.RowSelectorAppearance.ForeColor = Color.Black;
            ugDanhSach.DisplayLayout.Override.RowSelectorAppearance.FontData.Bold = DefaultableBoolean.True;

            // Cell-level data errors show in red text with a red row selector.
            ugDanhSach.DisplayLayout.Override.SupportDataErrorInfo = SupportDataErrorInfo.CellsOnly;
            ugDanhSach.DisplayLayout.Override.DataErrorCellAppearance.ForeColor = Color.Red;
            ugDanhSach.DisplayLayout.Override.DataErrorRowAppearance.BackColor = Color.Transparent;
            ugDanhSach.DisplayLayout.Override.DataErrorRowSelectorAppearance.BackColor = Color.Red;

            band.Columns[tenTruong.RKeyTableGetName<ns_hosonhansu>(() => _lstNhanSus[0].Xoa)].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;

            // Starts every row unticked, matching lbltongso, which begins with no count.
            foreach (UltraGridRow dr in ugDanhSach.Rows)
            {
                    dr.Cells["Xoa"].Value = false;
            }

        }

        /// <summary>
        /// Loads the records for DangNhap.ThongTinCongTy.ID into the shared table and binds it.
        /// When there are none, the empty table is still bound, so the layout handler finds the
        /// columns it indexes.
        /// </summary>
        private void LoadDetail()
        {
            try
            {

                IList<ns_hosonhansu> lst = new List<ns_hosonhansu>();
                lst = _ns_hosonhansuSrv.Get_Alls(DangNhap.ThongTinCongTy.ID);
                if (lst != null && lst.Count > 0)
                {
                    ugDanhSach.DataSource = ConvertListNhanSu(_tableNhanSu, lst);
                }
                else
                {
                    ugDanhSach.DataSource = _tableNhanSu;
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }


        /// <summary>
        /// Appends one row per record to dt and returns that same table. Id and Xoa are left unset,
        /// and Xoa is filled later by the layout handler. A null list returns dt unchanged.
        /// </summary>
        private DataTable ConvertListNhanSu(DataTable dt, IList<ns_hosonhansu> lst)
        {
            if (lst != null)
            {
                foreach (var entity in lst)
                {
                    DataRow dr = dt.NewRow();
                    dr[tenTruong.RKeyTableGetName<ns_hosonhansu>(() => _lstNhanSus[0].Ma)] = entity.Ma;
                    dr[tenTruong.RKeyTableGetName<ns_hosonhansu>(() => _lstNhanSus[0].HovaTen)] = entity.HovaTen;
                    // Gioitinh holds the text from GetGioiTinhStr, not the stored field.
                    dr[tenTruong.RKeyTableGetName<ns_hosonhansu>(() => _lstNhanSus[0].Gioitinh)] = entity.GetGioiTinhStr();
                    dr[tenTruong.RKeyTableGetName<ns_hosonhansu>(() => _lstNhanSus[0].SoSoBHXH)] = entity.SoSoBHXH;
                    // A blank birth date leaves the DateTime cell DBNull. Otherwise
                    // ConvertProcess.ConvertCultureVN converts the string.
                    if (!string.IsNullOrEmpty(entity.NgaySinh))
                        dr[tenTruong.RKeyTableGetName<ns_hosonhansu>(() => _lstNhanSus[0].NgaySinh)] = ConvertProcess.ConvertCultureVN(entity.NgaySinh);
                    dr[tenTruong.RKeyTableGetName<ns_hosonhansu>(() => _lstNhanSus[0].ChucVuNew)] = entity.ChucVuNew;
                    // The department name is looked up from MaPhongBan through
                    // CaseClass.GetTenPhongBanbyMa. The filters and PhongBan read this column.
                    dr[tenBang.RKeyEntityGetName<ns_phongban>(() => _PhongBan.TenPhongban)] = CaseClass.GetTenPhongBanbyMa(entity.MaPhongBan);
                    dt.Rows.Add(dr);
                }
            }
            return dt;
        }

        /// <summary>
        /// Validates the region and the tick count, then copies the selections into public fields
        /// and closes the form.
        /// </summary>
        private void btnLinkData_Click(object sender, EventArgs e)
        {
            try
            {
                // A region must be chosen first, then at least one tick. lbltongso's text is the
                // count kept by the other handlers, so this check relies on it rather than
                // recounting.
                if (ultraCbvungdl.Text == "")
                {
                    ZMessageNotify.Ok("Bạn phải chọn vùng dữ liệu!", "Thông báo");
                    STTVungDL = 0;
                }

                else if (lbltongso.Text == "" || lbltongso.Text == "0")
                {
                    ZMessageNotify.Ok("Bạn phải chọn hồ sơ nhân sự cần upload!", "Thông báo");
                    STTVungDL = 0;
                }
                else
                {

                    // Each region text maps to its code. The four strings are the combo's items
                    // defined in InitializeComponent. For example, choosing QĐ-HCSN gives
                    // STTVungDL = 211.
                    if (ultraCbvungdl.Text == "QH-HCSN")
                    {
                        STTVungDL = 111;
                    }


                    else if (ultraCbvungdl.Text == "QH-ĐoanThe")
                    {
                        STTVungDL = 121;
                    }

                    else if (ultraCbvungdl.Text == "QĐ-HCSN")
                    {
                        STTVungDL = 211;
                    }

                    else if (ultraCbvungdl.Text == "QĐ-ĐoanThe")
                    {
                        STTVungDL = 221;
                    }


                    // A non-empty month is checked by CaseClass.CheckNhapThangNam. An empty result
                    // returns and leaves the form open, with STTVungDL already set. An empty box
                    // skips the check.
                    if (!string.IsNullOrEmpty(txttuthang.Text))
                    {
                        TuThang = CaseClass.CheckNhapThangNam(txttuthang.Text);
                        if (string.IsNullOrEmpty(TuThang))
                        {
                            return;
                        }
                    }

                    // Collects Ma and the department name of every row in ugDanhSach.Rows whose
                    // Xoa value reads True, appending to listhsns and PhongBan in the same order.
                    foreach (UltraGridRow dr in ugDanhSach.Rows)
                    {
                        if (dr.Cells["Xoa"].Value.ToString().Equals("True"))
                        {
                            listhsns.Add(dr.Cells["Ma"].Value.ToString());
                            PhongBan.Add(dr.Cells["Tên phòng ban"].Value.ToString());
                            codulieu = true;

                        }
                    }

                    // Option fields are copied only when a ticked row was found, but the form
                    // closes either way.
                    if (codulieu == true)
                    {
                        if (ultraComboPA.Value != null)
                            PA = ultraComboPA.Value.ToString();
                        // TuThang takes the box's raw text here, so CheckNhapThangNam's result
                        // above acted only as the gate.
                        TuThang = txttuthang.Text;
                        Dacoso = chbdacoso.Checked;
                        Trathe = chbtrathe.Checked;
                        CV_PB = chbcv_pb.Checked;
                        // XuatTK01 mirrors a checkbox that starts checked.
                        XuatTK01 = txtXuatTK01.Checked;
         
                    }
                    // listNS is emptied before closing, while listhsns and PhongBan keep their
                    // contents.
                    listNS.Clear();
                    Close();
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }

        /// <summary>
        /// Checking the box ticks rows and sets lbltongso. Unchecking clears all ticks unless flag
        /// or check shows the change came from another handler.
        /// </summary>
        private void chball_CheckedChanged(object sender, EventArgs e)
        {
            IList<ns_hosonhansu> lst = new List<ns_hosonhansu>();
            // The service is queried again just to learn the company's total record count.
            lst = _ns_hosonhansuSrv.Get_Alls(DangNhap.ThongTinCongTy.ID);
            if (chball.Checked == true && lst != null)
            {
                // With no filter text, every row is ticked and the count is the service's total,
                // not the grid's row count.
                if (txtTimKiem.Text.Length == 0 && txtphongban.Text.Length == 0)
                {
                    lbltongso.Text = lst.Count.ToString();
                    foreach (UltraGridRow dr in ugDanhSach.Rows)
                    {
                        dr.Cells["Xoa"].Value = true;

                    }
                }
                else
                {
                    // With filter text, rows are matched on the DataTable using case-insensitive
                    // Contains, and both department and HovaTen must match, so an empty box
                    // matches every row. Example: department text ke with an empty name box ticks
                    // every row whose department contains ke.
                    string PhongBan = txtphongban.Text.ToLower();
                    string TimKiem = txtTimKiem.Text.ToLower();
                    DataTable dt = ugDanhSach.DataSource as DataTable;
                    if (dt != null && dt.Rows.Count > 0 && chball.Checked == true)
                    {
                        var rows =
                            dt.AsEnumerable()
                                .Where(row => row.Field<string>("Tên phòng ban").ToLower().Contains(PhongBan) && row.Field<string>("HovaTen").ToLower().Contains(TimKiem));

                        listNS.Clear();
                        if (rows.Count() > 0)
                        {
                            foreach (DataRow dr in rows)
                            {
                                // listNS holds only the codes matched by the current filter.
                                listNS.Add(dr["Ma"].ToString());
                            }
                        }
                        // The count covers every ticked row in ugDanhSach.Rows, so earlier ticks
                        // outside the current filter add to it. Example: 3 rows already ticked
                        // plus 2 newly ticked matches gives 5.
                        var count = 0;
                        foreach (var dr in ugDanhSach.Rows)
                        {
                            for (var i = 0; i < listNS.Count();i++ )
                            {

                                if (dr.Cells["Ma"].Value != null && dr.Cells["Ma"].Value.ToString().Equals(listNS[i]))
                                {
                                    dr.Cells["Xoa"].Value = true;
                                    break;
                                }

                            }


                            var xoa = dr.Cells["Xoa"].Value.ToString();
                            if (xoa.Equals("True"))
                                count = count + 1;

                        }
                        lbltongso.Text = count.ToString();
                    }
                }


            }
            else
            {
                // Everything is cleared only when neither flag (a single untick in CellChange) nor
                // check (the sync in txtTimKiem_ValueChanged) caused the uncheck.
                if (flag == false && check == false)
                {
                    foreach (UltraGridRow dr in ugDanhSach.Rows)
                    {

                        dr.Cells["Xoa"].Value = false;
                    }
                    lbltongso.Text = "0";
                    listNS.Clear();
                }
                else
                {
                    // Only check is reset here. flag is reset by ugDanhSach_CellChange after its
                    // own recount.
                    check = false;
                }

            }
        }

        /// <summary>
        /// Replaces the grid's column filters with Contains conditions on HovaTen and the
        /// department column, using the trimmed box texts, and both conditions apply together.
        /// Filtering only hides rows from view; their Xoa values stay as they were.
        /// </summary>
        void LocPBall()
        {
            if (ugDanhSach.Rows.Count > 0)
            {
                UltraGridBand band = ugDanhSach.DisplayLayout.Bands[0];
                band.ColumnFilters.ClearAllFilters();
                band.ColumnFilters["HovaTen"].FilterConditions.Add(
                FilterComparisionOperator.Contains, txtTimKiem.Text.Trim());
                band.ColumnFilters["Tên phòng ban"].FilterConditions.Add(
                FilterComparisionOperator.Contains, txtphongban.Text.Trim());
            }
            else
            {
                // With no rows there is nothing to filter, so an error notice is shown instead.
                ZMessageNotify.OkError("Không có dữ liệu!", "Thông báo");
            }
        }
        private void btnTimKiem_Click(object sender, EventArgs e)
        {
            try
            {
                LoadThongTin(1);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }
        /// <summary>
        /// With result 1 and a blank name box, every column filter is cleared, the department
        /// filter included, and all rows in the band are shown. Otherwise both filters are applied
        /// through LocPBall.
        /// </summary>
        private void LoadThongTin(int result)
        {
            try
            {
                if (result == 1)//btnTimKiem
                {
                    if (txtTimKiem.Text.Trim() != "")
                    {
                        LocPBall();
                    }
                    else
                    {
                        UltraGridBand band = ugDanhSach.DisplayLayout.Bands[0];
                        band.ColumnFilters.ClearAllFilters();
                        band.Override.RowFilterMode = RowFilterMode.AllRowsInBand;
                    }
                }
                else
                {
                    LocPBall();
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }


        }
        /// <summary>
        /// Shared ValueChanged handler for both the name box and the department box. When both are
        /// empty, the filters are cleared and chball is set to match whether lbltongso equals the
        /// company's total. Otherwise the filters are reapplied on each change.
        /// </summary>
        private void txtTimKiem_ValueChanged(object sender, EventArgs e)
        {
            if (txtTimKiem.Text.Length == 0 && txtphongban.Text.Length == 0)
            {
                IList<ns_hosonhansu> lst = new List<ns_hosonhansu>();
                lst = _ns_hosonhansuSrv.Get_Alls(DangNhap.ThongTinCongTy.ID);
                UltraGridBand band = ugDanhSach.DisplayLayout.Bands[0];
                band.ColumnFilters.ClearAllFilters();
                // check wraps the chball assignment so that an uncheck here does not untick all
                // rows. If the assignment checks the box, the select-all branch re-ticks every row
                // and sets the count to the total.
                check = true;
                if (lbltongso.Text.Equals(lst.Count.ToString()))
                {
                    chball.Checked = true;
                }
                else
                {
                    chball.Checked = false;
                }
                // Reset even when no event fired because chball already had that state.
                check = false;

            }
            else
            {
                LocPBall();
            }
        }

        /// <summary>
        /// Reacts only to edits in the tick column. StringComparer.Equals on two boxed ints falls
        /// back to object equality, so the test is true exactly when the column index is 1.
        /// </summary>
        private void ugDanhSach_CellChange(object sender, CellEventArgs e)
        {
            if (StringComparer.OrdinalIgnoreCase.Equals(e.Cell.Column.Index, 1))
            {
                // During CellChange, Cell.Text holds the editor's new text, so it parses to the
                // state just chosen.
                bool chose = bool.Parse(e.Cell.Text);
                if (chose == false)
                {
                    // Unticking sets flag, which tells chball_CheckedChanged to keep the other
                    // ticks when chball is unchecked just below.
                    flag = true;
                    e.Cell.Value = false;
                    chball.Checked = false;
                  
                  
                }

                else
                {
                    e.Cell.Value = true;
                    // Ticking counts the ticked rows in the DataTable. When all are ticked, chball
                    // is checked too, which runs the select-all handler before lbltongso is set
                    // from soluong. Example: with 10 rows, ticking the last unticked one gives
                    // soluong 10, so chball becomes checked.
                    var dt = ugDanhSach.DataSource as System.Data.DataTable;
                    int soluong = 0;
                    foreach(DataRow dr in dt.Rows)
                    {
                        if (bool.Parse(dr["Xoa"].ToString()) == true)
                        {
                            soluong = soluong + 1;
                           
                        }
                    }
                    if (soluong == dt.Rows.Count)
                    {
                        chball.Checked = true;
                    }
                    lbltongso.Text = soluong.ToString();
                  
                }
                // After an untick, ticked rows are recounted on the grid and flag is cleared.
                if (flag == true)
                {
                    var count = 0;
                    foreach (var dr in ugDanhSach.Rows)
                    {
                        
                        var xoa = dr.Cells["Xoa"].Value.ToString();
                        if (xoa.Equals("True"))
                            count = count + 1;
                    }
                    lbltongso.Text = count.ToString();
                    flag = false;
                }
            }

        }

        /// <summary>
        /// Disposes the designer components when disposing, then lets the base form finish.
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
        /// Bottom panel holds the count label, region combo and Link data button. Top panel holds
        /// the month box, plan combo, filter boxes and option checkboxes. Wires ultraButton3 to
        /// btnLinkData_Click, ultraButton1 to btnTimKiem_Click, chball to chball_CheckedChanged,
        /// the grid's CellChange, and both filter boxes to txtTimKiem_ValueChanged. The region
        /// combo is a DropDownList whose four items are the strings btnLinkData_Click maps to
        /// codes.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLinkDataHSNS_ToKhai));
            this.panel4 = new System.Windows.Forms.Panel();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.lbltongso = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ultraCbvungdl = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraButton3 = new Infragistics.Win.Misc.UltraButton();
            this.ugDanhSach = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.txtXuatTK01 = new System.Windows.Forms.CheckBox();
            this.chbcv_pb = new System.Windows.Forms.CheckBox();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraComboPA = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.txtphongban = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.chbtrathe = new System.Windows.Forms.CheckBox();
            this.chbdacoso = new System.Windows.Forms.CheckBox();
            this.txttuthang = new System.Windows.Forms.TextBox();
            this.chball = new System.Windows.Forms.CheckBox();
            this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            this.txtTimKiem = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.FGiaoDienMau_Fill_Panel.ClientArea.SuspendLayout();
            this.FGiaoDienMau_Fill_Panel.SuspendLayout();
            this.panel4.SuspendLayout();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCbvungdl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).BeginInit();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboPA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtphongban)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTimKiem)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // FGiaoDienMau_Fill_Panel
            // 
            this.FGiaoDienMau_Fill_Panel.ClientArea.Controls.Add(this.panel2);
            this.FGiaoDienMau_Fill_Panel.Location = new System.Drawing.Point(1, 0);
            this.FGiaoDienMau_Fill_Panel.Margin = new System.Windows.Forms.Padding(4);
            this.FGiaoDienMau_Fill_Panel.Size = new System.Drawing.Size(1135, 645);
            // 
            // panel4
            // 
            this.panel4.AutoScroll = true;
            this.panel4.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panel4.Controls.Add(this.ultraPanel1);
            this.panel4.Controls.Add(this.ugDanhSach);
            this.panel4.Controls.Add(this.ultraPanel2);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Margin = new System.Windows.Forms.Padding(4);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1135, 645);
            this.panel4.TabIndex = 35;
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.lbltongso);
            this.ultraPanel1.ClientArea.Controls.Add(this.label1);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraCbvungdl);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraButton3);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 591);
            this.ultraPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(1135, 54);
            this.ultraPanel1.TabIndex = 38;
            // 
            // lbltongso
            // 
            this.lbltongso.AutoSize = true;
            this.lbltongso.Location = new System.Drawing.Point(104, 23);
            this.lbltongso.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbltongso.Name = "lbltongso";
            this.lbltongso.Size = new System.Drawing.Size(0, 15);
            this.lbltongso.TabIndex = 238;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(4, 23);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 17);
            this.label1.TabIndex = 237;
            this.label1.Text = "Total:";
            // 
            // ultraCbvungdl
            // 
            this.ultraCbvungdl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraCbvungdl.AutoSize = false;
            this.ultraCbvungdl.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance1.BackColor = System.Drawing.Color.Transparent;
            appearance1.BackColorDisabled = System.Drawing.Color.Transparent;
            appearance1.BorderColor = System.Drawing.Color.Transparent;
            this.ultraCbvungdl.ButtonAppearance = appearance1;
            this.ultraCbvungdl.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ultraCbvungdl.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem1.DataValue = "QH-HCSN";
            valueListItem1.DisplayText = "QH-HCSN";
            valueListItem2.DataValue = "QH-ĐoanThe";
            valueListItem2.DisplayText = "QH-ĐoanThe";
            valueListItem3.DataValue = "QĐ-HCSN";
            valueListItem3.DisplayText = "QĐ-HCSN";
            valueListItem4.DataValue = "QĐ-ĐoanThe";
            valueListItem4.DisplayText = "QĐ-ĐoanThe";
            this.ultraCbvungdl.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4});
            this.ultraCbvungdl.Location = new System.Drawing.Point(648, 18);
            this.ultraCbvungdl.Margin = new System.Windows.Forms.Padding(4);
            this.ultraCbvungdl.Name = "ultraCbvungdl";
            this.ultraCbvungdl.NullText = "Select data area";
            this.ultraCbvungdl.Size = new System.Drawing.Size(288, 25);
            this.ultraCbvungdl.TabIndex = 236;
            // 
            // ultraButton3
            // 
            this.ultraButton3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.Image = global::vBHXH.Properties.Resources.Untitled_1_24x24;
            this.ultraButton3.Appearance = appearance2;
            this.ultraButton3.Location = new System.Drawing.Point(949, 13);
            this.ultraButton3.Margin = new System.Windows.Forms.Padding(4);
            this.ultraButton3.Name = "ultraButton3";
            this.ultraButton3.Size = new System.Drawing.Size(144, 34);
            this.ultraButton3.TabIndex = 0;
            this.ultraButton3.Text = "Link data";
            this.ultraButton3.Click += new System.EventHandler(this.btnLinkData_Click);
            // 
            // ugDanhSach
            // 
            this.ugDanhSach.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ugDanhSach.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugDanhSach.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.ugDanhSach.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugDanhSach.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugDanhSach.Font = new System.Drawing.Font("Times New Roman", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ugDanhSach.Location = new System.Drawing.Point(0, 112);
            this.ugDanhSach.Margin = new System.Windows.Forms.Padding(4);
            this.ugDanhSach.Name = "ugDanhSach";
            this.ugDanhSach.Size = new System.Drawing.Size(1135, 471);
            this.ugDanhSach.TabIndex = 37;
            this.ugDanhSach.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugDanhSach_CellChange);
            // 
            // ultraPanel2
            // 
            this.ultraPanel2.AutoScroll = true;
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel3);
            this.ultraPanel2.ClientArea.Controls.Add(this.txtXuatTK01);
            this.ultraPanel2.ClientArea.Controls.Add(this.chbcv_pb);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel5);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraComboPA);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel1);
            this.ultraPanel2.ClientArea.Controls.Add(this.txtphongban);
            this.ultraPanel2.ClientArea.Controls.Add(this.chbtrathe);
            this.ultraPanel2.ClientArea.Controls.Add(this.chbdacoso);
            this.ultraPanel2.ClientArea.Controls.Add(this.txttuthang);
            this.ultraPanel2.ClientArea.Controls.Add(this.chball);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraButton1);
            this.ultraPanel2.ClientArea.Controls.Add(this.txtTimKiem);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel2);
            this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel2.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel2.Margin = new System.Windows.Forms.Padding(4);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(1135, 113);
            this.ultraPanel2.TabIndex = 36;
            // 
            // ultraLabel3
            // 
            appearance3.TextHAlignAsString = "Right";
            appearance3.TextVAlignAsString = "Middle";
            this.ultraLabel3.Appearance = appearance3;
            this.ultraLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel3.Location = new System.Drawing.Point(75, 10);
            this.ultraLabel3.Margin = new System.Windows.Forms.Padding(4);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(177, 19);
            this.ultraLabel3.TabIndex = 266;
            this.ultraLabel3.Text = "From month:";
            // 
            // txtXuatTK01
            // 
            this.txtXuatTK01.AutoSize = true;
            this.txtXuatTK01.Checked = true;
            this.txtXuatTK01.CheckState = System.Windows.Forms.CheckState.Checked;
            this.txtXuatTK01.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtXuatTK01.Location = new System.Drawing.Point(572, 81);
            this.txtXuatTK01.Margin = new System.Windows.Forms.Padding(4);
            this.txtXuatTK01.Name = "txtXuatTK01";
            this.txtXuatTK01.Size = new System.Drawing.Size(87, 20);
            this.txtXuatTK01.TabIndex = 265;
            this.txtXuatTK01.Text = "Export TK01";
            this.txtXuatTK01.UseVisualStyleBackColor = true;
            // 
            // chbcv_pb
            // 
            this.chbcv_pb.AutoSize = true;
            this.chbcv_pb.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbcv_pb.Location = new System.Drawing.Point(192, 81);
            this.chbcv_pb.Margin = new System.Windows.Forms.Padding(4);
            this.chbcv_pb.Name = "chbcv_pb";
            this.chbcv_pb.Size = new System.Drawing.Size(159, 20);
            this.chbcv_pb.TabIndex = 264;
            this.chbcv_pb.Text = "Position / department";
            this.chbcv_pb.UseVisualStyleBackColor = true;
            // 
            // ultraLabel5
            // 
            appearance4.TextHAlignAsString = "Right";
            appearance4.TextVAlignAsString = "Middle";
            this.ultraLabel5.Appearance = appearance4;
            this.ultraLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel5.Location = new System.Drawing.Point(157, 43);
            this.ultraLabel5.Margin = new System.Windows.Forms.Padding(4);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(95, 19);
            this.ultraLabel5.TabIndex = 263;
            this.ultraLabel5.Text = "Plan:";
            // 
            // ultraComboPA
            // 
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ultraComboPA.DisplayLayout.Appearance = appearance5;
            this.ultraComboPA.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraComboPA.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance6.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance6.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance6.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraComboPA.DisplayLayout.GroupByBox.Appearance = appearance6;
            appearance7.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraComboPA.DisplayLayout.GroupByBox.BandLabelAppearance = appearance7;
            this.ultraComboPA.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance8.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance8.BackColor2 = System.Drawing.SystemColors.Control;
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance8.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraComboPA.DisplayLayout.GroupByBox.PromptAppearance = appearance8;
            this.ultraComboPA.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraComboPA.DisplayLayout.MaxRowScrollRegions = 1;
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            appearance9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraComboPA.DisplayLayout.Override.ActiveCellAppearance = appearance9;
            appearance10.BackColor = System.Drawing.SystemColors.Highlight;
            appearance10.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ultraComboPA.DisplayLayout.Override.ActiveRowAppearance = appearance10;
            this.ultraComboPA.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraComboPA.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            this.ultraComboPA.DisplayLayout.Override.CardAreaAppearance = appearance11;
            appearance12.BorderColor = System.Drawing.Color.Silver;
            appearance12.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultraComboPA.DisplayLayout.Override.CellAppearance = appearance12;
            this.ultraComboPA.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ultraComboPA.DisplayLayout.Override.CellPadding = 0;
            appearance13.BackColor = System.Drawing.SystemColors.Control;
            appearance13.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance13.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance13.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance13.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraComboPA.DisplayLayout.Override.GroupByRowAppearance = appearance13;
            appearance14.TextHAlignAsString = "Left";
            this.ultraComboPA.DisplayLayout.Override.HeaderAppearance = appearance14;
            this.ultraComboPA.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ultraComboPA.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance15.BackColor = System.Drawing.SystemColors.Window;
            appearance15.BorderColor = System.Drawing.Color.Silver;
            this.ultraComboPA.DisplayLayout.Override.RowAppearance = appearance15;
            this.ultraComboPA.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance16.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ultraComboPA.DisplayLayout.Override.TemplateAddRowAppearance = appearance16;
            this.ultraComboPA.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraComboPA.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraComboPA.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ultraComboPA.Location = new System.Drawing.Point(269, 37);
            this.ultraComboPA.Name = "ultraComboPA";
            this.ultraComboPA.NullText = "Select plan";
            this.ultraComboPA.Size = new System.Drawing.Size(172, 24);
            this.ultraComboPA.TabIndex = 262;
            // 
            // ultraLabel1
            // 
            appearance17.TextHAlignAsString = "Right";
            appearance17.TextVAlignAsString = "Middle";
            this.ultraLabel1.Appearance = appearance17;
            this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel1.Location = new System.Drawing.Point(554, 35);
            this.ultraLabel1.Margin = new System.Windows.Forms.Padding(4);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(133, 26);
            this.ultraLabel1.TabIndex = 246;
            this.ultraLabel1.Text = "Department:";
            // 
            // txtphongban
            // 
            this.txtphongban.Location = new System.Drawing.Point(700, 38);
            this.txtphongban.Margin = new System.Windows.Forms.Padding(4);
            this.txtphongban.Name = "txtphongban";
            this.txtphongban.NullText = "Department name";
            this.txtphongban.Size = new System.Drawing.Size(271, 23);
            this.txtphongban.TabIndex = 13;
            this.txtphongban.ValueChanged += new System.EventHandler(this.txtTimKiem_ValueChanged);
            // 
            // chbtrathe
            // 
            this.chbtrathe.AutoSize = true;
            this.chbtrathe.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbtrathe.Location = new System.Drawing.Point(484, 81);
            this.chbtrathe.Margin = new System.Windows.Forms.Padding(4);
            this.chbtrathe.Name = "chbtrathe";
            this.chbtrathe.Size = new System.Drawing.Size(69, 20);
            this.chbtrathe.TabIndex = 245;
            this.chbtrathe.Text = "Return card";
            this.chbtrathe.UseVisualStyleBackColor = true;
            // 
            // chbdacoso
            // 
            this.chbdacoso.AutoSize = true;
            this.chbdacoso.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbdacoso.Location = new System.Drawing.Point(382, 81);
            this.chbdacoso.Margin = new System.Windows.Forms.Padding(4);
            this.chbdacoso.Name = "chbdacoso";
            this.chbdacoso.Size = new System.Drawing.Size(80, 20);
            this.chbdacoso.TabIndex = 244;
            this.chbdacoso.Text = "Has book";
            this.chbdacoso.UseVisualStyleBackColor = true;
            // 
            // txttuthang
            // 
            this.txttuthang.Location = new System.Drawing.Point(269, 7);
            this.txttuthang.Name = "txttuthang";
            this.txttuthang.Size = new System.Drawing.Size(172, 21);
            this.txttuthang.TabIndex = 242;
            // 
            // chball
            // 
            this.chball.AutoSize = true;
            this.chball.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chball.Location = new System.Drawing.Point(78, 82);
            this.chball.Margin = new System.Windows.Forms.Padding(4);
            this.chball.Name = "chball";
            this.chball.Size = new System.Drawing.Size(106, 20);
            this.chball.TabIndex = 10;
            this.chball.Text = "Select all";
            this.chball.UseVisualStyleBackColor = true;
            this.chball.CheckedChanged += new System.EventHandler(this.chball_CheckedChanged);
            // 
            // ultraButton1
            // 
            appearance18.Image = global::vBHXH.Properties.Resources.Untitled_1;
            this.ultraButton1.Appearance = appearance18;
            this.ultraButton1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraButton1.Location = new System.Drawing.Point(981, 13);
            this.ultraButton1.Margin = new System.Windows.Forms.Padding(4, 9, 4, 9);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Size = new System.Drawing.Size(130, 29);
            this.ultraButton1.TabIndex = 9;
            this.ultraButton1.Text = "Search";
            this.ultraButton1.Click += new System.EventHandler(this.btnTimKiem_Click);
            // 
            // txtTimKiem
            // 
            this.txtTimKiem.Location = new System.Drawing.Point(700, 6);
            this.txtTimKiem.Margin = new System.Windows.Forms.Padding(4);
            this.txtTimKiem.Name = "txtTimKiem";
            this.txtTimKiem.NullText = "Employee name";
            this.txtTimKiem.Size = new System.Drawing.Size(271, 23);
            this.txtTimKiem.TabIndex = 8;
            this.txtTimKiem.ValueChanged += new System.EventHandler(this.txtTimKiem_ValueChanged);
            // 
            // ultraLabel2
            // 
            appearance19.TextHAlignAsString = "Right";
            appearance19.TextVAlignAsString = "Middle";
            this.ultraLabel2.Appearance = appearance19;
            this.ultraLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel2.Location = new System.Drawing.Point(564, 4);
            this.ultraLabel2.Margin = new System.Windows.Forms.Padding(4);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(123, 26);
            this.ultraLabel2.TabIndex = 7;
            this.ultraLabel2.Text = "Full name:";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1135, 645);
            this.panel2.TabIndex = 41;
            // 
            // FrmLinkDataHSNS_ToKhai
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1137, 651);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmLinkDataHSNS_ToKhai";
            this.Padding = new System.Windows.Forms.Padding(1, 0, 1, 6);
            this.Text = "Link personnel data";
            this.FGiaoDienMau_Fill_Panel.ClientArea.ResumeLayout(false);
            this.FGiaoDienMau_Fill_Panel.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraCbvungdl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).EndInit();
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ClientArea.PerformLayout();
            this.ultraPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboPA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtphongban)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTimKiem)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }

}
