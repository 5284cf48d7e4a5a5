/*
 * Shows and saves the checklist of documents attached to the record identified by IdRef.
 * Load_FormDanhSach reads the saved rows for that record into a DataTable or, when none exist,
 * seeds them from the document templates of the record's type. Binding that table runs the grid's
 * layout handler, which styles heading rows and fills LstDanhMucHs. Ticking a row in CellChange
 * keeps paired forms consistent and raises CheckHoSo so the host can react to each form.
 * Ghi_DanhSachHoSo writes every grid row back, updating saved rows and inserting new ones, while
 * Xoa_danhsachhoso deletes the saved data and reloads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using nhibernateHlp;
using nhibernateCor.IService;
using nhibernateCor.Domain;
using sdenum;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.Utils;
using NHibernate;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;

namespace vBHXH.FrmUserControl.CV_3968_2021
{
    public class _3968_DanhSachHoSo : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Raised when a row's tick changes: checkState is the new state, i is the form key from
        /// BangDuLieu, and for attachment rows filename and idLienKet carry the row's Ten2 and
        /// BoSung1 values.
        /// </summary>
        public delegate void CustomHandler(object sender, bool checkState, string i, string filename = "", string idLienKet = "");
        public event CustomHandler CheckHoSo;
        private readonly IhosoService _hosoSrv;
        private readonly IdanhsachhosoService _danhsachhosoSrv;
        private readonly Ihs_phieugiaonhanService _hsPhieugiaonhanSrv;
        private readonly IkykekhaiService _IkykekhaiService;
        /// <summary>
        /// One entry per grid row that has a BangDuLieu key, holding that key and its ticked state;
        /// the layout handler rebuilds it on every bind.
        /// </summary>
        public List<TrangThaiHoSo> LstDanhMucHs = new List<TrangThaiHoSo>();
        /// <summary>
        /// Kept as a string and parsed with int.Parse when loading and saving; the value "0" makes
        /// Load_FormDanhSach return without touching the grid.
        /// </summary>
        public string IdRef { get; set; }
        public string Dot { get; set; }
        public string Thang { get; set; }
        public string Nam { get; set; }
        private string _idPhieuGiaoNhan = "";
        public bool ValidData { get; private set; }
        private readonly ValidateHighlight _validateHighlight;

        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraLabel label3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private Infragistics.Win.UltraWinGrid.UltraGrid uG_DanhMucHS;
        private Infragistics.Win.Misc.UltraLabel label2;
        private Infragistics.Win.Misc.UltraButton btnXoa;

        public _3968_DanhSachHoSo()
        {
            InitializeComponent();
            _hosoSrv = IoC.Resolve<IhosoService>();
            _IkykekhaiService = IoC.Resolve<IkykekhaiService>();
            _hsPhieugiaonhanSrv = IoC.Resolve<Ihs_phieugiaonhanService>();
            _danhsachhosoSrv = IoC.Resolve<IdanhsachhosoService>();
            _validateHighlight = new ValidateHighlight();
        }
        /// <summary>
        /// Disables the whole user control, including the delete button, not just the grid.
        /// </summary>
        public void Enable_Gridview(bool b)
        {
            this.Enabled = b;
        }

        public void Load_FormDanhSach()
        {
            // Highlights from an earlier load are cleared even when the "0" check below skips the
            // reload.
            _validateHighlight?.ClearHighlightLstControl();

            if (IdRef.Equals("0")) return;
            // Invoke runs the load on the grid's UI thread and blocks until it finishes, so the
            // grid is rebound before this method returns.
            uG_DanhMucHS.Invoke(new MethodInvoker(() => LoadDataGridview(int.Parse(IdRef))));
        }

        public void LoadDataGridview(int idref)
        {
            try
            {
                // Setting DataSource re-runs the layout handler, which appends to LstDanhMucHs for
                // each row; clearing first stops entries from an earlier load from piling up as
                // duplicates.
                LstDanhMucHs.Clear();
                uG_DanhMucHS.DataSource = GetAll_DanhSachThu(idref);
            }
            catch (System.Exception exception)
            {
                FormatProcess.ShowException(exception);
            }
        }

        /// <summary>
        /// Builds a nine-column table whose column order matters: the handlers address columns by
        /// index, with 1 = STT, 2 = tenhoso, 3 = TrangThai and 4 = SoLuong. On any exception the
        /// error is shown and the table built so far is returned.
        /// </summary>
        public DataTable GetAll_DanhSachThu(int idref)
        {
            
            DataTable  dt = new DataTable();
            try
            {
                dt.Columns.Add("id",typeof(int));
                dt.Columns.Add("STT", typeof(string));
                dt.Columns.Add("tenhoso", typeof(string));
                dt.Columns.Add("TrangThai", typeof(bool));
                dt.Columns.Add("SoLuong", typeof(string));
                dt.Columns.Add("BangDuLieu", typeof(string));
                dt.Columns.Add("LoaiVanBan", typeof(string));
                dt.Columns.Add("Ten2", typeof(string));
                dt.Columns.Add("BoSung1", typeof(string));

                // Saved rows win; the template branch below runs only when nothing is stored for
                // this idref.
                IList<danhsachhoso> lstdanhsachhoso = _danhsachhosoSrv.GetAll_HoSo_ByIDRef(idref);

                if (lstdanhsachhoso.Count > 0)
                {
                    foreach (danhsachhoso item in lstdanhsachhoso)
                    {
                        // The row with STT "0" supplies the heading text. For example, "list of
                        // documents (*)" becomes "List of documents". An empty Ten makes
                        // Substring(1) throw, which the outer catch reports.
                        if (item.STT == "0")
                        {
                            string TrimmedText = item.Ten.Replace(" (*)", "");
                            char firstChar = TrimmedText.FirstOrDefault();
                            TrimmedText = char.ToUpper(firstChar) + TrimmedText.Substring(1);
                            label3.Text = TrimmedText;
                        }
                        dt.Rows.Add(new object[]{
                            item.ID,
                            item.STT,
                            item.Ten,
                            item.TrangThaiChon, 
                            item.SoLuong == 0 ? "0" : item.SoLuong.ToString(), 
                            item.BangDuLieu, 
                            item.LoaiHienThi, 
                            item.Ten2, 
                            item.BoSung1 
                        });
                    }
                }
                else
                {
                    // Looks up the record type through CaseClass and the IdRef property rather
                    // than the idref argument, then loads the templates for that type.
                    var loai = CaseClass.IkykekhaiService.Getbykey(ConvertProcess.ConvertToInt(IdRef)).Loai;
                    IList<hoso> lsths = _hosoSrv.GetAll_TheoLoai(loai.ToString());

                    // A 14-digit number built from the current time, down to seconds. Each
                    // attachment row takes the current value and increments it, so two attachment
                    // rows get N and N+1 in BoSung1.
                    long mt = Convert.ToInt64(DateTime.Now.ToString("yyyyMMddHHmmss"));
                    foreach (hoso item in lsths)
                    {
                        if (item.STT == "0")
                        {
                            string TrimmedText = item.Ten.Replace(" (*)", "");
                            char firstChar = TrimmedText.FirstOrDefault();
                            TrimmedText = char.ToUpper(firstChar) + TrimmedText.Substring(1);
                            label3.Text = TrimmedText;
                        }
                        if (item.BangDuLieu == MainResource.txths_attachfile)
                        {
                            // Template rows have a null id, which reads back as an empty string
                            // when saving, sending them down the insert path.
                            dt.Rows.Add(new object[]{null, item.STT, item.Ten, item.TrangThaiChon, item.SoLuong, item.BangDuLieu, item.LoaiHienThi,item.Ten2,mt++});
                        }
                        else dt.Rows.Add(new object[]{null, item.STT, item.Ten, item.TrangThaiChon, item.SoLuong, item.BangDuLieu, item.LoaiHienThi, null, null});
                    }
                }
            }
            catch (System.Exception exception)
            {
                FormatProcess.ShowException(exception);
            }
            return dt;
        }
        public bool ValidateData() {
            return true;
        }
        /// <summary>
        /// Returns true after saving and false when the user declines or an exception occurs. The
        /// exception is shown here, not rethrown.
        /// </summary>
        public bool Ghi_DanhSachHoSo()
        {
            try
            {
                var check = true;
                // Invoke runs validation on the UI thread and waits for it, so check holds the
                // result before the next line reads it.
                this.Invoke(new Action(() =>
                {
                    check = ValidateData();
                }));
                if (!check)
                {
                    // When validation fails, answering Yes saves anyway and answering No aborts
                    // without saving.
                    if (DialogResult.No == MessageBox.Show(MainResource.txtghidulieuloi, MainResource.textCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Error)) 
                    {
                        return false;
                    }
                }
                
                Ghi_danhsachhoso(int.Parse(IdRef));

                return true;
            }
            catch (System.Exception exception)
            {
                FormatProcess.ShowException(exception);
                return false;
            }
        }
        /// <summary>
        /// Ticks or unticks every row whose BangDuLieu matches hoso, ignoring case, and raises
        /// CheckHoSo once per match. If no row matches, nothing happens.
        /// </summary>
        public void ChangCheckHoSo(bool check, string hoso)
        {
            foreach (UltraGridRow row in uG_DanhMucHS.Rows)
            {
                if (row.Cells["BangDuLieu"].Value.ToString().Equals(hoso, StringComparison.OrdinalIgnoreCase))
                {
                    row.Cells["TrangThai"].Value = check;
                    CheckHoSo(new object(), check, hoso);
                }
            }
        }

        /// <summary>
        /// Exceptions propagate to Ghi_DanhSachHoSo, which reports them. Rows saved before a
        /// failure stay saved.
        /// </summary>
        private void Ghi_danhsachhoso(int idref)
        {   
            try
            {
                danhsachhoso dshs = new danhsachhoso();
                hs_phieugiaonhan hspgn = new hs_phieugiaonhan()
                {
                    IdRef = idref,
                    Thang = int.Parse(Thang),
                    Nam = int.Parse(Nam),
                    Loai = int.Parse(MainResource.txt500),
                    CT4 = "0",
                    CT7 = DangNhap.TaiKhoanId.ToString(),
                    CT8 = "",
                    CT9 = "0",
                };
                hspgn.CT2 = MainResource.txths_yes;
                // Commits any cell still being edited into the bound table so the last typed value
                // is what gets written.
                uG_DanhMucHS.UpdateData();
                foreach (UltraGridRow row in uG_DanhMucHS.Rows)
                {
                    dshs = new danhsachhoso();
                    // An empty id marks a row that has never been stored, for example one seeded
                    // from templates.
                    String i = row.Cells["id"].Value.ToString();
                    dshs.IdRef = idref;
                    dshs.STT = row.Cells["STT"].Value.ToString();
                    dshs.Ten = row.Cells["tenhoso"].Value.ToString();
                    dshs.TrangThaiChon = bool.Parse(row.Cells["TrangThai"].Value.ToString());
                    // An unticked row holds "" in SoLuong, set by CellChange, and is stored as 0.
                    dshs.SoLuong = !string.IsNullOrEmpty(row.Cells["SoLuong"].Value.ToString()) ? int.Parse(row.Cells["SoLuong"].Value.ToString()) : 0;
                    dshs.BangDuLieu = row.Cells["BangDuLieu"].Value.ToString();
                    dshs.LoaiVanBan = MainResource.txt103;
                    // The grid's LoaiVanBan column carries the display type, which goes to
                    // LoaiHienThi; the LoaiVanBan field itself always receives the fixed resource
                    // value.
                    dshs.LoaiHienThi = int.Parse(row.Cells["LoaiVanBan"].Value.ToString());
                    dshs.Ten2 = row.Cells["Ten2"].Value.ToString();
                    dshs.BoSung1 = row.Cells["BoSung1"].Value.ToString();
                    if (i != "")
                    {
                        dshs.ID = int.Parse(i);
                        _danhsachhosoSrv.Update_danhsachhoso(dshs);
                        // After each update, the row's sign and send data are passed empty and
                        // false values.
                        _danhsachhosoSrv.Update_Sign(dshs.ID,"",false,"");
                        _danhsachhosoSrv.Update_Send(dshs.ID,false);
                    }
                    else
                    {
                        // The value returned by Add is written into the id cell, so a later save
                        // of the same grid takes the update branch for this row instead of
                        // inserting it again.
                        row.Cells["id"].Value = _danhsachhosoSrv.Add_danhsachhoso(dshs);
                    }
                }
            }
            catch (System.Exception exception) 
            {
                throw;
            }
        }
        
        /// <summary>
        /// Removes both the saved document list and the receipt records for IdRef, then reloads on
        /// the UI thread. An empty or null IdRef does nothing.
        /// </summary>
        public void Xoa_danhsachhoso()
        {
            try
            {
                if (!string.IsNullOrEmpty(IdRef))
                {
                    _danhsachhosoSrv.Delete_danhsachhoso(IdRef);
                    _hsPhieugiaonhanSrv.Delete_Phieugiaonhan(IdRef);
                    this.Invoke(new Action(() =>
                    {
                        Load_FormDanhSach();
                    }));
                }
            }
            catch (System.Exception exception)
            {
                FormatProcess.ShowException(exception);
            }
        }

        private void uG_DanhSachHS_600_CellChange(object sender, CellEventArgs e)
        {
            // The comparer receives boxed ints and falls back to ordinary equality, so this only
            // tests that the edited cell is column 3, TrangThai.
            if (StringComparer.OrdinalIgnoreCase.Equals(e.Cell.Column.Index, 3))
            {
                // Text is read instead of Value because the new tick is not yet committed to Value
                // while CellChange runs.
                bool isCheckPon = bool.Parse(e.Cell.Text);
                e.Cell.Row.Cells["SoLuong"].Hidden = !isCheckPon;
                // Ticking puts a default quantity of "1" and shows SoLuong; unticking clears it to
                // "" and hides it.
                if (StringComparer.OrdinalIgnoreCase.Equals(e.Cell.Column.Index, 3)) e.Cell.Row.Cells[4].Value = bool.Parse(e.Cell.Text) ? "1" : "";
                // Rows with a form key other than the attachment key go through the pairing rules.
                // Attachment rows are handled after this block, and rows with no key raise
                // nothing.
                if (ConvertProcess.StrNotNullOrEmpty(e.Cell.Row.Cells["BangDuLieu"].Value.ToString().ToLower()) && !e.Cell.Row.Cells["BangDuLieu"].Value.ToString().ToLower().Equals(MainResource.txths_attachfile))
                {
                    // The pairing rules depend on grid order: d03ts595 sits directly above
                    // tk01ts_d03595, which sits directly above d01ts_595, and d05ts595 sits
                    // directly above tk01ts_d05595. Ticking a lower row ticks the row above, and
                    // the event for the upper form is raised only if that row was unticked.
                    if (e.Cell.Row.Cells["BangDuLieu"].Value.ToString() == MainResource.tokhai_d01ts_595 && isCheckPon)
                    {
                        if (!(bool)uG_DanhMucHS.Rows[e.Cell.Row.Index - 1].Cells["TrangThai"].Value)
                        {
                            uG_DanhMucHS.Rows[e.Cell.Row.Index - 1].Cells["TrangThai"].Value = isCheckPon;
                            CheckHoSo(sender, true, MainResource.tokhai_tk01ts_d03595);
                        }
						else
						{
							uG_DanhMucHS.Rows[e.Cell.Row.Index - 1].Cells["TrangThai"].Value = isCheckPon;
						}
                        CheckHoSo(sender, true, MainResource.tokhai_d01ts_595);
                    }
                    else if (e.Cell.Row.Cells["BangDuLieu"].Value.ToString() == MainResource.tokhai_tk01ts_d03595 && !isCheckPon)
                    {
                        // Unticking the upper row of a pair also unticks the row directly below it
                        // and raises false for both forms.
                        uG_DanhMucHS.Rows[e.Cell.Row.Index + 1].Cells["TrangThai"].Value = isCheckPon;
                        CheckHoSo(sender, false, MainResource.tokhai_d01ts_595);
                        CheckHoSo(sender, false, MainResource.tokhai_tk01ts_d03595);
                    }
                    else if (e.Cell.Row.Cells["BangDuLieu"].Value.ToString() == MainResource.tokhai_tk01ts_d03595 && isCheckPon)
                    {
                        if (!(bool)uG_DanhMucHS.Rows[e.Cell.Row.Index - 1].Cells["TrangThai"].Value)
                        {
                            uG_DanhMucHS.Rows[e.Cell.Row.Index - 1].Cells["TrangThai"].Value = isCheckPon;
                            CheckHoSo(sender, true, MainResource.tokhai_d03ts595);
                        }
						else
						{
							uG_DanhMucHS.Rows[e.Cell.Row.Index - 1].Cells["TrangThai"].Value = isCheckPon;
						}
                        CheckHoSo(sender, true, MainResource.tokhai_tk01ts_d03595);
                    }
                    else if (e.Cell.Row.Cells["BangDuLieu"].Value.ToString() == MainResource.tokhai_d03ts595 && !isCheckPon)
                    {
                        uG_DanhMucHS.Rows[e.Cell.Row.Index + 1].Cells["TrangThai"].Value = isCheckPon;
                        CheckHoSo(sender, false, MainResource.tokhai_tk01ts_d03595);
                        CheckHoSo(sender, false, MainResource.tokhai_d03ts595);
                    }
                    else if (e.Cell.Row.Cells["BangDuLieu"].Value.ToString() == MainResource.tokhai_tk01ts_d05595 && isCheckPon)
                    {
                        if (!(bool)uG_DanhMucHS.Rows[e.Cell.Row.Index - 1].Cells["TrangThai"].Value)
                        {
                            uG_DanhMucHS.Rows[e.Cell.Row.Index - 1].Cells["TrangThai"].Value = isCheckPon;
                            CheckHoSo(sender, true, MainResource.tokhai_d05ts595);
                        }
						else
						{
							uG_DanhMucHS.Rows[e.Cell.Row.Index - 1].Cells["TrangThai"].Value = isCheckPon;
						}
                        CheckHoSo(sender, true, MainResource.tokhai_tk01ts_d05595);
                    }
                    else if (e.Cell.Row.Cells["BangDuLieu"].Value.ToString() == MainResource.tokhai_d05ts595 && !isCheckPon)
                    {
                        uG_DanhMucHS.Rows[e.Cell.Row.Index + 1].Cells["TrangThai"].Value = isCheckPon;
                        CheckHoSo(sender, false, MainResource.tokhai_tk01ts_d05595);
                        CheckHoSo(sender, false, MainResource.tokhai_d05ts595);
                    }
                    else
                    {
                        // Any other form raises its key lowercased, with the new tick state.
                        CheckHoSo(sender, isCheckPon, e.Cell.Row.Cells["BangDuLieu"].Value.ToString().ToLower());
                    }
                }
                if (e.Cell.Row.Cells["BangDuLieu"].Value.ToString().ToLower().Equals(MainResource.txths_attachfile))
                {
                    // Attachment rows pass Ten2 and BoSung1, the timestamp-based value from
                    // seeding, as the extra event arguments.
                    CheckHoSo(sender, isCheckPon, MainResource.txths_attachfile, e.Cell.Row.Cells["Ten2"].Value.ToString(),e.Cell.Row.Cells["BoSung1"].Value.ToString());
                }
            }
        }
        /// <summary>
        /// Runs each time the grid is bound. It sizes and hides columns, then walks every row to
        /// apply per-row visibility and rebuild LstDanhMucHs. Any exception, for example Rows[0] on
        /// an empty table, is shown and stops the remaining styling.
        /// </summary>
        private void uG_DanhSachHS_103_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {

                if (((UltraGrid)sender).DisplayLayout.Bands[0].Columns.Exists("SoLuong"))
                    ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["SoLuong"].Hidden = false;
                if (((UltraGrid)sender).DisplayLayout.Bands[0].Columns.Exists("TrangThai"))
                {
                    ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["TrangThai"].MinWidth = 100;
                    ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["TrangThai"].Width = 100;
                    ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["TrangThai"].MaxWidth = 100;
                }
                e.Layout.Bands[0].Columns["BoSung1"].Hidden = true;
                e.Layout.Bands[0].Columns["Ten2"].Hidden = true;
                UltraGridBand band = e.Layout.Bands[0];
                band.Columns[1].CellAppearance.BackColor = Color.LightCyan;
                band.Columns[1].CellAppearance.TextHAlign = HAlign.Center;
                band.Columns[4].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                // Together with the digit-only KeyPress filter, this caps SoLuong at 9 digits. The
                // largest value, 999999999, still fits the int.Parse used when saving.
                band.Columns[4].MaxLength = 9;
                band.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
                band.Columns[2].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                band.Columns[1].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                UltraGridLayout uGridLayout = e.Layout;
                UltraGridOverride uGridOverride = uGridLayout.Override;
                uGridOverride.RowSizing = RowSizing.AutoFree;
                uGridOverride.CellMultiLine = DefaultableBoolean.True;
                BaseClass.FixGrid((UltraGrid)sender, false, false);
                uG_DanhMucHS.DisplayLayout.Override.ActiveCellAppearance.Reset();
                uG_DanhMucHS.DisplayLayout.Override.ActiveRowAppearance.Reset();
                uG_DanhMucHS.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[1].Width = 20;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[2].Width = 200;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[3].Width = 50;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[4].Width = 50;
                uG_DanhMucHS.Rows[0].Cells[2].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["id"].Hidden = true;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["BangDuLieu"].Hidden = true;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["LoaiVanBan"].Hidden = true;
                for (int i = 0; i < uG_DanhMucHS.Rows.Count; i++)
                {
                    // The quantity cell is visible only on ticked rows, matching what CellChange
                    // does when a tick changes.
                    uG_DanhMucHS.Rows[i].Cells["SoLuong"].Hidden = !(bool.Parse(uG_DanhMucHS.Rows[i].Cells["TrangThai"].Value.ToString()));
                    if (!string.IsNullOrEmpty(uG_DanhMucHS.Rows[i].Cells["BangDuLieu"].Value.ToString()))
                    {
                        LstDanhMucHs.Add(new TrangThaiHoSo()
                        {
                            TenHoSo = uG_DanhMucHS.Rows[i].Cells["BangDuLieu"].Value.ToString(),
                            TrangThai = bool.Parse(uG_DanhMucHS.Rows[i].Cells["TrangThai"].Value.ToString())
                        });
                    }
                    // Rows with display type "0" are section headings. They are disabled, drawn
                    // bold on cyan, and every cell from TrangThai onward is hidden so they cannot
                    // be ticked.
                    if (uG_DanhMucHS.Rows[i].Cells["LoaiVanBan"].Text == "0")
                    {
                        uG_DanhMucHS.Rows[i].Activation = Activation.Disabled;
                        uG_DanhMucHS.Rows[i].Appearance.FontData.Bold = DefaultableBoolean.True;
                        uG_DanhMucHS.Rows[i].Appearance.BackColor = Color.LightCyan;
                        for (int j = 3; j < uG_DanhMucHS.DisplayLayout.Bands[0].Columns.Count; j++)
                        {
                            uG_DanhMucHS.Rows[i].Cells[j].Hidden = true;
                        }
                    }
                }
            }
            catch (System.Exception exception)
            {
                FormatProcess.ShowException(exception);
            }
        }
        /// <summary>
        /// In the SoLuong column, only digits and control keys such as Backspace reach the cell;
        /// every other key is swallowed.
        /// </summary>
        private void uG_DanhMucHS_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (uG_DanhMucHS.ActiveCell == null) return;
                if (uG_DanhMucHS.ActiveCell.Column.Index == 4)
                {
                    if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
                        e.Handled = true;
                }
            }
            catch (System.Exception exception)
            {
                FormatProcess.ShowException(exception);
            }
        }
        public delegate void EventMS(string key);
        public event EventMS _event;
        /// <summary>
        /// Only raises _event with the key "btnXoa"; whatever deletion follows is left to the
        /// subscriber.
        /// </summary>
        private void btnXoa_Click(object sender, EventArgs e)
        {
            _event("btnXoa");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the heading panel with the delete button above a grid that fills the rest, and
        /// wires the grid's layout, cell-change and key-press handlers that drive the behaviour
        /// above.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.label3 = new Infragistics.Win.Misc.UltraLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnXoa = new Infragistics.Win.Misc.UltraButton();
            this.label2 = new Infragistics.Win.Misc.UltraLabel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.uG_DanhMucHS = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uG_DanhMucHS)).BeginInit();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.Appearance = appearance1;
            this.label3.Dock = System.Windows.Forms.DockStyle.Top;
            this.label3.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(974, 68);
            this.label3.TabIndex = 36;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.AutoScrollMinSize = new System.Drawing.Size(700, 129);
            this.panel1.Controls.Add(this.btnXoa);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(974, 147);
            this.panel1.TabIndex = 52;
            // 
            // btnXoa
            // 
            this.btnXoa.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            appearance2.Image = global::vBHXH.Properties.Resources.Document_Delete_icon;
            this.btnXoa.Appearance = appearance2;
            this.btnXoa.Location = new System.Drawing.Point(3, 116);
            this.btnXoa.Name = "btnXoa";
            this.btnXoa.Size = new System.Drawing.Size(134, 27);
            this.btnXoa.TabIndex = 141;
            this.btnXoa.Click += new System.EventHandler(this.btnXoa_Click);
            // 
            // label2
            // 
            this.label2.Appearance = appearance3;
            this.label2.AutoSize = true;
            this.label2.BackColorInternal = System.Drawing.Color.Transparent;
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(0, 68);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(974, 42);
            this.label2.TabIndex = 41;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.uG_DanhMucHS);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 147);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(974, 394);
            this.panel3.TabIndex = 54;
            // 
            // uG_DanhMucHS
            // 
            this.uG_DanhMucHS.AllowDrop = true;
            appearance4.BackColor = System.Drawing.SystemColors.Control;
            appearance4.BorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.uG_DanhMucHS.DisplayLayout.Appearance = appearance4;
            this.uG_DanhMucHS.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.uG_DanhMucHS.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.uG_DanhMucHS.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.uG_DanhMucHS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uG_DanhMucHS.Location = new System.Drawing.Point(0, 0);
            this.uG_DanhMucHS.Name = "uG_DanhMucHS";
            this.uG_DanhMucHS.Size = new System.Drawing.Size(974, 394);
            this.uG_DanhMucHS.TabIndex = 48;
            this.uG_DanhMucHS.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.uG_DanhSachHS_103_InitializeLayout);
            this.uG_DanhMucHS.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.uG_DanhSachHS_600_CellChange);
            this.uG_DanhMucHS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.uG_DanhMucHS_KeyPress);
            // 
            // _3968_DanhSachHoSo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "_3968_DanhSachHoSo";
            this.Size = new System.Drawing.Size(974, 541);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uG_DanhMucHS)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
