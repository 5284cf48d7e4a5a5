/*
 * Shows a checklist of documents for one reference id in an Infragistics grid, lets the user tick
 * items and type quantities, and writes the list back through the injected services. The caller
 * sets IdRef, Thang and Nam, then calls Load_FormDanhSach. That call builds a DataTable in
 * GetAll_DanhSachThu, either from rows already saved for IdRef or from the hoso template list.
 * Binding it fires ugDanhSachHs_InitializeLayout, which hides cells per row and refills
 * LstDanhMucHs. Ghi_DanhSachHoSo saves one hs_phieugiaonhan header and then every grid row under
 * it, and _idPhieuGiaoNhan carries the header id between load and save.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using NHibernate.Util;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using sdenum;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    public class _109_DanhSachHoSo : UserControl
    {      
        private readonly IhosoService _hosoSrv;
        private readonly IdanhsachhosoService _danhsachhosoSrv;
        private readonly Ihs_phieugiaonhanService _hsPhieugiaonhanSrv;

        /// <summary>
        /// Handler signature for CheckHoSo: the grid sender, the new checkbox state and the row's
        /// BangDuLieu value in lower case.
        /// </summary>
        public delegate void CustomHandler(object sender, Boolean checkState, string i);

        /// <summary>
        /// Raised from ugDanhSachHs_CellChange when the checkbox column changes on a row whose
        /// BangDuLieu value is non-empty and does not start with MainResource.txths_attachfile.
        /// </summary>
        public event CustomHandler CheckHoSo;
        #region==========khai bao bien==============

        /// <summary>
        /// In this file, entries are added only in ugDanhSachHs_InitializeLayout, one for each row
        /// with a non-empty BangDuLieu cell, holding its checkbox state at bind time.
        /// LoadDataGridview clears the list before rebinding.
        /// </summary>
        public readonly List<TrangThaiHoSo> LstDanhMucHs;

        /// <summary>
        /// Parsed with int.Parse wherever it is used. When it is empty, loading and deleting do
        /// nothing.
        /// </summary>
        public string IdRef { get; set; }
        /// <summary>
        /// Thang and Nam are copied into the header record on every save.
        /// </summary>
        public int Thang { get; set; }
        public int Nam { get; set; }
        /// <summary>
        /// Id of the header record for IdRef, or empty when none exists yet. GetAll_DanhSachThu
        /// sets it and a first insert fills it in, and it decides whether a save updates or inserts
        /// the header.
        /// </summary>
        private String _idPhieuGiaoNhan = "";
        /// <summary>
        /// /dữ liệu đúng là true; lỗi: false
        /// </summary>
        public bool ValidData { get; private set; }
        /// <summary>
        /// Its highlights are cleared at the start of each Load_FormDanhSach.
        /// </summary>
        readonly ValidateHighlight _validateHighlight;
        /// <summary>
        /// Dùng cho validate ngày
        /// </summary>
        private ErrorProvider _errorProviderDate;
        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.Misc.UltraLabel label4;
        private Infragistics.Win.Misc.UltraLabel label3;
        /// <summary>
        /// The grid code indexes cells by position as well as by name, so its columns must stay in
        /// the order GetAll_DanhSachThu creates them.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid ugDanhMucHS;
        private Infragistics.Win.Misc.UltraLabel label6;

        /// <summary>
        /// Services come from the IoC container after the designer layout is built.
        /// _errorProviderDate starts null, so Load_FormDanhSach skips disposing it.
        /// </summary>
        public _109_DanhSachHoSo()
        { 
            InitializeComponent();
            _hosoSrv = IoC.Resolve<IhosoService>();
            _hsPhieugiaonhanSrv = IoC.Resolve<Ihs_phieugiaonhanService>();
            _danhsachhosoSrv = IoC.Resolve<IdanhsachhosoService>();
            _validateHighlight = new ValidateHighlight();
            LstDanhMucHs = new List<TrangThaiHoSo>();
            _errorProviderDate = null;
        }
        /// <summary>
        /// lấy danh sách hồ sơ vào DataTable
        /// </summary>
        /// <returns>DataTable</returns>
        private DataTable GetAll_DanhSachThu(int idref)
        {
            // Column order is relied on elsewhere: 0 STT, 1 name, 2 checkbox, 3 quantity, 4
            // LoaiHienThi, 5 id, 6 LoaiVanBan, 7 BangDuLieu.
            var dt = new DataTable();
            try
            {
                // If several header records match, the loop leaves the id of the last one in
                // _idPhieuGiaoNhan.
                IList<hs_phieugiaonhan> lstId = _hsPhieugiaonhanSrv.GetAll_phieugiaonhan_ByIDRef(idref);
                if (lstId.Count > 0)
                {
                    foreach (var item in lstId)
                    {
                        _idPhieuGiaoNhan = item.ID.ToString(CultureInfo.InvariantCulture);
                    }
                }
                else
                {
                    _idPhieuGiaoNhan = "";
                }
                //Tạo columns
                dt.Columns.Add(MainResource.STT, typeof(String));
                dt.Columns.Add(MainResource.txtHoSo, typeof(String));
                dt.Columns.Add(MainResource.TrangThaiChon, typeof(Boolean));
                dt.Columns.Add(MainResource.SoLuong, typeof(String));
                dt.Columns.Add(MainResource.LoaiHienThi, typeof(Int32));
                dt.Columns.Add(MainResource.txtId, typeof(Int32));
                dt.Columns.Add(MainResource.LoaiVanBan, typeof(String));
                dt.Columns.Add(MainResource.BangDuLieu, typeof(String));
                //Load các hồ sơ đã được lưu vào csdl
                IList<danhsachhoso> lst = _danhsachhosoSrv.GetAll_HoSo_ByIDRef(idref);
                // Saved rows keep their database ID, so a later save updates them. A stored
                // quantity of 0 is shown as a blank cell, while 3 is shown as "3".
                if (lst.Count > 0)
                {
                    foreach (danhsachhoso item in lst)
                    {
                        dt.Rows.Add(
                            item.STT,
                            item.Ten,
                            item.TrangThaiChon,
                            item.SoLuong == 0 ? null : item.SoLuong.ToString(),
                            item.LoaiHienThi,
                            item.ID,
                            item.LoaiVanBan,
                            item.BangDuLieu);
                    }
                }
                else
                {
                    //Lấy danh sách hồ sơ từ bảng hồ sơ
                    IList<hoso> lsthoso = _hosoSrv.layTatCaHoSo(MainResource.txt109);
                    // No saved rows, so the template list for MainResource.txt109 is used with a
                    // null id column. Saving therefore inserts every row.
                    foreach (hoso item in lsthoso)
                    {
                        dt.Rows.Add(
                            item.STT,
                            item.Ten,
                            item.TrangThaiChon,
                            item.SoLuong,
                            item.LoaiHienThi,
                            null,
                            item.LoaiVanBan,
                            item.BangDuLieu);
                    }
                }

            }
            catch (Exception ex)
            {
                // The error is shown and whatever part of the table was already built is still
                // returned and bound.
                FormatProcess.ShowException(ex, false, "");
            }
            return dt;
        }

        /// <summary>
        /// Resets validation visuals and reloads the grid. A non-numeric IdRef makes int.Parse
        /// throw here, and this method does not catch it.
        /// </summary>
        public void Load_FormDanhSach()
        {
            if (_validateHighlight != null)
                _validateHighlight.ClearHighlightLstControl();
            if (_errorProviderDate != null)
            {
                _errorProviderDate.Dispose();
            }
            if (!string.IsNullOrEmpty(IdRef))
            {
                LoadDataGridview(int.Parse(IdRef));
            }
        }

        private void LoadDataGridview(int idref)
        {
            try
            {
                LstDanhMucHs.Clear();
                // Assigning DataSource fires InitializeLayout, which appends to LstDanhMucHs.
                // Clearing first keeps entries from piling up across reloads.
                ugDanhMucHS.DataSource = GetAll_DanhSachThu(idref);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }


        /// <summary>
        /// As written this always returns true.
        /// </summary>
        public bool ValidateData()
        {
            bool valid = true;

            return valid;
        }

        /// <summary>
        /// Returns true when every write succeeds. Any exception, including int.Parse failing on an
        /// empty or non-numeric IdRef, is shown to the user and turns into false.
        /// </summary>
        public bool Ghi_DanhSachHoSo()
        {
            try
            {
                    Ghi_danhsachhoso(int.Parse(IdRef));
                    return true;
              
                
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
                return false;
            }
           
        }

        /// <summary>
        /// Writes the header first, because every row needs its id in HoSoId. Then it walks the
        /// grid rows and updates or inserts each one.
        /// </summary>
        private void Ghi_danhsachhoso(int idref)
        {
            try
            {                
                UltraGridBand band = ugDanhMucHS.DisplayLayout.Bands[0];
                var gDanhSachhoso = new danhsachhoso();
                // The header always carries CT4 = MainResource.txtTrue, Loai parsed from
                // MainResource.txt109, and the logged-in account id in CT7.
                var hsgiaonhan = new hs_phieugiaonhan()
                {
                    IdRef = idref,
                    Thang = Thang,
                    Nam = Nam,
                    CT4 = MainResource.txtTrue,
                    Loai = Convert.ToInt32(MainResource.txt109),
                    CT7 = vBHXH.Frm.DangNhap.TaiKhoanId.ToString(),
                };

                // An existing header, meaning a non-empty id other than MainResource.txtZero, is
                // updated and its sign and send state is reset. Otherwise a new header is added
                // and its id is kept, so the next save updates it instead of inserting again.
                if (!string.IsNullOrEmpty(_idPhieuGiaoNhan) && _idPhieuGiaoNhan != MainResource.txtZero)
                {
                    hsgiaonhan.ID = Convert.ToInt32(_idPhieuGiaoNhan);
                    gDanhSachhoso.HoSoId = hsgiaonhan.ID;
                    _hsPhieugiaonhanSrv.Update_Phieugiaonhan(hsgiaonhan);
                    _hsPhieugiaonhanSrv.Update_Sign(hsgiaonhan.ID, "", false, "");
                    _hsPhieugiaonhanSrv.Update_Send(hsgiaonhan.ID, false);
                }
                else
                {
                    gDanhSachhoso.HoSoId = _hsPhieugiaonhanSrv.Add_Phieugiaonhan(hsgiaonhan);
                    _idPhieuGiaoNhan = Convert.ToString(gDanhSachhoso.HoSoId);
                }
                // A single danhsachhoso object is reused for every row. Its fields are reassigned
                // on each pass, and HoSoId keeps the header id.
                foreach (UltraGridRow row in band.GetRowEnumerator(GridRowType.DataRow))
                {
                    UltraGridColumn clID = ugDanhMucHS.DisplayLayout.Bands[0].Columns[MainResource.txtId];
                    string id = Convert.ToString(row.Cells[clID].Value);                    
                    gDanhSachhoso.IdRef = idref;
                    gDanhSachhoso.STT = Convert.ToString(row.Cells[ugDanhMucHS.DisplayLayout.Bands[0].Columns[0]].Value);
                    gDanhSachhoso.Ten = Convert.ToString(row.Cells[ugDanhMucHS.DisplayLayout.Bands[0].Columns[1]].Value);
                    gDanhSachhoso.TrangThaiChon = Convert.ToBoolean(row.Cells[ugDanhMucHS.DisplayLayout.Bands[0].Columns[2]].Value);
                    // A blank quantity becomes 0 and "12" becomes 12. KeyPress only lets digits
                    // into this column and MaxLength is 9, so the largest value, 999999999, still
                    // fits in an int.
                    gDanhSachhoso.SoLuong = !string.IsNullOrEmpty(Convert.ToString(row.Cells[3].Value)) ? int.Parse(Convert.ToString(row.Cells[3].Value)) : 0;
                    gDanhSachhoso.LoaiHienThi = Convert.ToInt32(row.Cells[ugDanhMucHS.DisplayLayout.Bands[0].Columns[4]].Value);
                    gDanhSachhoso.LoaiVanBan = Convert.ToString(row.Cells[ugDanhMucHS.DisplayLayout.Bands[0].Columns[6]].Value);
                    gDanhSachhoso.BangDuLieu = Convert.ToString(row.Cells[7].Value);
                    // Rows that already have an id are updated and their sign and send state is
                    // cleared. New rows are inserted and the returned id is written into the
                    // hidden id cell, so saving again updates rather than duplicates them.
                    if (!string.IsNullOrEmpty(id))
                    {
                        //Update
                        gDanhSachhoso.ID = Convert.ToInt32(id);
                        _danhsachhosoSrv.Update_danhsachhoso(gDanhSachhoso);
                        _danhsachhosoSrv.Update_Sign(gDanhSachhoso.ID, "", false, "");
                        _danhsachhosoSrv.Update_Send(gDanhSachhoso.ID, false);
                    }
                    else
                    {
                        //Add                        
                        row.Cells[clID].Value = _danhsachhosoSrv.Add_danhsachhoso(gDanhSachhoso);
                    }
                }


            }
            catch (Exception)
            {
                // Rethrown so that Ghi_DanhSachHoSo shows the error and returns false.
                throw;
            }
        }

        /// <summary>
        /// Deletes the header and all rows for IdRef, then reloads on the UI thread through Invoke.
        /// With nothing saved, the reload falls back to the template list.
        /// </summary>
        public void Xoa_danhsachhoso()
        {
            try
            {
                if (string.IsNullOrEmpty(IdRef)) return;
                _hsPhieugiaonhanSrv.Delete_Phieugiaonhan(IdRef);
                _danhsachhosoSrv.Delete_danhsachhoso(IdRef);
                Invoke(new Action(Load_FormDanhSach));
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }

        }

        /// <summary>
        /// Only edits in column 2, the checkbox, are handled. The new state is read from the cell's
        /// Text, because CellChange fires before the value is committed.
        /// </summary>
        private void ugDanhSachHs_CellChange(object sender, CellEventArgs e)
        {
            try
            {
                if (e.Cell.Column.Index != 2) return;
                Boolean checkState = false;
                if (StringComparer.OrdinalIgnoreCase.Equals(e.Cell.Column.Index, 2))
                {
                    checkState = bool.Parse(e.Cell.Text);
                }
                else if (StringComparer.OrdinalIgnoreCase.Equals(e.Cell.Column.Index, 3))
                {
                    checkState = true;
                } 
                // Rows without a BangDuLieu value, or whose value starts with the attachment
                // prefix, change only the quantity cell and raise no event.
                if(ConvertProcess.StrNotNullOrEmpty(e.Cell.Row.Cells[MainResource.BangDuLieu].Value.ToString().ToLower()) && !e.Cell.Row.Cells[MainResource.BangDuLieu].Value.ToString().ToLower().StartsWith(MainResource.txths_attachfile))
                    CheckHoSo(sender, checkState,e.Cell.Row.Cells[MainResource.BangDuLieu].Value.ToString().ToLower());
                 // Only the edited row matches, so its quantity cell is shown when ticked and
                 // hidden when unticked.
                 for (int i = 0; i < ugDanhMucHS.Rows.Count; i++)
                {
                     if (StringComparer.OrdinalIgnoreCase.Equals(e.Cell.Row.Index, i))
                    {
                        ugDanhMucHS.Rows[e.Cell.Row.Index].Cells[3].Hidden = !checkState;
                     }
                }
                
                
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        /// <summary>
        /// Runs each time a DataSource is bound. It styles the columns, fixes widths by position,
        /// hides the technical columns, then applies per-row rules and refills LstDanhMucHs.
        /// </summary>
        private void ugDanhSachHs_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                e.Layout.Bands[0].Columns[0].CellAppearance.BackColor = System.Drawing.Color.LightCyan;
                e.Layout.Bands[0].Columns[0].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                e.Layout.Bands[0].Columns[3].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                // Nine digits at most, so the int.Parse in Ghi_danhsachhoso cannot overflow.
                e.Layout.Bands[0].Columns[3].MaxLength = 9;
                for (int i = 0; i < ugDanhMucHS.DisplayLayout.Bands[0].Columns.Count; i++)
                {
                    e.Layout.Bands[0].Columns[i].Header.Appearance.FontData.Bold = DefaultableBoolean.True;
                }

                UltraGridLayout layout = e.Layout;
                UltraGridOverride ovv = layout.Override;
                ovv.RowSizing = RowSizing.AutoFree;
                ovv.CellMultiLine = DefaultableBoolean.True;

                // The quantity column is unhidden after BaseClass.FixGrid runs, and the checkbox
                // column is pinned to exactly 100 pixels.
                BaseClass.FixGrid((UltraGrid)sender, false, false);
                if (((UltraGrid)sender).DisplayLayout.Bands[0].Columns.Exists(MainResource.SoLuong)) ((UltraGrid)sender).DisplayLayout.Bands[0].Columns[MainResource.SoLuong].Hidden = false;
                if (((UltraGrid)sender).DisplayLayout.Bands[0].Columns.Exists(MainResource.TrangThaiChon))
                {
                    ((UltraGrid) sender).DisplayLayout.Bands[0].Columns[MainResource.TrangThaiChon].MinWidth = 100;
                    ((UltraGrid) sender).DisplayLayout.Bands[0].Columns[MainResource.TrangThaiChon].Width = 100;
                    ((UltraGrid)sender).DisplayLayout.Bands[0].Columns[MainResource.TrangThaiChon].MaxWidth = 100;
                }
                ugDanhMucHS.DisplayLayout.Override.ActiveCellAppearance.Reset();
                ugDanhMucHS.DisplayLayout.Override.ActiveRowAppearance.Reset();

                ugDanhMucHS.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
                ugDanhMucHS.DisplayLayout.Bands[0].Columns[0].Width = 20;
                ugDanhMucHS.DisplayLayout.Bands[0].Columns[1].Width = 200;
                ugDanhMucHS.DisplayLayout.Bands[0].Columns[2].Width = 50;
                ugDanhMucHS.DisplayLayout.Bands[0].Columns[3].Width = 50;

                ugDanhMucHS.DisplayLayout.Bands[0].Columns[0].CellActivation = Activation.NoEdit;
                ugDanhMucHS.DisplayLayout.Bands[0].Columns[1].CellActivation = Activation.NoEdit;

                ugDanhMucHS.DisplayLayout.Bands[0].Columns[MainResource.txtId].Hidden = true;
                ugDanhMucHS.DisplayLayout.Bands[0].Columns[MainResource.LoaiVanBan].Hidden = true;
                ugDanhMucHS.DisplayLayout.Bands[0].Columns[MainResource.LoaiHienThi].Hidden = true;
                ugDanhMucHS.DisplayLayout.Bands[0].Columns[MainResource.BangDuLieu].Hidden = true;
                
                // A row whose LoaiHienThi is 0 is a numbered heading, so its checkbox and quantity
                // are hidden. Rows whose checkbox text equals MainResource.txtFalseShort also hide
                // their quantity, matching what CellChange does on untick.
                for (int i = 0; i < ugDanhMucHS.Rows.Count; i++)
                {
                    if (ugDanhMucHS.Rows[i].Cells[4].Value.ToString() == MainResource.txtZero)
                    {
                        // Ẩn các cột checkbox, số lượng đối với các dòng đánh số thứ tự (giá trị 0)
                        ugDanhMucHS.Rows[i].Cells[2].Hidden = true;
                        ugDanhMucHS.Rows[i].Cells[3].Hidden = true;
                    }
                    if (ugDanhMucHS.Rows[i].Cells[2].Value.ToString() == MainResource.txtFalseShort)
                    {
                        ugDanhMucHS.Rows[i].Cells[3].Hidden = true;
                    }
                    if (!string.IsNullOrEmpty(ugDanhMucHS.Rows[i].Cells[7].Value.ToString()))
                    {
                        LstDanhMucHs.Add(new TrangThaiHoSo
                                                {
                                                    TenHoSo = ugDanhMucHS.Rows[i].Cells[7].Value.ToString(),
                                                    TrangThai = Convert.ToBoolean(ugDanhMucHS.Rows[i].Cells[2].Value.ToString())
                                                });
                    }
                    // Heading rows become read-only and are shown bold on a light cyan background.
                    if (ugDanhMucHS.Rows[i].Cells[MainResource.LoaiHienThi].Text == MainResource.txtZero)
                    {
                        // Ẩn các cột khác đối với các dòng đánh số thứ tự (giá trị 0)
                        ugDanhMucHS.Rows[i].Activation = Activation.NoEdit;
                        // Starting at index 5 covers the id, LoaiVanBan and BangDuLieu cells.
                        for (int j = 5; j < this.ugDanhMucHS.DisplayLayout.Bands[0].Columns.Count; j++)
                        {
                            this.ugDanhMucHS.DisplayLayout.Rows[i].Cells[j].Hidden = true;
                            ugDanhMucHS.Rows[i].Appearance.FontData.Bold = DefaultableBoolean.True;
                            ugDanhMucHS.Rows[i].Appearance.BackColor = System.Drawing.Color.LightCyan;
                        }
                    }
                }
                
                
                
            }
            catch (Exception ex)
            {                
                FormatProcess.ShowException(ex, false, "");
            }
        }

        /// <summary>
        /// Arrow keys leave edit mode, move to the neighbouring cell, then re-enter edit mode, so
        /// typing goes straight into the new cell. Left and right follow tab order, and e.Handled
        /// stops the grid's own arrow handling.
        /// </summary>
        private void ugDanhSachHs_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                switch (e.KeyCode)
                {
                    case Keys.Up:
                        {
                            this.ugDanhMucHS.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
                            this.ugDanhMucHS.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.AboveCell);
                            e.Handled = true;
                            this.ugDanhMucHS.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                        }; break;
                    case Keys.Down:
                        {

                            this.ugDanhMucHS.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
                            this.ugDanhMucHS.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.BelowCell);
                            e.Handled = true;
                            this.ugDanhMucHS.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                        }; break;
                    case Keys.Right:
                        {
                            this.ugDanhMucHS.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
                            this.ugDanhMucHS.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.NextCellByTab);
                            e.Handled = true;
                            this.ugDanhMucHS.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                        }; break;
                    case Keys.Left:
                        {
                            this.ugDanhMucHS.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
                            this.ugDanhMucHS.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.PrevCellByTab);
                            e.Handled = true;
                            this.ugDanhMucHS.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                        };break;
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        /// <summary>
        /// In the quantity column, column 3, only digits and control keys such as Backspace are
        /// accepted. Other keys are swallowed.
        /// </summary>
        private void ugDanhSachHs_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (ugDanhMucHS.ActiveCell == null) return;
                if (ugDanhMucHS.ActiveCell.Column.Index != 3) return;
                if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
                    e.Handled = true;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        /// <summary>
        /// Disposes the designer's component container before the base control.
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
        /// Builds the layout: a 130-pixel panel docked at the top with three labels whose text is
        /// empty, and the grid filling the rest. It also wires the four grid event handlers that
        /// drive the logic above.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label6 = new Infragistics.Win.Misc.UltraLabel();
            this.label4 = new Infragistics.Win.Misc.UltraLabel();
            this.label3 = new Infragistics.Win.Misc.UltraLabel();
            this.ugDanhMucHS = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhMucHS)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.AutoScrollMinSize = new System.Drawing.Size(700, 129);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(974, 130);
            this.panel1.TabIndex = 81;
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance1.TextHAlignAsString = "Default";
            appearance1.TextVAlignAsString = "Default";
            this.label6.Appearance = appearance1;
            this.label6.AutoSize = true;
            this.label6.BackColorInternal = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 11.25F, System.Drawing.FontStyle.Bold);
            this.label6.Location = new System.Drawing.Point(330, 78);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(315, 22);
            this.label6.TabIndex = 86;
            this.label6.Text = "";
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance2.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance2.TextHAlignAsString = "Default";
            appearance2.TextVAlignAsString = "Default";
            this.label4.Appearance = appearance2;
            this.label4.AutoSize = true;
            this.label4.BackColorInternal = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 11.25F);
            this.label4.Location = new System.Drawing.Point(302, 52);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(370, 22);
            this.label4.TabIndex = 84;
            this.label4.Text = "";
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance3.TextHAlignAsString = "Default";
            appearance3.TextVAlignAsString = "Default";
            this.label3.Appearance = appearance3;
            this.label3.AutoSize = true;
            this.label3.BackColorInternal = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 20.25F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(271, 4);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(432, 40);
            this.label3.TabIndex = 82;
            this.label3.Text = "";
            // 
            // ugDanhMucHS
            // 
            this.ugDanhMucHS.AllowDrop = true;
            appearance4.BorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.ugDanhMucHS.DisplayLayout.Appearance = appearance4;
            this.ugDanhMucHS.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugDanhMucHS.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugDanhMucHS.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugDanhMucHS.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ugDanhMucHS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugDanhMucHS.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ugDanhMucHS.Location = new System.Drawing.Point(0, 130);
            this.ugDanhMucHS.Name = "ugDanhMucHS";
            this.ugDanhMucHS.Size = new System.Drawing.Size(974, 411);
            this.ugDanhMucHS.TabIndex = 83;
            this.ugDanhMucHS.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ugDanhSachHs_InitializeLayout);
            this.ugDanhMucHS.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugDanhSachHs_CellChange);
            this.ugDanhMucHS.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ugDanhSachHs_KeyDown);
            this.ugDanhMucHS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ugDanhSachHs_KeyPress);
            // 
            // _109_DanhSachHoSo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ugDanhMucHS);
            this.Controls.Add(this.panel1);
            this.Name = "_109_DanhSachHoSo";
            this.Size = new System.Drawing.Size(974, 541);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhMucHS)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
