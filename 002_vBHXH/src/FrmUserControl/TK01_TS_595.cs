/*
 * A Windows Forms control for the TK01-TS 595 declaration. It shows rows of hs_TK01TS_595_dt in
 * the ugDanhSach grid. The constructor gets its data services from the nhibernateHlp.IoC
 * container, attaches the grid's edit, layout and cell-change handlers, and shows or hides the
 * action buttons. loadlist rewrites one row's Ma_BV cell from that row's MaTinh_BV cell.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using vBHXH.Base;
using vBHXH.Utils;
using ValueList = Infragistics.Win.ValueList;

namespace vBHXH.FrmUserControl
{
    public partial class TK01_TS_595 : FunctionControlHasGrid
    {
        #region Dịch vụ
        private readonly Ihs_TK01TS_595_dtService _hstk01Service;
        private readonly Ins_hosonhansu_HDLDService _nsHosonhansu_HDLDSrv;
        private readonly IkykekhaiService _iKykekhaiService;
        #endregion
        #region List
        private List<ns_hosonhansu> _nhansu;
        private ns_hosonhansu ns;
        private ns_hosonhansu_HDLD _HDLD;
        private ns_hosonhansu_Luong _Luong;
        /// <summary>
        /// Static, so every instance of this control shares the same table.
        /// </summary>
        public static DataTable _tableNhanSu;
        private List<string> lstDeleteF11 = new List<string>();
        private List<string> lstDeleteAll = new List<string>();
        private List<string> lstDeleteNapDuLieu = new List<string>();
        /// <summary>
        /// Field initializers run before the constructor body, so this value list is built once for
        /// each new control instance.
        /// </summary>
        public ValueList _vlst_dmTinhAll = CaseClass.VlstTinhsAll();
        private List<int> listID = new List<int>();
        private List<dm_huyen> dmHuyen;
        private List<dm_xa> dmXa;
        private List<dm_benhvien> dmBenhVien;
        public List<ThanhVien_595> DanhSachTVAdd;
        #endregion
        IThanhVien_595Service thanhvienSrv;
        private string key;
        private bool check = true;
        public string Loai { get; set; }
        #region Event
        public event EventMS _event;
        #endregion
        #region Controls
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.Misc.UltraLabel label1;
        private System.Windows.Forms.Panel panel2;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugDanhSach;
        private Infragistics.Win.Misc.UltraLabel label2;
        private Infragistics.Win.Misc.UltraLabel txtDotKeKhai;
        private Infragistics.Win.Misc.UltraButton btnNapDuLieu;
        private Infragistics.Win.Misc.UltraButton btnXoa;
        private Infragistics.Win.Misc.UltraButton btnSaoChep;
        #endregion
        #region Khởi tạo
        /// <summary>
        /// When hsGiay is true, the delete, load-data and copy buttons are hidden; otherwise all
        /// three are shown.
        /// </summary>
        public TK01_TS_595(bool isSupportHSNS = false, bool hsGiay = false)
        {
            // This call must come first because it creates ugDanhSach and the buttons. The handler
            // subscriptions and visibility changes below would fail on null controls if it ran
            // later.
            InitializeComponent();
            _iKykekhaiService = nhibernateHlp.IoC.Resolve<IkykekhaiService>();
            thanhvienSrv = nhibernateHlp.IoC.Resolve<IThanhVien_595Service>();
            _nsHosonhansu_HDLDSrv = nhibernateHlp.IoC.Resolve<Ins_hosonhansu_HDLDService>();
            _hstk01Service = nhibernateHlp.IoC.Resolve<Ihs_TK01TS_595_dtService>();
            _nsHosonhansuSrv = nhibernateHlp.IoC.Resolve<Ins_hosonhansuService>();
            _ikykekhaiService = nhibernateHlp.IoC.Resolve<IkykekhaiService>();
            _nsgiadinhsrv = nhibernateHlp.IoC.Resolve<Ins_hosonhansu_GiaDinhService>();
            _thanhvienSrv = nhibernateHlp.IoC.Resolve<IThanhVien_595Service>();
            _nsHosonhansu_LuongSrv = nhibernateHlp.IoC.Resolve<Ins_hosonhansu_LuongService>();
            _ns_hdldService = nhibernateHlp.IoC.Resolve<Ins_hosonhansu_HDLDService>();
            // The handlers are attached after the services are resolved, so any grid event that
            // fires can already use them.
            ugDanhSach.AfterExitEditMode += uG_TK01_595_AfterExitEditMode;
            ugDanhSach.InitializeLayout += uG_TK01_595_InitializeLayout;
            ugDanhSach.CellChange += ugDanhSach_CellChange;
            if (hsGiay)
            {
                this.btnXoa.Visible = false;
                this.btnNapDuLieu.Visible = false;
                this.btnSaoChep.Visible = false;
            }
            else
            {
                this.btnXoa.Visible = true;
                this.btnNapDuLieu.Visible = true;
                this.btnSaoChep.Visible = true;
            }
        }
        /// <summary>
        /// This maps property expressions such as m =&gt; m.Ma_BV to grid column keys, so cell
        /// lookups follow the domain property names instead of hand-typed strings.
        /// </summary>
        PropertyDefault<hs_TK01TS_595_dt> _mapName = new PropertyDefault<hs_TK01TS_595_dt>();
        /// <summary>
        /// Fills in one grid row; the row must have Ma_BV and MaTinh_BV columns.
        /// </summary>
        public void loadlist(UltraGridRow rows)
        {
            // The cell value is read through ToString. A DBNull value therefore gives an empty
            // string, and the key != "" test then skips the row.
            var key = rows.Cells[_mapName.NameProperty(m => m.Ma_BV)].Value.ToString();
            // The rewrite happens only when the current hospital code contains "7985".
            if (rows.Cells[_mapName.NameProperty(m => m.Ma_BV)].Value.ToString().Contains("7985") && key!="")
            {
                // The new value wraps "7985" with the row's MaTinh_BV value on both sides. For
                // example, MaTinh_BV "01" gives "01798501". If MaTinh_BV is DBNull, Ma_BV is set
                // to DBNull instead.
                rows.Cells[_mapName.NameProperty(m => m.Ma_BV)].Value = rows.Cells[_mapName.NameProperty(m => m.MaTinh_BV)].Value != DBNull.Value ? (rows.Cells[_mapName.NameProperty(m => m.MaTinh_BV)].Value).ToString() + "7985" + (rows.Cells[_mapName.NameProperty(m => m.MaTinh_BV)].Value).ToString() : (object)DBNull.Value;
            }
        }

        #endregion            
    }
}
