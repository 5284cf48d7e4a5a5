/*
 * A WinForms user control lists the documents for the record named by IdRef in an Infragistics
 * grid and saves them with a receipt header. Load_FormDanhSach moves to the grid's thread and
 * calls LoadDataGridview, which binds the table built by GetAll_DanhSachThu. Binding raises
 * InitializeLayout, which styles the rows and refills LstDanhMucHs. GetAll_DanhSachThu also stores
 * the receipt ID in _idPhieuGiaoNhan, and Ghi_danhsachhoso uses it to choose between update and
 * insert. Ticking a checkbox can raise CheckHoSo, and Xoa_danhsachhoso deletes the saved data and
 * reloads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using nhibernateDa;
using nhibernateCor.IService;
using nhibernateCor.Domain;
using nhibernateHlp;
using vBHXH.Utils;
using Infragistics.Win.UltraWinGrid;
using vBHXH.Base;

namespace vBHXH.FrmUserControl
{
    public class _959_CheDoHuuTri_DanhSachHoSo : UserControl
    {
        private readonly IhosoService _hosoSrv;
        private readonly IdanhsachhosoService _danhsachhosoSrv;
        private readonly Ihs_phieugiaonhanService _hsPhieugiaonhanSrv;
        /// <summary>
        /// In the shown code this is raised with only three arguments: the sender, the new tick
        /// state and the row's lowercased BangDuLieu.
        /// </summary>
        public delegate void CustomHandler(object sender, bool checkState, string i,string filename="",string idLienKet="");
        public event CustomHandler CheckHoSo;
        /// <summary>
        /// Holds one entry per loaded row with a non-empty BangDuLieu, pairing that name with its
        /// tick state. InitializeLayout appends to it, and LoadDataGridview clears it before each
        /// bind.
        /// </summary>
        public List<sdenum.TrangThaiHoSo> LstDanhMucHs;
        public string IdRef { get; set; }
        public string Dot { get; set; }
        public string Thang { get; set; }
        public string Nam { get; set; }
        /// <summary>
        /// ID of the receipt saved for the current IdRef, kept as text. An empty value means none
        /// exists yet, so the next save inserts a new one.
        /// </summary>
        private string _idPhieuGiaoNhan;
        public bool ValidData { get; private set; }
        private readonly ValidateHighlight _validateHighlight;
        private ErrorProvider _errorProviderDate;
        private IContainer components = null;
        private UltraLabel label4;
        private UltraLabel label3;
        private Panel panel1;
        private Panel panel3;
        private UltraGrid uG_DanhMucHS;
        private UltraLabel label2;

        public _959_CheDoHuuTri_DanhSachHoSo()
        {
            LstDanhMucHs = new List<sdenum.TrangThaiHoSo>();
            _idPhieuGiaoNhan = "";
            _errorProviderDate = null;
            InitializeComponent();
            _hosoSrv = IoC.Resolve<IhosoService>();
            _hsPhieugiaonhanSrv = IoC.Resolve<Ihs_phieugiaonhanService>();
            _danhsachhosoSrv = IoC.Resolve<IdanhsachhosoService>();
            _validateHighlight = new ValidateHighlight();
        }

        public void Enable_Gridview(bool b)
        {
            this.Enabled = b;
        }

        public void Load_FormDanhSach()
        {
            if (_validateHighlight != null)
                _validateHighlight.ClearHighlightLstControl();
            // An empty IdRef means no record is selected, so the method returns and the grid keeps
            // whatever it showed before.
            if (IdRef.Equals("")) return;
            // Invoke runs the load on the grid's UI thread. int.Parse throws if IdRef is not
            // numeric.
            uG_DanhMucHS.Invoke((MethodInvoker) (() => LoadDataGridview(int.Parse(IdRef))));
        }
        public void LoadDataGridview(int idref)
        {
            try
            {
                // Clearing is needed because InitializeLayout appends to this list on every bind;
                // without it, entries would pile up across reloads.
                LstDanhMucHs.Clear();
                uG_DanhMucHS.DataSource = GetAll_DanhSachThu(idref);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// The column order is fixed because other methods read cells by index: 0 ID, 1 STT, 2 Ten,
        /// 3 TrangThaiChon, 4 SoLuong, 5 BangDuLieu, 6 LoaiHienThi. On an exception the message is
        /// shown and the table built so far is returned.
        /// </summary>
        public DataTable GetAll_DanhSachThu(int idref)
        {
            var dt = new DataTable();
            try
            {
                var nPhieugiaonhan = _hsPhieugiaonhanSrv.GetAll_phieugiaonhan_ByIDRef(idref);
                if (nPhieugiaonhan.Count > 0)
                {
                    // With several receipts, the loop leaves the ID of the last one in the list.
                    foreach (hs_phieugiaonhan t in nPhieugiaonhan)
                    {
                        _idPhieuGiaoNhan = t.ID.ToString();
                    }
                }
                else
                {
                    _idPhieuGiaoNhan = "";
                }
                dt.Columns.Add("ID", typeof (int));
                dt.Columns.Add("STT", typeof (string));
                dt.Columns.Add("Ten", typeof (string));
                dt.Columns.Add("TrangThaiChon", typeof (bool));
                dt.Columns.Add("SoLuong", typeof (string));
                dt.Columns.Add("BangDuLieu", typeof (string));
                dt.Columns.Add("LoaiHienThi", typeof (string));
                dt.Columns.Add("Ten2", typeof (string));
                dt.Columns.Add("BoSung1", typeof (string));


                // Saved rows win over templates. A saved SoLuong of 0 is shown as an empty cell.
                var nHoso = _danhsachhosoSrv.GetAll_HoSo_ByIDRef(idref);
                if (nHoso.Count > 0)
                {
                    foreach (danhsachhoso t in nHoso)
                    {
                        dt.Rows.Add(t.ID, t.STT, t.Ten, t.TrangThaiChon,
                            t.SoLuong == 0 ? "" : t.SoLuong.ToString(), t.BangDuLieu, t.LoaiHienThi, t.Ten2, t.BoSung1);
                    }
                }
                else
                {
                    // When nothing is saved, the list is built from templates of the type given by
                    // MainResource.txt9593 plus those matching the kykekhai record's Loai, then
                    // sorted by ThuTu. Template rows get a null ID, so the first save inserts
                    // them.
                    var lsthoso = _hosoSrv.layTatCaHoSo_TheoLoai(MainResource.txt9593).ToList();
                    var loai = CaseClass.IkykekhaiService.Getbykey(ConvertProcess.ConvertToInt(IdRef)).Loai;
                    var lsttheoky = _hosoSrv.layTatCaHoSo_TheoLoai(loai.ToString());
                    if (lsttheoky != null) lsthoso.AddRange(lsttheoky);

                    lsthoso = lsthoso.OrderBy(c=>c.ThuTu).ToList();

             

                    // The seed is the current day, month, year, hour, minute and second
                    // concatenated as digits and read as one number. Each attachment row takes the
                    // next value into BoSung1, so the first gets the seed, the second gets seed+1,
                    // and so on.
                    var i = Convert.ToInt64(DateTime.Now.ToString("ddMMyyyyHHmmss"));

                    foreach (var hoso in lsthoso)
                    {
                        
                        // This uses exact equality with txths_attachfile, while CellChange uses a
                        // lowercase prefix test.
                        if (hoso.BangDuLieu== MainResource.txths_attachfile)
                        {
                            dt.Rows.Add(null, hoso.STT, hoso.Ten, hoso.TrangThaiChon,
                           hoso.SoLuong, hoso.BangDuLieu, hoso.LoaiHienThi,hoso.Ten2,i++);
                        }
                        else
                            dt.Rows.Add(null, hoso.STT, hoso.Ten, hoso.TrangThaiChon,
                           hoso.SoLuong, hoso.BangDuLieu, hoso.LoaiHienThi,null,null);
                    }
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
            return dt;
        }

        public bool ValidateData()
        {
            return true;
        }


        /// <summary>
        /// Validation runs on the UI thread through Invoke. If it fails, the user is asked Yes/No:
        /// No aborts, Yes saves anyway. The method returns true only after the save finishes; any
        /// exception is shown and false is returned.
        /// </summary>
        public bool Ghi_DanhSachHoSo()
        {
            try
            {
                var check = true;
                Invoke((Action) (() =>
                {
                    check = ValidateData();
                }));

                if (!check)
                {
                    if (DialogResult.No ==
                        MessageBox.Show(MainResource.txtghidulieuloi, MainResource.textCaption, MessageBoxButtons.YesNo,
                            MessageBoxIcon.Error))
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
            }
            return false;
        }

        /// <summary>
        /// The receipt header is written first, and its ID becomes HoSoId on every list row. An
        /// existing receipt is updated and its sign and send flags are reset. A new one is
        /// inserted, and its ID is kept so a repeat save updates instead of inserting again.
        /// </summary>
        private void Ghi_danhsachhoso(int idref)
        {
            try
            {
                var ds = new danhsachhoso();
                var phieu = new hs_phieugiaonhan
                {
                    IdRef = idref,
                    Thang = int.Parse(Thang),
                    Nam = int.Parse(Nam),
                    Loai = int.Parse(MainResource.txt500),
                    CT4 = TheNow.Now,
                    CT7 = Frm.DangNhap.TaiKhoanId.ToString(),
                    CT8 = MainResource.txtNguoiTao,
                    CT9 = MainResource.txtdathem,
                    CT2 = MainResource.txtTrue
                };
                if (!string.IsNullOrEmpty(_idPhieuGiaoNhan))
                {
                    phieu.ID = int.Parse(_idPhieuGiaoNhan);
                    ds.HoSoId = phieu.ID;
                    _hsPhieugiaonhanSrv.Update_Phieugiaonhan(phieu);
                    _hsPhieugiaonhanSrv.Update_Sign(phieu.ID, "", false, "");
                    _hsPhieugiaonhanSrv.Update_Send(phieu.ID, false);
                }
                else
                {
                    ds.HoSoId = _hsPhieugiaonhanSrv.Add_Phieugiaonhan(phieu);
                    _idPhieuGiaoNhan = ds.HoSoId.ToString();
                }

                // UpdateData commits pending cell edits to the data source, so the loop below
                // reads the values the user just typed.
                uG_DanhMucHS.UpdateData();
                foreach (UltraGridRow uGridRow in uG_DanhMucHS.Rows)
                {
                  
                    // A null ID cell prints as an empty string, which marks a row not yet stored.
                    var i = uGridRow.Cells[0].Value.ToString();
                    ds.IdRef = idref;
                    ds.STT = uGridRow.Cells[1].Value.ToString();
                    ds.Ten = uGridRow.Cells[2].Value.ToString();
                    ds.TrangThaiChon = bool.Parse(uGridRow.Cells[3].Value.ToString());
                    // An empty count cell is saved as 0.
                    ds.SoLuong = !string.IsNullOrEmpty(uGridRow.Cells[4].Value.ToString())
                        ? int.Parse(uGridRow.Cells[4].Value.ToString())
                        : 0;
                    ds.BangDuLieu = uGridRow.Cells[5].Value.ToString();
                    ds.LoaiVanBan = MainResource.txt103;
                    ds.LoaiHienThi = int.Parse(uGridRow.Cells[6].Value.ToString());
                    ds.Ten2 = uGridRow.Cells["Ten2"].Value.ToString();
                    ds.BoSung1 = uGridRow.Cells["BoSung1"].Value.ToString();

                    if ((i != ""))
                    {

                        ds.ID = int.Parse(i);
                        _danhsachhosoSrv.Update_danhsachhoso(ds);
                        _danhsachhosoSrv.Update_Sign(ds.ID, "", false, "");
                        _danhsachhosoSrv.Update_Send(ds.ID, false);
                    }

                    else
                    {
                        // The new ID is written back into the grid, so saving again updates this
                        // row instead of inserting a duplicate.
                        uGridRow.Cells["ID"].Value = _danhsachhosoSrv.Add_danhsachhoso(ds);
                    }
                }
            }
            catch (Exception)
            {
                // The exception is rethrown so Ghi_DanhSachHoSo can show it and return false.
                throw;
            }
        }

        /// <summary>
        /// Deletes the list rows, then the receipt, for IdRef, and reloads on the UI thread. With
        /// nothing saved left, the reload falls back to templates and resets _idPhieuGiaoNhan to
        /// empty.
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
                FormatProcess.ShowException(ex);
            }
        }

        private void uG_DanhSachHS_103_CellChange(object sender, CellEventArgs e)
        {
            // Only the tick column (index 3) is handled. StringComparer.Equals on two boxed ints
            // falls back to value equality.
            if (StringComparer.OrdinalIgnoreCase.Equals(e.Cell.Column.Index, 3))
            {
                // During CellChange, the cell's Text already holds the new state, "True" or
                // "False".
                var i = bool.Parse(e.Cell.Text);
                if (StringComparer.OrdinalIgnoreCase.Equals(e.Cell.Row.Index, 4))
                {
                    // Row 4 keeps its count cell when ticked and clears it to "" when not.
                    e.Cell.Row.Cells[4].Value = bool.Parse(e.Cell.Text) ? e.Cell.Row.Cells[4].Value : "";
                }
                // Only rows whose BangDuLieu is non-empty and does not start with the attachment
                // marker raise CheckHoSo, and the name is passed lowercased.
                if (ConvertProcess.StrNotNullOrEmpty(e.Cell.Row.Cells["BangDuLieu"].Value.ToString().ToLower())&&
                    !e.Cell.Row.Cells["BangDuLieu"].Value.ToString().ToLower().StartsWith(MainResource.txths_attachfile))
                {
                    CheckHoSo.Invoke(sender, i,
                      e.Cell.Row.Cells["BangDuLieu"].Value.ToString().ToLower());
               }
               
                // Shows the count cell of the active row only while it is ticked.
                uG_DanhMucHS.Rows[uG_DanhMucHS.ActiveRow.Index].Cells[4].Hidden = !i;
                    

            }
        }

        /// <summary>
        /// Runs when the grid is bound. It styles the columns, then goes through the rows to set
        /// their visibility and fill LstDanhMucHs.
        /// </summary>
        private void uG_DanhSachHS_103_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                if (((UltraGrid) sender).DisplayLayout.Bands[0].Columns.Exists("SoLuong"))
                  ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["SoLuong"].Hidden = false;

                if (((UltraGrid)sender).DisplayLayout.Bands[0].Columns.Exists("TrangThaiChon"))
                {
                    ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["TrangThaiChon"].MinWidth = 100;
                    ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["TrangThaiChon"].Width = 100;
                    ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["TrangThaiChon"].MaxWidth = 100;
                }
                e.Layout.Bands[0].Columns["BoSung1"].Hidden = true;
                e.Layout.Bands[0].Columns["Ten2"].Hidden = true;
                var band = e.Layout.Bands[0];
                band.Columns[1].CellAppearance.BackColor = Color.LightCyan;
                band.Columns[1].CellAppearance.TextHAlign = HAlign.Center;
               
                band.Columns[4].CellAppearance.TextHAlign = HAlign.Right;
                // Nine characters, together with the digit-only filter in KeyPress, cap the count
                // at 999,999,999, which fits the int.Parse used when saving.
                band.Columns[4].MaxLength = 9;
                band.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
                band.Columns[2].CellActivation = Activation.Disabled;
                band.Columns[1].CellActivation = Activation.Disabled;
                UltraGridLayout layout = e.Layout;
                UltraGridOverride ov = layout.Override;
                ov.RowSizing = RowSizing.AutoFree;
                ov.CellMultiLine = DefaultableBoolean.True;
                BaseClass.FixGrid((UltraGrid) sender);

                uG_DanhMucHS.DisplayLayout.Override.ActiveCellAppearance.Reset();
                uG_DanhMucHS.DisplayLayout.Override.ActiveRowAppearance.Reset();
                uG_DanhMucHS.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[1].Width = 20;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[2].Width = 200;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[3].Width = 50;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[4].Width = 50;
                // Only the first row's Ten cell is disabled here.
                if (uG_DanhMucHS.Rows.Count > 0)
                    uG_DanhMucHS.Rows[0].Cells[2].Activation = Activation.Disabled;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["ID"].Hidden = true;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["BangDuLieu"].Hidden = true;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["LoaiHienThi"].Hidden = true;
               
                
                for (var i = 0; i < uG_DanhMucHS.Rows.Count; i++)
                {
                    // A row's count cell is visible only when its tick column is true.
                    uG_DanhMucHS.Rows[i].Cells[4].Hidden = !bool.Parse(uG_DanhMucHS.Rows[i].Cells[3].Value.ToString());
                    if (!string.IsNullOrEmpty(uG_DanhMucHS.Rows[i].Cells[5].Value.ToString()))
                    {
                        LstDanhMucHs.Add(new sdenum.TrangThaiHoSo
                        {
                          TenHoSo =  uG_DanhMucHS.Rows[i].Cells[5].Value.ToString(),
                          TrangThai =  bool.Parse(uG_DanhMucHS.Rows[i].Cells[3].Value.ToString())
                        });
                    }    
                      
                    // A row with no LoaiHienThi is drawn as a heading: it is disabled, bold and
                    // cyan, with every cell from the tick column onward hidden.
                    if (uG_DanhMucHS.Rows[i].Cells["LoaiHienThi"].Text == "")
                    {
                        uG_DanhMucHS.Rows[i].Activation = Activation.Disabled;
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
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// In the count column (index 4), only digits and control keys such as Backspace get
        /// through; any other key is marked handled and dropped.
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
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Disposes the designer container before the base control.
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
        /// Builds the header panel and the grid, and wires the grid's InitializeLayout, CellChange
        /// and KeyPress handlers.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.label4 = new UltraLabel();
            this.label3 = new UltraLabel();
            this.panel1 = new Panel();
            this.label2 = new UltraLabel();
            this.panel3 = new Panel();
            this.uG_DanhMucHS = new UltraGrid();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((ISupportInitialize)(this.uG_DanhMucHS)).BeginInit();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.Anchor = AnchorStyles.None;
            this.label4.AutoSize = true;
            this.label4.Font = new Font(FontFamily.GenericSansSerif, 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new Point(420, 50);
            this.label4.Name = "label4";
            this.label4.Size = new Size(174, 22);
            this.label4.TabIndex = 38;
            // 
            // label3
            // 
            this.label3.Anchor = AnchorStyles.None;
            this.label3.Appearance = appearance1;
            this.label3.AutoSize = true;
            this.label3.Font = new Font(FontFamily.GenericSansSerif, 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new Point(326, 4);
            this.label3.Name = "label3";
            this.label3.Size = new Size(356, 40);
            this.label3.TabIndex = 36;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.AutoScrollMinSize = new Size(700, 129);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(974, 130);
            this.panel1.TabIndex = 52;
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.None;
            this.label2.Appearance = appearance2;
            this.label2.AutoSize = true;
            this.label2.BackColorInternal = Color.Transparent;
            this.label2.Font = new Font(FontFamily.GenericSansSerif, 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(339, 88);
            this.label2.Name = "label2";
            this.label2.Size = new Size(324, 22);
            this.label2.TabIndex = 41;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.uG_DanhMucHS);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Location = new Point(0, 130);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(974, 411);
            this.panel3.TabIndex = 54;
            // 
            // uG_DanhMucHS
            // 
            this.uG_DanhMucHS.AllowDrop = true;
            appearance3.BackColor = SystemColors.Control;
            appearance3.BorderColor = SystemColors.ActiveCaption;
            this.uG_DanhMucHS.DisplayLayout.Appearance = appearance3;
            this.uG_DanhMucHS.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            this.uG_DanhMucHS.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.uG_DanhMucHS.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.uG_DanhMucHS.Dock = DockStyle.Fill;
            this.uG_DanhMucHS.Location = new Point(0, 0);
            this.uG_DanhMucHS.Name = "uG_DanhMucHS";
            this.uG_DanhMucHS.Size = new Size(974, 411);
            this.uG_DanhMucHS.TabIndex = 48;
            this.uG_DanhMucHS.InitializeLayout += new InitializeLayoutEventHandler(this.uG_DanhSachHS_103_InitializeLayout);
            this.uG_DanhMucHS.CellChange += new CellEventHandler(this.uG_DanhSachHS_103_CellChange);
            this.uG_DanhMucHS.KeyPress += new KeyPressEventHandler(this.uG_DanhMucHS_KeyPress);
            // 
            // _959_CheDoHuuTri_DanhSachHoSo
            // 
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Font = new Font(FontFamily.GenericSansSerif, 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "_959_CheDoHuuTri_DanhSachHoSo";
            this.Size = new Size(974, 541);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            ((ISupportInitialize)(this.uG_DanhMucHS)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
