/*
 * Edits one employee's labour contract and salary record in a dialog, working in place on the two
 * objects the caller passes in. The constructor binds the contract-type list first, then LoadForm
 * copies the stored values into the editors, but only in update mode. An option set picks the
 * salary basis, either a coefficient ("Hệ số lương") or a fixed amount ("Mức lương"), and only the
 * matching tab is shown. Leaving the start date or the contract type recomputes the end date from
 * that type's length in months. Save writes the editors back onto the same objects and returns
 * true; nothing in this class persists them.
 */
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using log4net;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using nhibernateHlp;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH.Frm
{
    public partial class QLNS_HSNV_Luong_Chitiet : FrmControl
    {
        /// <summary>
        /// Contract record that the form edits in place. LoadForm reads it in update mode, and Save
        /// overwrites its fields from the controls.
        /// </summary>
        public nhibernateCor.Domain.ns_hosonhansu_HDLD _nsHosonhansuHdld { get; set; }
        private readonly Ins_chucvuService _ns_chucvuSrv;
        private readonly Ins_hosonhansu_LuongService _ns_hosonhansu_LuongSrv;
        private readonly Ins_hosonhansuService _ns_hosonhansuSrv;
        private readonly Ins_hosonhansu_HDLDService _ns_hosonhansu_HDLDSrv;
        private readonly Ins_hopdongService _nsHopdongService;
        /// <summary>
        /// Salary record edited in place. TuyChonMucDong true means the coefficient basis (tab
        /// "0"), and false means the fixed-amount basis (tab "1").
        /// </summary>
        public ns_hosonhansu_Luong _ns_hosonhansu_Luong { get; set; }

        private readonly ValidateHighlight _validateHighlight;

        private ns_phongban pb;
        private int nhanvienId;
        private string MaNV;
        /// <summary>
        /// Mode flag from the constructor. Only 1 loads existing values in LoadForm. Only 0 makes
        /// Save reset the contract ID to 0 and stamp Ma_Luong. Any other value behaves like a new
        /// record on load and like an update on save.
        /// </summary>
        private int insertorupdate;
        /// <summary>
        /// Set to true only in LoadForm, when the user answers No to the bad-format prompt. Nothing
        /// inside this class reads it.
        /// </summary>
        public bool isclose;

        private List<ns_hosonhansu_Luong> _lstNsHosonhansuLuongs = new List<ns_hosonhansu_Luong>();
        /// <summary>
        /// Contract types filled by LoadComboBox. dtpHieuLucTu_Leave looks up the selected type's
        /// ThoiGian here by ID.
        /// </summary>
        private List<ns_hopdong> lstHopdongs = new List<ns_hopdong>();
        private List<ns_hosonhansu_HDLD> lstHosonhansuHdlds = new List<ns_hosonhansu_HDLD>();
        private List<ns_hosonhansu_Luong> lstHosonhansuLuongs = new List<ns_hosonhansu_Luong>();
        private List<dm_tinh> lstdm_tinh = new List<dm_tinh>();

        /// <summary>
        /// nsHosonhansuLuong must not be null, because its ID is read below. Ma_Luong is kept as
        /// MaNV and used by Save only in insert mode (0).
        /// </summary>
        public QLNS_HSNV_Luong_Chitiet(ns_hosonhansu_Luong nsHosonhansuLuong, List<ns_hosonhansu_Luong> lst, ns_hosonhansu_HDLD nsHosonhansuHdld
            , List<ns_hosonhansu_HDLD> lstHopDong, int IDNhanvien, string Ma_Luong, int InsertOrUpdate)
        {
            InitializeComponent();
            _ns_chucvuSrv = IoC.Resolve<Ins_chucvuService>();
            _nsHopdongService = IoC.Resolve<Ins_hopdongService>();
            _validateHighlight = new ValidateHighlight();
            // Runs after InitializeComponent, so every designer control already exists when the
            // tab order is rebuilt.
            TabIndexProcess.OderByTabIndexControlInControlContainer(this, true);
            this.nhanvienId = IDNhanvien;
            this.MaNV = Ma_Luong;
            this.isclose = false;
            var ramdom = nsHosonhansuLuong.ID;
            this._ns_hosonhansu_Luong = nsHosonhansuLuong;
            this._nsHosonhansuHdld = nsHosonhansuHdld;
            this.insertorupdate = InsertOrUpdate;
            lstHosonhansuLuongs = lst;
            lstHosonhansuHdlds = lstHopDong;
            // LoadComboBox must run before LoadForm. Otherwise ucLoaiHopDong has no rows yet when
            // LoadForm assigns the stored LoadHopDong value to it.
            LoadComboBox();
            LoadForm();
        }

        /// <summary>
        /// Binds contract types to ucLoaiHopDong, showing Ten and holding ID as the value. A null
        /// or empty result leaves the combo unbound. Exceptions are shown and swallowed, so the
        /// constructor still goes on to LoadForm.
        /// </summary>
        public void LoadComboBox()
        {
            try
            {
                lstHopdongs = _nsHopdongService.GetAll();
                if (lstHopdongs != null && lstHopdongs.Count > 0)
                {
                    CreateUltraCombo(
                        ucLoaiHopDong, lstHopdongs, nameof(ns_hopdong.Ten), nameof(ns_hopdong.ID));
                }
                List<ns_chucvu> lstChucVu = _ns_chucvuSrv.GetAll();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// In update mode, each contract field is copied only when it is non-empty. Each salary
        /// string is then range-checked. A failing value blanks its editor (DBNull) and adds its
        /// label to strErr, and the user is asked about all failures at once.
        /// </summary>
        public override void LoadForm()
        {
            string strErr = "";
            if (insertorupdate == 1)
            {
                if (!ConvertProcess.StrIsNullOrEmpty(_nsHosonhansuHdld.NgayKy))
                    dtpNgayKy.Value = _nsHosonhansuHdld.NgayKy;
                if (!ConvertProcess.StrIsNullOrEmpty(_nsHosonhansuHdld.SoHopDong)) txtSoHopDong.Value = _nsHosonhansuHdld.SoHopDong;
                if (!ConvertProcess.StrIsNullOrEmpty(_nsHosonhansuHdld.HieuLucDen)) dtpHieuLucDen.Value = _nsHosonhansuHdld.HieuLucDen;
                if (!ConvertProcess.StrIsNullOrEmpty(_nsHosonhansuHdld.HieuLucTu)) dtpHieuLucTu.Value = _nsHosonhansuHdld.HieuLucTu;
                if (!ConvertProcess.StrIsNullOrEmpty(_nsHosonhansuHdld.LoaiHopDong)) ucLoaiHopDong.Value = _nsHosonhansuHdld.LoaiHopDong;
                if (!ConvertProcess.StrIsNullOrEmpty(_nsHosonhansuHdld.GhiChu)) txtGhiChu.Value = _nsHosonhansuHdld.GhiChu;
                if (!string.IsNullOrEmpty(_ns_hosonhansu_Luong.TuyChonMucDong.ToString()))
                {

                    if (_ns_hosonhansu_Luong.TuyChonMucDong)
                    {
                        ultraOptionSet1.CheckedIndex = 0;
                        if (_ns_hosonhansu_Luong.HSL_CB.IsNotNullOrEmpty())
                        {
                            // The coefficient must lie strictly between 0 and 100. For example,
                            // "2.34" loads, while "0" or "100" is blanked and reported.
                            if (_ns_hosonhansu_Luong.HSL_CB.ConvertToDouble() > 0 && _ns_hosonhansu_Luong.HSL_CB.ConvertToDouble() < 100)
                                txtTienLuong_HSL.Value = _ns_hosonhansu_Luong.HSL_CB;
                            else
                            {
                                strErr += "Hệ số lương cũ";
                                txtTienLuong_HSL.Value = DBNull.Value;
                            }
                        }
                        else
                            txtTienLuong_HSL.Value = DBNull.Value;
                        // Tab "0" is already visible from the designer, so this branch only has to
                        // hide tab "1".
                        ultraTabMucDong.Tabs["1"].Visible = false;

                        if (_ns_hosonhansu_Luong.PC_CV.IsNotNullOrEmpty())
                        {
                            if (_ns_hosonhansu_Luong.PC_CV.ConvertToDouble() > 0 && _ns_hosonhansu_Luong.PC_CV.ConvertToDouble() < 100)
                                txtPhuCapCV_HSL.Value = _ns_hosonhansu_Luong.PC_CV;
                            else
                            {
                                strErr += ", Phụ cấp chức vụ HSL";
                                txtPhuCapCV_HSL.Value = DBNull.Value;
                            }
                        }
                        else
                            txtPhuCapCV_HSL.Value = DBNull.Value;
                        if (_ns_hosonhansu_Luong.PC_TNVK.IsNotNullOrEmpty())
                        {
                            // TNVK (and TNN below) must be a whole number strictly between 0 and
                            // 100. "5" loads, while "5.5" fails the % 1 test and "0" fails the > 0
                            // test.
                            if (_ns_hosonhansu_Luong.PC_TNVK.ConvertToDouble() % 1 == 0 && _ns_hosonhansu_Luong.PC_TNVK.ConvertToDouble() > 0 && _ns_hosonhansu_Luong.PC_TNVK.ConvertToDouble() < 100)
                            {
                                txtPhuCapTNVK_HSL.Value = _ns_hosonhansu_Luong.PC_TNVK;
                            }
                            else
                            {
                                txtPhuCapTNVK_HSL.Value = DBNull.Value;
                                strErr += ", Phụ cấp TNVK HSL";
                            }
                        }
                        else
                            txtPhuCapTNVK_HSL.Value = DBNull.Value;
                        if (_ns_hosonhansu_Luong.PC_TNN.IsNotNullOrEmpty())
                        {
                            if (_ns_hosonhansu_Luong.PC_TNN.ConvertToDouble() % 1 == 0 && _ns_hosonhansu_Luong.PC_TNN.ConvertToDouble() > 0 && _ns_hosonhansu_Luong.PC_TNN.ConvertToDouble() < 100)
                            {
                                txtPhuCapTNN_HSL.Value = _ns_hosonhansu_Luong.PC_TNN;
                            }
                            else
                            {
                                txtPhuCapTNN_HSL.Value = DBNull.Value;
                                strErr += ", Phụ cấp TNN HSL";
                            }
                        }
                        else
                            txtPhuCapTNN_HSL.Value = DBNull.Value;
                        if (_ns_hosonhansu_Luong.PC_Luong.StrNotNullOrEmpty())
                        {
                            // Only a fractional part is rejected here; no range is checked.
                            // "1500000" loads, while "1500000.5" is blanked and reported.
                            if (_ns_hosonhansu_Luong.PC_Luong.ToDecimal() % 1 > 0)
                            {
                                txtPhuCapLuong_HSL.Value = DBNull.Value;
                                strErr += ", Phụ cấp lưu động";
                            }
                            else
                                txtPhuCapLuong_HSL.Value = _ns_hosonhansu_Luong.PC_Luong;
                        }
                        else
                            txtPhuCapLuong_HSL.Value = DBNull.Value;
                        if (_ns_hosonhansu_Luong.CacKhoanBoSung.IsNotNullOrEmpty())
                        {
                            if (_ns_hosonhansu_Luong.CacKhoanBoSung.ToDecimal() % 1 > 0)
                            {
                                txtPhuCapBoSung_HSL.Value = DBNull.Value;
                                strErr += ", Phụ cấp bổ sung";
                            }
                            else
                                txtPhuCapBoSung_HSL.Value = _ns_hosonhansu_Luong.CacKhoanBoSung;
                        }
                        else
                            txtPhuCapBoSung_HSL.Value = DBNull.Value;
                    }
                    else
                    {
                        // The fixed-amount branch uses different checks from the coefficient
                        // branch. Here PC_CV may be 0, and TNVK and TNN only need to be whole
                        // numbers below 1000.
                        ultraOptionSet1.CheckedIndex = 1;
                        if (_ns_hosonhansu_Luong.MucLuong.StrNotNullOrEmpty())
                        {
                            if (_ns_hosonhansu_Luong.MucLuong.ToDecimal() % 1 > 0)
                            {
                                txtTienLuong_ML.Value = DBNull.Value;
                                strErr += "Mức lương";
                            }
                            else
                                txtTienLuong_ML.Value = _ns_hosonhansu_Luong.MucLuong;
                        }
                        else
                            txtTienLuong_ML.Value = DBNull.Value;
                        if (_ns_hosonhansu_Luong.PC_CV.StrNotNullOrEmpty())
                        {
                            // Accepts 0 up to, but not including, 100. "0" loads here, although
                            // the coefficient branch rejects it.
                            if (_ns_hosonhansu_Luong.PC_CV.ToDecimal() < 0 || _ns_hosonhansu_Luong.PC_CV.ToDecimal() >= 100)
                            {
                                txtPhuCapCV_ML.Value = DBNull.Value;
                                strErr += ", Phụ cấp chức vụ HSL";
                            }
                            else
                                txtPhuCapCV_ML.Value = _ns_hosonhansu_Luong.PC_CV;
                        }
                        else
                            txtPhuCapCV_ML.Value = DBNull.Value;
                        if (_ns_hosonhansu_Luong.PC_TNVK.StrNotNullOrEmpty())
                        {
                            // A whole number below 1000 passes, for example "150". "12.5" fails
                            // because of its fractional part, and "1000" fails the bound.
                            if (_ns_hosonhansu_Luong.PC_TNVK.ToDecimal() % 1 > 0 || _ns_hosonhansu_Luong.PC_TNVK.ToDecimal() >= 1000)
                            {
                                txtPhuCapTNVK_ML.Value = DBNull.Value;
                                strErr += ", Phụ cấp TNVK HSL";
                            }
                            else
                                txtPhuCapTNVK_ML.Value = _ns_hosonhansu_Luong.PC_TNVK;
                        }
                        else
                            txtPhuCapTNVK_ML.Value = DBNull.Value;
                        if (_ns_hosonhansu_Luong.PC_TNN.StrNotNullOrEmpty())
                        {
                            if (_ns_hosonhansu_Luong.PC_TNN.ToDecimal() % 1 > 0 || _ns_hosonhansu_Luong.PC_TNN.ToDecimal() >= 1000)
                            {
                                txtPhuCapTNN_ML.Value = DBNull.Value;
                                strErr += ", Phụ cấp TNN HSL";
                            }
                            else
                                txtPhuCapTNN_ML.Value = _ns_hosonhansu_Luong.PC_TNN;
                        }
                        else
                            txtPhuCapTNN_ML.Value = DBNull.Value;
                        if (_ns_hosonhansu_Luong.PC_Luong.StrNotNullOrEmpty())
                        {
                            if (_ns_hosonhansu_Luong.PC_Luong.ToDecimal() % 1 > 0)
                            {
                                txtPhuCapLuong_ML.Value = DBNull.Value;
                                strErr += ", Phụ cấp lưu động";
                            }
                            else
                                txtPhuCapLuong_ML.Value = _ns_hosonhansu_Luong.PC_Luong;
                        }
                        else
                            txtPhuCapLuong_ML.Value = DBNull.Value;
                        if (_ns_hosonhansu_Luong.CacKhoanBoSung.IsNotNullOrEmpty())
                        {
                            if (_ns_hosonhansu_Luong.CacKhoanBoSung.ToDecimal() % 1 > 0)
                            {
                                txtPhuCapBoSung_ML.Value = DBNull.Value;
                                strErr += ", Phụ cấp bổ sung";
                            }
                            else
                                txtPhuCapBoSung_ML.Value = _ns_hosonhansu_Luong.CacKhoanBoSung;
                        }
                        else
                            txtPhuCapBoSung_ML.Value = DBNull.Value;

                        // Both tabs are set explicitly, because tab "0" starts visible from the
                        // designer.
                        ultraTabMucDong.Tabs["0"].Visible = false;
                        ultraTabMucDong.Tabs["1"].Visible = true;
                    }

                    // Values that failed stay blank whichever button is pressed. Only the No
                    // answer sets isclose.
                    if (strErr.IsNotNullOrEmpty())
                    {
                        if (MessageBox.Show(strErr + " " + "đã bị sai định dạng. Bạn có muốn cập nhật lại hay không?",
                                "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.No)
                            isclose = true;

                    }
                }
            }
            else
            {
                // A new record starts on the coefficient basis, which matches the item pre-checked
                // in the designer.
                ultraOptionSet1.CheckedIndex = 0;
            }
        }

        protected override bool ValidateData()
        {
            return true;
        }

        protected override bool Save()
        {
            try
            {
                // Save stops here with false when ValidateData fails, before any field is written.
                if (!ValidateData())
                {
                    return false;
                }
                // Only the chosen basis is written. The coefficient basis clears MucLuong, and the
                // fixed-amount basis clears HSL_CB. Allowance values typed on the hidden tab are
                // discarded. An editor that LoadForm set to DBNull.Value is not null, so it is
                // written as DBNull's ToString(), an empty string, rather than null.
                if (ultraOptionSet1.CheckedIndex == 0)
                {
                    _ns_hosonhansu_Luong.TuyChonMucDong = true;
                    _ns_hosonhansu_Luong.HSL_CB = txtTienLuong_HSL.Value != null ? txtTienLuong_HSL.Value.ToString() : null;
                    _ns_hosonhansu_Luong.PC_Luong = txtPhuCapLuong_HSL.Value != null ? txtPhuCapLuong_HSL.Value.ToString() : null;
                    _ns_hosonhansu_Luong.PC_CV = txtPhuCapCV_HSL.Value != null ? txtPhuCapCV_HSL.Value.ToString() : null;
                    _ns_hosonhansu_Luong.PC_TNVK = txtPhuCapTNVK_HSL.Value != null ? txtPhuCapTNVK_HSL.Value.ToString() : null;
                    _ns_hosonhansu_Luong.PC_TNN = txtPhuCapTNN_HSL.Value != null ? txtPhuCapTNN_HSL.Value.ToString() : null;
                    _ns_hosonhansu_Luong.CacKhoanBoSung = txtPhuCapBoSung_HSL.Value != null ? txtPhuCapBoSung_HSL.Value.ToString() : null;
                    _ns_hosonhansu_Luong.MucLuong = null;
                }
                else
                {
                    _ns_hosonhansu_Luong.TuyChonMucDong = false;
                    _ns_hosonhansu_Luong.HSL_CB = null;
                    _ns_hosonhansu_Luong.PC_Luong = txtPhuCapLuong_ML.Value != null ? txtPhuCapLuong_ML.Value.ToString() : null;
                    _ns_hosonhansu_Luong.PC_CV = txtPhuCapCV_ML.Value != null ? txtPhuCapCV_ML.Value.ToString() : null;
                    _ns_hosonhansu_Luong.PC_TNVK = txtPhuCapTNVK_ML.Value != null ? txtPhuCapTNVK_ML.Value.ToString() : null;
                    _ns_hosonhansu_Luong.PC_TNN = txtPhuCapTNN_ML.Value != null ? txtPhuCapTNN_ML.Value.ToString() : null;
                    _ns_hosonhansu_Luong.CacKhoanBoSung = txtPhuCapBoSung_ML.Value != null ? txtPhuCapBoSung_ML.Value.ToString() : null;
                    _ns_hosonhansu_Luong.MucLuong = txtTienLuong_ML.Value != null ? txtTienLuong_ML.Value.ToString() : null;
                }

                _nsHosonhansuHdld.SoHopDong = txtSoHopDong.Text;
                // Insert mode: an ID of 0 marks the contract as new, and the salary record takes
                // the code passed to the constructor.
                if (insertorupdate == 0)
                {
                    _nsHosonhansuHdld.ID = 0;
                    _ns_hosonhansu_Luong.Ma_Luong = MaNV;
                }
                _nsHosonhansuHdld.NgayKy = dtpNgayKy.Value != null ? dtpNgayKy.Value.ToString() : null;
                // The combo value is the contract type's ID, which LoadComboBox binds, stored as
                // text. No selection stores "".
                _nsHosonhansuHdld.LoaiHopDong = ucLoaiHopDong.Value == null ? "" : ucLoaiHopDong.Value.ToString();
                // Keeps only the date part, as dd/MM/yyyy. NgayKy, by contrast, is stored with its
                // time part.
                _nsHosonhansuHdld.HieuLucTu = dtpHieuLucTu.Value == null ? "" : Convert.ToDateTime(dtpHieuLucTu.Value).ConvertDateToString();
                _nsHosonhansuHdld.HieuLucDen = dtpHieuLucDen.Value == null ? "" : Convert.ToDateTime(dtpHieuLucDen.Value).ConvertDateToString();
                // No selection stores "" rather than null, as with the contract type and the
                // dates.
                _nsHosonhansuHdld.DiaDiem = ucDiaDiem.Value == null ? "" : ucDiaDiem.Value.ToString();
                _nsHosonhansuHdld.GhiChu = txtGhiChu.Text;

                return true;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return false;
            }
        }

        /// <summary>
        /// F5 and F12 click the Save and Exit buttons. The key is still passed to the base class
        /// afterwards, including when the click throws.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                switch (keyData)
                {
                    case Keys.F5:
                        btnLuuSua.PerformClick();
                        break;
                    case Keys.F12:
                        btnThoat.PerformClick();
                        break;
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        /// <summary>
        /// DialogResult is set to OK before the message box and Close, so whoever opened the dialog
        /// sees OK once it closes. When Save returns false, a notice is shown and the form stays
        /// open.
        /// </summary>
        private void btnLuu_Click(object sender, EventArgs e)
        {
            try
            {
                if (Save())
                {
                    this.DialogResult = DialogResult.OK;
                    MessageBox.Show($"Bạn đã cập nhật thành công thông tin.", MainResource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Close();
                }
                else
                    MessageBox.Show($"Bạn đã không cập nhật thông tin.", MainResource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Closes without calling Save, so no control values are copied onto the records.
        /// </summary>
        private void btnThoat_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Keeps exactly one tab visible. Tab "0" holds the coefficient editors and tab "1" the
        /// fixed-amount editors, matching option indexes 0 and 1.
        /// </summary>
        private void ultraOptionSet1_ValueChanged(object sender, EventArgs e)
        {
            if (ultraOptionSet1.CheckedIndex == 0)
            {
                ultraTabMucDong.Tabs["0"].Visible = true;
                ultraTabMucDong.Tabs["1"].Visible = false;
            }
            else
            {
                ultraTabMucDong.Tabs["0"].Visible = false;
                ultraTabMucDong.Tabs["1"].Visible = true;
            }
        }

        /// <summary>
        /// Shared Leave handler for ucLoaiHopDong and dtpHieuLucTu. The end date is the start date
        /// plus the contract type's ThoiGian in months. Example: a type with ThoiGian "12" and a
        /// start of 15 Jan gives an end of 15 Jan the following year. AddMonths clamps to the
        /// month's last day, so 31 Jan plus 1 month gives 28 or 29 Feb.
        /// </summary>
        private void dtpHieuLucTu_Leave(object sender, EventArgs e)
        {
            if (ucLoaiHopDong.Value != null && dtpHieuLucTu.Value != null)
            {
                // The combo value is parsed as an int ID. A value that is not an integer makes
                // int.Parse throw, and nothing here catches it.
                var value = ucLoaiHopDong.Value != null ? int.Parse(ucLoaiHopDong.Value.ToString()) : 0;
                var b = dtpHieuLucTu.Value != null ? dtpHieuLucTu.Value.ToString() : null;
                int time = 0;
                // A ThoiGian that is blank, non-numeric or 0 leaves time at 0, and the end date is
                // then cleared. An ID missing from lstHopdongs, which LoadComboBox fills, does the
                // same.
                bool parse = int.TryParse(lstHopdongs?.FirstOrDefault(c => c.ID == value)?.ThoiGian, out time);
                if (time != 0 && !b.StrIsNullOrEmpty())
                {
                    // The start date goes through a ToString/Parse round trip in the current
                    // culture before the months are added.
                    dtpHieuLucDen.Value = DateTime.Parse(dtpHieuLucTu.Value.ToString()).AddMonths(time);
                }
                else
                {
                    dtpHieuLucDen.Value = null;
                }
            }
            else
            {
                // If the contract type or start date is empty, the end date is cleared. Leaving
                // either field therefore overwrites any end date the user entered by hand.
                dtpHieuLucDen.Value = null;
            }
        }
    }

}
