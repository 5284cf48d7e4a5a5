/*
 * Edits one holiday record in a dialog. The constructor shows the given record in the controls,
 * and changing either date recomputes the inclusive day count. Save runs the checks, copies the
 * controls into the entity, rejects any overlap with the records passed in, and then hands the
 * entity to the service. The dialog closes with DialogResult.OK only after a successful save; F5
 * and F12 act as the save and close buttons.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using nhibernateCor;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using qualaza;
using sdenum;
using vBHXH.Utils;

namespace vBHXH.Frm
{
    public partial class FrmNgayNghiLeDetail : FGiaoDienMau
    {
        /// <summary>
        /// Resolved once in the constructor and used only by Save to persist the entity.
        /// </summary>
        private readonly Idanhmuc_ngaynghileService _danhmuc_ngaynghileService;
        private readonly ValidateHighlight _validateHighlight;
        /// <summary>
        /// The entity that Save fills from the controls and persists; its ID is also passed to the
        /// overlap check so that the record being edited is skipped.
        /// </summary>
        private danhmuc_ngaynghile _danhmuc_ngaynghile;
        /// <summary>
        /// Existing holidays used only for the overlap check; a null list becomes empty, so the
        /// check then finds no overlap.
        /// </summary>
        private List<danhmuc_ngaynghile> lstAllNNL;
        public FrmNgayNghiLeDetail(danhmuc_ngaynghile _nnl, List<danhmuc_ngaynghile> lst)
        {
            // Must run before LoadData, because LoadData writes into the controls created here.
            InitializeComponent();
            _danhmuc_ngaynghileService = IoC.Resolve<Idanhmuc_ngaynghileService>();
            _validateHighlight = new ValidateHighlight();
            _danhmuc_ngaynghile = new danhmuc_ngaynghile();
            lstAllNNL = lst ?? new List<danhmuc_ngaynghile>();

            // A null record becomes a fresh entity, which LoadData treats as a new holiday when
            // its ID is 0.
            LoadData(_nnl ?? new danhmuc_ngaynghile());
        }

        private void LoadData(danhmuc_ngaynghile _nnl)
        {
            // Both pickers are cleared first so values from the designer or a previous record do
            // not remain.
            dtpNgayBatDau.Value = null;
            dtpNgayKetThuc.Value = null;
            if (_nnl.ID == 0)
            {
                // Replaces the entity created in the constructor, so Save writes into whatever As
                // returns for the given record.
                _danhmuc_ngaynghile = _nnl.As<danhmuc_ngaynghile>();
                // A new holiday starts as yearly, and the other fields keep their designer
                // defaults.
                chkHangNam.Checked = true;
                dtpNgayBatDau.Value = "";
                dtpNgayKetThuc.Value = "";
            }
            else
            {
                _danhmuc_ngaynghile = _nnl.As<danhmuc_ngaynghile>();
                txtTenNNL.Value = _nnl.Name;
                chkHangNam.Checked = _nnl.IsYearly.ToBool();
                dtpNgayBatDau.Value = _nnl.StartDate.ConvertStringToDateTimeFixToWeb2();
                dtpNgayKetThuc.Value = _nnl.EndDate.ConvertStringToDateTimeFixToWeb2();
                txtTongSoNgay.Value = _nnl.Duration;
                txtGhiChu.Value = _nnl.Note;
            }
        }

        #region BUTTON

        private void btnLuu_Click(object sender, EventArgs e)
        {
            try
            {
                // When Save returns false the form stays open, so the user can correct the input
                // and try again.
                if (Save())
                {
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        private void btnThoat_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        #endregion

        /// <summary>
        /// F5 and F12 trigger the buttons, and base processing still runs, so other keys behave
        /// normally; on an exception the base result is still returned.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                switch (keyData)
                {
                    case Keys.F5:
                        btnLuu.PerformClick();
                        break;
                    case Keys.F12:
                        btnThoat.PerformClick();
                        break;
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                ex.ShowException();
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        /// <summary>
        /// Each step that fails shows its own message and returns false, in this order: validation,
        /// overlap check, then the service call. An exception is shown and also yields false.
        /// </summary>
        protected bool Save()
        {
            try
            {
                bool check = true;
                // ValidateData runs through Invoke, so it touches the controls on the thread that
                // owns the form.
                Invoke(new Action(() =>
                {
                    check = ValidateData();
                }));
              
                if (!check)
                {
                    ZMessageNotify.OkError("Dữ liệu nhập chưa hợp lệ! Vui lòng kiểm tra.", Constant.THONGBAO);
                    return false;
                }

                _danhmuc_ngaynghile.CongTyId = DangNhap.ThongTinCongTy.ID;
                _danhmuc_ngaynghile.Name = txtTenNNL.Text.Trim();
                // Dates are stored as the ToString text of the picker values, and missing values
                // are stored as empty strings.
                _danhmuc_ngaynghile.StartDate = dtpNgayBatDau.Value != null ? dtpNgayBatDau.Value.ToString() : string.Empty;
                _danhmuc_ngaynghile.EndDate = dtpNgayKetThuc.Value != null ? dtpNgayKetThuc.Value.ToString() : string.Empty;
                _danhmuc_ngaynghile.Note = txtGhiChu.Text.Trim();
                // CreateDate is set to the current time on every save, including edits of an
                // existing record.
                _danhmuc_ngaynghile.CreateDate = DateTime.Now.ToString();
                _danhmuc_ngaynghile.Duration = txtTongSoNgay.Text.Trim();
                _danhmuc_ngaynghile.IsYearly = chkHangNam.Checked.ToString();

                //Kiểm tra thời gian có bị trùng với ngày nghỉ nào trong CSDL không
                if (CheckDuplicateTime(_danhmuc_ngaynghile.StartDate.ConvertCultureVNFix2(), _danhmuc_ngaynghile.EndDate.ConvertCultureVNFix2(), _danhmuc_ngaynghile.ID, _danhmuc_ngaynghile.IsYearly.ToBool()))
                {
                    ZMessageNotify.OkError("Ngày nghỉ trùng nhau là không hợp lệ! Vui lòng kiểm tra lại.", Constant.THONGBAO);
                    return false;
                }

                if (_danhmuc_ngaynghileService.AddOrUpdateNNL(_danhmuc_ngaynghile))
                {
                    ZMessageNotify.OkInformation("Cập nhật thông tin ngày nghỉ lễ thành công", Constant.Title);
                    return true;
                }
                else
                {
                    ZMessageNotify.OkError("Cập nhật thông tin ngày nghỉ lễ không thành công", Constant.THONGBAO);
                    return false;
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
                return false;
            }
        }
        
        /// <summary>
        /// Returns false when a required field is empty or the start date is after the end date.
        /// The second block runs only when either date picker already carries an error. If both
        /// dates then have values and are in order, it clears both highlights.
        /// </summary>
        protected bool ValidateData() //luu
        {
            bool isValid = true;
            Dictionary<Control, InputType> lstDicValidate = new Dictionary<Control, InputType>()
            {
                {txtTenNNL, InputType.Common},
                {dtpNgayBatDau, InputType.Common},
                {dtpNgayKetThuc, InputType.Common },
            };
            // A true result from TextBox marks the form invalid.
            if (_validateHighlight.TextBox(lstDicValidate))
            {
                isValid = false;
            }

            List<Control> controls = new List<Control>()
            {
                dtpNgayBatDau,
                dtpNgayKetThuc,
            };

            if (_validateHighlight.HasErrorControl(controls))
            {
                if (dtpNgayBatDau.Value.IsNotNullOrEmpty() && dtpNgayKetThuc.Value.IsNotNullOrEmpty())
                {
                    DateTime? date_1 = dtpNgayBatDau.Value.ToString().ConvertStringToDateTimeFixToWeb2();
                    DateTime? date_2 = dtpNgayKetThuc.Value.ToString().ConvertStringToDateTimeFixToWeb2();
                    if (date_1.Value.CompareTo(date_2.Value) > 0)
                    {
                        isValid = false;
                    }
                    else
                    {
                        _validateHighlight.HighlightDelete(dtpNgayBatDau);
                        _validateHighlight.HighlightDelete(dtpNgayKetThuc);
                    }
                }
            }

            return isValid;
        }
        #region Tổng số ngày 
        /// <summary>
        /// Once both dates parse, the total is inclusive, so 01/05 to 03/05 gives 2 days of
        /// difference plus 1, which is 3. A start after the end flags this picker and sets the
        /// total to 0.
        /// </summary>
        private void dtpNgayKetThuc_ValueChanged(object sender, EventArgs e)
        {
            if (dtpNgayBatDau.Value.IsNotNullOrEmpty() && dtpNgayKetThuc.Value.IsNotNullOrEmpty())
            {
                DateTime? date_1 = dtpNgayBatDau.Value.ToString().ConvertStringToDateTimeFixToWeb2();
                DateTime? date_2 = dtpNgayKetThuc.Value.ToString().ConvertStringToDateTimeFixToWeb2();
                if (date_1.IsNotNullOrEmpty() && date_2.IsNotNullOrEmpty())
                {
                    if (date_1.Value.CompareTo(date_2.Value) > 0)
                    {
                        _validateHighlight.HighlightSet(dtpNgayKetThuc, "Ngày kết thúc phải lớn \nhớn hơn ngày bắt đầu");
                        txtTongSoNgay.Value = 0;
                    }
                    else
                    {
                        _validateHighlight.HighlightDelete(dtpNgayKetThuc);
                        TimeSpan difference = date_2.Value - date_1.Value;
                        int numberOfDays = difference.Days + 1;
                        // The guard never triggers here, because this branch already has the start
                        // on or before the end, which makes the count at least 1.
                        txtTongSoNgay.Value = numberOfDays >= 0 ? numberOfDays : 0;
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors the end-date handler, but flags the start picker when the order is wrong.
        /// </summary>
        private void dtpNgayBatDau_ValueChanged(object sender, EventArgs e)
        {
            if (dtpNgayBatDau.Value.IsNotNullOrEmpty() && dtpNgayKetThuc.Value.IsNotNullOrEmpty())
            {
                DateTime? date_1 = dtpNgayBatDau.Value.ToString().ConvertStringToDateTimeFixToWeb2();
                DateTime? date_2 = dtpNgayKetThuc.Value.ToString().ConvertStringToDateTimeFixToWeb2();
                if (date_1.IsNotNullOrEmpty() && date_2.IsNotNullOrEmpty())
                {
                    if (date_1.Value.CompareTo(date_2.Value) > 0)
                    {
                        _validateHighlight.HighlightSet(dtpNgayBatDau, "Ngày bắt đầu phải nhỏ\n hơn ngày kết thúc");
                        txtTongSoNgay.Value = 0;
                    }
                    else
                    {
                        _validateHighlight.HighlightDelete(dtpNgayBatDau);
                        TimeSpan difference = date_2.Value - date_1.Value;
                        int numberOfDays = difference.Days + 1;
                        txtTongSoNgay.Value = numberOfDays >= 0 ? numberOfDays : 0;
                    }
                }
            }
        }

        #endregion


        #region Kiểm tra thời gian có bị trùng với ngày nghỉ trong CSDL không
        /// <summary>
        /// Nếu thêm mới thì id = 0, 
        /// Nếu update id = id hiện thời để bỏ qua khi kiểm tra
        /// Kiểm tra xem có tồn tại ngày nghỉ nào bị trùng trong CSDL không... trùng là không hợp lệ
        /// </summary>
        /// <returns></returns>
        private bool CheckDuplicateTime(DateTime start1, DateTime end1, int id, bool isYearly = false)
        {
            // Excludes the record with the given id, so an edit does not collide with itself.
            // Returns true at the first overlap and false for an empty list.
            var lst = lstAllNNL.Where(c => c.ID != id && c.IsYearly.ToBool() == isYearly).ToList();

            foreach (var x in lst)
            {
                // Stored dates are parsed with the same conversion as the edited dates, so both
                // sides are compared on the same basis.
                if (AreDateRangesOverlapping(start1, end1, x.StartDate.ConvertCultureVNFix2(), x.EndDate.ConvertCultureVNFix2(), isYearly))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Kiểm tra thời gian bị chồng lấn
        /// </summary>
        /// <param name="start1"></param>
        /// <param name="end1"></param>
        /// <param name="start2"></param>
        /// <param name="end2"></param>
        /// <returns></returns>
        private bool AreDateRangesOverlapping(DateTime start1, DateTime end1, DateTime start2, DateTime end2, bool checkDDMM = false)
        {
            // Yearly ranges are moved onto the current year by day and month. A range whose end
            // falls before its start wraps into the next year, so 30/12 to 02/01 ends on 02/01 of
            // next year. Each range is then compared with the other shifted forward a year.
            // Against 01/01 to 03/01, the wrapped range matches: 30/12 is on or before 03/01 of
            // next year, and 02/01 of next year is on or after 01/01 of next year.
            if (checkDDMM) //TH này check lẻ DD/MM
            {
                start1 = new DateTime(DateTime.Now.Year, start1.Month, start1.Day);
                end1 = new DateTime(DateTime.Now.Year, end1.Month, end1.Day);

                start2 = new DateTime(DateTime.Now.Year, start2.Month, start2.Day);
                end2 = new DateTime(DateTime.Now.Year, end2.Month, end2.Day);
                if (end1 < start1) end1 = end1.AddYears(1);
                if (end2 < start2) end2 = end2.AddYears(1);
                if ((start1 <= end2.AddYears(1) && end1 >= start2.AddYears(1)) || (start1.AddYears(1) <= end2 && end1.AddYears(1) >= start2))
                {
                    return true;
                }
            }

            // Bounds are inclusive, so ranges that only share one day, such as 01/05 to 02/05 and
            // 02/05 to 03/05, count as overlapping. Yearly ranges that did not match above also
            // reach this same-year comparison.
            return start1 <= end2 && end1 >= start2;
        }
        #endregion
    }
}
