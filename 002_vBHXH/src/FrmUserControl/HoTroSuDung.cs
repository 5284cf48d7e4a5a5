/*
 * Shows a read-only help grid in which each row pairs a description with a cell of clickable
 * links. The constructor creates the grid and binds an empty three-column table from GetTable;
 * LoadDetail then fills a fresh table of the same shape and rebinds it, and LoadData, the reload
 * override, just repeats LoadDetail. Each binding raises uG_DinhKem_InitializeLayout, which locks
 * the first two columns, hides STT and gives NoiDung a formatted link label editor so the stored
 * markup renders as links. The layout handler relies on both the column order and the column names
 * from GetTable.
 */
namespace vBHXH.FrmUserControl
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using Infragistics.Win;
    using Infragistics.Win.FormattedLinkLabel;
    using Infragistics.Win.UltraWinGrid;

    using Utils;
    using nhibernateCor.Domain;
    using nhibernateCor.IService;
    using nhibernateHlp;
    using vBHXH.Base;

    public partial class HoTroSuDung : FunctionControlHasGrid
    {
        private int _loaiDinhKem;
        private string _loai;
        private readonly Ihs_attachfileService _hsAttachfileSrv;
        private readonly IhosoService _hosoSrv;
        private readonly IList<string> _idDinhKem;
        private readonly ValidateHighlight _validateHighlight;

        public int LoaiDinhKem
        {
            get { return _loaiDinhKem; }
            set { _loaiDinhKem = value; }
        }

        public string Loai
        {
            get { return _loai; }
            set { _loai = value; }
        }

        /// <summary>
        /// InitializeComponent has to run first because it creates uG_DinhKem. Binding the empty
        /// table gives the grid its three columns even if LoadDetail fails, and LoadDetail then
        /// replaces that binding with the filled table.
        /// </summary>
        public HoTroSuDung() : base()
        {
            _idDinhKem = new List<string>();

            InitializeComponent();

            _hsAttachfileSrv = IoC.Resolve<Ihs_attachfileService>();
            _hosoSrv = IoC.Resolve<IhosoService>();

            _validateHighlight = new ValidateHighlight();

            uG_DinhKem.DataSource = GetTable();
            LoadDetail();
        }

        /// <summary>
        /// The column order is a contract: uG_DinhKem_InitializeLayout reaches STT and MoTa by
        /// index 0 and 1 and all three columns by name, so reordering or renaming them here breaks
        /// the layout. NoiDung is typed object so it can hold ParsedFormattedTextValue instances
        /// rather than plain strings.
        /// </summary>
        public override DataTable GetTable()
        {
            DataTable tbl = new DataTable();
            tbl.Columns.Add("STT", typeof(string));
            tbl.Columns.Add("MoTa", typeof(string));
            tbl.Columns.Add("NoiDung", typeof(object));

            return tbl;
        }

        /// <summary>
        /// Reload entry point for the base control. LoadDetail already catches and reports its own
        /// exceptions, so this outer handler only sees failures that escape it.
        /// </summary>
        protected override void LoadData()
        {
            try
            {
                LoadDetail();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Builds a new table on every call and binds it only at the end, so a reload replaces the
        /// rows instead of appending to them. If building any row throws, the exception is shown
        /// and the grid keeps the table it was bound to before, which on the first load is the
        /// empty one from the constructor.
        /// </summary>
        protected override void LoadDetail()
        {
            try
            {
                DataTable tbl = GetTable();

                #region Load tbl
                // Each row holds STT, MoTa and NoiDung in GetTable's order. The NoiDung cell wraps
                // an anchor around a VBHXHConstant link so the formatted link label editor shows
                // it as clickable text. The STT numbers are stored but not seen, because the
                // layout hides that column.
                tbl.Rows.Add(new object[]
                {
                    1, "Mua chữ ký số", new ParsedFormattedTextValue("<a href='" + VBHXHConstant.LINK_MUA_CHU_KY_SO + "'>> Click vào đây</a>")
                });
                tbl.Rows.Add(new object[]
                {
                    2, "Hợp đồng sử dụng chữ ký số", new ParsedFormattedTextValue("<a href='" + VBHXHConstant.LINK_HOP_DONG_SD_CHU_KY_SO + "'>> Click vào đây</a>")
                });
                // Same link as the row-17 entry.
                tbl.Rows.Add(new object[]
                {
                    3, "Hướng dẫn cấp hồ sơ thuế", new ParsedFormattedTextValue("<a href='" + VBHXHConstant.LINK_CAP_HS_THUE + "'>> Click vào đây</a>")
                });
                tbl.Rows.Add(new object[]
                {
                    4, "Hướng dẫn cấp trên TCT", new ParsedFormattedTextValue("<a href='" + VBHXHConstant.LINK_CAP_HS_THUE_TOCT + "'>> Click vào đây</a>")
                });
                tbl.Rows.Add(new object[]
                {
                    5, "Hướng dẫn cấp hồ sơ bảo hiểm", new ParsedFormattedTextValue("<a href='" + VBHXHConstant.LINK_CAP_HS_BHXH + "'>> Click vào đây</a>")
                });
                tbl.Rows.Add(new object[]
                {
                    6, "Hướng dẫn cấp trên BHXH Việt Nam", new ParsedFormattedTextValue("<a href='" + VBHXHConstant.LINK_CAP_HS_BHXH_TONGCUC + "'>> Click vào đây</a>")
                });
                tbl.Rows.Add(new object[]
                {
                    7, "Danh sách tổ chức cấp phát chứng thư số phần mền HĐĐT trên cổng Bộ Tài chính", new ParsedFormattedTextValue("<a href='" + VBHXHConstant.LINK_TCHUC_CCS_TREN_CONGBTC + "'>> Click vào đây</a>")
                });
                tbl.Rows.Add(new object[]
                {
                    8, "Tra cứu chứng thư số của NNT", new ParsedFormattedTextValue("<a href='" + VBHXHConstant.LINK_TRACUU_CCS_NNT + "'>> Click vào đây</a>")
                });
                tbl.Rows.Add(new object[]
                {
                    9, "Hướng dẫn nộp tiền sử dụng dịch vụ", new ParsedFormattedTextValue("<a href='" + VBHXHConstant.LINK_HUONG_DAN_NOP_TIEN_SD + "'>> Click vào đây</a>")
                });
                tbl.Rows.Add(new object[]
                {
                    10, "Mẫu giấy nộp tiền:<br>Mẫu số 01/MGNT (2011/TT-HĐĐT) - Dùng cho đơn vị cấp Bảo hiểm xã hội Việt Nam, cấp tỉnh và cấp huyện", new ParsedFormattedTextValue("<a href='" + VBHXHConstant.LINK_MAU_GIAY_NOP_TIEN_BH + "'>> Click vào đây</a>")
                });
                tbl.Rows.Add(new object[]
                {
                    11, "Mẫu giấy nộp tiền:<br>Mẫu số 01/MGNT (2011/TT-HĐĐT) - Dùng cho doanh nghiệp", new ParsedFormattedTextValue("<a href='" + VBHXHConstant.LINK_MAU_GIAY_NOP_TIEN_DN + "'>> Click vào đây</a>")
                });
                // Unlike the other rows, this NoiDung cell holds two anchors with their targets
                // written inline instead of taken from VBHXHConstant, joined by plain text.
                tbl.Rows.Add(new object[]
                {
                    12, "Độ tuổi hưu trí:<br>Xem chi tiết:", new ParsedFormattedTextValue(" <a href='https://baohiemxahoi.gov.vn/tintuc/Pages/phap-luat.aspx?ItemID=46'>tin tức</a> hoặc <a href='https://baohiemxahoi.gov.vn/tintuc/Pages/phap-luat.aspx?ItemID=58'>tin tức</a>")
                });
                // Two anchors share one cell, joined by a CRLF. The row sizing set in the layout
                // handler lets the row height follow the cell content.
                tbl.Rows.Add(new object[]
                {
                    13, "Hướng dẫn cho bên mua, HTBH", new ParsedFormattedTextValue("<a href='" + VBHXHConstant.LINK_PHANMEM_BHTU_V1 + "'>> Phần mềm BHXH Tự nguyện 1.1</a>" + "\r\n" + "<a href='" + VBHXHConstant.LINK_PHANMEM_BHTU_V2 + "'>> Phần mềm BHXH Tự nguyện 2.0</a>")
                });
                tbl.Rows.Add(new object[]
                {
                    14, "Hướng dẫn cho DN cấp", new ParsedFormattedTextValue("<a href='" + VBHXHConstant.LINK_PHANMEM_VBHXH_V1 + "'>> Phần mềm vBHXH 4.0</a>" + "\r\n" + "<a href='" + VBHXHConstant.LINK_PHANMEM_VBHXH_V2 + "'>> Phần mềm vBHXH 5.0</a>")
                });
                tbl.Rows.Add(new object[]
                {
                    15, "Mua chữ ký số", new ParsedFormattedTextValue("<a href='" + VBHXHConstant.LINK_MUA_CHU_KY_SO + "'>> Click vào đây</a>")
                });
                tbl.Rows.Add(new object[]
                {
                    16, "Hợp đồng sử dụng chữ ký số", new ParsedFormattedTextValue("<a href='" + VBHXHConstant.LINK_HOP_DONG_SD_CHU_KY_SO + "'>> Click vào đây</a>")
                });
                tbl.Rows.Add(new object[]
                {
                    17, "Hướng dẫn cấp hồ sơ thuế", new ParsedFormattedTextValue("<a href='" + VBHXHConstant.LINK_CAP_HS_THUE + "'>> Click vào đây</a>")
                });
                tbl.Rows.Add(new object[]
                {
                    18, "Hướng dẫn cấp trên TCT", new ParsedFormattedTextValue("<a href='" + VBHXHConstant.LINK_CAP_HS_THUE_TOCT + "'>> Click vào đây</a>")
                });
                tbl.Rows.Add(new object[]
                {
                    19, "Hướng dẫn cấp hồ sơ bảo hiểm", new ParsedFormattedTextValue("<a href='" + VBHXHConstant.LINK_CAP_HS_BHXH + "'>> Click vào đây</a>")
                });
                tbl.Rows.Add(new object[]
                {
                    20, "Hướng dẫn cấp trên BHXH Việt Nam", new ParsedFormattedTextValue("<a href='" + VBHXHConstant.LINK_CAP_HS_BHXH_TONGCUC + "'>> Click vào đây</a>")
                });
                tbl.Rows.Add(new object[]
                {
                    21, "Danh sách tổ chức cấp phát chứng thư số phần mền HĐĐT trên cổng Bộ Tài chính", new ParsedFormattedTextValue("<a href='" + VBHXHConstant.LINK_TCHUC_CCS_TREN_CONGBTC + "'>> Click vào đây</a>")
                });
                tbl.Rows.Add(new object[]
                {
                    22, "Tra cứu chứng thư số của NNT", new ParsedFormattedTextValue("<a href='" + VBHXHConstant.LINK_TRACUU_CCS_NNT + "'>> Click vào đây</a>")
                });
                tbl.Rows.Add(new object[]
                {
                    23, "Hướng dẫn nộp tiền sử dụng dịch vụ", new ParsedFormattedTextValue("<a href='" + VBHXHConstant.LINK_HUONG_DAN_NOP_TIEN_SD + "'>> Click vào đây</a>")
                });
                tbl.Rows.Add(new object[]
                {
                    24, "Mẫu giấy nộp tiền:<br>Mẫu số 01/MGNT (2011/TT-HĐĐT) - Dùng cho đơn vị cấp Bảo hiểm xã hội Việt Nam, cấp tỉnh và cấp huyện", new ParsedFormattedTextValue("<a href='" + VBHXHConstant.LINK_MAU_GIAY_NOP_TIEN_BH + "'>> Click vào đây</a>")
                });
                tbl.Rows.Add(new object[]
                {
                    25, "Mẫu giấy nộp tiền:<br>Mẫu số 01/MGNT (2011/TT-HĐĐT) - Dùng cho doanh nghiệp", new ParsedFormattedTextValue("<a href='" + VBHXHConstant.LINK_MAU_GIAY_NOP_TIEN_DN + "'>> Click vào đây</a>")
                });
                // As in the row-12 entry, the links here sit in NoiDung, which the formatted link
                // editor renders.
                tbl.Rows.Add(new object[]
                {
                    26, "Độ tuổi hưu trí:<br>Xem chi tiết:", new ParsedFormattedTextValue(" <a href='https://baohiemxahoi.gov.vn/tintuc/Pages/phap-luat.aspx?ItemID=46'>tin tức</a> hoặc <a href='https://baohiemxahoi.gov.vn/tintuc/Pages/phap-luat.aspx?ItemID=58'>tin tức</a>")
                });
                tbl.Rows.Add(new object[]
                {
                    27, "Hướng dẫn cho bên mua, HTBH", new ParsedFormattedTextValue("<a href='" + VBHXHConstant.LINK_PHANMEM_BHTU_V1 + "'>> Phần mềm BHXH Tự nguyện 1.1</a>" + "\r\n" + "<a href='" + VBHXHConstant.LINK_PHANMEM_BHTU_V2 + "'>> Phần mềm BHXH Tự nguyện 2.0</a>")
                });
                tbl.Rows.Add(new object[]
                {
                    28, "Hướng dẫn cho DN cấp", new ParsedFormattedTextValue("<a href='" + VBHXHConstant.LINK_PHANMEM_VBHXH_V1 + "'>> Phần mềm vBHXH 4.0</a>" + "\r\n" + "<a href='" + VBHXHConstant.LINK_PHANMEM_VBHXH_V2 + "'>> Phần mềm vBHXH 5.0</a>")
                });
                tbl.Rows.Add(new object[]
                {
                    29, "Mẫu văn bản xin cấp chứng thư số cụm bảo hiểm xã hội trực thuộc", new ParsedFormattedTextValue("<a href='" + VBHXHConstant.LINK_XINCHUKYSO_CUM_TRUCTHUOC + "'>> Click vào đây</a>")
                });
                tbl.Rows.Add(new object[]
                {
                    30, "Mẫu văn bản đăng ký sử dụng phần mềm cấp mã số, hồ sơ cấp mã số, hồ sơ bảo hiểm các giải pháp công nghệ thông tin năm 2016", new ParsedFormattedTextValue("<a href='" + VBHXHConstant.LINK_SOLUTION_2016 + "'>> Click vào đây</a>")
                });
                tbl.Rows.Add(new object[]
                {
                    31, "Mẫu văn bản đăng ký sử dụng phần mềm cấp mã số, hồ sơ cấp mã số, hồ sơ bảo hiểm các giải pháp công nghệ thông tin năm 2017", new ParsedFormattedTextValue("<a href='" + VBHXHConstant.LINK_SOLUTION_2017 + "'>> Click vào đây</a>")
                });
                // This long MoTa text relies on CellMultiLine and AutoFree row sizing from
                // uG_DinhKem_InitializeLayout to wrap inside the auto-fitted column rather than
                // being cut off.
                tbl.Rows.Add(new object[]
                {
                    32, "Đăng ký sổ BHXH điện tử (nếu không muốn hiển thị nội dung “ký điện tử” của công chức làm nhiệm vụ ký số sổ BHXH ảnh hưởng đến tem, nhãn, đóng dấu của doanh nghiệp)", new ParsedFormattedTextValue("<a href='" + VBHXHConstant.LINK_KYSO_SOBHXH_DIENTU + "'>> Đăng ký tại đây</a>")
                });
                tbl.Rows.Add(new object[]
                {
                    33, "Mẫu giấy đạo đức hành nghề, ảnh, thông tin tay KTV ký trong phần mềm khám chữa bệnh", new ParsedFormattedTextValue("<a href='" + VBHXHConstant.LINK_HN_THEMORATAY_KTV_KCB + "'>> Click vào đây (ngày 24/01/2017 hướng dẫn thêm)</a>")
                });
                tbl.Rows.Add(new object[]
                {
                    34, "Thông tư 03/2018/BTP-KTrVB về quy định thể thức trình bày văn bản hành chính của Bộ Tư pháp ngày 23/01/2018", new ParsedFormattedTextValue("<a href='" + VBHXHConstant.LINK_CV360_BYT_V1 + "'>> Click vào đây</a>" + "\r\n" + "<a href='" + VBHXHConstant.LINK_CV360_BYT_V2 + "'>> Click vào đây</a>")
                });
                tbl.Rows.Add(new object[]
                {
                    35, "Bảng so sánh kết quả điều chỉnh Thông tư 03/2018/BTP-KTrVB và Bảng so sánh kết quả điều chỉnh Thông tư 03/2017/BTP-KTrVB", new ParsedFormattedTextValue("<a href='" + VBHXHConstant.LINK_CV360_DC_TT03_V1 + "'>> Click vào đây</a>" + "\r\n" + "<a href='" + VBHXHConstant.LINK_CV360_DC_TT03_V2 + "'>> Click vào đây</a>")
                });
                tbl.Rows.Add(new object[]
                {
                    36, "Bảng so sánh nội dung Nghị định Chính phủ số 30/2020/NĐ-CP về công tác văn thư được Tổng Giám đốc BHXH Việt Nam ký ngày 17/02/2020", new ParsedFormattedTextValue("<a href='" + VBHXHConstant.LINK_CV360_DC_NDCP30_V1 + "'>> Click vào đây</a>" + "\r\n" + "<a href='" + VBHXHConstant.LINK_CV360_DC_NDCP30_V2 + "'>> Click vào đây</a>")
                });
                tbl.Rows.Add(new object[]
                {
                    37, "Mẫu hồ sơ đề nghị cấp dịch vụ Hóa đơn điện tử", new ParsedFormattedTextValue("<a href='" + VBHXHConstant.LINK_MAU_HSO_DNGHI_CAP_DVHDDT + "'>> Click vào đây</a>")
                });
                tbl.Rows.Add(new object[]
                {
                    38, "Hướng dẫn chức năng đánh giá rủi ro trong quy trình HĐĐT", new ParsedFormattedTextValue("<a href='" + VBHXHConstant.LINK_HUONGDAN_DANHGIA_RUIRO + "'>> Click vào đây</a>")
                });

                #endregion

                // Assigning DataSource rebinds the grid and raises InitializeLayout again, so the
                // column settings are applied to the new table.
                uG_DinhKem.DataSource = tbl;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Runs on every binding, so each setting here is reapplied whenever LoadDetail rebinds.
        /// The table has no relations, so band 0 is the only band. A missing column name throws and
        /// is reported, and any settings after that point are then not applied.
        /// </summary>
        private void uG_DinhKem_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                UltraGridBand band0 = e.Layout.Bands[0];

                // ResizeAllColumns stretches the visible columns, here MoTa and NoiDung, to the
                // grid's width.
                e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;

                // Only STT and MoTa are set to NoEdit; NoiDung keeps the grid's default
                // activation, and its editor is set below.
                band0.Columns[0].CellActivation = Activation.NoEdit;
                band0.Columns[1].CellActivation = Activation.NoEdit;

                band0.Columns[0].CellAppearance.FontData.SizeInPoints = 10;
                band0.Columns[1].CellAppearance.FontData.SizeInPoints = 10;

                // Index 1 is MoTa, shaded to set the descriptions apart from the link column.
                band0.Columns[1].CellAppearance.BackColor = Color.LightCyan;

                // This editor renders the ParsedFormattedTextValue markup in NoiDung as links. It
                // is created afresh on each binding because the handler runs on each one.
                band0.Columns["NoiDung"].EditorComponent = new UltraFormattedLinkLabel();

                band0.Columns["STT"].Header.Caption = "STT";
                // Setting MinWidth and MaxWidth to the same 50 pins the column at 50 pixels.
                // Because Hidden is set just below, these widths only take effect if the column is
                // ever shown.
                band0.Columns["STT"].MinWidth = band0.Columns["STT"].MaxWidth = 50;
                band0.Columns["STT"].Width = 50;
                band0.Columns["STT"].Hidden = true;
                band0.Columns["MoTa"].Header.Caption = "Mô tả";
                band0.Columns["NoiDung"].Header.Caption = "Nội dung";

                // AutoFree gives each row its own height and CellMultiLine lets text span several
                // lines, so long descriptions and two-link cells are not clipped to a single line.
                e.Layout.Override.RowSizing = RowSizing.AutoFree;
                e.Layout.Override.CellMultiLine = DefaultableBoolean.True;

                // The header style is set on the band's override, so it applies to all three
                // column headers, including the hidden STT.
                band0.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
                band0.Override.HeaderAppearance.FontData.SizeInPoints = 10;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
    }
}
