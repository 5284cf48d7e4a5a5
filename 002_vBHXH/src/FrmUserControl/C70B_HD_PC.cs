/*
 * A WinForms user control for editing one reporting period's C70B sheet: a few header boxes plus a
 * grid of grouped money rows. LoadMaster fills the header boxes from the period and its saved
 * master record. LoadDetail builds the grid from a fixed set of template rows (stored under IdRef
 * -1) and puts saved detail rows in place of the matching template rows. After binding, grid
 * handlers number the rows, lock header and total rows, offer a staff-code dropdown and keep the
 * total rows equal to the sums of entry rows. SaveMaster and SaveDetail write back the header
 * record, new and edited entry rows, and the IDs queued in IdDelete by row deletion or copying.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.Utils;
using System.Linq;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;

namespace vBHXH.FrmUserControl {
    public class C70B_HD_PC : FunctionControlHasGrid {
        private readonly Ihs_C70B_HD_PC_959_dtService _hsC70BHdPc959DtSrv;
        private readonly Ihs_C70B_HD_PC_959_msService _hsC70BHdPCMsSrv;
        private readonly IkykekhaiService _ikykekhaiService;
        private readonly Ins_chucvuService _iNsChucvuService;
        private readonly Ins_hosonhansuService _nsHosonhansuSrv;
        /// <summary>
        /// Staff records of the logged-in company, loaded by LocDuLieu; they feed the MaNS dropdown
        /// and the code lookup after editing a cell.
        /// </summary>
        private List<ns_hosonhansu> _lstNhanSus = null;
        private readonly Ins_hosonhansu_HDLDService _nsHosonhansu_HDLDSrv;
        /// <summary>
        /// The grid's bound table. LoadDetail and SaoChep replace it, while SaveDetail and
        /// InsertUltraGridRow read it back from ugDanhSach.DataSource first.
        /// </summary>
        DataTable _tableNhanSu=new DataTable();
        /// <summary>
        /// Saved detail rows of the period being shown or copied, refreshed from the service before
        /// each use.
        /// </summary>
        private List<hs_C70B_HD_PC_959_dt> __lstC70BHdPc959Dts=new List<hs_C70B_HD_PC_959_dt>();
        private readonly Ins_hosonhansu_LuongService _nsHosonhansu_LuongSrv;
        /// <summary>
        /// Last salary record of the staff member most recently picked in MaNS, used to fill that
        /// row.
        /// </summary>
        private ns_hosonhansu_Luong _Luong;

        private System.ComponentModel.IContainer components;
        private Panel panel1;
        private Infragistics.Win.Misc.UltraLabel label2;
        private Infragistics.Win.Misc.UltraLabel label1;
        private Panel panel2;
        private UltraGrid ugDanhSach;
        private Infragistics.Win.Misc.UltraLabel labelDot;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDot;
        private Infragistics.Win.Misc.UltraLabel LabelThang;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtThang;
        private Infragistics.Win.Misc.UltraLabel labelNam;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNam;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtQuy;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSoHieuTK;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtMoTai;

        public int Dot { get; set; }

        public int Thang { get; set; }

        public int Quy { get; set; }

        public int Nam { get; set; }

        public string SoHieuTK { get; set; }

        public string MoTai { get; set; }

        /// <summary>
        /// Used only to turn entity property lambdas into column names, such as c =&gt; c.SoTien
        /// into the SoTien column key.
        /// </summary>
        private PropertyDefault<hs_C70B_HD_PC_959_dt> mapName = new PropertyDefault<hs_C70B_HD_PC_959_dt>();
        /// <summary>
        /// Maps a grid row index to the staff code last chosen in that row. It is only written
        /// here.
        /// </summary>
        private Dictionary<int,string> flagHoSoNS = new Dictionary<int, string>();

        /// <summary>
        /// Row kinds by STT. Each group header ends in 0 and its entry rows use the header value +
        /// 1 (OmElbevo 110 -&gt; HTenOmElbevo 111). CongA/B/C (199, 299, 399) hold group totals and
        /// TongCong (400) holds the grand total.
        /// </summary>
        public enum C70Enum {
            CDOmDau = 100,
            BanThanOmElbevo = 110,
            HTenOmElbevo = 111,
            BanThanOmDaiNgay = 120,
            HTenBanThamOmDaiNgay = 121,
            ConOm = 130,
            HTenConOm = 131,
            CongA = 199,
            CDThaiSan = 200,
            KhamThai = 210,
            HTenKhamThai = 211,
            SayThai = 220,
            HTenSayThai = 221,
            SinhCon = 230,
            HTSinhCon = 231,
            MangThaiHo = 240,
            HTMangThaiHo = 241,
            NhoMangThaiHo = 250,
            HTNhoMangThaiHo = 251,
            VoSinhCon = 260,
            HTVoSinhCon = 261,
            HuongTroCap = 270,
            HTHuongTroCap = 271,
            BienPhapTranhThai = 280,
            HTenBienPhapTranhThai = 281,
            CongB = 299,
            DuongSucPhucHoiSK = 300,
            NghiDsOmDau = 310,
            HTenNghiDsOmDau = 311,
            NghiSauTS = 320,
            HTenNghiSauTS = 321,
            NghiDSsauTNLĐ_NN = 330,
            HTNghiDSsauTNLĐ_NN = 331,
            CongC = 399,
            TongCong = 400
        }

        /// <summary>
        /// Tells entry rows, which users fill in, apart from header and total rows, which stay
        /// locked. Each overload returns true for the same fourteen entry kinds, the members whose
        /// value ends in 1, so both lists must be changed together.
        /// </summary>
        public static class CheckEnumC70 {
            /// <summary>
            /// Takes a DataRow or an UltraGridRow. If neither is given, or STT is empty, stt keeps
            /// CDOmDau, so the row counts as a locked row.
            /// </summary>
            public static bool IsColumnEdit(object objectRow) {
                C70Enum stt = C70Enum.CDOmDau;
                var row = objectRow as UltraGridRow;
                var row1 = objectRow as DataRow;
                // The boxed int in STT unboxes directly to C70Enum because the enum's underlying
                // type is int. DataRow is checked first.
                if (row1 != null && !string.IsNullOrEmpty(row1["STT"].ToString())) stt = (C70Enum) row1["STT"];
                else if (row != null && !string.IsNullOrEmpty(row.Cells["STT"].Value.ToString())) stt = (C70Enum) row.Cells["STT"].Value;

                switch (stt) {
                    case C70Enum.HTenOmElbevo:
                    case C70Enum.HTenBanThamOmDaiNgay:
                    case C70Enum.HTenConOm:
                    case C70Enum.HTenKhamThai:
                    case C70Enum.HTenSayThai:
                    case C70Enum.HTSinhCon:
                    case C70Enum.HTMangThaiHo:
                    case C70Enum.HTNhoMangThaiHo:
                    case C70Enum.HTVoSinhCon:
                    case C70Enum.HTHuongTroCap:
                    case C70Enum.HTenBienPhapTranhThai:
                    case C70Enum.HTenNghiDsOmDau:
                    case C70Enum.HTenNghiSauTS:
                    case C70Enum.HTNghiDSsauTNLĐ_NN:
                        return true;
                    default:
                        return false;
                }
            }

            /// <summary>
            /// Same test for a known kind. SaoChep uses it on template kinds before any row exists.
            /// </summary>
            public static bool IsColumnEdit(C70Enum stt) {
                switch (stt) {
                    case C70Enum.HTenOmElbevo:
                    case C70Enum.HTenBanThamOmDaiNgay:
                    case C70Enum.HTenConOm:
                    case C70Enum.HTenKhamThai:
                    case C70Enum.HTenSayThai:
                    case C70Enum.HTSinhCon:
                    case C70Enum.HTMangThaiHo:
                    case C70Enum.HTNhoMangThaiHo:
                    case C70Enum.HTVoSinhCon:
                    case C70Enum.HTHuongTroCap:
                    case C70Enum.HTenBienPhapTranhThai:
                    case C70Enum.HTenNghiDsOmDau:
                    case C70Enum.HTenNghiSauTS:
                    case C70Enum.HTNghiDSsauTNLĐ_NN:
                        return true;
                    default:
                        return false;
                }
            }
        }

        /// <summary>
        /// InitializeComponent must run first because it creates ugDanhSach, which the handler
        /// wiring below needs. The services come from the IoC container.
        /// </summary>
        public C70B_HD_PC() {
            components = null;
            InitializeComponent();
            _hsC70BHdPc959DtSrv = IoC.Resolve<Ihs_C70B_HD_PC_959_dtService>();
            _hsC70BHdPCMsSrv = IoC.Resolve<Ihs_C70B_HD_PC_959_msService>();
            _nsHosonhansuSrv = IoC.Resolve<Ins_hosonhansuService>();
            _ikykekhaiService = IoC.Resolve<IkykekhaiService>();
            _iNsChucvuService = IoC.Resolve<Ins_chucvuService>();
            _nsHosonhansu_HDLDSrv = IoC.Resolve<Ins_hosonhansu_HDLDService>();
            _nsHosonhansu_LuongSrv = IoC.Resolve<Ins_hosonhansu_LuongService>();

            // AfterExitEditMode is wired inside InitializeComponent. These four complete the
            // grid's event set.
            ugDanhSach.InitializeLayout += ugDanhSach_InitializeLayout;
            ugDanhSach.AfterRowsDeleted += ugDanhSach_AfterRowsDeleted;
            ugDanhSach.Error += ugDanhSach_Error;
            ugDanhSach.AfterCellUpdate += ugDanhSach_AfterCellUpdate;
        }

        public override bool ValidateData() {
            try {
                DataTable tableNhanSu = (DataTable) ugDanhSach.DataSource;
                if (KiemTraRong(tableNhanSu)) return false;
                return true;
            } catch (Exception ex) {
                ex.ShowException();
                return false;
            }
        }

        /// <summary>
        /// Returns true once any cell of any row turns into a non-empty string. The break leaves
        /// only the column loop, but the result cannot go back to false. A table with no rows gives
        /// false.
        /// </summary>
        public bool KiemTraRong(DataTable dt) {
            bool ketqua = false;
            if (dt.Rows.Count >= 1) {
                for (int i = 0; i < dt.Rows.Count; i++) {
                    for (int j = 0; j < dt.Columns.Count; j++) {
                        if (dt.Rows[i][j].ToString().StrNotNullOrEmpty()) {
                            ketqua = true;
                            break;
                        }
                    }
                }
            }
            return ketqua;
        }

        /// <summary>
        /// Fills the read-only period boxes from the period record keyed by IdRef, then the two
        /// editable text boxes from the master record, if one exists.
        /// </summary>
        protected override void LoadMaster() {
            try {
                kykekhai _kykekhai = _ikykekhaiService.ThongTinKykekhai(int.Parse(IdRef));
                txtDot.Text = _kykekhai.Dot.ToString();
                txtNam.Text = _kykekhai.Nam.ToString();
                txtThang.Text = _kykekhai.Thang.ToString();
                // Quarter from month. For example month 5 gives 5 / 3.00 = 1.67, and the ceiling
                // makes it 2. Months 1–3 give 1 and months 10–12 give 4.
                txtQuy.Text = (Math.Ceiling(_kykekhai.Thang / 3.00)).ToString();
                // The master record is looked up by IdRef as a string. The boxes are only
                // overwritten when the stored value is non-empty, so a missing record leaves them
                // as they were.
                var model = _hsC70BHdPCMsSrv.Get(IdRef.ToString(CultureInfo.InvariantCulture));
                if (model != null && !string.IsNullOrEmpty(model.SoHieuTK)) txtSoHieuTK.Text = model.SoHieuTK.ToString();
                if (model != null && !string.IsNullOrEmpty(model.MoTai)) txtMoTai.Text = model.MoTai.ToString();
            } catch (Exception ex) {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Grid rows follow template order. For each template kind, saved rows of that kind take
        /// the template row's place; if there are none, the template row itself is added as a new
        /// row.
        /// </summary>
        protected override void LoadDetail() {
            try {
                __lstC70BHdPc959Dts = _hsC70BHdPc959DtSrv.GetAll_hs_C70B_HD_PC_959_dt_ByIDRef(int.Parse(IdRef));
                _tableNhanSu = GetTable();

                if (__lstC70BHdPc959Dts != null) {

                    foreach (var item in __lstC70BHdPc959Dts) {
                        __lstC70BHdPc959Dts = _hsC70BHdPc959DtSrv.GetAll_hs_C70B_HD_PC_959_dt_ByIDRef(int.Parse(IdRef));
                    }
                }
                // IdRef -1 holds the template skeleton: one row for each header, entry and total
                // kind, in display order.
                var lstctMains = _hsC70BHdPc959DtSrv.GetAll_hs_C70B_HD_PC_959_dt_ByIDRef(-1);
                if (lstctMains != null && lstctMains.Count > 0) {
                    foreach (var itemCtDTMain in lstctMains) {
                        var dsTsEnum = (C70Enum) itemCtDTMain.STT;
                        // Checks for at least one saved row with this STT. When there are several,
                        // they all appear in saved order.
                        if (__lstC70BHdPc959Dts != null && __lstC70BHdPc959Dts.Count > 0 &&
                            __lstC70BHdPc959Dts.Where(c => c.STT == (int) dsTsEnum).ToList().Count > 0) {

                            foreach (var item in
                                   __lstC70BHdPc959Dts.Where(c => c.STT == (int)dsTsEnum).ToList()) {
                                // IsEdit starts false, so SaveDetail only resends existing rows
                                // after the user changes them (see ugDanhSach_AfterCellUpdate).
                                DataRow row =_tableNhanSu.CreateRow(item, "IsEdit");
                                row["IsEdit"] = false;
                                _tableNhanSu.Rows.Add(row);
                            }
                        } else {
                            // ID 0 marks the template row as new, so saving it inserts a record
                            // instead of overwriting the template.
                            DataRow row = _tableNhanSu.CreateRow(itemCtDTMain, "IsEdit");
                            row["IsEdit"] = false;
                            row["ID"] = 0;
                            _tableNhanSu.Rows.Add(row);
                        }
                    }
                }

                // The staff list is loaded before the table is bound, so the layout handler that
                // runs on binding can build the MaNS dropdown from it.
                LocDuLieu();
                ugDanhSach.DataSource = _tableNhanSu;

            } catch (Exception ex) {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Builds the grid's table schema. Dates and amounts are kept as strings, and STT and
        /// IsEdit are added as helper columns that the layout handler hides.
        /// </summary>
        public override DataTable GetTable() {
            DataTable tableNhanSu = new DataTable();
            // A default of 0 makes rows created with NewRow count as new records when saved.
            DataColumn column = tableNhanSu.Columns.Add("ID", typeof(int));
            column.DefaultValue = 0;
            column = tableNhanSu.Columns.Add("CDonNghi", typeof(string));
            column.Caption = "C/độ nghỉ";
            column = tableNhanSu.Columns.Add("MaNS", typeof(string));
            column.Caption = "Mã";
            column = tableNhanSu.Columns.Add("HoTen", typeof(string));
            column.Caption = "Họ và tên";
            DataTableProcess.Map_Property(column, Map_Column, m => m.HovaTen);
            column = tableNhanSu.Columns.Add("SoSoBHXH", typeof(string));
            column.Caption = "Sổ BHXH";
            DataTableProcess.Map_Property(column, Map_Column, m => m.SoSoBHXH);
            column = tableNhanSu.Columns.Add("TuNgay", typeof(string));
            column.Caption = "Từ ngày";
            column = tableNhanSu.Columns.Add("DenNgay", typeof(string));
            column.Caption = "Đến ngày";
            column = tableNhanSu.Columns.Add("SoTien", typeof(string));
            column.Caption = "Số tiền";
            column = tableNhanSu.Columns.Add("TrongKy", typeof(string));
            column.Caption = "Trong kỳ";
            column = tableNhanSu.Columns.Add("LuyKe", typeof(string));
            column.Caption = "Luỹ kế";
            // STT carries the C70Enum kind. Numbering, locking, totals and saving all depend on
            // it.
            tableNhanSu.Columns.Add("STT", typeof(int));
            column = tableNhanSu.Columns.Add("IsEdit", typeof(bool));
            column.DefaultValue = false;

            return tableNhanSu;
        }

        /// <summary>
        /// Updates the master record for IdRef, or creates one if none exists. ID &lt;= 0 decides
        /// which service call runs.
        /// </summary>
        protected override bool SaveMaster() {
            try {
                hs_C70B_HD_PC_959_ms _m = _hsC70BHdPCMsSrv.Get(IdRef.ToString(CultureInfo.InvariantCulture)) ??
                                          new hs_C70B_HD_PC_959_ms();
                _m.IdRef = int.Parse(IdRef);
                _m.Dot = txtDot.Text.Trim();
                _m.Thang = txtThang.Text;
                _m.Quy = txtQuy.Text;
                _m.Nam = txtNam.Text;
                _m.SoHieuTK = txtSoHieuTK.Text.Trim();
                _m.MoTai = txtMoTai.Text.Trim();
                if (_m.ID <= 0) _hsC70BHdPCMsSrv.CreateNew(_m);
                else _hsC70BHdPCMsSrv.Update(_m);
            } catch (Exception ex) {
                ex.ShowException();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Collects only entry rows that have a staff code, so header, total and blank entry rows
        /// are never stored. Rows with ID &lt;= 0 are always sent as new, while existing rows are
        /// sent only when IsEdit is set. Both go in one AddUpdateDelete call together with the
        /// queued IdDelete list.
        /// </summary>
        protected override bool SaveDetail() {
            try {
                List<hs_C70B_HD_PC_959_dt> lst = new List<hs_C70B_HD_PC_959_dt>();
                List<hs_C70B_HD_PC_959_dt> lstModified = new List<hs_C70B_HD_PC_959_dt>();
                _tableNhanSu = (DataTable) ugDanhSach.DataSource;
                foreach (DataRow row in _tableNhanSu.Rows) {
                    // A row is skipped when it is not an entry kind or its MaNS is empty.
                    if (!CheckEnumC70.IsColumnEdit(row) ||
                        string.IsNullOrEmpty(row["MaNS"].ToString())) {
                        continue;
                    }

                    // IdRef is set from the open period, not from the row, so copied rows are
                    // stored under this period.
                    var mp = new PropertyDefault<hs_C70B_HD_PC_959_dt>();
                    mp.Add(c => c.IdRef, int.Parse(IdRef));
                    hs_C70B_HD_PC_959_dt tmp = DataTableProcess.CreateEntity(row, mp, null, "CDonNghi", "IsEdit");

                    // An existing row that was not edited falls through both branches and is left
                    // out.
                    if (tmp.ID > 0 && (bool) row["IsEdit"]) lstModified.Add(tmp);
                    else if (tmp.ID <= 0) lst.Add(tmp);
                }
                lst.AddRange(lstModified);
                _hsC70BHdPc959DtSrv.AddUpdateDelete(lst, IdDelete);
            } catch (Exception ex) {
                ex.ShowException();
            }
            return true;
        }

        /// <summary>
        /// Deletes the master record and all detail rows of the period and clears the two editable
        /// boxes. Returns false if any step throws.
        /// </summary>
        protected override bool Delete() {
            bool flag = true;
            try {
                _hsC70BHdPCMsSrv.DeleteAll(int.Parse(IdRef));
                txtSoHieuTK.Text = "";
                txtMoTai.Text = "";
                _hsC70BHdPc959DtSrv.DeleteAll(int.Parse(IdRef));
            } catch (Exception ex) {
                ex.ShowException();
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Numbers entry rows under the CDonNghi text of the nearest header above them. For
        /// example, a header showing "A" gives its entries "A1", "A2", and the count restarts at
        /// each header. Non-entry rows are locked and styled bold on PowderBlue.
        /// </summary>
        protected override void Stt() {
            try {
                int count = ugDanhSach.Rows.Count;
                if (count <= 0)
                    return;
                int j = 0;
                var stt = "";
                // Assumes rows are in template order: every header must come before its entries,
                // or entries take the previous group's prefix.
                foreach (UltraGridRow row in ugDanhSach.Rows) {
                    var strStt = row.Cells["CDonNghi"].Value.ToString();
                    if (CheckEnumC70.IsColumnEdit(row)) {
                        try {
                            var cell = row.Cells["CDonNghi"];
                            // With no header yet seen (stt empty) the label is just the counter.
                            cell.Value = string.IsNullOrEmpty(stt)
                                ? string.Format("{0}", (j = j + 1).ToString())
                                : string.Format("{0}{1}", stt, (j = j + 1).ToString());
                        } catch (Exception ex) {
                            ex.ShowException();
                        }
                    } else {
                        // A non-entry row resets the counter and becomes the prefix for the rows
                        // that follow it.
                        j = 0;
                        stt = strStt;
                        foreach (var cell in row.Cells) {
                            cell.Activation = Activation.Disabled;
                            cell.Appearance.FontData.Bold = DefaultableBoolean.True;
                            cell.Appearance.BackColor = System.Drawing.Color.PowderBlue;
                        }
                    }
                }
                // Clears the selection so the styling of locked rows is not hidden.
                ugDanhSach.Selected.Rows.Clear();
            } catch (Exception ex) {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Adds an entry row below the active one through InsertUltraGridRow. Errors are shown to
        /// the user, not rethrown.
        /// </summary>
        protected override bool InsertRow() {
            try {
                InsertUltraGridRow();
                return true;
            } catch (Exception ex) {
                ex.ShowException();
                return true;
            }
        }

        /// <summary>
        /// Keyboard route to the same row insertion.
        /// </summary>
        public override bool KeyInsert() {
            try {
                bool result = InsertRow();

                return result;
            } catch (Exception ex) {
                ex.ShowException();
                return true;
            }
        }

        /// <summary>
        /// Deletes the active or selected entry rows through DeleteUltraGridRow.
        /// </summary>
        protected override bool DeleteRow() {
            try {
                DeleteUltraGridRow(ugDanhSach);
                return true;
            } catch (Exception ex) {
                ex.ShowException();
                return true;
            }
        }

        /// <summary>
        /// Opens the copy dialog modally. Its Closed handler, frm_Closed, performs the copy.
        /// </summary>
        public void ShowDialogSaoChep(string loai, int idref, kykekhai kykekhai) {
            FrmCopyData frm = new FrmCopyData(loai, idref, kykekhai);
            frm.Closed += frm_Closed;
            frm.ShowDialog();
        }

        /// <summary>
        /// Rebuilds the grid from the template using the rows of period idrefSaoChep. Copied rows
        /// get ID 0 so they are inserted as new under this period. If khongXoa is set, the current
        /// rows of each entry kind are kept after the copied ones; if not, current saved rows of
        /// that kind are queued in IdDelete.
        /// </summary>
        private void SaoChep(int idrefSaoChep, bool khongXoa) {
            _tableNhanSu = GetTable();
            __lstC70BHdPc959Dts = _hsC70BHdPc959DtSrv.GetAll_hs_C70B_HD_PC_959_dt_ByIDRef(idrefSaoChep);
            if (__lstC70BHdPc959Dts != null) {

                DataTable tableOld = (DataTable)(ugDanhSach.DataSource);
                // The template order drives the rebuilt table, as in LoadDetail.
                var lstctMains = _hsC70BHdPc959DtSrv.GetAll_hs_C70B_HD_PC_959_dt_ByIDRef(-1);
                if (lstctMains != null && lstctMains.Count > 0) {
                    foreach (var itemCtDTMain in lstctMains) {
                        var dsTsEnum = (C70Enum) itemCtDTMain.STT;
                        // Header and total kinds skip to the else branch and are added directly
                        // from the template.
                        if (CheckEnumC70.IsColumnEdit(dsTsEnum)) {

                            // Only source rows with a name are copied. The row count check passes
                            // because the first template row, a header, is always added before any
                            // entry kind.
                            if (__lstC70BHdPc959Dts != null && __lstC70BHdPc959Dts.Count > 0 && __lstC70BHdPc959Dts.Where(c => c.STT == (int) dsTsEnum).ToList().Count > 0
                                && _tableNhanSu.Rows.Count >= 1) {
                                foreach (var item in
                                    __lstC70BHdPc959Dts.Where(c => c.STT == (int)dsTsEnum && !string.IsNullOrEmpty(c.HoTen)).ToList()) {
                                    DataRow row = _tableNhanSu.CreateRow(item);
                                    row["ID"] = 0;
                                    _tableNhanSu.Rows.Add(row);
                                }
                            }
                            // When keeping, the current rows of this kind are copied column by
                            // column, IDs included, so they stay linked to their stored records.
                            if (khongXoa && tableOld.AsEnumerable().Any(c => c.Field<C70Enum>("STT") == dsTsEnum)
                                && _tableNhanSu.Rows.Count >= 1) {
                                foreach (DataRow m in
                                    tableOld.AsEnumerable().Where(c => c.Field<C70Enum>("STT") == dsTsEnum)
                                        .CopyToDataTable().Rows) {
                                    DataRow row = _tableNhanSu.NewRow();
                                    foreach (DataColumn dataColumn in row.Table.Columns) {
                                        row[dataColumn.ColumnName] = m[dataColumn.ColumnName];
                                    }
                                    _tableNhanSu.Rows.Add(row);
                                }
                            }
                            else {
                                // Reached when not keeping or when the current grid has no rows of
                                // this kind. Saved rows of the kind are queued for deletion, and a
                                // blank template entry row is added, even if copied rows were
                                // added above.
                                foreach (DataRow m in
                                 tableOld.AsEnumerable().Where(c => c.Field<C70Enum>("STT") == dsTsEnum)
                                     .ToList()) {
                                    if ((int) m["ID"] > 0) IdDelete.Add((int) m["ID"]);
                                }
                                _tableNhanSu.Rows.Add(_tableNhanSu.CreateRow(itemCtDTMain));
                                }
                        } else {
                            // ID 0 for the same reason as in LoadDetail.
                            DataRow row = _tableNhanSu.CreateRow(itemCtDTMain);
                            row["ID"] = 0;
                            _tableNhanSu.Rows.Add(row);
                        }
                    }
                }
                // Rebinding fires the layout handler, which rebuilds the dropdown and totals. Stt
                // then renumbers the new row set.
                ugDanhSach.DataSource = _tableNhanSu;
                Stt();
            }
        }

        /// <summary>
        /// Deletes either the entry row under the active cell or, without an active cell on an
        /// entry row, every selected entry row. Header and total rows are filtered out. IDs above 0
        /// are queued in IdDelete so the next save removes the stored records.
        /// </summary>
        private void DeleteUltraGridRow(UltraGrid grid) {
            var rowIndex = 0;
            // The active cell wins over the selection, so only one row is deleted in that case.
            if (grid.ActiveCell != null && CheckEnumC70.IsColumnEdit(grid.Rows[grid.ActiveCell.Row.Index])) {
                var sID = grid.Rows[grid.ActiveCell.Row.Index].Cells["ID"].Value.ToString();
                var id = int.Parse(string.IsNullOrEmpty(sID) ? "0" : sID);
                if (id > 0) IdDelete.Add(id);
                rowIndex = grid.ActiveCell.Row.Index;
                grid.Rows[grid.ActiveCell.Row.Index].Delete(false);

            } else if (grid.Selected.Rows.Count > 0) {
                // The selection is replaced by only the entry rows in it, so DeleteSelectedRows
                // cannot remove locked rows.
                List<UltraGridRow> rows = new List<UltraGridRow>();
                foreach (UltraGridRow row in grid.Selected.Rows) {
                    var sID = row.Cells["ID"].Value.ToString();
                    var id = int.Parse(string.IsNullOrEmpty(sID) ? "0" : sID);
                    if (CheckEnumC70.IsColumnEdit(row)) {
                        if (id > 0) IdDelete.Add(id);
                        rows.Add(row);
                        rowIndex = row.Index;
                    }
                }
                grid.Selected.Rows.Clear();
                grid.Selected.Rows.AddRange(rows.ToArray());
                grid.DeleteSelectedRows(false);
            }
            // Afterwards the cursor moves to the MaNS cell of an entry row beside the deleted
            // position.
            if (rowIndex < grid.Rows.Count) {
                // The check rowIndex - 1 > 0 never moves focus to row 0. If both neighbours are
                // entry rows, the second block runs last and leaves focus on rowIndex + 1.
                if (rowIndex - 1 > 0 && CheckEnumC70.IsColumnEdit(grid.Rows[rowIndex - 1])) {
                    grid.ActiveCell = ugDanhSach.Rows[rowIndex - 1].Cells["MaNS"];
                    grid.Rows[rowIndex - 1].Cells["MaNS"].Activate();
                    grid.PerformAction(UltraGridAction.EnterEditMode);
                }
                if (rowIndex + 1 < grid.Rows.Count && CheckEnumC70.IsColumnEdit(grid.Rows[rowIndex + 1])) {
                    grid.ActiveCell = ugDanhSach.Rows[rowIndex + 1].Cells["MaNS"];
                    grid.Rows[rowIndex + 1].Cells["MaNS"].Activate();
                    grid.PerformAction(UltraGridAction.EnterEditMode);
                }
            }
        }

        /// <summary>
        /// Inserts a blank row of the same kind directly below the active entry row, then
        /// renumbers, rebuilds the dropdown and opens MaNS of the new row for editing. Nothing
        /// happens when the active row is a header or total row.
        /// </summary>
        private void InsertUltraGridRow() {
            if ((ugDanhSach.ActiveRow != null && CheckEnumC70.IsColumnEdit(ugDanhSach.ActiveRow)) ||
                (ugDanhSach.ActiveCell != null && CheckEnumC70.IsColumnEdit(ugDanhSach.ActiveCell.Row))) {
                // ActiveRow is preferred. The grid index is used as the table position, which
                // holds while grid rows follow table order.
                int index = ugDanhSach.ActiveRow != null
                    ? ugDanhSach.ActiveRow.Index
                    : ugDanhSach.ActiveCell != null
                        ? ugDanhSach.ActiveCell.Row.Index
                        : -1;
                if (index == -1) return;
                var rowActive = ugDanhSach.Rows[index];
                _tableNhanSu = (DataTable) ugDanhSach.DataSource;
                DataRow newRow = _tableNhanSu.NewRow();
                // Copying STT makes the new row an entry of the same group for numbering, totals
                // and saving.
                newRow["STT"] = rowActive.Cells["STT"].Value;
                _tableNhanSu.Rows.InsertAt(newRow, index + 1);
                ugDanhSach.DataSource = _tableNhanSu;
                ugDanhSach.UpdateData();
                ugDanhSach.Update();
                // Renumbering is needed because every later label in the group moves down by one.
                Stt();
                AddValueListNhanSu();
                ugDanhSach.ActiveCell = ugDanhSach.Rows[index + 1].Cells["MaNS"];
                ugDanhSach.Rows[index + 1].Cells["MaNS"].Activate();
                ugDanhSach.PerformAction(UltraGridAction.EnterEditMode);
            }
        }

        /// <summary>
        /// Loads the company's staff records into _lstNhanSus. A null result leaves the earlier
        /// list in place, and errors are shown rather than thrown.
        /// </summary>
        private void LocDuLieu()
        {
            try {
                kykekhai _kykekhai = _ikykekhaiService.Getbykey(int.Parse(IdRef));
                var lstHosonhansu = _nsHosonhansuSrv.Get_Alls(Frm.DangNhap.ThongTinCongTy.ID);

                if (lstHosonhansu != null) {
                    _lstNhanSus = lstHosonhansu.ToList();
                }
            }
            catch (Exception ex) {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Builds a value list that stores each staff Ma and displays Ten. A null list gives an
        /// empty value list.
        /// </summary>
        private ValueList CreateValueList(List<ns_hosonhansu> lstHosonhansus) {
            ValueList valueList = new ValueList();
            if (lstHosonhansus != null) {
                foreach (var hosonhansu in lstHosonhansus) {
                    valueList.ValueListItems.Add(hosonhansu.Ma, hosonhansu.Ten);
                }
            }
            return valueList;
        }

        /// <summary>
        /// Hands the embedded C12-TS.doc resource to FormatProcess.SaveAndRunFileEmbedded.
        /// </summary>
        public void FileMau() {
            FormatProcess.SaveAndRunFileEmbedded("C12-TS.doc", "C12-TS", "TS", null);
        }

        /// <summary>
        /// Flags a row as edited, which SaveDetail needs before it will resend an existing row.
        /// </summary>
        private void ugDanhSach_AfterCellUpdate(object sender, CellEventArgs e) {
            try {
                // CDonNghi is excluded because Stt and the delete handler rewrite it in code.
                // Without this, renumbering would flag every entry row as edited. Rows whose
                // IsEdit is null or already true are left alone.
                if (e.Cell != null && e.Cell.Column.Key != "CDonNghi" && !string.IsNullOrEmpty(e.Cell.Row.Cells["IsEdit"].Value.ToString())
                    && !(bool) e.Cell.Row.Cells["IsEdit"].Value)
                    e.Cell.Row.Cells["IsEdit"].Value = true;
            } catch (Exception ex) {
                ex.ShowException();
            }
        }
        /// <summary>
        /// Sums SoTien of entry rows into three group totals and a grand total, then writes them
        /// into the CongA, CongB, CongC and TongCong rows. A zero sum is written as DBNull so the
        /// cell shows blank.
        /// </summary>
        private void TinhCong(bool editGrid = true) {
            var cel = ugDanhSach.ActiveCell;
            // editGrid false forces a recalculation, which the layout handler uses. Otherwise the
            // sums are only recomputed when the active cell is in SoTien, since && binds before
            // ||.
            if (!editGrid || cel != null && cel.Column.Key == mapName.NameProperty(c => c.SoTien)) {
                double congA = 0;
                double congB = 0;
                double congC = 0;
                double tongCong = 0;
                // Example: an entry row of kind 111 with 100 and one of kind 131 with 50 give
                // congA = 150 and tongCong = 150, while congB and congC stay 0 and their rows go
                // blank. double.Parse uses the current culture, so a non-numeric amount throws.
                for (int i = 0; i < _tableNhanSu.Rows.Count; i++) {
                    if (CheckEnumC70.IsColumnEdit(_tableNhanSu.Rows[i])) {
                        var dsTsEnum = (C70Enum) _tableNhanSu.Rows[i]["STT"];
                        switch (dsTsEnum) {
                            case C70Enum.HTenOmElbevo:
                            case C70Enum.HTenBanThamOmDaiNgay:
                            case C70Enum.HTenConOm:
                                congA += !string.IsNullOrEmpty(_tableNhanSu.Rows[i][mapName.NameProperty(c => c.SoTien)].ToString())
                                    ? double.Parse(_tableNhanSu.Rows[i][mapName.NameProperty(c => c.SoTien)].ToString())
                                    : 0;
                                break;
                            case C70Enum.HTenKhamThai:
                            case C70Enum.HTenSayThai:
                            case C70Enum.HTSinhCon:
                            case C70Enum.HTMangThaiHo:
                            case C70Enum.HTNhoMangThaiHo:
                            case C70Enum.HTVoSinhCon:
                            case C70Enum.HTHuongTroCap:
                            case C70Enum.HTenBienPhapTranhThai:
                                congB += !string.IsNullOrEmpty(_tableNhanSu.Rows[i][mapName.NameProperty(c => c.SoTien)].ToString())
                                    ? double.Parse(_tableNhanSu.Rows[i][mapName.NameProperty(c => c.SoTien)].ToString())
                                    : 0;
                                break;
                            default:
                                // The remaining entry kinds are 311, 321 and 331, which make up
                                // group C.
                                congC += !string.IsNullOrEmpty(_tableNhanSu.Rows[i][mapName.NameProperty(c => c.SoTien)].ToString())
                                    ? double.Parse(_tableNhanSu.Rows[i][mapName.NameProperty(c => c.SoTien)].ToString())
                                    : 0;
                                break;
                        }

                        tongCong += !string.IsNullOrEmpty(_tableNhanSu.Rows[i][mapName.NameProperty(c => c.SoTien)].ToString())
                            ? double.Parse(_tableNhanSu.Rows[i][mapName.NameProperty(c => c.SoTien)].ToString())
                            : 0;
                    }
                }
                // Total rows are found by comparing the boxed STT against the int value of each
                // total kind.
                foreach (DataRow row in _tableNhanSu.Rows) {
                    if(row["STT"].Equals((int) C70Enum.CongA)) row[mapName.NameProperty(c => c.SoTien)] = congA == 0 ? DBNull.Value : (object) congA;
                    if (row["STT"].Equals((int)C70Enum.CongB)) row[mapName.NameProperty(c => c.SoTien)] = congB == 0 ? DBNull.Value : (object)congB;
                    if (row["STT"].Equals((int)C70Enum.CongC)) row[mapName.NameProperty(c => c.SoTien)] = congC == 0 ? DBNull.Value : (object)congC;
                    if (row["STT"].Equals((int)C70Enum.TongCong)) row[mapName.NameProperty(c => c.SoTien)] = tongCong == 0 ? DBNull.Value : (object)tongCong;
                }
            }
        }

        /// <summary>
        /// Runs each time the grid is bound. It hides the helper columns, locks and styles
        /// CDonNghi, pins the leading columns, formats money columns, attaches the staff dropdown
        /// and refreshes the totals for the new table.
        /// </summary>
        private void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e) {
            try {
                var negotiationBand = e.Layout.Bands[0];
                // ID, STT and IsEdit only drive the logic and are never edited by hand.
                negotiationBand.Columns["ID"].Hidden = true;
                negotiationBand.Columns["STT"].Hidden = true;
                negotiationBand.Columns["IsEdit"].Hidden = true;
                negotiationBand.Columns["CDonNghi"].MinWidth = 50;
                negotiationBand.Columns["CDonNghi"].MaxWidth = 60;
                negotiationBand.Columns["CDonNghi"].Header.Fixed = true;
                negotiationBand.Columns["MaNS"].MinWidth = 430;
                negotiationBand.Columns["MaNS"].MaxWidth = 430;
                negotiationBand.Columns["MaNS"].Header.Fixed = true;
                negotiationBand.Columns[mapName.NameProperty(c => c.SoSoBHXH)].MaxLength = 10;

                // Labels in CDonNghi come only from Stt and the delete handler.
                negotiationBand.Columns["CDonNghi"].CellActivation = Activation.Disabled;
                negotiationBand.Columns["CDonNghi"].CellAppearance.FontData.Bold = DefaultableBoolean.True;
                negotiationBand.Columns["CDonNghi"].CellAppearance.BackColor = Color.LightCyan;
                negotiationBand.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
                negotiationBand.Override.HeaderAppearance.TextHAlign = HAlign.Center;

                negotiationBand.Columns[mapName.NameProperty(c => c.SoTien)].FormatTien();
                negotiationBand.Columns[mapName.NameProperty(c => c.TrongKy)].FormatTien();
                negotiationBand.Columns[mapName.NameProperty(c => c.LuyKe)].FormatTien();

                e.Layout.UseFixedHeaders = true;
                ugDanhSach.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
                negotiationBand.Override.FixedHeaderIndicator = FixedHeaderIndicator.Button;
                negotiationBand.Columns[mapName.NameProperty(c => c.SoSoBHXH)].Header.Fixed = true;
                negotiationBand.Columns[mapName.NameProperty(c => c.SoSoBHXH)].FormatSoDinhDanh();

                // Rebuilt here because each binding creates a new band layout, which loses the
                // previous value list.
                AddValueListNhanSu();

                ugDanhSach.DisplayLayout.Override.RowSelectorNumberStyle = RowSelectorNumberStyle.None;
                // Forced recalculation because no SoTien cell is active right after binding.
                TinhCong(false);
            } catch (Exception ex) {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Renumbers after rows are deleted, as Stt does, and ensures every entry group keeps at
        /// least one row. If a group header is no longer followed by an entry row, a blank entry
        /// row with STT = header + 1 is added below it. For example, deleting the last 111 row
        /// under header 110 adds a new 111 row.
        /// </summary>
        private void ugDanhSach_AfterRowsDeleted(object sender, EventArgs e) {
            try {
                int count = ugDanhSach.Rows.Count;
                if (count <= 0)
                    return;
                int j = 0;
                var stt = string.Empty;
                // The last row is left out, so that Rows[row.Index + 1] below always exists.
                for (int i = 0; i < ugDanhSach.Rows.Count - 1; i++) {
                    UltraGridRow row = ugDanhSach.Rows[i];
                    var strStt = row.Cells["CDonNghi"].Value.ToString();
                    if (CheckEnumC70.IsColumnEdit(row)) {
                        row.Cells["CDonNghi"].Value = string.Format("{0}{1}", stt, (j = j + 1));
                    } else {
                        j = 0;
                        stt = strStt;
                        foreach (var cell in row.Cells) {
                            cell.Activation = Activation.Disabled;
                            cell.Appearance.FontData.Bold = DefaultableBoolean.True;
                            cell.Appearance.BackColor = Color.Tan;
                        }
                        // Section headers (100, 200, 300) and total rows have no entry rows of
                        // their own, so they never get a blank row.
                        if (string.IsNullOrEmpty(row.Cells["STT"].Value.ToString()) ||
                            (C70Enum) row.Cells["STT"].Value == C70Enum.CDOmDau ||
                            (C70Enum) row.Cells["STT"].Value == C70Enum.CDThaiSan ||
                            (C70Enum) row.Cells["STT"].Value == C70Enum.DuongSucPhucHoiSK ||
                            (C70Enum) row.Cells["STT"].Value == C70Enum.CongA ||
                            (C70Enum) row.Cells["STT"].Value == C70Enum.CongB ||
                            (C70Enum) row.Cells["STT"].Value == C70Enum.CongC ||
                            (C70Enum) row.Cells["STT"].Value == C70Enum.TongCong) continue;
                        if (
                            CheckEnumC70.IsColumnEdit(ugDanhSach.Rows[row.Index + 1])) continue;
                        // Example: header STT 220 gets a new row with STT 221, labelled with the
                        // header prefix and the next counter, then moved to directly below the
                        // header.
                        var r = ugDanhSach.DisplayLayout.Bands[0].AddNew();
                        r.Cells["STT"].Value = (int) row.Cells["STT"].Value + 1;
                        r.Cells["CDonNghi"].Value = string.Format("{0}{1}", stt, (j = j + 1));
                        r.ParentCollection.Move(r, row.Index + 1);
                        // Skips the new row so it is not processed again as the loop continues.
                        i += 1;
                    }
                }
                ugDanhSach.Selected.Rows.Clear();
            } catch (Exception ex) {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Attaches a MaNS dropdown keyed and stored by Ma, with code and full-name columns, and
        /// typed text matches anywhere inside an entry. Both branches make the same call, and the
        /// else branch passes the list even when it is null or empty.
        /// </summary>
        private void AddValueListNhanSu() {
            var negotiationBand = ugDanhSach.DisplayLayout.Bands[0];
            if (_lstNhanSus != null && _lstNhanSus.Count > 0) {
                var dics = new Dictionary<string, ItemCombo>();
                dics.Add("Ma", new ItemCombo { Hidden = false, Caption = "Mã NV" });
                dics.Add("HovaTen", new ItemCombo { Hidden = false, Caption = "Họ tên NV" });

                var mh2 = CaseClass.CreateComboValueList(this, _lstNhanSus, "Ma", "Ma", dics);
                negotiationBand.Columns["MaNS"].ValueList = mh2;
                negotiationBand.Columns["MaNS"].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            } else {
                var dics = new Dictionary<string, ItemCombo>();
                dics.Add("Ma", new ItemCombo { Hidden = false, Caption = "Mã NV" });
                dics.Add("HovaTen", new ItemCombo { Hidden = false, Caption = "Họ tên NV" });

                var mh2 = CaseClass.CreateComboValueList(this, _lstNhanSus, "Ma", "Ma", dics);
                negotiationBand.Columns["MaNS"].ValueList = mh2;
                negotiationBand.Columns["MaNS"].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                negotiationBand.Columns["MaNS"].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            }
        }

        /// <summary>
        /// Copies only when the dialog reports that a copy was confirmed, passing the chosen source
        /// period and the keep flag on to SaoChep.
        /// </summary>
        private void frm_Closed(object sender,EventArgs e) {
            try {
                var frm = (FrmCopyData) sender;
                if (!string.IsNullOrEmpty(frm.IdrefSaoChep.ToString())
                    && !string.IsNullOrEmpty(frm.khongXoa.ToString()) && frm.isSaoChep)
                    SaoChep(frm.IdrefSaoChep, frm.khongXoa);
            } catch (Exception ex) {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Replaces grid data-error text: date columns get a hint to use day/month/year, and the
        /// generic type-mismatch message becomes a prompt to complete the row.
        /// </summary>
        private void ugDanhSach_Error(object sender, ErrorEventArgs e) {
            try {
                if(e.DataErrorInfo != null && e.DataErrorInfo.Cell.Column.Key == "TuNgay") { 
                    e.ErrorText = "Từ ngày phải là dạng ngày/tháng/năm (ví dụ:27/6/2015)!";
                }
                if (e.DataErrorInfo != null && e.DataErrorInfo.Cell.Column.Key == "DenNgay") {
                    e.ErrorText = "Đến ngày phải là dạng ngày/tháng/năm (ví dụ:27/6/2015)!";
                }
                // Compared with the exact English text of the grid message, so it only matches
                // while the grid reports errors in English.
                if (e.ErrorText == "A value is not of the correct data type") {
                    e.ErrorText = "Chưa cập nhật đủ thông tin !";
                }
            } catch (Exception ex) {
                ex.ShowException();
            }
        }

        private void ultraSoHieuTK_ValueChanged(object sender, EventArgs e) {

        }

        private void ultraLabel3_Click(object sender, EventArgs e) {

        }

        /// <summary>
        /// Applies side effects after a cell edit. A chosen staff code fills the row from that
        /// person's records, date values are cut to ten characters, and SoTien edits refresh the
        /// totals.
        /// </summary>
        private void ugDanhSach_AfterExitEditMode(object sender, EventArgs e) {
            try {
                if (ugDanhSach.ActiveCell == null) return;

                // The code is looked up in the cached staff list, so codes absent from it leave
                // the row unchanged apart from flagHoSoNS.
                if (ugDanhSach.ActiveCell.Column.Key == "MaNS") {
                    var ma = new { ma = ugDanhSach.ActiveCell.Value };
                    if (ma.ma != null && !string.IsNullOrEmpty(ma.ma.ToString())) {
                        if (_lstNhanSus != null) {
                            ns_hosonhansu hosonhansu = _lstNhanSus.FirstOrDefault(c => c.Ma == ma.ma.ToString());
                            if (hosonhansu != null) {
                                // The last salary record in the returned order is used. The row is
                                // filled from it first and then from the staff record.
                                var lstluong = _nsHosonhansu_LuongSrv.Get_ByIDNhanVien(hosonhansu.ID);
                                if (lstluong != null) _Luong = lstluong.ToList().LastOrDefault();
                                if (hosonhansu != null) {
                                    if (lstluong != null)
                                        ugDanhSach.Rows[ugDanhSach.ActiveCell.Row.Index].Fill_Data(_Luong, MapTableName);
                                    ugDanhSach.Rows[ugDanhSach.ActiveCell.Row.Index].Fill_Data(hosonhansu, MapTableName);
                                }
                            }
                            // Recorded against the grid row index, which changes as rows are
                            // inserted or deleted.
                            flagHoSoNS[ugDanhSach.ActiveCell.Row.Index] = ma.ma.ToString();
                        }
                    }
                }
                // Keeps the first ten characters, so "27/06/2015 00:00:00" becomes "27/06/2015".
                // The same rule applies to DenNgay below.
                if (ugDanhSach.ActiveCell.Column.Key.Equals("TuNgay") &&
                    !string.IsNullOrEmpty(ugDanhSach.ActiveCell.Value.ToString())) {
                    var tuNgay = ugDanhSach.ActiveCell.Value;

                    if (tuNgay != null && tuNgay.ToString().Length > 10) {
                        tuNgay = tuNgay.ToString().Substring(0, 10);
                        ugDanhSach.ActiveCell.Value = tuNgay;
                    }
                }

                if (ugDanhSach.ActiveCell.Column.Key.Equals("DenNgay") &&
                    !string.IsNullOrEmpty(ugDanhSach.ActiveCell.Value.ToString()))
                {
                    var tuNgay = ugDanhSach.ActiveCell.Value;

                    if (tuNgay != null && tuNgay.ToString().Length > 10)
                    {
                        tuNgay = tuNgay.ToString().Substring(0, 10);
                        ugDanhSach.ActiveCell.Value = tuNgay;
                    }
                }
                //Tổng cộng
                if (ugDanhSach.ActiveCell.Column.Key == mapName.NameProperty(c => c.SoTien)) {
                    // A null amount skips the recalculation and also ends the handler early.
                    if (ugDanhSach.Rows[ugDanhSach.ActiveRow.Index].Cells[ugDanhSach.ActiveCell.Column.Index].Value == null) return;
                    // Recalculates with editGrid true; this call only sums because the active cell
                    // is in SoTien.
                    TinhCong(true);
                }
                var colIndex = ugDanhSach.ActiveCell.Column.Index;
                var rowIndex = ugDanhSach.ActiveRow.Index;
                if (ugDanhSach.Rows[rowIndex].Cells[colIndex].Value == null) return;
            } catch (Exception ex) {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Disposes the designer container when there is one, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a top panel for the period boxes, which are read-only and filled by
        /// LoadMaster (the quarter box and some labels are hidden), and the two editable text
        /// boxes, with the grid filling the rest of the control.
        /// </summary>
        private void InitializeComponent() {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.panel2 = new Panel();
            this.ugDanhSach = new UltraGrid();
            this.panel1 = new Panel();
            this.txtMoTai = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.txtSoHieuTK = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtQuy = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.txtNam = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.labelNam = new Infragistics.Win.Misc.UltraLabel();
            this.txtThang = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.LabelThang = new Infragistics.Win.Misc.UltraLabel();
            this.txtDot = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.labelDot = new Infragistics.Win.Misc.UltraLabel();
            this.label2 = new Infragistics.Win.Misc.UltraLabel();
            this.label1 = new Infragistics.Win.Misc.UltraLabel();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMoTai)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoHieuTK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQuy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtThang)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDot)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.AllowDrop = true;
            this.panel2.AutoScroll = true;
            this.panel2.AutoSize = true;
            this.panel2.Controls.Add(this.ugDanhSach);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(0, 135);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(864, 373);
            this.panel2.TabIndex = 23;
            // 
            // ugDanhSach
            // 
            this.ugDanhSach.AllowDrop = true;
            this.ugDanhSach.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
            this.ugDanhSach.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            this.ugDanhSach.DisplayLayout.Override.WrapHeaderText = DefaultableBoolean.True;
            this.ugDanhSach.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            this.ugDanhSach.Dock = DockStyle.Fill;
            this.ugDanhSach.Font = new Font("", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ugDanhSach.Location = new Point(0, 0);
            this.ugDanhSach.Name = "ugDanhSach";
            this.ugDanhSach.Size = new Size(864, 373);
            this.ugDanhSach.TabIndex = 22;
            this.ugDanhSach.AfterExitEditMode += new EventHandler(this.ugDanhSach_AfterExitEditMode);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtMoTai);
            this.panel1.Controls.Add(this.ultraLabel3);
            this.panel1.Controls.Add(this.ultraLabel2);
            this.panel1.Controls.Add(this.txtSoHieuTK);
            this.panel1.Controls.Add(this.txtQuy);
            this.panel1.Controls.Add(this.ultraLabel1);
            this.panel1.Controls.Add(this.txtNam);
            this.panel1.Controls.Add(this.labelNam);
            this.panel1.Controls.Add(this.txtThang);
            this.panel1.Controls.Add(this.LabelThang);
            this.panel1.Controls.Add(this.txtDot);
            this.panel1.Controls.Add(this.labelDot);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(864, 135);
            this.panel1.TabIndex = 22;
            // 
            // txtMoTai
            // 
            this.txtMoTai.Anchor = AnchorStyles.None;
            this.txtMoTai.Font = new Font("", 10F);
            this.txtMoTai.Location = new Point(478, 97);
            this.txtMoTai.Name = "txtMoTai";
            this.txtMoTai.Size = new Size(231, 27);
            this.txtMoTai.TabIndex = 56;
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Anchor = AnchorStyles.None;
            this.ultraLabel3.Font = new Font("", 9.75F, FontStyle.Bold);
            this.ultraLabel3.Location = new Point(408, 101);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new Size(64, 23);
            this.ultraLabel3.TabIndex = 55;
            this.ultraLabel3.Text = "";
            this.ultraLabel3.Visible = false;
            this.ultraLabel3.Click += new EventHandler(this.ultraLabel3_Click);
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Anchor = AnchorStyles.None;
            this.ultraLabel2.Font = new Font("", 9.75F, FontStyle.Bold);
            this.ultraLabel2.Location = new Point(149, 103);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new Size(127, 23);
            this.ultraLabel2.TabIndex = 54;
            this.ultraLabel2.Text = "";
            this.ultraLabel2.Visible = false;
            // 
            // txtSoHieuTK
            // 
            this.txtSoHieuTK.Anchor = AnchorStyles.None;
            this.txtSoHieuTK.Font = new Font("", 10F);
            this.txtSoHieuTK.Location = new Point(282, 99);
            this.txtSoHieuTK.Name = "txtSoHieuTK";
            this.txtSoHieuTK.Size = new Size(105, 27);
            this.txtSoHieuTK.TabIndex = 53;
            this.txtSoHieuTK.ValueChanged += new EventHandler(this.ultraSoHieuTK_ValueChanged);
            // 
            // txtQuy
            // 
            this.txtQuy.AlwaysInEditMode = true;
            this.txtQuy.Anchor = AnchorStyles.Top;
            this.txtQuy.Font = new Font("", 9.75F, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
            this.txtQuy.Location = new Point(486, 56);
            this.txtQuy.Name = "txtQuy";
            this.txtQuy.ReadOnly = true;
            this.txtQuy.Size = new Size(66, 26);
            this.txtQuy.TabIndex = 52;
            this.txtQuy.Visible = false;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Anchor = AnchorStyles.Top;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Font = new Font("", 9.75F, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel1.Location = new Point(446, 63);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new Size(34, 19);
            this.ultraLabel1.TabIndex = 51;
            this.ultraLabel1.Text = "";
            this.ultraLabel1.Visible = false;
            // 
            // txtNam
            // 
            this.txtNam.Anchor = AnchorStyles.Top;
            this.txtNam.Font = new Font("", 9.75F, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
            this.txtNam.Location = new Point(488, 59);
            this.txtNam.Name = "txtNam";
            this.txtNam.ReadOnly = true;
            this.txtNam.Size = new Size(66, 26);
            this.txtNam.TabIndex = 50;
            // 
            // labelNam
            // 
            this.labelNam.Anchor = AnchorStyles.Top;
            this.labelNam.AutoSize = true;
            this.labelNam.Font = new Font("", 9.75F, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
            this.labelNam.Location = new Point(443, 63);
            this.labelNam.Name = "labelNam";
            this.labelNam.Size = new Size(39, 19);
            this.labelNam.TabIndex = 49;
            this.labelNam.Text = "";
            // 
            // txtThang
            // 
            this.txtThang.Anchor = AnchorStyles.Top;
            this.txtThang.Font = new Font("", 9.75F, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
            this.txtThang.Location = new Point(372, 59);
            this.txtThang.Name = "txtThang";
            this.txtThang.ReadOnly = true;
            this.txtThang.Size = new Size(56, 26);
            this.txtThang.TabIndex = 48;
            // 
            // LabelThang
            // 
            this.LabelThang.Anchor = AnchorStyles.Top;
            this.LabelThang.AutoSize = true;
            this.LabelThang.Font = new Font("", 9.75F, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
            this.LabelThang.Location = new Point(318, 63);
            this.LabelThang.Name = "LabelThang";
            this.LabelThang.Size = new Size(48, 19);
            this.LabelThang.TabIndex = 47;
            this.LabelThang.Text = "";
            // 
            // txtDot
            // 
            this.txtDot.Anchor = AnchorStyles.Top;
            this.txtDot.Font = new Font("", 9.75F, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
            this.txtDot.Location = new Point(244, 59);
            this.txtDot.Name = "txtDot";
            this.txtDot.ReadOnly = true;
            this.txtDot.Size = new Size(56, 26);
            this.txtDot.TabIndex = 46;
            // 
            // labelDot
            // 
            this.labelDot.Anchor = AnchorStyles.Top;
            this.labelDot.AutoSize = true;
            this.labelDot.Font = new Font("", 9.75F, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
            this.labelDot.Location = new Point(196, 63);
            this.labelDot.Name = "labelDot";
            this.labelDot.Size = new Size(32, 19);
            this.labelDot.TabIndex = 45;
            this.labelDot.Text = "";
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label2.AutoSize = true;
            this.label2.Font = new Font("", 10F, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(649, 3);
            this.label2.Name = "label2";
            this.label2.Size = new Size(170, 20);
            this.label2.TabIndex = 1;
            this.label2.Text = "";
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.None;
            appearance1.TextHAlignAsString = "Center";
            this.label1.Appearance = appearance1;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("", 14.5F, FontStyle.Bold);
            this.label1.Location = new Point(149, 21);
            this.label1.Name = "label1";
            this.label1.Size = new Size(587, 29);
            this.label1.TabIndex = 0;
            this.label1.Text = "";
            // 
            // C70B_HD_PC
            // 
            this.AutoScaleDimensions = new SizeF(7F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new Font("", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "C70B_HD_PC";
            this.Size = new Size(864, 508);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMoTai)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoHieuTK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQuy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtThang)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDot)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
