/*
 * Hosts a screen made of a period tree (KyKeKhai) docked on the left and a tab control with a
 * document list, two form tabs (D01-TS and D01b-TS) and an attachments tab. Picking a period
 * passes its id to the list control, and the list's entries decide which form tabs are shown.
 * SetDataFormChildTest loads those tabs on worker threads. The threads push all control work back
 * to the UI thread with Invoke and count themselves down under a lock. Ticking a document in the
 * list (CheckHoSo) shows or hides its tab, or adds or removes an attachment row. Saving through F5
 * or the Ghi button runs ClickF5, which validates the list and then every visible tab, saves what
 * passed and reports the last failure.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using vBHXH.FrmUserControl;
using vBHXH.Utils;
using nhibernateCor.Domain;
using vBHXH.Base;
using sdenum;

namespace vBHXH.Frm
{
    public class _203_HoanTraTienBh_TuNguyen : BaseDanhsach
	{
		/// <summary>
		/// Child controls created once in the constructor and placed into their panels; every later
		/// handler talks to these instances.
		/// </summary>
		private readonly KyKeKhai _usercontrolKyKeKhai;
		private readonly _203_DanhSachHoSo _usercontrolDanhSachHoSo;
		private readonly D01b_TS _usercontrolD01BTs;
		private readonly D01_TS _usercontrolD01Ts;
		private readonly Dinh_Kem _usercontrolDinhKem;
		/// <summary>
		/// Id of the selected period as a string. SetIdRefAllTab sets it, the loader threads and
		/// SetDataFromChild copy it into the tab controls, and SaoChepDuLieu parses it with
		/// int.Parse.
		/// </summary>
		private string _idref ;
		/// <summary>
		/// When true, ProcessCmdKey ignores F2, F3, F5, F7, F8, F11 and Escape; F1, F4 and F12
		/// still work. HideButton is its only writer.
		/// </summary>
		private bool _checkkeys;
		/// <summary>
		/// Worker whose DoWork runs ClickF5 and whose completion handler shows the success message
		/// when ClickF5 returned true.
		/// </summary>
		private BackgroundWorker bgwInsert = null;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel panel2;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPage_DanhSach;
		private System.Windows.Forms.Panel panel_danhsach;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPage_D01Ts;
		private System.Windows.Forms.Panel panel_d01ts;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPage_D01bTs;
		private System.Windows.Forms.Panel panel_d01bts;
		private System.Windows.Forms.Panel panel_KyKeKhai;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPage_DinhKem;
		private System.Windows.Forms.Panel panel_Dinhkem;
		private System.Windows.Forms.Panel panel1;
		private Infragistics.Win.Misc.UltraButton btnDong;
		private Infragistics.Win.Misc.UltraButton btnGhi;
		private System.Windows.Forms.LinkLabel lbfilemau;
		private Infragistics.Win.Misc.UltraButton btnXoa;
		private Infragistics.Win.Misc.UltraButton btnLamMoi;
		private Infragistics.Win.Misc.UltraButton btnSaoChep;
		private Infragistics.Win.Misc.UltraButton btnNapDuLieu;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private Infragistics.Win.Misc.UltraLabel lbXoadong;
		private Infragistics.Win.Misc.UltraLabel lbInsert;

		public event CustomHandler ShowDialog;
		public event CustomHandler1 CloseDialog;
		public event CustomHandler2 UpdateDialog;
		public event CustomHandler3 ShowThreadLoading;
		public event CustomHandler4 KillThreadLoading;
		public delegate void CustomHandler(object sender);
		public delegate void CustomHandler1(object sender);
		public delegate void CustomHandler2(object sender, string msg);
		public delegate void CustomHandler3(object sender);
		public delegate void CustomHandler4(object sender);

		/// <summary>
		/// Used by SendData_Dinhkem to make the attachments tab visible from its worker thread.
		/// </summary>
		public Infragistics.Win.UltraWinTabControl.UltraTabPageControl DinhKemTabPage
		{
			get { return ultraTabPage_DinhKem; }
			set { ultraTabPage_DinhKem = value; }
		}

		/// <summary>
		/// Builds the layout, then creates each child control and docks it into its panel. All of
		/// this sits in one try block, so an exception from any step is shown and the steps after
		/// it are skipped.
		/// </summary>
		public _203_HoanTraTienBh_TuNguyen()
		{
            try
            {
                InitializeComponent();

                //Panel kykekhai
                _usercontrolKyKeKhai = new KyKeKhai();
                _usercontrolKyKeKhai.ChangeNode += _usercontrolKyKeKhai_ChangeNode;
                // The period tree is placed and focused before the list control exists. Its
                // ChangeNode handler is already attached, so it must not fire during construction.
                showControl_KyKeKhai(_usercontrolKyKeKhai);
                _usercontrolDanhSachHoSo = new _203_DanhSachHoSo();
                ControlsProcess.AddControlToPanel(panel_danhsach, _usercontrolDanhSachHoSo);
                _usercontrolDanhSachHoSo.CheckHoSo += CheckHoSo;
                _usercontrolD01BTs = new D01b_TS("8");
                ControlsProcess.AddControlToPanel(panel_d01bts, _usercontrolD01BTs);
                _usercontrolD01Ts = new D01_TS();
                ControlsProcess.AddControlToPanel(panel_d01ts, _usercontrolD01Ts);
                _usercontrolDinhKem = new Dinh_Kem();
                ControlsProcess.AddControlToPanel(panel_Dinhkem, _usercontrolDinhKem);
                // Sets the buttons and the template link for whichever tab is active at start-up,
                // which is the list tab.
                CheckFormSaochep();
                // This property is static on Control, so the setting applies to every control in
                // the process, not only to this screen.
                Control.CheckForIllegalCrossThreadCalls = false;

                bgwInsert = new BackgroundWorker();
                bgwInsert.DoWork += bgwInsert_DoWork;
                bgwInsert.RunWorkerCompleted += bgwInsert_RunWorkerCompleted;

                TabIndexProcess.OderByTabIndexControlInControlContainer(this);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
		}

        /// <summary>
        /// Runs when a node in the period tree changes. A positive id enables the tabs, stores the
        /// month and year and loads the list for that id. Any other id disables the tab control and
        /// hides both form tabs. A non-numeric id makes int.Parse throw, and the catch shows the
        /// exception.
        /// </summary>
        private void _usercontrolKyKeKhai_ChangeNode(object sender , KyKeKhai.ChangeStateNodeEventArgs e)
        {
            try
            {
                if (!String.IsNullOrEmpty(e.IdRef) &&  int.Parse(e.IdRef) > 0 )
                {
                    Load_DanhSach(sender, true);
                    // Here the id is above 0, so the third argument is always false and the keys
                    // stay enabled.
                    HideButton(sender, int.Parse(e.IdRef), int.Parse(e.IdRef) == 0);
                    SetNgayThang(sender, e.Thang, e.Nam);
                    SetIdRefAllTab(sender, e.IdRef,DangNhap.TaiKhoanId);
                }else
                {
                    // A negative id such as "-1" also reaches this branch, but its third argument
                    // is false, so _checkkeys is cleared even though the tabs are disabled.
                    Load_DanhSach(sender, false);
                    Hide_All_TabControl(sender, false);
                    // An empty id or an id of 0 sets _checkkeys, which disables F2, F3, F5, F7, F8, F11 and Esc.
                    HideButton(sender, String.IsNullOrEmpty(e.IdRef) ? 0 : int.Parse(e.IdRef), String.IsNullOrEmpty(e.IdRef) || int.Parse(e.IdRef) == 0);
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }

        /// <summary>
        /// Replaces whatever the period panel holds with obj, fills it and focuses it, looking it
        /// up again by its Name.
        /// </summary>
        private void showControl_KyKeKhai(Control obj)
        {
            try
            {
                panel_KyKeKhai.Controls.Clear();
                obj.Dock = DockStyle.Fill;
                panel_KyKeKhai.Controls.Add(obj);
                panel_KyKeKhai.Controls[obj.Name].Focus();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }
        /// <summary>
        /// First period of the list passed to LoadKyKeKhai. SaoChepDuLieu reads its Loai and passes
        /// the whole object on.
        /// </summary>
        private kykekhai Kykekhai { get; set; }

        /// <summary>
        /// Opens the screen on the first period of the list; an empty list leaves everything
        /// untouched. Both form tabs are hidden first, and SetIdRefAllTab then reloads the list,
        /// which shows again only the tabs whose entries are set.
        /// </summary>
        public void LoadKyKeKhai(IList<kykekhai> lstKyKeKhai)
        {
            try
            {
                if (lstKyKeKhai.Count > 0)
                {
                    Kykekhai = lstKyKeKhai[0];
                    Hide_All_TabControl(null, false);
                    Load_DanhSach(null, true);
                    SetNgayThang(null, Kykekhai.Thang, Kykekhai.Nam);
                    // Passing false clears _checkkeys, so all function keys work after a load.
                    HideButton(null, 0, false);
                    SetIdRefAllTab(null, Kykekhai.ID.ToString(),Kykekhai.TaiKhoanId);
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }


        /// <summary>
        /// The order matters: _idref must be set before LoadTabByCheckState starts the loader
        /// threads, because each thread reads it. The list control also gets the id before its
        /// Load_FormDanhSach call.
        /// </summary>
        private void SetIdRefAllTab(object sender,string idRef,int idTaiKhoan)
        {
            try
            {
                _idref = idRef;
                _usercontrolDanhSachHoSo.IdRef = idRef;
                _usercontrolDanhSachHoSo.Load_FormDanhSach();
                LoadTabByCheckState();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }

        /// <summary>
        /// Reads LstDanhMucHs after the list reload. With no entries, no loader threads start and
        /// the attachments tab is not reloaded either.
        /// </summary>
        private void LoadTabByCheckState()
        {
            try
            {
                if (_usercontrolDanhSachHoSo.LstDanhMucHs.Count > 0)
                {
                    SetDataFormChildTest(_usercontrolDanhSachHoSo.LstDanhMucHs);
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }

		/// <summary>
		/// Clears the error icon on every tab, since ClickF5 sets those icons, then enables or
		/// disables the whole tab control and refreshes the buttons for the active tab.
		/// </summary>
		private void Load_DanhSach(object sender, bool b)
		{
			try
			{
				foreach (Infragistics.Win.UltraWinTabControl.UltraTab t in uTab.Tabs)
				{
					t.Appearance.Image = null;
				}

				uTab.Enabled = b;
				CheckFormSaochep();
			}
			catch (Exception ex)
			{
				FormatProcess.ShowException(ex, false);
			}
		}

		/// <summary>
		/// Only the two form tabs are toggled; the list and attachments tabs stay as they are.
		/// </summary>
		private void Hide_All_TabControl(object sender, bool b)
		{
			try
			{
				ultraTabPage_D01bTs.Tab.Visible = b;
				ultraTabPage_D01Ts.Tab.Visible = b;
			}
			catch (Exception ex)
			{
				FormatProcess.ShowException(ex, false);
			}
		}

        /// <summary>
        /// Passes the month and year on to the list control through GanThangNam.
        /// </summary>
        private void SetNgayThang(object sender, int thang, int nam)
        {
            try
            {
                GanThangNam(thang, nam);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }


        private void GanThangNam(int thang, int nam)
        {
            try
            {
                _usercontrolDanhSachHoSo.Thang = thang;
                _usercontrolDanhSachHoSo.Nam = nam;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }


        /// <summary>
        /// Only b is used: it becomes _checkkeys. The value of a has no effect here.
        /// </summary>
        private void HideButton(object sender, int a, bool b)
        {
            try
            {
                _checkkeys = b;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }

        /// <summary>
        /// Handler for the list control's CheckHoSo event. It forwards the tick state, the document
        /// name, a file name and a link id to SetDataFromChild.
        /// </summary>
        private void CheckHoSo(object sender, bool checkState, string i, string filename,string idLienket)
        {
            try
            {
                SetDataFromChild(checkState, i, filename, idLienket);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }


        /// <summary>
        /// Matches i against the resource names of the two forms and the attachment entry; any
        /// other name does nothing. A form tab is shown or hidden to match the tick and reloaded
        /// for _idref only when ticked. For the attachment entry, a tick adds a row keyed by
        /// idLienKet and an untick removes that row.
        /// </summary>
        private void SetDataFromChild(bool check, string i, string filename, string idLienKet)
        {
            try
            {
                if (i.Equals(MainResource.txtd01bts))
                {
                    ultraTabPage_D01bTs.Tab.Visible = check;
                    if (!check) return;
                    _usercontrolD01BTs.IdRef = _idref;
                    _usercontrolD01BTs.LoadForm();
                    
                }
                else if (i.Equals(MainResource.txtd01ts))
                {
                    ultraTabPage_D01Ts.Tab.Visible = check;
					if (!check) return;
                    _usercontrolD01Ts.IdRef = _idref;
                    _usercontrolD01Ts.LoadForm();
                }
                else if (i.Equals(MainResource.txths_attachfile))
                {
                    if (check)
                    {
                        var dicFile = new Dictionary<string, string>()
                        {
                            {"FileData",  filename},
                            {"IdrefSave",  idLienKet.ToString()}
                        };
                        _usercontrolDinhKem.Keys_Insert(dicFile);
                    }

                    else
                        _usercontrolDinhKem.XoaDong(idLienKet.ToString());
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }

        /// <summary>
        /// Number of loader threads started in the current round. It is written before any thread
        /// starts, so every thread compares against the final count.
        /// </summary>
        private int _totalThread = 0;
        /// <summary>
        /// Guards _totalThreadCount, so that exactly one thread sees the count reach the total and
        /// closes the loading form.
        /// </summary>
        private readonly object _lockTotal = new object();
        private int _totalThreadCount = 0;
        /// <summary>
        /// Error icon loaded once by ClickF5 and reused for every tab it marks.
        /// </summary>
        private Bitmap _imageError;
        /// <summary>
        /// Builds up to 20 threads. Slot 0 is always the attachments loader, followed by one thread
        /// per list entry that names a form and is ticked; an unticked entry hides its tab instead.
        /// Example: entries D01-TS ticked and D01b-TS unticked give i = 2. The D01b tab is hidden,
        /// and two threads run, so the second one to finish closes the loading form.
        /// </summary>
        public void SetDataFormChildTest(List<TrangThaiHoSo> items)
        {
            try
            {
                var aThread = new Thread[20];
				var i = 0;
                // Both counters are reset before any thread starts, so a finished round does not
                // count toward the next.
                _totalThread = 0;
                _totalThreadCount = 0;
				//thread dinh kem
                aThread[i] = new Thread(SendData_Dinhkem);
                i++;
				foreach (TrangThaiHoSo tt in items)
				{
					if (tt.TenHoSo.Equals(MainResource.txtd01ts))
					{
						if (tt.TrangThai)
						{
                            aThread[i] = new Thread(SendData_D01TS);
							i++;
						}
						else
							ultraTabPage_D01Ts.Tab.Visible = false;
					}
					else if (tt.TenHoSo.Equals(MainResource.txtd01bts))
					{
						if (tt.TrangThai)
						{
                            aThread[i] = new Thread(SendData_D01bTS);
							i++;
						}
						else
							ultraTabPage_D01bTs.Tab.Visible = false;
					}
				}
                // Slot 0 is always filled, so i is at least 1. The screen is therefore always
                // disabled and the loading form always shown here.
                if (i > 0)
                {
                    Enabled = false;
                    ZThreadLoadingFrm.ShowForm(MainResource.msgLoading, 0);
                }

                _totalThread = i;

                if (_totalThread > 0)
                {
                    // Only filled slots are started; the slots after i stay null.
                    for (int j = 0; j < aThread.Length; j++)
                    {
                        if (aThread[j] != null)
                        {
                            aThread[j].Start();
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
        /// Raises ShowDialog with no sender.
        /// </summary>
        public void ShowWaiting()
        {
            ShowDialog(null);
        }

        /// <summary>
        /// Closes the shared loading form. The loader threads call this through Invoke, so it runs
        /// on the UI thread.
        /// </summary>
        private void KillThread()
        {
            try
            {
                ZThreadLoadingFrm.CloseForm();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }

        /// <summary>
        /// Runs on a worker thread. Control properties, the tab's Visible flag and LoadForm are
        /// pushed to the UI thread with Invoke, which blocks until the UI thread has run them.
        /// </summary>
        public void SendData_Dinhkem()
        {
            Invoke(new Action(() => { DinhKemTabPage.Tab.Visible = true; }));
            Invoke(new Action<Int32>((LoaiDinhKemf) =>
            {
                _usercontrolDinhKem.LoaiDinhKem = LoaiDinhKemf;
            }), 0);
            Invoke(new Action<string>((IdRef) =>
            {
                _usercontrolDinhKem.IdRef = IdRef;
            }), _idref);
            Invoke(new Action(() =>
            {
                _usercontrolDinhKem.LoadForm();
            }));
            // Counts this thread as finished. The thread that brings the count up to _totalThread
            // closes the dialog, enables the screen again and closes the loading form.
            lock (_lockTotal)
            {
                _totalThreadCount++;
                if (_totalThreadCount == _totalThread)
                {
                    CloseDialog(null);
                    ThreadProcess.SetPropertyThreadSafe(this, f => f.Enabled, true);
                    Invoke(new Action(() => KillThread()));
                }

            }
        }

        /// <summary>
        /// Same steps as SendData_Dinhkem for the D01-TS tab, without the attachment type.
        /// </summary>
        public void SendData_D01TS()
        {
            Invoke(new Action(() => { ultraTabPage_D01Ts.Tab.Visible = true; }));
            Invoke(new Action<string>((IdRef) =>
            {
                _usercontrolD01Ts.IdRef = IdRef;
            }), _idref);
            Invoke(new Action(() =>
            {
                _usercontrolD01Ts.LoadForm();
            }));
            lock (_lockTotal)
            {
                _totalThreadCount++;
                if (_totalThreadCount == _totalThread)
                {
                    CloseDialog(null);
                    ThreadProcess.SetPropertyThreadSafe(this, f => f.Enabled, true);
                    Invoke(new Action(() => KillThread()));
                }

            }
        }

        /// <summary>
        /// Same steps as SendData_D01TS, applied to the D01b-TS tab and its control.
        /// </summary>
        public void SendData_D01bTS()
        {
            Invoke(new Action(() => { ultraTabPage_D01bTs.Tab.Visible = true; }));
            Invoke(new Action<string>((IdRef) =>
            {
                _usercontrolD01BTs.IdRef = IdRef;
            }), _idref);
            Invoke(new Action(() =>
            {
                _usercontrolD01BTs.LoadForm();
            }));
            lock (_lockTotal)
            {
                _totalThreadCount++;
                if (_totalThreadCount == _totalThread)
                {
                    CloseDialog(null);
                    ThreadProcess.SetPropertyThreadSafe(this, f => f.Enabled, true);
                    Invoke(new Action(() => KillThread()));
                }

            }
        }

        /// <summary>
        /// Sets the buttons and labels from the active tab. The blocks are checked in order, so
        /// later ones override earlier ones. Copy and load are enabled only on D01-TS, and the
        /// template link shows only there. Delete and refresh are disabled only on the attachments
        /// tab and enabled on every other tab.
        /// </summary>
        private void CheckFormSaochep()
        {
            try
            {
                lbfilemau.Visible = ultraTabPage_D01Ts.Tab.Active;
	            if (ultraTabPage_DanhSach.Tab.Active)
	            {
                    btnSaoChep.Enabled = false;
                    btnNapDuLieu.Enabled = false;
		            lbInsert.Visible =false;
		            lbXoadong.Visible = false;
	            }
				if (ultraTabPage_D01bTs.Tab.Active)
                {
                    btnSaoChep.Enabled = false;
                    btnNapDuLieu.Enabled = false;
                    btnLamMoi.Enabled = true;
		            lbInsert.Visible = false;
		            lbXoadong.Visible = false;
						
				}
				if (ultraTabPage_D01Ts.Tab.Active)
                {
                    btnSaoChep.Enabled = true;
                    btnNapDuLieu.Enabled = true;
                    btnLamMoi.Enabled = true;
		            lbInsert.Visible =true;
		            lbXoadong.Visible = true;
				}
				if (ultraTabPage_DinhKem.Tab.Active)
				{
                    lbfilemau.Visible = false;
                    btnSaoChep.Enabled = false;
                    btnNapDuLieu.Enabled = false;
                    btnLamMoi.Enabled = false;

		            lbInsert.Visible = true;
		            lbXoadong.Visible = true;
                    btnXoa.Enabled = false;

				}
                else
                {
                    btnXoa.Enabled = true;
                    btnLamMoi.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
		}


		/// <summary>
		/// Re-applies the button states after a click on the tab control, for example when a tab
		/// has been switched.
		/// </summary>
		private void ultraTabControl1_Click(object sender, EventArgs e)
		{
			try
			{
				CheckFormSaochep();
			}
			catch (Exception ex)
			{
				FormatProcess.ShowException(ex, false);
			}
		}


		/// <summary>
		/// The template link does something only while the D01-TS tab is active.
		/// </summary>
		private void lblFileMau_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				if (ultraTabPage_D01Ts.Tab.Active)
					_usercontrolD01Ts.FileMau();
			}
			catch (Exception ex)
			{
				FormatProcess.ShowException(ex, false);
			}
		}
        
        /// <summary>
        /// Closes the dialog and shows the success message when ClickF5 returned true; a false
        /// result shows nothing more here, since ClickF5 has already shown its own error.
        /// </summary>
        private void bgwInsert_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            CloseDialog(null);
            if ((bool)e.Result) MessageBox.Show(MainResource.msgCapNhatThanhCong, MainResource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);

        }
        void bgwInsert_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                e.Result = ClickF5();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }

        /// <summary>
        /// F12 closes the screen and returns true, so the key stops there. Every other key, handled
        /// or not, is still passed to the base class. F3 and Escape are skipped on the attachments
        /// tab. F6, F9 and F10 do nothing here.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            try
            {
                switch (keyData)
                {
                    case System.Windows.Forms.Keys.F1:
                        _usercontrolKyKeKhai.AddOrUpdateNode();
                        break;
                    case System.Windows.Forms.Keys.F4:
                        _usercontrolKyKeKhai.Key_F4();
                        break;

                    case System.Windows.Forms.Keys.F3:
                        if (_checkkeys) break;
	                    if (!ultraTabPage_DinhKem.Tab.Active)
		                    ClickF3();
                        break;

                    case System.Windows.Forms.Keys.F5:
			            if (_checkkeys) break;
			            {
				            // F5 asks for confirmation and then runs ClickF5 on the UI thread, the
				            // same path as the Ghi button.
				            if (DialogResult.Yes == MessageBox.Show(MainResource.msgThaydoicapnhat, MainResource.textCaption,
				                                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question))
				            {
					            if (ClickF5())
						            MessageBox.Show(MainResource.msgCapNhatThanhCong, MainResource.textCaption,
						                            MessageBoxButtons.OK, MessageBoxIcon.Information);

				            }
			            }
			            break;

                    case System.Windows.Forms.Keys.F7:
                        if (_checkkeys) break;
                        {
                            SaoChepDuLieu();
                        }
                        break;
                    case System.Windows.Forms.Keys.F8:
                        if (_checkkeys) break;
                        {
                            NhapDuLieu();
                        }
                        break;

                    case System.Windows.Forms.Keys.F11:
                        if (_checkkeys) break;
                        ClickF11();
                        break;
                    case System.Windows.Forms.Keys.F12:
                        btnDong.PerformClick();
                        return true;
				    case System.Windows.Forms.Keys.F2:
					    if (_checkkeys) break;
					    ClickInsert();
					    break;
				    case System.Windows.Forms.Keys.Escape:
					    if (_checkkeys) break;
					    if (!ultraTabPage_DinhKem.Tab.Active)
						    ClickEsc();
					    break;
				    case System.Windows.Forms.Keys.F6:
					    break;
				    case System.Windows.Forms.Keys.F9:
					    break;
				    case System.Windows.Forms.Keys.F10:
					    break;
			    }
			    return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
                return base.ProcessCmdKey(ref msg, keyData);
            }
	    }

		#region Button



		private void btnNhapLai_Click(object sender, EventArgs e)
		{
			try
			{
				ClickEsc();
			}
			catch (Exception ex)
			{
				FormatProcess.ShowException(ex, false);
			}
		}

		/// <summary>
		/// Both branches call ClickF3. On the attachments tab this button is disabled by
		/// CheckFormSaochep, which matches the F3 key skipping that tab.
		/// </summary>
		private void btnXoa_Click(object sender, EventArgs e)
		{
			try
			{
				if (ultraTabPage_DanhSach.Tab.Active)
				{
					ClickF3();
				}else
				{
	                ClickF3();

				}
			}
			catch (Exception ex)
			{
				FormatProcess.ShowException(ex, false);
			}
		}

		/// <summary>
		/// Asks for confirmation, then saves through ClickF5; ClickF5 reports its own errors, so
		/// only success is shown here.
		/// </summary>
		private void btnGhi_Click(object sender, EventArgs e)
		{
			try
			{
				if (DialogResult.Yes == MessageBox.Show(MainResource.msgThaydoicapnhat, MainResource.textCaption,
														MessageBoxButtons.YesNo, MessageBoxIcon.Question))
				{
	                if (ClickF5()) MessageBox.Show(MainResource.msgCapNhatThanhCong, MainResource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
					
				}
			}
			catch (Exception ex)
			{
				FormatProcess.ShowException(ex, false);
			}
		}


		/// <summary>
		/// Closing goes through FormatProcess.ApplicationExit; F12 reaches it too through
		/// PerformClick.
		/// </summary>
		private void btnDong_Click(object sender, EventArgs e)
		{
			FormatProcess.ApplicationExit(this);
		}

		private void btnSaoChep_Click(object sender, EventArgs e)
		{
			try
			{
				SaoChepDuLieu();
			}
			catch (Exception ex)
			{
				FormatProcess.ShowException(ex, false);
			}
		}

		private void btnNapDuLieu_Click(object sender, EventArgs e)
		{
			try
			{
				NhapDuLieu();
			}
			catch (Exception ex)
			{
				FormatProcess.ShowException(ex, false);
			}
		}



		/// <summary>
		/// Copying applies only to D01-TS. It passes the period's Loai as text, the parsed period
		/// id and the period itself, so Kykekhai must have been set by LoadKyKeKhai.
		/// </summary>
		private void SaoChepDuLieu()
		{

			if (ultraTabPage_D01Ts.Tab.Active) {
				_usercontrolD01Ts.ShowDialogSaoChep(Kykekhai.Loai.ToString(), int.Parse(_idref), Kykekhai);
				return;
			}
		}

		/// <summary>
		/// Loading data applies only to the D01-TS tab; on any other tab nothing happens.
		/// </summary>
		private void NhapDuLieu()
		{
			if (ultraTabPage_D01Ts.Tab.Active) {
				_usercontrolD01Ts.NapDuLIeu();
				return;
			}
		}

		/// <summary>
		/// Deletes through BaseClass.Xoa. Only when it returns true and the list tab is active does
		/// the list reload its tabs, select the list tab again and clear the error icons.
		/// </summary>
		private void ClickF3()
		{
			if (BaseClass.Xoa(uTab, ultraTabPage_DanhSach.Tab.Active) && ultraTabPage_DanhSach.Tab.Active)
			{
				LoadTabByCheckState();
				uTab.SelectedTab = ultraTabPage_DanhSach.Tab;
				ReserTabpage();
			}
		}

		/// <summary>
		/// Clears the error icons from the list and the two form tabs; the attachments tab keeps
		/// its icon.
		/// </summary>
		private void ReserTabpage()
		{
			ultraTabPage_DanhSach.Tab.Appearance.Image = null;
			ultraTabPage_D01bTs.Tab.Appearance.Image = null;
			ultraTabPage_D01Ts.Tab.Appearance.Image = null;
		}

        /// <summary>
        /// Saves everything and returns true only when every check passed. The loading form opened
        /// here is closed on each of the three return paths before any message box appears.
        /// </summary>
        public bool ClickF5()
        {
			ZThreadLoadingFrm.ShowForm(MainResource.msgLoading, 0);
            System.Reflection.Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();
            // The error image is read once and kept. If the resource is missing, img stays null
            // and failing tabs are marked with no icon.
            Bitmap img = _imageError;
            if (img == null)
            {
                System.IO.Stream str = asm.GetManifestResourceStream(MainResource.txtImageError);
                if (str != null)
                    img = _imageError = new Bitmap(str);
            }
            bool flag = true;
            bool nCheck = _usercontrolDanhSachHoSo.ValidateData();
            bool nCheck1 = true;
            bool nCheck2 = true;
            bool nCheck3 = true;
            // A failed list check stops everything: no tab is checked and nothing is saved.
            if (!nCheck)
            {
				ZThreadLoadingFrm.CloseForm();
                MessageBox.Show(MainResource.msgErrorGhiSoLieu,
                     MainResource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ultraTabPage_DanhSach.Tab.Appearance.Image = img;
                flag = false;
                return false;
            }
            else
            {
                ultraTabPage_DanhSach.Tab.Appearance.Image = null;
            }

            // Message used when no tab fails. Each tab that fails replaces it, so the last failing
            // tab in the order D01b, D01-TS, attachments decides the message.
            string msgValidate = MainResource.msgCheckGhi;
		  
            if (ultraTabPage_D01bTs.Tab.Visible)
            {
                // For the tabs, a true result from ValidateData marks a failure and sets the error
                // icon, the opposite of the list check above. A tab is saved below only when its
                // result was false.
                nCheck1 = _usercontrolD01BTs.ValidateData();
                if (!nCheck1)
                {
                    ultraTabPage_D01bTs.Tab.Appearance.Image = null;
                }
                else
                {
                    ultraTabPage_D01bTs.Tab.Appearance.Image = img;
                    flag = false;
                    msgValidate = String.Format(MainResource.msgErrorGhi, MainResource.txt_D01B);
                }
            }
            if (ultraTabPage_D01Ts.Tab.Visible)
            {
                nCheck3 = _usercontrolD01Ts.ValidateData();
                if (!nCheck3)
                {
                    ultraTabPage_D01Ts.Tab.Appearance.Image = null;
                }
                else
                {
                    ultraTabPage_D01Ts.Tab.Appearance.Image = img;
                    flag = false;
                    msgValidate = String.Format(MainResource.msgErrorGhi, "D01-TS");
                }
            }
            if (ultraTabPage_DinhKem.Tab.Visible)
            {
                nCheck2 = _usercontrolDinhKem.ValidateData();
                if (!nCheck2)
                {
                    ultraTabPage_DinhKem.Tab.Appearance.Image = null;
                }
                else
                {
                    ultraTabPage_DinhKem.Tab.Appearance.Image = img;
                    flag = false;
                    msgValidate = MainResource.msgThieuFileDinhKem;
                }
            }

            // nCheck is always true here, since its false case returned above. The list is saved,
            // then every visible tab whose check passed, even when another tab failed. Example:
            // D01b fails and D01-TS passes. The list and D01-TS are saved, D01b is not, and the
            // D01B error message is returned as false.
            if (nCheck)
            {
                _usercontrolDanhSachHoSo.Ghi_DanhSachHoSo();
                if (ultraTabPage_D01bTs.Tab.Visible)
                {
                    if (!nCheck1)
                    {
                        _usercontrolD01BTs.SaveAndLoad();
                    }
                }
                if (ultraTabPage_D01Ts.Tab.Visible)
                {
                    if (!nCheck3)
                    {
                        _usercontrolD01Ts.SaveAndLoad();
                    }
                }
                if (ultraTabPage_DinhKem.Tab.Visible)
                {
                    if (!nCheck2)
                    {
                        _usercontrolDinhKem.SaveAndLoad();
                    }
                }

            }
            if (!flag)
            {
				ZThreadLoadingFrm.CloseForm();
                MessageBox.Show(msgValidate,
                     MainResource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            else
            {
				ZThreadLoadingFrm.CloseForm();
                flag = true;
                return flag;
            }

        }

        /// <summary>
        /// Deletes a row on the D01-TS or attachments tab; on the other tabs nothing happens.
        /// </summary>
        private void ClickF11()
        {
            if (ultraTabPage_D01Ts.Tab.Active)
            {
                _usercontrolD01Ts.XoaDong();
                return;
            }

            if (ultraTabPage_DinhKem.Tab.Active)
            {
                _usercontrolDinhKem.XoaDong();
                return;
            }
        }

        /// <summary>
        /// Adds a row on the D01-TS tab, or an attachment row with the resource-defined file and id
        /// values on the attachments tab.
        /// </summary>
        private void ClickInsert()
        {
            if (ultraTabPage_D01Ts.Tab.Active)
            {
                _usercontrolD01Ts.Keys_Insert();
                return;
            }
            if (ultraTabPage_DinhKem.Tab.Active)
            {
                Dictionary<string, string> dicFile = new Dictionary<string, string>()
                    {
                        {"FileData",  MainResource.txtFileData},
                        {"IdrefSave",  MainResource.txtIdRefSave}
                    };
                _usercontrolDinhKem.Keys_Insert(dicFile);
                return;
            }
        }

        /// <summary>
        /// Refreshes through BaseClass.LamMoi, with the same follow-up steps as ClickF3 when it
        /// returns true and the list tab is active.
        /// </summary>
        private void ClickEsc()
        {
            if (BaseClass.LamMoi(uTab, ultraTabPage_DanhSach.Tab.Active) && ultraTabPage_DanhSach.Tab.Active)
            {
                LoadTabByCheckState();
                uTab.SelectedTab = ultraTabPage_DanhSach.Tab;
                ReserTabpage();
                return;
            }
        }
        #endregion

        /// <summary>
        /// Moves focus into the D01-TS control whenever its tab is selected.
        /// </summary>
        private void ultraTabControl1_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            try
            {
                if (e.Tab.TabPage == ultraTabPage_D01Ts)
                {
                    _usercontrolD01Ts.FocusElement();
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }

        /// <summary>
        /// Disposes the designer container and then lets the base class dispose the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. A bottom bar holds the buttons, the template link and the key-hint
        /// labels. A fill panel holds the period panel docked left and uTab on the right with four
        /// tabs: list, D01-TS, D01b-TS and attachments. The period panel starts hidden. The tab
        /// control's SelectedTabChanged and Click handlers are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            this.ultraTabPage_DanhSach = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_danhsach = new System.Windows.Forms.Panel();
            this.ultraTabPage_D01Ts = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_d01ts = new System.Windows.Forms.Panel();
            this.ultraTabPage_D01bTs = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_d01bts = new System.Windows.Forms.Panel();
            this.ultraTabPage_DinhKem = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_Dinhkem = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.uTab = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.panel_KyKeKhai = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnDong = new Infragistics.Win.Misc.UltraButton();
            this.btnGhi = new Infragistics.Win.Misc.UltraButton();
            this.lbfilemau = new System.Windows.Forms.LinkLabel();
            this.btnXoa = new Infragistics.Win.Misc.UltraButton();
            this.btnLamMoi = new Infragistics.Win.Misc.UltraButton();
            this.btnSaoChep = new Infragistics.Win.Misc.UltraButton();
            this.btnNapDuLieu = new Infragistics.Win.Misc.UltraButton();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.lbInsert = new Infragistics.Win.Misc.UltraLabel();
            this.lbXoadong = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPage_DanhSach.SuspendLayout();
            this.ultraTabPage_D01Ts.SuspendLayout();
            this.ultraTabPage_D01bTs.SuspendLayout();
            this.ultraTabPage_DinhKem.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uTab)).BeginInit();
            this.uTab.SuspendLayout();
            this.panel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPage_DanhSach
            // 
            this.ultraTabPage_DanhSach.Controls.Add(this.panel_danhsach);
            this.ultraTabPage_DanhSach.Location = new System.Drawing.Point(1, 1);
            this.ultraTabPage_DanhSach.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraTabPage_DanhSach.Name = "";
            this.ultraTabPage_DanhSach.Size = new System.Drawing.Size(506, 262);
            // 
            // panel_danhsach
            // 
            this.panel_danhsach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_danhsach.Location = new System.Drawing.Point(0, 0);
            this.panel_danhsach.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_danhsach.Name = "";
            this.panel_danhsach.Size = new System.Drawing.Size(506, 262);
            this.panel_danhsach.TabIndex = 0;
            // 
            // ultraTabPage_D01Ts
            // 
            this.ultraTabPage_D01Ts.Controls.Add(this.panel_d01ts);
            this.ultraTabPage_D01Ts.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPage_D01Ts.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraTabPage_D01Ts.Name = "";
            this.ultraTabPage_D01Ts.Size = new System.Drawing.Size(506, 262);
            // 
            // panel_d01ts
            // 
            this.panel_d01ts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_d01ts.Location = new System.Drawing.Point(0, 0);
            this.panel_d01ts.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_d01ts.Name = "";
            this.panel_d01ts.Size = new System.Drawing.Size(506, 262);
            this.panel_d01ts.TabIndex = 0;
            // 
            // ultraTabPage_D01bTs
            // 
            this.ultraTabPage_D01bTs.Controls.Add(this.panel_d01bts);
            this.ultraTabPage_D01bTs.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPage_D01bTs.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraTabPage_D01bTs.Name = "";
            this.ultraTabPage_D01bTs.Size = new System.Drawing.Size(506, 262);
            // 
            // panel_d01bts
            // 
            this.panel_d01bts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_d01bts.Location = new System.Drawing.Point(0, 0);
            this.panel_d01bts.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_d01bts.Name = "";
            this.panel_d01bts.Size = new System.Drawing.Size(506, 262);
            this.panel_d01bts.TabIndex = 0;
            // 
            // ultraTabPage_DinhKem
            // 
            this.ultraTabPage_DinhKem.Controls.Add(this.panel_Dinhkem);
            this.ultraTabPage_DinhKem.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPage_DinhKem.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraTabPage_DinhKem.Name = "";
            this.ultraTabPage_DinhKem.Size = new System.Drawing.Size(506, 262);
            // 
            // panel_Dinhkem
            // 
            this.panel_Dinhkem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Dinhkem.Location = new System.Drawing.Point(0, 0);
            this.panel_Dinhkem.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_Dinhkem.Name = "";
            this.panel_Dinhkem.Size = new System.Drawing.Size(506, 262);
            this.panel_Dinhkem.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.uTab);
            this.panel2.Controls.Add(this.panel_KyKeKhai);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel2.Name = "";
            this.panel2.Size = new System.Drawing.Size(724, 291);
            this.panel2.TabIndex = 35;
            // 
            // uTab
            // 
            this.uTab.Controls.Add(this.ultraTabPage_DanhSach);
            this.uTab.Controls.Add(this.ultraTabSharedControlsPage1);
            this.uTab.Controls.Add(this.ultraTabPage_D01Ts);
            this.uTab.Controls.Add(this.ultraTabPage_D01bTs);
            this.uTab.Controls.Add(this.ultraTabPage_DinhKem);
            this.uTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uTab.Location = new System.Drawing.Point(214, 0);
            this.uTab.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.uTab.Name = "";
            this.uTab.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.uTab.Size = new System.Drawing.Size(510, 291);
            this.uTab.TabIndex = 38;
            this.uTab.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.BottomLeft;
            ultraTab1.TabPage = this.ultraTabPage_DanhSach;
            ultraTab1.Text = "";
            ultraTab2.TabPage = this.ultraTabPage_D01Ts;
            ultraTab2.Text = "";
            ultraTab3.TabPage = this.ultraTabPage_D01bTs;
            ultraTab3.Text = "";
            ultraTab4.TabPage = this.ultraTabPage_DinhKem;
            ultraTab4.Text = "";
            this.uTab.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4});
            this.uTab.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.ultraTabControl1_SelectedTabChanged);
            this.uTab.Click += new System.EventHandler(this.ultraTabControl1_Click);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraTabSharedControlsPage1.Name = "";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(506, 262);
            // 
            // panel_KyKeKhai
            // 
            this.panel_KyKeKhai.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_KyKeKhai.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_KyKeKhai.Location = new System.Drawing.Point(0, 0);
            this.panel_KyKeKhai.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_KyKeKhai.Name = "";
            this.panel_KyKeKhai.Size = new System.Drawing.Size(214, 291);
            this.panel_KyKeKhai.TabIndex = 37;
            this.panel_KyKeKhai.Visible = false;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btnDong);
            this.panel1.Controls.Add(this.btnGhi);
            this.panel1.Controls.Add(this.lbfilemau);
            this.panel1.Controls.Add(this.btnXoa);
            this.panel1.Controls.Add(this.btnLamMoi);
            this.panel1.Controls.Add(this.btnSaoChep);
            this.panel1.Controls.Add(this.btnNapDuLieu);
            this.panel1.Controls.Add(this.flowLayoutPanel1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 291);
            this.panel1.Name = "";
            this.panel1.Size = new System.Drawing.Size(724, 66);
            this.panel1.TabIndex = 54;
            // 
            // btnDong
            // 
            this.btnDong.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            appearance1.Image = Properties.Resources.Error;
            this.btnDong.Appearance = appearance1;
            this.btnDong.Location = new System.Drawing.Point(614, 26);
            this.btnDong.Name = "";
            this.btnDong.Size = new System.Drawing.Size(105, 27);
            this.btnDong.TabIndex = 13;
            this.btnDong.Text = "";
            this.btnDong.Click += new System.EventHandler(this.btnDong_Click);
            // 
            // btnGhi
            // 
            this.btnGhi.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            appearance2.Image = Properties.Resources.Floppy;
            this.btnGhi.Appearance = appearance2;
            this.btnGhi.Location = new System.Drawing.Point(501, 26);
            this.btnGhi.Name = "";
            this.btnGhi.Size = new System.Drawing.Size(105, 27);
            this.btnGhi.TabIndex = 12;
            this.btnGhi.Text = "";
            this.btnGhi.Click += new System.EventHandler(this.btnGhi_Click);
            // 
            // lbfilemau
            // 
            this.lbfilemau.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.lbfilemau.AutoSize = true;
            this.lbfilemau.Location = new System.Drawing.Point(-1, 3);
            this.lbfilemau.Name = "";
            this.lbfilemau.Size = new System.Drawing.Size(56, 17);
            this.lbfilemau.TabIndex = 16;
            this.lbfilemau.TabStop = true;
            this.lbfilemau.Text = "";
            this.lbfilemau.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblFileMau_LinkClicked);
            // 
            // btnXoa
            // 
            this.btnXoa.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            appearance3.Image = Properties.Resources.Ban;
            this.btnXoa.Appearance = appearance3;
            this.btnXoa.Location = new System.Drawing.Point(388, 26);
            this.btnXoa.Name = "";
            this.btnXoa.Size = new System.Drawing.Size(105, 27);
            this.btnXoa.TabIndex = 11;
            this.btnXoa.Text = "";
            this.btnXoa.Click += new System.EventHandler(this.btnXoa_Click);
            // 
            // btnLamMoi
            // 
            this.btnLamMoi.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            appearance4.Image = Properties.Resources._678121_cloud_sync_128;
            this.btnLamMoi.Appearance = appearance4;
            this.btnLamMoi.Location = new System.Drawing.Point(244, 26);
            this.btnLamMoi.Name = "";
            this.btnLamMoi.Size = new System.Drawing.Size(134, 27);
            this.btnLamMoi.TabIndex = 10;
            this.btnLamMoi.Text = "";
            this.btnLamMoi.Click += new System.EventHandler(this.btnNhapLai_Click);
            // 
            // btnSaoChep
            // 
            this.btnSaoChep.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            appearance5.Image = Properties.Resources.Untitled_1_24x24;
            this.btnSaoChep.Appearance = appearance5;
            this.btnSaoChep.Location = new System.Drawing.Point(104, 26);
            this.btnSaoChep.Name = "";
            this.btnSaoChep.Size = new System.Drawing.Size(134, 27);
            this.btnSaoChep.TabIndex = 9;
            this.btnSaoChep.Text = "";
            this.btnSaoChep.Click += new System.EventHandler(this.btnSaoChep_Click);
            // 
            // btnNapDuLieu
            // 
            this.btnNapDuLieu.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            appearance6.Image = Properties.Resources.file_excel_alt_128;
            this.btnNapDuLieu.Appearance = appearance6;
            this.btnNapDuLieu.Location = new System.Drawing.Point(-38, 26);
            this.btnNapDuLieu.Name = "";
            this.btnNapDuLieu.Size = new System.Drawing.Size(134, 27);
            this.btnNapDuLieu.TabIndex = 8;
            this.btnNapDuLieu.Text = "";
            this.btnNapDuLieu.Click += new System.EventHandler(this.btnNapDuLieu_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.lbInsert);
            this.flowLayoutPanel1.Controls.Add(this.lbXoadong);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(160, 64);
            this.flowLayoutPanel1.TabIndex = 17;
            // 
            // lbInsert
            // 
            this.lbInsert.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.lbInsert.AutoSize = true;
            this.lbInsert.Location = new System.Drawing.Point(3, 3);
            this.lbInsert.Name = "";
            this.lbInsert.Size = new System.Drawing.Size(129, 19);
            this.lbInsert.TabIndex = 16;
            this.lbInsert.Text = "";
            // 
            // lbXoadong
            // 
            this.lbXoadong.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.lbXoadong.AutoSize = true;
            this.lbXoadong.Location = new System.Drawing.Point(3, 28);
            this.lbXoadong.Name = "";
            this.lbXoadong.Size = new System.Drawing.Size(125, 19);
            this.lbXoadong.TabIndex = 15;
            this.lbXoadong.Text = "";
            // 
            // _203_HoanTraTienBh_TuNguyen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "_203_HoanTraTienBh_TuNguyen";
            this.Size = new System.Drawing.Size(724, 357);
            this.ultraTabPage_DanhSach.ResumeLayout(false);
            this.ultraTabPage_D01Ts.ResumeLayout(false);
            this.ultraTabPage_D01bTs.ResumeLayout(false);
            this.ultraTabPage_DinhKem.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uTab)).EndInit();
            this.uTab.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
