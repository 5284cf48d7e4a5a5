/*
 * Shows a grid of TK01_TS declaration rows, one per personnel record, and keeps a separate list of
 * detail items for each row. Those detail items are edited through a FrmChiTietTK01_TS_PhuLuc
 * form. The constructor resolves the services, binds the grid to GetTable and wires the grid and
 * detail-form events. LoadData fills four lookup combos, clears the pending child deletions and
 * calls LoadDetail. LocDuLieu loads the company's personnel into _nhansu, and Fill_All_Data needs
 * that list: it writes each person into the table's trailing row and keeps _dictionaryhsChiTiet
 * keyed by _keyRow, so LocDuLieu must run before it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using vBHXH.Utils;
using vBHXH.Base;
using System.Data;
using nhibernateHlp;
using vBHXH.Frm;

namespace vBHXH.FrmUserControl
{
    public partial class TK01_TS : FunctionControlHasGrid
    {        
        private readonly nhibernateCor.IService.Ihs_TK01TS_dtService _hsTk01TsDTSrv;
        private readonly nhibernateCor.IService.Idanhmuc_quocgiaService _danhmucQuocgiaSrv;
        private readonly nhibernateCor.IService.Ins_dantocService _nsDantocSrv;
        private readonly nhibernateCor.IService.Ins_chucvuService _nsChucvuSrv;
        private readonly nhibernateCor.IService.Ins_hopdongService _nsHopdongSrv;
        /// <summary>
        /// Service for the per-row detail items that _dictionaryhsChiTiet holds in memory.
        /// </summary>
        private readonly nhibernateCor.IService.Ihs_TK01TS_poService _hsChitietSrv;
        private readonly nhibernateCor.IService.IkykekhaiService _ikykekhaiService;
        private readonly FrmChiTietTK01_TS_PhuLuc _frmChiTiet;
        /// <summary>
        /// Maps a row key (the value written to KEY_ID) to that row's detail items; Fill_All_Data
        /// adds an empty list for each new key.
        /// </summary>
        private Dictionary<int, IList<nhibernateCor.Domain.hs_TK01TS_po>> _dictionaryhsChiTiet;
        /// <summary>
        /// Ids of child records queued for deletion; LoadData empties it on every reload.
        /// </summary>
        private readonly List<int> _idDeleteChild;

        /// <summary>
        /// Row key counter used as the next dictionary key; Fill_All_Data resets it to 0 when
        /// filling.
        /// </summary>
        private int _keyRow;
        // The grid's saved-record id column and its local row key column.
        private const string KEY_DIC = "ID", COL_KEY = "autoid";
        private readonly Infragistics.Win.UltraWinGrid.UltraCombo _ucQuocTich = new Infragistics.Win.UltraWinGrid.UltraCombo();
        private readonly Infragistics.Win.UltraWinGrid.UltraCombo _ucDanToc = new Infragistics.Win.UltraWinGrid.UltraCombo();
        private readonly Infragistics.Win.UltraWinGrid.UltraCombo _ucChucVu = new Infragistics.Win.UltraWinGrid.UltraCombo();
        private readonly Infragistics.Win.UltraWinGrid.UltraCombo _ucHopDong = new Infragistics.Win.UltraWinGrid.UltraCombo();
        private readonly nhibernateCor.IService.Ins_hosonhansuService _nsHosonhansuSrv;
        private readonly nhibernateCor.IService.Ins_hosonhansu_HDLDService _nsHosonhansu_HDLDSrv;
        private readonly nhibernateCor.IService.Ins_hosonhansu_LuongService _nsHosonhansu_LuongSrv;
        private readonly nhibernateCor.IService.Ins_hosonhansu_GiaDinhService _nsHosonhansu_GiaDinhSrv;
        /// <summary>
        /// Personnel of the current company, set by LocDuLieu and read by Fill_All_Data.
        /// </summary>
        private List<nhibernateCor.Domain.ns_hosonhansu> _nhansu;
        private nhibernateCor.Domain.ns_hosonhansu_HDLD _HDLD;
        private nhibernateCor.Domain.ns_hosonhansu_Luong _Luong;
        private nhibernateCor.Domain.ns_hosonhansu_GiaDinh _GiaDinh;
        /// <summary>
        /// Declaration rows already saved; Fill_All_Data skips any person whose Ma matches a MaHoSo
        /// here.
        /// </summary>
        private List<nhibernateCor.Domain.hs_TK01TS_dt> _dshsTk01TsDT = new List<nhibernateCor.Domain.hs_TK01TS_dt>();
        private Tk01Enum _tk01Enum;
        private DataTable _dtTk01Ts = new DataTable();
        private PropertyDefault<nhibernateCor.Domain.hs_TK01TS_dt> _mapName = new PropertyDefault<nhibernateCor.Domain.hs_TK01TS_dt>();
        Dictionary<int, string> flagHoSoNS = new Dictionary<int, string>();
        public event CustomHandler ChangeData;
        DataChangeEventArgs TK01 = new DataChangeEventArgs();
        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraLabel label11;
        private System.Windows.Forms.Panel panel2;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugDanhSach;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.Misc.UltraLabel label10;
        private System.Windows.Forms.LinkLabel lblinkxuatdulieu;
        public TK01_TS(int Loai = 0)
        {
            // Any exception during setup goes to FormatProcess.ShowException instead of reaching
            // the caller, so later readonly services stay null if an earlier step fails.
            try
            {
                InitializeComponent();
                _hsTk01TsDTSrv = IoC.Resolve<nhibernateCor.IService.Ihs_TK01TS_dtService>();
                _hsChitietSrv = IoC.Resolve<nhibernateCor.IService.Ihs_TK01TS_poService>();
                _danhmucQuocgiaSrv = IoC.Resolve<nhibernateCor.IService.Idanhmuc_quocgiaService>();
                _nsHosonhansuSrv = IoC.Resolve<nhibernateCor.IService.Ins_hosonhansuService>();
                _nsHosonhansu_HDLDSrv = IoC.Resolve<nhibernateCor.IService.Ins_hosonhansu_HDLDService>();
                _nsHosonhansu_LuongSrv = IoC.Resolve<nhibernateCor.IService.Ins_hosonhansu_LuongService>();
                _nsHosonhansu_GiaDinhSrv = IoC.Resolve<nhibernateCor.IService.Ins_hosonhansu_GiaDinhService>();
                _nsDantocSrv = IoC.Resolve<nhibernateCor.IService.Ins_dantocService>();
                _nsChucvuSrv = IoC.Resolve<nhibernateCor.IService.Ins_chucvuService>();
                _nsHopdongSrv = IoC.Resolve<nhibernateCor.IService.Ins_hopdongService>();
                _ikykekhaiService = IoC.Resolve<nhibernateCor.IService.IkykekhaiService>();
                _dictionaryhsChiTiet = new Dictionary<int, IList<nhibernateCor.Domain.hs_TK01TS_po>>();
                _idDeleteChild = new List<int>();
                _frmChiTiet = new FrmChiTietTK01_TS_PhuLuc();
                // Detail-form changes come back through frmChiTiet_ChageData.
                _frmChiTiet.ChangeData += frmChiTiet_ChageData;
                _keyRow = 0;
                // The grid is bound before its handlers are attached.
                ugDanhSach.DataSource = GetTable();
                ugDanhSach.Error += ugDanhSach_Error;
                ugDanhSach.InitializeRow += ugDanhSach_InitializeRow;
                ugDanhSach.AfterCellUpdate += ugDanhSach_AfterCellUpdate;
                ugDanhSach.CellListSelect += ugDanhSach_CellListSelect;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        #region Chức năng, mục đích: Lọc hồ sơ cần sử dụng
        private void LocDuLieu()
        {
            try
            {
                // int.Parse throws on a non-numeric IdRef; the catch below shows that error.
                nhibernateCor.Domain.kykekhai objKk = _ikykekhaiService.Getbykey(int.Parse(IdRef));
                var ns = _nsHosonhansuSrv.Get_Alls(vBHXH.Frm.DangNhap.ThongTinCongTy.ID);
                // A null result leaves the previous _nhansu unchanged.
                if (ns != null) _nhansu = ns.ToList();
                if (objKk != null)
                {
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        #endregion
        #region Chức năng, mục đích: làm việc với dữ liệu                
        protected void Fill_All_Data(bool fill = true)
        {
            if (fill)
            {
                _keyRow = 0;
                // With no saved rows, every person is written; otherwise only people missing from
                // the saved list are written.
                if (_dshsTk01TsDT == null || _dshsTk01TsDT.Count == 0)
                {
                    
                    foreach (var item in _nhansu)
                    {
                        // Writes into the table's last row, so the table must already hold at
                        // least one row; InsertRowDT is then called to move on.
                        _dtTk01Ts.Rows[_dtTk01Ts.Rows.Count - 1]["MA_NHAN_VIEN"] = item.Ma;
                        DataTableProcess.Fill_Data(_dtTk01Ts.Rows[_dtTk01Ts.Rows.Count - 1], item, MapTableName);
                        // The key is checked first, so a repeated _keyRow reuses the existing
                        // detail list instead of throwing on Add.
                        if (!_dictionaryhsChiTiet.ContainsKey(_keyRow)) _dictionaryhsChiTiet.Add(_keyRow, new List<nhibernateCor.Domain.hs_TK01TS_po>());
                        InsertRowDT();
                    }
                    // An empty dictionary gives a default pair whose Key is 0.
                    var firstKeyValuePairOfDictionary = _dictionaryhsChiTiet.FirstOrDefault();
                    var key = firstKeyValuePairOfDictionary.Key;
                    // Renumbers KEY_ID over every table row, counting up by one from the first
                    // key; for example, a first key of 0 and three rows give KEY_ID values 0, 1
                    // and 2.
                    foreach (DataRow row in _dtTk01Ts.Rows)
                    {
                        row["KEY_ID"] = key;
                        key++;
                    }
                }
                else
                {
                    // Keeps only people whose Ma is not any saved MaHoSo. The projection with
                    // check set to true and the filter on check keep every remaining person.
                    foreach (var ii in _nhansu.Where(item => !_dshsTk01TsDT.Select(k => k.MaHoSo).Contains(item.Ma)).Select(item => new{
                        item,check=true
                    }).Where(rb => rb.check).Select(rb => rb.item))
                    {
                        // In this branch the detail list is created before the row is filled, and
                        // KEY_ID is not renumbered afterwards.
                        if (!_dictionaryhsChiTiet.ContainsKey(_keyRow)) _dictionaryhsChiTiet.Add(_keyRow, new List<nhibernateCor.Domain.hs_TK01TS_po>());
                        _dtTk01Ts.Rows[_dtTk01Ts.Rows.Count - 1]["MA_NHAN_VIEN"] = ii.Ma;
                        DataTableProcess.Fill_Data(_dtTk01Ts.Rows[_dtTk01Ts.Rows.Count - 1], ii, MapTableName);
                        InsertRowDT();
                    }

                }
            }
        }
        #endregion
        #region Chức năng, mục đích: lấy dữ liệu từ backend
        public IList<nhibernateCor.Domain.hs_TK01TS_dt> GetList(int idRef)
        {
            // The numeric reference is passed to the service as a string.
            return _hsTk01TsDTSrv.GetList(idRef.ToString());
        }
        protected override void LoadData()
        {
            try
            {
                var dsquoctich = _danhmucQuocgiaSrv.GetAll();
                // Each lookup combo is built only when its list is non-null and non-empty, using
                // the "id" and "ten" columns; an empty lookup leaves its combo unchanged.
                if (dsquoctich != null && dsquoctich.Count > 0) CreateUltraCombo(_ucQuocTich, dsquoctich, "id", "ten");

                var dsDanToc = _nsDantocSrv.Get_All();
                if (dsDanToc != null && dsDanToc.Count > 0) CreateUltraCombo(_ucDanToc, dsDanToc, "id", "ten");

                var dsChucVu = _nsChucvuSrv.Get_All();
                if (dsChucVu != null && dsChucVu.Count > 0) CreateUltraCombo(_ucChucVu, dsChucVu, "id", "ten");

                var dsHopDong = _nsHopdongSrv.Get_All();
                if (dsHopDong != null && dsHopDong.Count > 0) CreateUltraCombo(_ucHopDong, dsHopDong, "id", "ten");
                // Pending child deletions are cleared before LoadDetail reloads the details, so
                // deletions queued before the reload are dropped.
                _idDeleteChild.Clear();
                LoadDetail();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        #endregion
    }
}
