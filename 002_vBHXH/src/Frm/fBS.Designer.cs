namespace vBHXH.Frm
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using vBHXH;
    using vBHXH.Base;
    using vBHXH.Frm.Controls;
    using vBHXH.Utils;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;

    public class fBS : Form
    {
        private readonly int _display;
        private BackgroundWorker bw;
        private BackgroundWorker bwRestore;
        private readonly nhibernateCor.IService.Ins_hosonhansuService _ns_hosonhansuSrv;
        private readonly nhibernateCor.IService.ItaikhoanService _taikhoanSrv;
        private readonly nhibernateCor.IService.Ilichsugiaodich_dtService _lichsugiaodichSer;
        private readonly nhibernateCor.IService.IdanhsachhosoService _danhsachhosoSer;
        private readonly nhibernateCor.IService.Ihs_attachfileService _hs_attachfileSer;
        private string pathFile;
        private readonly Type[] objectsBackup = BackupBase.objectsBackup;

        private IContainer components;
        private Label lbngaysaoluucuoi;
        private Label label3;
        private Label label2;
        private Label label1;
        private UltraTextEditor txtduongdan;
        private UltraButton btnduongdan;
        private UltraLabel ultraLabel6;
        private UltraButton btnPhuchoi;
        private UltraButton btnClose;
        private UltraButton btnsaoluu;
        private UltraLabel lbduongdan;
        private ModalPanelManager modalPanelManager1;
        private Label label4;
        private UltraNumericEditor cbngaynhac;
        private UltraCheckEditor cknhacnho;

        public fBS(int display)
        {
            bw = new BackgroundWorker();
            bwRestore = new BackgroundWorker();
            components = null;
            _ns_hosonhansuSrv = nhibernateHlp.IoC.Resolve<nhibernateCor.IService.Ins_hosonhansuService>();
            _lichsugiaodichSer = nhibernateHlp.IoC.Resolve<nhibernateCor.IService.Ilichsugiaodich_dtService>();
            _danhsachhosoSer = nhibernateHlp.IoC.Resolve<nhibernateCor.IService.IdanhsachhosoService>();
            _hs_attachfileSer = nhibernateHlp.IoC.Resolve<nhibernateCor.IService.Ihs_attachfileService>();
            _taikhoanSrv = nhibernateHlp.IoC.Resolve<nhibernateCor.IService.ItaikhoanService>();
            _display = display;
            InitializeComponent();
            if (display == 1)
            {
                btnPhuchoi.Visible = false;
                txtduongdan.Text = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "/BHXH_BACKUP_" + DateTime.Now.Day.ToString() + "-" + DateTime.Now.Month.ToString() + "-" + DateTime.Now.Year.ToString() + ".zip";
                bw.WorkerReportsProgress = true;
                bw.WorkerSupportsCancellation = true;
                bw.DoWork += new DoWorkEventHandler(this.bw_DoWork);
                bw.ProgressChanged += new ProgressChangedEventHandler(this.bw_ProgressChanged);
                bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bw_RunWorkerCompleted);
            }
            else if (display == 2)
            {
                btnsaoluu.Visible = false;
                txtduongdan.Text = vBHXH.Properties.Settings.Default.restore_path;
                bwRestore.WorkerReportsProgress = true;
                bwRestore.WorkerSupportsCancellation = true;
                bwRestore.DoWork += new DoWorkEventHandler(this.bwRestore_DoWork);
                bwRestore.ProgressChanged += new ProgressChangedEventHandler(this.bwRestore_ProgressChanged);
                bwRestore.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bwRestore_RunWorkerCompleted);
            }
            cknhacnho.Checked = vBHXH.Properties.Settings.Default.remind;
            cbngaynhac.Enabled = cknhacnho.Checked;
            cbngaynhac.Value = vBHXH.Properties.Settings.Default.daynumber;
        }

        public fBS()
        {
            bw = new BackgroundWorker();
            bwRestore = new BackgroundWorker();
            components = null;
        }

        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker helperBW = sender as BackgroundWorker;
            try
            {
                if (!string.IsNullOrEmpty(txtduongdan.Text))
                {
                    txtduongdan.Text = txtduongdan.Text.Replace(@"\", @"/");
                    var posFileNameBegin = txtduongdan.Text.LastIndexOf(@"/");
                    if (posFileNameBegin < 0)
                    {
                        MessageBox.Show(this, "Đường dẫn không đúng.", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    if (!System.IO.Directory.Exists(txtduongdan.Text.Substring(0, posFileNameBegin)))
                        System.IO.Directory.CreateDirectory(txtduongdan.Text.Substring(0, posFileNameBegin));

                    if (System.Text.RegularExpressions.Regex.IsMatch(txtduongdan.Text, @"(\.zip)$"))
                    {
                        if (System.IO.File.Exists(txtduongdan.Text))
                        {
                            System.IO.File.Delete(txtduongdan.Text);
                        }
                        var pathTempFolder = string.Format(@"{0}{1}{2}", System.IO.Path.GetTempPath(), ProcessData.GetKey2String(), DateTime.Now.ToFileTime());
                        if (!System.IO.Directory.Exists(pathTempFolder))
                            System.IO.Directory.CreateDirectory(pathTempFolder);
                        pathFile = pathTempFolder;

                        var ndbm = System.Reflection.Assembly.GetExecutingAssembly().GetReferencedAssemblies().FirstOrDefault(r => r.Name.Equals("nhibernateDa"));
                        var nhibernateDa = System.Reflection.Assembly.Load(ndbm);
                        var objectServices = ProcessData.GetIServices(this, objectsBackup.Select(x => x.Name).ToArray(), new[] { nhibernateDa });

                        Backup(objectServices, pathTempFolder, txtduongdan.Text);
                    }
                    else
                    {
                        MessageBox.Show(this, "Tên file là chưa đúng. Tên file có dạng [filename.zip]", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        e.Cancel = true;
                        return;
                    }
                }
                else
                {
                    MessageBox.Show(this, "Bạn cần chỉ đường dẫn Sao lưu.", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    e.Cancel = true;
                    return;
                }
            }
            catch (Exception)
            {
                MessageBox.Show(this, "Có lỗi xẩy ra trong khi xử lý dử liệu.", "Thông báo");
                e.Cancel = true;
            }
        }

        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
            }
            else if (e.Error != null)
            {
                MessageBox.Show(this, "Có lỗi xẩy ra trong khi xử lý dử liệu.", "Thông báo");
            }
            else
            {
                MessageBox.Show(this, "Sao lưu dữ liệu thành công.", "Kết quả");
                vBHXH.Properties.Settings.Default.restore_path = txtduongdan.Text;
                vBHXH.Properties.Settings.Default.daybackup = DateTime.Now;
                if (cknhacnho.Checked && cbngaynhac.Value != null && (int)cbngaynhac.Value > 0)
                {
                    vBHXH.Properties.Settings.Default.remind = true;
                    vBHXH.Properties.Settings.Default.daynumber = (int)cbngaynhac.Value;
                    vBHXH.Properties.Settings.Default.dayremid = DateTime.Now.AddDays(((int)cbngaynhac.Value));
                }
                else vBHXH.Properties.Settings.Default.remind = false;
                vBHXH.Properties.Settings.Default.Save();
                this.Close();
            }
            this.modalPanelManager1.Hide();
        }

        private void bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        private void bwRestore_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
            }
            else if (e.Error != null)
            {
                MessageBox.Show(this, "Có lỗi xẩy ra trong khi xử lý dử liệu.", "Thông báo");
            }
            else
            {
                vBHXH.Properties.Settings.Default.restore_path = txtduongdan.Text;
                if (cknhacnho.Checked && cbngaynhac.Value != null && (int)cbngaynhac.Value > 0)
                {
                    vBHXH.Properties.Settings.Default.remind = true;
                    vBHXH.Properties.Settings.Default.daynumber = (int)cbngaynhac.Value;
                    vBHXH.Properties.Settings.Default.dayremid = DateTime.Now.AddDays(((int)cbngaynhac.Value));
                }
                else vBHXH.Properties.Settings.Default.remind = false;
                vBHXH.Properties.Settings.Default.Save();
                MessageBox.Show(this, "Phục hồi dữ liệu thành công.", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                _ns_hosonhansuSrv.updateMaPhongBan(DangNhap.ThongTinCongTy.ID);
                _ns_hosonhansuSrv.updateMaNhanVienLuongAndHDLDRestore(DangNhap.ThongTinCongTy.ID);
                if (_lichsugiaodichSer.updateDuongDan() && _danhsachhosoSer.updateDuongDan() && _hs_attachfileSer.updateDuongDan())
                {
                    if (!_taikhoanSrv.UpdateStatusPath())
                    {
                        ZMessageNotify.OkError("Cập nhật chữ ký điện tử, sử dụng phần mềm ký trước khi nộp Hồ sơ lên cơ quan BHXH", "Thông báo");
                    }
                }
                this.Close();
            }
            this.modalPanelManager1.Hide();
        }

        private void bwRestore_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        private void bwRestore_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker helperBW = sender as BackgroundWorker;
            if (helperBW.CancellationPending)
            {
                e.Cancel = true;
            }
            else
            {
                try
                {
                    if (!string.IsNullOrEmpty(txtduongdan.Text))
                    {
                        txtduongdan.Text = txtduongdan.Text.Replace(@"\", @"/");
                        var posFileNameBegin = txtduongdan.Text.LastIndexOf(@"/");
                        if (posFileNameBegin < 0)
                        {
                            MessageBox.Show(this, "Đường dẫn không đúng.", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        if (System.IO.Directory.Exists(txtduongdan.Text.Substring(0, posFileNameBegin)) && System.Text.RegularExpressions.Regex.IsMatch(txtduongdan.Text, @"(\.zip)$"))
                        {
                            var nd = System.Reflection.Assembly.GetExecutingAssembly().GetReferencedAssemblies().FirstOrDefault(r => r.Name.Equals("nhibernateDa"));
                            var nhibernateDataSource = System.Reflection.Assembly.Load(nd);

                            //Get all src IService
                            var objectServices = ProcessData.GetIServices(this, objectsBackup.Select(x => x.Name).ToArray(), new[] { nhibernateDataSource });

                            var pathTempFolder = string.Format(@"{0}{1}{2}", System.IO.Path.GetTempPath(), ProcessData.GetKey2String(), DateTime.Now.ToFileTime());
                            if (!System.IO.Directory.Exists(pathTempFolder))
                                System.IO.Directory.CreateDirectory(pathTempFolder);
                            try
                            {
                                ProcessData.unZipBackupFile(txtduongdan.Text, pathTempFolder);
                            }
                            catch (Exception ex)
                            {
                                log2File.WriteLog(ex);
                                ZMessageNotify.OkError("Tệp này không phù hợp với phiên bản BHXH của bạn.", "Lỗi");
                                e.Cancel = true;
                                return;
                            }
                            var isUpdateFolder = false;
                            object dataKyKeKhai = null;
                            IList<nhibernateCor.Domain.kykekhai> kyKeKhais = new List<nhibernateCor.Domain.kykekhai>();
                            var _taikhoan = string.Format(@"{0}{1}.xml", pathTempFolder, @"/taikhoan");
                            var _kyKeKhai = string.Format(@"{0}{1}.xml", pathTempFolder, @"/kykekhai");
                            if (System.IO.File.Exists(_taikhoan) && System.IO.File.Exists(_kyKeKhai))
                            {
                                var taikhoanServiceType = objectsBackup.FirstOrDefault(x => x.Name == "taikhoan");
                                var genericListType = typeof(System.Collections.IList).AssemblyQualifiedName;
                                genericListType = genericListType.Replace("||type||", string.Format("{0}", taikhoanServiceType.AssemblyQualifiedName));
                                var genericListTypeVal = Type.GetType(genericListType);

                                var kyKeKhaiServiceType = objectsBackup.FirstOrDefault(x => x.Name == "kykekhai");
                                var genericListTypeKyKeKhai = typeof(System.Collections.IList).AssemblyQualifiedName;
                                genericListTypeKyKeKhai = genericListTypeKyKeKhai.Replace("||type||", string.Format("{0}", kyKeKhaiServiceType.AssemblyQualifiedName));
                                var genericListTypeValKyKeKhai = Type.GetType(genericListTypeKyKeKhai);

                                var json = ProcessData.ReadXMLToData(genericListTypeVal, _taikhoan, taikhoanServiceType.Name);
                                var taikhoans = json as IList<nhibernateCor.Domain.taikhoan>;
                                dataKyKeKhai = ProcessData.ReadXMLToData(genericListTypeValKyKeKhai, _kyKeKhai, kyKeKhaiServiceType.Name);
                                kyKeKhais = dataKyKeKhai as IList<nhibernateCor.Domain.kykekhai>;
                                //Nếu file xml kèm Taikhoan mà không tim thấy taikhoan nào thì có nghĩa file đó Taikhoan[] k phù hợp
                                if (!taikhoans.Any(c => c.CongTyId == DangNhap.ThongTinCongTy.ID))
                                {
                                    ZMessageNotify.OkError("Tệp này không phù hợp với phiên bản BHXH của bạn.", "Thông báo");
                                    e.Cancel = true;
                                    return;
                                }
                                if (taikhoans != null && taikhoans.Count > 0 && kyKeKhais != null && kyKeKhais.Count > 0)
                                {
                                    var mapID_CongTyID = taikhoans.OrderBy(c => c.ID).ToDictionary(c => c.ID);
                                    var tempKyKeKhai = kyKeKhais.Where(c => ConvertProcess.IsNullOrEmpty(c.CongTyId) && mapID_CongTyID.Keys.Contains(c.TaiKhoanId));
                                    if (tempKyKeKhai.Count() > 0 && tempKyKeKhai.Min(c => c.TaiKhoanId) < mapID_CongTyID.Min(c => c.Key))
                                    {
                                        log2File.WriteLog("Cập nhật có khiểm khuyết, TaiKhoanId chưa đạt thứ tự.");
                                    }
                                    else
                                    {
                                        foreach (var item in tempKyKeKhai)
                                        {
                                            item.CongTyId = mapID_CongTyID[item.TaiKhoanId].CongTyId;
                                            isUpdateFolder = true;
                                        }
                                    }
                                }
                            }
                            if (isUpdateFolder)
                            {
                                ProcessData.WriteDataToXML(kyKeKhais, _kyKeKhai);
                                log2File.WriteLog("Cập nhật file mã chu kỳ kê khai");
                            }
                            pathFile = pathTempFolder;
                            Restore(objectServices, pathTempFolder);
                        }
                        else
                        {
                            MessageBox.Show(this, "Đường dẫn không đúng, kiểm tra lại. Tên file có dạng [filename.zip]", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            e.Cancel = true;
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show(this, "Bạn cần chỉ đường dẫn Sao lưu.", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        e.Cancel = true;
                        return;
                    }
                }
                catch (Exception ex)
                {
                    log2File.WriteLog(ex);
                    MessageBox.Show(this, "Có lỗi xẩy ra trong khi xử lý dử liệu.", "Thông báo");
                    e.Cancel = true;
                }
            }
        }

        private void DisplayProcessPop()
        {
            var info = new Processing(this.Width * 90 / 100, (_display == 1 ? "Đang sao lưu dữ liệu" : "Đang phục hồi dữ liệu"), false, true);
            info.Cancel_Click += new EventHandler(this.info_Cancel_Click);
            this.modalPanelManager1.Show(this, info, true, false);
        }

        private void info_Cancel_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, "Bạn có chắc muốn hủy quá trình này?", "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (_display == 1) bw.CancelAsync(); else bwRestore.CancelAsync();
            }
        }

        private void Backup(System.Collections.Generic.Dictionary<Type, object> iDatas, string pathTempFolder, string pathSaveFolder)
        {
            //-IService
            var threads = new System.Collections.Generic.List<System.Threading.Thread>();
            Exception error = null;
            foreach (var item in iDatas)
            {
                System.Threading.Thread thread = new System.Threading.Thread(
                delegate ()
                {
                    try { SaveDataToXml(item.Key, item.Value, pathTempFolder); }
                    catch (Exception ex) { error = ex; }
                });
                thread.IsBackground = true;
                thread.Start();
                threads.Add(thread);
            }
            //-Dynamic
            if (System.IO.Directory.Exists(Application.StartupPath + @"/Templates"))
            {
                System.Threading.Thread folderCopy = new System.Threading.Thread(delegate ()
                {
                    CopyFolder(pathTempFolder);
                });
                folderCopy.IsBackground = true;
                folderCopy.Start();
                threads.Add(folderCopy);
            }
            if (System.IO.Directory.Exists(Application.StartupPath + @"/HoSoDinhKem"))
            {
                System.Threading.Thread folderCopy = new System.Threading.Thread(delegate ()
                {
                    CopyDinhKem(pathTempFolder);
                });
                folderCopy.IsBackground = true;
                folderCopy.Start();
                threads.Add(folderCopy);
            }

            foreach (var item in threads) { item.Join(); }
            if (error != null) throw error;
            ProcessData.ZipFolder(pathTempFolder, pathSaveFolder);
        }

        public void Restore(System.Collections.Generic.Dictionary<Type, object> iDataServices, string pathFolder)
        {
            //IService
            var threads = new System.Collections.Generic.List<System.Threading.Thread>();
            foreach (var item in iDataServices)
            {
                try
                {
                    System.Threading.Thread thread = new System.Threading.Thread(
                    delegate ()
                    {
                        SaveXmlToData(item.Key, item.Value, pathFolder);
                    });
                    thread.Start();
                    threads.Add(thread);
                }
                catch (Exception)
                {
                    break;
                }
            }
            //Dynamic
            if (System.IO.Directory.Exists(pathFolder + @"/Templates"))
            {
                System.Threading.Thread folderCopy = new System.Threading.Thread(delegate ()
                {
                    MoveFolder(pathFolder);
                });
                folderCopy.IsBackground = true;
                folderCopy.Start();
                threads.Add(folderCopy);
            }
            if (System.IO.Directory.Exists(pathFolder + @"/HoSoDinhKem"))
            {
                System.Threading.Thread folderCopy = new System.Threading.Thread(delegate ()
                {
                    MoveDinhKem(pathFolder);
                });
                folderCopy.IsBackground = true;
                folderCopy.Start();
                threads.Add(folderCopy);
            }
            foreach (var item in threads) { item.Join(); }
            // The imports wrote through their own threads' sessions: the caller's session lets go of the rows it
            // read before, so that its next reads give the restored ones (Program.Main reads the departments again).
            foreach (var item in iDataServices) item.Value.GetType().GetMethod("CommitChanges").Invoke(item.Value, null);
        }

        private void SaveDataToXml(Type key, object service, string pathFolder)
        {
            var test = service.GetType().GetMethod(@"GetAll", new Type[] { });
            var res = test.Invoke(service, null);
            System.Collections.IList values = res as System.Collections.IList;
            if (values.Count == 0) return;
            //- Write To XML
            var _loadFile = string.Format(@"{0}{1}.xml", pathFolder, @"/" + key.Name.TrimStart('I').Replace("Service", ""));

            ProcessData.WriteDataToXML(values, _loadFile);
        }

        private void SaveXmlToData(Type key, object service, string pathFolder)
        {
            try
            {
                var Import = service.GetType().GetMethod("Import");
                Type type = null;
                Type genericListTypeVal = null;
                var _pathFolder = string.Format(@"{0}{1}.xml", pathFolder, @"/" + key.Name.TrimStart('I').Replace("Service", ""));
                if (System.IO.File.Exists(_pathFolder))
                {
                    type = objectsBackup.FirstOrDefault(x => x.Name == key.Name.TrimStart('I').Replace("Service", ""));
                    var genericListType = typeof(System.Collections.IList).AssemblyQualifiedName;
                    genericListType = genericListType.Replace("||type||", string.Format("{0}", type.AssemblyQualifiedName));
                    genericListTypeVal = Type.GetType(genericListType);
                    var json = ProcessData.ReadXMLToData(genericListTypeVal, _pathFolder, type.Name);
                    var items = json as System.Collections.IList;
                    object res = Import.Invoke(service, new object[] { items, true, bwRestore });
                }
            }
            catch (Exception)
            {
            }
        }

        private void CopyFolder(string pathParentFolder)
        {
            //- Backup Templates, Chữ ký điện tử
            var _destFolder = string.Format(@"{0}{1}", pathParentFolder, "/Templates");
            var _srcFolder = string.Format(@"{0}{1}", System.IO.Path.GetDirectoryName(Application.ExecutablePath), "/Templates");
            ProcessData.DirectoryCopy(_srcFolder, _destFolder, true);
            string[] directories = System.IO.Directory.GetDirectories(_destFolder);
            foreach (var directory in directories)
            {
                if (directory.Contains(@"ChuKy"))
                {
                    string[] files = System.IO.Directory.GetFiles(directory, "*.png");
                    string[] files2 = System.IO.Directory.GetFiles(directory, "*.svn");
                    foreach (var file in files2)
                    {
                        if (file.Contains("_CS") || file.Contains("_THD") || file.Contains("_THH") || file.Contains("_"))
                            System.IO.File.Delete(file);
                    }
                    foreach (var file in files)
                    {
                        if (file.Contains("_CS") || file.Contains("_THD") || file.Contains("_THH") || file.Contains("_"))
                            System.IO.File.Delete(file);
                    }
                }
            }
        }

        private void CopyDinhKem(string pathParentFolder)
        {
            var _destFolder = string.Format(@"{0}{1}", pathParentFolder, "/HoSoDinhKem");
            var _srcFolder = string.Format(@"{0}{1}", System.IO.Path.GetDirectoryName(Application.ExecutablePath), "/HoSoDinhKem");
            ProcessData.DirectoryCopy(_srcFolder, _destFolder, true);
        }

        private void MoveFolder(string pathTempFolder)
        {
            //Templates
            var _srcFolder = string.Format(@"{0}{1}", pathTempFolder, "/Templates");
            var _destFolder = string.Format(@"{0}{1}", System.IO.Path.GetDirectoryName(Application.ExecutablePath), "/Templates");
            if (!System.IO.Directory.Exists(_destFolder))
                System.IO.Directory.CreateDirectory(_destFolder);
            //- Copy thư mục Templates từ thư mục Temp sang thư mục gốc.
            ProcessData.DirectoryCopy(_srcFolder, _destFolder, true);
        }
        private void MoveDinhKem(string pathTempFolder)
        {
            var _srcFolder = string.Format(@"{0}{1}", pathTempFolder, "/HoSoDinhKem");
            var _destFolder = string.Format(@"{0}{1}", System.IO.Path.GetDirectoryName(Application.ExecutablePath), "/HoSoDinhKem");
            if (!System.IO.Directory.Exists(_destFolder))
                System.IO.Directory.CreateDirectory(_destFolder);
            ProcessData.DirectoryCopy(_srcFolder, _destFolder, true);
        }

        private void btnphuchoi_Click(object sender, EventArgs e)
        {
            if (_display == 1)
            {
                //- Xác nhận với người dùng xem có bk cập nhật succ ko
                if (System.IO.File.Exists(txtduongdan.Text.ToString()))
                {
                    if (ZMessageNotify.YesNoInQuestion(
                        "File backup BHXH_BACKUP_" + DateTime.Now.Day.ToString() + "-" + DateTime.Now.Month.ToString() + "-" + DateTime.Now.Year.ToString() + ".zip" +
                        " có khả năng đang trùng với file backup cũ. Bạn có muốn tiếp tục tổ chức file backup không? ",
                        "Thông báo") == DialogResult.Yes)
                    {
                        if (!bw.IsBusy)
                        {
                            DisplayProcessPop();
                            bw.RunWorkerAsync();
                        }
                    }
                }
                else
                {
                    if (!bw.IsBusy)
                    {
                        DisplayProcessPop();
                        bw.RunWorkerAsync();
                    }
                }

            }
            else
            {
                //- Xác nhận phục hồi dữ liệu
                if (txtduongdan.Text != null)
                {
                    if (!System.IO.File.Exists(txtduongdan.Text.ToString()))
                    {
                        var path = txtduongdan.Text.ToString();
                        var restoreFIile = path.Substring(Math.Max(0, path.LastIndexOf("/")));
                        ZMessageNotify.OkError("Tệp tin: " + restoreFIile + " không tồn tại!", "Thông báo");
                    }
                    else
                    {

                        if (DangNhap.ThongTinCongTy.ThanhPhoId.StartsWith("N"))
                        {
                            ZMessageNotify.OkWarning("Nếu bạn ở các trung tâm tháng này ở dạng mạng và chưa nộp hồ sơ online? Giả sử " +
                                                    "bạn muốn phục hồi dữ liệu mới nhất đã dc cập nhật qua email, bạn cần sử dụng nút " +
                                                    "'Xem Code' của cột Đã nộp để ghi nhận nộp hồ sơ vào cơ quan BHXH để kết nối đến hệ " +
                                                    "thống khi lần trước bạn chưa nộp hồ sơ qua Email. Sau đó mới phục hồi lại dữ liệu.", "Cảnh báo");
                        }
                        if (ZMessageNotify.YesNoInQuestion(
                                                    "Quá trình Phục hồi dữ liệu này sẽ làm mất toàn bộ Dữ liệu cũ hiện tại. \n\n" +
                                                    "Bạn có đồng ý không?",
                                                    "Thông báo") == DialogResult.Yes)
                        {
                            if (!bwRestore.IsBusy)
                            {
                                DisplayProcessPop();
                                bwRestore.RunWorkerAsync();
                            }
                        }
                    }
                }
                else
                {
                    ZMessageNotify.OkWarning("Bạn cần chỉ đường dẫn Phục hồi.", "Cảnh báo");
                }
            }
        }

        private void btnduongdan_Click(object sender, EventArgs e)
        {
            if (_display == 1)
            {
                using (System.Windows.Forms.SaveFileDialog objSaveFileDialog = new SaveFileDialog())
                {
                    //save as zip file
                    objSaveFileDialog.RestoreDirectory = true;
                    objSaveFileDialog.FileName = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "/BHXH_BACKUP_" + DateTime.Now.Day.ToString() + "-" + DateTime.Now.Month.ToString() + "-" + DateTime.Now.Year.ToString() + ".zip";
                    objSaveFileDialog.DefaultExt = "zip";
                    objSaveFileDialog.Filter = "Zip Files|*.zip";
                    objSaveFileDialog.Title = "Lưu trữ dữ liệu";
                    if (objSaveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        txtduongdan.Text = objSaveFileDialog.FileName;
                    }
                }
            }
            if (_display == 2)
            {
                //open zip file
                System.Windows.Forms.OpenFileDialog openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
                openFileDialog1.Filter = "Zip Files|*.zip";
                openFileDialog1.FilterIndex = 1;
                openFileDialog1.Title = "Mở tệp tin sao lưu";
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    txtduongdan.Text = openFileDialog1.FileName;
                }
            }
        }

        private void cknhacnho_CheckedChanged(object sender, EventArgs e)
        {
            cbngaynhac.Enabled = cknhacnho.Checked;
        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.lbngaysaoluucuoi = new Label();
            this.label3 = new Label();
            this.label2 = new Label();
            this.label1 = new Label();
            this.txtduongdan = new UltraTextEditor();
            this.btnduongdan = new UltraButton();
            this.ultraLabel6 = new UltraLabel();
            this.btnPhuchoi = new UltraButton();
            this.btnClose = new UltraButton();
            this.btnsaoluu = new UltraButton();
            this.lbduongdan = new UltraLabel();
            this.modalPanelManager1 = new ModalPanelManager(this.components);
            this.label4 = new Label();
            this.cbngaynhac = new UltraNumericEditor();
            this.cknhacnho = new UltraCheckEditor();
            ((ISupportInitialize)(this.txtduongdan)).BeginInit();
            ((ISupportInitialize)(this.cbngaynhac)).BeginInit();
            ((ISupportInitialize)(this.cknhacnho)).BeginInit();
            this.SuspendLayout();
            // 
            // lbngaysaoluucuoi
            // 
            this.lbngaysaoluucuoi.AutoSize = true;
            this.lbngaysaoluucuoi.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lbngaysaoluucuoi.ForeColor = Color.Blue;
            this.lbngaysaoluucuoi.Location = new Point(259, 6);
            this.lbngaysaoluucuoi.Name = "lbngaysaoluucuoi";
            this.lbngaysaoluucuoi.Size = new Size(0, 13);
            this.lbngaysaoluucuoi.TabIndex = 48;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = Color.Red;
            this.label3.Location = new Point(48, 67);
            this.label3.Name = "label3";
            this.label3.Size = new Size(38, 13);
            this.label3.TabIndex = 46;
            this.label3.Text = "Thông báo";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = Color.Red;
            this.label2.Location = new Point(89, 117);
            this.label2.Name = "label2";
            this.label2.Size = new Size(305, 13);
            this.label2.TabIndex = 45;
            this.label2.Text = "Nên sao lưu dữ liệu thường xuyên để tránh mất dữ liệu.";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = Color.Red;
            this.label1.Location = new Point(113, 148);
            this.label1.Name = "label1";
            this.label1.Size = new Size(211, 13);
            this.label1.TabIndex = 44;
            this.label1.Text = "Tệp sao lưu có dạng [filename.zip]";
            // 
            // txtduongdan
            // 
            this.txtduongdan.AutoSize = false;
            this.txtduongdan.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtduongdan.Location = new Point(92, 34);
            this.txtduongdan.Name = "txtduongdan";
            this.txtduongdan.ReadOnly = true;
            this.txtduongdan.Size = new Size(324, 23);
            this.txtduongdan.TabIndex = 43;
            // 
            // btnduongdan
            // 
            this.btnduongdan.Location = new Point(422, 34);
            this.btnduongdan.Name = "btnduongdan";
            this.btnduongdan.Size = new Size(33, 23);
            this.btnduongdan.TabIndex = 42;
            this.btnduongdan.Text = "...";
            this.btnduongdan.Click += new EventHandler(this.btnduongdan_Click);
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.AutoSize = true;
            this.ultraLabel6.Location = new Point(92, 66);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new Size(262, 14);
            this.ultraLabel6.TabIndex = 41;
            this.ultraLabel6.Text = "Chọn đường dẫn tệp tin sao lưu dữ liệu.";
            // 
            // btnPhuchoi
            // 
            this.btnPhuchoi.Location = new Point(154, 242);
            this.btnPhuchoi.Name = "btnPhuchoi";
            this.btnPhuchoi.Size = new Size(83, 30);
            this.btnPhuchoi.TabIndex = 39;
            this.btnPhuchoi.Text = "Phục hồi";
            this.btnPhuchoi.Click += new EventHandler(this.btnphuchoi_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new Point(243, 242);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(83, 30);
            this.btnClose.TabIndex = 38;
            this.btnClose.Text = "Đóng";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // btnsaoluu
            // 
            this.btnsaoluu.Location = new Point(154, 242);
            this.btnsaoluu.Name = "btnsaoluu";
            this.btnsaoluu.Size = new Size(83, 30);
            this.btnsaoluu.TabIndex = 37;
            this.btnsaoluu.Text = "Sao lưu";
            this.btnsaoluu.Click += new EventHandler(this.btnphuchoi_Click);
            // 
            // lbduongdan
            // 
            this.lbduongdan.AutoSize = true;
            this.lbduongdan.Location = new Point(17, 38);
            this.lbduongdan.Name = "lbduongdan";
            this.lbduongdan.Size = new Size(69, 14);
            this.lbduongdan.TabIndex = 36;
            this.lbduongdan.Text = "Đường dẫn:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Enabled = false;
            this.label4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = Color.Blue;
            this.label4.Location = new Point(120, 6);
            this.label4.Name = "label4";
            this.label4.Size = new Size(132, 13);
            this.label4.TabIndex = 47;
            this.label4.Text = "Ngày sao lưu cuối cùng:";
            this.label4.Visible = false;
            // 
            // cbngaynhac
            // 
            this.cbngaynhac.AutoSize = false;
            this.cbngaynhac.Enabled = false;
            this.cbngaynhac.Location = new Point(286, 189);
            this.cbngaynhac.MaskInput = "nnn";
            this.cbngaynhac.MinValue = 0;
            this.cbngaynhac.Name = "cbngaynhac";
            this.cbngaynhac.PromptChar = ' ';
            this.cbngaynhac.Size = new Size(100, 23);
            this.cbngaynhac.SpinButtonDisplayStyle = ButtonDisplayStyle.Always;
            this.cbngaynhac.SpinWrap = true;
            this.cbngaynhac.TabIndex = 50;
            this.cbngaynhac.Visible = false;
            // 
            // cknhacnho
            // 
            this.cknhacnho.Enabled = false;
            this.cknhacnho.Location = new Point(98, 190);
            this.cknhacnho.Name = "cknhacnho";
            this.cknhacnho.Size = new Size(183, 20);
            this.cknhacnho.TabIndex = 40;
            this.cknhacnho.Text = "Nhắc nhở sao lưu sau (ngày):";
            this.cknhacnho.Visible = false;
            this.cknhacnho.CheckedChanged += new EventHandler(this.cknhacnho_CheckedChanged);
            // 
            // fBS
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(478, 291);
            this.ControlBox = false;
            this.Controls.Add(this.cbngaynhac);
            this.Controls.Add(this.lbngaysaoluucuoi);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtduongdan);
            this.Controls.Add(this.btnduongdan);
            this.Controls.Add(this.ultraLabel6);
            this.Controls.Add(this.cknhacnho);
            this.Controls.Add(this.btnPhuchoi);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnsaoluu);
            this.Controls.Add(this.lbduongdan);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fBS";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Sao lưu - Phục hồi dữ liệu";
            ((ISupportInitialize)(this.txtduongdan)).EndInit();
            ((ISupportInitialize)(this.cbngaynhac)).EndInit();
            ((ISupportInitialize)(this.cknhacnho)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
