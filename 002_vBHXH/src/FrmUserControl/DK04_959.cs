/*
 * A data-entry control with a grid, built on FunctionControlHasGrid. The constructor resolves its
 * services through IoC, binds the grid to the table from GetTable and loads the plan list. It then
 * fixes the support rate at 30, sets two province flags from the company's city id, and works out
 * a base salary from the company's unit salary level. LocDuLieu reads the declaration period for
 * IdRef and the company's staff records into _nhansu. LoadData reloads the master part first and
 * the detail part second.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using vBHXH.Base;
using vBHXH.FrmUserControl;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using Infragistics.Win.UltraWinGrid;
using vBHXH.Utils;
using nhibernateHlp;
using static vBHXH.Frm.DangNhap;
using System.Collections;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win;
using static vBHXH.D02TS_959_Moi;
namespace vBHXH.FrmUserControl
{
    public partial class DK04_959 : FunctionControlHasGrid
    {
        private DataTable _tableNhanSu = new DataTable();
        private readonly Ihs_TK03TS_959_dtService _hstk03Service;
        private readonly Ihs_DK04_959_dtService _hsdk04Service;
        private readonly Ins_hosonhansuService _nsHosonhansuSrv;
        private readonly IkykekhaiService _ikykekhaiService;
        private readonly Ihs_DK04_959_msService _hsDk04MsService;
        private readonly Idm_phuongan_BHXHTNService _ns_phuonganService;
        private List<ns_hosonhansu> _nhansu;
        private List<dm_phuongan_BHXHTN> _lstPhuongAn;
        List<dm_huyen> dmHuyen;
        List<dm_xa> dmXa;
        List<dm_benhvien> dmBenhVien;
        private readonly Ins_phongbanService _nsPhongBanSrv;
        private ns_phongban _PhongBan;
        public int Dot { get; set; }
        public string Loai { get; set; }
        public int Thang { get; set; }
        public int Nam { get; set; }
        /// <summary>
        /// Base salary in whole units: the company's unit salary level with any decimal part
        /// dropped, or 1490000 when that level converts to empty text.
        /// </summary>
        private int luongcb;
        /// <summary>
        /// Both stay false unless the constructor matches the company's city id against "25" (hue)
        /// or "05" (quangtri).
        /// </summary>
        private Boolean hue, quangtri;
        /// <summary>
        /// Set once in the constructor from the rate editor, so it holds 30.
        /// </summary>
        private int tylekduochotro;
        PropertyDefault<hs_TK03TS_959_dt> mapName = new PropertyDefault<hs_TK03TS_959_dt>();
        PropertyDefault<hs_DK04_959_dt> _mapName = new PropertyDefault<hs_DK04_959_dt>();
        private DataChangeEventArgs DK04Change = new DataChangeEventArgs();
        private Dictionary<int, string> flagHoSoNS = new Dictionary<int, string>();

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
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtTyLeNSHoTro;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDoiTuongThamGia;
        private Infragistics.Win.Misc.UltraLabel label6;
        private Infragistics.Win.Misc.UltraLabel label4;
        private System.Windows.Forms.Button btnLayDuLieu_HSNS;
        private System.Windows.Forms.Button btnLinkHSNS;
        private System.Windows.Forms.TextBox txtMucLuongCB;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;

        public DK04_959()
        {
            InitializeComponent();
            _nsHosonhansuSrv = IoC.Resolve<Ins_hosonhansuService>();
            _ikykekhaiService = IoC.Resolve<IkykekhaiService>();
            _hstk03Service = IoC.Resolve<Ihs_TK03TS_959_dtService>();
            _hsdk04Service = IoC.Resolve<Ihs_DK04_959_dtService>();
            _hsDk04MsService = IoC.Resolve<Ihs_DK04_959_msService>();
            _nsPhongBanSrv = IoC.Resolve<Ins_phongbanService>();
            _ns_phuonganService = IoC.Resolve<Idm_phuongan_BHXHTNService>();

            // The edit handler is attached before the grid is bound to the table that GetTable
            // builds.
            uG_DK04_959.AfterCellUpdate +=uG_DK04_959_AfterCellUpdate;
            uG_DK04_959.DataSource = GetTable();
            GetDataPhuongAn();
            // Đảm bảo mức hưởng luôn = 30%
            String format = str_HeThong.fn_FormatSoNguyen("30");
            txtTyLeNSHoTro.FormatString = format;
            // The mask comes from the format text: every '#' and '0' becomes the digit placeholder
            // 'n', and periods are removed. For example, "#,##0" would give the mask "n,nnn".
            txtTyLeNSHoTro.InputMask = format.Replace('#', 'n').Replace('0', 'n').Replace(".", "");
            txtTyLeNSHoTro.Value = 30;
            // The value is read back as text and parsed, so this field matches what the editor
            // shows: 30.
            tylekduochotro = int.Parse(txtTyLeNSHoTro.Value.ToString());

            if (ThongTinCongTy.ThanhPhoId.Equals("25"))
            { 
                hue = true; 
            }
            if (ThongTinCongTy.ThanhPhoId.Equals("05"))
            { 
                quangtri = true; 
            }
            // The value is turned into text using the current culture, so the separator searched
            // for next is the one that ToString would have written.
            String Mucluong = ThongTinCongTy.MucLuongDonVi.ToString();
            if(!String.IsNullOrEmpty(Mucluong))
            {
                int viTriThapPhan = Mucluong.IndexOf(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, StringComparison.Ordinal);
                if(viTriThapPhan >= 0)
                {
                    // The decimal separator and everything after it are dropped, so
                    // "1490000.0000" becomes "1490000". Text without one is kept as is.
                    Mucluong = Mucluong.Substring(0, viTriThapPhan);
                }
            }
            else
            {
                Mucluong = "";
            }
            // int.Parse accepts only the digits left before the separator. Any other character,
            // such as a group separator, raises FormatException here in the constructor.
            luongcb = !String.IsNullOrEmpty(Mucluong) ? int.Parse(Mucluong) : 1490000;
            // The plain "{0}" format gives no digit grouping, so 1490000 is shown as "1490000
            // đồng".
            txtMucLuongCB.Text = String.Format("{0}", luongcb) + " đồng";
            
        }
        
        public void FileMau()
        {
            // This only passes the embedded template name and its two labels to FormatProcess. No
            // field or control on this class is read or changed.
            FormatProcess.SaveAndRunFileEmbedded("DulieuBHXH_959.xml", "ExcelBC_noi", "DK04_959", null);
        }

        private List<hs_DK04_959_dt> listBackUp = new List<hs_DK04_959_dt>();
        private void LocDuLieu()
        {
            try
            {
                // IdRef must hold an integer. If it does not, int.Parse throws and the catch below
                // reports the error, and the staff list is not reloaded.
                kykekhai objKyKeKhai = _ikykekhaiService.Getbykey(int.Parse(IdRef));
                IList<ns_hosonhansu> collectionNhanSu = _nsHosonhansuSrv.Get_Alls(ThongTinCongTy.ID);
                // When the service returns null, _nhansu keeps its earlier contents, which may
                // still be null.
                if (collectionNhanSu != null)
                    _nhansu = collectionNhanSu.ToList();
            }
            catch (Exception ex)
            {
                ex.ShowException(false);
            }
        }

        /// <summary>
        /// Load lại dữ liệu từ DB lên vì dữ liệu đã bị thay đổi ở chức năng khác
        /// </summary>
        protected override void LoadData()
        {
            try
            {
                // Both steps run in one try block. If LoadMaster throws, LoadDetail is skipped and
                // the exception goes to ShowException instead of reaching the caller.
                LoadMaster();
                LoadDetail();
            }
            catch (Exception ex)
            {
                ex.ShowException(false);
            }
        }

        public event CustomHandler ChangeData;
    }
}
