/*
 * A grid-based user control that registers a declaration form's entries. The constructor resolves
 * its services from IoC, hooks three grid events and binds the grid to GetTable(). It then turns
 * the logged-in company's unit salary into a whole-number base salary, shows it in txtMucLuongCB,
 * and builds the staff value list. LocDuLieu caches the company's staff records in _nhansu. The
 * LoadData override runs LoadMaster and then LoadDetail, and any exception is reported through
 * FormatProcess.ShowException.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Documents.Excel;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using nhibernateHlp;
using sdenum;
using vBHXH.Base;
using static vBHXH.Frm.DangNhap;
using vBHXH.Utils;
using Font = System.Drawing.Font;

namespace vBHXH.FrmUserControl
{
    public partial class DK04_HSSV12_959 : FunctionControlHasGrid
    {
        readonly IthongtincongtyService _thongtincongtySrv;
        readonly Idm_tinhService _tinhSrv;
        readonly Ihs_DK04_HSSV12_959_dtService _hsdk04HSSV12Service;
        readonly Ins_hosonhansuService _nsHosonhansuSrv;
        readonly IkykekhaiService _ikykekhaiService;
        readonly Ihs_DK04_HSSV12_959_msService _hsDk04HSSV12MsService;
        DataTable _tableNhanSu = new DataTable();
        /// <summary>
        /// Replaced only when LocDuLieu gets a non-null staff result; otherwise it keeps the
        /// previous list, which starts empty.
        /// </summary>
        List<ns_hosonhansu> _nhansu = new List<ns_hosonhansu>();
        private thongtincongty thongtin;
        public int Dot { get; set; }
        public string Loai { get; set; }
        public int Thang { get; set; }
        public int Nam { get; set; }
        /// <summary>
        /// The base salary in whole units, set once in the constructor from the company's unit
        /// salary, or 1390000 when that text is empty.
        /// </summary>
        int luongcb;
        int tylekduochotro;

        private PropertyDefault<hs_DK04_HSSV12_959_dt> _mapName = new PropertyDefault<hs_DK04_HSSV12_959_dt>();
        readonly Dictionary<int, string> flagHoSoNS = new Dictionary<int, string>();

        readonly Dictionary<string, ValueList> _dic_ListBenhVien_Cache = new Dictionary<string, ValueList>();
        private List<hs_DK04_HSSV12_959_dt> listBackUp = new List<hs_DK04_HSSV12_959_dt>();

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.Misc.UltraLabel label2;
        private Infragistics.Win.Misc.UltraLabel label1;
        private System.Windows.Forms.Panel panel2;
        private Infragistics.Win.UltraWinGrid.UltraGrid uG_DK04_959;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDot;
        private Infragistics.Win.Misc.UltraLabel label9;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtThang;
        private Infragistics.Win.Misc.UltraLabel label3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNam;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDoiTuongThamGia;
        private Infragistics.Win.Misc.UltraLabel label4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private System.Windows.Forms.TextBox txtMucLuongCB;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.Button btnlinkdata;

        public DK04_HSSV12_959()
        {
            InitializeComponent();
            _nsHosonhansuSrv = IoC.Resolve<Ins_hosonhansuService>();
            _ikykekhaiService = IoC.Resolve<IkykekhaiService>();
            _thongtincongtySrv = IoC.Resolve<IthongtincongtyService>();
            _hsdk04HSSV12Service = IoC.Resolve<Ihs_DK04_HSSV12_959_dtService>();
            _hsDk04HSSV12MsService = IoC.Resolve<Ihs_DK04_HSSV12_959_msService>();

            this.uG_DK04_959.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.uG_DK04_959_AfterCellUpdate);
            this.uG_DK04_959.CellListSelect += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.uG_DK04_959_CellListSelect);
            this.uG_DK04_959.Error += new Infragistics.Win.UltraWinGrid.ErrorEventHandler(this.uG_DK04_959_Error);
            this.uG_DK04_959.DataSource = GetTable();

            string tlcb = vBHXH.Frm.DangNhap.ThongTinCongTy.MucLuongDonVi.ToString();
            if (!string.IsNullOrEmpty(tlcb))
            {
                #region cắt 1000000.00
                // The separator is taken from the current culture and found with an ordinal
                // search. When none is present, the index is -1 and the text stays whole.
                int viTriThapPhan = tlcb.IndexOf(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, StringComparison.Ordinal);
                if (viTriThapPhan >= 0)
                {
                    // Drops the decimal separator and everything after it so int.Parse gets an
                    // integer string; "1000000.00" becomes "1000000".
                    tlcb = tlcb.Substring(0, viTriThapPhan);
                }
                #endregion
            }
            else
            {
                // Null or empty text becomes "" so the fallback below picks the default salary.
                tlcb = "";
            }
            // An empty string gives 1390000. int.Parse throws on text beyond Int32 range or text
            // with group separators, and nothing here catches it, so construction of the control
            // fails.
            luongcb = !string.IsNullOrEmpty(tlcb) ? int.Parse(tlcb) : 1390000;

            // The salary is shown without digit grouping, for example 1390000 displays as
            // "1390000đ".
            txtMucLuongCB.Text = string.Format("{0}đ", luongcb);
            AddValueListNhanSu();
        }

        /// <summary>
        /// dữ liệu lỗi ở cột bệnh viện
        /// </summary>
        private void uG_DK04_959_Error(object sender, Infragistics.Win.UltraWinGrid.ErrorEventArgs e)
        {

            try
            {
                // The column is matched by its index, so the hospital message depends on that
                // column staying at position 10. Errors in other columns keep the grid's own text.
                if (e.DataErrorInfo != null && e.DataErrorInfo.Cell.Column.Index == 10)
                {
                    e.ErrorText = "Bệnh viện bạn chọn hoặc nhập sai. Bạn phải chọn đúng với cấu trúc 4 số đầu tiên của thẻ bảo hiểm.";
                }
            }
            catch (Exception l)
            {
                // Failures while setting the message are shown to the user instead of being
                // rethrown from the grid event.
                FormatProcess.ShowException(l);
            }


        }

        public void FileMau()
        {
            FormatProcess.SaveAndRunFileEmbedded("", "", "", null);
        }

        private void LocDuLieu()
        {

            try
            {
                // Int32.Parse throws when IdRef is not numeric; the catch below shows that error,
                // and _nhansu is then left unchanged.
                kykekhai obj = _ikykekhaiService.Getbykey(Int32.Parse(IdRef));
                var ns = _nsHosonhansuSrv.Get_Alls(Frm.DangNhap.ThongTinCongTy.ID);
                // A null result leaves the previously loaded staff list in place.
                if (ns != null)
                    _nhansu = ns.ToList();
                if (obj != null)
                {
                    int loai = obj.Loai;
                }
            }
            catch (Exception l)
            {
                FormatProcess.ShowException(l);
            }

        }



        protected override void LoadData()
        {
            try
            {
                // The master record loads before the details. An exception in LoadMaster skips
                // LoadDetail, because both calls share one try block.
                LoadMaster();
                LoadDetail();
            }
            catch (Exception l)
            {
                FormatProcess.ShowException(l);
            }
        }
    }
}
