/*
 * Hosts one declaration period's dossier set as a tab form: a list tab of dossiers, two entry tabs
 * backed by child controls, and an attachment tab. The period is set through LoadKyKeKhai, which
 * pushes its period numbers and id to every child, loads the list, and then loads each ticked
 * entry tab on its own worker thread while the form is disabled. Ticking or unticking a dossier in
 * the list raises CheckHoSo, which shows, hides or fills the matching tab. Function keys and
 * buttons are routed to the control in the active tab, often by method name through
 * BaseClass.ExcuteFunction. Saving validates every visible tab first and writes only if all pass.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using nhibernateCor.Domain;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.FrmUserControl;
using vBHXH.FrmUserControl.CV_3968_2021;
using vBHXH.Utils;
using sdenum;
using vBHXH.Properties;
using System.Drawing;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using System.IO;

namespace vBHXH.Frm
{
    /// <summary>
    /// _3968_CongVan
    /// </summary>
    public partial class _3968_CongVan : BaseDanhsach
    {
        #region params
        /// <summary>
        /// Entry control for the M05A-HSB tab; it is also registered in UserControlList, so it
        /// takes part in period updates and the unsaved-changes check.
        /// </summary>
        private readonly vBHXH.FrmUserControl.CV_3968_2021.M05A_HSB _usercontrol_M05A_HSB;
		/// <summary>
		/// Entry control for the request-list tab; like M05A_HSB it is registered in
		/// UserControlList.
		/// </summary>
		private readonly vBHXH.FrmUserControl.CV_3968_2021.DNHDKCB _usercontrol_DNHDKCB;
		/// <summary>
		/// List-of-dossiers control shown on the first tab. Its CheckHoSo and _event events drive
		/// the other tabs, and its LstDanhMucHs decides which tabs are loaded.
		/// </summary>
		private readonly vBHXH.FrmUserControl.CV_3968_2021._3968_DanhSachHoSo _usercontrolDs;
        /// <summary>
        /// Attachment control. It is not in UserControlList, so IsSave, ResetSave and
        /// GanDotThangNam never reach it.
        /// </summary>
        private readonly vBHXH.FrmUserControl.Dinh_Kem _usercontrol_DinhKem;

        /// <summary>
        /// Id of the current period, kept as a string and pushed to every child as IdRef. It is
        /// replaced by SetIdRefAllTab. F7 parses it with int.Parse, so it must hold digits by then.
        /// </summary>
        private string _idref = CaseHelper.GetInstance().StatusNumber.AddnewTK_TreEmInt;

        /// <summary>
        /// When true, ProcessCmdKey ignores every function key except F12. It is set only through
        /// HideButton.
        /// </summary>
        private bool _checkkeys;
		private List<string> lstDeletedTK01 = new List<string>();
		/// <summary>
		/// Guards _totalThreadCount, which the loader threads increment concurrently.
		/// </summary>
		private object _lockTotal = new object();
		/// <summary>
		/// Number of loader threads started by the latest SetDataFormChildTest call; it is compared
		/// with _totalThreadCount to find the last thread to finish.
		/// </summary>
		private int _totalThread = 0;
		private int _totalThreadCount = 0;
		/// <summary>
		/// Period types (Kykekhai.Loai) for which SetDataFormChildTest also starts a thread to load
		/// the attachment tab.
		/// </summary>
		private List<int> lstLoai = new List<int> { 6411, 6421, 6511, 6512, 89622, 89623, 89624, 89625, 89626, 89627, 89628, 89629, 89630, 89631 };
		#endregion
		#region constructor

		/// <summary>
		/// Hidden from debugger variable windows; it is read and written only through the Kykekhai
		/// property.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private kykekhai _kyKeKhai;

        /// <summary>
        /// Child controls keyed by the same dossier codes used as their tab keys in the designer.
        /// Period numbers, unsaved checks and save resets go through this map.
        /// </summary>
        private Dictionary<string, FunctionControlHasGrid> UserControlList =
            new Dictionary<string, FunctionControlHasGrid>();

        /// <summary>
        /// Builds and docks the four child controls, wires their events, and removes Ctrl+Tab
        /// shortcuts from the tab control. Any failure is shown and leaves the form partly built.
        /// </summary>
        public _3968_CongVan(kykekhai kykekhai)
        {
            try
            {
                InitializeComponent();
                _usercontrolDs = new vBHXH.FrmUserControl.CV_3968_2021._3968_DanhSachHoSo();
                _usercontrolDs.CheckHoSo += CheckHoSo;
				_usercontrolDs._event += _usercontrol_event;
                // The list control is docked first and subscribed before Kykekhai is set, so its
                // events can arrive only after the form exists.
                ControlsProcess.AddControlToPanel(panel_DanhSach, _usercontrolDs, "", "");

                Kykekhai = kykekhai;
                _usercontrol_M05A_HSB = new M05A_HSB();
                ControlsProcess.AddControlToPanel(panel_M05A_HSB, _usercontrol_M05A_HSB, "", "");
				_usercontrol_M05A_HSB._event += _usercontrol_event;

				_usercontrol_DNHDKCB = new vBHXH.FrmUserControl.CV_3968_2021.DNHDKCB();
				ControlsProcess.AddControlToPanel(panel_DNHDKCB, _usercontrol_DNHDKCB, "", "");
				_usercontrol_DNHDKCB._event += _usercontrol_event;

                // The attachment control is built with the period type, so kykekhai must not be
                // null here.
                _usercontrol_DinhKem = new Dinh_Kem(kykekhai.Loai);
                ControlsProcess.AddControlToPanel(panel_DinhKem, _usercontrol_DinhKem, "", "");

                //add image
                CaseClass.SetImageAlphaDisplayIcon(uTab);

                UserControlList.Add(CaseHelper.GetInstance().MaHoSo.MS_M05A_HSB, _usercontrol_M05A_HSB);
                UserControlList.Add(CaseHelper.GetInstance().MaHoSo.MS_M08_DN_HDK_HDDT, _usercontrol_DNHDKCB);

				// Reorders tab indexes for the whole control tree after all children have been
				// added, so the new controls are included.
				TabIndexProcess.OderByTabIndexControlInControlContainer(this, true);

				// Collects the tab control's Ctrl+Tab and Ctrl+Alt+Tab mappings into a separate
				// list first, because removing them while enumerating KeyActionMappings would
				// change the collection during the loop.
				var lstMapping = new List<KeyActionMappingBase>();
				foreach (var iter in uTab.KeyActionMappings)
				{
					if (iter.KeyCode == Keys.Tab)
					{
						if (iter.SpecialKeysRequired == SpecialKeys.Ctrl || iter.SpecialKeysRequired == SpecialKeys.AltCtrl)
						{
							lstMapping.Add(iter);
						}
					}
				}

				// Provisional save starts enabled only for type 6041.
				// ultraTabControl1_SelectedTabChanged later sets it again on every tab switch.
				if (Kykekhai.Loai == 6041)
				{
					btnSaveProvisional.Enabled = true;
				}
				else
				{
					btnSaveProvisional.Enabled = false;
				}

                foreach (var iter in lstMapping)
                {
                    uTab.KeyActionMappings.Remove(iter);
                }
            }

            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }

        #endregion

        #region Properties      

        /// <summary>
        /// Gets or sets Kykekhai
        /// </summary>
        private kykekhai Kykekhai
        {
            get { return _kyKeKhai; }
            set { _kyKeKhai = value; }
        }
        #endregion

        #region function events
		/// <summary>
		/// Shows or hides the row-edit hints and the administrative-list link together, and enables
		/// or disables copy and refresh to match.
		/// </summary>
		void hiden_button(bool TabActive)
		{
			lbInsert.Visible = TabActive;
			lbXoadong.Visible = TabActive;
			lbfilemau.Visible = TabActive;

			btnSaoChep.Enabled = TabActive;
			lbdmhc.Visible = TabActive;
			btnLamMoi.Enabled = TabActive;
		
		}

		/// <summary>
		/// Handler for the _event of the list and entry controls. It lets a child ask the form to
		/// run a form-level action by key.
		/// </summary>
		private void _usercontrol_event(string key)//function use call fuction higher
		{
			CallFunctionByKey(key);
		}
		/// <summary>
		/// Maps a function key name to the matching form action. Only the delete, import and copy
		/// keys are handled; any other key is ignored.
		/// </summary>
		private void CallFunctionByKey(string key)
		{
			if (key == CaseHelper.GetInstance().Function.InsertF3)
			{
				ClickF3();
			}

			else if (key == CaseHelper.GetInstance().Function.laydulieutuF8)
			{
				F8_NapDuLieu();
			}

			else if (key == CaseHelper.GetInstance().Function.SaochepF7)
			{
				F7_SaoChepDuLieu();
			}
		}
		#endregion
		#region init
		/// <summary>
		/// public function use call
		/// </summary>
		/// <param name="dot"></param>
		/// <param name="thang"></param>
		/// <param name="nam"></param>
		public void SetNgayThang(object sender, int dot, int thang, int nam)//truyền giá trị ngày tháng khi chọn vào button
		{
			try
			{
				GanDotThangNam(dot, thang, nam);
			}

			catch (Exception ex)
			{
				FormatProcess.ShowException(ex, false);
			}
		}

        /// <summary>
        /// private function use this class
        /// </summary>
        /// <param name="dot"></param>
        /// <param name="thang"></param>
        /// <param name="nam"></param>
        public void GanDotThangNam(int dot, int thang, int nam)
        {
            try
            {
                foreach (var iter in UserControlList)
                {
                    iter.Value.Dot = dot;
                    iter.Value.Thang = thang;
                    iter.Value.Nam = nam;
                }
                _usercontrolDs.Dot = dot.ToString();
                _usercontrolDs.Thang = thang.ToString();
                _usercontrolDs.Nam = nam.ToString();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }

        /// <summary>
        /// load tab table main
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="b"></param>
        public void Load_DanhSach(object sender, bool b)
        {
            try
            {
                foreach (var iter in uTab.Tabs)
                {
                    iter.Appearance.Image = null;
                }
                uTab.Enabled = b;
            }

            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }

        }

        /// <summary>
        /// get code danh sach tat ca ho so trong ky
        /// </summary>
        /// <returns>string</returns>
        public string GetMaThuTuc()
        {
            return Kykekhai.MaThuTuc;
        }

        /// <summary>
        /// truyền kỳ kê khai vào cho form
        /// </summary>
        /// <param name="lstKyKeKhai"></param>
        public void LoadKyKeKhai(IList<kykekhai> lstKyKeKhai)
        {
            try
            {
                if (lstKyKeKhai.Count > 0)
                {
                    Kykekhai = lstKyKeKhai[0];
                    Hide_All_TabControl(null, false);
                    Load_DanhSach(null, true);
                    SetNgayThang(null, Kykekhai.Dot, Kykekhai.Thang, Kykekhai.Nam);
                    HideButton(null, 0, false);
                    SetIdRefAllTab(null, Kykekhai.ID.ToString(), Kykekhai.TaiKhoanId);
                    if (uTab.Tabs.Count > 0)
                    {
						uTab.SelectedTab = uTab.Tabs[0];
						uTab.ActiveTab = uTab.Tabs[0];
                    }

                }

            }

            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }

        /// <summary>
        /// set danh sách sẽ load tương ứng với trạng thái  danh sách hồ sơ
        /// </summary>
        /// <param name="idRef"></param>
        /// <param name="idtaikhoan"></param>
        public void SetIdRefAllTab(object sender, string idRef, int idtaikhoan)
        {
            try
            {
                _idref = idRef;
                _usercontrolDs.IdRef = idRef;

                _usercontrolDs.Load_FormDanhSach();

                _usercontrol_M05A_HSB.IdRef = idRef;
                _usercontrol_DNHDKCB.IdRef = idRef;
                _usercontrol_DinhKem.IdRef = idRef;

                LoadTabByCheckState();

            }

            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }

        /// <summary>
        /// load giá trị cho tab cha
        /// </summary>
        public void LoadTabByCheckState()
        {
            try
            {
                if (_usercontrolDs.LstDanhMucHs.Count > 0)
                {
                    SetDataFormChildTest(_usercontrolDs.LstDanhMucHs);
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }

        /// <summary>
        /// set ẩn tất cả các tabcontrol các tab trừ tab danh sách
        /// </summary>
        /// <param name="b"></param>
        public void Hide_All_TabControl(object sender, bool b)
        {
            try
            {
                tab_M05A_HSB.Tab.Visible = b;
                tab_DNHDKCB.Tab.Visible = b;

                tab_DinhKem.Tab.Visible = b;
            }

            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }



        /// <param name="sender"></param>
        /// <param name="checkState"></param>
        /// <param name="i"></param>
        /// <param name="filename"></param>
        public void CheckHoSo(object sender, bool checkState, string i, string filename, string idLienKet)
        {
            try
            {
                SetDataFormChild(checkState, i, filename, idLienKet);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }

		/// <summary>
		/// set giá trị cho tab con khi click check hồ sơ
		/// </summary>
		/// <param name="check"></param>
		/// <param name="i"></param>
		/// <param name="filename"></param>
		public void SetDataFormChild(bool check, string  i, string filename, string idLienKet)
		{			
			try
			{
				
				if (i.Equals(MainResource.txtM05AHSB))
				{
					if (check)
					{
						tab_M05A_HSB.Tab.Visible = true;
						_usercontrol_M05A_HSB.IdRef = _idref;
						_usercontrol_M05A_HSB.LoadForm();

					}
					else
					{
						CaseClass.SetIconOnTab(tab_M05A_HSB, null);
						tab_M05A_HSB.Tab.Visible = false;
					}
				}
				else if (i.Equals(MainResource.txtDNHDKCB))
				{
					if (check)
					{
						tab_DNHDKCB.Tab.Visible = true;
						_usercontrol_DNHDKCB.IdRef = _idref;
						_usercontrol_DNHDKCB.LoadForm();

					}
					else
					{
						CaseClass.SetIconOnTab(tab_DNHDKCB, null);
						tab_DNHDKCB.Tab.Visible = false;
					}
				}
				else if (i.Equals(MainResource.txths_attachfile))
				{
					if (check)
					{
						var data = new Dictionary<string, string> { { CaseHelper.GetInstance().FieldID.filename, filename }, { CaseHelper.GetInstance().FieldID.id, idLienKet } };
						_usercontrol_DinhKem.Keys_Insert(data);
					}
					else
						_usercontrol_DinhKem.XoaDong(idLienKet);
				}
			}
			catch (Exception ex)
			{
				FormatProcess.ShowException(ex, false);
			}
		}

		/// <summary>
		/// Runs on a worker thread, so every UI change is marshalled through Invoke in turn. The
		/// period type is set before IdRef and LoadForm, and the attachment tab is always shown.
		/// </summary>
		public void LoadData_Dinhkem()
		{
			this.Invoke(new Action(() => tab_DinhKem.Tab.Visible = true));

			this.Invoke(new Action(() => _usercontrol_DinhKem.LoaiDinhKem = 0));
			this.Invoke(new Action(() => _usercontrol_DinhKem.IdRef = _idref));
			this.Invoke(new Action(() => _usercontrol_DinhKem.LoadForm()));
			// Counts this thread as finished. The thread that makes the count reach _totalThread
			// re-enables the form and closes the loading window. For example, with three threads
			// started, only the third to arrive here does both.
			lock (_lockTotal)
			{
				_totalThreadCount = _totalThreadCount + 1;
				if (_totalThreadCount == _totalThread)
				{
					ThreadProcess.SetPropertyThreadSafe(this, form => form.Enabled, true);
					this.Invoke(new Action(() => KillThread()));
				}
			}

		}

		/// <summary>
		/// load tring form _3968_DanhSachHoSo
		/// </summary>
		public void SetDataFormChildTest(List<TrangThaiHoSo> items)
		{
			try
			{
				// Fixed room for 20 threads; this method creates at most three.
				Thread[] fltren = new Thread[20];
				int i = 0;
				// The counters are reset before any thread starts, so counts from an earlier load
				// cannot end the new one early.
				_totalThread = 0;
				_totalThreadCount = 0;
				if (lstLoai.Contains(Kykekhai.Loai))
				{
					fltren[i] = new Thread(this.LoadData_Dinhkem);
					i++;
				}


				foreach (var iter in items)
				{
					if (iter.TenHoSo.Equals(MainResource.txtM05AHSB))
					{
						if (iter.TrangThai)
						{
							fltren[i] = new Thread(this.LoadData_M05AHSB);
							i++;
						}
						else
							tab_M05A_HSB.Tab.Visible = false;
					}
					else if (iter.TenHoSo.Equals(MainResource.txtDNHDKCB))
					{
						if (iter.TrangThai)
						{
							fltren[i] = new Thread(this.LoadData_DNHDKCB);
							i++;
						}
						else
							tab_DNHDKCB.Tab.Visible = false;
					}
				}
				// _totalThread is set before any Start call, so no finishing thread can compare
				// against a stale total.
				_totalThread = i; // gán tổng số bản ghi xử lý
				if (i > 0)
				{
					this.Enabled = false;
					ZThreadLoadingFrm.ShowForm(MainResource.LoadingStatus, 0);
				}
				if (_totalThread > 0)
				{
					for (int j = 0; j < _totalThread; j++)
					{
						if (fltren[j] == null) continue;
						// Starts only a thread that is in the Unstarted, Stopped or Aborted state;
						// this statement is the body of the if on the line above.
						if (fltren[j].ThreadState == ThreadState.Aborted || fltren[j].ThreadState == ThreadState.Stopped || fltren[j].ThreadState == ThreadState.Unstarted)

						fltren[j].Start();

					}
				}



			}

			catch (Exception ex)
			{

				FormatProcess.ShowException(ex, false);
			}
		}

		/// <summary>
		/// Worker-thread loader for the M05A-HSB tab. It shows the tab, clears its icon, loads it
		/// for the current id, and marks it saved, so a fresh load does not count as unsaved
		/// changes.
		/// </summary>
		public void LoadData_M05AHSB()
		{
			this.Invoke(new Action(() => tab_M05A_HSB.Tab.Visible = true));
			this.Invoke(new Action(() => CaseClass.SetIconOnTab(tab_M05A_HSB, null)));
			this.Invoke(new Action(() => _usercontrol_M05A_HSB.IdRef = _idref));
			this.Invoke(new Action(() => _usercontrol_M05A_HSB.LoadForm()));
			this.Invoke(new Action(() => _usercontrol_M05A_HSB.issaved = true));
			lock (_lockTotal)
			{
				_totalThreadCount = _totalThreadCount + 1;
				if (_totalThreadCount == _totalThread)
				{
					ThreadProcess.SetPropertyThreadSafe(this, form => form.Enabled, true);
					this.Invoke(new Action(() => KillThread()));
				}
			}

		}

		/// <summary>
		/// Worker-thread loader for the request-list tab; it follows the same steps as
		/// LoadData_M05AHSB.
		/// </summary>
		public void LoadData_DNHDKCB()
		{
			this.Invoke(new Action(() => tab_DNHDKCB.Tab.Visible = true));
			this.Invoke(new Action(() => CaseClass.SetIconOnTab(tab_DNHDKCB, null)));
			this.Invoke(new Action(() => _usercontrol_DNHDKCB.IdRef = _idref));
			this.Invoke(new Action(() => _usercontrol_DNHDKCB.LoadForm()));
			this.Invoke(new Action(() => _usercontrol_DNHDKCB.issaved = true));
			lock (_lockTotal)
			{
				_totalThreadCount = _totalThreadCount + 1;
				if (_totalThreadCount == _totalThread)
				{
					ThreadProcess.SetPropertyThreadSafe(this, form => form.Enabled, true);
					this.Invoke(new Action(() => KillThread()));
				}
			}

		}
		#endregion

		#region function events
		/// <summary>
		/// Closes the shared loading window, and despite its name does nothing more. The loader
		/// threads call it through Invoke on the UI thread.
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
		/// hidden button use key
		/// </summary>
		/// <param name="b"></param>
		public void HideButton(object sender, int cv, bool b)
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
		#endregion

		#region event buton
		/// <summary>
		/// button Copy F7
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnSaoChep_Click(object sender, EventArgs e)
        {
            try
            {
                F7_SaoChepDuLieu();
            }

            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }

        /// <summary>
        /// Set gia tri nut tren thanh button khi select tab
        /// </summary>
        private void ultraTabControl1_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            try
            {
                lbInsert.Visible = false;
                lbXoadong.Visible = false;
				lbdmhc.Visible = false;

				btnNapDuLieu.Visible = false;
				btnSaoChep.Enabled = false;
				if (tab_M05A_HSB.Tab.Active)
                {
					btnXoa.Enabled = true;
                    btnLamMoi.Enabled = true;
                    lbInsert.Visible = true;
                    lbXoadong.Visible = true;
                    btnSaoChep.Enabled = true;
					lbdmhc.Visible = true;
					btnSaveProvisional.Enabled = true;

				}
                else if (tab_DNHDKCB.Tab.Active)
                {
					btnXoa.Enabled = true;
                    btnLamMoi.Enabled = true;
                    lbInsert.Visible = false;
                    lbXoadong.Visible = false;
                    btnSaoChep.Enabled = true;
					lbdmhc.Visible = true;
					btnSaveProvisional.Enabled = true;
				}
                else if (tab_DinhKem.Tab.Active)
                {
                    btnSaoChep.Enabled = false;
					lbdmhc.Visible = false;
					btnLamMoi.Enabled = false;
                    lbInsert.Visible = false;
                    lbXoadong.Visible = false;
                    btnXoa.Enabled = false;
					btnSaveProvisional.Enabled = false;
				}
                else
                {
					btnSaveProvisional.Enabled = true;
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
		/// No handler is wired to this method in the designer.
		/// </summary>
		private void lbfilemau_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{

		}
		#endregion

		#region even system, key
		/// <summary>
		/// Ho tro nut nong, su dung nut
		/// </summary>
		/// <param name="msg"></param>
		/// <param name="keyData"></param> 
		/// <returns></returns>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                switch (keyData)
                {
                    case Keys.F3:
                        if (_checkkeys) break;
                        // Delete by F3 is skipped on the attachment tab, though the Delete button
                        // still calls ClickF3 there.
                        if (!tab_DinhKem.Tab.Active)
						{
							ClickF3();
                        }                        
                        break;
                    case Keys.F5:
                        if (_checkkeys) break;
                        btnGhi.PerformClick();
                        break;
                    case Keys.F7:
                        if (_checkkeys) break;
                        F7_SaoChepDuLieu();
                        break;
                    case Keys.F8:
						if (_checkkeys) break;
                        F8_NapDuLieu();
                        break;
                    case Keys.F11:
                        if (_checkkeys) break;
                        ClickF11();
                        break;
                    case Keys.F12:
                        btnDong.PerformClick();
                        return true;
                    case Keys.F2:
                        if (_checkkeys) break;
                        ClickInsert();
                        break;
                    case Keys.Escape:
                        if (_checkkeys) break;
                        // Refresh by Esc is skipped on the attachment tab, matching the disabled
                        // refresh button there.
                        if (!tab_DinhKem.Tab.Active)
							ClickESC();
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

        /// <summary>
        /// button Xóa F3
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnXoa_Click(object sender, EventArgs e)
        {
            try
            {
                ClickF3();
            }

            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }

        /// <summary>
        /// button Nhap lai Esc
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNhapLai_Click(object sender, EventArgs e)
        {
            try
            {
                ClickESC();
            }

            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }

        /// <summary>
        /// button Sua F5
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGhi_Click(object sender, EventArgs e)
        {
            try
            {
                if (ZMessageNotify.YesNoInQuestion(MainResource.msgThaydoicapnhat, MainResource.textCaption) == DialogResult.Yes)
                {
                    if (ClickF5())
                    {
                        ZMessageNotify.OkInformation(MainResource.msgCapNhatThanhCong, MainResource.TextCaption);
                    }
                    btnGhi.Focus();
                }
            }

            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }

        /// <summary>
		/// kiểm tra form con đã saved không 
		/// </summary>
		/// <returns></returns>
        public bool IsSave()
        {
            return UserControlList.All(c => c.Value.issaved);
        }

        /// <summary>
        /// gan issave tat se control
        /// </summary>
        public void ResetSave()
        {
            foreach (var iter in UserControlList)
            {
                iter.Value.issaved = true;
            }
        }

        /// <summary>
        /// function save all data
        /// </summary>
        /// <returns></returns>
        public bool SaveAll()
        {
            return ClickF5();
        }

        /// <summary>
        /// Bat su kien click cho button dong
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDong_Click(object sender, EventArgs e)
        {
            if (!IsSave())
            {
                var mess = ZMessageNotify.YesNoInQuestion(MainResource.m_LuuLai1 + Kykekhai.MaThuTuc + MainResource.m_LuuLai2, MainResource.txtQuestionCaption);
                if (mess == DialogResult.Yes)
                {
                    if (ClickF5())
                        log2File.WriteLog(MainResource.m_LuuLaiSuccess, null);
                    else
                        return;
                }
                ResetSave();
            }
            this.Hide();
        }
        #endregion

        #region function
        /// <summary>
        /// xóa ảnh báo lỗi trên các tab
        /// </summary>
        private void ReserTabpage()
        {
            try
            {

                tab_DanhSach.Tab.Appearance.Image = null;
				tab_DNHDKCB.Tab.Appearance.Image = null;
                tab_M05A_HSB.Tab.Appearance.Image = null;
			}

            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }

        }

        /// <summary>
        /// Su kien nut F5
        /// </summary>
        public bool ClickF5()
        {
            var check = true;

            var stringBuilder = new StringBuilder();

            var assembly = Assembly.GetExecutingAssembly();
            // The error image is used only if this manifest resource exists; otherwise failing
            // tabs get a null image and no visible mark.
            var stream = assembly.GetManifestResourceStream(MainResource.txtImageError);
            Image image = null;
            try
            {

                ZThreadLoadingFrm.ShowForm(MainResource.ValidateData, 0);
                if (stream != null)
                {
                    image = Resources.Untitled_21;
                }

                if (!_usercontrolDs.ValidateData())
                {
                    tab_DanhSach.Tab.Appearance.Image = image;
                    check = false;
                    stringBuilder.Append(string.Format(MainResource.msgErrorGhi1, "Danh sách kèm theo"));
                }
                else
                {
                    tab_DanhSach.Tab.Appearance.Image = null;
                }

                // Apart from these four period types, at least one entry tab must be visible;
                // otherwise a stop message is shown and nothing is validated further or saved.
                if (Kykekhai.Loai != 89626
                    && Kykekhai.Loai != 89627
                    && Kykekhai.Loai != 89628
                    && Kykekhai.Loai != 89631
                    )
                {
                    if (!tab_DNHDKCB.Tab.Visible && !tab_M05A_HSB.Tab.Visible)
                    {
                        ZMessageNotify.OkStop(MainResource.BizListDossierNonData, MainResource.TextCaption);
                        return false;
                    }

                }
                if (tab_DNHDKCB.Tab.Visible)
                {
                    // For the entry and attachment controls a true ValidateData result is treated
                    // as failure: the tab gets the tick icon and the error image, and check turns
                    // false. A false result clears both.
                    if (!_usercontrol_DNHDKCB.ValidateData())
                    {
                        CaseClass.SetIconOnTab(tab_DNHDKCB, null);
                        tab_DNHDKCB.Tab.Appearance.Image = null;
                    }
                    else
                    {
                        CaseClass.SetIconOnTab(tab_DNHDKCB, CaseHelper.GetInstance().ImageIcon.Tickicon);
                        tab_DNHDKCB.Tab.Appearance.Image = image;
                        check = false;
                        stringBuilder.Append(string.Format(MainResource.msgErrorGhi1, tab_DNHDKCB.Tab.Text));
                    }
                }
                if (tab_M05A_HSB.Tab.Visible)
                {
                    if (!_usercontrol_M05A_HSB.ValidateData())
                    {
                        CaseClass.SetIconOnTab(tab_M05A_HSB, null);
                        tab_M05A_HSB.Tab.Appearance.Image = null;
                    }
                    else
                    {
                        CaseClass.SetIconOnTab(tab_M05A_HSB, CaseHelper.GetInstance().ImageIcon.Tickicon);
                        tab_M05A_HSB.Tab.Appearance.Image = image;
                        check = false;
                        stringBuilder.Append(string.Format(MainResource.msgErrorGhi1, tab_M05A_HSB.Tab.Text));
                    }
                }

                if (tab_DinhKem.Tab.Visible)
                {
                    if (!_usercontrol_DinhKem.ValidateData())
                    {
                        CaseClass.SetIconOnTab(tab_DinhKem, null);
                    }
                    else
                    {
                        CaseClass.SetIconOnTab(tab_DinhKem, CaseHelper.GetInstance().ImageIcon.Tickicon);
                        check = false;
                        stringBuilder.Append(string.Format(MainResource.msgErrorGhi1, tab_DinhKem.Tab.Text));
                    }

                }

            }

            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
                return false;
            }
            finally
            {
                if (stream != null) stream.Dispose();
                ZThreadLoadingFrm.CloseForm();
            }
            // Any failure stops before writing, so no tab is saved unless all tabs passed.
            if (!check)
            {
                ZMessageNotify.OkError(string.Format(MainResource.msgErrorGhi, stringBuilder.ToString()), MainResource.MessageCaption);
                return false;
            }

            try
            {
                // Saves the visible tabs in a fixed order and writes the dossier list last. If the
                // attachment save returns false, the method returns false before the list is
                // written; the loading window is still closed by finally.
                ZThreadLoadingFrm.ShowForm(MainResource.LoadingUpdateDSHS, 0);
                if (tab_DNHDKCB.Tab.Visible)
                {
                    _usercontrol_DNHDKCB.SaveAndLoad();
                }
                if (tab_M05A_HSB.Tab.Visible)
                {
                    _usercontrol_M05A_HSB.SaveAndLoad();
                }
                if (tab_DinhKem.Tab.Visible)
                {
                    var z = _usercontrol_DinhKem.SaveAndLoad();
                    if( z == false )
                    {
                        return false;
                    }
                }
                _usercontrolDs.Ghi_DanhSachHoSo();
            }
            catch (Exception ex)
            {

                // An error during saving is shown, and check is set to false, so the caller is told
                // the save failed.
                FormatProcess.ShowException(ex, false);
                check = false;
            }
            finally { ZThreadLoadingFrm.CloseForm(); }

            return check;
        }

        /// <summary>
        /// Function F11 call event at controls
        /// </summary>
        public void ClickF11()
        {
            try
            {
                var tabpage = uTab.ActiveTab;

                // lay user control o tren
                var userconytrol = BaseClass.GetUserControlInTab(tabpage.TabPage);

                BaseClass.ExcuteFunction(userconytrol, CaseHelper.GetInstance().methodNames.CloneToolsingF11, new Type[] { });
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }

        /// <summary>
        /// Su kien nhan F2 trong usercontrol
        /// </summary>
        public void ClickInsert()
        {
            try
            {
                var tabpage = uTab.ActiveTab;

                // lay user control o tren
                var userconytrol = BaseClass.GetUserControlInTab(tabpage.TabPage);

                if (userconytrol is Dinh_Kem)
                {
                    var lstData = new Dictionary<string, string>()
                        {

                            {CaseHelper.GetInstance().FieldID.filename,CaseHelper.GetInstance().FileName.th_other},
                            {CaseHelper.GetInstance().FieldID.id,CaseHelper.GetInstance().StatusNumber.AddnewTK_TreEmInt}

                        };
                    BaseClass.ExcuteFunction(userconytrol, CaseHelper.GetInstance().methodNames.methodInsert,
                    new Type[] { typeof(Dictionary<string, string>) }, new object[] { lstData });
                }

                else
                {
                    BaseClass.ExcuteFunction(userconytrol, CaseHelper.GetInstance().methodNames.methodInsert, new Type[] { });
                }

            }

            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }

		/// <summary>
		/// Su kien nhan F3
		/// </summary>
		public void ClickF3()
		{
			try
			{
				if (BaseClass.XoaHSG(_idref, uTab, tab_DanhSach.Tab.Active))
				{
					if (tab_DanhSach.Tab.Active)
					{

						foreach (var iter in uTab.Tabs)
						{
							CaseClass.SetIconOnTab(iter.TabPage, null);
						}
						uTab.SelectedTab = tab_DanhSach.Tab;

						LoadTabByCheckState();
						ReserTabpage();
					}

					else
					{
						CaseClass.SetIconOnTab(uTab.ActiveTab.TabPage, null);
					}
				}
			}
			catch (Exception ex)
			{
				FormatProcess.ShowException(ex, false);
			}
		}

		/// <summary>
		/// su kien nhan phim ESC
		/// </summary>
		public void ClickESC()
        {
            try
            {
				if (BaseClass.LamMoi(uTab, tab_DanhSach.Tab.Active))
				{
					if (tab_DanhSach.Tab.Active)
					{
						uTab.SelectedTab = tab_DanhSach.Tab;
						LoadTabByCheckState();
						ReserTabpage();
					}

				}
			}

			catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }

        /// <summary>
        /// Calls the import method, by name, on the active tab's control. The inner handler shows
        /// any error itself.
        /// </summary>
        private void F8_NapDuLieu()
        {
            try
            {
                try
                {
                    var tabpage = uTab.ActiveTab;

                    // lay user control o tren
                    var userconytrol = BaseClass.GetUserControlInTab(tabpage.TabPage);

                    BaseClass.ExcuteFunction(userconytrol, CaseHelper.GetInstance().methodNames.methodImport, new Type[] { });
                }

                catch (Exception ex)
                {
                    FormatProcess.ShowException(ex, false);
                }
            }

            catch (IOException ex)
            {
                FormatProcess.ShowException(ex, false, AlertResource.Error_FileBeUsed_Key);
            }
        }
		/// <summary>
		/// Calls the copy method on the active tab's control, passing the period type as text, the
		/// current id parsed as an int, and the period. A non-numeric _idref throws
		/// FormatException, which the inner handler shows.
		/// </summary>
		private void F7_SaoChepDuLieu()
		{
			try
			{
				try
				{
					var tabpage = uTab.ActiveTab;

					// lay user control o tren
					var userconytrol = BaseClass.GetUserControlInTab(tabpage.TabPage);

					BaseClass.ExcuteFunction(userconytrol, CaseHelper.GetInstance().methodNames.methodCopy, new Type[] { typeof(string), typeof(int), typeof(kykekhai) },
						new object[] { Kykekhai.Loai.ToString(), int.Parse(_idref), Kykekhai });
				}
				#region catch
				catch (Exception ex)
				{
					FormatProcess.ShowException(ex, false);
				}
				#endregion
			}

			catch (Exception ex)
			{
				FormatProcess.ShowException(ex, false);
			}
		}
		#endregion

		/// <summary>
		/// Handler for the administrative-list link. It hands the resource names to
		/// FormatProcess.SaveAndRunFileEmbedded to write out and open that file.
		/// </summary>
		private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			FormatProcess.SaveAndRunFileEmbedded(MainResource.txtImageError, MainResource.httpImageError, MainResource.TEXT_CAPTION, null);
		}

		/// <summary>
		/// Saves every visible tab temporarily and then writes the dossier list, with no validation
		/// step. Success is reported only if nothing threw.
		/// </summary>
		private void btnSaveProvisional_Click(object sender, EventArgs e)
		{
			try
			{
				if (tab_DNHDKCB.Tab.Visible)
				{
					_usercontrol_DNHDKCB.SaveTemporary();
				}
				if (tab_M05A_HSB.Tab.Visible)
				{
					_usercontrol_M05A_HSB.SaveTemporary();
				}
				if (tab_DinhKem.Tab.Visible)
				{
					_usercontrol_DinhKem.SaveTemporary();
				}
				_usercontrolDs.Ghi_DanhSachHoSo();
				ZMessageNotify.Ok(MainResource.savedSuccessfull1, MainResource.TextCaption);
			}
			catch (Exception ex)
			{
				FormatProcess.ShowException(ex, false);
			}
		}

		/// <summary>
		/// Same action as F8, but also runs when the key lock is set.
		/// </summary>
		private void btnNapDuLieu_Click(object sender, EventArgs e)
		{
			try
			{
				F8_NapDuLieu();
			}
			catch (Exception ex)
			{
				FormatProcess.ShowException(ex, false);
			}
		}
	}
}
