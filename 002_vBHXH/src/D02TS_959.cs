/*
 * A WinForms grid control, derived from FunctionControlHasGrid, that loads, edits and checks
 * hs_D02TS_959_dt detail rows for the master record named by IdRef. The constructor resolves its
 * services through IoC, hooks up the grid and link handlers, stores the D02TSLoai and calls
 * GetDataNhanSu. LoadMaster fills the period and card-number boxes. LoadDetailD02 deletes saved
 * detail rows whose CT02 id is unknown, then merges template rows with the saved rows and binds
 * the result to ugDanhSach. Row edits gather entries into _trathe, and ValidateData, KiemTraRong
 * and KiemTraTrungNhau inspect the bound DataTable.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using AppLimit.CloudComputing.SharpBox;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using sdenum;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.Utils;
using static vBHXH.D02TS_959_Moi;


namespace vBHXH
{
	public partial class D02TS_959 : FunctionControlHasGrid
	{
		private readonly Ihs_D02TS_959_dtService _hsD02Ts959DTSrv;

		private readonly Ihs_D02TS_959_msService _hsD02Ts959MsSrv;

		private readonly IkykekhaiService _ikykekhaiService;

		private readonly Ins_chucvuService _iNsChucvuService;

		private readonly Ins_hosonhansuService _nsHosonhansuSrv;

		private readonly Ihs_BienBanTraTheBHYT_dtService _hsBienBanTraThe_dtService;

		private List<ns_hosonhansu> _lstNhanSus;

		private List<ns_hosonhansu> _lstNhanSuBenGiams;

		private List<ns_hosonhansu> _lstNhanSuBenTang;

		private DataTable _tableNhanSu = new DataTable();

		/// <summary>
		/// Saved detail rows for the current IdRef and txtDot. LoadDetailD02 reloads this list
		/// after its delete pass and matches it to template rows by STT.
		/// </summary>
		private List<hs_D02TS_959_dt> _lstHsD02Ts959DTSaoChep = new List<hs_D02TS_959_dt>();

		private Dictionary<int, string> flagHoSoNS = new Dictionary<int, string>();

		/// <summary>
		/// Holds at most one entry per guildid, because ugDanhSach_AfterRowUpdate removes any
		/// existing entry before adding the new one.
		/// </summary>
		public List<trathebhyt> _trathe;

		public string PhuongAn { get; set; }

		public int Dot { get; set; }

		public int Thang { get; set; }

		public int Nam { get; set; }

		public string D02_TraThe { get; set; }


		/// <summary>
		/// Chooses which template rows LoadDetailD02 reads. The saved rows are always read with
		/// D02TSLoai.DieuChinhBH, whatever this value is.
		/// </summary>
		private D02TSLoai _loai;

		public event CustomHandler ChangeData;

		public event CustomHandler ChangeDataRow;

		public event CustomHandler ChangeDataDelete;

		public event CustomHandler NapDuLieuD02;

		public event CustomHandler MapBBTT;

		private readonly Ins_hosonhansu_LuongService _nsHosonhansu_LuongSrv;

		private readonly Ins_phongbanService _nsPhongBanSrv;

		private ns_phongban _PhongBan;

		private ns_hosonhansu_Luong _Luong;

		private ns_hosonhansu ns;

		private bool CheckClickSave;

		private ValueList _vlst_dmTinhAll;

		private DataChangeEventArgs d02Change;

		private PropertyDefault<hs_D02TS_959_dt> _mapName;

		private List<ns_hosonhansu> _lstnhasu;

		private IContainer components;

		public UltraGrid ugDanhSach;

		private Panel panel2;

		private LinkLabel linkLabel1;

		private UltraLabel label14;

		private UltraLabel label1;

		private UltraTextEditor txtDot;

		private UltraLabel label4;

		private UltraTextEditor txtNam;

		private UltraLabel label3;

		private UltraTextEditor txtThang;

		private UltraLabel label2;

		private Panel panel3;

		private LinkLabel lnkFileMauTH;

		private LinkLabel lnkFileMauTachRoi;

		private UltraTextEditor txtsotheBHYT;

		private UltraLabel ultraLabel1;

		private Button btnLayDuLieu_HSNS;

		/// <summary>
		/// LoadDetailD02 calls ChangeData and MapBBTT without a null check. Handlers must be
		/// attached before it runs, or the call throws and the error is shown through
		/// FormatProcess.ShowException.
		/// </summary>
		public D02TS_959(D02TSLoai loai = D02TSLoai.DieuChinhBH )
		{
			this._trathe = new List<nhibernateCor.Domain.trathebhyt>();
			this.CheckClickSave = true;
			this.ChangeData = null;
			this.ChangeDataRow = null;
			this.ChangeDataDelete = null;
			this.NapDuLieuD02 = null;
			this.MapBBTT = null;
			this._vlst_dmTinhAll = CaseClass.VlstTinhsAll();
			this.d02Change = new DataChangeEventArgs();
			this._mapName = new PropertyDefault<nhibernateCor.Domain.hs_D02TS_959_dt>();
			this._lstnhasu = new List<nhibernateCor.Domain.ns_hosonhansu>();

			this.components = null;
			this.InitializeComponent();
			this._hsD02Ts959DTSrv = IoC.Resolve<Ihs_D02TS_959_dtService>();
			this._hsD02Ts959MsSrv = IoC.Resolve<Ihs_D02TS_959_msService>();
			this._nsHosonhansuSrv = IoC.Resolve<Ins_hosonhansuService>();
			this._ikykekhaiService = IoC.Resolve<IkykekhaiService>();
			this._iNsChucvuService = IoC.Resolve<Ins_chucvuService>();
			this._nsHosonhansu_LuongSrv = IoC.Resolve<Ins_hosonhansu_LuongService>();
			this._hsBienBanTraThe_dtService = IoC.Resolve<Ihs_BienBanTraTheBHYT_dtService>();
			this._nsPhongBanSrv = IoC.Resolve<Ins_phongbanService>();
			this.ugDanhSach.InitializeLayout += this.ugDanhSach_InitializeLayout;
			this.ugDanhSach.AfterExitEditMode += this.ugDanhSach_AfterExitEditMode;
			this.ugDanhSach.AfterRowsDeleted += this.ugDanhSach_AfterRowsDeleted;
			this.ugDanhSach.Error += this.ugDanhSach_Error;
			this.ugDanhSach.AfterCellUpdate += this.ugDanhSach_AfterCellUpdate;
			this.ugDanhSach.AfterRowUpdate += this.ugDanhSach_AfterRowUpdate;
			this.linkLabel1.LinkClicked += this.linkLabel1_LinkClicked;
			this.ugDanhSach.KeyDown += this.ugDanhSach_KeyDown;
			this.ugDanhSach.AfterRowInsert += this.ugDanhSach_AfterRowInsert;
			this._loai = loai;
			this.GetDataNhanSu();
		}

		/// <summary>
		/// Runs after each row edit and scans every grid row, not just the edited one. Each row
		/// whose CT02 reads "1" adds or replaces its card-return record, so PhuongAn and
		/// D02_TraThe end up with the last such row's values.
		/// </summary>
		private void ugDanhSach_AfterRowUpdate(object sender, RowEventArgs e)
		{
			foreach (UltraGridRow dr in ugDanhSach.Rows)
			{
				if (dr.Cells["CT02"].Value.ToString().Equals("1"))
				{
					string guilid = dr.Cells["gLtTHucLinh"].Value.ToString();
					PhuongAn = dr.Cells["DanhMucPhuongAnTraTheBHYT"].Value.ToString();
					D02_TraThe = dr.Cells["DanhMucTraTheBHYT"].Value.ToString();

					var traTheMoi = (new trathebhyt()
					{
						guildid = guilid,
						phuongan = this.PhuongAn,
						trathe = this.D02_TraThe
					});
					// Removing by guildid before adding means that editing the same row twice
					// leaves one entry, not two.
					_trathe.RemoveAll(t => t.guildid == guilid);
					_trathe.Add(traTheMoi);
				}
			}
		}

		protected override void LoadDetailD02()
		{
			try
			{
				// IdRef is parsed as an int. A non-numeric IdRef throws here, and the outer catch
				// shows the error.
				_lstHsD02Ts959DTSaoChep = _hsD02Ts959DTSrv.GetAll_hs_d02ts959dt_ByIDRef_ByDot(int.Parse(this.IdRef), this.txtDot.Text, D02TSLoai.DieuChinhBH);
				bool isTrue = false;

				// The deletes share one transaction. If any step fails, they are all rolled back,
				// and the rethrow sends the error to the outer catch.
				using (var session = this._hsD02Ts959DTSrv.SessonFactory.OpenStatelessSession())
				{
					using (var transaction = session.BeginTransaction())
					{
						try
						{
							if (_lstHsD02Ts959DTSaoChep != null)
							{
								List<string> lstNsHosonhansu = _nsHosonhansuSrv.GetListID(DangNhap.ThongTinCongTy.ID);

								foreach (hs_D02TS_959_dt hs_D02Ts959Dt in _lstHsD02Ts959DTSaoChep)
								{
									if (!string.IsNullOrEmpty(hs_D02Ts959Dt.CT02))
									{
										// CT02 is treated as an id only when it contains '-' and
										// is exactly 36 characters long, the length of a
										// hyphenated GUID string (8-4-4-4-12). Any other CT02
										// value is left alone.
										if (hs_D02Ts959Dt.CT02.Contains("-") && hs_D02Ts959Dt.CT02.Length == 36)
										{
											// isTrue changes only when the company id list is
											// non-empty. If the list is null or empty, isTrue
											// stays false, so every id-shaped row is deleted.
											if (lstNsHosonhansu != null && lstNsHosonhansu.Count > 0)
											{
												isTrue = lstNsHosonhansu.Contains(hs_D02Ts959Dt.CT02);
											}
											if (!isTrue)
											{
												_hsD02Ts959DTSrv.DeleteByMa(session, hs_D02Ts959Dt.CT02);

											}
										}

									}
								}
								// The list is read again after the commit so that deleted rows do
								// not reach the grid.
								transaction.Commit();
								_lstHsD02Ts959DTSaoChep = _hsD02Ts959DTSrv.GetAll_hs_d02ts959dt_ByIDRef_ByDot(int.Parse(this.IdRef), this.txtDot.Text, D02TSLoai.DieuChinhBH);
							}
						}
						catch (Exception ex)
						{
							transaction.Rollback();
							throw ex;
						}
					}
				}

				_tableNhanSu = GetTable();

				// Rows stored under IdRef -1 for _loai form the template list. Each template row
				// yields grid rows either from matching saved rows or from itself.
				var _lstHsD02Ts959DT = _hsD02Ts959DTSrv.GetAll_hs_d02ts959dt_ByIDRef(-1, _loai);
				if (_lstHsD02Ts959DT != null && _lstHsD02Ts959DT.Count > 0)
				{
					foreach (hs_D02TS_959_dt dtChiTiet in _lstHsD02Ts959DT)
					{
						DataRow newRowMaster;
						// When saved rows share the template's STT, every one of them is added in
						// place of the template. For example, two saved rows with STT 3 give two
						// grid rows. CT02 is excluded from the copy and set to false.
						if (_lstHsD02Ts959DTSaoChep != null && _lstHsD02Ts959DTSaoChep.Count > 0 &&
							_lstHsD02Ts959DTSaoChep.Where(p => p.STT == dtChiTiet.STT).ToList().Count > 0)
						{
							foreach (hs_D02TS_959_dt item in
								_lstHsD02Ts959DTSaoChep.Where(p => p.STT == dtChiTiet.STT).ToList())
							{
								DataRow dr = DataTableProcess.CreateRow<hs_D02TS_959_dt>(_tableNhanSu, item, new[] { "CT02" });
								dr["CT02"] = false;
								// txtDot is overwritten by each matched saved row, so it ends up
								// showing the last one's DotTrongThang.
								this.txtDot.Text = item.DotTrongThang;
								_tableNhanSu.Rows.Add(dr);
							}
						}
						else
						{
							newRowMaster = DataTableProcess.CreateRow<hs_D02TS_959_dt>(_tableNhanSu, dtChiTiet, new[] { "CT02" });
							newRowMaster["CT02"] = false;
							// Only unmatched template rows get DS59BYT_Matbhquoctich reset to 0;
							// saved rows keep their stored value.
							newRowMaster["DS59BYT_Matbhquoctich"] = 0;
							_tableNhanSu.Rows.Add(newRowMaster);
						}
					}
				}

				ugDanhSach.DataSource = _tableNhanSu;
				// TinhCong runs after binding, and the change events are raised only after that.
				TinhCong(true);
				ChangeData(this.ugDanhSach, d02Change);
				MapBBTT(this.ugDanhSach, d02Change);

			}
			catch (Exception ex)
			{
				FormatProcess.ShowException(ex);
			}
		}

		/// <summary>
		/// With fewer than 10 rows, returns true without checking anything. Otherwise it visits
		/// every row and returns true if BatLoiDongCotSai returns false for at least one row's
		/// SO_NGUOI_CO_TINH_DONG. An exception inside the try is shown and gives false.
		/// </summary>
		public override bool ValidateData()
		{

			// The grid must already be bound to a DataTable, as LoadDetailD02 does. This cast is
			// outside the try, so a failure here reaches the caller.
			DataTable dt = (DataTable)ugDanhSach.DataSource;
			bool check = false;
			try
			{

				if (dt.Rows.Count >= 10)
				{
					foreach (DataRow row in ((DataTable)ugDanhSach.DataSource).Rows)
					{
						if (!BatLoiDongCotSai(row, row.Table.Columns["SO_NGUOI_CO_TINH_DONG"]))
							check = true;
					}
				}
				else
					return true;
				return check;
			}
			catch (Exception ex)
			{
				FormatProcess.ShowException(ex);
				return false;
			}
		}
		/// <summary>
		/// Returns true only when the table has at least 10 rows and some row has an STT whose text
		/// starts with "1" (1, 10, 15 and so on), a non-null third column and a non-empty MucDong.
		/// The inner loop repeats the same test for each column, and the break leaves only that
		/// inner loop.
		/// </summary>
		public bool KiemTraRong(DataTable dt)
		{
			bool DaKhaiBao = false;
			if (dt.Rows.Count >= 10)
			{
				for (int i = 0; i < dt.Rows.Count; i++)
				{
					for (int j = 0; j < dt.Columns.Count; j++)
					{
						if (dt.Rows[i][_mapName.NameProperty<hs_D02TS_959_dt, int>(p => p.STT)].ToString().StartsWith("1"))
						{
							if (dt.Rows[i][2] != null)
								if (ConvertProcess.StrNotNullOrEmpty(dt.Rows[i][_mapName.NameProperty<hs_D02TS_959_dt, string>(p => p.MucDong)].ToString()))
								{

									DaKhaiBao = true;
									break;


								}
						}
					}
				}
			}
			return DaKhaiBao;
		}
		/// <summary>
		/// Clears highlights on rows from index 1 onward, then compares the text in column value
		/// across row pairs. Empty values never count as duplicates, and fewer than two rows
		/// returns false without clearing anything.
		/// </summary>
		public bool KiemTraTrungNhau(DataTable dt, string value)
		{
			bool _ktTrungNhau = false;
			if (dt.Rows.Count > 1)
			{
				for (int k = 1; k < dt.Rows.Count; k++)
					ValidateHighlight.HighlightColumnInColumnClear(dt.Rows[k], dt.Rows[k].Table.Columns[value]);
				for (int i = 0; i < dt.Rows.Count - 1; i++)
				{
					for (int j = i + 1; j < dt.Rows.Count; j++)
					{
						// For each row i, only its first later match j is highlighted. For
						// example, values A,B,A,A mark rows 0 and 2 when i is 0, then rows 2 and 3
						// when i is 2.
						if (Equals(dt.Rows[i][value].ToString(), dt.Rows[j][value].ToString()) &&
							ConvertProcess.StrNotNullOrEmpty(dt.Rows[i][value].ToString()))
						{
							_ktTrungNhau = true;
							ValidateHighlight.HighlightColumnInRowGet(dt.Rows[i], dt.Columns[value],
								LanguageValidate.DuplicateValue);
							ValidateHighlight.HighlightColumnInRowGet(dt.Rows[j], dt.Columns[value],
								LanguageValidate.DuplicateValue);
							break;
						}
					}
				}
			}
			return _ktTrungNhau;
		}
		protected override void LoadMaster()
		{
			try
			{
				// When no master exists for IdRef, an empty one is used, so txtsotheBHYT is
				// cleared. Dot, Nam and Thang always come from the properties, not from the master
				// record.
				hs_D02TS_959_ms hsD = this._hsD02Ts959MsSrv.Get(this.IdRef.ToString(CultureInfo.InvariantCulture)) ??
									  new hs_D02TS_959_ms();
				this.txtDot.Text = Dot.ToString();
				this.txtNam.Text = Nam.ToString();
				this.txtThang.Text = Thang.ToString();
				if (hsD.SoTheBHYT != null) this.txtsotheBHYT.Text = hsD.SoTheBHYT.ToString();
				else this.txtsotheBHYT.Text = "";

			}
			catch (Exception ex)
			{
				FormatProcess.ShowException(ex);
			}
		}
	}
}
