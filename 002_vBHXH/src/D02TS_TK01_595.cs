/*
 * Loads, shows and checks a grid of hs_D02TS_595_dt detail rows together with header counts from a
 * hs_D02TS_595_ms master record. The constructor resolves the services, wires the grid events and
 * binds an empty table. LoadMaster fills the header editors from the master found by IdRef.
 * LoadDetail rebuilds the grid table from the rows stored under IdRef -1, replacing them with rows
 * saved for the current IdRef where they match. ValidateData runs BatLoiDongCotSai over the rows.
 * The two link handlers open bundled Excel files, and the txtToBia/txtToRoi handlers set edit
 * flags that LoadMaster later restores from the master.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using sdenum;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using vBHXH.Base;
using vBHXH.Properties;
using vBHXH.Utils;

namespace vBHXH
{
  public partial class D02TS_TK01_595 : FunctionControlHasGrid
  {
    private readonly Ihs_D02TS_595_dtService _hsD02Ts595DTSrv;
    private readonly Ihs_D02TS_595_msService _hsD02Ts595MsSrv;
    private readonly IdanhsachhosoService _dsHoSoSrv;
    private readonly Ins_chucvuService _chucvuSrv;
    private readonly Ins_hopdongService _dmHopDongSrv;
    /// <summary>
    /// Static, so every instance of this control shares the one grid table that LoadDetail clears
    /// and refills.
    /// </summary>
    public static System.Data.DataTable _tableNhanSu;
    /// <summary>
    /// Detail rows already saved for the current IdRef; LoadDetail uses them in place of stored
    /// rows with the same STT.
    /// </summary>
    private List<hs_D02TS_595_dt> _lstHsD02Ts595DTSaoChep = new List<hs_D02TS_595_dt>();
    private Dictionary<int, string> flagHoSoNS = new Dictionary<int, string>();

    private readonly Ins_phongbanService _nsPhongBanSrv;
    private ns_phongban _PhongBan;
    ns_hosonhansu_Luong _Luong;
    ns_hosonhansu ns;
    public List<ThanhVien_595> DanhSachTVAdd;
    private string key;
    private string key2;
    public List<ThanhVien_595> thanhvien = new List<ThanhVien_595>();
    private List<dm_huyen> dmHuyen;
    private List<dm_xa> dmXa;
    private List<dm_benhvien> dmBenhVien;
    private List<dm_phuongan> _lstPhuongAn;
    private List<ns_chucvu> _chucVus;
    private readonly Idm_phuonganService _ns_phuonganService;
    private readonly IkykekhaiService _iKykekhaiService;
    private PropertyDefault<hs_D02TS_595_dt> _mapName = new PropertyDefault<hs_D02TS_595_dt>();
    private PropertyDefault<ns_hosonhansu> _mapHSNS = new PropertyDefault<ns_hosonhansu>();
    private PropertyDefault<ns_hosonhansu_Luong> _mapHSNS_Luong = new PropertyDefault<ns_hosonhansu_Luong>();
    private bool dasua = false;
    private bool daSuaToBia = false;
    private bool daSuaToRoi = false;
    private bool check = true;
    public bool ThuTuc600;
    public IValueList _vlst_dmTinhAll = CaseClass.VlstTinhsAll();
    private List<int> listID = new List<int>();
    private bool isD02Tk01 = true;
    private System.ComponentModel.IContainer components = null;
    public UltraGrid ugDanhSach;
    private Panel panel2;
    private UltraLabel label14;
    private UltraLabel label1;
    private Panel panel3;
    private LinkLabel lnkFileMauTH;
    private LinkLabel lnkFileMauTachRoi;
    private UltraLabel ultraLabel1;
    private UltraNumericEditor txtsotheBHYT;
    private UltraNumericEditor txtToBia;
    private UltraLabel ultraLabel3;
    private UltraNumericEditor txtToRoi;
    private UltraLabel ultraLabel2;
    private UltraLabel txtDotKeKhai;
    private Panel panel1;
    private UltraButton btnXoa;
    private UltraButton btnNapDuLieu;
    private UltraButton btnSaoChep;
    private UltraButton ultraButton1;
    public string PhuongAn { get; set; }
    public event EventMS _event;

    public D02TS_TK01_595(D02TSLoai loai = D02TSLoai.D02ts_595)
    {
      
            InitializeComponent();
            _iKykekhaiService = nhibernateHlp.IoC.Resolve<IkykekhaiService>();
            _hsD02Ts595DTSrv = nhibernateHlp.IoC.Resolve<Ihs_D02TS_595_dtService>();
            _hsD02Ts595MsSrv = nhibernateHlp.IoC.Resolve<Ihs_D02TS_595_msService>();
            _chucvuSrv = nhibernateHlp.IoC.Resolve<Ins_chucvuService>();
            _nsPhongBanSrv = nhibernateHlp.IoC.Resolve<Ins_phongbanService>();
            _ns_phuonganService = nhibernateHlp.IoC.Resolve<Idm_phuonganService>();
            _nsHosonhansuSrv = nhibernateHlp.IoC.Resolve<Ins_hosonhansuService>();
            _nsgiadinhsrv = nhibernateHlp.IoC.Resolve<Ins_hosonhansu_GiaDinhService>();
            _thanhvienSrv = nhibernateHlp.IoC.Resolve<IThanhVien_595Service>();
            _nsHosonhansu_LuongSrv = nhibernateHlp.IoC.Resolve<Ins_hosonhansu_LuongService>();
            _ns_hdldService = nhibernateHlp.IoC.Resolve<Ins_hosonhansu_HDLDService>();
            _dsHoSoSrv = nhibernateHlp.IoC.Resolve<IdanhsachhosoService>();
            _dmHopDongSrv = nhibernateHlp.IoC.Resolve<Ins_hopdongService>();
            this.ugDanhSach.InitializeLayout += this.ugDanhSach_InitializeLayout;
            this.ugDanhSach.AfterExitEditMode += this.ugDanhSach_AfterExitEditMode;
            this.ugDanhSach.AfterRowsDeleted += new EventHandler(this.ugDanhSach_AfterRowsDeleted);
            this.ugDanhSach.AfterCellUpdate += new CellEventHandler(this.ugDanhSach_AfterCellUpdate);
            this.ugDanhSach.KeyDown += new KeyEventHandler(this.ugDanhSach_KeyDown);
            // Binding an empty table here lets LoadDetail clear and reuse it instead of building a
            // second table.
            this.ugDanhSach.DataSource = this.GetTable();
            listID = new List<int>();
        
    }
    #region them moi
    public bool CoDuLieuTK01()
    {
        // Compares the displayed cell text with "True", so the check depends on how the boolean
        // column renders as text rather than on the underlying value.
        return ugDanhSach.Rows.Any(x => x.Cells[_mapName.NameProperty(k => k.XuatTK01)].Text == "True");
    }

    public override bool ValidateData()
    {
      // Commits any pending cell edit to the DataTable before the rows are read.
      this.ugDanhSach.UpdateData();
      // With no hidden rows the rows are not checked at all and validation passes.
      if (this.ugDanhSach.Rows.Where<UltraGridRow>(row => row.Hidden).Count<UltraGridRow>() == 0)
        return true;
      DataTable dataSource = (DataTable) this.ugDanhSach.DataSource;
      bool flag = false;
      try
      {
        if (dataSource.Rows.Count > 0)
        {
          foreach (DataRow row in ((DataTable) this.ugDanhSach.DataSource).Rows)
          {
            // The result is true only if BatLoiDongCotSai returned false for at least one row; an
            // empty table also returns true.
            if (!this.BatLoiDongCotSai(row))
              flag = true;
          }
        }
        else
          return true;
        return flag;
      }
      catch (Exception ex)
      {
        FormatProcess.ShowException(ex, false, "");
        // Any exception is shown to the user and counted as a failed validation.
        return false;
      }
    }

    #endregion

    protected override void LoadMaster()
    {
      try
      {
        // Falls back to a blank master when none exists for IdRef, so the editors below show
        // converted default values.
        hs_D02TS_595_ms hsD02Ts595Ms = _hsD02Ts595MsSrv.Get(IdRef.ToString(CultureInfo.InvariantCulture)) ??
                                      new hs_D02TS_595_ms();
        this.txtDotKeKhai.Text = "Kê khai bổ sung năm " + Nam + " tháng " + Thang + " đợt " + Dot;
        this.txtsotheBHYT.Value = ConvertProcess.ToInt(hsD02Ts595Ms.SoTheBHYT);
        this.txtToBia.Value = ConvertProcess.ToInt(hsD02Ts595Ms.SoToBiaSoBHXH);
        this.txtToRoi.Value = ConvertProcess.ToInt(hsD02Ts595Ms.SoToRoiSoBHXH);
        // The flags are assigned after the editor values, so whatever a ValueChanged handler set
        // while the values loaded is replaced by the stored flags.
        this.daSuaToBia = ConvertProcess.ToBool(hsD02Ts595Ms.DaSuaToBia);
        this.daSuaToRoi = ConvertProcess.ToBool(hsD02Ts595Ms.DaSuaToRoi);
      }
      catch (Exception ex)
      {
        FormatProcess.ShowException(ex, false, "");
      }
    }

    protected override void LoadDetail()
    {
      try
      {
             // Member lists are reset on each load so additions and deletions from an earlier load
             // are not carried over.
             DanhSachTVAdd = new List<ThanhVien_595>();
            DanhSachTVDelete = new List<int>();
            GetDataNhanSu();
        LoadChucVu();
        // Builds listkey from the MaSoBHXH values of both services, merged, de-duplicated and
        // stripped of null or empty entries.
        var lstKey1 = _nsHosonhansuSrv.GetListMaSoBHXH(); // Lấy danh sách từ Ins_hosonhansu
        lstKey1.AddRange(_hsD02Ts595DTSrv.GetListMaSoBHXH()); // Thêm danh sách từ hs_D02TS_595_dtSrv
        listkey = lstKey1.Distinct().ToList(); // Loại bỏ các phần tử trùng lặp
            listkey.RemoveAll(string.IsNullOrEmpty);
        GetDataPhuongAn();
        _lstHsD02Ts595DTSaoChep = _hsD02Ts595DTSrv.GetAll_ByIDRef(int.Parse(IdRef));
        if (ugDanhSach.DataSource!=null)
        {
          // Reuses the bound table, which the constructor always sets, and clears its rows before
          // refilling.
          _tableNhanSu = ugDanhSach.DataSource as DataTable;
          _tableNhanSu.Clear();
        }
        else
        {
          _tableNhanSu = this.GetTable();
        }
            // Rows stored under IdRef -1 set the row order; each is matched by STT against the
            // saved rows.
            List<hs_D02TS_595_dt> hsD02Ts595Dts = this._hsD02Ts595DTSrv.GetAll_ByIDRef(-1);
        if (hsD02Ts595Dts != null && hsD02Ts595Dts.Count > 0)
        {
          foreach (hs_D02TS_595_dt t in hsD02Ts595Dts)
          {
                  // If any saved row has this STT, only saved rows that also share its KyKeKhaiID
                  // are added; when none match on both, no row is added for this STT.
                  if (this._lstHsD02Ts595DTSaoChep != null && this._lstHsD02Ts595DTSaoChep.Count > 0 && _lstHsD02Ts595DTSaoChep.Where(x => x.STT == t.STT).ToList().Count > 0)
                    {
                        foreach (var item in _lstHsD02Ts595DTSaoChep.Where(x => x.STT == t.STT && x.KyKeKhaiID == t.KyKeKhaiID).ToList())
                        {
                            // "Old" is excluded from the mapping and set to false afterwards.
                            var row = _tableNhanSu.CreateRow<hs_D02TS_595_dt>(item, new string[] { "Old" });
                            row["Old"] = false;
                            _tableNhanSu.Rows.Add(row);
                        }
                    }
                    else
                    {
                        // With no saved row for this STT, the stored row is copied. Example: a
                        // stored row with STT 3 and no saved STT 3 becomes a new row with Id 0, so
                        // it is treated as not yet saved.
                        var row = _tableNhanSu.CreateRow<hs_D02TS_595_dt>(t, new string[] { "Old" });
                        row["Old"] = false;
                        // Rows that CheckEnumD02TS595.IsColumnEdit accepts start with XuatTK01
                        // ticked.
                        if (CheckEnumD02TS595.IsColumnEdit(row)) row[_mapName.NameProperty(k => k.XuatTK01)] = true;
                        row["Id"] = 0;
                        _tableNhanSu.Rows.Add(row);
                    }
          }
        }
        // Combos and grid layout are set up only after the table is bound, since they act on the
        // grid's band.
        this.ugDanhSach.DataSource = _tableNhanSu;
        this.InitCombobox();
        this.CustomGrid();
        listThanhVien = _thanhvienSrv.GetListByIdRef(int.Parse(IdRef));
        // Marks the freshly loaded state as saved and clears the IDs collected since the last
        // load.
        issaved = true;
        listID.Clear();
        CaseClass.CreateComboHSNS(this.ugDanhSach.DisplayLayout.Bands[0], _lstNhanSu, _mapName.Name(k => k.HoTen));
      }
      catch (Exception ex)
      {
        FormatProcess.ShowException(ex, false, "");
      }
    }

    #region ToBia, ToRoi
    private void lnkFileMauTachRoi_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      this.lnkFileMauTachRoi.LinkVisited = true;
      // The resource is copied to a file path first so it can be opened as an ordinary Excel file.
      string path = AddFileInfor.CopyFileMau(Resources.BHXH_TachRoi, "NoNe");
      if (FormatProcess.ConfirmMsg(string.Format(sdenum.EnumHelper.GetDescription((Enum) NoticeEnum.NHAN_SU_ConfirmOpenFile), "File BHXH_Tách Rời.xlsx")))
        FormatProcess.OpenExcel(path);
      // The copied file is deleted whether or not the user chose to open it.
      FormatProcess.DeleteFile(path);
    }

    private void lnkFileMauTH_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      this.lnkFileMauTH.LinkVisited = true;
      string path = AddFileInfor.CopyFileMau(Resources.BHXH_Tổng_Hợp, "NoNe");
      if (FormatProcess.ConfirmMsg(string.Format(sdenum.EnumHelper.GetDescription((Enum) NoticeEnum.NHAN_SU_ConfirmOpenFile), "File mẫu BHXH_Tổng hợp.xlsx")))
        FormatProcess.OpenExcel(path);
      FormatProcess.DeleteFile(path);
    }

    private void txtToBia_ValueChanged(object sender, EventArgs e)
    {
      // Any change to the value, including one made while loading, marks the count as edited until
      // LoadMaster resets the flag.
      this.daSuaToBia = true;
    }

    private void txtToRoi_ValueChanged(object sender, EventArgs e)
    {
      this.daSuaToRoi = true;
    }
    #endregion
  }
}
