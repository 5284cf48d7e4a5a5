/*
 * Grid-based control for the 595 form that keeps detail rows in ugDanhSach and keeps the linked
 * member list (listThanhVien) in step with each row. Typing an employee code fills the row from
 * the company's employee records, which LocDuLieu caches in _lstNhanSus; the lookup does nothing
 * until that cache is filled. The AfterExitEditMode handler also sets the owner flag on edited
 * rows and limits the ID document length. The Excel export and HasData read saved data keyed by
 * IdRef, and LoadData copies Dot, Thang and Nam into the header boxes before loading details.
 */
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    public partial class MS1_595 : FunctionControlHasGrid
    {
        /// <summary>
        /// Every call on this service passes IdRef through int.Parse, so IdRef must hold an integer
        /// or the call throws a FormatException.
        /// </summary>
        private readonly Ihs_MS1_595_dtService _DTSrv;
        private readonly Ins_hosonhansuService _nsHosonhansuSrv; 
        private readonly Ins_hosonhansu_HDLDService _ns_hdldService;
        private readonly Ins_hosonhansu_LuongService _nsHosonhansu_LuongSrv;
        private readonly Ins_phongbanService _nsPhongBanSrv;
        private readonly Ins_hosonhansu_GiaDinhService _nsgiadinhsrv;
        private readonly IkykekhaiService _ikykekhaiService;     
        /// <summary>
        /// Employee cache for the code lookup; it stays null until LocDuLieu succeeds, and until
        /// then a typed code fills nothing.
        /// </summary>
        private List<ns_hosonhansu> _lstNhanSus;
        private ns_hosonhansu ns;   
        private ns_hosonhansu_HDLD _HDLD;
        private ns_hosonhansu_Luong _Luong;
        private IThanhVien_595Service thanhvienSrv;
        private List<int> listID = new List<int>();
        private DataTable _tableNhanSu = new DataTable();
        private List<string> lstDeleteF11 = new List<string>();
        private List<string> lstDeleteAll = new List<string>();
        private List<string> lstDeleteNapDuLieu = new List<string>();

        /// <summary>
        /// Grows for the control's lifetime, since the shown code only adds to it and never removes
        /// keys, even when members are dropped.
        /// </summary>
        private List<string> listkey = new List<string>();
        private string key;
        private string key2;
        private bool check = true;
        // property
       public int Dot { get; set; }
       public string Loai { get; set; }
       public int Thang { get; set; }
       public int Nam { get; set; }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private UltraLabel label2;
        private UltraLabel label1;
        private System.Windows.Forms.Panel panel2;
        private UltraGrid ugDanhSach;
        private UltraTextEditor txtDot;
        private UltraLabel label4;
        private UltraTextEditor txtNam;
        private UltraLabel label3;
        private UltraTextEditor txtThang;
        private UltraLabel ultraLabel1;
        private System.Windows.Forms.Button btnLuuDuLieuHSNS;
        private System.Windows.Forms.Button btnlinkdata;

       public MS1_595(bool isSupportHSNS = false)
        {
            InitializeComponent();
            _nsHosonhansuSrv = IoC.Resolve<Ins_hosonhansuService>();
            thanhvienSrv = IoC.Resolve<IThanhVien_595Service>();
            _ns_hdldService = IoC.Resolve<Ins_hosonhansu_HDLDService>();
            _nsHosonhansu_LuongSrv = IoC.Resolve<Ins_hosonhansu_LuongService>();
            _nsgiadinhsrv = IoC.Resolve<Ins_hosonhansu_GiaDinhService>();
            _ikykekhaiService = IoC.Resolve<IkykekhaiService>();
            _DTSrv = IoC.Resolve<Ihs_MS1_595_dtService>();
            _nsPhongBanSrv = IoC.Resolve<Ins_phongbanService>();
            // Both change lists start empty; the employee-code handler adds the IDs of stored
            // members (ID > 0) to DanhSachTVDelete when it replaces a row's family.
            DanhSachTVAdd = new List<ThanhVien_595>();
            DanhSachTVDelete = new List<int>();
            ugDanhSach.AfterExitEditMode += uG_TK01_595_AfterExitEditMode;
            ugDanhSach.CellChange += ugDanhSach_CellChange;
            // The edit handler indexes cells by the keys IsChuSD595, MaNhanVien, isFromNSNS and
            // DaCoPhuLuc, so the table bound here needs those columns.
            ugDanhSach.DataSource = GetTable();
        }
        #region MAP COLUMN GRID
        /// <summary>
        /// _mapName turns property expressions into grid column keys, so renaming a hs_MS1_595_dt
        /// property changes the key that is looked up.
        /// </summary>
        private readonly PropertyDefault<hs_MS1_595_dt> _mapName = new PropertyDefault<hs_MS1_595_dt>();
        private readonly PropertyDefault<ns_hosonhansu> _mapHSNS = new PropertyDefault<ns_hosonhansu>();

        private readonly ValueList _vlst_dmTinhAll = CaseClass.VlstTinhsAll();
        #endregion
        #region Danh mục
        private List<dm_huyen> dmHuyen;
        private List<dm_xa> dmXa;
        private List<dm_benhvien> dmBenhVien;
        public List<ThanhVien_595> DanhSachTVAdd;
        private List<hs_MS1_595_dt> listBackUp = new List<hs_MS1_595_dt>();
        #endregion
        #region Override Funtion
        public override void Declaration_ExportExcel()
        {
            try
            {
                bool export = false;
                // The export reads saved data rather than the grid, so unsaved edits are not
                // exported, and it runs only when issaved is true and at least one row is stored.
                List<hs_MS1_595_dt> lstDn = _DTSrv.GetAll_hs_MS1_595_dt_ByIDRef(int.Parse(IdRef)).ToList();
                List<ThanhVien_595> lstTV = thanhvienSrv.GetListByIdRef(int.Parse(IdRef));
                if (lstDn.Count > 0 && issaved == true)
                {
                    System.Windows.Forms.SaveFileDialog save = new System.Windows.Forms.SaveFileDialog();
                    save.Filter = @"Excel files (*.xlsx)|*.xlsx";
                    save.FileName = "";
                    save.FilterIndex = 2;
                    save.RestoreDirectory = true;

                    if (save.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        System.IO.Stream fileStream;
                        // OpenFile creates or truncates the chosen file, and closing it frees the
                        // path before the exporter writes there.
                        if ((fileStream = save.OpenFile()) != null)
                        {
                            fileStream.Close();
                        }
                        ZThreadLoadingFrm.ShowForm(@"Đang xuất file excel, vui lòng chờ...", 0);
                        export = ExcelExporter.MS1_ExportExcel(save.FileName, lstDn, lstTV);
                        // The administrative-area catalog file is written next to the workbook
                        // whether or not the export succeeded.
                        BaseClass.SaveFileDanhMucHanhChinh(System.IO.Path.GetDirectoryName(save.FileName));
                        if (export) ZMessageNotify.Ok(@"File đã được lưu ở thư mục: ", "Thông báo");
                        else ZMessageNotify.OkError(@"Xuất file excel không thành công", "Thông báo");
                    }
                }
                else ZMessageNotify.OkError(@"Chưa thực hiện lưu thông tin xuất excel, vui lòng nhấn lưu", "Thông báo");
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
            finally
            {
                // Runs after success and after an exception, so the loading form does not stay
                // open.
                if (ZThreadLoadingFrm.IsLoaddingShow()) ZThreadLoadingFrm.CloseForm();
            }
        }

        public override bool HasData()
        {
            return _DTSrv.IsHasData(int.Parse(IdRef));
        }
        private void uG_TK01_595_AfterExitEditMode(object sender, EventArgs e)
        {
            try
            {

                UltraGridRow dr = ugDanhSach.ActiveCell.Row;

                // Editing any column other than IsChuSD595 turns the owner flag on when it is
                // currently false; an empty flag value is left unchanged.
                if (ugDanhSach.ActiveCell != null && ugDanhSach.ActiveCell.Column.Key != "IsChuSD595"
                && !string.IsNullOrEmpty(ugDanhSach.ActiveCell.Row.Cells["IsChuSD595"].Value.ToString()) && (bool)ugDanhSach.ActiveCell.Row.Cells["IsChuSD595"].Value == false)
                {
                    ugDanhSach.ActiveCell.Row.Cells["IsChuSD595"].Value = true;
                }

                if (ugDanhSach.ActiveCell != null && ugDanhSach.ActiveCell.Column.Key == "MaNhanVien")
                {
                    var mn = new { ma = ugDanhSach.ActiveCell.Value };
                    if (mn.ma != null && !string.IsNullOrEmpty(mn.ma.ToString()))
                    {
                        if (_lstNhanSus != null)
                        {
                            // Uses string Equals against the cell object, so a match needs the
                            // cell to hold a string equal to MaNhanVien; the first matching
                            // employee is used.
                            var nsEntity = _lstNhanSus.FirstOrDefault(f => (f.MaNhanVien).Equals(mn.ma));
                            if (nsEntity != null)
                            {
                                // load thông tin hsns vào hosonhansu 595
                                DataTableProcess.Fill_Data(ugDanhSach.Rows[ugDanhSach.ActiveCell.Row.Index], nsEntity, MapTableName);
                                ugDanhSach.Rows[ugDanhSach.ActiveCell.Row.Index].Cells["isFromNSNS"].Value = "isFromNSNS";
                                ugDanhSach.Rows[ugDanhSach.ActiveCell.Row.Index].Cells[_mapName.NameProperty(x => x.PhongBan)].Value = CaseClass.GetTenPhongBanbyMa(nsEntity.MaPhongBan);
                                // The row's ID_TK01 is the link between this row and its members
                                // in listThanhVien.
                                var GiaDinhGD = new { braverix = ugDanhSach.Rows[ugDanhSach.ActiveCell.Row.Index].Cells[_mapName.NameProperty(x => x.ID_TK01)].Value };
                                List<ns_hosonhansu_GiaDinh> lstHSGiaDinh = _nsgiadinhsrv.Get_ByMaNhanVien(mn.ma.ToString());
                                if (lstHSGiaDinh != null && lstHSGiaDinh.Count > 0)
                                {
                                    // The row's existing members are removed before the employee's
                                    // family is added, so retyping the same code does not
                                    // duplicate them; members with ID > 0 are already stored and
                                    // are queued in DanhSachTVDelete.
                                    List<ThanhVien_595> _lstTVDelete = listThanhVien
                                        .Where(w => (w.Id_TK01).Equals(GiaDinhGD.braverix.ToString())).ToList();
                                    if (_lstTVDelete.Count > 0)
                                    {
                                        foreach (ThanhVien_595 item in _lstTVDelete)
                                        {
                                            if (item.ID > 0){DanhSachTVDelete.Add(item.ID);}
                                            listThanhVien.Remove(item);
                                        }
                                    }
                                    // lưu xuống gia đình thành viên nếu là chủ sổ không thì thôi
                                    listTV = ConvertGiaDinh_ThanhVien(lstHSGiaDinh);
                                    // Each converted member gets a fresh key, is marked isFromNSNS
                                    // and points at this row through Id_TK01, so later saves can
                                    // tell it came from the employee records.
                                    foreach (ThanhVien_595 tvItem in listTV)
                                    {
                                        key = RanDomGuid(listkey); // tạo IdThanhVien ngẫu nhiên
                                        listkey.Add(key); // hứng vào listkey để lần sau random không bị lặp lại
                                        tvItem.NguoiThamGia = "isFromNSNS";
                                        tvItem.IdThanhVien = key;
                                        tvItem.Id_TK01 = GiaDinhGD.braverix.ToString();
                                    }
                                    listThanhVien.AddRange(listTV);
                                    ugDanhSach.ActiveCell.Row.Cells["DaCoPhuLuc"].Value = true;
                                }
                                else
                                {
                                    // With no family records, the row still counts as having an
                                    // appendix when the household-head name is filled in.
                                    if (!ConvertProcess.IsNullOrEmpty(ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(x => x.HoTen_ChuHo)].Value))
                                    {
                                        ugDanhSach.ActiveCell.Row.Cells["DaCoPhuLuc"].Value = true;
                                    }
                                    else if (!(listThanhVien.Where(w => (w.Id_TK01).Equals(GiaDinhGD.braverix.ToString())).ToList()).Count.Equals(0))
                                    {
                                        // có gia đình nhưng lại đang là thành viên mã nv được thêm vào lưới đã có sẵn, nên sẽ giữ nguyên trạng thái
                                        // khi thay đổi mã nv của 1 thành viên tham gia sang NV chủ hộ kk vẫn đảm bảo thông tin thành viên vẫn thế
                                    }
                                    else
                                    {
                                        // DaCoPhuLuc is cleared only when the row has neither a
                                        // head name nor any linked members.
                                        ugDanhSach.ActiveCell.Row.Cells["DaCoPhuLuc"].Value = false;
                                    }
                                }
                            }
                        }
                    }
                }

                if (ugDanhSach.ActiveCell != null && ugDanhSach.ActiveCell.Column.Key == _mapName.NameProperty(x => x.CMND) && 
                    !string.IsNullOrEmpty(ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(x => x.CMND)].Value.ToString()))
                {
                    int length = ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(x => x.CMND)].Value.ToString().Length;
                    // Lengths up to 21 are accepted; for example, a 22-character value shows the
                    // warning and the cell is emptied.
                    if (length > 21)
                    {
                        System.Windows.Forms.MessageBox.Show("Chỉ được nhập giấy tờ tùy thân dưới 21 kí tự." ,
                            "Cảnh báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(x => x.CMND)].Value = "";
                    }
                }
            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception);
            }
        }
        public void FileMau()
        {
            // Hands the embedded FormMau595.xlsx template to FormatProcess, which saves it under
            // that file name with an Excel filter and runs it.
            FormatProcess.SaveAndRunFileEmbedded("vBHXH.Resources.DocumentOther.FormMau595.xlsx",
                "\\FormMau595.xlsx", "Excel Workbook|*.xlsx", new string[] { "FormMau595.xlsx" });
        }
        void LocDuLieu()
        {
            try
            {
                kykekhai ky = _ikykekhaiService.Getbykey(Int32.Parse(IdRef));
                // Loads every employee of the logged-in company; if the service returns null, the
                // earlier cache is kept as it was.
                var listns = _nsHosonhansuSrv.Get_Alls(DangNhap.ThongTinCongTy.ID);
                if (listns != null) _lstNhanSus = listns.ToList();
            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception);
            }
        }
        protected override void LoadData()
        {
            try
            {
                txtDot.Text = Dot.ToString();
                txtThang.Text = Thang.ToString();
                txtNam.Text = Nam.ToString();
                // The header boxes are filled from the properties first, so Dot, Thang and Nam
                // must be set before LoadData runs.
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
