/*
 * Shows and saves a checklist of dossier documents for one declaration, identified by IdRef, in an
 * Infragistics grid. Load_FormDanhSach calls LoadDataGridview, which binds the DataTable built by
 * GetAll_DanhSachThu. That table holds the saved rows for the declaration or, when there are none,
 * default rows taken from the hoso catalog. GetAll_DanhSachThu also records the delivery slip id
 * in _idPhieuGiaoNhan, and Ghi_danhsachhoso later uses it to choose between updating and inserting
 * the slip. The grid's InitializeLayout handler fills LstDanhMucHs, and its CellChange handler
 * raises CheckHoSo when a checkbox changes. IdRef, Thang and Nam are parsed as ints, so they must
 * hold numbers before a load or a save.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinTabControl;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using sdenum;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    public class _504_DanhSachHoSo : UserControl
    {
        /// <summary>
        /// The three services are resolved from the IoC container in the constructor and are reused
        /// for every load, save and delete.
        /// </summary>
        private readonly IhosoService _hosoSrv;
        private readonly IdanhsachhosoService _danhsachhosoSrv;
        private readonly Ihs_phieugiaonhanService _hsPhieugiaonhanSrv;
        
        /// <summary>
        /// For ordinary rows, i carries the row's lowercased BangDuLieu; for attachment rows it
        /// carries txths_attachfile, and filename and idLienKet carry the row's Ten2 and BoSung1.
        /// </summary>
        public delegate void CustomHandler(object sender, bool checkState, string i, string filename = "", string idLienKet = "");
        public event CustomHandler CheckHoSo;
        /// <summary>
        /// Gets one entry per grid row that has a non-empty BangDuLieu, added in the
        /// InitializeLayout handler; LoadDataGridview clears it before rebinding.
        /// </summary>
        public List<TrangThaiHoSo> LstDanhMucHs = new List<TrangThaiHoSo>();
        public string IdRef { get; set; }
        public string Thang { get; set; }
        public string Nam { get; set; }
        /// <summary>
        /// Empty means this declaration has no slip yet, so the next save inserts one;
        /// GetAll_DanhSachThu and Ghi_danhsachhoso both assign it.
        /// </summary>
        private string _idPhieuGiaoNhan = "";
        public bool ValidData { get; private set; }

        private readonly ValidateHighlight _validateHighlight;
        private ErrorProvider _errorProviderDate = null;
        public _504_DanhSachHoSo()
        {
            InitializeComponent();
            _hosoSrv = nhibernateHlp.IoC.Resolve<IhosoService>();
            _hsPhieugiaonhanSrv = nhibernateHlp.IoC.Resolve<Ihs_phieugiaonhanService>();
            _danhsachhosoSrv = nhibernateHlp.IoC.Resolve<IdanhsachhosoService>();
            _validateHighlight = new ValidateHighlight();
            Load += Thubhxh_DanhSach_Load;
        }

        /// <summary>
        /// Enables or disables the whole user control, not only the grid.
        /// </summary>
        public void Enable_Gridview(bool b)
        {
            Enabled = b;
        }

        public void Load_FormDanhSach()
        {
            _validateHighlight?.ClearHighlightLstControl();
            // An empty IdRef means no declaration is selected, so the grid keeps its current rows;
            // highlights are cleared in either case.
            if(IdRef.Equals("")) return;
            // Invoke runs the load on the grid's UI thread, so callers on a worker thread can use
            // this method.
            uG_DanhMucHS.Invoke(new MethodInvoker(() => LoadDataGridview(int.Parse(IdRef))));
        }

        public void LoadDataGridview(int idref)
        {
            try
            {
                // The InitializeLayout handler appends to this list again when the new DataSource
                // is bound, so clearing it first prevents duplicate entries.
                LstDanhMucHs.Clear();
                uG_DanhMucHS.DataSource = GetAll_DanhSachThu(idref);
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        public DataTable GetAll_DanhSachThu(int idref)
        {
            var dt = new DataTable();
            try
            {
                #region Truy vãn danh sách hồ so theo id kê khai & thực hiện Bind vào table để binding vào grid
                // When several slips exist for the declaration, the loop leaves the ID of the last
                // one returned.
                var lstPhieugiaonhan = _hsPhieugiaonhanSrv.GetAll_phieugiaonhan_ByIDRef(idref);
                if (lstPhieugiaonhan.Count > 0)
                {
                    foreach (var item in lstPhieugiaonhan)
                    {
                        _idPhieuGiaoNhan = item.ID.ToString();
                    }
                }
                else
                {
                    _idPhieuGiaoNhan = "";
                }
                
                // Other methods read cells by position, so this column order matters: index 0 is
                // the id, 3 is TrangThaiChon, 4 is SoLuong, 5 is BangDuLieu and 6 is LoaiHienThi.
                dt.Columns.Add("DanhSachHSId", typeof(int));
                dt.Columns.Add("STT", typeof(string));
                dt.Columns.Add("Ten", typeof(string));
                dt.Columns.Add("TrangThaiChon", typeof(bool));
                dt.Columns.Add("SoLuong", typeof(string));
                dt.Columns.Add("BangDuLieu", typeof(string));
                dt.Columns.Add("LoaiHienThi", typeof(string));
                dt.Columns.Add("Ten2", typeof(string));
                dt.Columns.Add("BoSung1", typeof(string));
                var lstdsHoso = _danhsachhosoSrv.GetAll_HoSo_ByIDRef(idref);
                
                if (lstdsHoso.Count > 0)
                {
                    foreach (var item in lstdsHoso)
                    {
                        // A saved quantity of 0 is shown as a blank cell, and saving turns a blank
                        // cell back into 0.
                        dt.Rows.Add(item.ID, item.STT, item.Ten, item.TrangThaiChon,
                            item.SoLuong == 0 ? "" : item.SoLuong.ToString(), item.BangDuLieu, item.LoaiHienThi, 
                            item.Ten2, item.BoSung1);
                    }
                }
                else
                {
                    // With no saved rows, default rows are built from the catalog entries for
                    // txt504 plus those for the declaration's own Loai, then sorted by ThuTu.
                    var lstHoso = _hosoSrv.layTatCaHoSo_TheoLoai(MainResource.txt504).ToList();
                    var loaiChuyenGiai = CaseClass.IkykekhaiService.Getbykey(IdRef.ConvertToInt()).Loai;
                    var lstHoSo = _hosoSrv.layTatCaHoSo_TheoLoai(loaiChuyenGiai.ToString());
                    if (lstHoSo != null) lstHoso.AddRange(lstHoSo);
                    lstHoso = lstHoso.OrderBy(c => c.ThuTu).ToList();
                    if (loaiChuyenGiai == 10310)
                    {
                        // The loop runs backwards so RemoveAt never shifts an element that is
                        // still to be checked, and adjacent matches are all removed.
                        for (int i = lstHoso.Count - 1; i >= 0; i--)
                        {
                            if (lstHoso[i].ID == 1692 )
                            {
                                lstHoso.RemoveAt(i);
                            }
                        }
                    }

                    // The seed is the current 12-hour clock time as digits, e.g. 09:05:07 gives
                    // 90507; each attachment row stores the next value in BoSung1 (90507, 90508,
                    // …).
                    var index = Convert.ToInt64(DateTime.Now.ToString("hhmmss"));
                    foreach (var item in lstHoso)
                    {
                        // Default rows get a null id, which is stored as DBNull; its ToString is
                        // empty, so Ghi_danhsachhoso inserts these rows instead of updating them.
                        if (item.BangDuLieu == MainResource.txths_attachfile) dt.Rows.Add(null, item.STT, item.Ten, item.TrangThaiChon, item.SoLuong, item.BangDuLieu, item.LoaiHienThi, item.Ten2, index++);
                        else
                            dt.Rows.Add(null, item.STT, item.Ten, item.TrangThaiChon, item.SoLuong, item.BangDuLieu, item.LoaiHienThi, null, null);
                    }
                    
                }
                #endregion
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
            // If an exception occurs, the error is shown and the table is returned with only the
            // rows added before the failure.
            return dt;
        }

        public bool ValidateData()
        {
            return true;
        }

        public bool Ghi_DanhSachHoSo()
        {
            try
            {
                var check = true;
                // ValidateData runs on the UI thread; if it returns false, answering Yes to the
                // prompt still saves.
                Invoke(new Action(() => check = ValidateData()));
                if (!check)
                {
                    if (DialogResult.No == MessageBox.Show(MainResource.txtghidulieuloi, MainResource.textCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Error))
                    {
                        return false;
                    }
                }
                // A non-numeric IdRef throws here; the catch below shows the error and reports
                // failure by returning false.
                Ghi_danhsachhoso(int.Parse(IdRef));
                return true;
            }
            catch (Exception ex)
            {
                ex.ShowException();
                return false;
            }
        }

        private void Ghi_danhsachhoso(int idref)
        {
            try
            {
                // One instance is reused for every grid row and starts with HoSoId set to the slip
                // id.
                var insertdanhsachHoso = new danhsachhoso();
                // CT4 records the save time in 12-hour form with AM/PM, and CT7 records the
                // logged-in account id.
                var insertPhieugiaonhan = new hs_phieugiaonhan
                {
                    IdRef = idref,
                    Thang = int.Parse(Thang),
                    Nam = int.Parse(Nam),
                    Loai = int.Parse(MainResource.txt504),
                    CT4 = DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss tt"),
                    CT7 = DangNhap.TaiKhoanId.ToString(),
                    CT8 = "False",
                    CT9 = "21"
                };
                insertPhieugiaonhan.CT2 = "True";
                
                // For an existing slip, the slip is updated and its sign and send state is cleared
                // through Update_Sign and Update_Send.
                if (!string.IsNullOrEmpty(_idPhieuGiaoNhan))
                {
                    insertPhieugiaonhan.ID = int.Parse(_idPhieuGiaoNhan);
                    insertdanhsachHoso.HoSoId = insertPhieugiaonhan.ID;
                    _hsPhieugiaonhanSrv.Update_Phieugiaonhan(insertPhieugiaonhan);
                    _hsPhieugiaonhanSrv.Update_Sign(insertPhieugiaonhan.ID, "", false, "");
                    _hsPhieugiaonhanSrv.Update_Send(insertPhieugiaonhan.ID, false);
                }
                else
                {
                    // The id returned by the insert is kept in _idPhieuGiaoNhan, so a second save
                    // on this control updates the slip instead of inserting another one.
                    insertdanhsachHoso.HoSoId = _hsPhieugiaonhanSrv.Add_Phieugiaonhan(insertPhieugiaonhan); 
                    _idPhieuGiaoNhan=insertdanhsachHoso.HoSoId.ToString();
                }
                // Each grid row becomes one danhsachhoso record, with its fields read by the
                // column positions set in GetAll_DanhSachThu.
                foreach (var row in uG_DanhMucHS.Rows)
                {
                    var id = row.Cells[0].Value.ToString();
                    insertdanhsachHoso.IdRef = idref;
                    insertdanhsachHoso.STT = row.Cells[1].Value.ToString();
                    insertdanhsachHoso.Ten = row.Cells[2].Value.ToString();
                    insertdanhsachHoso.TrangThaiChon = bool.Parse(row.Cells[3].Value.ToString());
                    // A blank quantity is saved as 0; the grid limits this column to 9 digits, so
                    // int.Parse stays within range.
                    insertdanhsachHoso.SoLuong = !string.IsNullOrEmpty(row.Cells[4].Value.ToString()) ? int.Parse(row.Cells[4].Value.ToString()) : 0;
                    insertdanhsachHoso.BangDuLieu = row.Cells[5].Value.ToString();
                    insertdanhsachHoso.LoaiVanBan = MainResource.txt103;
                    insertdanhsachHoso.LoaiHienThi = int.Parse(row.Cells[6].Value.ToString());
                    insertdanhsachHoso.Ten2 = row.Cells["Ten2"].Value.ToString();
                    insertdanhsachHoso.BoSung1 = row.Cells["BoSung1"].Value.ToString();
                    // A non-empty id means the row already exists, so it is updated and its sign
                    // and send state is cleared, the same as for the slip.
                    if (id != "")
                    {
                        insertdanhsachHoso.ID = int.Parse(id);
                        _danhsachhosoSrv.Update_danhsachhoso(insertdanhsachHoso);
                        _danhsachhosoSrv.Update_Sign(insertdanhsachHoso.ID, "", false, "");
                        _danhsachhosoSrv.Update_Send(insertdanhsachHoso.ID, false);
                    }
                    else
                    {
                        // The new id is written back into the hidden id cell, so a later save
                        // updates this row instead of inserting it again.
                        row.Cells["DanhSachHSId"].Value = _danhsachhosoSrv.Add_danhsachhoso(insertdanhsachHoso);
                    }
                }
            }
            catch (Exception)
            {
                // Rethrowing lets Ghi_DanhSachHoSo show the error and return false.
                throw;
            }
        }

        public void Xoa_danhsachhoso()
        { 
            try 
            {
                if (!string.IsNullOrEmpty(IdRef))
                {
                    // The list rows are deleted before the slip; the reload that follows finds no
                    // saved rows and rebuilds the grid from catalog defaults.
                    _danhsachhosoSrv.Delete_danhsachhoso(IdRef);
                    _hsPhieugiaonhanSrv.Delete_Phieugiaonhan(IdRef);
                    Invoke(new Action(Load_FormDanhSach));
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        private void Thubhxh_DanhSach_Load(object sender, EventArgs e)
        {
            try
            {

            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        private void uG_DanhSachHS_103_CellChange(object sender, CellEventArgs e)
        {
            // With int arguments the comparer falls back to object equality, so this is an
            // ordinary index check for column 3, TrangThaiChon.
            if (StringComparer.OrdinalIgnoreCase.Equals(e.Cell.Column.Index, 3))
            {
                // Cell.Text holds the checkbox state being edited, as "True" or "False".
                var stateCheck = bool.Parse(e.Cell.Text);

                // This test compares the row index, so only the grid row at index 4 gets its
                // quantity set to "1" when checked and blank when unchecked.
                if (StringComparer.OrdinalIgnoreCase.Equals(e.Cell.Row.Index, 4))
                {
                    e.Cell.Row.Cells[4].Value = bool.Parse(e.Cell.Text) ? "1" : "";
                }

                // Ordinary rows with a table name raise CheckHoSo with that lowercased name;
                // attachment rows raise it with the marker plus Ten2 and BoSung1.
                if(e.Cell.Row.Cells["BangDuLieu"].Value.ToString().ToLower().StrNotNullOrEmpty() && !e.Cell.Row.Cells["BangDuLieu"].Value.ToString().ToLower().StartsWith(MainResource.txths_attachfile))
                    CheckHoSo(sender, stateCheck, e.Cell.Row.Cells["BangDuLieu"].Value.ToString().ToLower());
                if (e.Cell.Row.Cells["BangDuLieu"].Value.ToString().ToLower().StartsWith(MainResource.txths_attachfile))
                    CheckHoSo(sender, stateCheck, MainResource.txths_attachfile, e.Cell.Row.Cells["Ten2"].Value.ToString(), e.Cell.Row.Cells["BoSung1"].Value.ToString());

                // The quantity cell of the active row, which is the row being edited, is shown
                // only while its box is checked.
                uG_DanhMucHS.Rows[uG_DanhMucHS.ActiveRow.Index].Cells[4].Hidden = !stateCheck;
            }
        }

        private void uG_DanhSachHS_103_InitializeLayout(object sender, InitializeLayoutEventArgs e)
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
                // Ten2 and BoSung1 hold attachment data that CheckHoSo passes on, so they stay in
                // the table but are not displayed.
                e.Layout.Bands[0].Columns["BoSung1"].Hidden = true;
                e.Layout.Bands[0].Columns["Ten2"].Hidden = true;
                var band = e.Layout.Bands[0];
                band.Columns[1].CellAppearance.BackColor = Color.LightCyan;
                band.Columns[1].CellAppearance.TextHAlign = HAlign.Center;
                band.Columns[4].CellAppearance.TextHAlign = HAlign.Right;
                // Nine digits keep the quantity below int.MaxValue (999,999,999 < 2,147,483,647),
                // so the int.Parse in Ghi_danhsachhoso cannot overflow.
                band.Columns[4].MaxLength = 9;
                band.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
                band.Columns[2].CellActivation = Activation.NoEdit;
                band.Columns[1].CellActivation = Activation.NoEdit;
                var layout = e.Layout;
                var overri = layout.Override;
                overri.RowSizing = RowSizing.AutoFree;
                overri.CellMultiLine = DefaultableBoolean.True;

                // The widths below are applied after FixGrid and with ResizeAllColumns, so the
                // columns are fitted to the grid width.
                BaseClass.FixGrid((UltraGrid)sender, false, false);
                uG_DanhMucHS.DisplayLayout.Override.ActiveCellAppearance.Reset();
                uG_DanhMucHS.DisplayLayout.Override.ActiveRowAppearance.Reset();
                uG_DanhMucHS.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[1].Width = 20;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[2].Width = 200;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[3].Width = 50;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[4].Width = 50;

                // Row 0's name cell is locked again, even though NoEdit already applies to the
                // whole column.
                if (uG_DanhMucHS.Rows.Count > 0)
                    uG_DanhMucHS.Rows[0].Cells[2].Activation = Activation.NoEdit;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["DanhSachHSId"].Hidden = true;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["BangDuLieu"].Hidden = true;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["LoaiHienThi"].Hidden = true;
                // This pass runs after each bind: it sets quantity visibility from the checkbox
                // and records each data-table row's state in LstDanhMucHs.
                for (var i = 0; i < uG_DanhMucHS.Rows.Count; i++)
                {
                    
                    uG_DanhMucHS.Rows[i].Cells[4].Hidden = !bool.Parse(uG_DanhMucHS.Rows[i].Cells[3].Value.ToString());
                    if (!string.IsNullOrEmpty(uG_DanhMucHS.Rows[i].Cells[5].Value.ToString()))
                    {
                        LstDanhMucHs.Add(new TrangThaiHoSo
                                             {
                                                 TenHoSo = uG_DanhMucHS.Rows[i].Cells[5].Value.ToString(),
                                                 TrangThai = bool.Parse(uG_DanhMucHS.Rows[i].Cells[3].Value.ToString())
                                             });
                    }
                    // A row with an empty LoaiHienThi is drawn as a bold, read-only heading, with
                    // the checkbox and every later column hidden.
                    if (uG_DanhMucHS.Rows[i].Cells["LoaiHienThi"].Text == "")
                    {
                        uG_DanhMucHS.Rows[i].Activation = Activation.NoEdit;
                        uG_DanhMucHS.Rows[i].Appearance.FontData.Bold = DefaultableBoolean.True;
                        uG_DanhMucHS.Rows[i].Appearance.BackColor = Color.LightCyan;
                        for (var j = 3; j < uG_DanhMucHS.DisplayLayout.Bands[0].Columns.Count; j++)
                        {
                            uG_DanhMucHS.Rows[i].Cells[j].Hidden = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        private void uG_DanhMucHS_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if(uG_DanhMucHS.ActiveCell == null) return;
                // Only the quantity column is filtered; digits and control keys such as Backspace
                // pass through, and any other typed character is discarded.
                if (uG_DanhMucHS.ActiveCell.Column.Index == 4)
                {
                    if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
                        e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        private void ultraOptionSet1_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        private System.ComponentModel.IContainer components = null;
        private UltraLabel label4;
        private UltraLabel label3;
        private Panel panel1;
        private Panel panel3;
        private UltraGrid uG_DanhMucHS;
        private UltraLabel label2;

        /// <summary>
        /// Disposes the designer container before the base control releases its own resources.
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
        /// Builds a header panel docked at the top with the title labels, fills the rest with the
        /// grid, and wires the grid's InitializeLayout, CellChange and KeyPress handlers.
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
            ((System.ComponentModel.ISupportInitialize)uG_DanhMucHS).BeginInit();
            SuspendLayout();
            // 
            // label4
            // 
            label4.Anchor = AnchorStyles.None;
            label4.AutoSize = true;
            label4.Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label4.Location = new Point(410, 50);
            label4.Name = "label4";
            label4.Size = new Size(119, 22);
            label4.TabIndex = 38;
            label4.Text = "";
            // 
            // label3
            // 
            label3.Anchor = AnchorStyles.None;
            appearance1.TextHAlignAsString = "Center";
            appearance1.TextVAlignAsString = "Middle";
            label3.Appearance = appearance1;
            label3.AutoSize = true;
            label3.Font = new Font("Segoe UI", 20.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label3.Location = new Point(271, 4);
            label3.Name = "label3";
            label3.Size = new Size(432, 40);
            label3.TabIndex = 36;
            label3.Text = "DANH SÁCH HỒ SƠ";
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
            appearance2.TextHAlignAsString = "Center";
            appearance2.TextVAlignAsString = "Middle";
            label2.Appearance = appearance2;
            label2.AutoSize = true;
            label2.BackColorInternal = Color.Transparent;
            label2.Font = new Font("Segoe UI", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label2.Location = new Point(314, 88);
            label2.Name = "label2";
            label2.Size = new Size(324, 22);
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
            uG_DanhMucHS.InitializeLayout += new InitializeLayoutEventHandler(uG_DanhSachHS_103_InitializeLayout);
            uG_DanhMucHS.CellChange += new CellEventHandler(uG_DanhSachHS_103_CellChange);
            uG_DanhMucHS.KeyPress += new KeyPressEventHandler(uG_DanhMucHS_KeyPress);
            // 
            // _504_DanhSachHoSo
            // 
            AutoScaleDimensions = new SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoScroll = true;
            Controls.Add(panel3);
            Controls.Add(panel1);
            Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            Name = "_504_DanhSachHoSo";
            Size = new Size(974, 541);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)uG_DanhMucHS).EndInit();
            ResumeLayout(false);
        }
    }
}
