/*
 * Lets the user tick personnel records of the logged-in company in a grid and returns their codes
 * through public fields, together with either a data region or a month range, depending on the
 * mode chosen in the constructor. Records come from the personnel service, are copied into a
 * DataTable and bound to ugDanhSach, whose Kehk column holds the tick boxes. The chball checkbox,
 * the name and department filter boxes and single-cell edits all update the ticks and keep
 * lbltongso holding the ticked-row count. btnLinkData reads that count as its gate before writing
 * results and closing. The flag and check booleans let handlers change chball.Checked without
 * chball_CheckedChanged clearing every tick.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using vBHXH.Utils;
using nhibernateCor.IService;
using vBHXH.Base;
using vBHXH.Properties;
using nhibernateCor.Domain;

namespace vBHXH.Frm
{
    public partial class FrmLinkDataHSNS_CapThe : FGiaoDienMau
    {
        /// <summary>
        /// DebuggerBrowsableState.Never keeps this backing field out of debugger variable windows;
        /// the FileName property is its accessor.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _fileName;

        /// <summary>
        /// Replaced in the constructor by the schema from GetTable, then filled by
        /// ConvertListNhanSu and bound to the grid, so the grid rows and this table's rows are the
        /// data that CellChange counts.
        /// </summary>
        private readonly DataTable _tableNhanSu = new DataTable();
        private readonly ValidateHighlight _validateHighlight;
        /// <summary>
        /// These services are resolved from nhibernateHlp.IoC in the constructor;
        /// _ns_hosonhansuSrv.Get_Alls supplies the records for loading, select-all and filter
        /// clearing.
        /// </summary>
        private readonly Ins_hosonhansuService _ns_hosonhansuSrv;
        private readonly Ins_phongbanService _Ins_phongbanService;
        private readonly Ins_phongbanService _nsPhongBanSrv;

        private Dictionary<int, string> flagHoSoNS = new Dictionary<int, string>();
        private readonly Ins_hosonhansuService _nsHosonhansuSrv;
        /// <summary>
        /// Receives the Ma of every ticked row when the link button succeeds; entries are only
        /// appended here, never cleared by this form.
        /// </summary>
        public List<string> listhsns = new List<string>();
        /// <summary>
        /// Holds the Ma codes matched by the last filtered select-all; cleared on a successful link
        /// and when every tick is cleared.
        /// </summary>
        public List<string> listNS = new List<string>();
        /// <summary>
        /// Set to 0 when region-mode validation fails, or to 101, 201 or 301 for "Vùng 1", "Vùng 2"
        /// or "Vùng 3".
        /// </summary>
        public int STTVungDL = 0;
        /// <summary>
        /// TuThang, DenThang and ThangDongLienTuc are filled only in mode 1, each with its box's
        /// text or "" when the box is blank.
        /// </summary>
        public string TuThang  = "";
        public string DenThang = "";
        public string ThangDongLienTuc = "";
        /// <summary>
        /// Set by txtTimKiem_ValueChanged while it assigns chball.Checked, so that unchecking it
        /// there does not clear all ticks.
        /// </summary>
        private bool check = false;
        public List<string> PhongBan = new List<string>();
        /// <summary>
        /// Set by ugDanhSach_CellChange when a single row is unticked, so the resulting chball
        /// uncheck keeps the other ticks.
        /// </summary>
        private bool flag = false;
        /// <summary>
        /// 1 for the month-range mode, 0 for the region mode; btnLinkData_Click branches on it.
        /// </summary>
        private int loai = 0;

        public string FileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }

        /// <summary>
        /// giatri 1 selects month mode (month boxes shown, region combo hidden); any other value,
        /// such as 0 or 2, selects region mode. InitializeLayout is subscribed before LoadDetail
        /// because binding the DataSource raises it.
        /// </summary>
        public FrmLinkDataHSNS_CapThe(int giatri)
        {
            InitializeComponent();
            _ns_hosonhansuSrv = nhibernateHlp.IoC.Resolve<Ins_hosonhansuService>();
            _Ins_phongbanService = nhibernateHlp.IoC.Resolve<Ins_phongbanService>();
            _nsPhongBanSrv = nhibernateHlp.IoC.Resolve<nhibernateCor.IService.Ins_phongbanService>();
            _nsHosonhansuSrv = nhibernateHlp.IoC.Resolve<Ins_hosonhansuService>();
            _validateHighlight = new ValidateHighlight();
            _tableNhanSu = GetTable();
            ugDanhSach.InitializeLayout += ugDanhSach_InitializeLayout;
            if (giatri == 1)
            {
                loai = 1;
                ultraCbvungdl.Hide();
                ultraLabel3.Visible = true;
                ultraLabel4.Visible = true;
                ultraLabel5.Visible = true;
                txtTuThang.Visible = true;
                txtDenThang.Visible = true;
                txtThangDongLT.Visible = true;
            }
            else
            {
                loai = 0;
                ultraCbvungdl.Show();
                ultraLabel3.Visible = false;
                ultraLabel4.Visible = false;
                ultraLabel5.Visible = false;
                txtTuThang.Visible = false;
                txtDenThang.Visible = false;
                txtThangDongLT.Visible = false;
            }
            LoadDetail();
        }

        /// <summary>
        /// Column order matters: Check is index 0 and Kehk index 1, which ugDanhSach_CellChange
        /// tests by index. Kehk has no default, so new rows hold DBNull until InitializeLayout sets
        /// them.
        /// </summary>
        private System.Data.DataTable GetTable()
        {

            DataTable dt = new DataTable();
            dt.Columns.Add("Check", typeof(int)).Caption = "Check";
            dt.Columns.Add("Kehk", typeof(bool)).Caption = "Chọn";
            dt.Columns.Add("Ma", typeof(string));
            dt.Columns.Add("Ho", typeof(string));
            dt.Columns.Add("HovaTen", typeof(string)).Caption = "HovaTen";
            dt.Columns.Add("GioiTinh", typeof(string)).Caption = "GioiTinh";
            dt.Columns.Add("MaSoBHXH", typeof(string)).Caption = "MaSoBHXH";
            dt.Columns.Add("NgaySinh", typeof(DateTime)).Caption = "NgaySinh";
            dt.Columns.Add("ChucVuNew", typeof(string)).Caption = "ChucVuNew";
            dt.Columns.Add("MaPhongBan", typeof(string)).Caption = "PhongBan";
            
            return dt;
        }
        /// <summary>
        /// Runs when the DataSource is bound: hides Ho and Ma, makes the data columns read-only,
        /// pins Check, Kehk and HovaTen, shows row numbers and turns Kehk into a checkbox column.
        /// </summary>
        void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            UltraGridBand band = e.Layout.Bands[0];
            band.Columns["Ho"].Hidden = true;
            band.Columns["Ma"].Hidden = true;
            band.Columns["HovaTen"].Width = 250;
            band.Columns["MaSoBHXH"].Width = 150;
            band.Columns["ChucVuNew"].Width = 250;
            
            band.Columns["HovaTen"].CellActivation = Activation.NoEdit;
            band.Columns["GioiTinh"].CellActivation = Activation.NoEdit;
            band.Columns["MaSoBHXH"].CellActivation = Activation.NoEdit;
            band.Columns["NgaySinh"].CellActivation = Activation.NoEdit;
            band.Columns["ChucVuNew"].CellActivation = Activation.NoEdit;
            band.Columns["Check"].CellActivation = Activation.NoEdit;
            band.Columns["Check"].CellAppearance.BackColor = Color.LightCyan;
            // Width, MinWidth and MaxWidth all set to 1 leave Check as a one-pixel column that
            // cannot be widened.
            band.Columns["Check"].Width = 1;
            band.Columns["Check"].MinWidth = 1;
            band.Columns["Check"].MaxWidth = 1;
            band.Columns["Check"].Header.Fixed = true;
            band.Columns["Kehk"].Header.Fixed = true;
            band.Columns["HovaTen"].Header.Fixed = true;

            ugDanhSach.DisplayLayout.MaxColScrollRegions = 1;
            ugDanhSach.DisplayLayout.MaxRowScrollRegions = 1;

            e.Layout.Override.AllowMultiCellOperations = Infragistics.Win.UltraWinGrid.AllowMultiCellOperation.All;

            // chỉ số
            ugDanhSach.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.RowIndex;
            ugDanhSach.DisplayLayout.Override.RowSelectorAppearance.ForeColor = Color.Black;

            ugDanhSach.DisplayLayout.Override.RowSelectorAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
            ugDanhSach.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsAndCells;
            ugDanhSach.DisplayLayout.Override.DataErrorCellAppearance.ForeColor = Color.Red;
            ugDanhSach.DisplayLayout.Override.DataErrorRowAppearance.BackColor = Color.Transparent;
            ugDanhSach.DisplayLayout.Override.DataErrorRowSelectorAppearance.BackColor = Color.Red;

            band.Columns["Kehk"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            // Gives every row a false Kehk instead of DBNull; later code compares Value.ToString()
            // with "True" and calls bool.Parse on it, and an empty string from DBNull would make
            // bool.Parse throw.
            foreach (var row in ugDanhSach.Rows)
            {
                row.Cells["Kehk"].Value = false;
            }


        }

        /// <summary>
        /// When Get_Alls returns null or an empty list, the empty schema table is still bound so
        /// the grid shows its columns; any exception is reported through ShowException and leaves
        /// the grid unbound.
        /// </summary>
        void LoadDetail()
        {
            try
            {
                System.Collections.Generic.IList<ns_hosonhansu> ListNhanSu=new System.Collections.Generic.List<ns_hosonhansu>();

               

                ListNhanSu = _ns_hosonhansuSrv.Get_Alls(DangNhap.ThongTinCongTy.ID);
                if (ListNhanSu != null && ListNhanSu.Count > 0)
                {
                    ugDanhSach.DataSource = ConvertListNhanSu(_tableNhanSu, ListNhanSu);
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
        /// Appends one row per record to the given table and returns that same instance, so rows
        /// already in it are kept; a null list returns it unchanged.
        /// </summary>
        private DataTable ConvertListNhanSu(DataTable dt, System.Collections.Generic.IList<ns_hosonhansu> lst)
        {


            if (lst != null)
            {
                foreach (ns_hosonhansu obj in lst)
                {
                    DataRow row = dt.NewRow();

                    row["Ma"] = obj.Ma;
                    row["Ho"] = obj.Ho;
                    row["HovaTen"] = obj.HovaTen;
                    
                    row["GioiTinh"] = obj.GetGioiTinhStr();
                    row["MaSoBHXH"] = obj.MaSoBHXH;
                    // NgaySinh stays DBNull when the record's date string is null or empty;
                    // otherwise it is converted with ConvertCultureVN.
                    if (!string.IsNullOrEmpty(obj.NgaySinh))
                        row["NgaySinh"] =ConvertProcess.ConvertCultureVN(obj.NgaySinh);

                    row["ChucVuNew"] = obj.ChucVuNew;

                    // The MaPhongBan column receives whatever CaseClass.GetTenPhongBanbyMa returns
                    // for the record's MaPhongBan, and the department filters match against that
                    // value.
                    row["MaPhongBan"] = CaseClass.GetTenPhongBanbyMa(obj.MaPhongBan);
                    
                    dt.Rows.Add(row);
                }
            }

            return dt;
        }
        /// <summary>
        /// In both modes a blank or "0" lbltongso blocks the link with a message and STTVungDL 0.
        /// On success the ticked codes go to listhsns, the mode-specific fields are set and the
        /// form closes.
        /// </summary>
        private void btnLinkData_Click(object sender, EventArgs e)
        {
            try
            {
                #region CapthekcualamviecLHQ
                if (loai == 0)
                {
                    // The combo's DropDown style accepts typed text; text matching none of the
                    // three items passes this check and leaves STTVungDL at its current value.
                    if (ultraCbvungdl.Text == "")
                    {
                        ZMessageNotify.Ok("Bạn chưa chọn vùng dữ liệu", "Thông debug");
                        STTVungDL = 0;
                        return;
                    }
                    else if (lbltongso.Text == "" || lbltongso.Text == "0")
                    {
                        ZMessageNotify.Ok("Bạn chưa chọn nhân viên làm thẻ BHYT", "Thông debug");
                        STTVungDL = 0;
                        return;
                    }
                    else
                    {
                        // The mapping goes by display text, e.g. "Vùng 2" gives 201 rather than
                        // the item's DataValue "2".
                        if (ultraCbvungdl.Text == "Vùng 1")
                        {
                            STTVungDL = 101;
                        }
                        else if (ultraCbvungdl.Text == "Vùng 2")
                        {
                            STTVungDL = 201;
                        }
                        else if (ultraCbvungdl.Text == "Vùng 3")
                        {
                            STTVungDL = 301;
                        }
                        // A row counts as chosen when its Kehk value prints as "True"; hidden Ma
                        // is the code collected.
                        foreach (var item in ugDanhSach.Rows)
                        {
                            if (item.Cells["Kehk"].Value.ToString().Equals("True"))
                            {
                                listhsns.Add(item.Cells["Ma"].Value.ToString());
                            }
                        }
                        listNS.Clear();
                        this.Close();
                    }
                }
                #endregion
                #region CapthekcualamviecLDLT
                else
                {
                    // Only the ticked count is checked here; the three month boxes are optional
                    // and copied as typed, apart from the reformatting their Leave handlers apply.
                    if (lbltongso.Text == "" || lbltongso.Text == "0")
                    {
                        ZMessageNotify.Ok("Bạn chưa chọn nhân viên làm thẻ BHYT", "Thông debug");
                        STTVungDL = 0;
                        return;
                    }
                    else
                    {
                        if (txtTuThang.Text != null && txtTuThang.Text != "")
                        {
                            TuThang = txtTuThang.Text;
                        }
                        else
                        {
                            TuThang = "";
                        }
                        if (txtDenThang.Text != null && txtDenThang.Text != "")
                        {
                            DenThang = txtDenThang.Text;
                        }
                        else
                        {
                            DenThang = "";
                        }
                        if (txtThangDongLT.Text != null && txtThangDongLT.Text != "")
                        {
                            ThangDongLienTuc = txtThangDongLT.Text; ;
                        }
                        else
                        {
                            ThangDongLienTuc = "";
                        }
                        foreach (var item in ugDanhSach.Rows)
                        {
                            if (item.Cells["Kehk"].Value.ToString().Equals("True"))
                            {
                                listhsns.Add(item.Cells["Ma"].Value.ToString());
                            }
                        }
                        listNS.Clear();
                        this.Close();
                    }

                }
                #endregion
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }

        }




        #region Du lieu mo phong
        /// <summary>
        /// Checking with no filter text ticks every row; checking with filter text ticks the rows
        /// matching both filters; unchecking clears all ticks unless flag or check marks the change
        /// as coming from another handler.
        /// </summary>
        private void chball_CheckedChanged(object sender, EventArgs e)
        {
            System.Collections.Generic.IList<ns_hosonhansu> listAll = new System.Collections.Generic.List<ns_hosonhansu>();

            // The records are fetched again so the unfiltered count comes from the service rather
            // than from the grid.
            listAll = _ns_hosonhansuSrv.Get_Alls(DangNhap.ThongTinCongTy.ID);
            if (chball.Checked == true && listAll != null)
            {
                if (txtTimKiem.Text.Length == 0 && txtphongban.Text.Length == 0)
                {
                    // The count is the service's record count, e.g. 40 records gives "40", which
                    // txtTimKiem_ValueChanged later compares against the same count.
                    lbltongso.Text = listAll.Count.ToString();
                    foreach (UltraGridRow row in ugDanhSach.Rows)
                    {
                        row.Cells["Kehk"].Value = true;
                    }
                }
                else
                {
                    var t = new
                     {
                         TimKiem = txtTimKiem.Text,
                         PhongBan = txtphongban.Text
                     };

                    DataTable a = ugDanhSach.DataSource as DataTable;
                    if (a != null && a.Rows.Count > 0)
                    {
                        if (chball.Checked == true)
                        {
                            // Both sides are lower-cased and matched as substrings, so an empty
                            // box matches every row; e.g. name "an" with department "" selects
                            // every row whose HovaTen contains "an".
                            var q = from t1 in a.AsEnumerable()
                                    where
                                        t1.Field<String>("MaPhongBan").ToLower().Contains(t.PhongBan.ToLower()) &&
                                         t1.Field<String>("HovaTen").ToLower().Contains(t.TimKiem.ToLower())
                                       
                                       
                                    select t1;
                            listNS.Clear();
                            if (q.Count() > 0)
                            {
                                foreach (System.Data.DataRow rowsNS in q)
                                {
                                    // listNS holds only the codes matched by the current filter.
                                    // Rows are matched by Ma, so every row sharing a code gets ticked.
                                    listNS.Add(rowsNS["Ma"].ToString());
                                }
                            }

                           

                            // The count covers every ticked row, including ones ticked earlier
                            // outside the filter: 3 already ticked plus 2 new matches gives 5.
                            int iSL = 0;
                            foreach (UltraGridRow row in ugDanhSach.Rows)
                            {


                                for (int i = 0; i < listNS.Count(); i++)
                                {
                                    if (row.Cells["Ma"].Value.ToString() == listNS[i])
                                    {
                                        row.Cells["Kehk"].Value = true;
                                        break;
                                    }
                                }

                                String str = row.Cells["Kehk"].Value.ToString();
                                if (str.Equals("True"))
                                {
                                    iSL = iSL + 1;
                                }

                            }
                            lbltongso.Text = iSL.ToString();
                        }

                    }

                }


            }
            else
            {
                // Reached on uncheck, or on check when Get_Alls returned null; with neither
                // suppression flag set, all ticks and listNS are cleared.
                if (flag == false && check == false)
                {
                    foreach (UltraGridRow row in ugDanhSach.Rows)
                    {

                        row.Cells["Kehk"].Value = false;
                    }

                    lbltongso.Text = "0";
                    listNS.Clear();

                }
                else
                {
                    // Consumes the suppression so the next uncheck clears ticks normally; flag
                    // itself is reset by ugDanhSach_CellChange.
                    check = false;
                }
            }
        }


        /// <summary>
        /// Applies the trimmed name and department texts as Contains conditions on HovaTen and
        /// MaPhongBan, or shows an error when the grid has no rows.
        /// </summary>
        private void LocPBall()
        {

            if (ugDanhSach.Rows.Count > 0)
            {
                UltraGridBand band = ugDanhSach.DisplayLayout.Bands[0];
                // Existing filters are removed first so conditions do not accumulate across
                // keystrokes.
                band.ColumnFilters.ClearAllFilters();
                band.ColumnFilters["HovaTen"].FilterConditions.Add(FilterComparisionOperator.Contains,
                        txtTimKiem.Text.Trim());
                band.ColumnFilters["MaPhongBan"].FilterConditions.Add(FilterComparisionOperator.Contains,
                        txtphongban.Text.Trim());

            }
            else
            {
                ZMessageNotify.OkError("Chưa có danh sách để lọc!", "Cảnh báo");
            }
        }

        #endregion


        #region Tim kiem
        /// <summary>
        /// Search button; only this path passes 1 to LoadThongTin.
        /// </summary>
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
        /// With result 1 the name box decides: non-blank name text filters through LocPBall, blank
        /// name text clears all filters even when department text is present. Any other result
        /// always filters.
        /// </summary>
        private void LoadThongTin(int result)
        {
            try
            {
                if (result == 1)
                {
                    if (txtTimKiem.Text.Trim() != "")
                        LocPBall();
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
        /// Handles changes in both txtTimKiem and txtphongban. Any remaining text re-filters on
        /// each change; once both are empty, filters are cleared and chball is synced to whether
        /// every record is ticked.
        /// </summary>
        private void txtTimKiem_ValueChanged(object sender, EventArgs e)
        {
            if (txtTimKiem.Text.Length == 0  && txtphongban.Text.Length == 0)
            {
                System.Collections.Generic.IList<ns_hosonhansu> listTTDB = new System.Collections.Generic.List<ns_hosonhansu>();

                listTTDB = _ns_hosonhansuSrv.Get_Alls(DangNhap.ThongTinCongTy.ID);
                UltraGridBand band = ugDanhSach.DisplayLayout.Bands[0];
                band.ColumnFilters.ClearAllFilters();
                // check guards the assignment below: if chball goes from checked to unchecked, its
                // handler only resets check instead of clearing every tick.
                check = true;

                // e.g. 40 records and lbltongso "40" checks chball, which ticks all rows again;
                // "39" unchecks it and keeps the 39 ticks.
                if (lbltongso.Text.Equals(listTTDB.Count.ToString()))
                {
                    chball.Checked = true;
                }
                else
                {
                    chball.Checked = false;
                }
                // Reset here too, because when Checked does not change no event fires to reset it.
                check = false;


            }
            else
            {
                LocPBall();
            }
        }


        #endregion
        /// <summary>
        /// Only edits in column index 1 (Kehk) are handled: unticking uncouples chball and
        /// recounts, ticking recounts and checks chball once every row is ticked.
        /// </summary>
        private void ugDanhSach_CellChange(object sender, CellEventArgs e)
        {

            // StringComparer.Equals falls back to object.Equals for non-string arguments, so this
            // compares the boxed index with 1.
            if ((StringComparer.OrdinalIgnoreCase.Equals(e.Cell.Column.Index, 1)))
            {
                // The checkbox cell's Text is "True" or "False", which bool.Parse reads as the new
                // state.
                bool flag_value = bool.Parse(e.Cell.Text);
                if (flag_value == false)
                {
                    // flag is set before chball is unchecked so chball_CheckedChanged keeps the
                    // remaining ticks; the block below recounts and clears flag.
                    flag = true;
                    e.Cell.Value = false;
                    chball.Checked = false;
                }
                else
                {
                    e.Cell.Value = true;
                    DataTable a = ugDanhSach.DataSource as DataTable;
                    int iSL = 0;
                    foreach (System.Data.DataRow row in a.Rows)
                    {

                        if (bool.Parse(row["Kehk"].ToString()) == true)
                        {
                            iSL = iSL + 1;
                        }
                    }
                    // When every table row is ticked, chball is checked, which runs its handler;
                    // lbltongso is then overwritten with this count.
                    if (iSL == a.Rows.Count)
                    {
                        chball.Checked = true;
                    }

                    lbltongso.Text = iSL.ToString();
                }
                // Recount after an untick, e.g. 5 ticked rows with one unticked leaves lbltongso
                // "4".
                if(flag == true)
                {
                    int iSL = 0;
                    foreach (UltraGridRow row in ugDanhSach.Rows)
                    {

                        String str = row.Cells["Kehk"].Value.ToString();
                        if (str.Equals("True"))
                        {
                            iSL = iSL + 1;
                        }

                    }

                    lbltongso.Text = iSL.ToString();
                    flag = false;
                }


            }

        }

        /// <summary>
        /// Wired to txtTuThang's Leave event: non-empty text is replaced by the result of
        /// CaseClass.checkNhapThangNam.
        /// </summary>
        private void txtTuNgay_ValueChanged(object sender, EventArgs e)
        {

            if (txtTuThang.Text != null && txtTuThang.Text != "")
            {
                string s = txtTuThang.Text;
                string rs = CaseClass.checkNhapThangNam(s.ToString());
                txtTuThang.Text = rs;
            }

           
        }

        /// <summary>
        /// Wired to txtDenThang's Leave event, normalising its text the same way as
        /// txtTuNgay_ValueChanged does for txtTuThang.
        /// </summary>
        private void txtDenNgay_ValueChanged(object sender, EventArgs e)
        {
            if (txtDenThang.Text != null && txtDenThang.Text != "")
            {
                string s = txtDenThang.Text;
                string rs = CaseClass.checkNhapThangNam(s.ToString());
                txtDenThang.Text = rs;
            }
          
        }
    }
}
