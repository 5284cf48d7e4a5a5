/*
 * Builds the detailed staff-record form for one employee. The constructor resolves its data
 * services from the IoC container and strips Ctrl+Tab shortcuts from the tab control. It makes the
 * family buttons and grid copy the salary ones, then loads salary, contract and family rows by
 * employee code. It then fills the combo boxes, puts one sub-control per extra tab into its panel,
 * reorders the tab indexes and calls LoadForm. Province, district and commune lookups come from
 * shared CaseClass lists.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Microsoft.SqlServer.Server;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using vBHXH.Base;
using vBHXH.FrmUserControl;
using vBHXH.Properties;
using vBHXH.Utils;

namespace vBHXH.Frm
{
    public partial class QLNS_ChiTietHoSoNV : vBHXH.Base.FrmControl
    {
        /// <summary>
        /// Set from the constructor's idNhanVien and passed to every sub-tab control, while the row
        /// lists are fetched by MaNhanVien_QLLD instead.
        /// </summary>
        public int IDNhanVien { get; set; }
        public string MaPhongBan { get; set; }
        /// <summary>
        /// Holds the constructor's Manhanvien argument and is the key for the salary, contract and
        /// family queries, so it must be assigned before those calls run.
        /// </summary>
        public string MaNhanVien_QLLD { get; set; }
        private readonly Ins_hosonhansuService _Ins_hosonhansuSrv;
        private readonly Ins_hosonhansu_LuongService _Ins_hosonhansu_LuongSrv;
        private readonly Ins_hosonhansu_HDLDService _ns_hosonhansu_HDLDSrv;
        private readonly Ins_hosonhansu_GiaDinhService _ns_hosonhansu_GiaDinhSrv;
        private readonly Ins_phongbanService _Ins_phongbanService;
        private readonly Idm_thonService dm_thonService;

        private string AnhDaiDien = "";

        private readonly ns_hosonhansu _nsHosonhansu;
        private readonly Ins_hopdongService _nsHopdongService;
        private readonly Ins_chucvuService _ns_chucvuService;
        private readonly Ins_doituongService _ns_doituongService;
        /// <summary>
        /// These three lists start empty and are replaced in the constructor by the service results
        /// for the employee code.
        /// </summary>
        private List<ns_hosonhansu_Luong> _lstNsHosonhansuLuongs = new List<ns_hosonhansu_Luong>();
        private List<ns_hosonhansu_HDLD> _lstNsHosonhansuHdlds = new List<ns_hosonhansu_HDLD>();
        private List<ns_hosonhansu_GiaDinh> _lstnsHosonhansuGiaDinhs = new List<ns_hosonhansu_GiaDinh>();

        private readonly NS_HSNV_TrinhDo trinhdoTab;
        private readonly NS_HSNV_KTKL ktklTab;
        private readonly NS_HSNV_DanhGia danhgiaTab;
        private readonly NS_HSNV_KinhNghiem kinhnghiemTab;
        private readonly NS_HSNV_ThietBi thietbiTab;
        private readonly NS_HSNV_DaoTao daotaoTab;
        private ErrorProvider _errorProviderDate;

        private bool StatusValueChanged;
        /// <summary>
        /// These fields point at the same List objects held in CaseClass, so they share contents
        /// with every other user of those lists rather than holding copies.
        /// </summary>
        private System.Collections.Generic.List<nhibernateCor.Domain.dm_huyen> dmhuyen = CaseClass.Lstdm_huyens;
        private System.Collections.Generic.List<nhibernateCor.Domain.dm_tinh> dmtinh = CaseClass.LstTinhs;
        private System.Collections.Generic.List<nhibernateCor.Domain.dm_xa> dmxa = CaseClass.Lstdm_xas;
        private System.Collections.Generic.List<nhibernateCor.Domain.ns_chucdanh> chucdanh = CaseClass.LstNsChucdanh;
        private System.Collections.Generic.List<nhibernateCor.Domain.dm_thon> dmthon;
        private System.Collections.Generic.List<nhibernateCor.Domain.dm_benhvien> dmbv = CaseClass.Lstdm_benhviens;
        private System.Collections.Generic.List<nhibernateCor.Domain.ns_chucvu> listchucvu;

        /// <summary>
        /// DistinctBy keeps the first entry for each ma, so ToDictionary cannot throw on a repeated
        /// code; if two provinces both had ma "01", only the first would be reachable here. These
        /// maps are built during field initialisation, once per form instance, before the
        /// constructor body runs.
        /// </summary>
        private Dictionary<string, nhibernateCor.Domain.dm_tinh> DSTinh = CaseClass.LstTinhs.DistinctBy(x => x.ma).ToDictionary(x => x.ma);
        private Dictionary<string, nhibernateCor.Domain.dm_huyen> DSHuyen = CaseClass.Lstdm_huyens.DistinctBy(x => x.ma).ToDictionary(x => x.ma);
        private Dictionary<string, nhibernateCor.Domain.dm_xa> DSXa = CaseClass.Lstdm_xas.DistinctBy(x => x.ma).ToDictionary(x => x.ma);

        readonly List<int> LuongDelete = new List<int>();
        readonly List<int> HDLDDelete = new List<int>();

        readonly ValidateHighlight _validateHighlight;
        readonly vBHXH.Utils.ValidateHighlight _validateHigh;

        /// <summary>
        /// Anchored with ^ and $, so a value passes only when the whole string fits the pattern,
        /// not just a part of it.
        /// </summary>
        Regex regexHoTen = new Regex(@"^(((((([A-Z]|[ĐƯƠ]|[ẠẢẤẦẩẪẬĂẮẰẰẴẶÂÁÀÃÃèéếỂễẽỊỏộÊÉÈóòÔÓÒŨÚÙÝỲỸ])[a-záàảãạăắằẳẵặâấầẫậéèẻẽẹêếềểễệíìỉĩịóòỏõọôốồổỗọơờớởỡợúùủũụưứừửữựỳýỷỹỵđ]{1,})" + @"[ ]{1}" + @")|(((((([A-Z])[a-z]{1,}" + @"[ ]{1}" + @")|(([a-z]" + @"[ ]{1}" + @"){1,5})){1,}" + @")((([a-f]|[h-z]){1}|[aghm])|g{2,})[.]{1}" + @"[ ]{1}" + @"?))){1,}" + @"(((([A-Z]|[ĐƯƠ]|[ẠẢẤẦẩẪẬĂẮẰẰẴẶÂÁÀÃÃèéếỂễẽỊỏộÊÉÈóòÔÓÒŨÚÙÝỲỸ])[a-záàảãạăắằẳẵặâấầẫậéèẻẽẹêếềểễệíìỉĩịóòỏõọôốồổỗọơờớởỡợúùủũụưứừửữựỳýỷỹỵđ]{1,})" + @"|(T|t)(H|h)(i|ị|Ị|I){1}))))$");

        public QLNS_ChiTietHoSoNV(int idNhanVien, string maPhongBan, string Manhanvien)
        {
            try
            {
                InitializeComponent();
                dm_thonService = nhibernateHlp.IoC.Resolve<Idm_thonService>();
                _nsHopdongService = nhibernateHlp.IoC.Resolve<Ins_hopdongService>();
                _Ins_hosonhansuSrv = nhibernateHlp.IoC.Resolve<Ins_hosonhansuService>();
                _nsHosonhansu = new ns_hosonhansu();
                _Ins_hosonhansu_LuongSrv = nhibernateHlp.IoC.Resolve<Ins_hosonhansu_LuongService>();
                _ns_hosonhansu_HDLDSrv = nhibernateHlp.IoC.Resolve<Ins_hosonhansu_HDLDService>();
                _ns_hosonhansu_GiaDinhSrv = nhibernateHlp.IoC.Resolve<Ins_hosonhansu_GiaDinhService>();
                _Ins_phongbanService = nhibernateHlp.IoC.Resolve<Ins_phongbanService>();
                _ns_chucvuService = nhibernateHlp.IoC.Resolve<Ins_chucvuService>();
                _ns_doituongService = nhibernateHlp.IoC.Resolve<Ins_doituongService>();
                _validateHigh = new vBHXH.Utils.ValidateHighlight();
                _validateHighlight = new vBHXH.Utils.ValidateHighlight();
                _validateHighlight?.ClearHighlightLstControl();
                _errorProviderDate?.Dispose();

                // Mappings are gathered first and removed in a second loop, so the
                // KeyActionMappings collection is not changed while it is being enumerated.
                List<KeyActionMappingBase> listKeyTabSpecial = new List<KeyActionMappingBase>();
                foreach (KeyActionMappingBase keyActionMapping in ultraTabControl1.KeyActionMappings)
                {
                    if (keyActionMapping.KeyCode == Keys.Tab)
                    {
                        // Only an exact Ctrl or Ctrl+Shift modifier with Tab is dropped; plain Tab
                        // and other mappings stay, so those two shortcuts no longer switch tabs
                        // through these mappings.
                        if (keyActionMapping.SpecialKeysRequired == SpecialKeys.Ctrl
                            || keyActionMapping.SpecialKeysRequired == (SpecialKeys.Ctrl | SpecialKeys.Shift))
                        {
                            listKeyTabSpecial.Add(keyActionMapping);
                        }
                    }
                }
                foreach (KeyActionMappingBase keyRemove in listKeyTabSpecial)
                    ultraTabControl1.KeyActionMappings.Remove(keyRemove);

                _nsHosonhansu = new ns_hosonhansu();

                // The family buttons take their size, position and caption from the salary
                // buttons, so both tabs show identical button layouts.
                btnThemGiaDinh.Size = btnThemLuong.Size;
                btnThemGiaDinh.Location = btnThemLuong.Location;
                btnThemGiaDinh.Text = btnThemLuong.Text;

                btnSuaGiaDinh.Size = btnSuaLuong.Size;
                btnSuaGiaDinh.Location = btnSuaLuong.Location;
                btnSuaGiaDinh.Text = btnSuaLuong.Text;

                btnXoaGiaDinh.Size = btnXoaLuong.Size;
                btnXoaGiaDinh.Location = btnXoaLuong.Location;
                btnXoaGiaDinh.Text = btnXoaLuong.Text;

                // The family grid and buttons reuse the salary handlers, so btnThem_Click,
                // btnSua_Click, btnXoa_Click and the grid handlers are shared by both tabs.
                ugDanhSachGiaDinh.InitializeLayout += ugDanhSachLuong_InitializeLayout;
                ugDanhSachGiaDinh.DoubleClickRow += ugDanhSachLuong_DoubleClickRow;

                btnThemGiaDinh.Click += btnThem_Click;
                btnSuaGiaDinh.Click += btnSua_Click;
                btnXoaGiaDinh.Click += btnXoa_Click;

                IDNhanVien = idNhanVien;
                MaNhanVien_QLLD = Manhanvien;
                _nsHosonhansu = new ns_hosonhansu();
                // These queries need MaNhanVien_QLLD, which is set just above, and they run before
                // LoadComboBox and the tab controls are built.
                _lstNsHosonhansuLuongs = _Ins_hosonhansu_LuongSrv.Get_ByMaNhanVien(MaNhanVien_QLLD);
                _lstNsHosonhansuHdlds = _ns_hosonhansu_HDLDSrv.Get_ByMaNhanVien(MaNhanVien_QLLD);
                _lstnsHosonhansuGiaDinhs = _ns_hosonhansu_GiaDinhSrv.Get_ByMaNhanVien(MaNhanVien_QLLD);
                // The department code goes straight from the argument to LoadComboBox.
                LoadComboBox(maPhongBan);
                // Each tab control is created with the employee id and placed into its own panel.
                // The equipment tab goes through showControl rather than
                // ControlsProcess.AddControlToPanel.
                trinhdoTab = new NS_HSNV_TrinhDo(IDNhanVien);
                ControlsProcess.AddControlToPanel(panel_trinhdo, trinhdoTab, "", "");

                ktklTab = new NS_HSNV_KTKL(IDNhanVien);
                ControlsProcess.AddControlToPanel(panel_ktkl, ktklTab, "", "");

                danhgiaTab = new NS_HSNV_DanhGia(IDNhanVien);
                ControlsProcess.AddControlToPanel(panel_danhgia, danhgiaTab, "", "");

                kinhnghiemTab = new NS_HSNV_KinhNghiem(IDNhanVien);
                ControlsProcess.AddControlToPanel(panel_kinhnghiem, kinhnghiemTab, "", "");

                thietbiTab = new NS_HSNV_ThietBi(IDNhanVien);
                showControl(panel_thietbi, thietbiTab);

                daotaoTab = new NS_HSNV_DaoTao(IDNhanVien);
                ControlsProcess.AddControlToPanel(panel_daotao, daotaoTab, "", "");

                // Runs after every sub-control has been added, so the recomputed tab order
                // includes the controls inside the tab panels.
                TabIndexProcess.OderByTabIndexControlInControlContainer(this, true);
                this.LoadForm();
            }
            catch (Exception ex)
            {
                // Any exception during construction is shown and then swallowed, so the form can
                // still open with later steps skipped and some readonly fields left null.
                FormatProcess.ShowException(ex, false, "");
            }
        }
    }
}
