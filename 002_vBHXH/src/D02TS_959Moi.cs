/*
 * Builds a grid editor for D02-TS detail rows. The constructor resolves the data services from IoC
 * and wires the grid events. LoadMaster fills the period boxes and the card number, and
 * LoadDetailD02 rebuilds the grid table. Before the rebuild, LoadDetailD02 deletes saved rows
 * whose 36-character CT02 key containing "DMT" matches no personnel record of the current company,
 * then reloads the rest and merges them into a template row set read with IdRef -1. ValidateData
 * then walks the bound table row by row through BatLoiDongCotSai.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using log4net;
using nhibernateCor.Domain;
using nhibernateHlp;
using nhibernateCor.IService;
using sdenum;
using vBHXH.Base;
using static vBHXH.Frm.DangNhap;
using vBHXH.Utils;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using NHibernate;
using D02TS959Enum = vBHXH.D02TS_959_Moi.D02TS959Enum;

namespace vBHXH
{
    public partial class D02TS_959Moi : FunctionControlHasGrid
    {
        public string PhuongAn { get; set; }
        /// <summary>
        /// Copied into txtDot by LoadMaster; LoadDetailD02 then queries saved rows by that text
        /// box, so the period must be set before loading.
        /// </summary>
        public int Dot { get; set; }
        public int Thang { get; set; }
        public int Nam { get; set; }
        public string D02_TraThe { get; set; }
        /// <summary>
        /// Picks the caption of linkLabel1 in LoadMaster; any value other than the three handled
        /// ones hides the label.
        /// </summary>
        public D02TS959Enum_ThuTuc thutuc { get; set; }
        private readonly Ihs_D02TS_959_dtService _hsD02Ts959DTSrv;
        private readonly Ihs_D02TS_959_msService _hsD02Ts959MsSrv;
        private List<ns_hosonhansu> _lstNhanSus;
        private readonly IkykekhaiService _ikykekhaiService;
        private List<ns_phongban> _lstPhongBan;
        private readonly Ins_hosonhansuService _nsHosonhansuSrv;
        private readonly Ins_hosonhansu_LuongService _nsHosonhansu_LuongSrv;
        private readonly Ins_phongbanService _PhongBanSrv;
        private ns_hosonhansu_Luong _Luong;
        private ns_phongban _Phongban;
        private List<ns_chucvu> lstChucVu;
        private readonly Ins_chucvuService _iNsChucvuService;
        private List<ns_hosonhansu> _lstNhanSuBenGiams;
        private List<ns_hosonhansu> _lstNhanSuBenTang;
        private readonly Ihs_BienBanTraTheBHYT_dtService _hsBienBanTraThe_dtService;
        /// <summary>
        /// Data source of ugDanhSach; LoadDetailD02 replaces it with a fresh GetTable() result on
        /// every load.
        /// </summary>
        private DataTable _tableNhanSu = new DataTable();
        private readonly Ins_hosonhansu_HDLDService _ns_hdldService;
        private Infragistics.Win.ValueList _vlst_dmTinhAll = CaseClass.VlstTinhsAll();
        List<dm_huyen> dmHuyen;
        List<dm_xa> dmXa;
        List<dm_benhvien> dmBenhVien;
        ns_hosonhansu ns;
        /// <summary>
        /// Saved detail rows for the current IdRef and period; LoadDetailD02 loads them, prunes
        /// them, reloads them and merges them into the grid table.
        /// </summary>
        List<hs_D02TS_959_dt> _lstHsD02Ts959DTSaoChep = new List<hs_D02TS_959_dt>();
        /// <summary>
        /// Detail type passed to the service queries and set once in the constructor. In the
        /// d02-ts-bsung module the saved rows are read as D02TSDungCuGia instead, while the
        /// template rows still use this value.
        /// </summary>
        private D02TSLoai _loai;
        private Dictionary<int, string> flagHoSoNS = new Dictionary<int, string>();

        bool ClickSave = true;

        private PropertyDefault<ns_hosonhansu> _mapHSNS = new PropertyDefault<ns_hosonhansu>();
        private PropertyDefault<ns_hosonhansu_Luong> _mapHSNS_Luong = new PropertyDefault<ns_hosonhansu_Luong>();

        public delegate void CustomHandler(object sender, DataChangeEventArgs data);

        public event CustomHandler ChangeData;
        public event CustomHandler ChangeDataRow;
        public event CustomHandler ChangeDataDelete;
        public List<trathebhyt> _trathe = new List<trathebhyt>();
        DataChangeEventArgs d02Change = new DataChangeEventArgs();
        /// <summary>
        /// Turns hs_D02TS_959_dt property expressions into column names, as for CT50 in
        /// LoadDetailD02.
        /// </summary>
        private PropertyDefault<hs_D02TS_959_dt> _mapName = new PropertyDefault<hs_D02TS_959_dt>();
        private List<ns_hosonhansu> _lstnhasu = new List<ns_hosonhansu>();

        private IContainer components = null;
        public UltraGrid ugDanhSach;
        private UltraLabel label14;
        private UltraLabel label1;
        private UltraTextEditor txtDot;
        private UltraLabel label4;
        private UltraTextEditor txtNam;
        private UltraLabel label3;
        private UltraTextEditor txtThang;
        private UltraLabel label2;
        private Panel panel3;
        public LinkLabel llbHuongDan;
        private UltraTextEditor txtsotheBHYT;
        private UltraLabel ultraLabel1;
        private Button btnLinkdata;
        private Button btnluuHSNS;
        private SplitContainer splitContainer;
        private Panel panel4;
        private Panel panel1;
        private Panel panel2;
        public LinkLabel linkLabel1;

        #region Fucntion

        #region CustomFunction

        /// <summary>
        /// InitializeComponent must run first because it creates ugDanhSach and llbHuongDan, which
        /// the later lines use. With no argument the control works on D02TSKCB_959_SUA rows.
        /// </summary>
        public D02TS_959Moi(D02TSLoai loai = D02TSLoai.D02TSKCB_959_SUA)
        {
            InitializeComponent();
            _hsD02Ts959DTSrv = IoC.Resolve<Ihs_D02TS_959_dtService>();
            _hsD02Ts959MsSrv = IoC.Resolve<Ihs_D02TS_959_msService>();
            _nsHosonhansuSrv = IoC.Resolve<Ins_hosonhansuService>();
            _ikykekhaiService = IoC.Resolve<IkykekhaiService>();
            _iNsChucvuService = IoC.Resolve<Ins_chucvuService>();
            _PhongBanSrv = IoC.Resolve<Ins_phongbanService>();
            _nsHosonhansu_LuongSrv = IoC.Resolve<Ins_hosonhansu_LuongService>();
            _hsBienBanTraThe_dtService = IoC.Resolve<Ihs_BienBanTraTheBHYT_dtService>();
            _ns_hdldService = IoC.Resolve<Ins_hosonhansu_HDLDService>();
            ugDanhSach.InitializeLayout += ugDanhSach_InitializeLayout;
            ugDanhSach.AfterExitEditMode += ugDanhSach_AfterExitEditMode;
            ugDanhSach.AfterRowsDeleted += ugDanhSach_AfterRowsDeleted;
            ugDanhSach.Error += ugDanhSach_Error;
            ugDanhSach.AfterCellUpdate += ugDanhSach_AfterCellUpdate;
            ugDanhSach.AfterRowUpdate += ugDanhSach_AfterRowUpdate;
            _loai = loai;
            ugDanhSach.KeyDown += ugDanhSach_KeyDown;
            ugDanhSach.AfterRowInsert += ugDanhSach_AfterRowInsert;
            llbHuongDan.Hide();
        }

        /// <summary>
        /// true collapses Panel1 of splitContainer so only the second panel shows; false shows it
        /// again.
        /// </summary>
        public void HideTitle(bool isHide)
        {
            splitContainer.Panel1Collapsed = isHide;
        }

        /// <summary>
        /// Kiểm tra dữ liệu lưới có lỗi sai ko
        /// </summary>
        public override bool ValidateData()
        {
            DataTable dt = (DataTable)ugDanhSach.DataSource;
            Stopwatch sw = new Stopwatch();
            bool isReturn = false;
            try
            {               
                sw.Start();

                // Every row of the table is checked. An empty table returns false without
                // checking anything.
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        // A false result from BatLoiDongCotSai marks the table as having an error.
                        // The loop does not stop, so every row is still checked, and the method
                        // returns true if any row failed.
                        if (!BatLoiDongCotSai(row, row.Table.Columns["CGioiTinh"]))
                            isReturn = true;
                    }
                }

                return isReturn;
            }
            catch (Exception ex)
            {
                // Any exception while checking is shown and reported as false, the same result as
                // no error found.
                FormatProcess.ShowException(ex, false);
                return false;
            }
            finally
            {
                sw.Stop();
                TimeSpan ts = sw.Elapsed;
                // Milliseconds / 10 gives hundredths, so 1 s and 234 ms shows as 1.23. The finally
                // block runs on both return paths.
                string elapsedTime = String.Format("Thời gian kiểm tra lỗi: {0}:{1}:{2}.{3}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10);
            }
        }

        protected override void LoadMaster()
        {
            try
            {
                // A missing master gives an empty record, so the card number box is cleared
                // instead of failing.
                hs_D02TS_959_ms master = _hsD02Ts959MsSrv.Get(IdRef.ToString(CultureInfo.InvariantCulture));
                if (master == null)
                    master = new hs_D02TS_959_ms();
                // The period boxes come from the Dot, Nam and Thang properties, not from the
                // master record.
                txtDot.Text = Dot.ToString();
                txtNam.Text = Nam.ToString();
                txtThang.Text = Thang.ToString();

                if (master.SoTheBHYT != null)
                    txtsotheBHYT.Text = master.SoTheBHYT.ToString();

                else
                    txtsotheBHYT.Text = "";
                switch (thutuc)
                {
                    case D02TS959Enum_ThuTuc.ThuTucBaoTang:
                        linkLabel1.Text = "Hoạt động tăng.";
                        break;
                    case D02TS959Enum_ThuTuc.ThuTucBaoGiam:
                        linkLabel1.Text = "Hoạt động giảm.";
                        break;
                    case D02TS959Enum_ThuTuc.ThayDoiDKDong:
                        linkLabel1.Text = "Hoạt động thay đổi.";
                        break;
                    default:
                        // Unhandled procedures hide the link instead of leaving an earlier caption
                        // in place.
                        linkLabel1.Visible = false;
                        break;
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }

        protected override void LoadDetailD02()
        {
            try
            {
                // ToLower makes the module name test case-insensitive. The supplementary module
                // reads saved rows as D02TSDungCuGia whatever _loai holds.
                if (_ModuleInfo.ModuleName.ToLower() == "d02-ts-bsung")
                    _lstHsD02Ts959DTSaoChep = _hsD02Ts959DTSrv.GetAll_hs_d02ts959dt_ByIDRef_ByDot(
                        int.Parse(IdRef), txtDot.Text, D02TSLoai.D02TSDungCuGia);
                else _lstHsD02Ts959DTSaoChep = _hsD02Ts959DTSrv.GetAll_hs_d02ts959dt_ByIDRef_ByDot(int.Parse(IdRef), txtDot.Text, _loai);

                //Xoa nhan su
                var hasExists = false;
                // A stateless session with its own transaction performs the deletions. An
                // exception rolls back and is rethrown to the outer handler, which shows it.
                using (var session = _hsD02Ts959DTSrv.SessonFactory.OpenStatelessSession())
                using (var tran = session.BeginTransaction())
                {
                    try
                    {
                        if (_lstHsD02Ts959DTSaoChep != null)
                        {
                            List<string> hosonhansuIds =
                                _nsHosonhansuSrv.GetListID(ThongTinCongTy.ID);
                            foreach (var hs_d02 in _lstHsD02Ts959DTSaoChep)
                            {
                                // Only keys that are non-empty, exactly 36 characters long and
                                // contain DMT are treated as personnel links; other rows are never
                                // deleted here.
                                if (string.IsNullOrEmpty(hs_d02.CT02)) continue;
                                if (!hs_d02.CT02.Contains("DMT")) continue;
                                if (hs_d02.CT02.Length != 36) continue;

                                // hasExists is reassigned only when the ID list has entries. If
                                // the list is null or empty it stays false, so every qualifying
                                // row is deleted.
                                if ((hosonhansuIds != null) && (hosonhansuIds.Count > 0))
                                {
                                    hasExists = hosonhansuIds.Contains(hs_d02.CT02);
                                }
                                if (!hasExists)
                                {
                                    _hsD02Ts959DTSrv.DeleteByMa(session, hs_d02.CT02);
                                }
                            }
                            // The commit sits inside the null check, so nothing is committed when
                            // no saved rows were loaded.
                            tran.Commit();

                            // Reloads the saved rows so the grid does not show the rows just
                            // deleted, using the same type choice as the first query.
                            _lstHsD02Ts959DTSaoChep = _hsD02Ts959DTSrv.GetAll_hs_d02ts959dt_ByIDRef_ByDot(
                                int.Parse(IdRef), txtDot.Text,
                                _ModuleInfo.ModuleName.ToLower() == "d02-ts-bsung" ? D02TSLoai.D02TSDungCuGia : _loai);
                        }
                    }
                    catch (Exception)
                    {
                        tran.Rollback();
                        throw;
                    }
                }

                _tableNhanSu = GetTable();
                // IdRef -1 returns the template rows for _loai, whose STT values decide which
                // entries appear and in what order.
                var rez = _hsD02Ts959DTSrv.GetAll_hs_d02ts959dt_ByIDRef(-1, _loai);
                if (rez != null && rez.Count > 0)
                {
                    foreach (var hs_d02TS959 in rez)
                    {
                        var dsTsEnum = (D02TS959Enum)hs_d02TS959.STT;
                        DataRow row;
                        // If any saved row has this STT, every such saved row replaces the
                        // template row. For example, three saved rows with STT 5 give three grid
                        // rows for STT 5, and the template row for 5 is dropped.
                        if ((_lstHsD02Ts959DTSaoChep != null) && (_lstHsD02Ts959DTSaoChep.Count > 0) &&
                            (_lstHsD02Ts959DTSaoChep.Where(n => n.STT != null && (int)n.STT == (int)dsTsEnum).ToList()
                                .Count > 0))
                        {
                            foreach (var rez_saoChep in _lstHsD02Ts959DTSaoChep.Where(n => n.STT != null && n.STT == (int)dsTsEnum).ToList())
                            {
                                row = DataTableProcess.CreateRow(_tableNhanSu, rez_saoChep, "CCheck");

                                //ktra 1
                                row["CCheck"] = false;
                                //ktra 2
                                if (row[_mapName.NameProperty(x => x.CT50)] is System.DBNull || row[_mapName.NameProperty(x => x.CT50)] == null ||
                                    string.IsNullOrEmpty(row[_mapName.NameProperty(x => x.CT50)].ToString()))
                                {
                                    // Fills an empty or DBNull CT50 with a new Guid.
                                    row[_mapName.NameProperty(x => x.CT50)] = Guid.NewGuid();
                                }

                                // lấy đợt  hồ sơ của nhân sự
                                if (_loai != D02TSLoai.D02TSDungCuGia && _loai != D02TSLoai.D02TSDungCuGia_Moi)
                                {
                                    // For types other than the two DungCuGia kinds, the period box
                                    // takes DotTrongThang from each saved row in turn, so the last
                                    // matching row decides the value shown.
                                    txtDot.Text = rez_saoChep.DotTrongThang;
                                }
                                _tableNhanSu.Rows.Add(row);
                            }
                        }
                        else
                        {
                            row = DataTableProcess.CreateRow(_tableNhanSu, hs_d02TS959, "CCheck");
                            row["CCheck"] = false;
                            // Template rows get SpId 0 and keep the template's other values.
                            row["SpId"] = 0;
                            _tableNhanSu.Rows.Add(row);
                        }
                    }
                }
                // Binding happens only after the whole table is built. loadlist then runs for each
                // grid row, followed by TinhCong(true), the ChangeDataRow event with d02Change,
                // and doimau.
                ugDanhSach.DataSource = _tableNhanSu;
                foreach (var row in ugDanhSach.Rows)
                {
                    loadlist(row);
                }
                TinhCong(true);

                ChangeDataRow(ugDanhSach, d02Change);
                doimau();
            }
            catch (Exception ex)
            {
                // Any failure, including a rethrown deletion error, is shown here rather than
                // passed to the caller.
                FormatProcess.ShowException(ex, false);
            }
        }

        #endregion CustomFunction

        #region SaveData
        #endregion SaveData
        #endregion Fucntion
    }

    #region Custom Class
    #endregion CUstomClass

}
