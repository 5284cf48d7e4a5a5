/*
 * Lets the user list cloud backups stored for the logged-in unit and restore one of them over the
 * local database. The constructor builds a WCF client and binds an empty table so the grid layout
 * is set up. The search button fetches the backup list as XML and fills a fresh table, newest
 * first. A button cell in each row downloads that backup as base64, writes it to a zip file,
 * unpacks it into a temp folder and hands it to the restore routine. After that attempt the form
 * closes. Grid column keys come from the same property-name helper in both table building and
 * layout, so the two must stay in step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Infragistics.Shared;
using Infragistics.Win.UltraWinGrid;
using vBHXH.Base;
using vBHXH.Models.HoSoVN;
using vBHXH.ServiceReference;
using vBHXH.Utils;

namespace vBHXH.Frm.Cloud
{
    public class Restore : Form
    {

        /// <summary>
        /// Turns CloudData property expressions into column names, so table building, layout and
        /// row filling all use the same keys.
        /// </summary>
        private PropertyDefault<CloudData> _mapName = new PropertyDefault<CloudData>();
        /// <summary>
        /// Replaced in the constructor by the client from ServicesFactory; this initial instance
        /// only lives until then.
        /// </summary>
        ServicesClient client = new vBHXH.ServiceReference.ServicesClient();
        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private Infragistics.Win.Misc.UltraButton btnDong;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox3;
        private Infragistics.Win.Misc.UltraButton btnTimKiem;
        private System.Windows.Forms.Label label1;
        public Infragistics.Win.UltraWinGrid.UltraGrid ugDanhSach;

        /// <summary>
        /// InitializeComponent must run first because it creates ugDanhSach. Binding an empty table
        /// then fires InitializeLayout, so the grid is styled before any search.
        /// </summary>
        public Restore()
        {
            InitializeComponent();
            client = ServicesFactory();
            ugDanhSach.DataSource = GetTable();
        }

        /// <summary>
        /// Takes only the endpoint address from the default-configured client and pairs it with a
        /// new binding whose size limits are all Int32.MaxValue (2147483647), so large base64
        /// backup payloads and long XML lists are not rejected by default quotas.
        /// </summary>
        private vBHXH.ServiceReference.ServicesClient ServicesFactory()
        {
            vBHXH.ServiceReference.ServicesClient client = new vBHXH.ServiceReference.ServicesClient();
            #region token - Tham số
            string endpoint = client.Endpoint.Address.ToString();
            System.ServiceModel.BasicHttpBinding s = new System.ServiceModel.BasicHttpBinding();
            System.ServiceModel.EndpointAddress ea = new System.ServiceModel.EndpointAddress(endpoint);
            s.Security.Mode = System.ServiceModel.BasicHttpSecurityMode.TransportCredentialOnly;
            s.MaxReceivedMessageSize = 2147483647;
            s.MaxBufferSize = Int32.MaxValue;
            s.MaxBufferPoolSize = 2147483647;
            s.ReaderQuotas.MaxArrayLength = Int32.MaxValue;
            s.ReaderQuotas.MaxDepth = Int32.MaxValue;
            s.ReaderQuotas.MaxBytesPerRead = Int32.MaxValue;
            s.ReaderQuotas.MaxNameTableCharCount = Int32.MaxValue;
            s.ReaderQuotas.MaxStringContentLength = Int32.MaxValue;
            client = new vBHXH.ServiceReference.ServicesClient(s, ea);
            #endregion
            return client;
        }

        /// <summary>
        /// Builds the grid's schema; each search or warning makes a fresh one instead of clearing
        /// rows. Captions follow "HeaderN-Col_X" with N counted by pos: Col_STT is Header1, MaDonVi
        /// Header2, MaSoThue Header3, TimeSend Header4, File_Size Header5, Col_Action Header6.
        /// </summary>
        public DataTable GetTable()
        {
            int pos = 0;
            DataTable table = new DataTable();
            DataColumn c = table.Columns.Add("ID", typeof(int));
            // Rows never set ID, so it stays 0 in every row.
            c.DefaultValue = 0;
            c = table.Columns.Add("Col_STT", typeof(string));
            c.Caption = "Header" + ++pos + "-Col_STT";
            c = table.Columns.Add(_mapName.NameProperty<CloudData>(x => x.MaDonVi), typeof(string));
            c.Caption = "Header" + ++pos + "-Col_MaDonVi";
            c = table.Columns.Add(_mapName.NameProperty<CloudData>(x => x.MaSoThue), typeof(string));
            c.Caption = "Header" + ++pos + "-Col_MaSoThue";
            c = table.Columns.Add(_mapName.NameProperty<CloudData>(x => x.TimeSend), typeof(string));
            c.Caption = "Header" + ++pos + "-Col_TimeSend";
            // Active and Key get no caption and do not advance pos; they are hidden in
            // InitializeLayout by the literal keys "Active" and "Key", which relies on the helper
            // returning those exact names.
            c = table.Columns.Add(_mapName.NameProperty<CloudData>(x => x.Active), typeof(int));
            c = table.Columns.Add(_mapName.NameProperty<CloudData>(x => x.Key), typeof(string));
            c = table.Columns.Add(_mapName.NameProperty<CloudData>(x => x.File_Size), typeof(string));
            c.Caption = "Header" + ++pos + "-Col_File_Size";

            c = table.Columns.Add("Col_Action", typeof(string));
            c.Caption = "Header" + ++pos + "-Col_Action";
            return table;
        }

        /// <summary>
        /// Runs whenever a new DataSource is bound, so each table from GetTable gets the same
        /// hidden columns, widths and button styling.
        /// </summary>
        private void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            UltraGridBand b = e.Layout.Bands[0];
            b.Columns["ID"].Hidden = true;
            b.Columns["Active"].Hidden = true;
            b.Columns["Key"].Hidden = true;
            b.Columns[_mapName.NameProperty<CloudData>(c => c.MaDonVi)].Width = 200;
            b.Columns[_mapName.NameProperty<CloudData>(c => c.MaSoThue)].Width = 200;
            b.Columns[_mapName.NameProperty<CloudData>(c => c.TimeSend)].Width = 300;
            b.Columns[_mapName.NameProperty<CloudData>(c => c.File_Size)].Width = 200;

            b.Columns["Col_Action"].Width = 300;
            // Button style makes clicks raise ClickCellButton, the only path into a restore.
            b.Columns["Col_Action"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            b.Columns["Col_Action"].CellAppearance.BackColor = Color.CadetBlue;
            b.Columns["Col_Action"].CellAppearance.ForeColor = Color.White;
            b.Columns["Col_Action"].CellButtonAppearance.Cursor = Cursors.Hand;
            e.Layout.Override.RowSizing = RowSizing.AutoFree;
            e.Layout.Override.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
            b.Override.HeaderAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
            b.Override.HeaderPlacement = HeaderPlacement.FixedOnTop;
            this.ugDanhSach.DisplayLayout.Bands[0].Override.HeaderAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            this.ugDanhSach.DisplayLayout.Bands[0].Override.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            // Every column except Col_Action is disabled, so users cannot edit data cells and only
            // the action buttons respond.
            foreach (UltraGridColumn c in b.Columns)
            {
                if (c.Key != "Col_Action")
                    c.CellActivation = Activation.Disabled;
            }
            BaseClass.FixGrid(ugDanhSach);
            this.ugDanhSach.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
        }
        private void Restore_Load(object sender, EventArgs e)
        {

        }
        private void btnDong_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Asks the service for every backup of the logged-in unit and rebuilds the grid from the
        /// reply. Any exception, including a malformed XML element or time string, is caught below
        /// and shown.
        /// </summary>
        private void btnTimKiem_Click(object sender, EventArgs e)
        {
            try
            {
                object[] Result = null;
                // The lookup value is tax code first, then unit code, joined by a semicolon.
                string MaDonVi = string.Join(";", DangNhap.ThongTinCongTy.MaSoThue, DangNhap.ThongTinCongTy.MaDonVi);
                byte[] FileBytes = new byte[0];
                log2File.WriteLog("/Logs/4236.txt", null);
                client.Process("GetAllCloud", DangNhap.TenTaiKhoan, DangNhap.MatKhau, "GetAllCloud", "begin GetAllCloud", MaDonVi, FileBytes, ref Result);
                // A null result returns silently, leaving the grid as it was.
                if (Result == null)
                    return;
                log2File.WriteLog("/Logs/4236.txt", null);
                foreach (var o in Result)
                {
                    // Each result entry is "prefix;payload"; entries without a semicolon are
                    // ignored.
                    if (o.ToString().IndexOf(";") != -1)
                    {
                        string[] arr = o.ToString().Split(';');
                        // A "Warning" prefix means no data: the grid is reset to an empty table
                        // and the user is told.
                        if (arr[0] == "Warning")
                        {
                            DataTable tableNT = this.GetTable();
                            ugDanhSach.DataSource = tableNT;
                            ZMessageNotify.Ok("Không tìm thấy dữ liệu.", "Thông báo");
                        }
                        else if (arr[0] == "XMLCloudDatas")
                        {
                            if (arr[1] != null)
                            {
                                // Only the text between the first and second semicolon is parsed
                                // as XML. The int casts on ID and Active throw if those elements
                                // are absent.
                                XDocument xdoc = XDocument.Parse(arr[1]);
                                List<CloudData> ct = xdoc.Root.Elements("CloudData").Select(r => new CloudData() { ID = (int)r.Element("ID"), MaDonVi = (string)r.Element("MaDonVi"), MaSoThue = (string)r.Element("MaSoThue"), TimeSend = (string)r.Element("TimeSend"), File_Size = (string)r.Element("File_Size"), Active = (int)r.Element("Active"), Key = (string)r.Element("Key") }).ToList();
                                if (ct.Count > 0)
                                {
                                    DataTable table = this.GetTable();
                                    int k = 1;
                                    // TimeSend is sorted as a string, which matches time order
                                    // only while it keeps a zero-padded year-month-day layout.
                                    foreach (CloudData item in ct.OrderByDescending(c => c.TimeSend))
                                    {
                                        DataRow r = table.NewRow();
                                        r["Col_STT"] = k;
                                        r[_mapName.NameProperty<CloudData>(x => x.MaDonVi)] = item.MaDonVi;
                                        r[_mapName.NameProperty<CloudData>(x => x.MaSoThue)] = item.MaSoThue;
                                        // Assumes TimeSend starts with "yyyy-MM-dd", one
                                        // separator, then the time. For "yyyy-MM-dd hh:mm:ss" the
                                        // date is split and rebuilt as "dd/MM/yyyy", and the text
                                        // from index 11 is appended, giving "dd/MM/yyyy hh:mm:ss".
                                        string[] value = item.TimeSend.Substring(0, 10).Split('-');
                                        string v1 = value[2] + "/" + value[1] + "/" + value[0];
                                        string v2 = item.TimeSend.Substring(11);
                                        r[_mapName.NameProperty<CloudData>(x => x.TimeSend)] = v1 + " " + v2;
                                        // Integer division truncates: 2048000 becomes "2000 KB",
                                        // 1500 becomes "1 KB" and anything under 1024 becomes "0
                                        // KB". A non-numeric File_Size throws and falls to the
                                        // catch.
                                        r[_mapName.NameProperty<CloudData>(x => x.File_Size)] = (int.Parse(item.File_Size) / 1024) + " KB";
                                        r["Active"] = item.Active;
                                        r["Key"] = item.Key;
                                        // Active == 1 marks a backup already restored; the button
                                        // text reflects that and the click handler uses the same
                                        // value to decide which prompts to show.
                                        r["Col_Action"] = item.Active == 1 ? "Dữ liệu đã khôi phục" : "Khôi phục dữ liệu";
                                        k += 1;
                                        table.Rows.Add(r);
                                    }
                                    ugDanhSach.DataSource = table;
                                }
                                else
                                {
                                    // An XML list with no CloudData elements leaves the grid
                                    // unchanged and only shows a notice.
                                    ZMessageNotify.Ok("NORVOVAN HIS đã thay đổi máy chủ lưu trữ.<br>Đơn vị chưa sao lưu dữ liệu trên hệ thống.", "Thông báo");
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }

        /// <summary>
        /// Restores the backup in the active row after confirmation. Rows with Active "1" need only
        /// the first confirmation; any other row also needs a second warning about overwriting the
        /// current database.
        /// </summary>
        private void ugDanhSach_ClickCellButton(object sender, CellEventArgs e)
        {
            if (e.Cell.Column.Key == "Col_Action")
            {
                DialogResult dr = ZMessageNotify.YesNoInQuestionFoscusNo("Bạn có chắc chắn muốn khôi phục hệ thống?", "Thông báo");
                if (dr == DialogResult.Yes)
                {
                    UltraGridRow r = ugDanhSach.ActiveRow;
                    bool choice = false;
                    if (r.Cells["Active"].IsNotNullOrEmpty() && r.Cells["Active"].Value.ToString() == "1")
                    {
                        choice = true;
                    }
                    else
                    {
                        if (ZMessageNotify.YesNoWarning("Khôi phục dữ liệu sẽ ghi đè cơ sở dữ liệu mã đồng bộ hiện tại. Bạn có chắc chắn muốn khôi phục?", "Thông báo") == DialogResult.Yes)
                        {
                            choice = true;
                        }
                    }
                    if (choice)
                    {
                        // The loading form is closed on each exit path below that reaches the
                        // service, so it does not stay on screen.
                        ZThreadLoadingFrm.ShowForm("Đang tải dữ liệu...", 0);
                        try
                        {
                            object[] Result = null;
                            string key = r.Cells["Key"].Value.ToString();
                            byte[] FileBytes = new byte[0];
                            log2File.WriteLog("/Logs/4236.txt", null);
                            // The same service operation is called with the row's Key instead of
                            // the unit codes; for a key the payload after "XMLCloudDatas;" is the
                            // base64 zip itself.
                            client.Process("GetAllCloud", DangNhap.TenTaiKhoan, DangNhap.MatKhau, "GetAllCloud", "begin GetAllCloud", key, FileBytes, ref Result);
                            if (Result == null)
                            {
                                ZThreadLoadingFrm.CloseForm();
                                return;
                            }
                            log2File.WriteLog("/Logs/4236.txt", null);
                            foreach (var o in Result)
                            {
                                if (o.ToString().IndexOf(";") != -1)
                                {
                                    string[] arr = o.ToString().Split(';');
                                    if (arr[0] == "Warning")
                                    {
                                        ZThreadLoadingFrm.CloseForm();
                                        DataTable tableNT = this.GetTable();
                                        ugDanhSach.DataSource = tableNT;
                                        ZMessageNotify.Ok("Không tìm thấy dữ liệu.", "Thông báo");
                                    }
                                    else if (arr[0] == "XMLCloudDatas")
                                    {
                                        // The zip is written to a fixed name under the application
                                        // folder, so each restore overwrites the previous
                                        // download.
                                        string path = Application.StartupPath + @"\DownCloud\";
                                        if (!Directory.Exists(path)) Directory.CreateDirectory(path);
                                        string file = path + "Data.zip";
                                        byte[] File = Convert.FromBase64String(arr[1].ToString());
                                        System.IO.File.WriteAllBytes(file, File);
                                        if (System.IO.File.Exists(file))
                                        {
                                            // Loads the referenced assembly named "sddata" and
                                            // resolves the backup object types listed in
                                            // BackupBase.objectsBackup from it. If no such
                                            // reference exists, assName is null and the load fails
                                            // in the outer catch.
                                            AssemblyName assName = Assembly.GetExecutingAssembly().GetReferencedAssemblies().FirstOrDefault(a => a.Name.Equals("sddata"));
                                            Assembly myAssembly = Assembly.Load(assName);
                                            fBS bs = new fBS();
                                            var backupType = BackupBase.objectsBackup;
                                            var objects = ProcessData.GetIServices(bs, backupType.Select(x => x.Name).ToArray(), myAssembly);

                                            // The file-time suffix gives each restore its own temp
                                            // folder, so leftovers from an earlier failed run do
                                            // not mix with this one.
                                            string tmpPath = String.Format(@"{0}/{1}/{2}", System.IO.Path.GetTempPath(), "vBHXH.Temp", DateTime.Now.ToFileTime());
                                            if (!System.IO.Directory.Exists(tmpPath))
                                                System.IO.Directory.CreateDirectory(tmpPath);
                                            try
                                            {
                                                // Order matters: unzip into the temp folder, restore
                                                // from it, then delete the zip and the folder. A
                                                // failure at any step skips the remaining cleanup
                                                // and goes to the error message.
                                                ProcessData.unZipBackupFile(file, tmpPath);
                                                bs.Restore(objects, tmpPath);
                                                System.IO.File.Delete(file);
                                                System.IO.Directory.Delete(tmpPath, true);
                                                ZThreadLoadingFrm.CloseForm();
                                                // Shown as a warning because the message says the
                                                // system will log in again and check the data after
                                                // a restore.
                                                MessageBox.Show(this, "Đồng bộ dữ liệu thành công\r\nHệ thống sẽ đăng nhập trở lại và kiểm tra dữ liệu.", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            }
                                            catch (Exception ex)
                                            {
                                                ZThreadLoadingFrm.CloseForm();
                                                ZMessageNotify.OkError("Đồng bộ dữ liệu không thành công. Vui lòng kiểm tra kết nối.", "Thông báo");
                                                FormatProcess.ShowException(ex, false);
                                            }
                                            finally
                                            {
                                                // The form closes after every attempt that reaches
                                                // the unzip step, whether it succeeded or failed.
                                                // Failures before that point leave it open.
                                                Close();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            ZThreadLoadingFrm.CloseForm();
                            FormatProcess.ShowException(ex, false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Disposes designer-created components along with the form.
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
        /// Designer layout: it creates the grid, the three group boxes, the note label and both
        /// buttons, and wires InitializeLayout, ClickCellButton, both button clicks and Load to the
        /// handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Restore));
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ugDanhSach = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.btnDong = new Infragistics.Win.Misc.UltraButton();
            this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnTimKiem = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).BeginInit();
            this.ultraGroupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.ugDanhSach);
            this.ultraGroupBox1.Location = new System.Drawing.Point(13, 105);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(1050, 364);
            this.ultraGroupBox1.TabIndex = 0;
            // 
            // ugDanhSach
            // 
            this.ugDanhSach.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugDanhSach.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.ugDanhSach.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugDanhSach.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugDanhSach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugDanhSach.Location = new System.Drawing.Point(3, 0);
            this.ugDanhSach.Name = "ugDanhSach";
            this.ugDanhSach.Size = new System.Drawing.Size(1044, 361);
            this.ugDanhSach.TabIndex = 48;
            this.ugDanhSach.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ugDanhSach_InitializeLayout);
            this.ugDanhSach.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugDanhSach_ClickCellButton);
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(this.btnDong);
            this.ultraGroupBox2.Location = new System.Drawing.Point(13, 475);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(1050, 55);
            this.ultraGroupBox2.TabIndex = 1;
            // 
            // btnDong
            // 
            appearance1.Image = vBHXH.Properties.Resources.Error;
            this.btnDong.Appearance = appearance1;
            this.btnDong.Font = new System.Drawing.Font("Tahoma", 8F);
            this.btnDong.ImageSize = new System.Drawing.Size(25, 25);
            this.btnDong.Location = new System.Drawing.Point(928, 15);
            this.btnDong.Name = "btnDong";
            this.btnDong.Size = new System.Drawing.Size(116, 34);
            this.btnDong.TabIndex = 0;
            this.btnDong.Text = "Đóng";
            this.btnDong.Click += new System.EventHandler(this.btnDong_Click);
            // 
            // ultraGroupBox3
            // 
            this.ultraGroupBox3.Controls.Add(this.label1);
            this.ultraGroupBox3.Controls.Add(this.btnTimKiem);
            this.ultraGroupBox3.Location = new System.Drawing.Point(17, 14);
            this.ultraGroupBox3.Name = "ultraGroupBox3";
            this.ultraGroupBox3.Size = new System.Drawing.Size(1046, 85);
            this.ultraGroupBox3.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(39, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(264, 54);
            this.label1.TabIndex = 1;
            this.label1.Text = "Lưu ý: khôi phục dữ liệu sẽ ghi đè\r\ncơ sở dữ liệu hiện tại trên máy.\r\nVui lòng sao lưu trước khi thực hiện.";
            // 
            // btnTimKiem
            // 
            appearance2.Image = vBHXH.Properties.Resources.HT_02;
            this.btnTimKiem.Appearance = appearance2;
            this.btnTimKiem.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTimKiem.ImageSize = new System.Drawing.Size(25, 25);
            this.btnTimKiem.Location = new System.Drawing.Point(821, 26);
            this.btnTimKiem.Name = "btnTimKiem";
            this.btnTimKiem.Size = new System.Drawing.Size(219, 43);
            this.btnTimKiem.TabIndex = 0;
            this.btnTimKiem.Text = "Tìm kiếm";
            this.btnTimKiem.Click += new System.EventHandler(this.btnTimKiem_Click);
            // 
            // Restore
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1079, 535);
            this.Controls.Add(this.ultraGroupBox3);
            this.Controls.Add(this.ultraGroupBox2);
            this.Controls.Add(this.ultraGroupBox1);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Restore";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Khôi phục dữ liệu";
            this.Load += new System.EventHandler(this.Restore_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).EndInit();
            this.ultraGroupBox3.ResumeLayout(false);
            this.ultraGroupBox3.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
