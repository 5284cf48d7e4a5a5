/*
 * Shows a document checklist grid for the record identified by IdRef and saves it together with
 * one hs_phieugiaonhan receipt row. Load_FormDanhSach runs LoadDataGridview on the grid's UI
 * thread, and LoadDataGridview binds the DataTable built by GetAll_DanhSachThu. That table comes
 * from saved danhsachhoso rows when any exist, otherwise from templates. Binding fires
 * InitializeLayout, which styles the grid, marks header rows and refills LstDanhMucHs, while
 * checkbox edits raise CheckHoSo. Ghi_DanhSachHoSo writes the receipt first and then every grid
 * row. It relies on _idPhieuGiaoNhan from the last load to choose update or insert, so a load
 * should come before a save.
 */
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using log4net;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using sdenum;
using SD.Ivan.Signning;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.Utils;
namespace vBHXH.FrmUserControl
{
    public partial class _959_ThaiSanOmDau_DanhSachHoSo : UserControl
    {
        #region Khởi tạo
        /// <summary>
        /// The three services are resolved once in the constructor: one supplies template rows, one
        /// reads and writes the saved checklist rows, and one handles the receipt record.
        /// </summary>
        private readonly IhosoService _hosoSrv;
        private readonly IdanhsachhosoService _danhsachhosoSrv;
        private readonly Ihs_phieugiaonhanService _hsPhieugiaonhanSrv;
        /// <summary>
        /// checkState is the checkbox's new value; i is the row's lowercased BangDuLieu, or the
        /// attach-file marker for attachment rows, which alone also pass Ten2 and BoSung1 as
        /// filename and idLienKet.
        /// </summary>
        public delegate void CustomHandler(object sender, bool checkState, string i, string filename = "", string idLienKet = "");
        public event CustomHandler CheckHoSo;
        /// <summary>
        /// Refilled by InitializeLayout with one entry per row whose BangDuLieu is non-empty,
        /// holding that row's check state at bind time; CellChange does not update it.
        /// </summary>
        public List<TrangThaiHoSo> LstDanhMucHs;
        /// <summary>
        /// Must hold a numeric string before Load_FormDanhSach or Ghi_DanhSachHoSo, which both pass
        /// it to int.Parse; Thang and Nam are parsed the same way when saving.
        /// </summary>
        public string IdRef { get; set; }
        public string Dot { get; set; }
        public string Thang { get; set; }
        public string Nam { get; set; }

        /// <summary>
        /// ID of the receipt for the current IdRef, as text; an empty string makes the next save
        /// insert a new receipt instead of updating.
        /// </summary>
        private string _idPhieuGiaoNhan = "";
        public bool ValidData { get; private set; }
        private readonly ValidateHighlight _validateHighlight;
        private ErrorProvider _errorProviderDate;
        public _959_ThaiSanOmDau_DanhSachHoSo()
        {
            LstDanhMucHs = new List<TrangThaiHoSo>();
            _errorProviderDate = null;
            InitializeComponent();
            _hosoSrv = nhibernateHlp.IoC.Resolve<IhosoService>();
            _hsPhieugiaonhanSrv = nhibernateHlp.IoC.Resolve<Ihs_phieugiaonhanService>();
            _danhsachhosoSrv = nhibernateHlp.IoC.Resolve<IdanhsachhosoService>();
            _validateHighlight = new ValidateHighlight();

            Load += Thubhxh_DanhSach_Load;                        
        }        
        #endregion
        #region Method                

        /// <summary>
        /// Enables or disables the whole user control, so the labels are affected as well as the
        /// grid.
        /// </summary>
        public void Enable_Gridview(bool b)
        {
            Enabled = b;             
        }

        public void Load_FormDanhSach()
        {
            // Highlights are cleared even when IdRef is empty, in which case the grid keeps
            // whatever data it already shows.
            _validateHighlight?.ClearHighlightLstControl();
            if (IdRef.Equals(String.Empty))
            {
                return;
            }
            // Invoke marshals the load onto the grid's UI thread, so this method can be called
            // from a worker thread.
            uG_DanhMucHS.Invoke(new MethodInvoker(()=> LoadDataGridview(int.Parse(IdRef))));
        }
        public void LoadDataGridview(int idref)
        {
            try
            {
                // The list is emptied before rebinding because assigning DataSource fires
                // InitializeLayout, which appends every row again; without the clear, entries
                // would pile up across reloads.
                LstDanhMucHs.Clear();
                uG_DanhMucHS.DataSource = GetAll_DanhSachThu(idref);   
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// Columns are added in a fixed order, and other methods read cells by index (0 ID, 1 STT,
        /// 2 Ten, 3 TrangThaiChon, 4 SoLuong, 5 BangDuLieu, 6 LoaiHienThi), so that order must not
        /// change. On an exception the error is shown and the partly built table is returned.
        /// </summary>
        public DataTable GetAll_DanhSachThu(int idref)
        {
            var dt = new DataTable();
            try
            {
                var lstPhieuGiaoNhan = _hsPhieugiaonhanSrv.GetAll_phieugiaonhan_ByIDRef(idref);
                if (lstPhieuGiaoNhan.Count > 0)
                {
                    // If several receipts match, the loop leaves the ID of the last one.
                    foreach (var item in lstPhieuGiaoNhan)
                    {
                        _idPhieuGiaoNhan = item.ID.ToString();
                    }
                }
                else
                {
                    _idPhieuGiaoNhan = "";
                }

                #region them cot
                dt.Columns.Add("ID", typeof(int));
                dt.Columns.Add("STT", typeof(string));
                dt.Columns.Add("Ten", typeof(string));
                dt.Columns.Add("TrangThaiChon", typeof(bool));
                dt.Columns.Add("SoLuong", typeof(string));
                dt.Columns.Add("BangDuLieu", typeof(string));
                dt.Columns.Add("LoaiHienThi", typeof(string));
                dt.Columns.Add("Ten2", typeof(string));
                dt.Columns.Add("BoSung1", typeof(string));
                #endregion

                // Saved rows take priority, and templates are used only when nothing has been
                // saved for this idref.
                var lstdanhsachhoso = _danhsachhosoSrv.GetAll_HoSo_ByIDRef(idref);
                if (lstdanhsachhoso.Count > 0)
                {
                    foreach (var item in lstdanhsachhoso)
                    {
                      // A stored quantity of 0 is shown as an empty cell; saving turns an empty
                      // cell back into 0.
                      dt.Rows.Add(item.ID, item.STT, item.Ten, item.TrangThaiChon, item.SoLuong == 0 ? "" : item.SoLuong.ToString(), item.BangDuLieu, item.LoaiHienThi,
                           item.Ten2,item.BoSung1);
                    }
                }
                else
                {
                    // The template list joins the set for the type in MainResource.txt9591 with
                    // the set for the record's own Loai, then sorts both by ThuTu. Loai is read
                    // via the IdRef property, not the idref argument.
                    var list = _hosoSrv.layTatCaHoSo_TheoLoai(MainResource.txt9591).ToList();
                    int loai = CaseClass.IkykekhaiService.Getbykey(ConvertProcess.ConvertToInt(IdRef)).Loai;
                    var list_loai = _hosoSrv.layTatCaHoSo_TheoLoai(loai.ToString());
                    if (list_loai != null) list.AddRange(list_loai);
                    list = list.OrderBy(c => c.ThuTu).ToList();
                    // For this type the template with ID 1692 is dropped. The loop runs backwards
                    // so RemoveAt never shifts an entry still to be checked.
                    if(loai == 10310)
                    {
                        for(int i= list.Count - 1; i>= 0; i--)
                        {
                            if(list[i].ID == 1692)
                            {
                                list.RemoveAt(i);
                            }
                        }
                    }
                    // The current time as yyMMddhhmmss becomes a number, and each attachment row
                    // takes the next value from it. Two attachment rows in one load therefore get
                    // n and n+1, giving each a distinct BoSung1. hh is the 12-hour clock.
                    var ms = Convert.ToInt64(DateTime.Now.ToString("yyMMddhhmmss"));
                    foreach (var item in list)
                    {
                        if (item.BangDuLieu== MainResource.txths_attachfile)
                        {
                            // A null ID marks the row as not yet stored, so the save inserts it
                            // rather than updating.
                            dt.Rows.Add(null , item.STT, item.Ten, item.TrangThaiChon, item.SoLuong, item.BangDuLieu, item.LoaiHienThi,
                            item.Ten2, ms++);
                        }
                        else
                            dt.Rows.Add(null, item.STT, item.Ten, item.TrangThaiChon, item.SoLuong, item.BangDuLieu, item.LoaiHienThi,null,null);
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
        /// ValidateData runs through Invoke on the UI thread. Returns false when the user answers
        /// No to the error prompt or when an exception is shown, and true after every row has been
        /// written.
        /// </summary>
        public bool Ghi_DanhSachHoSo()
        {
            try
            {
                var check = true;
                Invoke(new Action(() =>
                {
                    check = ValidateData();
                }));
                if (!check)
                {
                    if (DialogResult.No == MessageBox.Show(MainResource.txtghidulieuloi, MainResource.textCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Error))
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
        /// The receipt is written before the rows because each row's HoSoId is the receipt's ID.
        /// Exceptions are rethrown to Ghi_DanhSachHoSo.
        /// </summary>
        private void Ghi_danhsachhoso(int idref)
        {
            try
            {
                var item = new danhsachhoso();
                var tiepnhan = new hs_phieugiaonhan
                {
                    IdRef = idref,
                    Thang = int.Parse(Thang),
                    Nam = int.Parse(Nam),
                    Loai = int.Parse(MainResource.txt500),
                    CT4 = GlobalStore.DonViId.ToString(),
                    CT7 = DangNhap.TaiKhoanId.ToString(),
                    CT8 = MainResource.intHSBanGiay.ToString(),
                    CT9 = DateTime.Now.ToString(MainResource.DateformatSQL12h)
                };
                tiepnhan.CT2 = MainResource.txtCT2;
                // An existing receipt is updated and its sign and send state cleared, using the
                // same Update_Sign and Update_Send calls that are applied to each existing row
                // below.
                if (!string.IsNullOrEmpty(_idPhieuGiaoNhan))
                {
                    tiepnhan.ID = int.Parse(_idPhieuGiaoNhan);
                    item.HoSoId = tiepnhan.ID;
                    _hsPhieugiaonhanSrv.Update_Phieugiaonhan(tiepnhan);
                    _hsPhieugiaonhanSrv.Update_Sign(tiepnhan.ID, "", false, "");
                    _hsPhieugiaonhanSrv.Update_Send(tiepnhan.ID, false);
                }
                else
                {
                    // The new ID is stored so a second save in the same session updates this
                    // receipt instead of adding another.
                    item.HoSoId = _hsPhieugiaonhanSrv.Add_Phieugiaonhan(tiepnhan);
                    _idPhieuGiaoNhan = item.HoSoId.ToString();
                }
                // One danhsachhoso object is reused for every row, and each pass overwrites its
                // fields from the current grid row.
                foreach (var row in uG_DanhMucHS.Rows)
                {
                    var id = row.Cells[0].Value.ToString();
                    item.IdRef = idref;
                    item.STT = (row.Cells[1].Value).ToString();
                    item.Ten = (row.Cells[2].Value).ToString();
                    item.TrangThaiChon = bool.Parse((row.Cells[3].Value).ToString());
                    // An empty quantity cell is saved as 0, matching the load, which shows 0 as
                    // empty.
                    item.SoLuong = (!string.IsNullOrEmpty((row.Cells[4].Value).ToString()))
                        ? int.Parse((row.Cells[4].Value).ToString())
                        : 0;
                    item.BangDuLieu = (row.Cells[5].Value).ToString();
                    item.LoaiVanBan = MainResource.txt103;
                    item.LoaiHienThi = int.Parse((row.Cells[6].Value).ToString());
                    item.Ten2 = row.Cells["Ten2"].Value.ToString();
                    item.BoSung1 = row.Cells["BoSung1"].Value.ToString();
                    if (id != "")
                    {
                        item.ID = int.Parse(id);
                        _danhsachhosoSrv.Update_danhsachhoso(item);
                        _danhsachhosoSrv.Update_Sign(item.ID, "", false, "");
                        _danhsachhosoSrv.Update_Send(item.ID, false);
                    }
                    else
                    {
                        // The returned ID is written back into the row, so the next save takes the
                        // update branch for it.
                        row.Cells["ID"].Value = _danhsachhosoSrv.Add_danhsachhoso(item);
                    }
                   
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Deletes both the saved rows and the receipt for IdRef, then reloads. Because no saved
        /// rows remain, the grid is rebuilt from templates and _idPhieuGiaoNhan becomes empty.
        /// </summary>
        public void Xoa_danhsachhoso()
        {
            try
            {
                if (!string.IsNullOrEmpty(IdRef))
                {
                    _danhsachhosoSrv.Delete_danhsachhoso(IdRef);
                    _hsPhieugiaonhanSrv.Delete_Phieugiaonhan(IdRef);
                    Invoke(new Action(() =>
                        Load_FormDanhSach()
                        ));
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        #endregion
        #region Events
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

        /// <summary>
        /// Acts only on edits to column 3, the checkbox. StringComparer.Equals on two boxed ints
        /// falls back to object equality, so this is a plain integer comparison. e.Cell.Text
        /// already holds the new value.
        /// </summary>
        private void uG_DanhSachHS_103_CellChange(object sender, CellEventArgs e)
        {
            if (StringComparer.OrdinalIgnoreCase.Equals(e.Cell.Column.Index, 3))
            {
                bool CheckState = bool.Parse(e.Cell.Text);
                // For the row at index 4, checking sets the quantity to "1" and unchecking clears
                // it.
                if (StringComparer.OrdinalIgnoreCase.Equals(e.Cell.Row.Index, 4))
                {
                    e.Cell.Row.Cells[4].Value = bool.Parse(e.Cell.Text) ? "1" : "";
                }
                // Rows with a non-empty BangDuLieu that is not an attachment raise CheckHoSo with
                // the lowercased value. Attachment rows raise it with the marker plus Ten2 and
                // BoSung1. Rows with an empty BangDuLieu raise nothing.
                if ((e.Cell.Row.Cells["BangDuLieu"].Value).ToString().ToLower().StrNotNullOrEmpty() && !(e.Cell.Row.Cells["BangDuLieu"].Value).ToString().ToLower().StartsWith(MainResource.txths_attachfile))
                {
                    CheckHoSo(sender, CheckState, (e.Cell.Row.Cells["BangDuLieu"].Value).ToString().ToLower());
                }
                if ((e.Cell.Row.Cells["BangDuLieu"].Value).ToString().ToLower().StartsWith(MainResource.txths_attachfile))
                {
                    CheckHoSo(sender, CheckState, MainResource.txths_attachfile, (e.Cell.Row.Cells["Ten2"].Value).ToString(), (e.Cell.Row.Cells["BoSung1"].Value).ToString());
                }
                // The quantity cell is visible only while the row is checked, the same rule
                // InitializeLayout applies at bind time. The cell is located through ActiveRow.
                uG_DanhMucHS.Rows[uG_DanhMucHS.ActiveRow.Index].Cells[4].Hidden = !CheckState;
            }
        }
        /// <summary>
        /// Runs each time a DataSource is bound. Beyond column styling, it treats any row with an
        /// empty LoaiHienThi as a header row: not editable, bold, cyan, with every cell from column
        /// 3 onward hidden.
        /// </summary>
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
                e.Layout.Bands[0].Columns["BoSung1"].Hidden = true;
                e.Layout.Bands[0].Columns["Ten2"].Hidden = true;
                var band = e.Layout.Bands[0];
                band.Columns[1].CellAppearance.BackColor = Color.LightCyan;
                band.Columns[1].CellAppearance.TextHAlign = HAlign.Center;
                band.Columns[4].CellAppearance.TextHAlign = HAlign.Right;
                // Nine digits at most, so the largest entry, 999999999, still fits the int.Parse
                // done on save; KeyPress ensures only digits are typed.
                band.Columns[4].MaxLength = 9;
                band.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
                band.Columns[2].CellActivation = Activation.NoEdit;
                band.Columns[1].CellActivation = Activation.NoEdit;

                //Bổ sung
                UltraGridLayout layout = e.Layout;
                UltraGridOverride over = layout.Override;
                over.RowSizing = RowSizing.AutoFree;
                over.CellMultiLine = DefaultableBoolean.True;

                // Settings below come after FixGrid, so where they touch the same properties they
                // override what it set.
                BaseClass.FixGrid((UltraGrid)sender, false, false);
                this.uG_DanhMucHS.DisplayLayout.Override.ActiveCellAppearance.Reset();
                this.uG_DanhMucHS.DisplayLayout.Override.ActiveRowAppearance.Reset();

                this.uG_DanhMucHS.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;

                this.uG_DanhMucHS.DisplayLayout.Bands[0].Columns[1].Width = 20;
                this.uG_DanhMucHS.DisplayLayout.Bands[0].Columns[2].Width = 200;
                this.uG_DanhMucHS.DisplayLayout.Bands[0].Columns[3].Width = 50;
                this.uG_DanhMucHS.DisplayLayout.Bands[0].Columns[4].Width = 50;
                // Rows[0] is read here only when the grid has rows.
                if (this.uG_DanhMucHS.Rows.Count > 0)
                    this.uG_DanhMucHS.Rows[0].Cells[2].Activation = Activation.NoEdit;
                this.uG_DanhMucHS.DisplayLayout.Bands[0].Columns["ID"].Hidden = true;
                this.uG_DanhMucHS.DisplayLayout.Bands[0].Columns["BangDuLieu"].Hidden = true;
                this.uG_DanhMucHS.DisplayLayout.Bands[0].Columns["LoaiHienThi"].Hidden = true;

                for (int i = 0; i < uG_DanhMucHS.Rows.Count; i++)
                {
                    // Unchecked rows start with the quantity cell hidden, mirroring CellChange.
                    uG_DanhMucHS.Rows[i].Cells[4].Hidden = !bool.Parse((uG_DanhMucHS.Rows[i].Cells[3].Value).ToString());

                    if (!string.IsNullOrEmpty((uG_DanhMucHS.Rows[i].Cells[5].Value).ToString()))
                    {
                        LstDanhMucHs.Add(new TrangThaiHoSo { TenHoSo = (uG_DanhMucHS.Rows[i].Cells[5].Value).ToString(), TrangThai = bool.Parse((uG_DanhMucHS.Rows[i].Cells[3].Value).ToString()) });
                    }
                    if (uG_DanhMucHS.Rows[i].Cells["LoaiHienThi"].Text == "")
                    {
                        uG_DanhMucHS.Rows[i].Activation = Activation.NoEdit;
                        uG_DanhMucHS.Rows[i].Appearance.FontData.Bold = DefaultableBoolean.True;
                        uG_DanhMucHS.Rows[i].Appearance.BackColor = Color.LightCyan;
                    }
                    
                    if (uG_DanhMucHS.Rows[i].Cells["LoaiHienThi"].Text == "")
                    {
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
        /// In the quantity column, only digits and control keys such as Backspace reach the cell; a
        /// letter or "-" is discarded by setting Handled.
        /// </summary>
        private void uG_DanhMucHS_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (uG_DanhMucHS.ActiveCell == null) return;
                if (uG_DanhMucHS.ActiveCell.Column.Index == 4)
                {
                    if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar)) e.Handled = true;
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
        #endregion
    }
}
