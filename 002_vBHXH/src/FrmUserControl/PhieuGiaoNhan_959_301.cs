/*
 * Shows and edits one delivery-receipt record linked to the current IdRef through four numeric
 * text boxes. The constructor resolves the services and creates blank entities. LoadData reads
 * records by IdRef and copies the first one into the boxes. Save writes the box texts back into
 * the held entity and passes it to Add_or_Update_959. Delete removes by IdRef and clears the
 * boxes. The field _hsPhieuGiaoNhan_959 is the state these methods share: once LoadData has
 * replaced it with a stored record, Save passes that same instance back to the service. Failures
 * in load, save and delete are shown through FormatProcess.ShowException and are not rethrown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using qualaza;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    public partial class PhieuGiaoNhan_959_301 : FunctionControl
    {
        /// <summary>
        /// InitializeComponent must run first so the designer controls exist before any data method
        /// touches them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PhieuGiaoNhan_959_301()
        {

            InitializeComponent();
            // The services are resolved from the IoC container once for each control instance.
            _hs_TB3950321_959Srv = nhibernateHlp.IoC.Resolve<nhibernateCor.IService.Ihs_TB3950321_959Service>();
            _hsTB3950321_959 = new nhibernateCor.Domain.hs_TB3950321_959();
            _hs_phieuGiaoNhan_959Srv = nhibernateHlp.IoC.Resolve<nhibernateCor.IService.Ihs_PhieuGiaoNhan_959Service>();
            // A blank entity is created here so that Save has an object to fill even when LoadData
            // finds no stored record.
            _hsPhieuGiaoNhan_959 = new nhibernateCor.Domain.hs_PhieuGiaoNhan_959();
        }

        #region Override Method
        /// <summary>
        /// Phương thức  kiểm tra dữ liệu
        /// </summary>
        /// <returns>Kết số thực hiện</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool ValidateData()
        {

            // The map is empty, so no control is registered for highlighting, and the result is
            // whatever ValidateHighlight.TextBox returns for an empty map.
            Dictionary<Control, InputType> listControlHighlight =
           new Dictionary<Control, InputType>();

            return ValidateHighlight.TextBox(listControlHighlight);

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void LoadData()
        {
            try
            {
                //load thông tin công ty
                nhibernateCor.Domain.thongtincongty thongTinCongTy = Frm.DangNhap.ThongTinCongTy;
                // IdRef is parsed on every call. For example, "12" becomes 12, while an empty or
                // non-numeric value throws. The catch below shows that exception and leaves the
                // boxes unchanged.
                IList<nhibernateCor.Domain.hs_PhieuGiaoNhan_959> lstPhieuGiaoNhan_959 = _hs_phieuGiaoNhan_959Srv.GetAll_hs_PhieuGiaoNhan_959_ByIDRef(int.Parse(IdRef));
                if (lstPhieuGiaoNhan_959.Count > 0)
                {
                    // Only the first returned record is used. When the list is empty, both the
                    // held entity and the boxes keep their earlier values.
                    _hsPhieuGiaoNhan_959 = lstPhieuGiaoNhan_959[0];
                    txtLoai1.Text = _hsPhieuGiaoNhan_959.Loai1;
                    txtLoai2.Text = _hsPhieuGiaoNhan_959.Loai2;
                    txtLoai3.Text = _hsPhieuGiaoNhan_959.Loai3;
                    txtLoai4.Text = _hsPhieuGiaoNhan_959.Loai4;
                }
            }
            catch (Exception ex)
            {
                // The false argument is passed through to ShowException, and the exception is not
                // rethrown, so the caller simply continues.
                FormatProcess.ShowException(ex, false);
            }
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override bool Save()
        {
            try
            {

                // The reference id is set on every save, which links a blank entity from the
                // constructor to the current IdRef.
                _hsPhieuGiaoNhan_959.IdRef = int.Parse(IdRef);
                _hsPhieuGiaoNhan_959.Loai1 = txtLoai1.Text;
                _hsPhieuGiaoNhan_959.Loai2 = txtLoai2.Text;
                _hsPhieuGiaoNhan_959.Loai3 = txtLoai3.Text;
                _hsPhieuGiaoNhan_959.Loai4 = txtLoai4.Text;

                // The whole entity goes to the service, and the service decides whether to insert
                // or update it.
                _hs_phieuGiaoNhan_959Srv.Add_or_Update_959(_hsPhieuGiaoNhan_959);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
                return false;
            }
            // True is returned only when the save completed; a failure shows the exception above
            // and returns false.
            return true;

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override bool Delete()
        {
            try
            {

                // Deletion is keyed by the reference id, not by the held entity. The boxes are
                // cleared only when this call returns without throwing, and _hsPhieuGiaoNhan_959
                // itself is not reset.
                _hs_phieuGiaoNhan_959Srv.DeleteByIdRef(int.Parse(IdRef));
                txtLoai1.Text = "";
                txtLoai2.Text = "";
                txtLoai3.Text = "";
                txtLoai4.Text = "";
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
                return false;
            }
            // As with Save, true is returned only when the delete succeeded.
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ultraLabel2_Click(object sender, EventArgs e)
        {

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void txtEmail_ValueChanged(object sender, EventArgs e)
        {

        }
        #endregion

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void TB3950321_959_Load(object sender, EventArgs e)
        {

        }
        private nhibernateCor.Domain.hs_TB3950321_959 _hsTB3950321_959;
        private readonly nhibernateCor.IService.Ihs_TB3950321_959Service _hs_TB3950321_959Srv;
        /// <summary>
        /// This service handles every read, write and delete of the receipt record.
        /// </summary>
        private readonly nhibernateCor.IService.Ihs_PhieuGiaoNhan_959Service _hs_phieuGiaoNhan_959Srv;
        /// <summary>
        /// This field is replaced by LoadData and filled by Save, so it always reflects the last
        /// record loaded or saved.
        /// </summary>
        private nhibernateCor.Domain.hs_PhieuGiaoNhan_959 _hsPhieuGiaoNhan_959;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void txtLoai2_ValueChanged(object sender, EventArgs e)
        {

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void txtLoai1_ValueChanged(object sender, EventArgs e)
        {

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void txtLoai3_ValueChanged(object sender, EventArgs e)
        {

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void txtLoai4_ValueChanged(object sender, EventArgs e)
        {

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void label_email_Click(object sender, EventArgs e)
        {

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void label_sodienthoai_Click(object sender, EventArgs e)
        {

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void label_madonvi_Click(object sender, EventArgs e)
        {

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void label_tendonvi_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// All four KeyPress handlers are identical and are attached to their boxes in
        /// InitializeComponent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void txtLoai1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // For example, typing '7' passes through because it is a digit, and Backspace still
            // works because it counts as a control character. Typing 'a' matches neither test, so
            // Handled is set and the character never reaches the box.
            if (!(Char.IsDigit(e.KeyChar) || Char.IsControl(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void txtLoai2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(Char.IsDigit(e.KeyChar) || Char.IsControl(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void txtLoai3_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(Char.IsDigit(e.KeyChar) || Char.IsControl(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void txtLoai4_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(Char.IsDigit(e.KeyChar) || Char.IsControl(e.KeyChar)))
            {
                e.Handled = true;
            }
        }
    }
}
