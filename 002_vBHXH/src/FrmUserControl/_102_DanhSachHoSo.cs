/*
 * Shows and saves the document checklist of one declaration period of type 102. The host sets
 * IdRef, Thang and Nam before loading or saving. Loading finds the period's delivery slip and its
 * saved checklist rows, or builds the rows from the document templates when none are saved. The
 * InitializeLayout handler styles the grid and rebuilds LstDanhMucHs. Ticking a row raises
 * CheckHoSo so the host can respond. Saving inserts or updates the slip, then each grid row, and
 * writes new ids back so that a later save updates instead of inserting.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using sdenum;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    public class _102_DanhSachHoSo : UserControl
    {
        /// <summary>
        /// i carries the row's BangDuLieu in lower case, or the attach-file marker, in which case
        /// filename and idLienKet carry that row's Ten2 and BoSung1.
        /// </summary>
        public delegate void CustomHandler(object sender, bool checkState, string i, string filename = "", string idLienKet = "");

        public event CustomHandler CheckHoSo;

        public string IdRef { get; set; }

        /// <summary>
        /// Refilled from the grid in InitializeLayout: one entry per row with a non-empty
        /// BangDuLieu, holding that name and its tick.
        /// </summary>
        public List<TrangThaiHoSo> LstDanhMucHs = new List<TrangThaiHoSo>();

        public string Thang { get; set; }
        public string Nam { get; set; }

        private readonly IhosoService _hosoSrv;
        private readonly IdanhsachhosoService _danhsachhosoSrv;
        private readonly Ihs_phieugiaonhanService _hsPhieugiaonhanSrv;
        /// <summary>
        /// An empty value means no slip exists yet, which makes Ghi_danhsachhoso insert one instead
        /// of updating.
        /// </summary>
        private string _idPhieuGiaoNhan = "";

        private readonly ValidateHighlight _validateHighlight;
        private ErrorProvider _errorProviderDate;
        private IContainer components;
        private UltraLabel label4;
        private UltraLabel label3;
        private Panel panel1;
        private Panel panel3;
        private UltraGrid uG_DanhMucHS;
        private UltraLabel label2;


        public bool ValidData { get; private set; }

        public _102_DanhSachHoSo()
        {
            _errorProviderDate = null;
            components = null;
            InitializeComponent();
            _hosoSrv = IoC.Resolve<IhosoService>();
            _hsPhieugiaonhanSrv = IoC.Resolve<Ihs_phieugiaonhanService>();
            _danhsachhosoSrv = IoC.Resolve<IdanhsachhosoService>();

            _validateHighlight = new Utils.ValidateHighlight();
            Load += this.Thubhxh_DanhSach_Load;
        }

        public void Enable_Gridview(bool b)
        {
            Enabled = b;
        }

        public void Load_FormDanhSach()
        {
            //Dat lai nen
            if(_validateHighlight != null) _validateHighlight.ClearHighlightLstControl();

            // With an empty IdRef the grid keeps whatever it showed before.
            if (IdRef.Equals("")) return;


            // Invoke runs the load on the grid's UI thread, so this method may be called from a
            // worker thread once the handle exists.
            uG_DanhMucHS.Invoke(new MethodInvoker(() => LoadDataGridview(int.Parse(IdRef))));
        }

        public void LoadDataGridview(int idref)
        {
            try
            {

                // Cleared before rebinding because binding raises InitializeLayout, which appends
                // to the list again.
                LstDanhMucHs.Clear();

                uG_DanhMucHS.DataSource = GetAll_DanhSachThu(idref);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        ///     Lay danh sach thu
        /// </summary>
        /// <returns></returns>
        public DataTable GetAll_DanhSachThu(int idref)
        {
            var dttable = new DataTable();
            try
            {
                var lstPhieu = _hsPhieugiaonhanSrv.GetAll_phieugiaonhan_ByIDRef(idref);

                IList<danhsachhoso> dsHoso;

                if (lstPhieu.Count > 0)
                {
                    // With several slips for the period, the loop leaves the id of the last one
                    // returned.
                    foreach (var hsPhieu in lstPhieu)
                    {
                        _idPhieuGiaoNhan = hsPhieu.ID.ToString();
                    }
                }
                else
                {
                    _idPhieuGiaoNhan = "";
                }

                //Tao cot
                dttable.Columns.Add("ID_danhsachhoso", typeof(int));
                dttable.Columns.Add("STT", typeof(string));
                dttable.Columns.Add("Ten", typeof(string));
                dttable.Columns.Add("TrangThaiChon", typeof(bool));
                dttable.Columns.Add("SoLuong", typeof(string));
                dttable.Columns.Add("BangDuLieu", typeof(string));
                dttable.Columns.Add("LoaiHienThi", typeof(string));
                dttable.Columns.Add("Ten2", typeof(string));
                dttable.Columns.Add("BoSung1", typeof(string));


                dsHoso = _danhsachhosoSrv.GetAll_HoSo_ByIDRef(idref);

                if (dsHoso.Count > 0)
                {
                    //Doc du lieu tren bang hs_danhsachthu
                    foreach (var dshs in dsHoso)
                    {
                        dttable.Rows.Add(dshs.ID,
                            dshs.STT,
                            dshs.Ten,
                            dshs.TrangThaiChon,
                            dshs.SoLuong == 0 ? "" : dshs.SoLuong.ToString(),
                            dshs.BangDuLieu,
                            dshs.LoaiHienThi,
                            dshs.Ten2,
                            dshs.BoSung1);
                    }
                }
                else
                {
                    
                    // The template is the type-102 entries plus the entries for the period's own
                    // Loai, merged and sorted by ThuTu.
                    var hoso = _hosoSrv.layTatCaHoSo_TheoLoai(MainResource.txt102).ToList();

                    var kykekhai = CaseClass.IkykekhaiService.Getbykey(ConvertProcess.ConvertToInt(IdRef));
                    var templatemasoetcollection =
                        _hosoSrv.layTatCaHoSo_TheoLoai(kykekhai.Loai.ToString());
                    if (templatemasoetcollection != null)
                        hoso.AddRange(templatemasoetcollection);
                    hoso = hoso.OrderBy(c => c.ThuTu).ToList();
                    // Gives each attach-file row its own number. For example, if it starts at
                    // 20xx…123, the first attach row gets …123 and the next …124; 17 digits fit in
                    // a long.
                    long idfile = Convert.ToInt64(DateTime.Now.ToString("yyyyMMddHHmmssfff"));
                    //Doc du lieu trong danh hoso
                    foreach (var dshs in hoso)
                    {
                        if (dshs.BangDuLieu == MainResource.txths_attachfile)
                        {
                            // A null ID makes Ghi_danhsachhoso insert the row; Ten2 stays empty
                            // until a file is linked.
                            dttable.Rows.Add(null,
                                dshs.STT,
                                dshs.Ten,
                                dshs.TrangThaiChon,
                                dshs.SoLuong,
                                dshs.BangDuLieu,
                                dshs.LoaiHienThi,
                                dshs.Ten2,
                                idfile++);
                        }
                        else
                            dttable.Rows.Add(null,
                            dshs.STT,
                            dshs.Ten,
                            dshs.TrangThaiChon,
                            dshs.SoLuong,
                            dshs.BangDuLieu,
                            dshs.LoaiHienThi,
                            null, null);
                    }
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
            // On an exception the error is shown and the table is returned with whatever rows were
            // added before the failure.
            return dttable;
        }
        //Check validate
        public bool ValidateData()
        {
            return true;
        }
        /// <summary>
        ///		Ghi du lieu
        /// </summary>
        /// <returns></returns>
        public bool Ghi_DanhSachHoSo()
        {
            try
            {
                var check = true;
                // Validation runs on the UI thread through Invoke, so the save itself may run on
                // another thread.
                Invoke(new Action(() => { check = ValidateData(); }));

                if (!check)
                {
                    if (DialogResult.No == MessageBox.Show(MainResource.txtghidulieuloi, MainResource.textCaption,
                            MessageBoxButtons.YesNo, MessageBoxIcon.Error))
                    {
                        return false;
                    }
                }
                // A non-numeric IdRef throws here, and the handler below turns that into an error
                // message and a false return.
                Ghi_danhsachhoso(int.Parse(IdRef));
                return true;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return false;
            }
        }
        private void Ghi_danhsachhoso(int idref)
        {
            try
            {
                var hsShow = new danhsachhoso();

                // The slip takes the period, the month and year set by the host, and the logged-in
                // account id.
                var phieugiaonhan = new hs_phieugiaonhan
                {
                    IdRef = idref,
                    Thang = int.Parse(Thang),
                    Nam = int.Parse(Nam),
                    Loai = int.Parse(MainResource.txt102),
                    CT4 = "10",
                    CT7 = Frm.DangNhap.TaiKhoanId.ToString(),
                    CT8 = "0",
                    CT9 = "0"
                };
                phieugiaonhan.CT2 = "";

                // An existing slip is updated in place, and Update_Sign and Update_Send get empty
                // and false values, as each existing row does below.
                if (!string.IsNullOrEmpty(_idPhieuGiaoNhan))
                {
                    phieugiaonhan.ID = int.Parse(_idPhieuGiaoNhan);
                    hsShow.HoSoId = phieugiaonhan.ID;
                    _hsPhieugiaonhanSrv.Update_Phieugiaonhan(phieugiaonhan);
                    _hsPhieugiaonhanSrv.Update_Sign(phieugiaonhan.ID, "", false, "");
                    _hsPhieugiaonhanSrv.Update_Send(phieugiaonhan.ID, false);
                }
                else
                {
                    hsShow.HoSoId = _hsPhieugiaonhanSrv.Add_Phieugiaonhan(phieugiaonhan);
                    // Storing the new id makes a second save in the same session update this slip.
                    _idPhieuGiaoNhan = hsShow.HoSoId.ToString();
                }


                // One hsShow object serves every row. Each pass overwrites the fields set below,
                // and HoSoId stays the slip's id for all rows.
                foreach (UltraGridRow oDr in uG_DanhMucHS.Rows)
                {
                    // A new row's id cell holds DBNull, whose ToString is empty, and that picks
                    // the insert branch.
                    var id = oDr.Cells[0].Value.ToString();

                    hsShow.IdRef = idref;
                    hsShow.STT = oDr.Cells[1].Value.ToString();
                    hsShow.Ten = oDr.Cells[2].Value.ToString();
                    hsShow.TrangThaiChon = bool.Parse(oDr.Cells[3].Value.ToString());
                    // A blank count is saved as 0. KeyPress and MaxLength keep typed input to at
                    // most 9 digits, below int.MaxValue.
                    hsShow.SoLuong = !string.IsNullOrEmpty(oDr.Cells[4].Value.ToString())
                        ? int.Parse(oDr.Cells[4].Value.ToString())
                        : 0;
                    hsShow.BangDuLieu = oDr.Cells[5].Value.ToString();
                    hsShow.LoaiVanBan = MainResource.txt102;
                    hsShow.LoaiHienThi = int.Parse(oDr.Cells[6].Value.ToString());
                    hsShow.Ten2 = oDr.Cells["Ten2"].Value.ToString();
                    hsShow.BoSung1 = oDr.Cells["BoSung1"].Value.ToString();
                    if (id != "")
                    {
                        hsShow.ID = int.Parse(id);
                        _danhsachhosoSrv.Update_danhsachhoso(hsShow);
                        _danhsachhosoSrv.Update_Sign(hsShow.ID, "", false, "");
                        _danhsachhosoSrv.Update_Send(hsShow.ID, false);
                    }
                    else
                    {
                        // Writing the returned id into the grid turns the row into an update on
                        // the next save.
                        oDr.Cells["ID_danhsachhoso"].Value = _danhsachhosoSrv.Add_danhsachhoso(hsShow);
                    }
                }
            }
            catch (Exception)
            {
                // The rethrow passes the error to Ghi_DanhSachHoSo, which shows it and returns
                // false.
                throw;
            }
        }
        /// <summary>
        ///		Xoa file danh sach thu
        /// </summary>
        public void Xoa_danhsachhoso()
        {
            try
            {
                if (!string.IsNullOrEmpty(IdRef))
                {
                    // The checklist rows go before the slip, then the reload finds no saved rows
                    // and rebuilds the list from the templates.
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
        private void uG_DanhSachHS_102_CellChange(object sender, CellEventArgs e)
        {
            // With two boxed ints, this comparer falls back to object equality, so the test holds
            // only for column 3, the tick column.
            if (StringComparer.OrdinalIgnoreCase.Equals(e.Cell.Column.Index, 3))
            {
                var state = bool.Parse(e.Cell.Text);
                // Only the fifth row (index 4) gets a default count: "1" when ticked, blank when
                // unticked.
                if (StringComparer.OrdinalIgnoreCase.Equals(e.Cell.Row.Index, 4))
                {
                    e.Cell.Row.Cells[4].Value = bool.Parse(e.Cell.Text) ? "1" : "";
                }

                // Rows with no BangDuLieu raise no event. Ordinary rows send their table name, and
                // attach-file rows take the next branch with their file name and link id.
                if (vBHXH.Utils.ConvertProcess.StrNotNullOrEmpty(e.Cell.Row.Cells["BangDuLieu"].Value.ToString().ToLower()) && !e.Cell.Row.Cells["BangDuLieu"].Value.ToString().ToLower().StartsWith(MainResource.txths_attachfile))
                {
                    CheckHoSo(sender, state, e.Cell.Row.Cells["BangDuLieu"].Value.ToString().ToLower());
                }

                if (e.Cell.Row.Cells["BangDuLieu"].Value.ToString().ToLower().StartsWith(MainResource.txths_attachfile))
                {
                    CheckHoSo(sender, state, MainResource.txths_attachfile, e.Cell.Row.Cells["Ten2"].Value.ToString(), e.Cell.Row.Cells["BoSung1"].Value.ToString());
                }
                // Hides the count cell of the active row whenever its tick is cleared.
                uG_DanhMucHS.Rows[uG_DanhMucHS.ActiveRow.Index].Cells[4].Hidden = state == false;
            }
        }
        /// <summary>
        /// Runs when a DataSource is bound, so it restyles the grid and rebuilds LstDanhMucHs after
        /// every load.
        /// </summary>
        private void uG_DanhSachHS_102_InitializeLayout(object sender, InitializeLayoutEventArgs e)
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
                e.Layout.Bands[0].Columns["BoSung1"].Hidden = true;
                e.Layout.Bands[0].Columns["Ten2"].Hidden = true;
                var columnSet = e.Layout.Bands[0];

                columnSet.Columns["STT"].CellAppearance.BackColor = Color.LightCyan;
                columnSet.Columns["STT"].CellAppearance.TextHAlign = HAlign.Center;
                columnSet.Columns["SoLuong"].CellAppearance.TextHAlign = HAlign.Right;
                // Nine digits cap the count at 999,999,999, which int.Parse in Ghi_danhsachhoso
                // can always read.
                columnSet.Columns["SoLuong"].MaxLength = 9;
                // Header : In Bold
                columnSet.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
                columnSet.Columns["Ten"].CellActivation = Activation.NoEdit;
                columnSet.Columns["STT"].CellActivation = Activation.NoEdit;
                var uGridLayout = e.Layout;
                var ovr = uGridLayout.Override;
                //Cai dat xuong dong, fix tu dong rong dong cao
                ovr.RowSizing = RowSizing.AutoFree;
                ovr.CellMultiLine = DefaultableBoolean.True;
                BaseClass.FixGrid((UltraGrid)sender, false, false);
                uG_DanhMucHS.DisplayLayout.Override.ActiveCellAppearance.Reset();
                uG_DanhMucHS.DisplayLayout.Override.ActiveRowAppearance.Reset();

                uG_DanhMucHS.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
                //Hien Thi Hay An
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[1].Width = 20;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[2].Width = 200;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[3].Width = 50;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[4].Width = 50;

                if (uG_DanhMucHS.Rows.Count > 0)
                    uG_DanhMucHS.Rows[0].Cells[2].Activation = Activation.NoEdit;

                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["ID_danhsachhoso"].Hidden = true;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["BangDuLieu"].Hidden = true;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["LoaiHienThi"].Hidden = true;


                for (int i = 0; i < uG_DanhMucHS.Rows.Count; i++)
                {
                    //Kiem tra thi anh dialog choose file
                    uG_DanhMucHS.Rows[i].Cells[4].Hidden = bool.Parse(uG_DanhMucHS.Rows[i].Cells[3].Value.ToString()) == false;

                    if (!string.IsNullOrEmpty(uG_DanhMucHS.Rows[i].Cells[5].Value.ToString()))
                    {
                        LstDanhMucHs.Add(new TrangThaiHoSo
                        {
                            TenHoSo = uG_DanhMucHS.Rows[i].Cells[5].Value.ToString(),
                            TrangThai = bool.Parse(uG_DanhMucHS.Rows[i].Cells[3].Value.ToString())
                        });
                    }
                    //An On che do Chinh Sua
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
        /// <summary>
        ///     Chi cho phep nhap so va phim backspace
        /// </summary>
        private void uG_DanhMucHS_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (uG_DanhMucHS.ActiveCell == null) return;
                // Only the count column is filtered: digits and control keys such as Backspace
                // pass. KeyPress does not see pasted text.
                if (uG_DanhMucHS.ActiveCell.Column.Index == 4)
                {
                    if (!(char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar))) e.Handled = true;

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
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides placing the labels and grid, this wires the grid's InitializeLayout, CellChange
        /// and KeyPress handlers that the rest of the control depends on.
        /// </summary>
        private void InitializeComponent()
        {
            var appearance1 = new Infragistics.Win.Appearance();
            var appearance2 = new Infragistics.Win.Appearance();
            var appearance3 = new Infragistics.Win.Appearance();
            label4 = new UltraLabel();
            label3 = new UltraLabel();
            panel1 = new Panel();
            label2 = new UltraLabel();
            panel3 = new Panel();
            uG_DanhMucHS = new UltraGrid();
            panel1.SuspendLayout();
            panel3.SuspendLayout();
            ((ISupportInitialize)uG_DanhMucHS).BeginInit();
            SuspendLayout();
            // 
            // label4
            // 
            label4.Anchor = AnchorStyles.None;
            label4.AutoSize = true;
            label4.Font = new Font(FontFamily.GenericSansSerif, 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label4.Location = new Point(367, 50);
            label4.Name = "label4";
            label4.Size = new Size(241, 22);
            label4.TabIndex = 38;
            label4.Text = "";
            // 
            // label3
            // 
            label3.Anchor = AnchorStyles.None;
            label3.Appearance = appearance1;
            label3.AutoSize = true;
            label3.Font = new Font(FontFamily.GenericSansSerif, 20.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label3.Location = new Point(271, 4);
            label3.Name = "label3";
            label3.Size = new Size(432, 40);
            label3.TabIndex = 36;
            label3.Text = "";
            // 
            // panel1
            // 
            panel1.AutoScroll = true;
            panel1.AutoScrollMinSize = new Size(700, 129);
            panel1.Controls.Add(label2);
            panel1.Controls.Add(label4);
            panel1.Controls.Add(label3);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(974, 130);
            panel1.TabIndex = 52;
            // 
            // label2
            // 
            label2.Anchor = AnchorStyles.None;
            label2.Appearance = appearance2;
            label2.AutoSize = true;
            label2.BackColorInternal = Color.Transparent;
            label2.Font = new Font(FontFamily.GenericSansSerif, 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label2.Location = new Point(297, 78);
            label2.Name = "label2";
            label2.Size = new Size(381, 22);
            label2.TabIndex = 41;
            label2.Text = "";
            // 
            // panel3
            // 
            panel3.Controls.Add(uG_DanhMucHS);
            panel3.Dock = DockStyle.Fill;
            panel3.Location = new Point(0, 130);
            panel3.Name = "panel3";
            panel3.Size = new Size(974, 411);
            panel3.TabIndex = 54;
            // 
            // uG_DanhMucHS
            // 
            uG_DanhMucHS.AllowDrop = true;
            appearance3.BackColor = SystemColors.Control;
            appearance3.BorderColor = SystemColors.ActiveCaption;
            uG_DanhMucHS.DisplayLayout.Appearance = appearance3;
            uG_DanhMucHS.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            uG_DanhMucHS.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            uG_DanhMucHS.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            uG_DanhMucHS.Dock = DockStyle.Fill;
            uG_DanhMucHS.Location = new Point(0, 0);
            uG_DanhMucHS.Name = "uG_DanhMucHS";
            uG_DanhMucHS.Size = new Size(974, 411);
            uG_DanhMucHS.TabIndex = 48;
            uG_DanhMucHS.InitializeLayout += uG_DanhSachHS_102_InitializeLayout;
            uG_DanhMucHS.CellChange += uG_DanhSachHS_102_CellChange;
            uG_DanhMucHS.KeyPress += uG_DanhMucHS_KeyPress;
            // 
            // _102_DanhSachHoSo
            // 
            AutoScaleDimensions = new SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoScroll = true;
            Controls.Add(panel3);
            Controls.Add(panel1);
            Font = new Font(FontFamily.GenericSansSerif, 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            Name = "_102_DanhSachHoSo";
            Size = new Size(974, 541);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            panel3.ResumeLayout(false);
            ((ISupportInitialize)uG_DanhMucHS).EndInit();
            ResumeLayout(false);
        }
    }
}
