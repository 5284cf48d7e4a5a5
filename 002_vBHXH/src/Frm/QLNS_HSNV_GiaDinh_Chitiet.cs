/*
 * Fills the combos, then shows the passed family-member object's fields. The birth-place combos
 * cascade, province to district to commune. Save validates, writes every field back into that same
 * object and closes with OK; Exit closes without touching it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using nhibernateCor.Domain;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH.Frm
{
    /// <summary>
    /// Edits one family member of an employee's record (the family tab of QLNS_ChiTietHoSoNV). Like the other
    /// detail dialogs it writes nothing to the database: Save copies the fields into the object the caller passed
    /// and closes with OK; the record screen stores its family list when it is saved.
    /// </summary>
    public partial class QLNS_HSNV_GiaDinh_Chitiet : FrmControl
    {
        public ns_hosonhansu_GiaDinh _ns_hosonhansu_GiaDinh { get; set; }

        private readonly List<ns_hosonhansu_GiaDinh> _lstGiaDinh;

        public QLNS_HSNV_GiaDinh_Chitiet(ns_hosonhansu_GiaDinh nsHosonhansuGiaDinh, List<ns_hosonhansu_GiaDinh> lst)
        {
            InitializeComponent();
            _ns_hosonhansu_GiaDinh = nsHosonhansuGiaDinh;
            // A null list becomes empty so the duplicate check in ValidateData can run without a
            // null test.
            _lstGiaDinh = lst ?? new List<ns_hosonhansu_GiaDinh>();
            LoadComboBox();
            LoadForm();
        }

        private void LoadComboBox()
        {
            CaseClass.GetEnum<sdenum.GioiTinh>(ucGioiTinh);
            CreateUltraCombo(ucLoaiGiayTo, CaseClass.lstCCNS, nameof(LoaiGiayTo.TenGiayTo), nameof(LoaiGiayTo.MaID));
            CreateUltraCombo(ucTinhKS, CaseClass.LstTinhs, nameof(dm_tinh.ten_tinh), nameof(dm_tinh.ma));
        }

        public override void LoadForm()
        {
            var gd = _ns_hosonhansu_GiaDinh;
            txtHoTen.Text = gd.HoTen;
            txtMaSoBHXH.Text = gd.MaSoBHXH;
            txtCMND.Text = gd.CMND;
            // Gender is stored as the enum's name. Any non-null value other than the name of Nam
            // selects Nu, so "Nu" and "" both show as Nu.
            if (gd.GioiTinh != null) ucGioiTinh.Value = gd.GioiTinh == sdenum.GioiTinh.Nam.ToString() ? (int)sdenum.GioiTinh.Nam : (int)sdenum.GioiTinh.Nu;
            txtNamSinh.Text = gd.NamSinh;
            // LoaiGiayTo is stored as the number in text. A value that does not parse, or null,
            // leaves the combo empty.
            if (int.TryParse(gd.LoaiGiayTo, out int loai)) ucLoaiGiayTo.Value = loai;
            txtNgheNghiep.Text = gd.NgheNghiep;
            txtQuanHe.Text = gd.QuanHe;
            // Only the exact name of EnumTrueFalse.True ticks the box; null or any other text
            // leaves it unticked.
            ckPhuThuoc.Checked = gd.PhuThuoc == EnumTrueFalse.True.ToString();
            // Province, district and commune must be set in this order. Each ValueChanged handler
            // rebuilds the next list and clears its value, so a lower value set first would be
            // wiped.
            ucTinhKS.Value = gd.MaTinh_KS;
            ucHuyenKS.Value = gd.MaHuyen_KS;
            ucXaKS.Value = gd.MaXa_KS;
        }

        /// <summary>The district list follows the chosen province, the commune list the chosen district.</summary>
        private void ucTinhKS_ValueChanged(object sender, EventArgs e)
        {
            var ma = ucTinhKS.Value?.ToString();
            // With no province chosen, ma is null and only districts whose ma_tinh is null match.
            CreateUltraCombo(ucHuyenKS, CaseClass.Lstdm_huyens.Where(h => h.ma_tinh == ma).ToList(), nameof(dm_huyen.ten_huyen), nameof(dm_huyen.ma));
            ucHuyenKS.Value = null;
        }

        private void ucHuyenKS_ValueChanged(object sender, EventArgs e)
        {
            var ma = ucHuyenKS.Value?.ToString();
            CreateUltraCombo(ucXaKS, CaseClass.Lstdm_xas.Where(x => x.ma_huyen == ma).ToList(), nameof(dm_xa.ten_xa), nameof(dm_xa.ma));
            ucXaKS.Value = null;
        }

        /// <summary>True when the data is invalid: no name, or a BHXH code that another member of the list already has.</summary>
        protected override bool ValidateData()
        {
            if (string.IsNullOrWhiteSpace(txtHoTen.Text))
            {
                ZMessageNotify.OkWarning("Hãy nhập họ tên.", "Thông báo");
                return true;
            }
            var ma = txtMaSoBHXH.Text.Trim();
            // The reference check skips the member being edited, so saving it again with its own
            // code passes. An empty code is never checked for duplicates.
            if (ma.Length > 0 && _lstGiaDinh.Any(p => p != _ns_hosonhansu_GiaDinh && p.MaSoBHXH == ma))
            {
                ZMessageNotify.OkWarning("Mã số BHXH vừa nhập đã có trong danh sách gia đình.", "Thông báo");
                return true;
            }
            return false;
        }

        private void btnLuu_Click(object sender, EventArgs e)
        {
            try
            {
                if (ValidateData()) return;
                var gd = _ns_hosonhansu_GiaDinh;
                gd.HoTen = txtHoTen.Text.Trim();
                gd.MaSoBHXH = txtMaSoBHXH.Text.Trim();
                gd.CMND = txtCMND.Text.Trim();
                // Writes the enum name back, the form LoadForm reads: value 0 or 1 becomes the
                // matching enum name.
                gd.GioiTinh = ucGioiTinh.Value == null ? null : ((sdenum.GioiTinh)Convert.ToInt32(ucGioiTinh.Value)).ToString();
                gd.NamSinh = txtNamSinh.Text.Trim();
                gd.LoaiGiayTo = ucLoaiGiayTo.Value?.ToString();
                gd.NgheNghiep = txtNgheNghiep.Text.Trim();
                gd.QuanHe = txtQuanHe.Text.Trim();
                gd.PhuThuoc = (ckPhuThuoc.Checked ? EnumTrueFalse.True : EnumTrueFalse.False).ToString();
                gd.MaTinh_KS = ucTinhKS.Value?.ToString();
                gd.MaHuyen_KS = ucHuyenKS.Value?.ToString();
                gd.MaXa_KS = ucXaKS.Value?.ToString();
                // OK tells the caller the object now holds the edits. Fields are copied only after
                // validation passes, so a rejected save leaves the object unchanged.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        private void btnThoat_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
