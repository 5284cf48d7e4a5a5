/*
 * Shows and saves the list of documents attached to one declaration, identified by IdRef, together
 * with the delivery slip that owns those rows. The host sets IdRef, Thang and Nam, then calls
 * Load_FormDanhSach. That binds the grid to a DataTable built from saved list rows or, when none
 * exist, from the template documents for MaThuTuc and for the declaration's own Loai. The grid's
 * layout handler then formats rows and fills LstDanhMucHs with each non-empty table key and its
 * ticked state. Ticking a row raises CheckHoSo, and Ghi_DanhSachHoSo writes the slip first and
 * then every grid row, reading cells by column position.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using System.Drawing;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using sdenum;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    public class _502_DanhSachHoSo : UserControl
    {
        /// <summary>
        /// Declaration key kept as text; loading and saving parse it with int.Parse, so it must
        /// hold a whole number, and an empty value makes Load_FormDanhSach do nothing.
        /// </summary>
        private string idRef;
        private readonly nhibernateCor.IService.IhosoService _hosoSrv;
        private readonly nhibernateCor.IService.IdanhsachhosoService _danhsachhosoSrv;
        private readonly nhibernateCor.IService.Ihs_phieugiaonhanService _hsPhieugiaonhanSrv;
        private string dot;
        private string thang;
        private string nam;
        private bool validData;
        /// <summary>
        /// ID of the slip found for the loaded declaration, or empty when there is none.
        /// Ghi_danhsachhoso uses it to choose between updating and adding a slip, and stores the
        /// new ID here after an add so the next save updates instead.
        /// </summary>
        private string _idPhieuGiaoNhan;

        /// <summary>
        /// For ordinary rows i is the row's table key and the last two arguments are empty; for
        /// attachment rows i is the attachment resource value and the last two carry the row's Ten2
        /// and BoSung1 cells.
        /// </summary>
        public delegate void CustomHandler(object sender, bool checkState, string i, string filename = "", string idLienKet = "");
        public event CustomHandler CheckHoSo;
        /// <summary>
        /// Filled by the grid's layout handler when data is bound, so it reflects the state at
        /// binding time; ticks made later in the grid are not written back into it here.
        /// </summary>
        public List<TrangThaiHoSo> LstDanhMucHs;

        /// <summary>
        /// Only its ClearHighlightLstControl is used, once before each load.
        /// </summary>
        private readonly ValidateHighlight _validateHighlight;
        private ErrorProvider _errorProviderDate = null;

        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraLabel label4;
        private Infragistics.Win.Misc.UltraLabel label3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private Infragistics.Win.UltraWinGrid.UltraGrid uG_DanhMucHS;
        private Infragistics.Win.Misc.UltraLabel label2;

        public string IdRef { get => idRef; set => idRef = value; }
        public string Dot { get => dot; set => dot = value; }
        public string Thang { get => thang; set => thang = value; }
        public string Nam { get => nam; set => nam = value; }
        public bool ValidData { get => validData; private set => validData = value; }

        /// <summary>Code of the procedure whose document list and delivery slip this list holds.</summary>
        protected virtual string MaThuTuc => MainResource.txt502;

        /// <summary>
        /// Services are resolved once per control; the grid stays empty until Load_FormDanhSach is
        /// called.
        /// </summary>
        public _502_DanhSachHoSo()
        {
            LstDanhMucHs = new List<TrangThaiHoSo>();
            _idPhieuGiaoNhan = "";
            _errorProviderDate = null;
            InitializeComponent();
            _hosoSrv = nhibernateHlp.IoC.Resolve<nhibernateCor.IService.IhosoService>();
            _hsPhieugiaonhanSrv = nhibernateHlp.IoC.Resolve<nhibernateCor.IService.Ihs_phieugiaonhanService>();
            _danhsachhosoSrv = nhibernateHlp.IoC.Resolve<nhibernateCor.IService.IdanhsachhosoService>();
            _validateHighlight = new ValidateHighlight();
            Load += Thubhxh_DanhSach_Load;
        }

        /// <summary>
        /// Turns the whole control on or off, labels included, not just the grid.
        /// </summary>
        public void Enable_Gridview(bool b)
        {
            Enabled = b;
        }

        /// <summary>Ticks or clears the row of the form whose table is hoso and tells the host.</summary>
        public void ChangCheckHoSo(bool check, string hoso)
        {
            // Every row whose BangDuLieu matches, ignoring case, is set and the event is raised
            // once per match; with no match nothing changes and nothing is raised.
            foreach (UltraGridRow row in uG_DanhMucHS.Rows)
            {
                if (row.Cells["BangDuLieu"].Value.ToString().Equals(hoso, StringComparison.OrdinalIgnoreCase))
                {
                    row.Cells["TrangThaiChon"].Value = check;
                    CheckHoSo?.Invoke(new object(), check, hoso, "", "");
                }
            }
        }

        public void Load_FormDanhSach()
        {
            _validateHighlight?.ClearHighlightLstControl();
            // An empty IdRef leaves whatever the grid shows now.
            if (IdRef.Equals("")) return;
            // Binding runs through Invoke on the grid's thread, so a worker thread can call this
            // method; int.Parse throws if IdRef is not a whole number.
            uG_DanhMucHS.Invoke(new MethodInvoker(() => LoadDataGridview(int.Parse(IdRef))));
        }

        public void LoadDataGridview(int idref)
        {

            try
            {
                LstDanhMucHs.Clear(); // lỗi ko clear khi xóa danh sách
                // Setting DataSource makes the grid run its layout handler, which adds to
                // LstDanhMucHs again, hence the Clear just before.
                uG_DanhMucHS.DataSource = GetAll_DanhSachThu(idref);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        public DataTable GetAll_DanhSachThu(int idref)
        {
            DataTable dt = new DataTable();

            try
            {
                IList<nhibernateCor.Domain.hs_phieugiaonhan> lstPhieugiaonhan = _hsPhieugiaonhanSrv.GetAll_phieugiaonhan_ByIDRef(idref);
                if (lstPhieugiaonhan.Count > 0)
                {
                    // When several slips come back, the loop leaves the ID of the last one.
                    foreach (var pgn in lstPhieugiaonhan)
                    {
                        _idPhieuGiaoNhan = pgn.ID.ToString();
                    }
                }
                else
                {
                    _idPhieuGiaoNhan = "";
                }

                // Column order matters: the save routine, the cell-change handler and the layout
                // handler read cells 0 to 6 by position, so a new column must go after LoaiHienThi
                // or every index there must shift.
                dt.Columns.Add("ID", typeof(int));
                dt.Columns.Add("STT", typeof(string));
                dt.Columns.Add("Ten", typeof(string));
                dt.Columns.Add("TrangThaiChon", typeof(bool));
                dt.Columns.Add("SoLuong", typeof(string));
                dt.Columns.Add("BangDuLieu", typeof(string));
                dt.Columns.Add("LoaiHienThi", typeof(string));
                dt.Columns.Add("Ten2", typeof(string));
                dt.Columns.Add("BoSung1", typeof(string));


                // Saved rows take priority: if any exist for idref, the templates are not read.
                IList<nhibernateCor.Domain.danhsachhoso> lstdsh = _danhsachhosoSrv.GetAll_HoSo_ByIDRef(idref);
                if (lstdsh.Count > 0)
                {
                    foreach (var h in lstdsh)
                    {
                        // A stored quantity of 0 is shown as an empty cell, and saving turns an
                        // empty cell back into 0.
                        dt.Rows.Add(h.ID, h.STT, h.Ten, h.TrangThaiChon, h.SoLuong == 0 ? "" : h.SoLuong.ToString(),
                             h.BangDuLieu, h.LoaiHienThi, h.Ten2, h.BoSung1);
                    }
                }
                else
                {
                    // No saved rows, so the list is rebuilt from the templates of this control's
                    // procedure plus those for the declaration's Loai, merged and ordered by
                    // ThuTu. These rows have a null ID, so the first save adds them.
                    List<nhibernateCor.Domain.hoso> lstHs = _hosoSrv.layTatCaHoSo_TheoLoai(MaThuTuc).ToList();
                    int loai = vBHXH.Base.CaseClass.IkykekhaiService.Getbykey(ConvertProcess.ConvertToInt(IdRef)).Loai;
                    IList<nhibernateCor.Domain.hoso> lsths = _hosoSrv.layTatCaHoSo_TheoLoai(loai.ToString());
                    if (lsths != null) lstHs.AddRange(lsths);
                    lstHs = lstHs.OrderBy(c => c.ThuTu).ToList();

                    long id_ThemMoiTaiLieu = Convert.ToInt64(DateTime.Now.ToString("yyyyMMddHHmmss")); // tạo id cho thêm mới tài liệu đính kèm

                    // For Loai 10310 every template with ID 1692 is removed; walking backwards
                    // keeps RemoveAt from skipping the element that slides into the freed slot.
                    if (loai == 10310)
                    {
                        for (int i = lstHs.Count - 1; i >= 0; i--)
                        {
                            if (lstHs[i].ID == 1692)
                            {
                                lstHs.RemoveAt(i);
                            }
                        }
                    }

                    foreach (var h in lstHs)
                    {
                        // Each attachment row takes the next counter value as BoSung1: with a
                        // start value N, three such rows get N, N+1 and N+2. Other rows get null
                        // Ten2 and BoSung1.
                        if (h.BangDuLieu == MainResource.txths_attachfile)
                        {
                            dt.Rows.Add(null, h.STT, h.Ten, h.TrangThaiChon, h.SoLuong, h.BangDuLieu, h.LoaiHienThi, h.Ten2, id_ThemMoiTaiLieu++);
                        }
                        else dt.Rows.Add(null, h.STT, h.Ten, h.TrangThaiChon, h.SoLuong, h.BangDuLieu, h.LoaiHienThi, null, null);
                    }
                }

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
            // On failure the error is shown and the table is returned with whatever columns and
            // rows were added before it.
            return dt;
        }

        #region Các hàm phục vụ cho Ghi dữ liệu từ bảng kê khai
        public bool ValidateData()
        {
            return true;
        }

        public bool Ghi_DanhSachHoSo()
        {
            try
            {
                bool check = true;
                // ValidateData runs on the UI thread through Invoke; if it reports false the user
                // may answer Yes to save anyway or No to stop with false.
                Invoke(new Action(() => check = ValidateData()));
                if (!check)
                {
                    if (System.Windows.Forms.DialogResult.No == MessageBox.Show(MainResource.txtghidulieuloi, MainResource.textCaption, MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Error))
                    {
                        return false;
                    }
                }
                Ghi_danhsachhoso(int.Parse(IdRef));
                return true;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return false;
            }

        }


        /// <summary>
        /// Saves the slip first, because every list row stores the slip ID in HoSoId. Errors are
        /// passed on to the caller, which shows them and returns false.
        /// </summary>
        private void Ghi_danhsachhoso(int idref)
        {
            try
            {
                var entity = new nhibernateCor.Domain.danhsachhoso();
                // The slip is rebuilt on every save; Thang, Nam and MaThuTuc must parse as
                // integers or int.Parse throws before anything is written.
                var phieugiaonhan = new nhibernateCor.Domain.hs_phieugiaonhan()
                {
                    IdRef = idref,
                    Thang = int.Parse(Thang),
                    Nam = int.Parse(Nam),
                    Loai = int.Parse(MaThuTuc),
                    CT4 = DateTime.Now.ToString("yyyyMMddHHmmss"),
                    CT7 = vBHXH.Frm.DangNhap.TaiKhoanId.ToString(),
                    CT8 = "Kê khai",
                    CT9 = "ThuBHXH"
                };

                phieugiaonhan.CT2 = "0";
                if (!string.IsNullOrEmpty(_idPhieuGiaoNhan))
                {
                    phieugiaonhan.ID = int.Parse(_idPhieuGiaoNhan);
                    entity.HoSoId = phieugiaonhan.ID;
                    // An existing slip is updated in place, then its sign and send state are reset
                    // through Update_Sign and Update_Send with empty values and false.
                    _hsPhieugiaonhanSrv.Update_Phieugiaonhan(phieugiaonhan);
                    //cập nhật trạng thái ký phiếu gửi
                    _hsPhieugiaonhanSrv.Update_Sign(phieugiaonhan.ID, "", false, "");
                    //Cập nhật người gửi, thời gian gửi
                    _hsPhieugiaonhanSrv.Update_Send(phieugiaonhan.ID, false);
                }
                else
                {
                    // The ID returned for a new slip is kept so later saves from this control
                    // update that slip.
                    entity.HoSoId = _hsPhieugiaonhanSrv.Add_Phieugiaonhan(phieugiaonhan);
                    _idPhieuGiaoNhan = entity.HoSoId.ToString();
                }


                // Commits any cell still in edit mode, so the last typed value is what gets
                // written.
                uG_DanhMucHS.UpdateData();
                foreach (UltraGridRow row in uG_DanhMucHS.Rows)
                {
                    string id = row.Cells[0].Value.ToString();
                    entity.IdRef = idref;
                    entity.STT = row.Cells[1].Value.ToString();
                    entity.Ten = row.Cells[2].Value.ToString();
                    entity.TrangThaiChon = bool.Parse(row.Cells[3].Value.ToString());
                    // An empty quantity cell is stored as 0, matching how loading shows 0 as
                    // empty.
                    entity.SoLuong = !string.IsNullOrEmpty(row.Cells[4].Value.ToString()) ? int.Parse(row.Cells[4].Value.ToString()) : 0;
                    entity.BangDuLieu = row.Cells[5].Value.ToString();
                    entity.LoaiVanBan = MainResource.txt103;
                    entity.LoaiHienThi = int.Parse(row.Cells[6].Value.ToString());
                    entity.Ten2 = row.Cells["Ten2"].Value.ToString();
                    entity.BoSung1 = row.Cells["BoSung1"].Value.ToString();

                    // Rows with an ID were saved before and are updated with their sign and send
                    // state reset; rows without one are added.
                    if (id != "")
                    {
                        entity.ID = int.Parse(id);
                        _danhsachhosoSrv.Update_danhsachhoso(entity);
                        //cập nhật trạng thái ký phiếu gửi
                        _danhsachhosoSrv.Update_Sign(entity.ID, "", false, "");
                        //Cập nhật người gửi, thời gian gửi
                        _danhsachhosoSrv.Update_Send(entity.ID, false);
                    }
                    else
                    {
                        // The new ID goes back into the hidden ID cell so a second save updates
                        // the row instead of adding it again.
                        row.Cells[0].Value = _danhsachhosoSrv.Add_danhsachhoso(entity);
                    }
                }
            }

            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        public void Xoa_danhsachhoso()
        {
            try
            {
                if (!string.IsNullOrEmpty(IdRef))
                {
                    // List rows are deleted first, then the slip, both by IdRef. The reload then
                    // finds neither, shows the templates again and clears the slip ID.
                    _danhsachhosoSrv.Delete_danhsachhoso(IdRef);
                    _hsPhieugiaonhanSrv.Delete_Phieugiaonhan(IdRef);
                    Invoke(new Action(() => Load_FormDanhSach()));
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        private void Thubhxh_DanhSach_Load(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        private void uG_DanhSachHS_103_CellChange(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            // Only the tick column, index 3, is handled; the cell's text holds the new state as
            // True or False.
            if (e.Cell.Column.Index == 3)
            {
                bool aa = bool.Parse(e.Cell.Text);
                // The row at position 4 gets quantity 7 when ticked and an empty quantity when
                // cleared.
                if (e.Cell.Row.Index == 4)
                {
                    e.Cell.Row.Cells[4].Value = bool.Parse(e.Cell.Text) ? "7" : "";
                }

                // Rows with a non-empty key that is not an attachment raise CheckHoSo with the key
                // in lower case. Attachment rows raise it with the resource key plus their Ten2
                // and BoSung1 values. Rows with an empty key raise nothing.
                if (ConvertProcess.StrNotNullOrEmpty(e.Cell.Row.Cells[5].Value.ToString().ToLower()) && !e.Cell.Row.Cells[5].Value.ToString().ToLower().StartsWith(MainResource.txths_attachfile))
                {
                    CheckHoSo(sender, aa, e.Cell.Row.Cells[5].Value.ToString().ToLower(), "", "");
                }

                if (e.Cell.Row.Cells[5].Value.ToString().ToLower().StartsWith(MainResource.txths_attachfile))
                {
                    CheckHoSo(sender, aa, MainResource.txths_attachfile, e.Cell.Row.Cells["Ten2"].Value.ToString(), e.Cell.Row.Cells["BoSung1"].Value.ToString());
                }
                // The quantity cell is shown only while the row is ticked; the active row is the
                // one being edited.
                uG_DanhMucHS.Rows[uG_DanhMucHS.ActiveRow.Index].Cells[4].Hidden = !aa;

            }
        }



        private void uG_DanhSachHS_103_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            try
            {
                if (((UltraGrid)sender).DisplayLayout.Bands[0].Columns.Exists("SoLuong"))
                    ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["SoLuong"].Hidden = false;

                if (((UltraGrid)sender).DisplayLayout.Bands[0].Columns.Exists("TrangThaiChon"))
                {
                    ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["TrangThaiChon"].MinWidth = 100;
                    ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["TrangThaiChon"].Width = 100;
                    ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["TrangThaiChon"].MaxWidth = 100;
                }
                // Ten2 and BoSung1 stay in the data for saving and for CheckHoSo but are not
                // shown.
                e.Layout.Bands[0].Columns["BoSung1"].Hidden = true;
                e.Layout.Bands[0].Columns["Ten2"].Hidden = true;

                var bands = e.Layout.Bands[0];
                bands.Columns[1].CellAppearance.BackColor = Color.LightCyan;
                bands.Columns[1].CellAppearance.TextHAlign = HAlign.Center;
                bands.Columns[4].CellAppearance.TextHAlign = HAlign.Right;
                // At most nine digits, so the largest entry is 999999999 and the int.Parse in the
                // save routine cannot overflow.
                bands.Columns[4].MaxLength = 9;
                bands.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
                bands.Columns[2].CellActivation = Activation.NoEdit;
                bands.Columns[1].CellActivation = Activation.NoEdit;


                var ot = e.Layout;
                var ro = ot.Override;
                ro.RowSizing = RowSizing.AutoFree;
                ro.CellMultiLine = DefaultableBoolean.True;
                BaseClass.FixGrid((UltraGrid)sender);

                uG_DanhMucHS.DisplayLayout.Override.ActiveCellAppearance.Reset();
                uG_DanhMucHS.DisplayLayout.Override.ActiveRowAppearance.Reset();

                uG_DanhMucHS.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[1].Width = 20;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[2].Width = 200;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[3].Width = 50;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[4].Width = 50;

                if (this.uG_DanhMucHS.Rows.Count > 0)
                    this.uG_DanhMucHS.Rows[0].Cells[2].Activation = Activation.NoEdit;

                //Ẩn cột id
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["ID"].Hidden = true;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["BangDuLieu"].Hidden = true;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["LoaiHienThi"].Hidden = true;

                // Runs on each binding: hides the quantity of unticked rows and records the state
                // of each row with a table key.
                for (int i = 0; i < uG_DanhMucHS.Rows.Count; i++)
                {
                    uG_DanhMucHS.Rows[i].Cells[4].Hidden = !bool.Parse(uG_DanhMucHS.Rows[i].Cells[3].Value.ToString());
                    if (!string.IsNullOrEmpty(uG_DanhMucHS.Rows[i].Cells[5].Value.ToString()))
                    {
                        LstDanhMucHs.Add(new TrangThaiHoSo()
                        {
                            TenHoSo = uG_DanhMucHS.Rows[i].Cells[5].Value.ToString(),
                            TrangThai = bool.Parse(uG_DanhMucHS.Rows[i].Cells["TrangThaiChon"].Value.ToString())
                        });
                    }

                    // Rows with an empty LoaiHienThi become read-only, bold and light cyan, and
                    // every cell from the tick column on is hidden, so they cannot be ticked.
                    if (uG_DanhMucHS.Rows[i].Cells["LoaiHienThi"].Text == "")
                    {
                        uG_DanhMucHS.Rows[i].Activation = Activation.NoEdit;
                        uG_DanhMucHS.Rows[i].Appearance.FontData.Bold = DefaultableBoolean.True;
                        uG_DanhMucHS.Rows[i].Appearance.BackColor = Color.LightCyan;
                        for (int j = 3; j < uG_DanhMucHS.DisplayLayout.Bands[0].Columns.Count; j++)
                        {
                            uG_DanhMucHS.Rows[i].Cells[j].Hidden = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        private void uG_DanhMucHS_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (uG_DanhMucHS.ActiveCell == null) return;
                // Only digits and control keys such as Backspace reach the quantity cell; any
                // other key is marked handled and dropped.
                if (uG_DanhMucHS.ActiveCell.Column.Index == 4) // là cột số lượng
                {
                    if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
                        e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        private void ultraOptionSet1_ValueChanged(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the container only on an explicit dispose, then lets the base control
            // release its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a title panel docked at the top with the heading and two empty labels, and a fill
        /// panel holding the grid, whose layout, cell-change and key-press events are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.label4 = new Infragistics.Win.Misc.UltraLabel();
            this.label3 = new Infragistics.Win.Misc.UltraLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new Infragistics.Win.Misc.UltraLabel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.uG_DanhMucHS = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uG_DanhMucHS)).BeginInit();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(410, 50);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(149, 22);
            this.label4.TabIndex = 38;
            this.label4.Text = "";
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance1.TextHAlignAsString = "Center";
            appearance1.TextVAlignAsString = "Middle";
            this.label3.Appearance = appearance1;
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(271, 4);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(432, 40);
            this.label3.TabIndex = 36;
            this.label3.Text = "DANH SÁCH HỒ SƠ";
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.AutoScrollMinSize = new System.Drawing.Size(700, 129);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(974, 130);
            this.panel1.TabIndex = 52;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance2.TextHAlignAsString = "Center";
            appearance2.TextVAlignAsString = "Middle";
            this.label2.Appearance = appearance2;
            this.label2.AutoSize = true;
            this.label2.BackColorInternal = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(210, 78);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(554, 42);
            this.label2.TabIndex = 41;
            this.label2.Text = "";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.uG_DanhMucHS);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 130);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(974, 411);
            this.panel3.TabIndex = 54;
            // 
            // uG_DanhMucHS
            // 
            this.uG_DanhMucHS.AllowDrop = true;
            appearance3.BackColor = System.Drawing.SystemColors.Control;
            appearance3.BorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.uG_DanhMucHS.DisplayLayout.Appearance = appearance3;
            this.uG_DanhMucHS.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.uG_DanhMucHS.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.uG_DanhMucHS.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.uG_DanhMucHS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uG_DanhMucHS.Location = new System.Drawing.Point(0, 0);
            this.uG_DanhMucHS.Name = "uG_DanhMucHS";
            this.uG_DanhMucHS.Size = new System.Drawing.Size(974, 411);
            this.uG_DanhMucHS.TabIndex = 48;
            this.uG_DanhMucHS.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.uG_DanhSachHS_103_InitializeLayout);
            this.uG_DanhMucHS.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.uG_DanhSachHS_103_CellChange);
            this.uG_DanhMucHS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.uG_DanhMucHS_KeyPress);
            // 
            // _502_DanhSachHoSo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "_502_DanhSachHoSo";
            this.Size = new System.Drawing.Size(974, 541);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uG_DanhMucHS)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
