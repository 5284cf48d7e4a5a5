/*
 * Shows and saves a checklist of dossier documents for one reference id in an Infragistics grid.
 * GetAllHoSo first looks up the receipt header for that id and keeps its ID in HoSoId. It then
 * fills a nine-column table from the saved list or, when nothing is saved yet, from the template
 * entries of type txt401. LoadDataGridview binds that table, hides internal columns and marks
 * heading rows, and Ghi_DanhSachHoSo writes the header and every row back before reloading. A load
 * must run before a save, because the save chooses insert or update from HoSoId and from each
 * row's ID cell.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using vBHXH.Frm;
using nhibernateCor.IService;
using nhibernateCor.Domain;
using nhibernateHlp;
using vBHXH.Utils;
using Infragistics.Win;
using Infragistics.Win.Misc;
using sdenum;

namespace vBHXH.FrmUserControl
{
    /// <summary>
    /// UserControl DanhSachHoSo
    /// </summary>
    public class _401_DanhSachHoSo : UserControl
    {
        /// <summary>Columns of the dossier list, as the other dossier lists name them, and the empty marker.</summary>
        private static class FixedString
        {
            public const string ID = "ID";
            public const string Stt = "STT";
            public const string Ten = "Ten";
            public const string TrangThaiChon = "TrangThaiChon";
            public const string SoLuong = "SoLuong";
            /// <summary>
            /// The constant is named CoSoDuLieu but the column it names is BangDuLieu, which
            /// matches the domain property it is filled from.
            /// </summary>
            public const string CoSoDuLieu = "BangDuLieu";
            public const string LoaiHienThi = "LoaiHienThi";
            public const string Ten2 = "Ten2";
            public const string BoSung1 = "BoSung1";
            /// <summary>
            /// The empty string means two things here: "no header saved yet" in HoSoId, and
            /// "section heading" in a row's LoaiHienThi cell.
            /// </summary>
            public const string NULL = "";
        }
        /// <summary>
        /// All three services are resolved from the IoC container in the constructor; the control
        /// never creates them itself.
        /// </summary>
        private readonly IhosoService _hosoSrv;
        private readonly IdanhsachhosoService _danhsachhosoSrv;
        
        private readonly Ihs_phieugiaonhanService _hsPhieugiaonhanSrv;
        
        /// <summary>
        /// Handlers receive the row's BangDuLieu value as i. For attach-file rows they receive the
        /// attach-file prefix instead, plus Ten2 as filename and BoSung1 as idLienKet.
        /// </summary>
        public delegate void CustomHandler(object sender, bool checkState, string i, string filename="", string idLienKet="");

        public event CustomHandler CheckHoSo;

        /// <summary>
        /// DanhMuc trạng thái hồ sơ 
        /// </summary>  
        public List<TrangThaiHoSo> LstDanhMucHs = new List<TrangThaiHoSo>();

        /// <summary>
        /// Must hold an integer string, because every load, save and delete passes it through
        /// int.Parse; an empty value makes those methods do nothing.
        /// </summary>
        public string IdRef { get; set; }
        /// <summary>
        /// Thang and Nam are parsed as integers only when saving, into the header's month and year.
        /// </summary>
        public string Thang { get; set; }
        public string Nam { get; set; }
        public bool ValidData { get; private set; }
        private readonly Utils.ValidateHighlight _validateHighlight;
        private ErrorProvider _errorProviderDate;
        /// <summary>
        /// ID of the receipt header as a string, or the empty marker when none exists. It is set by
        /// GetAllHoSo and again after a header insert, so a second save updates instead of
        /// inserting twice.
        /// </summary>
        private string HoSoId;
        /// <summary>
        /// Set by the catch in Ghi_danhsachhoso, which swallows its exceptions; Ghi_DanhSachHoSo
        /// reads it to learn that the write failed.
        /// </summary>
        private bool _ghiLoi;

        private System.ComponentModel.IContainer components = null;
        private UltraLabel label4;
        private UltraLabel label3;
        private Panel panel3;
        private UltraGrid uG_DanhMucHS;
        private Panel panel2;
        private UltraLabel ultraLabel1;

        public _401_DanhSachHoSo()
        {
            InitializeComponent();
            _hosoSrv = IoC.Resolve<IhosoService>();
            _hsPhieugiaonhanSrv = IoC.Resolve<Ihs_phieugiaonhanService>();
            _danhsachhosoSrv = IoC.Resolve<IdanhsachhosoService>();
            _validateHighlight = new Utils.ValidateHighlight();
        }

        /// <summary>
        /// Load control
        /// </summary>
        public void Load_FormDanhSach()
        {
            if (string.IsNullOrEmpty(IdRef))
                return;
            // Invoke runs the load on the grid's UI thread, so this method may be called from a
            // worker thread. A non-numeric IdRef throws to the caller, since this method has no
            // catch.
            uG_DanhMucHS.Invoke(new MethodInvoker(() => LoadDataGridview(int.Parse(IdRef))));
        }

        /// <summary>
        /// Load DataGridview
        /// </summary>        
        public void LoadDataGridview(int idref)
        {
            try
            {
                // Cleared first so that repeated loads do not pile up duplicate entries.
                LstDanhMucHs.Clear();

                // Besides building the table, GetAllHoSo sets HoSoId, which the next save depends
                // on.
                uG_DanhMucHS.DataSource = GetAllHoSo(idref);
                uG_DanhMucHS.DisplayLayout.Override.ActiveCellAppearance.Reset();
                uG_DanhMucHS.DisplayLayout.Override.ActiveRowAppearance.Reset();
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[FixedString.ID].Hidden = true;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[FixedString.CoSoDuLieu].Hidden = true;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[FixedString.LoaiHienThi].Hidden = true;
                // Columns are addressed by position here: 1 STT, 2 Ten, 3 TrangThaiChon, 4
                // SoLuong, following the column order built in GetAllHoSo.
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[1].Width = 10;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[2].Width = 240;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[3].Width = 50;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns[4].Width = 30;
                
                for (var k = 0; k < uG_DanhMucHS.Rows.Count; k++)
                {
                    uG_DanhMucHS.Rows[k].Cells[2].Activation = Activation.NoEdit;
                    uG_DanhMucHS.Rows[k].Cells[1].Activation = Activation.NoEdit;
                    // The quantity cell is visible only on ticked rows. The checkbox value goes
                    // through bool.Parse, so an empty value throws, and the catch below stops the
                    // loop at that row.
                    uG_DanhMucHS.Rows[k].Cells[4].Hidden = !bool.Parse(uG_DanhMucHS.Rows[k].Cells[3].Value.ToString());
                    // Cell 5 is BangDuLieu. Only rows tied to a data table are recorded in
                    // LstDanhMucHs, together with their ticked state.
                    if (!string.IsNullOrEmpty(uG_DanhMucHS.Rows[k].Cells[5].Value.ToString()))
                    {
                        LstDanhMucHs.Add(new TrangThaiHoSo()
                        {
                            TenHoSo = uG_DanhMucHS.Rows[k].Cells[5].Value.ToString(),
                            TrangThai =
                                bool.Parse(uG_DanhMucHS.Rows[k].Cells[3].Value.ToString())

                        });
                    }
                    // Rows whose LoaiHienThi text equals the NULL marker are section headings. They
                    // get no checkbox or quantity, cannot be edited, and are drawn bold on light
                    // cyan.
                    if (uG_DanhMucHS.Rows[k].Cells[FixedString.LoaiHienThi].Text == FixedString.NULL)
                    {
                        uG_DanhMucHS.DisplayLayout.Rows[k].Cells[3].Hidden = true;
                        uG_DanhMucHS.DisplayLayout.Rows[k].Cells[4].Hidden = true;
                        uG_DanhMucHS.Rows[k].Activation = Activation.NoEdit;
                        uG_DanhMucHS.Rows[k].Appearance.FontData.Bold = DefaultableBoolean.True;
                        uG_DanhMucHS.Rows[k].Appearance.BackColor = System.Drawing.Color.LightCyan;
                    }

                    // Apart from the heading rule above, the row at index 12, the thirteenth, also
                    // has its checkbox and quantity cells hidden.
                    if (k!=12)
                    {
                        
                    }
                    else
                    {
                        uG_DanhMucHS.DisplayLayout.Rows[k].Cells[3].Hidden = true;
                        uG_DanhMucHS.DisplayLayout.Rows[k].Cells[4].Hidden = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are shown to the user and not rethrown, so a failed load leaves the grid
                // partly set up.
                ex.ShowException();
            }
        }

        /// <summary>
        /// Get DataTable From Table hoso
        /// </summary>
        /// <returns></returns>
        public DataTable GetAllHoSo(int idref)
        {
            var dTable = new DataTable();
            try
            {
                //Bang phieu giao nhan
                var phieugiaonhans = _hsPhieugiaonhanSrv.GetAll_phieugiaonhan_ByIDRef(idref);
                // With several headers the loop leaves HoSoId at the last one's ID; with none it
                // becomes the empty marker, and the next save inserts a header.
                if (phieugiaonhans.Count > 0)
                {
                    foreach (var hs_phieugiaonhan in phieugiaonhans)
                    {
                        HoSoId = hs_phieugiaonhan.ID.ToString();
                        DateTime createTime;
                        DateTime.TryParseExact(hs_phieugiaonhan.CT6 ?? DateTime.Now.ToString("dd/MM/yyyy"), "d/M/yyyy",
                                  CultureInfo.InvariantCulture, DateTimeStyles.None, out createTime);
                    }
                }
                else
                {
                    HoSoId = FixedString.NULL;
                }

                // The order of these nine columns is the order that positional cell indexes
                // elsewhere in the class rely on.
                dTable.Columns.Add(FixedString.ID, typeof(int));
                dTable.Columns.Add(FixedString.Stt, typeof(string));
                dTable.Columns.Add(FixedString.Ten, typeof(string));
                dTable.Columns.Add(FixedString.TrangThaiChon, typeof(bool));
                dTable.Columns.Add(FixedString.SoLuong, typeof(int));
                dTable.Columns.Add(FixedString.CoSoDuLieu, typeof(string));
                dTable.Columns.Add(FixedString.LoaiHienThi, typeof(string));
                dTable.Columns.Add(FixedString.Ten2, typeof(string));
                dTable.Columns.Add(FixedString.BoSung1, typeof(string));


               
                #region Hien Ho Soo DSHS

                // Saved rows keep their database ID, so saving them again goes down the update
                // path.
                var phieugiaonhans2 = _danhsachhosoSrv.GetAll_HoSo_ByIDRef(idref);
                if (phieugiaonhans2.Count > 0)
                    {


                    foreach (var ksh in phieugiaonhans2)
                    {
                        dTable.Rows.Add(
                                        ksh.ID,
                                        ksh.STT,
                                        ksh.Ten,
                                        ksh.TrangThaiChon,
                                        ksh.SoLuong,
                                        ksh.BangDuLieu,
                                        ksh.LoaiHienThi,
                                        ksh.Ten2,
                                        ksh.BoSung1
                                    );
                    }
                }
                else
                    {

                        // With nothing saved, rows come from the template list and get a null ID,
                        // which reads back as an empty string and makes the save insert them.
                        var lstHoso = _hosoSrv.layTatCaHoSo_TheoLoai(MainResource.txt401);
                        // The current time is read as a 17-digit number (year, month, day, hour,
                        // minute, second, millisecond). It is incremented once per row, so every
                        // template row gets a different BoSung1 value, which is later passed as
                        // idLienKet.
                        var stt = Convert.ToInt64(DateTime.Now.ToString("yyyyMMddHHmmssfff"));
                        foreach (var cs in lstHoso)
                    {
                        dTable.Rows.Add(
                            null,
                            cs.STT,
                            cs.Ten,
                            cs.TrangThaiChon,
                            cs.SoLuong,
                            cs.BangDuLieu,
                            cs.LoaiHienThi,
                            cs.Ten2,
                            stt++
                   );
                    }
                }
                #endregion
                
            }
            catch(Exception ex)
            {
                ex.ShowException();
            }
            // On error the table is still returned, possibly with no columns or only some of its
            // rows.
            return dTable; 
        }

        /// <summary>
        /// Validate form before save data
        /// </summary> 
        public bool ValidateData()
        {
            // Returns true in every case.
            var valid = true;

            return valid;
        }
        #region Ghi danh sách hồ sơ
        /// <summary>
        /// Ghi danh sách hồ sơ
        /// </summary>         
        public bool Ghi_DanhSachHoSo()
        {
            try
            {
                // With no IdRef, nothing is written and true is returned.
                if (!string.IsNullOrEmpty(IdRef) )
                {
                    // Reset before each write, since Ghi_danhsachhoso reports failure only through
                    // this flag.
                    _ghiLoi = false;
                    Ghi_danhsachhoso(int.Parse(IdRef));
                    if (_ghiLoi) return false;
                    // Reloading after a successful write shows database IDs, and because saved
                    // rows now exist, GetAllHoSo takes the saved-list branch.
                    LoadDataGridview(int.Parse(IdRef));
                }
                return true;
            }
            catch (Exception ex)
            {
                ex.ShowException();
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Ghi danh sach ho so
        /// </summary>         
        public void Ghi_danhsachhoso(int idref)
        {
            try
            {
                // The header carries the reference id, the month and year from Thang and Nam, the
                // txt401 type and the logged-in account id. A parse failure in any of them lands
                // in the catch and sets _ghiLoi.
                var hs_phieugiaonhan = new hs_phieugiaonhan();

                hs_phieugiaonhan.IdRef = idref;
                hs_phieugiaonhan.Thang = int.Parse(this.Thang);
                hs_phieugiaonhan.Nam = int.Parse(this.Nam);
                hs_phieugiaonhan.Loai = int.Parse(MainResource.txt401);
                hs_phieugiaonhan.CT7= vBHXH.Frm.DangNhap.TaiKhoanId.ToString();

                var phieugiaonhans2 = new danhsachhoso();
                // HoSoId is only set by a prior load or insert, so calling this before any load
                // makes the check throw, and the catch records it as a failed write.
                if (HoSoId.Equals(FixedString.NULL))
                {
                    //Insert
                    phieugiaonhans2.HoSoId = _hsPhieugiaonhanSrv.Add_Phieugiaonhan(hs_phieugiaonhan);
                    // The new header ID is kept so that a later save updates this header rather
                    // than inserting another one.
                    HoSoId = phieugiaonhans2.HoSoId.ToString();
                }
                else
                {
                    hs_phieugiaonhan.ID = int.Parse(HoSoId);
                    phieugiaonhans2.HoSoId = hs_phieugiaonhan.ID;
                    _hsPhieugiaonhanSrv.Update_Phieugiaonhan(hs_phieugiaonhan);
                    // After an update, the header's sign state is reset with an empty value and
                    // false, and its send state with false.
                    _hsPhieugiaonhanSrv.Update_Sign(  hs_phieugiaonhan.ID,"",false);
                    _hsPhieugiaonhanSrv.Update_Send(  hs_phieugiaonhan.ID,false);
                }

                // One danhsachhoso object is reused for every data row of band 0, its fields
                // rewritten on each pass before the add or update.
                var uGridBand = uG_DanhMucHS.DisplayLayout.Bands[0];
                foreach (UltraGridRow row in uGridBand.GetRowEnumerator(GridRowType.DataRow))
                {
                    var id = row.Cells[FixedString.ID].Value.ToString();
                    phieugiaonhans2.IdRef = idref;
                    phieugiaonhans2.STT =  row.Cells[1].Value.ToString(); 
                    phieugiaonhans2.Ten = row.Cells[2].Value.ToString();
                    phieugiaonhans2.TrangThaiChon = bool.Parse(row.Cells[3].Value.ToString());
                    // int.Parse on the quantity throws on an empty cell. Rows already written stay
                    // written, and the catch sets _ghiLoi.
                    phieugiaonhans2.SoLuong = int.Parse(row.Cells[4].Value.ToString());
                    phieugiaonhans2.BangDuLieu = row.Cells[FixedString.CoSoDuLieu].Value.ToString();
                    phieugiaonhans2.LoaiHienThi = int.Parse(row.Cells[FixedString.LoaiHienThi].Value.ToString());
                    phieugiaonhans2.LoaiVanBan = MainResource.txt401;
                    phieugiaonhans2.Ten2 = row.Cells[FixedString.Ten2].Value.ToString();
                    phieugiaonhans2.BoSung1 = row.Cells[FixedString.BoSung1].Value.ToString();

                    // An empty ID means the row came from the template or was added since the last
                    // load, so it is inserted.
                    if (id != "")
                    {
                        //Update
                        phieugiaonhans2.ID = int.Parse(id);
                        _danhsachhosoSrv.Update_danhsachhoso(phieugiaonhans2);
                        // An updated row has its sign and send state reset the same way as the
                        // header.
                        _danhsachhosoSrv.Update_Sign(phieugiaonhans2.ID,"",false);
                        _danhsachhosoSrv.Update_Send(phieugiaonhans2.ID, false);

                    }
                    else
                    {
                        // The new database ID is written back into the grid cell, so the next save
                        // updates this row instead of inserting it again.
                        row.Cells[FixedString.ID].Value = _danhsachhosoSrv.Add_danhsachhoso( phieugiaonhans2);
                    }
                }
            }
            catch (Exception ex)
            {
                _ghiLoi = true;
                ex.ShowException();
            }
        }

        public void Xoa_danhsachhoso()
        {
            try
            {
                if (!string.IsNullOrEmpty(IdRef))
                {
                    // The list rows are deleted before the header, both by IdRef.
                    _danhsachhosoSrv.Delete_danhsachhoso(IdRef);
                    _hsPhieugiaonhanSrv.Delete_Phieugiaonhan(IdRef);
                    // The reload finds no header, so HoSoId becomes empty and the grid falls back
                    // to the template list.
                    this.Invoke(new MethodInvoker(Load_FormDanhSach));
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

       
        #region "Proccess"

        /// <summary>
        /// Initialize Layout Grid
        /// </summary> 
        private void uG_DanhMucHS_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                // Ten2 and BoSung1 stay hidden; they are only read when saving and when
                // attach-file rows raise CheckHoSo.
                e.Layout.Bands[0].Columns[FixedString.BoSung1].Hidden = true;
                e.Layout.Bands[0].Columns[FixedString.Ten2].Hidden = true;

                e.Layout.Bands[0].Columns[1].CellAppearance.BackColor = System.Drawing.Color.LightCyan;
                e.Layout.Bands[0].Columns[1].CellAppearance.TextHAlign = HAlign.Center;
                e.Layout.Bands[0].Columns[4].CellAppearance.TextHAlign = HAlign.Center;
                  for (var col = 0; col < uG_DanhMucHS.DisplayLayout.Bands[0].Columns.Count; col++)
                    {
                        e.Layout.Bands[0].Columns[col].Header.Appearance.FontData.Bold = DefaultableBoolean.True;
                        e.Layout.Bands[0].Columns[col].CellAppearance.TextVAlign = VAlign.Middle;
                    }
                var layout = e.Layout;
                var override1 = layout.Override;
                // AutoFree row sizing with multi-line cells lets a row grow in height to fit
                // wrapped document names.
                override1.RowSizing = RowSizing.AutoFree;

                override1.CellMultiLine = DefaultableBoolean.True;

                ((UltraGrid)sender).FixGrid(false);
                // The quantity column is shown at layout time. Per-row cell visibility is then
                // set in LoadDataGridview.
                if (((UltraGrid)sender).DisplayLayout.Bands[0].Columns.Exists(FixedString.SoLuong)) ((UltraGrid)sender).DisplayLayout.Bands[0].Columns[FixedString.SoLuong].Hidden = false;
                // The checkbox column is pinned to 100 pixels by setting its minimum, width and
                // maximum to the same value.
                if (((UltraGrid)sender).DisplayLayout.Bands[0].Columns.Exists(FixedString.TrangThaiChon))
                {
                    ((UltraGrid)sender).DisplayLayout.Bands[0].Columns[FixedString.TrangThaiChon].MinWidth = 100;
                    ((UltraGrid)sender).DisplayLayout.Bands[0].Columns[FixedString.TrangThaiChon].Width = 100;
                    ((UltraGrid)sender).DisplayLayout.Bands[0].Columns[FixedString.TrangThaiChon].MaxWidth = 100;
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Cell Change Grid
        /// </summary> 
        private void uG_DanhMucHS_CellChange(object sender, CellEventArgs e)
        {
            try
            {
                //Event click chọn checkbox chọn hồ sơ
                if (e.Cell.Column.Index != 3) return;

                var checkState = false;

                if (String.Compare( e.Cell.Column.Index.ToString(), "3", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    // During CellChange the edit is not yet committed, so the cell's Text holds
                    // the newly toggled state, while its Value may still hold the old one.
                    checkState = bool.Parse(e.Cell.Text);
                }
                else if (String.Compare(e.Cell.Column.Index.ToString(), "4", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    checkState = true;
                }
                
                //Khi có mỗi hồ sơ tương ứng thì gán kiểm tra
                var i = e.Cell.Row.Cells[FixedString.CoSoDuLieu].Value;
                // Rows whose BangDuLieu is set and does not start with the attach-file prefix
                // raise CheckHoSo with that value. CheckHoSo is invoked without a null check, so
                // with no handler the call throws and the catch shows the error.
                if ((i != null) && (!string.IsNullOrEmpty(i.ToString())) && (!e.Cell.Row.Cells[FixedString.CoSoDuLieu].Value.ToString().ToLower().StartsWith(MainResource.txths_attachfile)))
                {
                    var writeI = (string)i;
                    CheckHoSo(sender, checkState, writeI);
                }
                // Attach-file rows raise CheckHoSo with the prefix itself, plus the row's Ten2 and
                // BoSung1 values.
                if ((e.Cell.Row.Cells[FixedString.CoSoDuLieu].Value.ToString().ToLower().StartsWith(MainResource.txths_attachfile)))
                {
                    CheckHoSo(sender, checkState, MainResource.txths_attachfile, e.Cell.Row.Cells[FixedString.Ten2].Value.ToString(), e.Cell.Row.Cells[FixedString.BoSung1].Value.ToString());
                }

                //Dòng hiện đang focus
                uG_DanhMucHS.Rows[uG_DanhMucHS.ActiveRow.Index].Cells[4].Hidden = !checkState;
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// KeyDown Grid
        /// </summary> 
        private void uG_DanhMucHS_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Each arrow key leaves edit mode, moves to the next cell and enters edit mode
                // again, so the user keeps typing while moving through the grid. Left and Right
                // follow tab order, and setting Handled stops the grid's own arrow handling.
                switch (e.KeyCode)
                {
                    case Keys.Up:
                        uG_DanhMucHS.PerformAction(UltraGridAction.ExitEditMode, false, false);
                        uG_DanhMucHS.PerformAction(UltraGridAction.AboveCell, false, false);
                        e.Handled = true;
                        uG_DanhMucHS.PerformAction(UltraGridAction.EnterEditMode, false, false);
                        break;
                    case Keys.Down:
                        uG_DanhMucHS.PerformAction(UltraGridAction.ExitEditMode, false, false);
                        uG_DanhMucHS.PerformAction(UltraGridAction.BelowCell, false, false);
                        e.Handled = true;
                        uG_DanhMucHS.PerformAction(UltraGridAction.EnterEditMode, false, false);
                        break;
                    case Keys.Right:
                        uG_DanhMucHS.PerformAction(UltraGridAction.ExitEditMode, false, false);
                        uG_DanhMucHS.PerformAction(UltraGridAction.NextCellByTab, false, false);
                        e.Handled = true;
                        uG_DanhMucHS.PerformAction(UltraGridAction.EnterEditMode, false, false);
                        break;
                    case Keys.Left:
                        uG_DanhMucHS.PerformAction(UltraGridAction.ExitEditMode, false, false);
                        uG_DanhMucHS.PerformAction(UltraGridAction.PrevCellByTab, false, false);
                        e.Handled = true;
                        uG_DanhMucHS.PerformAction(UltraGridAction.EnterEditMode, false, false);
                        break;
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        #endregion

        /// <summary>
        /// Frees the designer-created components before the base class disposes the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a 130-pixel header panel with three empty-text labels docked at the
        /// top, and the grid filling the rest. It also attaches the grid's InitializeLayout,
        /// CellChange and KeyDown handlers.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.label4 = new UltraLabel();
            this.label3 = new UltraLabel();
            this.panel3 = new Panel();
            this.uG_DanhMucHS = new UltraGrid();
            this.panel2 = new Panel();
            this.ultraLabel1 = new UltraLabel();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uG_DanhMucHS)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.Anchor = AnchorStyles.None;
            appearance1.ImageHAlign = HAlign.Center;
            appearance1.TextHAlignAsString = "Center";
            this.label4.Appearance = appearance1;
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(314, 50);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(346, 22);
            this.label4.TabIndex = 30;
            this.label4.Text = "";
            // 
            // label3
            // 
            this.label3.Anchor = AnchorStyles.None;
            appearance2.TextHAlignAsString = "Center";
            appearance2.TextVAlignAsString = "Middle";
            this.label3.Appearance = appearance2;
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(277, 4);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(432, 40);
            this.label3.TabIndex = 28;
            this.label3.Text = "";
            // 
            // panel3
            // 
            this.panel3.AutoSize = true;
            this.panel3.Controls.Add(this.uG_DanhMucHS);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 130);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(974, 411);
            this.panel3.TabIndex = 81;
            // 
            // uG_DanhMucHS
            // 
            appearance3.BorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.uG_DanhMucHS.DisplayLayout.Appearance = appearance3;
            this.uG_DanhMucHS.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            this.uG_DanhMucHS.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            this.uG_DanhMucHS.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            this.uG_DanhMucHS.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.uG_DanhMucHS.DisplayLayout.ViewStyle = ViewStyle.SingleBand;
            this.uG_DanhMucHS.Dock = DockStyle.Fill;
            this.uG_DanhMucHS.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uG_DanhMucHS.Location = new System.Drawing.Point(0, 0);
            this.uG_DanhMucHS.Name = "uG_DanhMucHS";
            this.uG_DanhMucHS.Size = new System.Drawing.Size(974, 411);
            this.uG_DanhMucHS.TabIndex = 51;
            this.uG_DanhMucHS.InitializeLayout += new InitializeLayoutEventHandler(this.uG_DanhMucHS_InitializeLayout);
            this.uG_DanhMucHS.CellChange += new CellEventHandler(this.uG_DanhMucHS_CellChange);
            this.uG_DanhMucHS.KeyDown += new KeyEventHandler(this.uG_DanhMucHS_KeyDown);
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.AutoScrollMinSize = new System.Drawing.Size(700, 129);
            this.panel2.Controls.Add(this.ultraLabel1);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(974, 130);
            this.panel2.TabIndex = 79;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Anchor = AnchorStyles.None;
            appearance4.TextHAlignAsString = "Center";
            appearance4.TextVAlignAsString = "Middle";
            this.ultraLabel1.Appearance = appearance4;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold);
            this.ultraLabel1.Location = new System.Drawing.Point(330, 78);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(315, 22);
            this.ultraLabel1.TabIndex = 89;
            this.ultraLabel1.Text = "";
            // 
            // _401_DanhSachHoSo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Name = "_401_DanhSachHoSo";
            this.Size = new System.Drawing.Size(974, 541);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uG_DanhMucHS)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
