/*
 * A dialog that shows one ns_hosonhansu_KTKL record in its fields and writes the edits back into
 * that record. Each constructor wires the two buttons, gets services from IoC, fills the type
 * combo, then calls LoadForm to copy the record into the controls. On save, Save checks the
 * required fields, copies the control values back into _ns_hosonhansu_KTKL and returns true, and
 * the form closes with DialogResult.OK. The constructor that takes ids also stores the record
 * through the service; the one that takes an object only changes it in memory.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using qualaza;
using nhibernateCor.IService;
using nhibernateCor.Domain;
using nhibernateHlp;
using vBHXH.Utils;

namespace vBHXH.Frm
{
    public partial class QLNS_HSNV_KTKL_Chitiet : vBHXH.Base.FrmControl
    {

        private readonly Ins_hosonhansu_KTKLService _ns_hosonhansu_KTKLSrv;
        private readonly Ins_hosonhansuService _ns_hosonhansuSrv;

        /// <summary>
        /// The record the form reads from and writes into; it is public, so the caller can read the
        /// edited values after the dialog returns OK.
        /// </summary>
        public ns_hosonhansu_KTKL _ns_hosonhansu_KTKL { get; set; }

        /// <summary>
        /// Used by ValidateData to check and mark the required controls.
        /// </summary>
        private readonly ValidateHighlight _validateHighlight;

        #region form with ID

        /// <summary>
        /// Save writes into whatever _ns_hosonhansu_KTKL refers to, which this constructor sets to
        /// the argument; its save handler calls no service.
        /// </summary>
        public QLNS_HSNV_KTKL_Chitiet(ns_hosonhansu_KTKL nsHosonhansuKtkl)
        {
            InitializeComponent();

            btnLuu.Click += btnLuu_Click;
            btnThoat.Click += btnThoat_Click;

            _ns_hosonhansu_KTKLSrv = IoC.Resolve<Ins_hosonhansu_KTKLService>();
            _ns_hosonhansuSrv = IoC.Resolve<Ins_hosonhansuService>();
            _ns_hosonhansu_KTKL = new ns_hosonhansu_KTKL();
            _validateHighlight = new ValidateHighlight();

            TabIndexProcess.OderByTabIndexControlInControlContainer(this, true);

            var maNhanVien = nsHosonhansuKtkl.MaNhanVien;
            var id = nsHosonhansuKtkl.ID;
            _ns_hosonhansu_KTKL = nsHosonhansuKtkl;
            // Runs before LoadForm, so the combo already has its rows when LoadForm sets
            // ucLoai.Value.
            LoadComboBox();
            LoadForm();
        }
        #endregion
        #region form with int
        /// <summary>
        /// If idChiTiet &gt; 0, the stored record is loaded; otherwise a blank record is kept. For
        /// example, idNhanVien 5 with idChiTiet 0 gives a new record with MaNhanVien 5.
        /// </summary>
        public QLNS_HSNV_KTKL_Chitiet(int idNhanVien, int idChiTiet)
        {
            InitializeComponent();

            btnLuu.Click += btnLuu1_Click;
            btnThoat.Click += btnThoat1_Click;

            _ns_hosonhansu_KTKLSrv = IoC.Resolve<Ins_hosonhansu_KTKLService>();
            _ns_hosonhansuSrv = IoC.Resolve<Ins_hosonhansuService>();
            _ns_hosonhansu_KTKL = new ns_hosonhansu_KTKL();
            _validateHighlight = new ValidateHighlight();

            _ns_hosonhansu_KTKL.MaNhanVien = idNhanVien;

            if (idChiTiet > 0)
            {
                List<ns_hosonhansu_KTKL> ns_hosonhansu_KTKL = _ns_hosonhansu_KTKLSrv.Get_ByID(idChiTiet);
                // Get_ByID returns a list, and only its first element is used; a null or empty
                // list leaves the blank record in place.
                if (ns_hosonhansu_KTKL != null && ns_hosonhansu_KTKL.Count > 0 &&
                    ns_hosonhansu_KTKL.FirstOrDefault() != null)
                {
                    _ns_hosonhansu_KTKL = ns_hosonhansu_KTKL.FirstOrDefault();
                }
            }

            // Runs again after the load, because a loaded record replaced the one set at the
            // start; with idNhanVien of 0 or less, the loaded record keeps its own MaNhanVien.
            if (idNhanVien > 0)
            {
                _ns_hosonhansu_KTKL.MaNhanVien = idNhanVien;
            }

               LoadComboBox();
               LoadForm();
        }
        #endregion
        private void btnThoat1_Click(object sender, EventArgs e)
        {
            try
            {
                // The form is closed without setting DialogResult to OK, so callers waiting for OK
                // see no save.
                Close();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Stores the record through AddOrUpdate only after Save has validated the fields and
        /// copied them into it.
        /// </summary>
        private void btnLuu1_Click(object sender, EventArgs e)
        {
            try
            {
                if (Save())
                {
                    _ns_hosonhansu_KTKLSrv.AddOrUpdate(_ns_hosonhansu_KTKL);
                    DialogResult = DialogResult.OK;
                    Close();
                }
                else
                {
                    MessageBox.Show(ResourceLanguageManager.LanguageString(ResourceLanguage.maKhongKhopDuLieu),
                        MainResource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception);
            }
        }

      
        /// <summary>
        /// NgayQuyetDinh is stored as a string and is converted only when it is not empty;
        /// otherwise the picker keeps the null value it was given in InitializeComponent.
        /// </summary>
        public override void LoadForm()
        {
            try
            {
                ucLoai.Value = _ns_hosonhansu_KTKL.Loai;
                txtSoQuyetDinh.Text = _ns_hosonhansu_KTKL.SoQuyetDinh;
                if (!string.IsNullOrEmpty(_ns_hosonhansu_KTKL.NgayQuyetDinh)) dtpNgayQuyetDinh.Value = _ns_hosonhansu_KTKL.NgayQuyetDinh.ConvertCultureVN();
                txtSoTien.Text = _ns_hosonhansu_KTKL.SoTien;
                txtChiTiet.Text = _ns_hosonhansu_KTKL.ChiTiet;
                txtHinhThuc.Text = _ns_hosonhansu_KTKL.HinhThuc;
                _ns_hosonhansu_KTKL.ID = _ns_hosonhansu_KTKL.ID;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// ID is the value member and Name is the display text, so Save stores Loai as the string
        /// "1" or "2".
        /// </summary>
        public void LoadComboBox()
        {
            try
            {
                DataTable dtData = new DataTable();
                dtData.Columns.Add("ID", typeof(int));
                dtData.Columns.Add("Name", typeof(string));
                dtData.Rows.Add(new object[] { 1, "Kỷ luật" });
                dtData.Rows.Add(new object[] { 2, "Khen thưởng" });
                this.CreateUltraCombo(ucLoai, dtData, "Name", "ID");
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        protected override bool ValidateData()
        {
            bool validate = true;
            Dictionary<Control, InputType> dtControls = new Dictionary<Control, InputType>
            {
                {ucLoai, InputType.Combox},
                {txtSoQuyetDinh, InputType.Combox},
                {dtpNgayQuyetDinh, InputType.Combox},
            };
            // A true result from _validateHighlight.TextBox makes this method return false, and a
            // false result leaves it true.
            bool check = !_validateHighlight.TextBox(dtControls);
            if (!check) validate = false;

            return validate;
        }
        /// <summary>
        /// If validation fails, returns false before any field of the record changes. A null combo
        /// value or a null date is stored as an empty string.
        /// </summary>
        protected override bool Save()
        {
            try
            {
                bool check = true;
                // ValidateData is run through Invoke, so it runs on the form's UI thread.
                Invoke(new Action(() => check = ValidateData()));
                if (check == false) return false;

                _ns_hosonhansu_KTKL.Loai = ucLoai.Value == null ? "" : ucLoai.Value.ToString();
                _ns_hosonhansu_KTKL.SoQuyetDinh = txtSoQuyetDinh.Text;
                _ns_hosonhansu_KTKL.NgayQuyetDinh = dtpNgayQuyetDinh.Value == null ? "" : ((DateTime)dtpNgayQuyetDinh.Value).ConvertDateToString();
                _ns_hosonhansu_KTKL.SoTien = txtSoTien.Value.ToString();
                _ns_hosonhansu_KTKL.ChiTiet = txtChiTiet.Text;
                _ns_hosonhansu_KTKL.HinhThuc = txtHinhThuc.Text;

            }

            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return false;
            }
            return true;
        }
        /// <summary>
        /// For the object constructor, this only copies the values into the record and closes with
        /// OK; storing the record is left to whoever opened the form.
        /// </summary>
        private void btnLuu_Click(object sender, EventArgs e)
        {
            try
            {
                if (Save())
                {
                    DialogResult = DialogResult.OK;
                    Close();
                }
                else
                {
                    MessageBox.Show(ResourceLanguageManager.LanguageString(ResourceLanguage.maKhongKhopDuLieu),
                        MainResource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception);
            }
        }

      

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
        /// Disposes the designer's components container, if one was created, before the base form
        /// is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
