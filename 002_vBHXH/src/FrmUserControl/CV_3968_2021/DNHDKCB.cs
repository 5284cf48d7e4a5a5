/*
 * Edits one hs_DNHDKCB record keyed by IdRef through the text editors, the date and year editors
 * and a province, district and commune combo chain. LoadDetail fills the controls from the stored
 * record, or from the logged-in company's details where a field is null. ValidateData highlights
 * every missing or unknown value. SaveDetail writes the controls back and sets a status of 1 or 2
 * on the matching kykekhai record through UpdateByID. The issaved and StatusValueChanged flags are
 * set by the ValueChanged handlers and reset after each load or save. Cascading combo lists are
 * rebuilt only when a combo loses focus.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.Utils;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.IService;
using nhibernateCor.Domain;
using nhibernateHlp;
using vBHXH.Properties;

namespace vBHXH.FrmUserControl.CV_3968_2021
{
    public partial class DNHDKCB : FunctionControlHasGrid
    {
        #region[Define]
        readonly Ihs_DNHDKCBService _ihs_DNHDKCBService;
        readonly IkykekhaiService _iKykekhaiService;
        readonly IttgdBHXHService _ttgdBhxhSrv;
        readonly ValidateHighlight _validateHighlight;
        /// <summary>
        /// These catalog lists are read from CaseClass once, at construction, and filtered in
        /// memory to fill the district and commune combos.
        /// </summary>
        private List<dm_huyen> dmhuyen = CaseClass.Lstdm_huyens;
        private List<dm_tinh> dmtinh = CaseClass.LstTinhs;
        private List<dm_xa> dmxa = CaseClass.Lstdm_xas;
        /// <summary>
        /// Set by any combo's ValueChanged and consumed in loadlistbyNameCbb when a combo is left,
        /// so the dependent lists are rebuilt only after a real change.
        /// </summary>
        private bool StatusValueChanged = false;
        /// <summary>
        /// Raised with "Xoa" or "SaoChep" by the two header buttons, so the host that subscribes
        /// performs the delete or opens the copy dialog.
        /// </summary>
        public event EventMS _event;
        /// <summary>
        /// Chooses the status passed to UpdateByID in SaveDetail: true sends 1 and false sends 2,
        /// as set by SaveTemporary.
        /// </summary>
        private bool check = true;
        #endregion

        #region[Contructor]
        public DNHDKCB()
        {
            // InitializeComponent must run first, because LoadCombo binds cbbTinh, which only
            // exists after this call.
            InitializeComponent();
            _iKykekhaiService = IoC.Resolve<IkykekhaiService>();
            _ihs_DNHDKCBService = IoC.Resolve<Ihs_DNHDKCBService>();
            _ttgdBhxhSrv = IoC.Resolve<IttgdBHXHService>();

            _validateHighlight = new ValidateHighlight();
            LoadCombo();
            if (_validateHighlight != null) _validateHighlight.ClearHighlightLstControl();
        }
        #endregion

        #region[Method]
        /// <summary>
        /// Returns true when at least one check failed, so true means the data is invalid. Every
        /// check runs without stopping early, so each bad control gets its own highlight and
        /// message. Clearing first removes highlights left from the previous run.
        /// </summary>
        public override bool ValidateData()
        {
            bool focus = false;
            _validateHighlight.ClearHighlightErorr();
            if (ConvertProcess.IsNullOrEmpty(cbbTinh.Value))
            {
                _validateHighlight.HighlightSet(cbbTinh, "Yêu cầu chọn tỉnh");
                focus = true;
            }
            if (ConvertProcess.IsNullOrEmpty(cbbHuyen.Value))
            {
                _validateHighlight.HighlightSet(cbbHuyen, "Yêu cầu chọn huyện");
                focus = true;
            }
            if (ConvertProcess.IsNullOrEmpty(cbbXa.Value))
            {
                _validateHighlight.HighlightSet(cbbXa, "Yêu cầu chọn xã");
                focus = true;
            }
            if (ConvertProcess.IsNullOrEmpty(txtSoYTe.Text.Trim()))
            {
                _validateHighlight.HighlightSet(txtSoYTe, "Yêu cầu nhập Sở y tế");
                focus = true;
            }
            if (ConvertProcess.IsNullOrEmpty(txtThuTruong.Text.Trim()))
            {
                _validateHighlight.HighlightSet(txtThuTruong, "Yêu cầu nhập thủ trưởng");
                focus = true;
            }
            if (ConvertProcess.IsNullOrEmpty(txtCongVanSo.Text.Trim()))
            {
                _validateHighlight.HighlightSet(txtCongVanSo, "Yêu cầu nhập công văn số");
                focus = true;
            }
            if (ConvertProcess.IsNullOrEmpty(txtGiayPhepHD.Text.Trim()))
            {
                _validateHighlight.HighlightSet(txtGiayPhepHD, "Yêu cầu nhập giấy phép hoạt động");
                focus = true;
            }
            if (ConvertProcess.IsNullOrEmpty(dtNgayCapPhep.Value))
            {
                _validateHighlight.HighlightSet(dtNgayCapPhep, "Yêu cầu chọn ngày cấp phép");
                focus = true;
            }
            if (ConvertProcess.IsNullOrEmpty(txtDiaChi.Text.Trim()))
            {
                _validateHighlight.HighlightSet(txtDiaChi, "Yêu cầu nhập địa chỉ");
                focus = true;
            }
            if (ConvertProcess.IsNullOrEmpty(txtNamDeNghi.Text.Trim()))
            {
                _validateHighlight.HighlightSet(txtNamDeNghi, "Yêu cầu nhập năm đề nghị");
                focus = true;
            }
            // The "nnnn" mask pads unfilled places with underscores, so trimming them counts the
            // real digits: "20__" trims to "20", which has length 2 and is rejected.
            if (ConvertProcess.IsNotNullOrEmpty(txtNamDeNghi.Text) && txtNamDeNghi.Text.Trim('_').Length != 4)
            {
                _validateHighlight.HighlightSet(txtNamDeNghi, @"Năm đề nghị phải có đủ 4 chữ số");
                focus = true;
            }
            // A non-empty code must also exist in the CaseClass catalog. A code typed in through
            // the combo's auto-complete can fail this even though it is not empty.
            if (ConvertProcess.IsNotNullOrEmpty(cbbTinh.Value))
            {
                bool checktinh = CaseClass.CheckTinhByMaTinh(cbbTinh.Value.ToString());
                if (checktinh == false)
                {
                    _validateHighlight.HighlightSet(cbbTinh, "Mã tỉnh chưa chính xác");
                    focus = true;
                }
            }
            if (ConvertProcess.IsNotNullOrEmpty(cbbHuyen.Value))
            {
                bool checkhuyen = CaseClass.CheckHuyenByMaHuyen(cbbHuyen.Value.ToString());
                if (checkhuyen == false)
                {
                    _validateHighlight.HighlightSet(cbbHuyen, "Mã huyện chưa chính xác");
                    focus = true;
                }
            }
            if (ConvertProcess.IsNotNullOrEmpty(cbbXa.Value))
            {
                bool checkxa = CaseClass.CheckXaByMaXa(cbbXa.Value.ToString());
                if (checkxa == false)
                {
                    _validateHighlight.HighlightSet(cbbXa, "Mã xã chưa chính xác");
                    focus = true;
                }
            }
            if (vBHXH.Utils.ConvertProcess.IsNullOrEmpty(txtCoSoKCB.Text))
            {
                _validateHighlight.HighlightSet(txtCoSoKCB, "Yêu cầu nhập tên cơ sở khám chữa bệnh");
                focus = true;
            }
            return focus;
        }

        /// <summary>
        /// Only the province combo is bound here. District and commune lists depend on the chosen
        /// province and are bound in LoadDetail or when a combo is left. An empty or null catalog
        /// leaves cbbTinh unbound.
        /// </summary>
        private void LoadCombo()
        {
            List<dm_tinh> lstcbb = CaseClass.LstTinhs;
            if (lstcbb != null && lstcbb.Count > 0)
            {
                CreateUltraCombo(cbbTinh, lstcbb, "ten_tinh", "ma_tinh");
            }
        }

        /// <summary>
        /// DataSource must be set before the loop, because the band's columns come from the
        /// binding. All columns are hidden except the display one. If that column name is missing,
        /// the indexer throws and the error is shown instead of being passed on.
        /// </summary>
        protected void CreateUltraCombo(UltraCombo uc, object datasource, string display, string value)
        {
            try
            {
                uc.DataSource = datasource;
                uc.DisplayMember = display;
                uc.ValueMember = value;

                foreach (UltraGridColumn c in uc.Rows.Band.Columns)
                {
                    c.Hidden = true;
                }
                uc.Rows.Band.Columns[display].Hidden = false;
                uc.Rows.Band.ColHeadersVisible = false;
                uc.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToLastItem;
                uc.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
                uc.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
                uc.DisplayLayout.PerformAutoResizeColumns(false, PerformAutoSizeType.VisibleRows);
            }
            catch(Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }
        /// <summary>
        /// Without IdRef nothing loads. With no stored record, an empty one is used, so each null
        /// field takes a default from the company login.
        /// </summary>
        protected override void LoadDetail()
        {
            try
            {
                if (IdRef == null) return;
                hs_DNHDKCB ds = _ihs_DNHDKCBService.GetAll_ByIDRef(int.Parse(IdRef)).FirstOrDefault();
                if (ds == null) ds = new hs_DNHDKCB();

                // The default health department name is the company's province name with "Tỉnh"
                // and "Thành phố" removed, placed after "Sở y tế ".
                txtSoYTe.Text = (ds.SoYTe != null ? ds.SoYTe : "Sở y tế " + CaseClass.GetTentinhByMatinh(DangNhap.ThongTinCongTy.ThanhPhoId).Replace("Tỉnh", "").Replace("Thành phố", "").Trim());
                txtCongVanSo.Value = ds.CongVanSo != null ? ds.CongVanSo : "";
                txtGiayPhepHD.Value = ds.GiayPhepHd != null ? ds.GiayPhepHd : DangNhap.ThongTinCongTy.MaSoThue;
                dtNgayCapPhep.Value = ds.NgayCapPhep != null ? ds.NgayCapPhep : "";
                txtDiaChi.Text = ds.Diachi != null ? ds.Diachi : DangNhap.ThongTinCongTy.DiaChi;
                cbbTinh.Value = ds.Matinh != null ? ds.Matinh : "";
                cbbHuyen.Value = ds.Mahuyen != null ? ds.Mahuyen : "";
                cbbXa.Value = ds.Maxa != null ? ds.Maxa : "";
                // The default year is the next year in December and the current year otherwise.
                // For example, December 2024 gives "2025" and March 2024 gives "2024".
                txtNamDeNghi.Text = ds.NamDeNghi != null ? ds.NamDeNghi : (DateTime.Now.Month != 12 ? DateTime.Now.Year.ToString() : (DateTime.Now.Year + 1).ToString());
                txtThuTruong.Text = ds.ThuTruong != null ? ds.ThuTruong : DangNhap.ThongTinCongTy.NguoiKyToKhai;
                txtCoSoKCB.Text = ds.CoSoKcb != null ? ds.CoSoKcb : DangNhap.ThongTinCongTy.TenCongTy;
                //--Load combobox tinh-huyen-xa
                if (ConvertProcess.IsNotNullOrEmpty(cbbTinh.Value))
                {
                    List<dm_huyen> huyen = dmhuyen.Where(c => c.ma_tinh == cbbTinh.Value.ToString()).ToList();
                    CreateUltraCombo(cbbHuyen, huyen, "ten_huyen", "ma_huyen");
                }
                if (ConvertProcess.IsNotNullOrEmpty(cbbTinh.Value) && ConvertProcess.IsNotNullOrEmpty(cbbHuyen.Value))
                {
                    List<dm_xa> xa = dmxa.Where(c => c.ma_tinh == cbbTinh.Value.ToString() && c.ma_huyen == cbbHuyen.Value.ToString()).ToList();
                    CreateUltraCombo(cbbXa, xa, "ten_xa", "ma_xa");
                }
                // Validating right after loading shows the highlights at once. Setting the
                // controls above raised the ValueChanged handlers, so both flags are reset
                // afterwards to mark the form as unchanged.
                ValidateData();
                issaved = true;
                StatusValueChanged = false;
            }
            catch (Exception e)
            {
                FormatProcess.ShowException(e, false);
            }
        }
        /// <summary>
        /// Saves with status 2 instead of 1. check is restored here as well, because SaveDetail
        /// only restores it itself when it succeeds. The reload then refreshes the controls and
        /// clears the change flags.
        /// </summary>
        public void SaveTemporary()//Hàm lưu tạm 
        {
            check = false;
            this.SaveDetail();
            check = true;
            LoadDetail();
        }
        /// <summary>
        /// Every field is overwritten from the controls. Text is trimmed, the date is turned into a
        /// string by ConvertProcess, and an empty combo gives a null code. The method returns false
        /// only when an exception is caught. The result of AddOrUpdate does not affect the return
        /// value.
        /// </summary>
        protected override bool SaveDetail()
        {
            try
            {
                // IdRef must parse as an integer. If it does not, the exception is caught below
                // and the method returns false.
                hs_DNHDKCB ds = _ihs_DNHDKCBService.GetAll_ByIDRef(int.Parse(IdRef)).FirstOrDefault();
                if (ds == null) ds = new hs_DNHDKCB();

                ds.SoYTe = this.txtSoYTe.Text.Trim();
                ds.CongVanSo = this.txtCongVanSo.Text.Trim();
                ds.GiayPhepHd = this.txtGiayPhepHD.Text.Trim();
                ds.NgayCapPhep = ConvertProcess.ConvertDateToString(dtNgayCapPhep.Value);
                ds.Diachi = this.txtDiaChi.Text.Trim();
                ds.Matinh = cbbTinh.Value?.ToString();
                ds.Mahuyen = cbbHuyen.Value?.ToString();
                ds.Maxa = cbbXa.Value?.ToString();
                ds.NamDeNghi = this.txtNamDeNghi.Text.Trim();
                ds.ThuTruong = this.txtThuTruong.Text.Trim();
                ds.CoSoKcb = this.txtCoSoKCB.Text.Trim();
                ds.IdRef = ConvertProcess.ToInt(IdRef);

                if(ConvertProcess.IsNotNullOrEmpty(ds))
                {
                    bool test = _ihs_DNHDKCBService.AddOrUpdate(ds);
                }
                issaved = true;
                // Runs after the record is saved and marks the kykekhai row for IdRef with 1 for a
                // normal save or 2 for a temporary one.
                _iKykekhaiService.UpdateByID(Convert.ToInt32(IdRef), check ? 1 : 2);
                check = true;
            }
            catch (Exception e)
            {
                FormatProcess.ShowException(e, false);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Removes the records stored under IdRef. Any exception, including an IdRef that is not a
        /// number, is shown and gives false.
        /// </summary>
        protected override bool Delete()
        {
            bool xoa = true;
            try
            {
                _ihs_DNHDKCBService.DeleteByIdRef(int.Parse(IdRef));
            }
            catch (Exception e)
            {
                FormatProcess.ShowException(e, false);
                xoa = false;
            }
            return xoa;
        }
        /// <summary>
        /// Hàm thực hiện thao tác sao chép dữ liệu
        /// </summary>
        private void SaoChep(int IdRef, int IdRefSaoChep, bool khongXoa)
        {
            // Only the controls are filled from the source record, so the copy becomes stored data
            // only when it is saved later. Null text fields become empty strings.
            try
            {
                hs_DNHDKCB ds = _ihs_DNHDKCBService.GetAll_ByIDRef(IdRefSaoChep).FirstOrDefault();
                if (ds != null)
                {
                    txtSoYTe.Text = ds.SoYTe != null ? ds.SoYTe : "";
                    txtCongVanSo.Text = ds.CongVanSo != null ? ds.CongVanSo : "";
                    txtGiayPhepHD.Text = ds.GiayPhepHd != null ? ds.GiayPhepHd : "";
                    dtNgayCapPhep.Value = ds.NgayCapPhep;
                    txtDiaChi.Text = ds.Diachi != null ? ds.Diachi : "";
                    cbbTinh.Value = ds.Matinh != null ? ds.Matinh : "";
                    cbbHuyen.Value = ds.Mahuyen != null ? ds.Mahuyen : "";
                    cbbXa.Value = ds.Maxa != null ? ds.Maxa : "";
                    txtNamDeNghi.Text = ds.NamDeNghi != null ? ds.NamDeNghi : "";
                    txtThuTruong.Text = ds.ThuTruong != null ? ds.ThuTruong : "";
                    txtCoSoKCB.Text = ds.CoSoKcb != null ? ds.CoSoKcb : "";
                    ds.IdRef = IdRef;
                }
                else
                {
                    // With no source record, only the facility name, the requested year (same
                    // December rule as LoadDetail) and the department head are reset. The other
                    // controls keep their current values.
                    txtCoSoKCB.Text = DangNhap.ThongTinCongTy.TenCongTy;
                    txtNamDeNghi.Text = DateTime.Now.Month == 12 ? (DateTime.Now.Year + 1).ToString() : DateTime.Now.Year.ToString();
                    txtThuTruong.Text = DangNhap.ThongTinCongTy.NguoiKyToKhai != null ? DangNhap.ThongTinCongTy.NguoiKyToKhai : "";
                }
            }
            catch (Exception e)
            {
                FormatProcess.ShowException(e, false);
            }
        }

        /// <summary>
        /// The handler is attached before the modal ShowDialog, so it runs when the dialog closes,
        /// before the using block disposes the form.
        /// </summary>
        public void ShowDialogSaoChep(string loai, int idref, kykekhai kyKeKhai)
        {
            using (FrmCopyData frm = new FrmCopyData(loai, idref, kyKeKhai))
            {
                frm.Closed += frm_Closed;
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// The copy runs only when the dialog closed with OK. It uses the target and source IdRef
        /// values chosen in the dialog.
        /// </summary>
        private void frm_Closed(object sender, EventArgs e)
        {
            try
            {
                FrmCopyData frm = (FrmCopyData)sender;
                if (frm.DialogResult == DialogResult.OK)
                {
                    if (!string.IsNullOrEmpty(frm.IdrefSaoChep.ToString()) && !string.IsNullOrEmpty(frm.khongXoa.ToString())) this.SaoChep(frm.IdRef, frm.IdrefSaoChep, frm.khongXoa);
                }
            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception, false);
            }
        }
        #endregion

        #region[Event]
        /// <summary>
        /// Only marks the change. Rebuilding the lists waits for Leave, so typing with
        /// auto-complete does not rebind the lists on every keystroke.
        /// </summary>
        private void cbb_ValueChanged(object sender, EventArgs e)
        {
            StatusValueChanged = true;
            issaved = false;
        }

        /// <summary>
        /// Works on a combo only if its value changed since it was last handled, and picks the
        /// branch by the control's Name. Both the case labels and the control names must stay in
        /// step.
        /// </summary>
        private void loadlistbyNameCbb(UltraCombo combo, string Value)
        {
            Control control = combo;
            if (StatusValueChanged)
            {
                switch (combo.Name)
                {
                    // A known province code rebinds districts to that province. An unknown code
                    // unbinds them and highlights the combo, and an empty code just unbinds them.
                    // In every case the district and commune values are cleared, so they cannot
                    // belong to the old province.
                    case "cbbTinh":
                        if (!ConvertProcess.StrIsNullOrEmpty(Value))
                        {
                            this._validateHighlight.HighlightDelete(control);
                            if (dmtinh.FirstOrDefault(c => c.ma_tinh == Value) != null)
                            {
                                List<dm_huyen> lstdm_hyuens = dmhuyen.Where(c => c.ma_tinh == Value).ToList();
                                CreateUltraCombo(cbbHuyen, lstdm_hyuens, "ten_huyen", "ma_huyen");
                            }
                            else
                            {
                                cbbHuyen.DataSource = null;
                                this._validateHighlight.HighlightSet(control, "Mã tỉnh không có trong danh mục");
                            }
                        }
                        else
                        {
                            this._validateHighlight.HighlightDelete(control);
                            cbbHuyen.DataSource = null;

                        }
                        this._validateHighlight.HighlightDelete(cbbHuyen);
                        this._validateHighlight.HighlightDelete(cbbXa);
                        cbbHuyen.Value = null;
                        cbbXa.Value = null;
                        // Must come after clearing the values above, because those assignments
                        // raise cbb_ValueChanged, which sets the flag back to true.
                        StatusValueChanged = false;
                        break;
                    case "cbbHuyen":
                        if (!ConvertProcess.StrIsNullOrEmpty(Value))
                        {
                            this._validateHighlight.HighlightDelete(control);
                            if (dmhuyen.FirstOrDefault(c => c.ma_huyen == Value) != null)
                            {
                                // The commune list here is filtered by district code only, whereas
                                // LoadDetail filters by province and district together.
                                List<dm_xa> lstdm_huyens = dmxa.Where(c => c.ma_huyen == Value).ToList();
                                this.CreateUltraCombo(this.cbbXa, lstdm_huyens, "ten_xa", "ma_xa");
                            }
                            else
                            {
                                this._validateHighlight.HighlightSet(control, "Mã xã không có trong danh mục");
                                cbbXa.DataSource = null;
                            }
                        }
                        else
                        {
                            this._validateHighlight.HighlightDelete(control);
                            cbbXa.DataSource = null;

                        }
                        this._validateHighlight.HighlightDelete(cbbXa);
                        cbbXa.Value = null;
                        // Reset after clearing cbbXa for the same reason as in the province
                        // branch.
                        StatusValueChanged = false;
                        break;
                    // The commune combo has nothing that depends on it, so this branch only
                    // highlights a code that is not in the catalog.
                    case "cbbXa":
                        if (!ConvertProcess.StrIsNullOrEmpty(Value))
                        {
                            this._validateHighlight.HighlightDelete(control);
                            if (dmxa.FirstOrDefault(c => c.ma_xa == Value) == null)
                            {
                                this._validateHighlight.HighlightSet(control, "Mã xã không có trong danh mục");
                            }
                            StatusValueChanged = false;
                        }
                        else
                        {
                            this._validateHighlight.HighlightDelete(control);
                        }
                        break;
                }
            }
        }
        private void cbb_Leave(object sender, EventArgs e)
        {
            // A null value is passed as null instead of an empty string, so the empty-value
            // branches handle it.
            UltraCombo combo = (UltraCombo)sender;
            loadlistbyNameCbb(combo, combo.Value != null ? combo.Value.ToString() : null);
        }
        private void btnXoa_Click(object sender, EventArgs e)
        {
            _event("Xoa");
        }

        private void btnSaoChep_Click(object sender, EventArgs e)
        {
            _event("SaoChep");
        }
        /// <summary>
        /// Shared by the text, date and numeric editors, so any edit marks the form as unsaved.
        /// </summary>
        private void txt_ValueChanged(object sender, EventArgs e)
        {
            issaved = false;
        }
        #endregion
    }
}
