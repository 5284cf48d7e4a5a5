/*
 * Shows one employee's work history as a single read-only timeline grid, grouped by category, with
 * export to Excel. The constructor resolves one service per kind of personnel record, and
 * LoadDetail queries all of them with MaNhanVien. It turns each dated item into a row of the
 * shared table layout from GetTable and adds it to one table. That table is sorted by date and
 * bound to the grid, and ugDanhSach_InitializeLayout then groups the rows by the "Noi" category
 * column. MaNhanVien must be set before LoadDetail runs, since every query uses it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using nhibernateCor.Domain;
using vBHXH.Utils;
using Infragistics.Win.UltraWinGrid;
using nhibernateHlp;
using nhibernateCor.IService;

namespace vBHXH.Frm
{
    public class QLNS_HSNV_QuaTrinhLamViec : vBHXH.Base.FrmControl
    {
        /// <summary>
        /// Employee key passed to every service query in LoadDetail. The profile rows carry the
        /// profile record's own ID instead.
        /// </summary>
        public int MaNhanVien { get; set; }
        public int ID_ChiTiet { get; set; }
        /// <summary>
        /// Each service is resolved once through IoC in the constructor and read only by
        /// LoadDetail.
        /// </summary>
        readonly Ins_hosonhansuService _ns_hosonhansuSrv;
        readonly Ins_hosonhansu_DanhGiaService _ns_hosonhansu_DanhGiaSrv;
        readonly Ins_hosonhansu_DaoTaoService _ns_hosonhansu_DaoTaoSrv;
        readonly Ins_hosonhansu_GiaDinhService _ns_hosonhansu_GiaDinhSrv;
        readonly Ins_hosonhansu_HDLDService _ns_hosonhansu_HDLDSrv;
        readonly Ins_hosonhansu_KinhNghiemService _ns_hosonhansu_KinhNghiemSrv;
        readonly Ins_hosonhansu_KTKLService _ns_hosonhansu_KTKLSrv;
        readonly Ins_hosonhansu_LuongService _ns_hosonhansu_LuongSrv;
        readonly Ins_hosonhansu_ThietBiService _ns_hosonhansu_ThietBiSrv;
        readonly Ins_hosonhansu_TrinhDoService _ns_hosonhansu_TrinhDoSrv;
        readonly Ins_hosonhansu_NghiOmService _ns_hosonhansu_NghiOmSrv;
        readonly Ins_hosonhansu_TaiNanLDService _ns_hosonhansu_TaiNanLDSrv;
        readonly Ins_benhnghenghiepService _ns_benhnghenghiepSrv;
        readonly Ins_loaitainanlaodongService _ns_loaitainanlaodongSrv;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugDanhSach;
        private Infragistics.Win.Misc.UltraButton btmExport;
        private Infragistics.Win.Misc.UltraButton ultraButton1;

        public QLNS_HSNV_QuaTrinhLamViec()
        {
            InitializeComponent();
            _ns_hosonhansuSrv = IoC.Resolve<Ins_hosonhansuService>();
            _ns_hosonhansu_DanhGiaSrv = IoC.Resolve<Ins_hosonhansu_DanhGiaService>();
            _ns_hosonhansu_DaoTaoSrv = IoC.Resolve<Ins_hosonhansu_DaoTaoService>();
            _ns_hosonhansu_GiaDinhSrv = IoC.Resolve<Ins_hosonhansu_GiaDinhService>();
            _ns_hosonhansu_HDLDSrv = IoC.Resolve<Ins_hosonhansu_HDLDService>();
            _ns_hosonhansu_KinhNghiemSrv = IoC.Resolve<Ins_hosonhansu_KinhNghiemService>();
            _ns_hosonhansu_KTKLSrv = IoC.Resolve<Ins_hosonhansu_KTKLService>();
            _ns_hosonhansu_LuongSrv = IoC.Resolve<Ins_hosonhansu_LuongService>();
            _ns_hosonhansu_ThietBiSrv = IoC.Resolve<Ins_hosonhansu_ThietBiService>();
            _ns_hosonhansu_TrinhDoSrv = IoC.Resolve<Ins_hosonhansu_TrinhDoService>();
            _ns_hosonhansu_NghiOmSrv = IoC.Resolve<Ins_hosonhansu_NghiOmService>();
            _ns_hosonhansu_TaiNanLDSrv = IoC.Resolve<Ins_hosonhansu_TaiNanLDService>();
            _ns_benhnghenghiepSrv = IoC.Resolve<Ins_benhnghenghiepService>();
            _ns_loaitainanlaodongSrv = IoC.Resolve<Ins_loaitainanlaodongService>();
        }
        /// <summary>
        /// Builds the empty timeline schema: ID, category label Noi, sequence sx, date ngay_qt,
        /// description noidung and id_ct. The grid layout hides columns 0 and 5, so this column
        /// order must be kept.
        /// </summary>
        public override DataTable GetTable()
        {
            DataTable tbl = new DataTable();
            DataColumn col = new DataColumn();
            col = tbl.Columns.Add("ID", typeof(int));
            col = tbl.Columns.Add("Noi", typeof(string));
            col = tbl.Columns.Add("sx", typeof(int));
            col = tbl.Columns.Add("ngay_qt", typeof(DateTime));
            col.AllowDBNull = true;
            col.DefaultValue = null;
            col = tbl.Columns.Add("noidung", typeof(string));
            col = tbl.Columns.Add("id_ct", typeof(int));
            return tbl;
        }
        /// <summary>
        /// Fetches every record list up front, then appends one row per dated item, category by
        /// category. The shared counter i numbers rows in the order they are appended. Any
        /// exception from a query, a date conversion or a lookup stops the whole load and is passed
        /// to FormatProcess.ShowException, so the grid keeps whatever it showed before.
        /// </summary>
        protected override void LoadDetail()
        {
            DataTable tbl = GetTable();
            try
            {
                // One counter for all categories. If the profile adds one row and the assessment
                // list has two items, sx runs 1, 2, 3 in that order.
                int i = 0;
                List<ns_hosonhansu> ns = _ns_hosonhansuSrv.Get_ByID(MaNhanVien);
                IList<ns_hosonhansu_DanhGia> DG = _ns_hosonhansu_DanhGiaSrv.Get_ByIDNhanVien(MaNhanVien);
                List<ns_hosonhansu_DaoTao> DT = _ns_hosonhansu_DaoTaoSrv.Get_ByIDNhanVien(MaNhanVien);
                List<ns_hosonhansu_GiaDinh> GD = _ns_hosonhansu_GiaDinhSrv.Get_ByIDNhanVien(MaNhanVien);
                List<ns_hosonhansu_HDLD> HDLD = _ns_hosonhansu_HDLDSrv.Get_ByIDNhanVien(MaNhanVien);
                List<ns_hosonhansu_KinhNghiem> KN = _ns_hosonhansu_KinhNghiemSrv.Get_ByIDNhanVien(MaNhanVien);
                List<ns_hosonhansu_KTKL> KTKL = _ns_hosonhansu_KTKLSrv.Get_ByIDNhanVien(MaNhanVien);
                List<ns_hosonhansu_Luong> Luong = _ns_hosonhansu_LuongSrv.Get_ByIDNhanVien(MaNhanVien);
                List<ns_hosonhansu_ThietBi> TB = _ns_hosonhansu_ThietBiSrv.Get_ByIDNhanVien(MaNhanVien);
                List<ns_hosonhansu_TrinhDo> TD = _ns_hosonhansu_TrinhDoSrv.Get_ByIDNhanVien(MaNhanVien);
                List<ns_hosonhansu_NghiOm> NghiOm = _ns_hosonhansu_NghiOmSrv.Get_ByIDNhanVien(MaNhanVien);
                List<ns_hosonhansu_TaiNanLD> TaiNan = _ns_hosonhansu_TaiNanLDSrv.Get_ByIDNhanVien(MaNhanVien);
                // All category blocks are nested inside this check. With no profile record, the
                // table stays empty even when other lists have items, and the empty sorted table
                // is still bound.
                if (ns != null && ns.Count > 0)
                {
                    // Builds at most one row per profile record out of up to four dates.
                    foreach (var item in ns)
                    {
                        DataRow dr = tbl.NewRow();
                        dr["ID"] = item.ID;
                        // The counter advances even when the row is not added, so sx values can
                        // skip numbers.
                        dr["sx"] = ++i;
                        bool isAdd = false;
                        // The four checks run in order and each overwrites ngay_qt and noidung. If
                        // both the BHXH date and the company start date are set, the row shows the
                        // company start date. If the leaving date is also set, it shows that
                        // instead.
                        if (item.NgayCapSoBHXH != null && !string.IsNullOrEmpty(item.NgayCapSoBHXH.ToString()))
                        {
                            dr["ngay_qt"] = item.NgayCapSoBHXH;
                            dr["noidung"] = "SỔ BHXH";
                            isAdd = true;
                        }
                        if (item.NgayCapTheBHYT != null && !string.IsNullOrEmpty(item.NgayCapTheBHYT.ToString()))
                        {
                            dr["ngay_qt"] = item.NgayCapTheBHYT;
                            dr["noidung"] = "THẺ BHYT";
                            isAdd = true;
                        }
                        if (item.NgayVaoCty != null && !string.IsNullOrEmpty(item.NgayVaoCty.ToString()))
                        {
                            dr["ngay_qt"] = item.NgayVaoCty;
                            dr["noidung"] = "NGÀY VÀO CÔNG TY";
                            isAdd = true;
                        }
                        if (item.NgayThoiViec != null && !string.IsNullOrEmpty(item.NgayThoiViec.ToString()))
                        {
                            dr["ngay_qt"] = item.NgayThoiViec;
                            dr["noidung"] = "NGÀY THÔI VIỆC";
                            isAdd = true;
                        }
                        // A profile record with none of the four dates adds nothing.
                        if (isAdd)
                        {
                            dr["id_ct"] = item.ID;
                            dr["Noi"] = "THÔNG TIN HỒ SƠ";
                            tbl.Rows.Add(dr);
                        }
                    }
                    if (DG != null && DG.Count > 0)
                    {
                        foreach (var item in DG)
                        {
                            DataRow dr = tbl.NewRow();
                            // For detail lists both ID and id_ct hold the employee key, not the
                            // detail item's own key.
                            dr["ID"] = item.MaNhanVien;
                            dr["sx"] = ++i;
                            // Items with an empty date string are dropped, but they have already
                            // used up a sequence number.
                            if (!string.IsNullOrEmpty(item.NgayDanhGia))
                            {
                                // The converted value is stored in the DateTime column, so a date
                                // string the converter cannot handle raises an exception and ends
                                // the load.
                                dr["ngay_qt"] = vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.NgayDanhGia);
                                // Joins the assessment type and the three assessment fields with "
                                // - ". Null fields become empty text under string concatenation.
                                dr["noidung"] = item.LoaiDanhGia + " - " + item.DanhGiaChuyenMon + " - " + item.DanhGiaKyLuat + " - " + item.DanhGiaDaoDuc;
                                dr["id_ct"] = item.MaNhanVien;
                                dr["Noi"] = "QUÁ TRÌNH ĐÁNH GIÁ";
                                tbl.Rows.Add(dr);
                            }
                        }
                    }
                    if (DT != null && DT.Count > 0)
                    {
                        foreach (var item in DT)
                        {
                            DataRow dr = tbl.NewRow();
                            dr["ID"] = item.MaNhanVien;
                            dr["sx"] = ++i;
                            if (!string.IsNullOrEmpty(item.NgayBatDau))
                            {
                                // Training rows are dated by their start date. The end of the
                                // course does not appear on the timeline.
                                dr["ngay_qt"] = vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.NgayBatDau);
                                dr["noidung"] = "Chi tiết: " + item.TenKhoaDaoTao + " - tại " + item.NoiDaoTao + " - Xếp loại: " + item.XepLoai;
                                dr["id_ct"] = item.MaNhanVien;
                                dr["Noi"] = "QUÁ TRÌNH ĐÀO TẠO";
                                tbl.Rows.Add(dr);
                            }
                        }
                    }
                    if (HDLD != null && HDLD.Count > 0)
                    {
                        foreach (var item in HDLD)
                        {
                            DataRow dr = tbl.NewRow();
                            dr["ID"] = item.MaNhanVien;
                            dr["sx"] = ++i;
                            // Contract rows are dated by the signing date. The validity and
                            // probation dates appear only as raw text in the description.
                            if (!string.IsNullOrEmpty(item.NgayKy))
                            {
                                dr["ngay_qt"] = vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.NgayKy);
                                dr["noidung"] = "Số HĐ: " + item.SoHopDong + " - Từ ngày: " + item.HieuLucTu + " - Đến ngày: " + item.HieuLucDen + " - thử việc từ ngày " + item.ThuViecTu + " - đến ngày:" + item.ThuViecDen + " tại " + item.DiaDiem;
                                dr["id_ct"] = item.MaNhanVien;
                                dr["Noi"] = "QUÁ TRÌNH HỢP ĐỒNG LAO ĐỘNG";
                                tbl.Rows.Add(dr);
                            }
                        }
                    }
                    if (KN != null && KN.Count > 0)
                    {
                        foreach (var item in KN)
                        {
                            DataRow dr = tbl.NewRow();
                            dr["ID"] = item.MaNhanVien;
                            dr["sx"] = ++i;
                            // Experience rows are keyed on the month-year start string. The end
                            // month is only shown in the text.
                            if (!string.IsNullOrEmpty(item.TuThangNam))
                            {
                                dr["ngay_qt"] = vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.TuThangNam);
                                dr["noidung"] = item.ChucVu + " tại " + item.TenCongTy + " Đến tháng: " + item.DenThangNam;
                                dr["id_ct"] = item.MaNhanVien;
                                dr["Noi"] = "QUÁ TRÌNH KINH NGHIỆM";
                                tbl.Rows.Add(dr);
                            }
                        }
                    }
                    if (KTKL != null && KTKL.Count > 0)
                    {
                        // Declared outside the loop, so the label carries over between items. A
                        // non-empty Loai other than "KT" or "KL" keeps the previous item's label.
                        string KhenElbevoKyLuat = "";
                        foreach (var item in KTKL)
                        {
                            DataRow dr = tbl.NewRow();
                            if (string.IsNullOrEmpty(item.Loai)) KhenElbevoKyLuat = "";
                            else if (item.Loai == "KT") KhenElbevoKyLuat = "KHEN THƯỞNG";
                            else if (item.Loai == "KL") KhenElbevoKyLuat = "KỶ LUẬT";
                            dr["ID"] = item.MaNhanVien;
                            dr["sx"] = ++i;
                            // Uses the decision date. Both reward and discipline rows share the
                            // same category label.
                            if (!string.IsNullOrEmpty(item.NgayQuyetDinh))
                            {
                                dr["ngay_qt"] = vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.NgayQuyetDinh);
                                dr["noidung"] = "Loại: " + KhenElbevoKyLuat + " - Số quyết định: " + item.SoQuyetDinh + " - " + item.ChiTiet + " - " + item.HinhThuc + " - Thành tiền:" + item.SoTien + " đồng";
                                dr["id_ct"] = item.MaNhanVien;
                                dr["Noi"] = "QUÁ TRÌNH KỶ LUẬT KHEN THƯỞNG";
                                tbl.Rows.Add(dr);
                            }
                        }
                    }
                    if (TB != null && TB.Count > 0)
                    {
                        foreach (var item in TB)
                        {
                            DataRow dr = tbl.NewRow();
                            dr["ID"] = item.MaNhanVien;
                            dr["sx"] = ++i;
                            // Equipment rows are dated by the handover date.
                            if (!string.IsNullOrEmpty(item.NgayGiao))
                            {
                                dr["ngay_qt"] = vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.NgayGiao);
                                dr["noidung"] = " Số lượng: " + item.SoLuong + " - " + item.TenThietBi + " - " + item.TrangThai + " - DVT: " + item.DonVi;
                                dr["id_ct"] = item.MaNhanVien;
                                dr["Noi"] = "QUÁ TRÌNH - GIAO THIẾT BỊ";
                                tbl.Rows.Add(dr);
                            }
                        }
                    }
                    if (NghiOm != null && NghiOm.Count > 0)
                    {
                        foreach (var item in NghiOm)
                        {
                            // The disease list is read again for every sick-leave item.
                            // SingleOrDefault throws if two entries share an ID, which ends the
                            // load in the catch below. A missing ID leaves the disease name empty.
                            var dsBenh = _ns_benhnghenghiepSrv.GetAll();
                            DataRow dr = tbl.NewRow();
                            dr["ID"] = item.IDNhanVien;
                            dr["sx"] = ++i;
                            if (!string.IsNullOrEmpty(item.NgayNhapVien))
                            {
                                dr["ngay_qt"] = vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.NgayNhapVien);
                                // Looks up the disease name whose ID equals item.TenBenh. The
                                // admission and discharge strings are appended unconverted.
                                dr["noidung"] = " tại: " + item.NoiKCB + " - " + dsBenh.Where(c => c.ID == item.TenBenh).Select(c => c.Ten).SingleOrDefault() + " - từ " + item.NgayNhapVien + " đến " + item.NgayRaVien;
                                dr["id_ct"] = item.IDNhanVien;
                                dr["Noi"] = "QUÁ TRÌNH - NGHỈ ỐM";
                                tbl.Rows.Add(dr);
                            }
                        }
                    }
                    if (TaiNan != null && TaiNan.Count > 0)
                    {
                        foreach (var item in TaiNan)
                        {
                            // Same lookup pattern as the disease list, matched on LoaiChanElbevo.
                            var dsLoaiTaiNan = _ns_loaitainanlaodongSrv.GetAll();
                            DataRow dr = tbl.NewRow();
                            dr["ID"] = item.IDNhanVien;
                            dr["sx"] = ++i;
                            if (!string.IsNullOrEmpty(item.NgayNhapVien))
                            {
                                dr["ngay_qt"] = vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.NgayNhapVien);
                                // Matches the injury type on its Ma code rather than its ID, then
                                // appends the raw admission and discharge strings.
                                dr["noidung"] = " tại: " + item.NoiKCB + " - " + dsLoaiTaiNan.Where(c => c.Ma == item.LoaiChanElbevo).Select(c => c.Ten).SingleOrDefault() + " - từ " + item.NgayNhapVien + " đến " + item.NgayRaVien;
                                dr["id_ct"] = item.IDNhanVien;
                                dr["Noi"] = "QUÁ TRÌNH - TAI NẠN LAO ĐỘNG";
                                tbl.Rows.Add(dr);
                            }
                        }
                    }
                }
                // Sorts by date ascending, then by description for equal dates. Rows dated 2015
                // come before rows dated 2019, and two rows on the same day are ordered by their
                // noidung text.
                var dv = tbl.DefaultView;
                dv.Sort = "ngay_qt, noidung ASC";
                // ToTable copies the rows in view order, so the grid receives a new table that is
                // already in date order.
                DataTable tbls = dv.ToTable();
                ugDanhSach.DataSource = tbls;
                // Runs after binding so it works on the grid's rows rather than on the raw table.
                Stt();
            }
            catch (System.Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }

        /// <summary>
        /// Passes the grid and the "sx" column to the base class helper CapNhatStt.
        /// </summary>
        protected override void Stt()
        {
            CapNhatStt(ugDanhSach,"sx");
        }
        /// <summary>
        /// Runs when the grid lays out the bound table. It sets grouping, captions and read-only
        /// cells, and any error here is shown without stopping the form.
        /// </summary>
        private void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                ugDanhSach.SyncWithCurrencyManager = false;
                // Outlook-style banding is required for the group-by on Noi below. The group box
                // stays hidden, so users cannot change the grouping.
                ugDanhSach.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
                ugDanhSach.DisplayLayout.GroupByBox.Hidden = true;
                // Adds Noi as an ascending group-by column. Every category becomes a group header,
                // ordered alphabetically by its label.
                ugDanhSach.DisplayLayout.Bands[0].SortedColumns.Add("Noi", false, true);
                // Groups start collapsed, so the user sees only the category headers at first.
                ugDanhSach.Rows.CollapseAll(true);
                ugDanhSach.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
                var Band0 = e.Layout.Bands[0];
                // Index 0 is ID and index 5 is id_ct in the GetTable order. Reordering GetTable
                // columns would hide different data.
                Band0.Columns[0].Hidden = true;
                Band0.Columns[5].Hidden = true;
                Band0.Override.HeaderAppearance.TextHAlign = HAlign.Center;
                Band0.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
                Band0.Columns["sx"].CellActivation = Activation.NoEdit;
                Band0.Columns["sx"].CellAppearance.BackColor = Color.LightCyan;
                Band0.Columns["sx"].Width = 40;
                // Only sets the header arrow to descending. The row order within groups comes from
                // the sorted table.
                Band0.Columns["ngay_qt"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
                Band0.Columns["ngay_qt"].Header.Caption = "Ngày";
                Band0.Columns["noidung"].Header.Caption = "Nội dung";
                // Makes every column read-only, including any column added to GetTable later.
                for (int i = 0; i < Band0.Columns.Count; i++)
                {
                    Band0.Columns[i].CellActivation = Activation.NoEdit;
                }

                var Layout = e.Layout;
                var Override = Layout.Override;
                // Lets rows grow in height so long multi-part descriptions wrap inside the cell.
                Override.RowSizing = RowSizing.AutoFree;
                Override.CellMultiLine = DefaultableBoolean.True;
            }
            catch (System.Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }


        private void ugDanhSach_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void ugDanhSach_InitializeGroupByRow(object sender, InitializeGroupByRowEventArgs e)
        {
            // Shows only the category text on each group header, for example "QUÁ TRÌNH ĐÀO TẠO".
            // Noi is set on every added row, so Value is never null here.
            e.Row.Description = e.Row.Value.ToString();
        }

        /// <summary>
        /// Exports the grid as displayed, including its grouping, to the file the user picks.
        /// </summary>
        private void btmExport_Click(object sender, EventArgs e)
        {
            try
            {
                using (SaveFileDialog _exlsaveDlg = new SaveFileDialog())
                {
                    _exlsaveDlg.InitialDirectory = @"\Excel";
                    _exlsaveDlg.Title = "Lưu file excel";
                    _exlsaveDlg.FileName = "";
                    // Offers only the .xls extension, matching the legacy Excel format that
                    // UltraGridExcelExporter writes.
                    _exlsaveDlg.Filter = "Excel Files (*.xls)| *.xls;";
                    // Any result other than Cancel proceeds, so closing the dialog without
                    // choosing a file skips the export.
                    if (_exlsaveDlg.ShowDialog() != DialogResult.Cancel)
                    {
                        var _filepath = _exlsaveDlg.FileName;
                        UltraGridExcelExporter exporter = new UltraGridExcelExporter();
                        // The success message appears only if Export returns without throwing.
                        // Errors such as a locked file go to the catch.
                        exporter.Export(ugDanhSach, _filepath);
                        MessageBox.Show("Xuất tệp thành công!");
                    }
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }

        /// <summary>
        /// Handler for the "Đóng" button.
        /// </summary>
        private void ultraButton1_Click(object sender, EventArgs e)
        {
            try
            {
                // Closes the form; the try/catch guards against exceptions raised while it closes.
                Close();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }

        /// <summary>
        /// Disposes the designer component container when the form is disposed explicitly, then
        /// lets the base class release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the grid in a fill-docked panel above a 40-pixel bottom panel holding the export
        /// and close buttons. Both panels go inside the base class's FrmControlMau_Fill_Panel, and
        /// the grid event handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QLNS_HSNV_QuaTrinhLamViec));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btmExport = new Infragistics.Win.Misc.UltraButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ugDanhSach = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            this.FrmControlMau_Fill_Panel.ClientArea.SuspendLayout();
            this.FrmControlMau_Fill_Panel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).BeginInit();
            this.SuspendLayout();
            // 
            // FrmControlMau_Fill_Panel.ClientArea
            // 
            this.FrmControlMau_Fill_Panel.ClientArea.Controls.Add(this.panel2);
            this.FrmControlMau_Fill_Panel.ClientArea.Controls.Add(this.panel1);
            this.FrmControlMau_Fill_Panel.Size = new System.Drawing.Size(624, 360);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ultraButton1);
            this.panel1.Controls.Add(this.btmExport);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 320);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(624, 40);
            this.panel1.TabIndex = 36;
            // 
            // btmExport
            // 
            this.btmExport.Location = new System.Drawing.Point(334, 9);
            this.btmExport.Name = "btmExport";
            this.btmExport.Size = new System.Drawing.Size(129, 23);
            this.btmExport.TabIndex = 0;
            this.btmExport.Text = "Xuất Excel";
            this.btmExport.Click += new System.EventHandler(this.btmExport_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ugDanhSach);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(624, 320);
            this.panel2.TabIndex = 38;
            // 
            // ugDanhSach
            // 
            this.ugDanhSach.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugDanhSach.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.ugDanhSach.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.ugDanhSach.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugDanhSach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugDanhSach.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ugDanhSach.Location = new System.Drawing.Point(0, 0);
            this.ugDanhSach.Name = "ugDanhSach";
            this.ugDanhSach.Size = new System.Drawing.Size(624, 320);
            this.ugDanhSach.TabIndex = 36;
            this.ugDanhSach.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ugDanhSach_InitializeLayout);
            this.ugDanhSach.InitializeGroupByRow += new Infragistics.Win.UltraWinGrid.InitializeGroupByRowEventHandler(this.ugDanhSach_InitializeGroupByRow);
            this.ugDanhSach.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ugDanhSach_KeyDown);
            // 
            // ultraButton1
            // 
            this.ultraButton1.Location = new System.Drawing.Point(483, 9);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Size = new System.Drawing.Size(129, 23);
            this.ultraButton1.TabIndex = 1;
            this.ultraButton1.Text = "Đóng";
            this.ultraButton1.Click += new System.EventHandler(this.ultraButton1_Click);
            // 
            // QLNS_HSNV_QuaTrinhLamViec
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 360);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "QLNS_HSNV_QuaTrinhLamViec";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Quá trình làm việc";
            this.FrmControlMau_Fill_Panel.ClientArea.ResumeLayout(false);
            this.FrmControlMau_Fill_Panel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
