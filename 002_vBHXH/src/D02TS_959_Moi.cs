/*
 * A WinForms grid control that loads, shows and checks detail rows of a D02TS_959 record, with its
 * header fields kept in text boxes. The constructor resolves its services from IoC, wires the grid
 * events and binds an empty table, then loads the staff and plan lists. LoadDetailD02 first
 * deletes saved rows tied to staff codes that the company's ID list does not confirm. It then
 * rebuilds the bound table by laying the saved rows over a template row set, STT by STT.
 * ValidateData checks the bound rows on save, and LoadMaster fills the period and card-number
 * boxes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using sdenum;
using nhibernateCor.IService;
using nhibernateCor.Domain;
using nhibernateHlp;
using vBHXH.Utils;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using TextBox = System.Windows.Forms.TextBox;
using vBHXH.Base;

namespace vBHXH
{
    public partial class D02TS_959_Moi : Base.FunctionControlHasGrid
    {
        #region Họ Thông tin riêng
        private readonly Ihs_D02TS_959_dtService _hsD02Ts959DTSrv;
        private readonly Ihs_D02TS_959_msService _hsD02Ts959MsSrv;
        private readonly IkykekhaiService _ikykekhaiService;
        private readonly Ins_chucvuService _iNsChucvuService;
        private readonly Ins_hosonhansuService _nsHosonhansuSrv;
        private readonly Ihs_BienBanTraTheBHYT_dtService _hsBienBanTraThe_dtService;
        private readonly Ins_hosonhansu_LuongService _nsHosonhansu_LuongSrv;
        private readonly Ins_phongbanService _nsPhongBanSrv;
        private readonly Ins_hosonhansu_HDLDService _ns_hdldService;
        private readonly Ins_chucvuService _ns_chucvuService;
        private readonly Idm_phuonganService _ns_phuonganService;
        private List<ns_hosonhansu> _lstNhanSus;
        private List<dm_phuongan> _lstPhuongAn;
        private DataTable _tableNhanSu = new DataTable();
        /// <summary>
        /// Saved detail rows for the current IdRef and dot; LoadDetailD02 fills it, prunes it,
        /// reloads it and then merges it over the template rows.
        /// </summary>
        private List<hs_D02TS_959_dt> _lstHsD02Ts959DTSaoChep = new List<hs_D02TS_959_dt>();
        private Dictionary<int, string> flagHoSoNS = new Dictionary<int, string>();
        public List<trathebhyt> _trathe = new List<trathebhyt>();
        public string PhuongAn { get; set; }
        public int Dot { get; set; }
        public int Thang { get; set; }
        public int Nam { get; set; }
        public bool TrangThaiShowTK01 { get; set; }
        public String D02_TraThe { get; set; }
        #endregion
        IValueList _vlst_dmTinhAll, _vlst_dmHuyenAll, _vlst_dmXaAll, _vlst_dmBenhVienAll;
        List<dm_huyen> dmHuyen;
        List<dm_xa> dmXa;
        List<dm_benhvien> dmBenhVien;

        /// <summary>
        /// Raised at the end of LoadDetailD02, with the grid as sender and d02Change as arguments,
        /// so subscribers see the rows only after they are fully loaded.
        /// </summary>
        public event CustomHandler MapBBTT;
        private DataChangeEventArgs d02Change = new DataChangeEventArgs();
        /// <summary>
        /// Gives the column name of a detail property through a lambda, so the code does not
        /// hard-code "XuatTK01Bool".
        /// </summary>
        private PropertyDefault<hs_D02TS_959_dt> _mapName = new PropertyDefault<hs_D02TS_959_dt>();
        private PropertyDefault<ns_hosonhansu> _mapHSNS = new PropertyDefault<ns_hosonhansu>();
        private PropertyDefault<ns_hosonhansu_Luong> _mapHSNS_Luong = new PropertyDefault<ns_hosonhansu_Luong>();

        private System.ComponentModel.IContainer components = null;
        public UltraGrid ugDanhSach;
        private Panel panel2;
        private LinkLabel linkLabel1;
        private UltraLabel label14;
        private UltraLabel label1;
        private UltraTextEditor txtDot;
        private UltraLabel label4;
        private UltraTextEditor txtNam;
        private UltraLabel label3;
        private UltraTextEditor txtThang;
        private UltraLabel label2;
        private Panel panel3;
        private LinkLabel lnkFileMauTH;
        private LinkLabel lnkFileMauTachRoi;
        private UltraTextEditor txtsotheBHYT;
        private UltraLabel ultraLabel1;
        private Button btnLayDuLieu_HSNS;
        private Button btnLuuDuLieuHSNS;
        public LinkLabel llbHuongDan;

        #region Hàm khởi tạo và Load dữ liệu theo ngày
        D02TSLoai _loai;
        public D02TS_959_Moi(D02TSLoai loai = D02TSLoai.TN_HangThang)
        {
            InitializeComponent();

            _hsD02Ts959DTSrv = IoC.Resolve<Ihs_D02TS_959_dtService>();
            _hsD02Ts959MsSrv = IoC.Resolve<Ihs_D02TS_959_msService>();
            _nsHosonhansuSrv = IoC.Resolve<Ins_hosonhansuService>();
            _ikykekhaiService = IoC.Resolve<IkykekhaiService>();
            _iNsChucvuService = IoC.Resolve<Ins_chucvuService>();
            _nsHosonhansu_LuongSrv = IoC.Resolve<Ins_hosonhansu_LuongService>();
            _hsBienBanTraThe_dtService = IoC.Resolve<Ihs_BienBanTraTheBHYT_dtService>();
            _nsPhongBanSrv = IoC.Resolve<Ins_phongbanService>();
            _ns_hdldService = IoC.Resolve<Ins_hosonhansu_HDLDService>();
            _ns_chucvuService = IoC.Resolve<Ins_chucvuService>();
            _ns_phuonganService = IoC.Resolve<Idm_phuonganService>();

            // Four value lists built once per control by CaseClass, kept for use by the grid's
            // columns.
            _vlst_dmTinhAll = CaseClass.VlstTinhsAll();
            _vlst_dmHuyenAll = CaseClass.Vlstdm_huyenAlls2();
            _vlst_dmXaAll = CaseClass.Vlstdm_xaAlls2();
            _vlst_dmBenhVienAll = CaseClass.GetVlstdm_benhvienAlls2();

            // The handlers are attached before DataSource is set, so InitializeLayout already runs
            // for the first empty table bound in the constructor.
            ugDanhSach.InitializeLayout += ugDanhSach_InitializeLayout;
            ugDanhSach.AfterExitEditMode+=ugDanhSach_AfterExitEditMode;
            ugDanhSach.AfterRowsDeleted += ugDanhSach_AfterRowsDeleted;
        
            ugDanhSach.Error+=ugDanhSach_Error;
            ugDanhSach.AfterCellUpdate+=ugDanhSach_AfterCellUpdate;
            ugDanhSach.AfterRowUpdate+=ugDanhSach_AfterRowUpdate;
            linkLabel1.LinkClicked+=linkLabel1_LinkClicked;

            ugDanhSach.KeyDown+=ugDanhSach_KeyDown;
            ugDanhSach.AfterRowInsert+=ugDanhSach_AfterRowInsert;
            _loai = loai;
            ugDanhSach.DataSource = GetTable();
            GetDataNhanSu();
            GetDataPhuongAn();
          

        }

        /// <summary>
        /// Load thông tin chi tiết biên lai
        /// </summary>
        protected override void LoadDetailD02()
        {
            try
            {
                // Int32.Parse throws when IdRef is not numeric; the outer catch then shows the
                // error and the grid keeps its previous data.
                _lstHsD02Ts959DTSaoChep = _hsD02Ts959DTSrv.GetAll_hs_d02ts959dt_ByIDRef_ByDot(Int32.Parse(IdRef),txtDot.Text, D02TSLoai.TN_HangThang);
                var check = false;

                // The deletes run in a stateless session inside one transaction, so they are
                // committed together or rolled back together; the exception is rethrown to the
                // outer catch.
                using (var session = this._hsD02Ts959DTSrv.SessonFactory.OpenStatelessSession())
                {
                    using (var tx = session.BeginTransaction())
                    {
                        try
                        {
                            if (_lstHsD02Ts959DTSaoChep != null)
                            {
                                var list = this._nsHosonhansuSrv.GetListID(Frm.DangNhap.ThongTinCongTy.ID);
                                foreach (var item in _lstHsD02Ts959DTSaoChep)
                                {
                                    if (!string.IsNullOrEmpty(item.CT02))
                                    {
                                        // Only codes that contain "MS" and are exactly 36
                                        // characters long are checked against the company's staff
                                        // ID list.
                                        if (item.CT02.Contains("MS") && item.CT02.Length == 36)
                                        {
                                            // When the ID list is null or empty, check is never
                                            // set, so every qualifying row is deleted. Otherwise
                                            // check keeps the result of the latest lookup until
                                            // the next qualifying row replaces it.
                                            if (list!= null && list.Count > 0)
                                            {
                                                check = list.Contains(item.CT02);
                                            }
                                            if (!check)
                                            {
                                                this._hsD02Ts959DTSrv.DeleteByMa(session, item.CT02);
                                            }                                          
                                        }
                                    }
                                }
                                tx.Commit();
                                // Reloaded after the commit so the merge below sees only the rows
                                // that survived deletion.
                                _lstHsD02Ts959DTSaoChep = _hsD02Ts959DTSrv.GetAll_hs_d02ts959dt_ByIDRef_ByDot(Int32.Parse(IdRef), txtDot.Text, D02TSLoai.TN_HangThang);
                            }

                        }
                        catch (Exception ex)
                        {
                            tx.Rollback();
                            throw ex;
                        }
                    }
                }
                

                this._tableNhanSu = this.GetTable();
                // The rows stored under IdRef -1 for this control's type serve as a template, one
                // per STT; they set which STT values appear and in what order.
                var lstHsD02Ts959DT = _hsD02Ts959DTSrv.GetAll_hs_d02ts959dt_ByIDRef(-1, _loai);
                if (lstHsD02Ts959DT != null && lstHsD02Ts959DT.Count > 0)
                {
                    foreach (var dtData in lstHsD02Ts959DT)
                    {
                        var dsTsEnum = (D02TS959Enum)dtData.STT;
                        // A template STT that has saved rows is replaced by all of them. For
                        // example, template STT 3 with two saved rows at STT 3 gives two grid rows
                        // built from the saved data, and none from the template.
                        if (_lstHsD02Ts959DTSaoChep != null && _lstHsD02Ts959DTSaoChep.Count > 0 && _lstHsD02Ts959DTSaoChep.Where(wi => wi.STT == dtData.STT).ToList().Count > 0)
                        {
                            foreach (var Table in _lstHsD02Ts959DTSaoChep.Where(wi => wi.STT == dtData.STT).ToList())
                            {
                                DataRow dataRow = DataTableProcess.CreateRow(_tableNhanSu, Table, new[] { "icon" });
                            
                                dataRow["icon"] = false;
                                // Each copied saved row overwrites the dot box, so after the loop
                                // it shows the DotTrongThang of the last saved row added.
                                txtDot.Text = Table.DotTrongThang;
                                _tableNhanSu.Rows.Add(dataRow);
                            }
                         
                        }
                        else {
                            // With no saved match, the template row is used as a new row: MaNV is
                            // 0, and XuatTK01Bool starts ticked only when the template has no
                            // CT02.
                            DataRow dataRow = DataTableProcess.CreateRow(_tableNhanSu, dtData, new[] { "icon" });
                            if (string.IsNullOrEmpty(dtData.CT02))
                                dataRow[_mapName.NameProperty(x => x.XuatTK01Bool)] = true;
                            dataRow["icon"] = false;
                            dataRow["MaNV"] = 0;

                            _tableNhanSu.Rows.Add(dataRow);
                        }
                   
                    }
                }

                // The table is bound before the per-row loop because the grid's Rows exist only
                // after binding. Then come the tooltips, the per-row loadlist, the TinhCong(true)
                // step, the MapBBTT event and the colouring, in that order.
                ugDanhSach.DataSource = _tableNhanSu;
                SetToolTipForGrid();
                foreach (var ugdl in ugDanhSach.Rows)
                {
                    loadlist(ugdl);

                }
                TinhCong(true);
                // The handler is copied to a local first, so an unsubscribe between the null check
                // and the call cannot cause a null invocation.
                CustomHandler handler = this.MapBBTT;
                if (handler != null) handler(this.ugDanhSach, d02Change);
                doimau();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        #region Valid dữ liệu Lúc nhấn Lưu
        public override bool ValidateData()
        {
            DataTable dtTable = (DataTable)this.ugDanhSach.DataSource;
            bool check = false;
            try
            {
                // With fewer than 10 rows, check is set to true without checking any row. With 10
                // or more, it becomes true when BatLoiDongCotSai returns false for at least one
                // row. For example, 12 rows with one such row return true.
                if (dtTable.Rows.Count >= 10)
                {
                    foreach (DataRow row in ((DataTable)this.ugDanhSach.DataSource).Rows)
                    {
                        if (!BatLoiDongCotSai(row)) check = true;
                    }
                }
                else
                {
                    check = true;
                }

                // Convert.ToString turns DBNull into an empty string, so empty cells never match
                // "Đang làm việc". When no row matches, TrangThaiShowTK01 is cleared.
                if (!dtTable.AsEnumerable().ToList().Exists(x => Convert.ToString(x["HDHieuLucDen"]) == "Đang làm việc"))
                    TrangThaiShowTK01 = false;
                return check;
            }
            catch (Exception ex)
            {
                // Any exception during the check is shown to the user and counts as failed
                // validation.
                FormatProcess.ShowException(ex);
                return false;
            }

        }


        #endregion



        #endregion
        #region Thông tin group nhân viên
        private List<ns_hosonhansu> _lstnhasu = new List<ns_hosonhansu>();
        private List<ns_chucvu> lstChucVu;
        private ns_phongban _PhongBan;
        private ns_hosonhansu_Luong _Luong;
        private ns_hosonhansu ns;
        private bool CheckClickSave = true;
        private bool dasua = false;
        #endregion



        #region Load lại dữ liệu master
        protected override void LoadMaster()
        {
            try
            {
                // A missing master record is replaced by an empty one, so the card-number box
                // falls back to an empty string instead of failing.
                var msD02Ts959 = _hsD02Ts959MsSrv.Get(IdRef.ToString()) ?? new hs_D02TS_959_ms();
                // The period boxes come from the Dot, Nam and Thang properties set on the control,
                // not from the master record that was loaded.
                txtDot.Text = Dot.ToString();
                txtNam.Text = Nam.ToString();
                txtThang.Text = Thang.ToString();
                if (msD02Ts959.SoTheBHYT != null)
                    txtsotheBHYT.Text = msD02Ts959.SoTheBHYT;
                else
                    txtsotheBHYT.Text = "";
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }

        }
        #endregion
    }
}
