/*
 * Shows the document checklist for one declaration, identified by IdRef, in an Infragistics grid,
 * and saves it together with a delivery slip record. Load_FormDanhSach runs LoadDataGridview on
 * the grid's thread. That builds a DataTable from the saved list rows or, when there are none,
 * from catalogue entries for type 103 plus the declaration's own type. Binding the table raises
 * InitializeLayout, which styles the grid and refills LstDanhMucHs; ticking a box raises
 * CheckHoSo. Ghi_DanhSachHoSo writes the slip and then every grid row, and _idPhieuGiaoNhan
 * decides whether the slip is added or updated.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using vBHXH.Utils;
using System.Reflection;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using System.Linq;
using System.Runtime.CompilerServices;
using DataTable = System.Data.DataTable;
using Application = System.Windows.Forms.Application;
using Convert = System.Convert;
using File = System.IO.File;

namespace vBHXH.FrmUserControl
{
    public class _103_DanhSachHoSo : UserControl
    {
        /// <summary>
        /// For ordinary rows, i is the row's BangDuLieu in lower case; for attach-file rows it is
        /// the attach-file resource, and filename and idLienKet carry the row's Ten2 and BoSung1.
        /// </summary>
        public delegate void CustomHandler(object sender, bool checkState, string i, string filename = "", string idLienKet = "");

        private readonly IhosoService _hosoSrv;
        private readonly IdanhsachhosoService _danhsachhosoSrv;
        private readonly Ihs_phieugiaonhanService _hsPhieugiaonhanSrv;
        /// <summary>
        /// Cleared on each LoadDataGridview and refilled only in InitializeLayout, with one entry
        /// per row whose BangDuLieu is non-empty; CellChange does not update it.
        /// </summary>
        public List<sdenum.TrangThaiHoSo> LstDanhMucHs = new List<sdenum.TrangThaiHoSo>();
        public event CustomHandler CheckHoSo;
        /// <summary>
        /// Must parse as an int for loading and saving; an empty value makes Load_FormDanhSach
        /// return without touching the grid.
        /// </summary>
        public string IdRef { get; set; }
        /// <summary>
        /// Thang and Nam are parsed with int.Parse when the slip is saved, so they must be numeric
        /// by then.
        /// </summary>
        public string Thang { get; set; }
        public string Nam { get; set; }
        public bool ValidData { get; private set; }
        /// <summary>
        /// ID of the delivery slip for the current IdRef, as text; empty means no slip exists yet,
        /// so the next save adds one instead of updating.
        /// </summary>
        private string _idPhieuGiaoNhan = "";
        private readonly vBHXH.Utils.ValidateHighlight _validateHighlight;
        private ErrorProvider _errorProviderDate = null;
        public _103_DanhSachHoSo()
        {
            InitializeComponent();
            _hosoSrv = nhibernateHlp.IoC.Resolve<IhosoService>();
            _hsPhieugiaonhanSrv = nhibernateHlp.IoC.Resolve<Ihs_phieugiaonhanService>();
            _danhsachhosoSrv = nhibernateHlp.IoC.Resolve<IdanhsachhosoService>();
            _validateHighlight = new vBHXH.Utils.ValidateHighlight();
            Load += Thubhxh_DanhSach_Load;
        }

        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Enable_Gridview(bool b)
        {
            Enabled = b;
        }
        //khoi tao du lieu form
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Load_FormDanhSach()
        {
            if (_validateHighlight != null) _validateHighlight.ClearHighlightLstControl();
            if (IdRef.Equals("")) return;

            // Invoke runs the load on the thread that owns the grid, so this method can be called
            // from a worker thread.
            uG_DanhMucHS.Invoke((MethodInvoker)(() => LoadDataGridview(int.Parse(IdRef))));
        }
        //chuc nang Perform
        public void LoadDataGridview(int idref)
        {
            try
            {
                // Assigning DataSource raises InitializeLayout, which appends to this list, so
                // clearing it first keeps entries from an earlier load out.
                LstDanhMucHs.Clear();
                uG_DanhMucHS.DataSource = GetAll_DanhSachThu(idref);

            }
            catch (Exception ex)
            {
                ex.ShowException(false);
            }
        }

        //lấy datasource cho grid
        public DataTable GetAll_DanhSachThu(int idref)
        {
            DataTable table = new DataTable();
            try
            {
                IList<hs_phieugiaonhan> lstphieugiaonhan = _hsPhieugiaonhanSrv.GetAll_phieugiaonhan_ByIDRef(idref);
                if (lstphieugiaonhan.Count > 0)
                {
                    // When several slips match, the loop leaves the ID of the last one returned.
                    foreach (hs_phieugiaonhan item in lstphieugiaonhan)
                    {
                        _idPhieuGiaoNhan = item.ID.ToString();
                    }
                }
                else
                {
                    _idPhieuGiaoNhan = "";
                }


                // Ghi_danhsachhoso, CellChange, KeyPress and InitializeLayout read cells by these
                // positions, so the column order must not change.
                table.Columns.Add("ID", typeof(int));//0
                table.Columns.Add("STT", typeof(string));//1
                table.Columns.Add("TenTaiLieu", typeof(string));//2
                table.Columns.Add("TrangThaiThu", typeof(bool));//3
                table.Columns.Add("SoLuong", typeof(string));//4
                table.Columns.Add("BangDuLieu", typeof(string));//5	
                table.Columns.Add("LoaiHienThi", typeof(string));//6
                //extra attachfiles dung khi an/hien dinh kem tren form
                table.Columns.Add("Ten2", typeof(string));//7
                table.Columns.Add("BoSung1", typeof(string));//8

                //lay danh sach ho so
                IList<danhsachhoso> lstdshoso = _danhsachhosoSrv.GetAll_HoSo_ByIDRef(idref);
                // load theo loai khi chua co du lieu
                if (lstdshoso.Count > 0)
                {
                    foreach (danhsachhoso doj in lstdshoso)
                    {
                        // A stored SoLuong of 0 shows as an empty cell; on save an empty cell is
                        // turned back into 0.
                        table.Rows.Add(doj.ID, doj.STT, doj.Ten, doj.TrangThaiChon, (doj.SoLuong == 0) ? "" : doj.SoLuong.ToString(), doj.BangDuLieu, doj.LoaiHienThi, doj.Ten2, doj.BoSung1);
                    }
                }
                else
                {
                    //lay theo bang danh muc ho so - hien thi trang thai mac dinh
                    List<hoso> lsths = _hosoSrv.layTatCaHoSo_TheoLoai(MainResource.txt103).ToList();
                    // Catalogue entries for the declaration's own type are appended to the type
                    // 103 entries, and the combined list is sorted by ThuTu.
                    int loaihst = Base.CaseClass.IkykekhaiService.Getbykey(ConvertProcess.ConvertToInt(IdRef)).Loai;
                    var ls = _hosoSrv.layTatCaHoSo_TheoLoai(loaihst.ToString());
                    if (ls != null) lsths.AddRange(ls);
                    lsths = lsths.OrderBy(c => c.ThuTu).ToList();
                    // For declaration type 10310 the catalogue entry with ID 1692 is dropped from
                    // the default list.
                    if (loaihst == 10310)
                    {
                        for (int i = 0; i < lsths.Count; i++)
                        {
                            if (lsths[i].ID == 1692)
                            {
                                lsths.RemoveAt(i);
                            }
                        }
                    }
                    // A 15-digit timestamp parsed as a long; it is incremented for each
                    // attach-file row, so each such row gets a distinct BoSung1 within one build.
                    long dem = Convert.ToInt64(DateTime.Now.ToString("yyMMddHHmmssfff"));
                    foreach (var hj in lsths)
                    {
                        if (hj.BangDuLieu == MainResource.txths_attachfile)
                        {
                            // A null ID marks catalogue rows as unsaved, so Ghi_danhsachhoso adds
                            // them rather than updating them.
                            table.Rows.Add(null, hj.STT, hj.Ten, hj.TrangThaiChon, hj.SoLuong, hj.BangDuLieu, (hj.LoaiHienThi), hj.Ten2, dem++);
                        }
                        else table.Rows.Add(null, hj.STT, hj.Ten, hj.TrangThaiChon, hj.SoLuong, hj.BangDuLieu, (hj.LoaiHienThi), null, null);

                    }

                }

            }
            catch (Exception ex)
            {
                ex.ShowException(false);
            }

            // If a service call throws, the table is still returned and may hold only the columns
            // or part of the rows.
            return table;
        }
        //kiem tra rang buoc truoc khi ghi
        public bool ValidateData()
        {
            // No rule is checked, so this returns true and the confirmation dialog in
            // Ghi_DanhSachHoSo is not shown.
            bool valid = true;

            return valid;
        }
        //ghi du lieu 
        public bool Ghi_DanhSachHoSo()
        {
            try
            {
                var check = true;
                // Validation runs through Invoke on the control's thread, so saving may be started
                // off the UI thread.
                Invoke((Action)(() => check = ValidateData()));
                if (!check)
                {
                    if (DialogResult.No == MessageBox.Show(MainResource.txtghidulieuloi, MainResource.textCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Error))
                    {
                        return false;
                    }
                }

                // A non-numeric IdRef, Thang or Nam throws here or inside the call; the catch
                // below reports it and returns false.
                Ghi_danhsachhoso(int.Parse(IdRef));
                return true;
            }
            catch (Exception ex)
            {
                ex.ShowException(false);
                return false;
            }

        }

        private void Ghi_danhsachhoso(int idref)
        {
            try
            {
                // This one instance is reused for every grid row, so each row overwrites the
                // fields set in the loop, and HoSoId links every row to the slip.
                danhsachhoso danhsach = new danhsachhoso();

                hs_phieugiaonhan phieugiaonhan = new hs_phieugiaonhan()
                {
                    IdRef = idref,
                    Thang = int.Parse(Thang),
                    Nam = int.Parse(Nam),
                    Loai = int.Parse(MainResource.txt103),
                    CT4 = "",
                    CT7 = vBHXH.Frm.DangNhap.TaiKhoanId.ToString(),
                    CT8 = "",
                    CT9 = ""
                };
                phieugiaonhan.CT2 = "1";
                // For an existing slip, the update is followed by clearing its sign fields and
                // setting its send flag to false.
                if (!String.IsNullOrEmpty(_idPhieuGiaoNhan))
                {
                    phieugiaonhan.ID = int.Parse(_idPhieuGiaoNhan);
                    danhsach.HoSoId = phieugiaonhan.ID;
                    _hsPhieugiaonhanSrv.Update_Phieugiaonhan(phieugiaonhan);
                    _hsPhieugiaonhanSrv.Update_Sign(phieugiaonhan.ID, "", false, "");
                    _hsPhieugiaonhanSrv.Update_Send(phieugiaonhan.ID, false);
                }
                else
                {
                    // Add returns the new slip ID; storing it here means a second save updates
                    // that slip instead of adding another.
                    danhsach.HoSoId = _hsPhieugiaonhanSrv.Add_Phieugiaonhan(phieugiaonhan);
                    _idPhieuGiaoNhan = danhsach.HoSoId.ToString();
                }

                foreach (UltraGridRow item in uG_DanhMucHS.Rows)
                {
                    // A new row's ID cell holds DBNull, whose ToString gives an empty string,
                    // which selects the add branch below.
                    string id = item.Cells[0].Value.ToString();
                    danhsach.IdRef = idref;
                    danhsach.STT = item.Cells[1].Value.ToString();
                    danhsach.Ten = item.Cells[2].Value.ToString();
                    danhsach.TrangThaiChon = bool.Parse(item.Cells[3].Value.ToString());
                    // An empty quantity is stored as 0; KeyPress and MaxLength keep a typed value
                    // to at most 9 digits, so int.Parse cannot overflow.
                    danhsach.SoLuong = !String.IsNullOrEmpty(item.Cells[4].Value.ToString()) ? int.Parse(item.Cells[4].Value.ToString()) : 0;
                    danhsach.BangDuLieu = item.Cells[5].Value.ToString();
                    danhsach.LoaiVanBan = MainResource.txt103;
                    danhsach.LoaiHienThi = int.Parse(item.Cells[6].Value.ToString());
                    danhsach.Ten2 = item.Cells["Ten2"].Value.ToString();
                    danhsach.BoSung1 = item.Cells["BoSung1"].Value.ToString();
                    if (id != "")
                    {
                        danhsach.ID = int.Parse(id);

                        _danhsachhosoSrv.Update_danhsachhoso(danhsach);
                        _danhsachhosoSrv.Update_Sign(danhsach.ID, "", false, "");
                        _danhsachhosoSrv.Update_Send(danhsach.ID, false);
                    }
                    else
                    {
                        // Writing the new ID back into the cell makes the next save update this
                        // row instead of adding it again.
                        item.Cells["ID"].Value = _danhsachhosoSrv.Add_danhsachhoso(danhsach);
                    }


                }
            }
            catch (Exception)
            {
                // Shown by Ghi_DanhSachHoSo, which then reports the save as failed.
                throw;
            }

        }

        /// <summary>
        /// Deletes the list rows and the slip for IdRef, then reloads; with no saved rows left, the
        /// grid is rebuilt from the catalogue defaults.
        /// </summary>
        public void Xoa_danhsachhoso()
        {
            try
            {
                if (!string.IsNullOrEmpty(IdRef))
                {
                    _danhsachhosoSrv.Delete_danhsachhoso(IdRef);
                    _hsPhieugiaonhanSrv.Delete_Phieugiaonhan(IdRef);
                    Invoke((Action)(() => Load_FormDanhSach()));
                }
            }
            catch (Exception ex)
            {
                ex.ShowException(false);
            }
        }

        //ham xu ly su kien trong form

        private void Thubhxh_DanhSach_Load(object sender, EventArgs e)
        {
            try
            {

            }
            catch (Exception ex)
            {
                ex.ShowException(false);
            }

        }

        private void uG_DanhSachHS_103_CellChange(object sender, CellEventArgs e)
        {
            // With int arguments, StringComparer.Equals falls back to object equality, so this is
            // a plain check for the TrangThaiThu column at index 3.
            if (StringComparer.OrdinalIgnoreCase.Equals(e.Cell.Column.Index, 3))
            {
                // e.Cell.Text holds the edited checkbox value, which can differ from Value until
                // the edit is committed.
                var trangthai = bool.Parse(e.Cell.Text);
                // Only the row at index 4 gets its quantity filled automatically: "1" when ticked,
                // empty when cleared.
                if (StringComparer.OrdinalIgnoreCase.Equals(e.Cell.Row.Index, 4))
                {
                    e.Cell.Row.Cells[4].Value = bool.Parse(e.Cell.Text) ? "1" : "";
                }
                // Rows with a non-empty BangDuLieu that is not an attach-file entry raise
                // CheckHoSo with the lower-cased table name; rows with empty BangDuLieu raise
                // nothing.
                if (ConvertProcess.StrNotNullOrEmpty(e.Cell.Row.Cells["BangDuLieu"].Value.ToString().ToLower()) && !(e.Cell.Row.Cells["BangDuLieu"].Value.ToString().ToLower().StartsWith(MainResource.txths_attachfile)))
                {
                    CheckHoSo(sender, trangthai, e.Cell.Row.Cells["BangDuLieu"].Value.ToString().ToLower());
                }
                // Attach-file rows pass Ten2 and BoSung1 so the handler can identify which
                // attachment was toggled.
                if (e.Cell.Row.Cells["BangDuLieu"].Value.ToString().ToLower().StartsWith(MainResource.txths_attachfile))
                {
                    CheckHoSo(sender, trangthai, MainResource.txths_attachfile, e.Cell.Row.Cells["Ten2"].Value.ToString(), e.Cell.Row.Cells["BoSung1"].Value.ToString());
                }
                // The quantity cell of the active row is shown only while its box is ticked, the
                // same rule InitializeLayout applies on load.
                this.uG_DanhMucHS.Rows[uG_DanhMucHS.ActiveRow.Index].Cells[4].Hidden = !trangthai;
            }

        }

        private void uG_DanhSachHS_103_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                //an grid
                if (((UltraGrid)sender).DisplayLayout.Bands[0].Columns.Exists("SoLuong")) ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["SoLuong"].Hidden = false;
                // TrangThaiThu is pinned to 100 pixels by equal min, width and max here, though a
                // width of 50 is assigned further down.
                if (((UltraGrid)sender).DisplayLayout.Bands[0].Columns.Exists("TrangThaiThu"))
                {
                    ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["TrangThaiThu"].MinWidth = 100;
                    ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["TrangThaiThu"].Width = 100;
                    ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["TrangThaiThu"].MaxWidth = 100;
                }
                e.Layout.Bands[0].Columns["BoSung1"].Hidden = true;
                e.Layout.Bands[0].Columns["Ten2"].Hidden = true;
                UltraGridBand csBand = e.Layout.Bands[0];
                csBand.Columns[1].CellAppearance.BackColor = Color.LightCyan;
                csBand.Columns[1].CellAppearance.TextHAlign = HAlign.Center;
                csBand.Columns[4].CellAppearance.TextHAlign = HAlign.Right;
                // Nine digits allow up to 999,999,999, below int.MaxValue of 2,147,483,647, so the
                // saved quantity always fits an int.
                csBand.Columns[4].MaxLength = 9;
                csBand.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
                csBand.Columns[2].CellActivation = Activation.NoEdit;
                csBand.Columns[1].CellActivation = Activation.NoEdit;
                ////TEXT ni WORD WARP 
                UltraGridLayout layout = e.Layout;
                UltraGridOverride over = layout.Override;
                over.RowSizing = RowSizing.AutoFree;
                over.CellMultiLine = DefaultableBoolean.True;


                // The active cell and row appearances are reset after FixGrid, so they are not
                // highlighted.
                BaseClass.FixGrid((UltraGrid)sender);
                uG_DanhMucHS.DisplayLayout.Override.ActiveCellAppearance.Reset();
                uG_DanhMucHS.DisplayLayout.Override.ActiveRowAppearance.Reset();
                uG_DanhMucHS.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["STT"].Width = 20;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["TenTaiLieu"].Width = 200;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["TrangThaiThu"].Width = 50;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["SoLuong"].Width = 50;
                // This needs at least one row, so it is skipped for an empty grid.
                if (uG_DanhMucHS.Rows.Count > 0) uG_DanhMucHS.Rows[0].Cells[2].Activation = Activation.NoEdit;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["ID"].Hidden = true;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["BangDuLieu"].Hidden = true;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["LoaiHienThi"].Hidden = true;

                //An cot soluong
                for (int i = 0; i < uG_DanhMucHS.Rows.Count; i++)
                {
                    // Quantity cells start hidden on rows whose checkbox is false.
                    uG_DanhMucHS.Rows[i].Cells[4].Hidden = !bool.Parse(uG_DanhMucHS.Rows[i].Cells[3].Value.ToString());
                    if (!String.IsNullOrEmpty(uG_DanhMucHS.Rows[i].Cells["BangDuLieu"].Value.ToString()))
                    {
                        // Records each data-backed row's initial checked state for code that reads
                        // LstDanhMucHs after loading.
                        LstDanhMucHs.Add(new sdenum.TrangThaiHoSo
                        {
                            TenHoSo = uG_DanhMucHS.Rows[i].Cells["BangDuLieu"].Value.ToString(),
                            TrangThai = bool.Parse(uG_DanhMucHS.Rows[i].Cells[3].Value.ToString())
                        });
                    }
                    // An hang so 1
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
                ex.ShowException(false);
            }

        }

        private void uG_DanhMucHS_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Keys typed with no active cell are left alone.
                if (uG_DanhMucHS.ActiveCell == null) return;
                if (uG_DanhMucHS.ActiveCell.Column.Index == 4)
                {
                    // In the quantity column only digits and control keys such as Backspace get
                    // through; the others are marked handled and dropped.
                    if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar)) e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }

        private void ultraOptionSet1_ValueChanged(object sender, EventArgs e)
        {
            try
            {

            }
            catch (Exception ex)
            {
                ex.ShowException(false);
            }

        }

        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer component container only on an explicit dispose, not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the header panel and the grid panel and wires the grid's InitializeLayout,
        /// CellChange and KeyPress handlers.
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
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(395, 50);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(184, 22);
            this.label4.TabIndex = 38;
            this.label4.Text = "";
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance1.TextHAlignAsString = "Center";
            appearance1.TextVAlignAsString = "Middle";
            this.label3.Appearance = appearance1;
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(271, 4);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(432, 40);
            this.label3.TabIndex = 36;
            this.label3.Text = "";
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
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance2.TextHAlignAsString = "Center";
            appearance2.TextVAlignAsString = "Middle";
            this.label2.Appearance = appearance2;
            this.label2.AutoSize = true;
            this.label2.BackColorInternal = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(210, 78);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(554, 42);
            this.label2.TabIndex = 41;
            this.label2.Text = "";
            this.panel3.Controls.Add(this.uG_DanhMucHS);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 130);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(974, 411);
            this.panel3.TabIndex = 54;
            this.uG_DanhMucHS.AllowDrop = true;
            appearance3.BackColor = System.Drawing.SystemColors.Control;
            appearance3.BorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.uG_DanhMucHS.DisplayLayout.Appearance = appearance3;
            this.uG_DanhMucHS.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.uG_DanhMucHS.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.uG_DanhMucHS.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.uG_DanhMucHS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uG_DanhMucHS.Location = new System.Drawing.Point(0, 0);
            this.uG_DanhMucHS.Name = "uG_DanhMucHS";
            this.uG_DanhMucHS.Size = new System.Drawing.Size(974, 411);
            this.uG_DanhMucHS.TabIndex = 48;
            this.uG_DanhMucHS.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.uG_DanhSachHS_103_InitializeLayout);
            this.uG_DanhMucHS.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.uG_DanhSachHS_103_CellChange);
            this.uG_DanhMucHS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.uG_DanhMucHS_KeyPress);
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "_103_DanhSachHoSo";
            this.Size = new System.Drawing.Size(974, 541);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uG_DanhMucHS)).EndInit();
            this.ResumeLayout(false);
        }

        private Infragistics.Win.Misc.UltraLabel label4;
        private Infragistics.Win.Misc.UltraLabel label3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        /// <summary>
        /// Document checklist grid; all loading, saving and event handling in this control goes
        /// through it.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid uG_DanhMucHS;
        private Infragistics.Win.Misc.UltraLabel label2;
        #endregion
    }
}
