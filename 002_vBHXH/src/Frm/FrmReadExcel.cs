/*
 * A modal dialog lets the user pick an .xlsm workbook and import it, either into one DataTable
 * (Table) or into a DataSet built from several sheet descriptions (dt). The buttons only choose
 * and validate a file and close the form with OK. The real work happens in the public ShowDialog
 * overloads: they call the base ShowDialog, then run ExcelProcess behind a loading form and
 * forward its progress to the progress bar. They then report read exceptions or per-cell errors,
 * and on Retry write an error file and open it. The option set's choice is exposed as AddNew once
 * the dialog closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinProgressBar;
using vBHXH.FrmHeThong;
using vBHXH.Models;
using vBHXH.Utils;

namespace vBHXH.Frm
{
    /// <summary>
    /// Callers are expected to use one of the parameterised ShowDialog overloads; the plain
    /// inherited ShowDialog only collects a file path.
    /// </summary>
    public class FrmReadExcel : FGiaoDienMau
    {
        /// <summary>
        /// Path of the accepted workbook; empty until BtnChooseFileClick accepts a file, then
        /// passed to ExcelProcess and to the error-file writer.
        /// </summary>
        private string _fileName;

        /// <summary>
        /// Filled only by the list-of-sheets overload, but the column overload also checks it for
        /// the K3 template key.
        /// </summary>
        public DataSet dt;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// An empty FileModel hides the sample-file link; otherwise the name is kept in filemau for
        /// lbdmhc_LinkClicked.
        /// </summary>
        public FrmReadExcel(string TemplateKey, string FileModel = "")
        {
            InitializeComponent();
            _fileName = string.Empty;
            dt = null;
            TabIndexProcess.OderByTabIndexControlInControlContainer(this, true);
            this.TemplateKey = TemplateKey;
            if (ConvertProcess.IsNullOrEmpty(FileModel)) lbdmhc.Visible = false; else filemau = FileModel;
        }

        /// <summary>
        /// Assigned only after the dialog closes with OK, so it keeps its previous value when the
        /// user cancels.
        /// </summary>
        public bool AddNew { get; private set; }

        /// <summary>
        /// Set by the column overload from ExcelProcess.Read and cleared by the close button.
        /// </summary>
        public DataTable Table { get; private set; }

        private string TemplateKey { get; set; }

        private string filemau { get; set; }

        public string readexel { get; set; }

        /// <summary>
        /// Picks and validates a workbook; rejected files leave txtTenFile and _fileName as they
        /// were.
        /// </summary>
        private void BtnChooseFileClick(object sender, EventArgs e)
        {
            var openFile = new OpenFileDialog
                               {
                                   RestoreDirectory = true,
                                   Filter = "Excel (*.xlsm)|*.xlsm",
                                   Multiselect = false,
                                   Title = MainResource.txtMoFileExcel,
                                   CheckFileExists = true,
                                   CheckPathExists = true,
                                   ValidateNames = true,
                               };
            if (openFile.ShowDialog() != DialogResult.OK) return;
            // readexel is set before validation, so it holds the chosen name even when the file is
            // rejected below.
            readexel = Path.GetFileName(openFile.FileName);
            // The extension test is an exact string comparison, so "Book.XLSM" fails it even
            // though the dialog filter showed it.
            if (!File.Exists(openFile.FileName) || !".xlsm".Equals(Path.GetExtension(openFile.FileName)))
            {
                new FMessage(new Error(), MainResource.textCaption, AlertResource.Error_InvalidFileTemplate).Ok();
                return;
            }

            var size = new FileInfo(openFile.FileName).Length;
            // The limit is parsed from a resource string on each call; a file one byte over it
            // gets the too-large message and is not stored.
            if (size <= Convert.ToInt64(MainResource.txtFileSize))
            {
                txtTenFile.Text = openFile.FileName;
                _fileName = openFile.FileName;
            }
            else
            {
                new FMessage(new Error(), MainResource.textCaption, MainResource.msgFileQuaLon).Ok();
            }
            txtTenFile.Focus();
        }

        private void BtnCloseClick(object sender, EventArgs e)
        {
            Table = null;
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// txtTenFile.Text is set together with _fileName, so a non-empty text means a file passed
        /// the checks in BtnChooseFileClick.
        /// </summary>
        private void BtnLoadDataClick(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtTenFile.Text))
            {
                new FMessage(new Error("", "", ""), MainResource.textCaption, FormResource.FrmReadExcel_btnLoadData_Click_Bạn_chưa_chọn_file_để_tải_dữ_liệu).Ok();
                return;
            }
            DialogResult = DialogResult.OK;
        }

        public DialogResult ShowDialog(DataColumnCollection columnCollection, params string[] skipColumn)
        {
            // Header row defaults to 1.
            return ShowDialog(columnCollection, 1, skipColumn);
        }


        public DialogResult ShowDialog(DataColumnCollection columnCollection, int postionHeader, params string[] skipColumn)
        {
            try
            {
                var isRunErro = false;
                var result = "";
                // Only an OK close (load button or Enter) continues; cancel or Escape returns
                // Cancel with Table untouched.
                if (ShowDialog() != DialogResult.OK) return DialogResult.Cancel;
                // Index 0 is "Thêm mới (xóa dữ liệu cũ)", index 1 keeps old data; the forms read
                // AddNew true as keep (NapDuLieu's deleteOld is !AddNew).
                AddNew = ultraOptionSet2.CheckedIndex == 1;
                var excelProcess = new ExcelProcess(_fileName, TemplateKey);
                upsbLoading.Maximum = 100;
                excelProcess.Reading += ExcelProcssOnReading;
                // ExcelProcess.Read fills this with (row, column) pairs; rows are shown +1 below,
                // so pair (4, 2) is reported as row 5 with column 2 cast to CellExcel.
                var errorCells = new List<KeyValuePair<int, int>>();
                List<CellError> listErrorCell = new List<CellError>();
                try
                {
                    ZThreadLoadingFrm.ShowForm(LoadResource.Start, 0);
                    Table = excelProcess.Read(columnCollection, postionHeader, errorCells, TemplateKey, skipColumn);
                }
                catch (Exception exception)
                {
                    // A "not found" failure gets its own message and returns at once; any other
                    // exception is kept and reported as an invalid template below.
                    if (exception.Message.Contains(LoadResource.NotFoundException))
                    {
                        new FMessage(new Error("", exception.Message, ""), MainResource.textCaption, FormResource.ExcelProcess_GetSheet_2003_).Ok(exception);
                        return DialogResult.Cancel;
                    }
                    isRunErro = true;
                    result = exception.Message;
                }
                finally
                {
                    // Runs on every path, including the early return above, so the loading form
                    // never stays open.
                    ZThreadLoadingFrm.CloseForm();
                }
                if (errorCells.Count > 0 | isRunErro || listErrorCell.Count > 0)
                {
                    FMessage msg;
                    DialogResult dialogResult;
                    // A read exception only offers Ok; data errors use OkDetail, whose Retry
                    // result leads to the error file.
                    if (isRunErro)
                    {
                        msg = new FMessage(new Error("", result, ""), MainResource.textCaption,
                            AlertResource.Error_InvalidFileTemplate);
                        dialogResult = msg.Ok();
                    }
                    else
                    {
                        var mess = new StringBuilder();
                        mess.Append(AlertResource.Error_InvalidDataInExcelImport);
                        if (TemplateKey.Contains("importExcelThamGiaK3"))
                        {
                            foreach (CellError cellError in listErrorCell)
                            {
                                mess.Append(string.Format("\r\nLỗi tại sheet: {0} - dòng {1} - cột {2}", cellError.sheet, cellError.row + 1, (CellExcel)cellError.coll));
                            }
                        }
                        else
                        {
                            foreach (KeyValuePair<int, int> keyValuePair in errorCells)
                            {
                                mess.Append(string.Format("\r\nLỗi tại dòng {0} cột {1}", keyValuePair.Key + 1, (CellExcel)keyValuePair.Value));
                            }
                        }
                        result = mess.ToString();

                        msg = new FMessage(new Error("", result, ""), MainResource.textCaption,
                            AlertResource.Error_InvalidDataInExcelImport);
                        dialogResult = msg.OkDetail();
                    }

                    // Retry writes an error file from the original workbook, the error cells and
                    // the header position, then opens the returned path; a failure here propagates
                    // after the loading form is closed.
                    if (dialogResult == DialogResult.Retry)
                    {
                        try
                        {
                            ZThreadLoadingFrm.ShowForm(LoadResource.Loading, 0);
                            string file = ExcelImpSupport.Writer_Error_ImportFile(_fileName, errorCells, 0, postionHeader, "");
                            StartFile(file);
                        }

                        catch (Exception)
                        {
                            throw;
                        }
                        finally
                        {
                            ZThreadLoadingFrm.CloseForm();
                        }
                    }
                    // Every error path returns Cancel, including after the error file was opened,
                    // so callers never receive partial data.
                    return DialogResult.Cancel;
                }
                // For the K3 template a non-empty dt is enough for OK, whatever Table holds.
                if (ConvertProcess.IsNotNullOrEmpty(dt) && TemplateKey.Contains("importExcelThamGiaK3"))
                {
                    return DialogResult.OK;
                }
                // A null Table or one with zero rows counts as an invalid file.
                if (Table != null && Table.Rows.Count > 0) return DialogResult.OK;
                MessageBox.Show(FormResource.FrmReadExcel_TepTinExcelKhongHopLe,
                    FormResource.FrmReadExcel_ThongBao, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return DialogResult.Cancel;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Each ExcelSheetObject brings its own ErrorCells and StartRowIndex; the read result goes
        /// to dt rather than Table.
        /// </summary>
        public DialogResult ShowDialog(List<ExcelSheetObject> ListSheet)
        {
            try
            {
                var isRunErro = false;
                var result = "";
                if (ShowDialog() != DialogResult.OK) return DialogResult.Cancel;
                AddNew = ultraOptionSet2.CheckedIndex == 1;
                var excelProcess = new ExcelProcess(_fileName, TemplateKey);
                upsbLoading.Maximum = 100;
                excelProcess.Reading += ExcelProcssOnReading;
                try
                {
                    ZThreadLoadingFrm.ShowForm(LoadResource.Start, 0);
                    dt = excelProcess.Read(ListSheet);
                }
                catch (Exception exception)
                {
                    if (exception.Message.Contains(LoadResource.NotFoundException))
                    {
                        new FMessage(new Error("", exception.Message, ""), MainResource.textCaption, FormResource.ExcelProcess_GetSheet_2003_).Ok(exception);
                        return DialogResult.Cancel;
                    }
                    isRunErro = true;
                    result = exception.Message;
                }
                finally
                {
                    ZThreadLoadingFrm.CloseForm();
                }
                // Errors are gathered per sheet, so one bad cell on any sheet cancels the whole
                // import.
                if (ListSheet.Any(c => c.ErrorCells.Count > 0) || isRunErro)
                {
                    FMessage msg;
                    DialogResult dialogResult;
                    if (isRunErro)
                    {
                        msg = new FMessage(new Error("", result, ""), MainResource.textCaption,
                            AlertResource.Error_InvalidFileTemplate);
                        dialogResult = msg.Ok();
                    }
                    else
                    {
                        var mess = new StringBuilder();
                        mess.Append(AlertResource.Error_InvalidDataInExcelImport);
                        foreach (ExcelSheetObject excelSheetObject in ListSheet)
                        {
                            // Every sheet gets a header line, even sheets without errors.
                            mess.Append("\r\n----- Sheet  " + excelSheetObject.Name + "  -----\r\n");
                            foreach (KeyValuePair<int, int> keyValuePair in excelSheetObject.ErrorCells)
                            {
                                mess.Append(string.Format("\r\nLỗi tại sheet: {0} - dòng {1} - cột {2}", excelSheetObject.Name, keyValuePair.Key + 1, (CellExcel)keyValuePair.Value));
                            }
                            mess.Append("\r\n");
                        }
                        result = mess.ToString();
                        msg = new FMessage(new Error("", result, ""), MainResource.textCaption,
                            AlertResource.Error_InvalidDataInExcelImport);
                        dialogResult = msg.OkDetail();
                    }

                    if (dialogResult == DialogResult.Retry)
                    {
                        try
                        {
                            ZThreadLoadingFrm.ShowForm(LoadResource.Loading, 0);
                            // Each write starts from the file the previous call returned, so
                            // errors of all sheets pile into one file; with sheets A and B, A
                            // writes from _fileName and B from A's output, and B's output is
                            // opened.
                            string file = _fileName;
                            foreach (
                                ExcelSheetObject excelSheetObject in
                                    ListSheet.Where(c => c.ErrorCells.Count > 0))
                            {
                                file = ExcelImpSupport.Writer_Error_ImportFile(file, excelSheetObject.ErrorCells, 0, excelSheetObject.StartRowIndex, excelSheetObject.Name);
                            }
                            StartFile(file);
                        }

                        catch (Exception)
                        {
                            throw;
                        }
                        finally
                        {
                            ZThreadLoadingFrm.CloseForm();
                        }
                    }
                    return DialogResult.Cancel;
                }
                // Only non-null is checked here; an empty DataSet still returns OK.
                if (dt != null)
                {
                    return DialogResult.OK;
                }
                MessageBox.Show(FormResource.FrmReadExcel_TepTinExcelKhongHopLe,
                    FormResource.FrmReadExcel_ThongBao, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return DialogResult.Cancel;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Opens the file with its shell association; a missing file is skipped silently, a "file
        /// in use" error is shown, and any other error is rethrown.
        /// </summary>
        private void StartFile(string file)
        {
            if (File.Exists(file))
            {
                try
                {
                    System.Diagnostics.Process.Start(file);
                }
                catch (Exception ex)
                {
                    if (ex.Message.Contains(AlertResource.Error_FileBeUsed_Key))
                    {
                        FormatProcess.ShowException(ex, false, AlertResource.Error_FileBeUsed_Key);
                    }
                    else
                    {
                        throw;
                    }
                }
            }
        }
        /// <summary>
        /// Keyboard shortcuts click the buttons (Escape closes, Enter loads, F3 opens the picker),
        /// and the key is still passed to the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                switch (keyData)
                {
                    case Keys.Escape:
                        btnClose.PerformClick();
                        break;
                    case Keys.Enter:
                        btnLoadData.PerformClick();
                        break;
                    case Keys.F3:
                        btnChooseFile.PerformClick();
                        break;
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        /// <summary>
        /// Forwards ExcelProcess progress events to upsbLoading, whose Maximum is set to 100 before
        /// reading.
        /// </summary>
        private void ExcelProcssOnReading(object ob, ReadExcelEventArgs eventArgs)
        {
            FormatProcess.ExcelReading(upsbLoading, eventArgs);
        }

        /// <summary>
        /// Passes filemau to SaveAndRunFileEmbedded with the .xlsm extension, "Files" and the data
        /// folder; the link is hidden when no sample file was given.
        /// </summary>
        private void lbdmhc_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FormatProcess.SaveAndRunFileEmbedded(filemau, ".xlsm", "Files", new[] { FormatProcess.VBHXH_DATA_FOLDER });
        }

        protected override void Dispose(bool disposing)
        {
            // components stays null unless the designer adds container-owned components, hence the
            // check.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; the option set starts at index 0, so AddNew comes out false unless the
        /// user picks the second option.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmReadExcel));
            this.upsbLoading = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this.btnClose = new Infragistics.Win.Misc.UltraButton();
            this.btnLoadData = new Infragistics.Win.Misc.UltraButton();
            this.btnChooseFile = new Infragistics.Win.Misc.UltraButton();
            this.txtTenFile = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label1 = new Infragistics.Win.Misc.UltraLabel();
            this.FrmReadExcel_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.lbdmhc = new System.Windows.Forms.LinkLabel();
            this.ultraOptionSet2 = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.FGiaoDienMau_Fill_Panel.ClientArea.SuspendLayout();
            this.FGiaoDienMau_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTenFile)).BeginInit();
            this.FrmReadExcel_Fill_Panel.ClientArea.SuspendLayout();
            this.FrmReadExcel_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraOptionSet2)).BeginInit();
            this.SuspendLayout();
            // 
            // FGiaoDienMau_Fill_Panel.ClientArea
            // 
            this.FGiaoDienMau_Fill_Panel.ClientArea.Controls.Add(this.FrmReadExcel_Fill_Panel);
            this.FGiaoDienMau_Fill_Panel.Font = new System.Drawing.Font("Cambria", 9.75F);
            this.FGiaoDienMau_Fill_Panel.Location = new System.Drawing.Point(1, 0);
            this.FGiaoDienMau_Fill_Panel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.FGiaoDienMau_Fill_Panel.Size = new System.Drawing.Size(529, 320);
            // 
            // upsbLoading
            // 
            this.upsbLoading.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.upsbLoading.Location = new System.Drawing.Point(8, 290);
            this.upsbLoading.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.upsbLoading.Name = "ultraProgressBar1";
            this.upsbLoading.Size = new System.Drawing.Size(514, 26);
            this.upsbLoading.TabIndex = 15;
            this.upsbLoading.Text = "[Formatted]";
            // 
            // btnClose
            // 
            appearance1.Image = global::vBHXH.Properties.Resources.Error;
            this.btnClose.Appearance = appearance1;
            this.btnClose.Font = new System.Drawing.Font("Cambria", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(266, 223);
            this.btnClose.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnClose.Name = "ultraButton2";
            this.btnClose.Size = new System.Drawing.Size(169, 31);
            this.btnClose.TabIndex = 13;
            this.btnClose.Text = "Hủy bỏ                    Esc";
            this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
            // 
            // btnLoadData
            // 
            appearance3.Image = global::vBHXH.Properties.Resources._678091_box_out_128_24x24;
            this.btnLoadData.Appearance = appearance3;
            this.btnLoadData.Font = new System.Drawing.Font("Cambria", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLoadData.Location = new System.Drawing.Point(91, 223);
            this.btnLoadData.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnLoadData.Name = "ultraButton1";
            this.btnLoadData.Size = new System.Drawing.Size(169, 31);
            this.btnLoadData.TabIndex = 12;
            this.btnLoadData.Text = "         Lưu                   F4";
            this.btnLoadData.Click += new System.EventHandler(this.BtnLoadDataClick);
            // 
            // btnChooseFile
            // 
            appearance2.Image = global::vBHXH.Properties.Resources.file_excel_alt_128;
            this.btnChooseFile.Appearance = appearance2;
            this.btnChooseFile.Font = new System.Drawing.Font("Cambria", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnChooseFile.Location = new System.Drawing.Point(381, 55);
            this.btnChooseFile.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnChooseFile.Name = "ultraButton3";
            this.btnChooseFile.Size = new System.Drawing.Size(124, 30);
            this.btnChooseFile.TabIndex = 11;
            this.btnChooseFile.Text = "Mở file        F3";
            this.btnChooseFile.Click += new System.EventHandler(this.BtnChooseFileClick);
            // 
            // txtTenFile
            // 
            this.txtTenFile.AutoSize = false;
            this.txtTenFile.Location = new System.Drawing.Point(6, 55);
            this.txtTenFile.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtTenFile.Name = "txtTenFile";
            this.txtTenFile.ReadOnly = true;
            this.txtTenFile.Size = new System.Drawing.Size(369, 30);
            this.txtTenFile.TabIndex = 10;
            // 
            // label1
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            appearance4.BackColor2 = System.Drawing.Color.Transparent;
            this.label1.Appearance = appearance4;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Cambria", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(9, 28);
            this.label1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(202, 19);
            this.label1.TabIndex = 9;
            this.label1.Text = "Vui lòng chọn file excel cần nhập";
            // 
            // FrmReadExcel_Fill_Panel.ClientArea
            // 
            this.FrmReadExcel_Fill_Panel.ClientArea.Controls.Add(this.ultraGroupBox1);
            this.FrmReadExcel_Fill_Panel.ClientArea.Controls.Add(this.upsbLoading);
            this.FrmReadExcel_Fill_Panel.ClientArea.Controls.Add(this.btnClose);
            this.FrmReadExcel_Fill_Panel.ClientArea.Controls.Add(this.btnLoadData);
            this.FrmReadExcel_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.FrmReadExcel_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FrmReadExcel_Fill_Panel.Font = new System.Drawing.Font("Cambria", 9.75F);
            this.FrmReadExcel_Fill_Panel.Location = new System.Drawing.Point(0, 0);
            this.FrmReadExcel_Fill_Panel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.FrmReadExcel_Fill_Panel.Name = "ultraPanel1";
            this.FrmReadExcel_Fill_Panel.Size = new System.Drawing.Size(529, 320);
            this.FrmReadExcel_Fill_Panel.TabIndex = 24;
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.lbdmhc);
            this.ultraGroupBox1.Controls.Add(this.ultraOptionSet2);
            this.ultraGroupBox1.Controls.Add(this.txtTenFile);
            this.ultraGroupBox1.Controls.Add(this.label1);
            this.ultraGroupBox1.Controls.Add(this.btnChooseFile);
            this.ultraGroupBox1.Location = new System.Drawing.Point(8, 8);
            this.ultraGroupBox1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(514, 195);
            this.ultraGroupBox1.TabIndex = 17;
            this.ultraGroupBox1.Text = "Đường dẫn file";
            this.ultraGroupBox1.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
            // 
            // lbdmhc
            // 
            this.lbdmhc.AutoSize = true;
            this.lbdmhc.BackColor = System.Drawing.SystemColors.Control;
            this.lbdmhc.Location = new System.Drawing.Point(63, 95);
            this.lbdmhc.Name = "lbdmhc";
            this.lbdmhc.Padding = new System.Windows.Forms.Padding(0, 0, 0, 7);
            this.lbdmhc.Size = new System.Drawing.Size(56, 24);
            this.lbdmhc.TabIndex = 19;
            this.lbdmhc.TabStop = true;
            this.lbdmhc.Text = "Mẫu file";
            this.lbdmhc.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbdmhc_LinkClicked);
            // 
            // ultraOptionSet2
            // 
            this.ultraOptionSet2.BackColor = System.Drawing.Color.Transparent;
            this.ultraOptionSet2.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraOptionSet2.CheckedIndex = 0;
            valueListItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem1.DataValue = "Default Item";
            valueListItem1.DisplayText = "Thêm mới (xóa dữ liệu cũ)";
            valueListItem2.DataValue = "ValueListItem1";
            valueListItem2.DisplayText = "Tiếp tục cập nhật (giữ lại dữ liệu cũ)";
            this.ultraOptionSet2.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.ultraOptionSet2.ItemSpacingHorizontal = 10;
            this.ultraOptionSet2.ItemSpacingVertical = 10;
            this.ultraOptionSet2.Location = new System.Drawing.Point(62, 121);
            this.ultraOptionSet2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.ultraOptionSet2.Name = "ultraOptionSet2";
            this.ultraOptionSet2.Size = new System.Drawing.Size(311, 65);
            this.ultraOptionSet2.TabIndex = 6;
            this.ultraOptionSet2.Text = "Thêm mới (xóa dữ liệu cũ)";
            // 
            // FrmReadExcel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(531, 327);
            this.Font = new System.Drawing.Font("Cambria", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmReadExcel";
            this.Padding = new System.Windows.Forms.Padding(1, 0, 1, 7);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Đọc dữ liệu từ excel";
            this.FGiaoDienMau_Fill_Panel.ClientArea.ResumeLayout(false);
            this.FGiaoDienMau_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtTenFile)).EndInit();
            this.FrmReadExcel_Fill_Panel.ClientArea.ResumeLayout(false);
            this.FrmReadExcel_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraOptionSet2)).EndInit();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Designer-created controls; upsbLoading, txtTenFile, ultraOptionSet2 and lbdmhc are also
        /// read or changed by the logic above.
        /// </summary>
        private Infragistics.Win.UltraWinProgressBar.UltraProgressBar upsbLoading;
        private Infragistics.Win.Misc.UltraButton btnClose;
        private Infragistics.Win.Misc.UltraButton btnLoadData;
        private Infragistics.Win.Misc.UltraButton btnChooseFile;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTenFile;
        private Infragistics.Win.Misc.UltraLabel label1;
        private Infragistics.Win.Misc.UltraPanel FrmReadExcel_Fill_Panel;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet ultraOptionSet2;
        private System.Windows.Forms.LinkLabel lbdmhc;


    }
}
