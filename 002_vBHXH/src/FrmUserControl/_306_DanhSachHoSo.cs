/*
 * Shows and saves a checklist grid of dossier items for the record whose key is in IdRef.
 * Load_FormDanhSach and LoadDataGridview call GetAllHoSo. It looks up the record's receipt,
 * keeping the receipt ID in a hidden label ("0" when none). It then builds rows from saved list
 * entries, or, when there are none, from template items. Setting the grid's DataSource fires
 * InitializeLayout, which formats columns, hides or locks cells and refills LstDanhMucHs. Editing
 * a check cell runs CellChange, which keeps paired rows exclusive and raises CheckHoSo.
 * Ghi_DanhSachHoSo needs IdRef, Thang and Nam to hold integers; it adds or updates the receipt and
 * then each grid row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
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
    public class _306_DanhSachHoSo : UserControl
    {
        /// <summary>
        /// Signature of CheckHoSo: the new check state, a key string, and for attachment rows the
        /// Ten2 and BoSung1 cell texts.
        /// </summary>
        public delegate void CustomHandler(object sender, bool checkState, string i, string filename = "", string idLienKet = "");

        private readonly IhosoService _hosoSrv;
        private readonly IdanhsachhosoService _danhsachhosoSrv;
        private readonly Ihs_phieugiaonhanService _hsPhieugiaonhanSrv;

        /// <summary>
        /// Raised from CellChange after each edit of the check column; see the two call shapes
        /// there.
        /// </summary>
        public event CustomHandler CheckHoSo;

        /// <summary>
        /// Cleared by LoadDataGridview and refilled by InitializeLayout with one entry per row
        /// whose BangDuLieu is non-empty, pairing that value with the row's check state.
        /// </summary>
        public List<TrangThaiHoSo> LstDanhMucHs = new List<TrangThaiHoSo>();

        public string IdRef { get; set; }

        public bool ValidData { get; private set; }

        private readonly ValidateHighlight _validateHighlight;
        private ErrorProvider _errorProviderDate = null;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Hidden label that stores the receipt ID as text; "0" tells the save path to add a new
        /// receipt rather than update one.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel lbl_ID_Phieugiaonhan;
        private Infragistics.Win.Misc.UltraLabel label4;
        private Infragistics.Win.Misc.UltraLabel label3;
        private System.Windows.Forms.Panel panel3;
        private Infragistics.Win.UltraWinGrid.UltraGrid uG_DanhMucHS;
        private Infragistics.Win.Misc.UltraLabel label2;

        /// <summary>
        /// Parsed with int.Parse when saving, so it must hold an integer by then.
        /// </summary>
        public string Thang
        {
            get;
            set;
        }

        public string Nam
        {
            get;
            set;
        }

        /// <summary>
        /// Services come from the IoC container, so it must be configured before this control is
        /// constructed.
        /// </summary>
        public _306_DanhSachHoSo()
        {
            InitializeComponent();

            _hosoSrv = IoC.Resolve<IhosoService>();
            _hsPhieugiaonhanSrv = IoC.Resolve<Ihs_phieugiaonhanService>();
            _danhsachhosoSrv = IoC.Resolve<IdanhsachhosoService>();
            _validateHighlight = new ValidateHighlight();
        }

        public void Load_FormDanhSach()
        {
            // An empty IdRef loads nothing and leaves the grid as it was; a non-numeric one throws
            // from Int32.Parse to the caller.
            if (string.IsNullOrEmpty(IdRef)) return;
            LoadDataGridview(Int32.Parse(IdRef));
        }

        public void LoadDataGridview(int idref)
        {
            try
            {
                // Cleared before the new DataSource is assigned, because that assignment triggers
                // InitializeLayout, which adds entries again.
                LstDanhMucHs.Clear();
                uG_DanhMucHS.DataSource = GetAllHoSo(idref);
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Column order here fixes the cell indexes used elsewhere: 0 ID, 1 STT, 2 Ten, 3
        /// TrangThaiChon, 4 SoLuong, 5 BangDuLieu, 6 LoaiHienThi, 7 Ten2, 8 BoSung1. On an
        /// exception the error is shown and the table is returned as built so far, possibly with no
        /// columns.
        /// </summary>
        public DataTable GetAllHoSo(int idref)
        {
            var dt = new DataTable();
            try
            {
                var hs_phieugiaonhan = _hsPhieugiaonhanSrv.GetAll_phieugiaonhan_ByIDRef(idref);
                if (hs_phieugiaonhan.Count > 0)
                {
                    // With several receipts, the label ends up holding the ID of the last one in
                    // the list.
                    foreach (hs_phieugiaonhan hsPhieugiaonhan in hs_phieugiaonhan)
                    {
                        lbl_ID_Phieugiaonhan.Text = hsPhieugiaonhan.ID.ToString();
                        var nn = hsPhieugiaonhan.CT6 == null
                            ? DateTime.Now.ToString("dd/MM/yyyy").Split('/')
                            : hsPhieugiaonhan.CT6.Split('/');
                        DateTime ngaynhan;
                        DateTime.TryParseExact(string.Join("/", nn), "d/M/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out ngaynhan);
                    }
                }
                else
                {
                    // Marks the record as having no receipt, so the next save adds one.
                    lbl_ID_Phieugiaonhan.Text = "0";
                }
                dt.Columns.Add("ID", typeof(int));
                dt.Columns.Add("STT", typeof(string));
                dt.Columns.Add("Ten", typeof(string));
                dt.Columns.Add("TrangThaiChon", typeof(bool));
                dt.Columns.Add("SoLuong", typeof(string));
                dt.Columns.Add("BangDuLieu", typeof(string));
                dt.Columns.Add("LoaiHienThi", typeof(string));
                dt.Columns.Add("Ten2", typeof(string));
                dt.Columns.Add("BoSung1", typeof(string));
                var danhsachhoso = _danhsachhosoSrv.GetAll_HoSo_ByIDRef(idref);
                // Saved entries take priority; template items are used only when the record has no
                // saved entries.
                if (danhsachhoso.Count > 0)
                {
                    foreach (danhsachhoso ds in danhsachhoso)
                    {
                         dt.Rows.Add(new object[]
                                        {
                                            ds.ID, ds.STT, ds.Ten, ds.TrangThaiChon,
                                            ds.SoLuong == 0 ? null : ds.SoLuong.ToString(), ds.BangDuLieu, ds.LoaiHienThi,
                                            ds.Ten2, ds.BoSung1
                                        });
                    }
                }
                else
                {
                    // Template items of type txt306 are merged with those for the record's own
                    // Loai, read from IdRef, and then sorted by ThuTu.
                    var listHoSo = _hosoSrv.layTatCaHoSo_TheoLoai(MainResource.txt306).ToList();
                    var hosoBs =
                            _hosoSrv.layTatCaHoSo_TheoLoai(
                                CaseClass.IkykekhaiService.Getbykey(ConvertProcess.ConvertToInt(IdRef)).Loai.ToString());
                    if (hosoBs != null) listHoSo.AddRange(hosoBs);
                    listHoSo = listHoSo.OrderBy(c => c.ThuTu).ToList();
                    // A 14-digit number built from the current time, e.g. a time of 10:30:00 makes
                    // it end in 103000. Each template row takes the next integer (…103000,
                    // …103001, …), giving every row in this load a distinct BoSung1.
                    var bs1 = Convert.ToInt64(DateTime.Now.ToString("yyyyMMddHHmmss"));
                    foreach (hoso hoso1 in listHoSo)
                    {
                        // ID stays null (DBNull in the table), which the save path reads as an
                        // empty string and treats as a new row to add.
                        dt.Rows.Add(new object[]
                                        {
                                            null, hoso1.STT, hoso1.Ten, hoso1.TrangThaiChon, hoso1.SoLuong
                                            , hoso1.BangDuLieu, hoso1.LoaiHienThi, hoso1.Ten2, bs1++
                                        });
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
            return dt;
        }

        public bool ValidateData()
        {
            return true;
        }

        public bool Ghi_DanhSachHoSo()
        {
            try {
                // Failures inside Ghi_danhsachhoso propagate here, so true means the whole
                // save completed.
                Ghi_danhsachhoso(int.Parse(IdRef));
                return true;
            } catch (Exception ex) {
                ex.ShowException();
                return false;
            }
        }

        /// <summary>
        /// A failure anywhere is rethrown, so Ghi_DanhSachHoSo can report it and return false. Rows
        /// saved before the failure stay saved.
        /// </summary>
        private void Ghi_danhsachhoso(int idref)
        {
            try
            {
                var phieugiaonhan = new hs_phieugiaonhan();
                // One entity object is reused for every row; each pass overwrites its fields
                // before the add or update call.
                var danhsach = new danhsachhoso();

                //ghi phieu giao nhan
                phieugiaonhan.IdRef = idref;
                phieugiaonhan.CT2 = MainResource.txtct;
                phieugiaonhan.CT4 = "0";
                // Records the logged-in account's ID as text.
                phieugiaonhan.CT7 = DangNhap.TaiKhoanId.ToString();
                phieugiaonhan.Thang = int.Parse(Thang);
                phieugiaonhan.Nam = int.Parse(Nam);
                phieugiaonhan.Loai = int.Parse(MainResource.txt306);
                if (lbl_ID_Phieugiaonhan.Text.Equals("0"))
                {
                    // The new receipt ID is written to the label, so a second save updates this
                    // receipt instead of adding another.
                    danhsach.HoSoId = _hsPhieugiaonhanSrv.Add_Phieugiaonhan(phieugiaonhan);
                    lbl_ID_Phieugiaonhan.Text = danhsach.HoSoId.ToString();
                }
                else
                {
                    phieugiaonhan.ID = int.Parse(lbl_ID_Phieugiaonhan.Text);
                    danhsach.HoSoId = phieugiaonhan.ID;
                    _hsPhieugiaonhanSrv.Update_Phieugiaonhan(phieugiaonhan);
                    // After updating the receipt, its sign and send status is reset with empty and
                    // false values.
                    _hsPhieugiaonhanSrv.Update_Sign(phieugiaonhan.ID, "", false, "");
                    _hsPhieugiaonhanSrv.Update_Send(phieugiaonhan.ID, false);
                }

                UltraGridBand b;
                b = uG_DanhMucHS.DisplayLayout.Bands[0];

                // Only data rows are visited, in grid order; their cell values are read by the
                // column indexes set in GetAllHoSo.
                foreach (UltraGridRow r in b.GetRowEnumerator(GridRowType.DataRow))
                {
                    //lấy column id
                    UltraGridColumn colId = uG_DanhMucHS.DisplayLayout.Bands[0].Columns["ID"];
                    // An unsaved row's DBNull ID converts to "", which selects the add branch
                    // below.
                    string id = r.Cells[colId].Value.ToString();

                    danhsach.IdRef = idref;
                    danhsach.STT = r.Cells[1].Value.ToString();
                    danhsach.Ten = r.Cells[2].Value.ToString();
                    danhsach.TrangThaiChon = bool.Parse(r.Cells[3].Value.ToString());
                    // A blank count is stored as 0. A typed count has at most 9 digits
                    // (MaxLength), at most 999,999,999, so it fits in int.
                    danhsach.SoLuong = !string.IsNullOrEmpty(r.Cells[4].Value.ToString()) ? int.Parse(r.Cells[4].Value.ToString()) : 0;
                    danhsach.BangDuLieu = r.Cells["BangDuLieu"].Value.ToString();
                    danhsach.LoaiHienThi = int.Parse(r.Cells["LoaiHienThi"].Value.ToString());
                    danhsach.LoaiVanBan = MainResource.txt306;
                    danhsach.Ten2 = r.Cells["Ten2"].Value.ToString();
                    danhsach.BoSung1 = r.Cells["BoSung1"].Value.ToString();
                    // Rows that already have an ID are updated, and their sign and send status is
                    // reset as for the receipt.
                    if (id != "")
                    {
                        danhsach.ID = int.Parse(id);
                        _danhsachhosoSrv.Update_danhsachhoso(danhsach);
                        _danhsachhosoSrv.Update_Sign(danhsach.ID, "", false, "");
                        _danhsachhosoSrv.Update_Send(danhsach.ID, false);
                    }
                    else
                    {
                        // The new ID is stored in the grid cell, so saving again updates the row
                        // instead of adding it a second time.
                        r.Cells["ID"].Value =
                            _danhsachhosoSrv.Add_danhsachhoso(danhsach);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Deletes the entries and the receipt for IdRef, then reloads the grid. If the reload
        /// finds no saved rows, the label returns to "0" and the template rows come back.
        /// </summary>
        public void Xoa_danhsachhoso()
        {
            try
            {
                if (!String.IsNullOrEmpty(IdRef))
                {
                    _danhsachhosoSrv.Delete_danhsachhoso(IdRef);
                    _hsPhieugiaonhanSrv.Delete_Phieugiaonhan(IdRef);
                    // Invoke runs the reload on the control's UI thread and waits for it;
                    // LoadDataForm exists so the reload fits an Action.
                    this.Invoke(new Action(LoadDataForm));
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Runs whenever a DataSource is bound. Beyond formatting, it applies the per-row rules:
        /// counts shown only for checked rows, heading rows locked, and LstDanhMucHs filled.
        /// </summary>
        private void uG_DanhMucHS_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                //ẩn các cột không cần thiết
                e.Layout.Bands[0].Columns["BoSung1"].Hidden = true;
                e.Layout.Bands[0].Columns["Ten2"].Hidden = true;
                //format cột stt
                e.Layout.Bands[0].Columns["STT"].CellAppearance.BackColor = System.Drawing.Color.LightCyan;
                e.Layout.Bands[0].Columns["STT"].CellAppearance.TextHAlign = HAlign.Center;
                //tùy chỉnh số lượng
                e.Layout.Bands[0].Columns["SoLuong"].CellAppearance.TextHAlign = HAlign.Right;
                e.Layout.Bands[0].Columns["SoLuong"].MaxLength = 9;
                e.Layout.Bands[0].Columns["SoLuong"].Width = 90;
                e.Layout.Bands[0].Columns["SoLuong"].MaxWidth = 90;
                e.Layout.Bands[0].Columns["SoLuong"].MinWidth = 90;
                //tùy chỉnh độ rộng cột theo quy định
                e.Layout.Bands[0].Columns[0].Width = 10;
                e.Layout.Bands[0].Columns[1].Width = 140;
                e.Layout.Bands[0].Columns[2].Width = 20;
                e.Layout.Bands[0].Columns[3].Width = 20;

                for (var i = 0; i < uG_DanhMucHS.DisplayLayout.Bands[0].Columns.Count; i++)
                {
                    //bôi đen tiêu đề
                    e.Layout.Bands[0].Columns[i].Header.Appearance.FontData.Bold = DefaultableBoolean.True;
                    //canh chính giữa với giá trị cột
                    e.Layout.Bands[0].Columns[i].CellAppearance.TextVAlign = VAlign.Middle;
                }
                var layout = e.Layout;
                var ov = layout.Override;
                // Rows grow freely and cells wrap, so long item names show in full.
                ov.RowSizing = RowSizing.AutoFree;
                ov.CellMultiLine = DefaultableBoolean.True;

                // SoLuong stays shown at column level after FixGrid. The per-row Hidden
                // settings below decide what is actually shown.
                BaseClass.FixGrid((UltraGrid)sender, false, false);
                if (((UltraGrid)sender).DisplayLayout.Bands[0].Columns.Exists("SoLuong"))
                    ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["SoLuong"].Hidden = false;
                if (((UltraGrid)sender).DisplayLayout.Bands[0].Columns.Exists("TrangThaiChon"))
                {
                    ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["TrangThaiChon"].MinWidth = 100;
                    ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["TrangThaiChon"].Width = 100;
                    ((UltraGrid)sender).DisplayLayout.Bands[0].Columns["TrangThaiChon"].MaxWidth = 100;
                }

                // Clearing the active appearances keeps a selected row's own colours, such as the
                // LightCyan of heading rows.
                uG_DanhMucHS.DisplayLayout.Override.ActiveCellAppearance.Reset();
                uG_DanhMucHS.DisplayLayout.Override.ActiveRowAppearance.Reset();
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["STT"].Width = 10;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["Ten"].Width = 240;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["TrangThaiChon"].Width = 50;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["SoLuong"].Width = 30;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["ID"].Hidden = true;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["BangDuLieu"].Hidden = true;
                uG_DanhMucHS.DisplayLayout.Bands[0].Columns["LoaiHienThi"].Hidden = true;
                // These indexes need at least six rows. With fewer, the indexer throws, the error
                // is shown and the rest of the setup, including LstDanhMucHs, is skipped.
                uG_DanhMucHS.Rows[1].Cells[2].Activation = Activation.Disabled;
                uG_DanhMucHS.Rows[2].Cells[2].Activation = Activation.Disabled;
                uG_DanhMucHS.Rows[5].Cells[2].Activation = Activation.Disabled;
                // The loop locks the STT and Ten cells of every row, so only the check and count
                // cells stay editable.
                for (var i = 0; i < uG_DanhMucHS.Rows.Count; i++)
                {
                    uG_DanhMucHS.Rows[i].Cells[2].Activation = Activation.Disabled;
                    uG_DanhMucHS.Rows[i].Cells[1].Activation = Activation.Disabled;
                    // The count cell is visible only while the row is checked.
                    uG_DanhMucHS.Rows[i].Cells[4].Hidden = !bool.Parse(uG_DanhMucHS.Rows[i].Cells[3].Value.ToString());
                    if (!string.IsNullOrEmpty(uG_DanhMucHS.Rows[i].Cells[5].Value.ToString()))
                    {
                        LstDanhMucHs.Add(new TrangThaiHoSo()
                        {
                            TenHoSo = uG_DanhMucHS.Rows[i].Cells[5].Value.ToString(),
                            TrangThai = bool.Parse(uG_DanhMucHS.Rows[i].Cells[3].Value.ToString())
                        });
                    }
                    // LoaiHienThi "0" marks a heading row: no check box, no count, the whole row
                    // disabled and shown bold on LightCyan.
                    if (uG_DanhMucHS.Rows[i].Cells["LoaiHienThi"].Text == "0")
                    {
                        uG_DanhMucHS.DisplayLayout.Rows[i].Cells["TrangThaiChon"].Hidden = true;
                        uG_DanhMucHS.DisplayLayout.Rows[i].Cells["SoLuong"].Hidden = true;
                        uG_DanhMucHS.Rows[i].Activation = Activation.Disabled;
                        uG_DanhMucHS.Rows[i].Appearance.FontData.Bold = DefaultableBoolean.True;
                        uG_DanhMucHS.Rows[i].Appearance.BackColor = System.Drawing.Color.LightCyan;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Only edits of the check column (index 3) are handled; every other column returns at
        /// once.
        /// </summary>
        private void uG_DanhMucHS_CellChange(object sender, CellEventArgs e)
        {
            try
            {
                if (e.Cell.Column.Index != 3) return;
                //khai bao
                var stateChance = false;
                int row = e.Cell.Row.Index;
                if (StringComparer.OrdinalIgnoreCase.Equals(e.Cell.Column.Index, 3))
                {
                    // The cell's Text carries the state being entered, and it is parsed as a bool.
                    stateChance = bool.Parse(e.Cell.Text);
                    e.Cell.Row.Cells[4].Hidden = !stateChance;
                }
                else if (StringComparer.OrdinalIgnoreCase.Equals(e.Cell.Column.Index, 4))
                {
                    stateChance = true;
                }
                // Rows 1 and 2, rows 10 and 11, and rows 6 and 7 form exclusive pairs. Checking
                // one unchecks its partner and hides the partner's count. For example, checking
                // row 2 sets row 1 to false and hides row 1's SoLuong. Unchecking changes nothing
                // in the partner.
                if (row == 2 || row == 10)
                {
                    if (stateChance)
                    {
                        if (e.Cell.Row.Index == 2)
                        {
                            //Trường hợp giảm
                            uG_DanhMucHS.Rows[1].Cells[e.Cell.Column.Index].Value = !stateChance;
                            uG_DanhMucHS.Rows[1].Cells["SoLuong"].Hidden = stateChance;
                        }
                        if (e.Cell.Row.Index == 10)
                        {
                            //Trường hợp điều chỉnh
                            uG_DanhMucHS.Rows[11].Cells[e.Cell.Column.Index].Value = !stateChance;
                            uG_DanhMucHS.Rows[11].Cells["SoLuong"].Hidden = stateChance;
                        }
                    }
                }

                if (row == 1 || row == 11)
                {
                    if (stateChance)
                    {
                        if (e.Cell.Row.Index == 1)
                        {
                            //Trường hợp giảm
                            uG_DanhMucHS.Rows[2].Cells[e.Cell.Column.Index].Value = !stateChance;
                            uG_DanhMucHS.Rows[2].Cells["SoLuong"].Hidden = stateChance;
                        }
                        if (e.Cell.Row.Index == 11)
                        {
                            //Trường hợp điều chỉnh
                            uG_DanhMucHS.Rows[10].Cells[e.Cell.Column.Index].Value = !stateChance;
                            uG_DanhMucHS.Rows[10].Cells["SoLuong"].Hidden = stateChance;
                        }
                    }
                }

                if (row == 7)
                {
                    if (stateChance)
                    {
                        uG_DanhMucHS.Rows[6].Cells[e.Cell.Column.Index].Value = !stateChance;
                        uG_DanhMucHS.Rows[6].Cells["SoLuong"].Hidden = stateChance;
                    }
                }
                if (row == 6)
                {
                    if (stateChance)
                    {
                        uG_DanhMucHS.Rows[7].Cells[e.Cell.Column.Index].Value = !stateChance;
                        uG_DanhMucHS.Rows[7].Cells["SoLuong"].Hidden = stateChance;
                    }
                }
                // The active row's count visibility again follows the new state.
                uG_DanhMucHS.Rows[uG_DanhMucHS.ActiveRow.Index].Cells["SoLuong"].Hidden =
                    !stateChance;

                //send event
                if (e.Cell.Row.Cells[5].Value != null && !string.IsNullOrEmpty(e.Cell.Row.Cells[5].Value.ToString()) && !e.Cell.Row.Cells["BangDuLieu"].Value.ToString().ToLower().StartsWith(MainResource.txths_attachfile)) CheckHoSo(sender, stateChance, e.Cell.Row.Cells[5].Value.ToString());
                else
                CheckHoSo(sender, stateChance, MainResource.txths_attachfile, e.Cell.Row.Cells["Ten2"].Value.ToString(), e.Cell.Row.Cells["BoSung1"].Value.ToString());
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// In the count column, keystrokes other than digits and control keys such as Backspace are
        /// dropped; with MaxLength 9 this keeps typed counts within int range.
        /// </summary>
        private void uG_DanhMucHS_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (uG_DanhMucHS.ActiveCell == null) return;
                if (uG_DanhMucHS.ActiveCell.Column.Index == 4)
                {
                    if (!(char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar))) e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Disposes the designer's component container before the base control is disposed.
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
        /// Designer layout: a top panel with labels and the hidden receipt-ID label, and a fill
        /// panel with the grid. It wires the grid's InitializeLayout, CellChange and KeyPress
        /// handlers.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label2 = new Infragistics.Win.Misc.UltraLabel();
            this.label4 = new Infragistics.Win.Misc.UltraLabel();
            this.label3 = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_ID_Phieugiaonhan = new Infragistics.Win.Misc.UltraLabel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.uG_DanhMucHS = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uG_DanhMucHS)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.AutoScrollMinSize = new System.Drawing.Size(700, 129);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.lbl_ID_Phieugiaonhan);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(974, 130);
            this.panel2.TabIndex = 61;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance1.TextHAlignAsString = "Center";
            appearance1.TextVAlignAsString = "Middle";
            this.label2.Appearance = appearance1;
            this.label2.AutoSize = true;
            this.label2.BackColorInternal = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(325, 78);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(324, 42);
            this.label2.TabIndex = 113;
            this.label2.Text = "label2";
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance2.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance2.TextHAlignAsString = "Center";
            this.label4.Appearance = appearance2;
            this.label4.AutoSize = true;
            this.label4.BackColorInternal = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Italic);
            this.label4.Location = new System.Drawing.Point(362, 50);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(251, 22);
            this.label4.TabIndex = 30;
            this.label4.Text = "label4";
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance3.TextHAlignAsString = "Center";
            appearance3.TextVAlignAsString = "Middle";
            this.label3.Appearance = appearance3;
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Times New Roman", 20.25F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(271, 4);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(432, 40);
            this.label3.TabIndex = 28;
            this.label3.Text = "label3";
            // 
            // lbl_ID_Phieugiaonhan
            // 
            this.lbl_ID_Phieugiaonhan.AutoSize = true;
            this.lbl_ID_Phieugiaonhan.Location = new System.Drawing.Point(594, 101);
            this.lbl_ID_Phieugiaonhan.Name = "lbl_ID_Phieugiaonhan";
            this.lbl_ID_Phieugiaonhan.Size = new System.Drawing.Size(0, 0);
            this.lbl_ID_Phieugiaonhan.TabIndex = 43;
            this.lbl_ID_Phieugiaonhan.Visible = false;
            // 
            // panel3
            // 
            this.panel3.AutoSize = true;
            this.panel3.Controls.Add(this.uG_DanhMucHS);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 130);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(974, 411);
            this.panel3.TabIndex = 64;
            // 
            // uG_DanhMucHS
            // 
            appearance4.BorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.uG_DanhMucHS.DisplayLayout.Appearance = appearance4;
            this.uG_DanhMucHS.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.uG_DanhMucHS.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.uG_DanhMucHS.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.uG_DanhMucHS.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.uG_DanhMucHS.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.uG_DanhMucHS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uG_DanhMucHS.Font = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uG_DanhMucHS.Location = new System.Drawing.Point(0, 0);
            this.uG_DanhMucHS.Name = "uG_DanhMucHS";
            this.uG_DanhMucHS.Size = new System.Drawing.Size(974, 411);
            this.uG_DanhMucHS.TabIndex = 51;
            this.uG_DanhMucHS.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.uG_DanhMucHS_InitializeLayout);
            this.uG_DanhMucHS.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.uG_DanhMucHS_CellChange);
            this.uG_DanhMucHS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.uG_DanhMucHS_KeyPress);
            // 
            // _306_DanhSachHoSo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Name = "_306_DanhSachHoSo";
            this.Size = new System.Drawing.Size(974, 541);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uG_DanhMucHS)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Parameterless wrapper, so the reload can be passed as an Action to Invoke.
        /// </summary>
        void LoadDataForm()
        {
            Load_FormDanhSach();
        }
    }
}
