/*
 * Sets up a grid-based control that resolves its data services from the IoC container and binds
 * its grid to a data table. Field initializers build the working lists, dictionaries and the
 * province, district and commune value lists before the constructor body runs. The constructor
 * then creates the designer controls, resolves each service, subscribes to the grid's edit-exit
 * event, shows the data-loading button, binds the grid to the table from GetTable and resets the
 * row key counter.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.Utils;
using ValueList = Infragistics.Win.ValueList;

namespace vBHXH.FrmUserControl;

public partial class TK01_TS_959 : FunctionControlHasGrid
{
    private readonly Idm_tinhService _tinhSrv;

    private readonly Ihs_TK01TS_959_dtService _hstk01Service;

    private readonly Ins_hosonhansuService _nsHosonhansuSrv;

    private readonly Ins_hosonhansu_HDLDService _nsHosonhansu_HDLDSrv;

    private readonly Ins_hosonhansu_LuongService _nsHosonhansu_LuongSrv;

    private readonly Ins_hosonhansu_GiaDinhService _nsHosonhansu_GiaDinhSrv;

    private readonly IkykekhaiService _ikykekhaiService;

    private readonly FrmChiTietTK01_TS_PhuLuc _frmChiTiet;

    private readonly Ins_hopdongService _nsHopdongSrv;

    private readonly Ihs_TK01TS_poService _hsChitietSrv;

    private readonly Ihs_D02TS_959_dtService _hsD02TS959Srv;

    /// <summary>
    /// Created at field initialization, so the object exists before any change is reported.
    /// </summary>
    private DataChangeEventArgs tk01Change = new DataChangeEventArgs();

    public bool CoD02 = false;

    private List<ns_hosonhansu> _nhansu;

    private ns_hosonhansu ns;

    private ns_hosonhansu_HDLD _HDLD;

    private ns_hosonhansu_Luong _Luong;

    private hs_D02TS_959_dt _MapCCNS;

    /// <summary>
    /// Counter for row keys; it starts at zero and the constructor sets it to zero again after
    /// binding.
    /// </summary>
    private int _keyRow = 0;

    // Key of the grid column that links a row to its DK06 entry; it stays hidden.
    private const string MapDK06 = "MapDK06";

    private DataTable _dtTk01Ts = new DataTable();

    private List<hs_TK01TS_959_dt> _dshsTk01TsDT = new List<hs_TK01TS_959_dt>();

    private List<hs_D02TS_959_dt> _dshsD02TsDT = new List<hs_D02TS_959_dt>();

    private List<string> lstDeleteF11 = new List<string>();

    private List<string> lstDeleteAll = new List<string>();

    private List<string> lstDeleteNapDuLieu = new List<string>();

    /// <summary>
    /// Groups hs_TK01TS_po detail lists under an int key; it starts empty.
    /// </summary>
    private Dictionary<int, IList<hs_TK01TS_po>> _dictionaryhsChiTiet = new Dictionary<int, IList<hs_TK01TS_po>>();

    private List<string> _lsthsTk01Saved;

    private List<string> _lstTk01Delete;

    public string Loai { get; set; }

    public int Thang { get; set; }

    public int Nam { get; set; }

    private PropertyDefault<hs_TK01TS_959_dt> mapName = new PropertyDefault<hs_TK01TS_959_dt>();

    private Dictionary<int, string> flagHoSoNS = new Dictionary<int, string>();

    public event CustomHandler ChangeData = null;

    /// <summary>
    /// These three value lists are built once per instance while the fields initialize, before the
    /// constructor body runs.
    /// </summary>
    private IValueList _vlst_dmTinhAll = CaseClass.VlstTinhsAll();

    private IValueList _vlst_dmHuyenAll = CaseClass.Vlstdm_huyenAlls2();

    private IValueList _vlst_dmXaAll = CaseClass.Vlstdm_xaAlls2();

    private List<dm_tinh> dmTinh;

    private List<dm_huyen> dmHuyen;

    private List<dm_xa> dmXa;

    private List<dm_benhvien> dmBenhVien;

    public event CustomHandler ChangeDataRow;

    private List<hs_TK01TS_959_dt> listBackUp = new List<hs_TK01TS_959_dt>();

    private IContainer components;

    private Panel panel1;

    private UltraLabel label2;

    private UltraLabel label1;

    private Panel panel2;

    private UltraGrid uG_TK01_959;

    private Button btnLayDuLieu_HSNS;

    /// <summary>
    /// NoInlining keeps this constructor as its own frame rather than merging it into a caller.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public TK01_TS_959(bool isSupportHSNS = false)
    {
        // The grid and button used below are assigned by the designer code, so this call must come
        // before any line that touches them.
        InitializeComponent();
        _nsHosonhansuSrv = IoC.Resolve<Ins_hosonhansuService>();
        _nsHosonhansu_HDLDSrv = IoC.Resolve<Ins_hosonhansu_HDLDService>();
        _nsHosonhansu_LuongSrv = IoC.Resolve<Ins_hosonhansu_LuongService>();
        _nsHosonhansu_GiaDinhSrv = IoC.Resolve<Ins_hosonhansu_GiaDinhService>();
        _ikykekhaiService = IoC.Resolve<IkykekhaiService>();
        _nsHopdongSrv = IoC.Resolve<Ins_hopdongService>();
        _hstk01Service = IoC.Resolve<Ihs_TK01TS_959_dtService>();
        _hsChitietSrv = IoC.Resolve<Ihs_TK01TS_poService>();
        _hsD02TS959Srv = IoC.Resolve<Ihs_D02TS_959_dtService>();
        // Both lists are created here, so later code can add to them without null checks.
        _lsthsTk01Saved = new List<string>();
        _lstTk01Delete = new List<string>();
        // The handler runs each time a grid cell leaves edit mode.
        uG_TK01_959.AfterExitEditMode += uG_TK01_959_AfterExitEditMode;
        btnLayDuLieu_HSNS.Visible = true;
        // Binding happens after the handler is attached, so the grid shows GetTable's table from
        // the start.
        uG_TK01_959.DataSource = GetTable();
        _keyRow = 0;
    }
}
