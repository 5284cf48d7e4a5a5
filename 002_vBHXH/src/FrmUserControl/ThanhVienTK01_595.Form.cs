/*
 * Edits the household appendix of one TK1-TS grid row. The constructor copies the row's header
 * cells into editors and loads the caller's member objects into a string-only DataTable bound to
 * the grid. Each member is keyed by IdThanhVien in a dictionary. Picking a province re-filters the
 * district list, and picking a district re-filters the commune list. Ghi commits grid edits, then
 * compares each table row's RowState and id with the dictionary to fill the public add, update and
 * delete lists. The caller reads those lists and the header strings once the form has closed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using vBHXH.Base;

namespace vBHXH.FrmUserControl
{
    /// <summary>
    /// The household appendix of one TK1-TS row: the head of household, the household's
    /// address and code, and its members. Ghi hands the header and the added, changed and
    /// deleted members back (trangthai 1); Làm mới asks the caller to clear the appendix
    /// (trangthai 2); closing leaves it as it was (trangthai 0).
    /// </summary>
    public partial class ThanhVienTK01_595
    {
        /// <summary>
        /// Column order here must match the value order in Rows.Add below and the reads in Ghi; the
        /// MaMQH column carries the member's MoiQuanHe.
        /// </summary>
        private static readonly string[] CotThanhVien = { "HoTen", "NgaySinh", "CCNS", "GioiTinh", "MaMQH", "CMND", "DanToc", "QuocTich", "MaTinh_KS", "MaHuyen_KS", "MaXa_KS", "GhiChu" };

        /// <summary>
        /// Holds the caller's own member objects, not copies, so Ghi edits them in place before
        /// putting them in listAdd or listUpdate.
        /// </summary>
        private readonly Dictionary<string, ThanhVien_595> _thanhVienGoc = new Dictionary<string, ThanhVien_595>();
        private readonly string _idTK01;
        private readonly DataTable _dtThanhVien = new DataTable();
        private UltraComboEditor cbbTinh;
        private UltraComboEditor cbbHuyen;
        private UltraComboEditor cbbXa;
        private UltraGrid UGDanhSach;
        private UltraTextEditor txtHoTenChuHo, txtDienThoai, txtSoGiayTo, txtLoaiGiayTo, txtMaThon, txtMaSoHoGiaDinh, txtDiaChi;

        public int trangthai;
        public string hotenchuho, dienthoai, sogiayto, loaigiayto, matinh, mahuyen, maxa, mathon, masohogiadinh, diachihk;
        public List<ThanhVien_595> listAdd = new List<ThanhVien_595>();
        public List<ThanhVien_595> listUpdate = new List<ThanhVien_595>();
        public List<int> listDelete = new List<int>();
        public List<string> listDeleteF11 = new List<string>();

        public ThanhVienTK01_595(List<ThanhVien_595> listTV, UltraGridRow row, string ID_TK01)
        {
            InitializeComponent();
            // ID_TK01 is a column key: the stored id is that cell's value.
            _idTK01 = Convert.ToString(row.Cells[ID_TK01].Value);
            txtHoTenChuHo.Text = Convert.ToString(row.Cells["HoTen_ChuHo"].Value);
            txtDienThoai.Text = Convert.ToString(row.Cells["DienThoai"].Value);
            txtSoGiayTo.Text = Convert.ToString(row.Cells["SoGiayTo"].Value);
            txtLoaiGiayTo.Text = Convert.ToString(row.Cells["LoaiGiayTo"].Value);
            txtMaThon.Text = Convert.ToString(row.Cells["MaThon"].Value);
            txtMaSoHoGiaDinh.Text = Convert.ToString(row.Cells["MaSo_HoGiaDinh"].Value);
            txtDiaChi.Text = Convert.ToString(row.Cells["DiaChi_HK"].Value);
            cbbTinh.DataSource = CaseClass.LstTinhs;
            // The district value is set after the province because the province's ValueChanged
            // handler rebuilds the district list, and the commune likewise follows the district.
            cbbTinh.Value = Convert.ToString(row.Cells["MaTinh"].Value);
            cbbHuyen.Value = Convert.ToString(row.Cells["MaHuyen"].Value);
            cbbXa.Value = Convert.ToString(row.Cells["MaXa"].Value);

            _dtThanhVien.Columns.Add("IdThanhVien", typeof(string));
            foreach (var cot in CotThanhVien) _dtThanhVien.Columns.Add(cot, typeof(string));
            foreach (var tv in listTV)
            {
                // Writes the new Guid back into the caller's object so that every member can be
                // keyed.
                if (string.IsNullOrEmpty(tv.IdThanhVien)) tv.IdThanhVien = Guid.NewGuid().ToString();
                // If two members share an id, the later one replaces the earlier here, yet both
                // rows stay in the table and both map to that later object.
                _thanhVienGoc[tv.IdThanhVien] = tv;
                _dtThanhVien.Rows.Add(tv.IdThanhVien, tv.HoTen, tv.NgaySinh, tv.CCNS, tv.GioiTinh, tv.MoiQuanHe, tv.CMND, tv.DanToc, tv.QuocTich, tv.MaTinh_KS, tv.MaHuyen_KS, tv.MaXa_KS, tv.GhiChu);
            }
            // Marks every loaded row Unchanged, so that in Ghi RowState shows only what the user
            // edited, added or deleted.
            _dtThanhVien.AcceptChanges();
            UGDanhSach.DataSource = _dtThanhVien;
            UGDanhSach.FixGrid();
            UGDanhSach.DisplayLayout.Bands[0].Columns["IdThanhVien"].Hidden = true;
        }

        private void cbbTinh_ValueChanged(object sender, EventArgs e)
        {
            if (cbbTinh.Value == null) return;
            // Runs on every province change; a null province keeps the previous district list.
            cbbHuyen.DataSource = CaseClass.Lstdm_huyens.Where(IsHuyenOfSelectedTinh).ToList();
        }

        private void cbbHuyen_ValueChanged(object sender, EventArgs e)
        {
            if (cbbTinh.Value == null || cbbHuyen.Value == null) return;
            cbbXa.DataSource = CaseClass.Lstdm_xas.Where(IsXaOfSelectedHuyen).ToList();
        }

        private void btnGhi_Click(object sender, EventArgs e)
        {
            // Commits a cell still in edit mode to the DataTable before it is read.
            UGDanhSach.UpdateData();
            // The header values must be set before the loop, because CungHo compares each member
            // with matinh and mahuyen.
            hotenchuho = txtHoTenChuHo.Text.Trim();
            dienthoai = txtDienThoai.Text.Trim();
            sogiayto = txtSoGiayTo.Text.Trim();
            loaigiayto = txtLoaiGiayTo.Text.Trim();
            matinh = Convert.ToString(cbbTinh.Value);
            mahuyen = Convert.ToString(cbbHuyen.Value);
            maxa = Convert.ToString(cbbXa.Value);
            mathon = txtMaThon.Text.Trim();
            masohogiadinh = txtMaSoHoGiaDinh.Text.Trim();
            diachihk = txtDiaChi.Text.Trim();
            foreach (DataRow dr in _dtThanhVien.Rows)
            {
                // A row added and then deleted in the grid is removed outright and never reaches
                // here; only rows loaded from the caller come back as Deleted.
                if (dr.RowState == DataRowState.Deleted)
                {
                    // A member already saved is deleted from the database too; every deleted
                    // member leaves the form's list.
                    var goc = _thanhVienGoc[(string)dr["IdThanhVien", DataRowVersion.Original]];
                    // ID 0 means the member was never saved, so only its form-side id is reported.
                    if (goc.ID > 0) listDelete.Add(goc.ID);
                    listDeleteF11.Add(goc.IdThanhVien);
                    continue;
                }
                // Changing the header's province or district makes every kept member fail CungHo.
                // For example, moving the household from province 01 to 02 sends all unedited
                // members to listUpdate.
                if (dr.RowState == DataRowState.Unchanged && !IsMoi(dr) && CungHo(_thanhVienGoc[(string)dr["IdThanhVien"]])) continue;
                ThanhVien_595 tv;
                if (IsMoi(dr))
                {
                    // A member of checkCH 1 keeps its original object and is re-added; a row typed
                    // in the grid has a DBNull id and gets a new object with a fresh Guid.
                    tv = dr["IdThanhVien"] is string id && _thanhVienGoc.ContainsKey(id) ? _thanhVienGoc[id] : new ThanhVien_595 { IdThanhVien = Guid.NewGuid().ToString() };
                    listAdd.Add(tv);
                }
                else
                {
                    tv = _thanhVienGoc[(string)dr["IdThanhVien"]];
                    listUpdate.Add(tv);
                }
                // Added and updated members take the household's province and district; the
                // commune is not copied to them.
                tv.Id_TK01 = _idTK01;
                tv.MaTinh = matinh;
                tv.MaHuyen = mahuyen;
                tv.HoTen = Convert.ToString(dr["HoTen"]);
                tv.NgaySinh = Convert.ToString(dr["NgaySinh"]);
                tv.CCNS = Convert.ToString(dr["CCNS"]);
                tv.GioiTinh = Convert.ToString(dr["GioiTinh"]);
                tv.MoiQuanHe = Convert.ToString(dr["MaMQH"]);
                tv.CMND = Convert.ToString(dr["CMND"]);
                tv.DanToc = Convert.ToString(dr["DanToc"]);
                tv.QuocTich = Convert.ToString(dr["QuocTich"]);
                tv.MaTinh_KS = Convert.ToString(dr["MaTinh_KS"]);
                tv.MaHuyen_KS = Convert.ToString(dr["MaHuyen_KS"]);
                tv.MaXa_KS = Convert.ToString(dr["MaXa_KS"]);
                tv.GhiChu = Convert.ToString(dr["GhiChu"]);
            }
            // trangthai is 1 only on this path; Làm mới sets 2, and Đóng or the close box leave it
            // at 0.
            trangthai = 1;
            Close();
        }

        /// <summary>
        /// A member not yet in the caller's list: a row typed here, or the member the caller
        /// made up from the TK1-TS row itself (checkCH 1).
        /// </summary>
        private bool IsMoi(DataRow dr)
        {
            // A DBNull id fails the string pattern, so a row typed in the grid counts as new.
            return !(dr["IdThanhVien"] is string id) || !_thanhVienGoc.ContainsKey(id) || _thanhVienGoc[id].checkCH == 1;
        }

        /// <summary>
        /// A member already of the household written in the header: the caller's save matches
        /// members to their row by the household's province and district.
        /// </summary>
        private bool CungHo(ThanhVien_595 tv)
        {
            return tv.MaTinh == matinh && tv.MaHuyen == mahuyen;
        }

        private void btnLamMoi_Click(object sender, EventArgs e)
        {
            trangthai = 2;
            Close();
        }

        private void btnXoaDong_Click(object sender, EventArgs e)
        {
            // Deletes without a confirmation prompt; Ghi sees the row as Deleted only if it was
            // loaded from the caller.
            if (UGDanhSach.ActiveRow != null) UGDanhSach.ActiveRow.Delete(false);
        }

        /// <summary>
        /// Builds the layout in code: a four-column table pairs each label with its editor, two
        /// pairs to a line, above the grid and a right-to-left button strip.
        /// </summary>
        private void InitializeComponent()
        {
            this.Name = "ThanhVienTK01_595";
            Text = "Phụ lục thành viên hộ gia đình";
            Width = 900;
            Height = 560;
            var bang = new TableLayoutPanel { Dock = DockStyle.Top, ColumnCount = 4, AutoSize = true };
            UltraTextEditor oNhap(string nhan)
            {
                var o = new UltraTextEditor { Dock = DockStyle.Fill };
                bang.Controls.Add(new Label { Text = nhan, AutoSize = true, Anchor = AnchorStyles.Left });
                bang.Controls.Add(o);
                return o;
            }
            UltraComboEditor oChon(string nhan, string hienThi, string giaTri)
            {
                var o = new UltraComboEditor { Dock = DockStyle.Fill, DisplayMember = hienThi, ValueMember = giaTri };
                bang.Controls.Add(new Label { Text = nhan, AutoSize = true, Anchor = AnchorStyles.Left });
                bang.Controls.Add(o);
                return o;
            }
            txtHoTenChuHo = oNhap("Họ tên chủ hộ");
            txtDienThoai = oNhap("Số điện thoại");
            txtLoaiGiayTo = oNhap("Loại giấy tờ");
            txtSoGiayTo = oNhap("Số giấy tờ");
            cbbTinh = oChon("Tỉnh", "ten_tinh", "ma_tinh");
            cbbHuyen = oChon("Huyện", "ten_huyen", "ma_huyen");
            cbbXa = oChon("Xã", "ten_xa", "ma_xa");
            txtMaThon = oNhap("Thôn");
            txtMaSoHoGiaDinh = oNhap("Mã số hộ gia đình");
            txtDiaChi = oNhap("Địa chỉ");
            cbbTinh.ValueChanged += cbbTinh_ValueChanged;
            cbbHuyen.ValueChanged += cbbHuyen_ValueChanged;

            UGDanhSach = new UltraGrid { Dock = DockStyle.Fill };
            var nut = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            var btnDong = new UltraButton { Text = "Đóng" };
            var btnGhi = new UltraButton { Text = "Ghi" };
            var btnLamMoi = new UltraButton { Text = "Làm mới" };
            var btnXoaDong = new UltraButton { Text = "Xóa dòng" };
            btnDong.Click += (s, e) => Close();
            btnGhi.Click += btnGhi_Click;
            btnLamMoi.Click += btnLamMoi_Click;
            btnXoaDong.Click += btnXoaDong_Click;
            nut.Controls.AddRange(new Control[] { btnDong, btnGhi, btnLamMoi, btnXoaDong });
            FGiaoDienMau_Fill_Panel.ClientArea.Controls.Add(UGDanhSach);
            FGiaoDienMau_Fill_Panel.ClientArea.Controls.Add(nut);
            FGiaoDienMau_Fill_Panel.ClientArea.Controls.Add(bang);
        }
    }
}
