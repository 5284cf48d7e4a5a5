/*
 * Lets the user review TK02-TS detail rows for one declaration in an Infragistics grid, building
 * rows from the company's staff records. The constructor resolves its services from the IoC
 * container and wires the grid events. LocDuLieu loads the declaration named by IdRef and the
 * logged-in company's staff into _nhansu. Fill_All_Data then copies those staff into rows of
 * _dtTk02Ts, so it needs _nhansu loaded first. GetList reads saved detail rows for a reference id,
 * filtered by Loai.
 */
#pragma warning disable 1591
namespace vBHXH.FrmUserControl
{
    #region using
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;
    using Base;
    using Frm;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;
    using Utils;
    using nhibernateCor.Domain;
    using nhibernateCor.IService;
    using Infragistics.Win.Misc;
    using nhibernateCor.ServiceImp;
    #endregion
    /// <summary>
    /// TK02-TS
    /// </summary>
    public partial class TK02_TS : FunctionControlHasGrid
    {
        /// <summary>
        /// Reads saved detail rows; GetList passes it the reference id together with Loai.
        /// </summary>
        private readonly Ihs_TK02TS_dtService _hsTk02TsDtSrv;
        private readonly IkykekhaiService _ikykekhaiService;
        private readonly Ins_hosonhansuService _nsHosonhansuSrv;
        private readonly Ins_hosonhansu_GiaDinhService _nshosonhansu_GiaDinhSrv;
        /// <summary>
        /// Fill_All_Data picks its branch on whether this list is null or empty.
        /// </summary>
        private List<hs_TK02TS_dt> _danhsach = new List<hs_TK02TS_dt>();
        private List<ns_hosonhansu> _nhansu;
        private ns_hosonhansu_GiaDinh _GiaDinh;
        /// <summary>
        /// Passed as is to GetList, and converted through LayLoai when Fill_All_Data compares it
        /// with the Loai of saved entries.
        /// </summary>
        public hs_TK02TS_dtService.Loai Loai = hs_TK02TS_dtService.Loai.TK02_TS;
        /// <summary>
        /// The row being filled is always the last one; InsertRowDt appends a fresh one after each
        /// fill.
        /// </summary>
        private DataTable _dtTk02Ts = new DataTable();
        private List<hs_TK02TS_dt> _danhsachBackUp = new List<hs_TK02TS_dt>();
        private PropertyDefault<hs_TK02TS_dt> mapName = new PropertyDefault<hs_TK02TS_dt>();
        private Dictionary<int, string> flagHoSoNS = new Dictionary<int, string>();
        private IContainer components = null;
        private UltraLabel label11;
        private Panel panel2;
        private UltraGrid ugDanhSach;
        private Panel panel1;
        private UltraLabel label10;
        private LinkLabel lblinkxuatdulieu;
        #region Init
        public TK02_TS()
        {
            // Must run before the handlers are attached, since ugDanhSach is created there.
            InitializeComponent();
            _ikykekhaiService = nhibernateHlp.IoC.Resolve<IkykekhaiService>();
            _hsTk02TsDtSrv = nhibernateHlp.IoC.Resolve<Ihs_TK02TS_dtService>();
            _nsHosonhansuSrv = nhibernateHlp.IoC.Resolve<Ins_hosonhansuService>();
            _nshosonhansu_GiaDinhSrv = nhibernateHlp.IoC.Resolve<Ins_hosonhansu_GiaDinhService>();
            ugDanhSach.Error += ugDanhSach_Error;
            ugDanhSach.AfterCellUpdate += ugDanhSach_AfterCellUpdate;
            ugDanhSach.AfterRowInsert += ugDanhSach_AfterRowInsert;
        }

        /// <summary>
        /// Lọc dữ liệu
        /// </summary>
        private void LocDuLieu()
        {
            // Any failure, such as a non-numeric IdRef, is shown through FormatProcess and
            // swallowed, leaving _nhansu as it was.
            try
            {
                var tokhai = _ikykekhaiService.Getbykey(int.Parse(IdRef));
                // Scoped to the company ID of the current login session.
                var tempList = _nsHosonhansuSrv.Get_Alls(Frm.DangNhap.ThongTinCongTy.ID);
                // A null result keeps any earlier _nhansu list rather than clearing it.
                if (tempList != null)
                {
                    _nhansu = tempList.ToList();
                }
                if (tokhai != null)
                {
                    var getVal = tokhai.Loai;
                }
            }
            catch (Exception e)
            {
                FormatProcess.ShowException(e, false, "");
            }

        }



        #endregion

        #region Helper
        private void Fill_All_Data(bool fill = true)
        {
            // Passing false makes the call a no-op.
            if (!fill) return;
            // With no saved entries, every staff record gets a row.
            if (_danhsach == null || !(_danhsach.Count > 0))
            {
                foreach (var ns in _nhansu)
                {
                    // On an empty table one row is made first. Each pass writes into the last row
                    // and then appends another, so 3 staff on an empty table give 3 filled rows
                    // plus a trailing blank one, 4 in all.
                    if (_dtTk02Ts.Rows.Count - 1 < 0) InsertRowDt();
                    _dtTk02Ts.Rows[_dtTk02Ts.Rows.Count - 1]["Ma"] = ns.Ma;
                    // Ma is set directly, then the other columns are copied from the staff record
                    // using the MapTableName mapping.
                    DataTableProcess.Fill_Data(_dtTk02Ts.Rows[_dtTk02Ts.Rows.Count - 1], ns, MapTableName);
                    InsertRowDt();
                }
            }
            else
            {
                // This only picks employees whose Ma already appears in _danhsach but who have no
                // entry there with this Loai and an ID_Ref equal to IdRef. IdRef is parsed again for
                // every comparison, so a non-numeric IdRef throws here.
                foreach (var ns in _nhansu.Where(x => _danhsach.Exists(t => t.Ma == x.Ma)).Select(x => new { hoso = x, Insert = !_danhsach.Exists(t => t.Ma == x.Ma && t.Loai==hs_TK02TS_dtService.LayLoai(Loai) && t.ID_Ref== int.Parse(IdRef))}).Where(x=>x.Insert).Select(x=>x.hoso))
                {
                    // Same last-row pattern as the first branch, applied only to the filtered
                    // staff.
                    if (_dtTk02Ts.Rows.Count - 1 < 0) InsertRowDt();
                    _dtTk02Ts.Rows[_dtTk02Ts.Rows.Count - 1]["Ma"] = ns.Ma;
                    DataTableProcess.Fill_Data(_dtTk02Ts.Rows[_dtTk02Ts.Rows.Count - 1], ns, MapTableName);
                    InsertRowDt();
                }
            }
            
        }
        #endregion



        #region IsUserControl Method
        /// <summary>
        /// Lấy về danh sách
        /// </summary>
        /// <param name="idRef">id tham chiếu</param>
        /// <returns></returns>
        public IList<hs_TK02TS_dt> GetList(int idRef)
        {
            // The id is turned into a string because the service takes it in that form.
            return _hsTk02TsDtSrv.GetList(idRef.ToString(), Loai);
        }
        #endregion

    }
}
#pragma warning restore 1591
