/*
 * Shows, edits and saves the checklist of documents for one declaration period, keyed by IdRef.
 * Load_FormDanhSach passes IdRef to LoadDataGridview on the grid's UI thread. LoadDataGridview
 * sets the procedure subtitle and binds the DataTable built by GetAll_DanhSachThu; binding runs
 * the grid's InitializeLayout handler, which styles the rows and rebuilds LstDanhMucHs. That table
 * comes from saved danhsachhoso rows when any exist, otherwise from template hoso rows for the
 * period's Loai, which have no IDs. Ticking a row raises CheckHoSo for the host, and
 * Ghi_DanhSachHoSo writes every grid row back, updating rows that have an ID and adding the rest.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using sdenum;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    /// <summary>
    /// The host sets IdRef before Load_FormDanhSach, and Thang and Nam before Ghi_DanhSachHoSo.
    /// Each is parsed with int.Parse, so a non-numeric value makes that call fail with an
    /// exception.
    /// </summary>
    public class _HSG_DanhSachHoSo : UserControl
    {
        /// <summary>
        /// Signature of CheckHoSo. checkState is the new tick value and i is the row's BangDuLieu
        /// in lower case. filename and idLienKet are filled only for attach-file rows, from Ten2
        /// and BoSung1.
        /// </summary>
        public delegate void CustomHandler(object sender, bool checkState, string i, string filename = "", string idLienKet = "");

        /// <summary>
        /// These services are resolved from the IoC container as each instance is constructed, so
        /// the container must be configured before the control is created.
        /// </summary>
        private readonly IhosoService _hosoSrv = IoC.Resolve<IhosoService>();
        private readonly IdanhsachhosoService _danhsachhosoSrv = IoC.Resolve<IdanhsachhosoService>();
        private readonly Ihs_phieugiaonhanService _hsPhieugiaonhanSrv = IoC.Resolve<Ihs_phieugiaonhanService>();
        private readonly IkykekhaiService _IkykekhaiService = IoC.Resolve<IkykekhaiService>();

        /// <summary>
        /// Raised from CellChange and ChangCheckHoSo with no null check, so the host subscribes
        /// before any row can be ticked.
        /// </summary>
        public event CustomHandler CheckHoSo;

        /// <summary>
        /// Holds name and tick pairs for rows that have a BangDuLieu value. LoadDataGridview clears
        /// it and the InitializeLayout handler refills it, so it reflects the state at bind time;
        /// later ticks do not update it.
        /// </summary>
        public List<TrangThaiHoSo> LstDanhMucHs = new List<TrangThaiHoSo>();

        /// <summary>
        /// Period key held as a numeric string. A value equal to MainResource.txt_0 means there is
        /// nothing to load.
        /// </summary>
        public string IdRef { get; set; }
        public string Dot { get; set; }
        public string Thang { get; set; }
        public string Nam { get; set; }

        public bool ValidData { get; private set; }

        private string _idPhieuGiaoNhan = "";
        private readonly ValidateHighlight _validateHighlight;

        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraLabel label3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private Infragistics.Win.UltraWinGrid.UltraGrid uG_DanhMucHS;
        private Infragistics.Win.Misc.UltraLabel label2;

        public _HSG_DanhSachHoSo()
        {
            InitializeComponent();
            _validateHighlight = new ValidateHighlight();
        }

        /// <summary>
        /// Sets Enabled on the whole user control, labels included, not just the grid.
        /// </summary>
        public void Enable_Gridview(bool b)
        {
            Enabled = b;
        }

        public void Load_FormDanhSach()
        {
            if (_validateHighlight != null) _validateHighlight.ClearHighlightLstControl();
            // Returns without touching the grid when IdRef equals MainResource.txt_0. Otherwise
            // the load goes through Invoke so it runs on the grid's thread even when this is
            // called from a worker.
            if (IdRef.Equals(MainResource.txt_0)) return;
            uG_DanhMucHS.Invoke(new MethodInvoker(() => LoadDataGridview(int.Parse(IdRef))));
        }

        public void LoadDataGridview(int idref)
        {
            try
            {
                // Cleared before the grid is rebound so that the InitializeLayout handler rebuilds
                // it from scratch rather than appending duplicates.
                LstDanhMucHs.Clear();
                var obj = _IkykekhaiService.ThongTinKykekhai(idref);
                // Sets the procedure subtitle from the period's Loai. Case int959622, and any Loai
                // not listed, leave label2 unchanged.
                switch (obj.Loai)
                {
                    case MainResource.int959207:
                    case MainResource.int959625:
                    case MainResource.int959627:
                        label2.Text = @"Thủ tục: Truy thu giãn nợ";
                        break;
                    case MainResource.int959621:
                        label2.Text = @"Thủ tục: Giảm mức đóng";
                        break;
                    case MainResource.int959623:
                        label2.Text = @"Thủ tục: Giảm lao động trường hợp 1";
                        break;
                    case MainResource.int959624:
                        label2.Text = @"Thủ tục: Giảm lao động trường hợp 2";
                        break;
                    case MainResource.int959626:
                        label2.Text = @"Thủ tục: Giảm lao động trường hợp 3";
                        break;
                    case MainResource.int959622:
                        break;
                }
                // If an exception is thrown earlier, this line is skipped, the error is shown and
                // the previous DataSource stays bound.
                uG_DanhMucHS.DataSource = GetAll_DanhSachThu(idref);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Builds the grid's table. Column order matters: Ghi_danhsachhoso, CellChange and
        /// InitializeLayout address cells 0 to 6 by position (ID, STT, Ten, TrangThaiChon, SoLuong,
        /// BangDuLieu, LoaiHienThi). On an exception the error is shown and the rows added so far
        /// are returned.
        /// </summary>
        public DataTable GetAll_DanhSachThu(int idref)
        {
            var dt = new DataTable();
            try
            {
                dt.Columns.Add(@"ID", typeof(int));
                dt.Columns.Add(@"STT", typeof(string));
                dt.Columns.Add(@"Ten", typeof(string));
                dt.Columns.Add(@"TrangThaiChon", typeof(bool));
                dt.Columns.Add(@"SoLuong", typeof(string));
                dt.Columns.Add(@"BangDuLieu", typeof(string));
                dt.Columns.Add(@"LoaiHienThi", typeof(string));
                dt.Columns.Add(@"Ten2", typeof(string));
                dt.Columns.Add(@"BoSung1", typeof(string));

                // Get Data from Tbl danhsachhoso
                var lstDanhsachhoso = _danhsachhosoSrv.GetAll_HoSo_ByIDRef(idref);
                // Saved rows keep their database ID, so a later save updates them in place instead
                // of inserting.
                if (lstDanhsachhoso.Count > 0)
                {
                    foreach (danhsachhoso lstitem in lstDanhsachhoso)
                    {
                        // The row whose STT equals MainResource.hsg_1 supplies the large title.
                        // "Hồ sơ " is removed and the first letter is upper-cased, so a Ten of "Hồ
                        // sơ truy thu" gives "Truy thu".
                        if (lstitem.STT == MainResource.hsg_1)
                        {
                            var strHeaderWsc = lstitem.Ten.Replace("Hồ sơ ", "");
                            char a = strHeaderWsc.FirstOrDefault();
                            strHeaderWsc = char.ToUpper(a) + strHeaderWsc.Substring(1);
                            label3.Text = strHeaderWsc;
                        }
                        // A SoLuong of 0 is shown as an empty cell, and the save turns an empty
                        // cell back into 0.
                        dt.Rows.Add(
                            lstitem.ID,
                            lstitem.STT,
                            lstitem.Ten,
                            lstitem.TrangThaiChon,
                            lstitem.SoLuong == 0 ? @"" : lstitem.SoLuong.ToString(),
                            lstitem.BangDuLieu,
                            lstitem.LoaiHienThi,
                            lstitem.Ten2,
                            lstitem.BoSung1);
                    }
                }
                else
                {
                    // With no saved rows, template rows come from the hoso catalogue for this
                    // period's Loai. The Loai is looked up through the IdRef property.
                    var intLoai = CaseClass.IkykekhaiService.Getbykey(ConvertProcess.ConvertToInt(IdRef)).Loai;
                    var lstHoso = _hosoSrv.GetAll_TheoLoai(intLoai.ToString());
                    // Seeds the attach-file link codes from the current time, month down to
                    // ten-thousandths of a second: 14 digits parsed to long, so a leading zero in
                    // the month drops out. Each attach row takes the current value and then
                    // increments it, so the rows of one load get N, N+1, N+2.
                    long attachIdRef = Convert.ToInt64(DateTime.Now.ToString("MMddHHmmssffff"));
                    foreach (var lstitem in lstHoso)
                    {
                        if (lstitem.STT == MainResource.hsg_1)
                        {
                            var strHeaderWsc = lstitem.Ten.Replace("Hồ sơ ", "");
                            char a = strHeaderWsc.FirstOrDefault();
                            strHeaderWsc = char.ToUpper(a) + strHeaderWsc.Substring(1);
                            label3.Text = strHeaderWsc;
                        }

                        if (lstitem.BangDuLieu == MainResource.txths_attachfile)
                        {
                            // New rows carry a null ID, which marks them for insertion on save.
                            // Only attach-file rows keep Ten2 and get a BoSung1 code; other
                            // template rows leave both null.
                            dt.Rows.Add(
                            null,
                             lstitem.STT,
                             lstitem.Ten,
                             lstitem.TrangThaiChon,
                             lstitem.SoLuong,
                             lstitem.BangDuLieu,
                             lstitem.LoaiHienThi,
                             lstitem.Ten2,
                             attachIdRef++ // Mã của phần attach file
                           );
                        }
                        else dt.Rows.Add(
                           null,
                            lstitem.STT,
                            lstitem.Ten,
                            lstitem.TrangThaiChon,
                            lstitem.SoLuong,
                            lstitem.BangDuLieu,
                            lstitem.LoaiHienThi,
                            null,
                            null);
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
        /// Runs validation on the UI thread through Invoke. If validation fails, the user can
        /// cancel by answering No. Otherwise every grid row is saved. Returns false when cancelled,
        /// or when the save throws, after showing the error.
        /// </summary>
        public bool Ghi_DanhSachHoSo()
        {
            try
            {
                // Input Data Validate
                bool check = true;
                Invoke(new Action(() => check = ValidateData()));
                if (check == false)
                {
                    if (DialogResult.No == MessageBox.Show(MainResource.txtghidulieuloi, MainResource.textCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Stop)) return false;
                }

                // Ghi dữ liệu vào với hủy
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
        /// Lets the host tick or untick rows by table name. Every row whose BangDuLieu matches
        /// hoso, ignoring case, is updated, and CheckHoSo is raised once per match with a new
        /// object as sender and no file arguments. Unlike a user edit, this does not change the
        /// visibility of the SoLuong cell.
        /// </summary>
        public void ChangCheckHoSo(bool check, string hoso)
        {
            foreach (UltraGridRow lstItem in uG_DanhMucHS.Rows)
            {
                if (lstItem.Cells["BangDuLieu"].Value.ToString().Equals(hoso, StringComparison.OrdinalIgnoreCase))
                {
                    lstItem.Cells["TrangThaiChon"].Value = check;
                    CheckHoSo(new object(), check, hoso);
                }
            }
        }

        /// <summary>
        /// Writes the grid back row by row through one reused danhsachhoso instance. Every field
        /// except ID is reassigned on each row, and ID is assigned only for rows that already have
        /// one. Exceptions are rethrown to Ghi_DanhSachHoSo, which shows them.
        /// </summary>
        private void Ghi_danhsachhoso(int idref)
        {
            try
            {
                var objHoso = new danhsachhoso();
                // Thang and Nam are parsed here, so a non-numeric period makes the whole save
                // throw before any row is written.
                var objPhieugiaoNhan = new hs_phieugiaonhan
                    {
                        IdRef = idref,
                        Thang = int.Parse(Thang),
                        Nam = int.Parse(Nam),
                        Loai = int.Parse(MainResource.txt500),
                        CT4 = MainResource.currentDate,
                        CT7 = DangNhap.TaiKhoanId.ToString(),
                        CT8 = MainResource.txt_0,
                        CT9 = MainResource.txt_0
                    };

                objPhieugiaoNhan.CT2 = "0";

                foreach (UltraGridRow lstHosoItem in uG_DanhMucHS.Rows)
                {
                    // A null ID in the DataTable reads back as DBNull, whose ToString is empty, so
                    // rowID is "" for rows never saved.
                    string rowID = lstHosoItem.Cells[0].Value.ToString();

                    objHoso.IdRef = idref;
                    objHoso.STT = lstHosoItem.Cells[1].Value.ToString();
                    objHoso.Ten = lstHosoItem.Cells[2].Value.ToString();
                    // Cells are read by position, so these indexes must follow the column order
                    // built in GetAll_DanhSachThu.
                    objHoso.TrangThaiChon = bool.Parse(lstHosoItem.Cells[3].Value.ToString());
                    // An empty quantity becomes 0, mirroring the load side. The KeyPress filter
                    // and MaxLength of 9 keep typed values within int range.
                    objHoso.SoLuong = !string.IsNullOrEmpty(lstHosoItem.Cells[4].Value.ToString()) ? int.Parse(lstHosoItem.Cells[4].Value.ToString()) : 0;
                    objHoso.BangDuLieu = lstHosoItem.Cells[5].Value.ToString();
                    objHoso.LoaiVanBan = MainResource.txt103;
                    objHoso.LoaiHienThi = !string.IsNullOrEmpty(lstHosoItem.Cells[6].Value.ToString()) ? int.Parse(lstHosoItem.Cells[6].Value.ToString()) : 0;
                    objHoso.Ten2 = lstHosoItem.Cells["Ten2"].Value.ToString();
                    objHoso.BoSung1 = lstHosoItem.Cells["BoSung1"].Value.ToString();

                    // For an existing row, the row is updated, then Update_Sign and Update_Send
                    // are called for its ID with empty and false arguments.
                    if (rowID != "")
                    {
                        objHoso.ID = int.Parse(rowID);
                        _danhsachhosoSrv.Update_danhsachhoso(objHoso);
                        _danhsachhosoSrv.Update_Sign(objHoso.ID, "", false, "");
                        _danhsachhosoSrv.Update_Send(objHoso.ID, false);
                    }
                    else
                    {
                        // For a new row, the value returned by Add_danhsachhoso is written into
                        // the ID cell. A second save of the same grid then updates the row instead
                        // of inserting it again.
                        lstHosoItem.Cells[0].Value = _danhsachhosoSrv.Add_danhsachhoso(objHoso);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Does nothing when IdRef is null or empty. Otherwise it deletes the list rows and
        /// receipts for IdRef, then reloads on the UI thread. With no saved rows left,
        /// GetAll_DanhSachThu falls back to the template, so the grid shows fresh unsaved rows.
        /// </summary>
        public void Xoa_danhsachhoso()
        {
            try
            {
                if (!string.IsNullOrEmpty(IdRef))
                {
                    _danhsachhosoSrv.Delete_danhsachhoso(IdRef);
                    _hsPhieugiaonhanSrv.Delete_Phieugiaonhan(IdRef);
                    Invoke(new Action(Load_FormDanhSach));
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        #region "Event"

        #region Event của UltraGrid

        private void uG_DanhSachHS_600_CellChange(object sender, CellEventArgs e)
        {
            // Reacts only to edits in column 3, TrangThaiChon. The OrdinalIgnoreCase comparer
            // receives two boxed ints here, so it acts as a plain equality test.
            if (StringComparer.OrdinalIgnoreCase.Equals(e.Cell.Column.Index, 3))
            {
                var b = bool.Parse(e.Cell.Text);
                // The quantity cell is shown only while the row is ticked.
                e.Cell.Row.Cells[4].Hidden = !b;
                // The row at index 4 gets a quantity of "3" when ticked and an empty quantity when
                // unticked.
                if (StringComparer.OrdinalIgnoreCase.Equals(e.Cell.Row.Index, 4))
                {
                    e.Cell.Row.Cells[4].Value = bool.Parse(e.Cell.Text) ? "3" : "";
                }
                // Rows whose table name is not the attach-file marker report only the lower-cased
                // name. Attach-file rows also pass Ten2 as the file name and BoSung1 as the link
                // code. Rows with an empty BangDuLieu raise nothing.
                if ((e.Cell.Row.Cells["BangDuLieu"].Value.ToString().ToLower()).StrNotNullOrEmpty()
                    && !e.Cell.Row.Cells["BangDuLieu"].Value.ToString().ToLower().Equals(MainResource.txths_attachfile))
                {
                    CheckHoSo(sender, b, e.Cell.Row.Cells["BangDuLieu"].Value.ToString().ToLower());
                }

                if ((e.Cell.Row.Cells["BangDuLieu"].Value.ToString().ToLower()).Equals(MainResource.txths_attachfile))
                {
                    CheckHoSo(sender, b, MainResource.txths_attachfile, e.Cell.Row.Cells["Ten2"].Value.ToString(), e.Cell.Row.Cells["BoSung1"].Value.ToString());
                }
            }
        }

        /// <summary>
        /// Runs when the grid is bound. It styles the columns, hides the helper columns, then walks
        /// each row to set quantity visibility, rebuild LstDanhMucHs, turn rows without LoaiHienThi
        /// into section headers and hide the MainResource.hsg_pgn row. If it throws, the error is
        /// shown and the rest of the layout is skipped.
        /// </summary>
        private void uG_DanhSachHS_103_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                if (((UltraGrid)sender).DisplayLayout.Bands[0].Columns.Exists("SoLuong")) ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["SoLuong"].Hidden = false;

                if (((UltraGrid)sender).DisplayLayout.Bands[0].Columns.Exists("TrangThaiChon"))
                {
                    ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["TrangThaiChon"].MinWidth = 100;
                    ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["TrangThaiChon"].Width = 100;
                    ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["TrangThaiChon"].MaxWidth = 100;
                }
                e.Layout.Bands[0].Columns["BoSung1"].Hidden = true;
                e.Layout.Bands[0].Columns["Ten2"].Hidden = true;
                UltraGridBand band = e.Layout.Bands[0];
                band.Columns[1].CellAppearance.BackColor = Color.LightCyan;
                band.Columns[1].CellAppearance.TextHAlign = HAlign.Center;
                band.Columns[4].CellAppearance.TextHAlign = HAlign.Right;
                // At most nine digits keeps a typed quantity below int.MaxValue (999,999,999 <
                // 2,147,483,647), so int.Parse in the save does not overflow on typed input.
                band.Columns[4].MaxLength = 9;
                band.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
                band.Columns[2].CellActivation = Activation.NoEdit;
                band.Columns[1].CellActivation = Activation.NoEdit;
                Infragistics.Win.UltraWinGrid.UltraGridLayout layout2 = e.Layout;
                Infragistics.Win.UltraWinGrid.UltraGridOverride override2 = layout2.Override;
                override2.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFree;
                override2.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;

                BaseClass.FixGrid(((UltraGrid)sender), false, false);
                uG_DanhMucHS.DisplayLayout.Override.ActiveCellAppearance.Reset();
                uG_DanhMucHS.DisplayLayout.Override.ActiveRowAppearance.Reset();
                uG_DanhMucHS.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[1].Width = 20;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[2].Width = 200;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[3].Width = 50;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[4].Width = 50;
                // Rows[0] is accessed only when the table has rows.
                if (uG_DanhMucHS.Rows.Count > 0)
                    uG_DanhMucHS.Rows[0].Cells[2].Activation = Activation.NoEdit;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["ID"].Hidden = true;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["BangDuLieu"].Hidden = true;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["LoaiHienThi"].Hidden = true;
                for (int i = 0; i < uG_DanhMucHS.Rows.Count; i++)
                {
                    // Same rule as CellChange: the quantity is hidden for unticked rows.
                    uG_DanhMucHS.Rows[i].Cells[4].Hidden = !bool.Parse(uG_DanhMucHS.Rows[i].Cells[3].Value.ToString());
                    if (!string.IsNullOrEmpty(uG_DanhMucHS.Rows[i].Cells["BangDuLieu"].Value.ToString()))
                    {
                        LstDanhMucHs.Add(new TrangThaiHoSo
                            {
                                TenHoSo = uG_DanhMucHS.Rows[i].Cells["BangDuLieu"].Value.ToString(),
                                TrangThai = bool.Parse(uG_DanhMucHS.Rows[i].Cells[3].Value.ToString())
                            });
                    }

                    // An empty LoaiHienThi marks a section header. The row becomes read-only, bold
                    // and cyan, and every cell from column 3 onward, tick and quantity included,
                    // is hidden.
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

                    // This row stays in the table and is saved with the others, but the user does
                    // not see it.
                    if (uG_DanhMucHS.Rows[i].Cells["BangDuLieu"].Text.Equals(MainResource.hsg_pgn))
                    {
                        uG_DanhMucHS.Rows[i].Hidden = true;
                    }
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        #endregion Event của UltraGrid
        /// <summary>
        /// In the quantity column, only digits and control keys such as Backspace get through. Any
        /// other character is swallowed by setting Handled.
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
        #endregion "Event"

        /// <summary>
        /// Releases the designer components, then lets the base control release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// panel1 docks at the top and holds the large title label3 with the italic procedure
        /// label2 below it. panel3 fills the rest with the grid, whose InitializeLayout, CellChange
        /// and KeyPress events are wired to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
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
            // label3
            // 
            appearance1.ForeColor = System.Drawing.Color.Black;
            appearance1.TextHAlignAsString = "Center";
            appearance1.TextVAlignAsString = "Middle";
            this.label3.Appearance = appearance1;
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Top;
            this.label3.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.MinimumSize = new System.Drawing.Size(974, 70);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(974, 70);
            this.label3.TabIndex = 36;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.AutoScrollMinSize = new System.Drawing.Size(700, 129);
            this.panel1.AutoSize = true;
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.ForeColor = System.Drawing.Color.DarkGray;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.MinimumSize = new System.Drawing.Size(974, 130);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(974, 130);
            this.panel1.TabIndex = 52;
            // 
            // label2
            // 
            appearance2.TextHAlignAsString = "Center";
            appearance2.TextVAlignAsString = "Middle";
            this.label2.Appearance = appearance2;
            this.label2.AutoSize = true;
            this.label2.BackColorInternal = System.Drawing.Color.Transparent;
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(0, 70);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(974, 0);
            this.label2.TabIndex = 41;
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
            this.uG_DanhMucHS.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.uG_DanhMucHS.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.uG_DanhMucHS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uG_DanhMucHS.Location = new System.Drawing.Point(0, 0);
            this.uG_DanhMucHS.Name = "uG_DanhMucHS";
            this.uG_DanhMucHS.Size = new System.Drawing.Size(974, 411);
            this.uG_DanhMucHS.TabIndex = 48;
            this.uG_DanhMucHS.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.uG_DanhSachHS_103_InitializeLayout);
            this.uG_DanhMucHS.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.uG_DanhSachHS_600_CellChange);
            this.uG_DanhMucHS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.uG_DanhMucHS_KeyPress);
            // 
            // _HSG_DanhSachHoSo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Coral;
            this.Name = "_HSG_DanhSachHoSo";
            this.Size = new System.Drawing.Size(974, 541);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uG_DanhMucHS)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
