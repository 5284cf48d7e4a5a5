/*
 * Shows a fixed list of help guides in a grid. Each row has a link cell that opens the guide and a
 * cell that copies the guide's address to the clipboard. The constructor first binds an empty
 * table with the column layout from GetTable, then LoadDetail builds a filled table and binds it.
 * Binding the grid raises InitializeLayout, which hides the address column and styles the rest.
 * Clicks go to ClickCell, which reads the hidden address of the clicked row and uses the show flag
 * to drop clicks that arrive while one is still being handled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.IService;
using nhibernateHlp;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    public partial class HoTroSuDungByVideo : FunctionControlHasGrid
    {
        #region Khởi tạo

        public int LoaiDinhKem { get; set; }

        public string Loai { get; set; }

        private readonly Ihs_attachfileService _hsAttachfileSrv;

        private readonly IhosoService _hosoSrv;

        private readonly IList<string> _idDinhKem;

        private readonly ValidateHighlight _validateHighlight;

        public HoTroSuDungByVideo()
        {
            
            _idDinhKem = new List<string>();
            // Set before InitializeComponent wires the ClickCell handler, so the first click is
            // accepted rather than ignored by the guard.
            show = true;
            components = null;
            InitializeComponent();
            // Services are resolved here after the designer controls exist.
            _hsAttachfileSrv = IoC.Resolve<Ihs_attachfileService>();
            _hosoSrv = IoC.Resolve<IhosoService>();
            _validateHighlight = new ValidateHighlight();
            // Binding the empty schema first gives the grid its columns before any rows exist;
            // LoadDetail then replaces this data source.
            uG_DinhKem.DataSource = this.GetTable();
            LoadDetail();
        }

        /// <summary>
        /// Column order matters: InitializeLayout styles columns by index 0 and 1, which must stay
        /// STT and TEN. LINK and COPY are typed object so they can hold a formatted-text value and
        /// plain text respectively.
        /// </summary>
        public override DataTable GetTable()
        {
            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("STT", typeof(string));
            dataTable.Columns.Add("TEN", typeof(string));
            dataTable.Columns.Add("URL", typeof(string));
            dataTable.Columns.Add("LINK", typeof(object));
            dataTable.Columns.Add("COPY", typeof(object));
            return dataTable;
        }


        /// <summary>
        /// Refresh entry point that simply rebuilds the list through LoadDetail.
        /// </summary>
        protected override void LoadData()
        {
            try
            {
                LoadDetail();
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Each call builds a new table and rebinds it, so refreshing replaces the rows rather than
        /// appending duplicates.
        /// </summary>
        protected override void LoadDetail()
        {
            try
            {
                DataTable dt = GetTable();
                // Each row holds STT, TEN, URL, LINK and COPY. STT is given the int 1, which the
                // string column stores as "1"; it is hidden in the grid anyway. The LINK value is
                // formatted text shown by the link-label editor set in InitializeLayout.
                dt.Rows.Add(new object[]{1, "Hướng dẫn sử dụng Chữ ký số VNPT CA",
                    "https://www.youtube.com/watch?v=r0MDqbse5gM&feature=youtu.be",
                    new ParsedFormattedTextValue("  Xem video"), "Copy URL"});
                dt.Rows.Add(new object[]{1, "Hướng dẫn sử dụng Chữ ký số Viettel-CA",
                    "https://www.youtube.com/watch?v=42JUmzeo6Vc",
                    new ParsedFormattedTextValue("  Xem video"), "Copy URL"});
                dt.Rows.Add(new object[]{1, "Hướng dẫn sử dụng Chữ ký số CA2 - Công ty Cổ phần VCCorp",
                    "https://www.youtube.com/watch?v=nEqdn-h0a7Y",
                    new ParsedFormattedTextValue("  Xem video"), "Copy URL"});
                dt.Rows.Add(new object[]{1, "Hướng dẫn sử dụng chữ ký số FPT-CA",
                    "https://www.youtube.com/watch?v=tZpyCblSUY0",
                    new ParsedFormattedTextValue("  Xem video"), "Copy URL"});
                dt.Rows.Add(new object[]{1, "Hướng dẫn sử dụng Chữ ký số SmartSign",
                    "https://www.youtube.com/watch?v=C1KaqLiymWM",
                    new ParsedFormattedTextValue("  Xem video"), "Copy URL"});
                dt.Rows.Add(new object[]{1, "Hướng dẫn sử dụng Chữ ký số MobiFone-CA",
                    "https://www.youtube.com/watch?v=D4qtSJ58tos",
                    new ParsedFormattedTextValue("  Xem video"), "Copy URL"});
                dt.Rows.Add(new object[]{1, "Chữ ký số Nacencomm-CA",
                    "https://www.youtube.com/watch?v=N22tBtB8sdA",
                    new ParsedFormattedTextValue("  Xem video"), "Copy URL"});
                dt.Rows.Add(new object[]{1, "Cài đặt đầu đọc thẻ Gemalto",
                    "https://www.youtube.com/watch?v=jRhu0kHxGvQ&t=12s",
                    new ParsedFormattedTextValue("  Xem video"), "Copy URL"});
                dt.Rows.Add(new object[]{1, "Cài đặt driver token eToken 5100",
                    "https://www.youtube.com/watch?v=qvCRx7mKluY",
                    new ParsedFormattedTextValue("  Xem video"), "Copy URL"});
                // This row points to a document viewer rather than a video, so its link text
                // differs from the other rows.
                dt.Rows.Add(new object[]{1, "Quét mã QR đọc thông tin Tờ khai BHYT",
                    "https://docs.google.com/viewerng/viewer?embedded=true&url=http://download.vncert.vn/QR_Reader/huong_dan_su_dung_tien_ich_quet_ma_QR_doc_thong_tin_ToKhaiBHXH.pdf",
                    new ParsedFormattedTextValue("  Xem hướng dẫn"), "Copy URL"});
                dt.Rows.Add(new object[]{1, "Hướng dẫn cắm thẻ ngăn nhỏ",
                    "https://www.youtube.com/watch?v=QzmzuXnJAa4&feature=youtu.be",
                    new ParsedFormattedTextValue("  Xem video"), "Copy URL"});
                dt.Rows.Add(new object[]{1, "Hướng dẫn tải và cài đặt phần mềm mahoaso",
                    "https://www.youtube.com/watch?v=GqJrPWPhIvk",
                    new ParsedFormattedTextValue("  Xem video"), "Copy URL"});
                dt.Rows.Add(new object[]{1, "Hướng dẫn điều chỉnh cỡ chữ trong V-NEWS",
                    "https://www.youtube.com/watch?v=Oqu0QAua_pE&feature=youtu.be",
                    new ParsedFormattedTextValue("  Xem video"), "Copy URL"});
                dt.Rows.Add(new object[]{1, "Khởi động lại máy khi thay đổi độ phân giải màn hình",
                    "https://www.youtube.com/watch?v=7r2Ta28RmwU",
                    new ParsedFormattedTextValue("  Xem video"), "Copy URL"});
                dt.Rows.Add(new object[]{1, "SmartCA - ứng dụng chữ ký số trên di động",
                    "https://www.youtube.com/watch?v=gLjKD9BX-5s&feature=youtu.be",
                    new ParsedFormattedTextValue("  Xem video"), "Copy URL"});

                // Rebinding raises InitializeLayout again, so the column styling is reapplied to
                // the filled table.
                uG_DinhKem.DataSource = dt;

            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        private void uG_DinhKem_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                // The table is flat, so band 0 holds every column.
                UltraGridBand band = e.Layout.Bands[0];
                e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
                // Disabling the number and name columns keeps those cells from being edited; the
                // clickable cells are LINK and COPY.
                band.Columns[0].CellActivation = Activation.Disabled;
                band.Columns[1].CellActivation = Activation.Disabled;
                // The address stays in the row but is hidden; ClickCell reads it from here for
                // both opening and copying.
                band.Columns["URL"].Hidden = true;
                band.Columns[0].CellAppearance.FontData.SizeInPoints = 10;
                band.Columns[1].CellAppearance.FontData.SizeInPoints = 10;
                band.Columns[1].CellAppearance.BackColor = System.Drawing.Color.LightCyan;
                // This editor renders the ParsedFormattedTextValue in LINK as clickable formatted
                // text instead of the object's string form.
                band.Columns["LINK"].EditorComponent = new UltraFormattedLinkLabel();
                band.Columns["STT"].Header.Caption = @"STT";
                // Width, MinWidth and MaxWidth are all pinned to 50 so the column could not be
                // resized, though it is hidden on the next line.
                band.Columns["STT"].Width = band.Columns["STT"].MinWidth = band.Columns["STT"].MaxWidth = 50;
                band.Columns["STT"].Hidden = true;
                band.Columns["TEN"].Header.Caption = @"Tên hướng dẫn";
                band.Columns["LINK"].Header.Caption = @"Video hướng dẫn";
                band.Columns["LINK"].CellAppearance.TextHAlign = HAlign.Center;
                // These are starting widths; ResizeAllColumns above then adjusts all columns to
                // fill the grid width.
                band.Columns["LINK"].Width = 50;
                band.Columns["COPY"].CellAppearance.TextHAlign = HAlign.Center;
                band.Columns["COPY"].Width = 15;
                band.Columns["COPY"].Header.Caption = @"Copy URL";
                // The URL style draws the COPY text like a hyperlink so it looks clickable.
                band.Columns["COPY"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.URL;
                // Free auto-sizing combined with multi-line cells lets long guide names wrap and
                // rows grow to fit them.
                e.Layout.Override.RowSizing = RowSizing.AutoFree;
                e.Layout.Override.CellMultiLine = DefaultableBoolean.True;
                band.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
                band.Override.HeaderAppearance.FontData.SizeInPoints = 10;
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Re-entry guard for ClickCell: true means a new click may be handled.
        /// </summary>
        private bool show;

        /// <summary>
        /// The guard is cleared while the click is handled, because opening a shell target or
        /// showing the modal message box can let further clicks reach this handler. Those clicks
        /// are dropped until show is set back at the end.
        /// </summary>
        private void uG_DinhKem_ClickCell(object sender, ClickCellEventArgs e)
        {
            if (show == true)
            {
                show = false;
                // The LINK cell ("Xem video") opens the row's address.
                if (e.Cell.Column.Key.Equals("LINK") && ConvertProcess.IsNotNullOrEmpty(e.Cell.Row.Cells["URL"].Value))
                    FormatProcess.StartShell(e.Cell.Row.Cells["URL"].Value.ToString());
                // This branch checks the COPY cell's own value, while the address copied comes
                // from the hidden URL cell of the same row. Appending "" turns a null address into
                // a string.
                if (e.Cell.Column.Key.Equals("COPY") && ConvertProcess.IsNotNullOrEmpty(e.Cell.Value))
                {
                    Clipboard.SetText(e.Cell.Row.Cells["URL"].Value + "");
                    MessageBox.Show("Link tải số điện thoại khẩn cấp đã được sao chép vào bộ nhớ đệm!",
                    "Link tải số điện thoại khẩn cấp đã được sao chép vào bộ nhớ đệm", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                show = true;
            }
        }

        #endregion


    }
}
