/*
 * Lets the user pick an earlier declaration period (year, month, submission number) of the same
 * unit and account, then copies data from it into the current form. The constructor resolves the
 * services through IoC, loads the account's periods for the unit and fills the year picker.
 * Choosing a year fills the months; choosing a year or a month refills the submission dropdown
 * through LoadLanPhatSinh. Accept checks that a submission is chosen, records the selected option
 * in radio_xoavathem, calls ThemDuLieu with Form_YeuCau and closes. Close marks the dialog as
 * cancelled through Checkclose, a null resultValue and DialogResult.Cancel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using vBHXH.Utils;


namespace vBHXH.Frm
{
    public partial class frmSaoChepDuLieu : FGiaoDienMau
    {
        /// <summary>
        /// Each service field is read-only and assigned once in the constructor through
        /// IoC.Resolve, so none can be swapped after the form is built; _kykekhaiSrv supplies the
        /// periods for the pickers.
        /// </summary>
        private readonly IkykekhaiService _kykekhaiSrv;
        private readonly Ihs_A01aTS_dtService _hs_a01atsSrv;
        private readonly Ihs_A01TS_msService _hs_A01aTS_msSrv;
        private readonly Ihs_D02bTS_dtService _hs_D02bTS_dtSrc;
        private readonly Ihs_C15aTS_msService _hs_C15aTS_msSrv;
        private readonly Ihs_D07TS_dtService _hs_D07TS_dtSrv;
        private readonly Ihs_BBTT_dtService _hs_BBTT_dtSrv;
        private readonly Ihs_D03TS_dtService _hs_D03TS_dtSrv;
        private readonly Ihs_D01TS_dtService _hs_D01TS_dtSrv;
        private readonly Ihs_A02TS_dtService _hs_A02TS_dtSrv;
        private readonly Ihs_01DSXNS_dtService _hs_01DS_XNS;
        private readonly Ihs_01XNTHS_dtService _hs_01XN_THS;

        private readonly Ihs_07SHB_dtService _hs_07SHB_dtSrv;
        private readonly Ihs_12HSB_dtService _hs_12HSB;
        private readonly Ihs_02GCD_dtService _hs02GcdDtSrv;
        private readonly Ihs_D05TS_dtService _hsD05TsDtSrv;
        private readonly Ihs_02XNTHE_dtService _hs02XntheDtSrv;
        private readonly Ihs_308_dtService _hs308DtSrv;
        private readonly Ihs_01aTBH_dtService _hs01ATbhDtSrv;
        private readonly Ihs_314SBH_dtService _hs314SbhDtSrv;
        private readonly Ihs_04SBHTS_dtService _hs04SbhtsDtSrv;
        private readonly Ihs_D09aTS_dtService _hsD09aTsDtSrv;
        private readonly Ihs_401bTHE_dtService _hs401BTheDtSrv;
        private readonly Ihs_401aTHE_dtService _hs401ATheDtSrv;
        private readonly Ihs_03b_DSCLTH_dtService _hs03BDsclthDtSrv;
        private readonly Ihs_05BHSB_dtService _hs05BhsbDtSrv;
        private readonly Ihs_C65HD_dtService _hsC65HdDtSrv;
        private readonly Ihs_11AHSB_dtService _hs11AhsbDtSrv;
        private readonly Ihs_C70aHD_dtService _hsC70AHdDtSrv;
        private readonly Ihs_11BHSB_dtService _hs11BhsbDtSrv;
        private readonly Ihs_05AHSB_dtService _hs05AHSBdtSrv;
        private readonly Ihs_13HSB_dtService _hs13HSBdtSrv;
        private readonly Ihs_14HSB_dtService _hs14HsbDtSrv;
        private readonly Ihs_02BHKV_msService _hs02BhkvMsSrv;
        private readonly Ihs_09aHSB_dtService _hs_09aHSB_dtSrv;

        private readonly Ihs_16aHSB_dtService _hs16aHSBSrv;
        private readonly Ihs_16bHSB_dtService _hs16bHSBSrv;
        private readonly Ihs_01QD52_dtService _hs_01QD52_dtSrv;
        private readonly Ihs_02QD52_dtService _hs_02QD52_dtSrv;
        private readonly Ihs_XNCD01_dtService _hs_XNCD01_dtSrv;
        private readonly Ihs_XNCD02_dtService _hs_XNCD02_dtSrv;
        private readonly Ihs_D01dTS_dtService _hs_D01dTS_dtSrv;
        private readonly Ihs_D02TS_dtService _hsD02TsdtSrv;
        private readonly Ibc_gld_dtService _bc_gld_dtSrv;
        private readonly Ihs_01QD613_dtService _hs01Qd613DtService;
        private readonly Ihs_A03TS_dtService _hsA03TSdtSrv;
        /// <summary>
        /// Resolved from the same interface as _hs_D03TS_dtSrv, but in a separate Resolve call.
        /// </summary>
        private readonly Ihs_D03TS_dtService _hs_d03tsdtsrv;
        /// <summary>
        /// Set by btnChapNhan_Click just before ThemDuLieu runs: true only when option index 1 is
        /// checked, false for any other index, including no selection.
        /// </summary>
        public bool radio_xoavathem = false;
        /// <summary>
        /// Becomes true only through the Close button, so a caller can tell a cancel apart from an
        /// accepted copy.
        /// </summary>
        public bool Checkclose = false;
        /// <summary>
        /// Starts as an empty table; the Close button and any exception during accept set it to
        /// null.
        /// </summary>
        public DataTable resultValue = new DataTable();
        private DataTable table;
        public DataSet dts;
        public string Form_YeuCau = "";
        /// <summary>
        /// Holds one period per distinct year and month, built in the constructor; the year and
        /// month pickers are derived from it, not from the database on each change.
        /// </summary>
        private System.Collections.Generic.List<kykekhai> lstKykekhais = new List<kykekhai>();
        private System.ComponentModel.IContainer components = null;
        private UltraButton btnDong;
        private UltraButton btnChapNhan;
        private UltraGroupBox ultraGroupBox1;
        private UltraOptionSet ultraOptionSet1;
        private UltraComboEditor cbbNam;
        private UltraCombo ucbLanPhatSinh;
        private UltraComboEditor cbbThang;
        private UltraLabel label3;
        private UltraLabel label1;
        private UltraLabel label2;

        public int IDref { get; set; }

       
        public string LoaiForm { get; set; }

        /// <summary>
        /// The period passed to the constructor; its CongTyId limits the picker list and its
        /// TaiKhoanId goes to GetKyKeKhai.
        /// </summary>
        private kykekhai Kykekhai { get; set; }

        /// <summary>
        /// Filled from the passed period's Loai, not from the loai argument, and sent as a string
        /// to GetKyKeKhai.
        /// </summary>
        public string Loai { get; set; }
        /// <summary>
        /// Set from the idref argument; this property, not IDref, is the one passed to GetKyKeKhai.
        /// </summary>
        public int IdRef { get; set; }
        public bool AddNew { get; set; }
        public DataTable Table { get; set; }
        public int donviID { get; set; }
        /// <summary>
        /// Reset to 0 both in the constructor and when the dialog is closed with the Close button.
        /// </summary>
        public int IdrefSaoChep { get; set; }
        public bool khongXoa { get; set; }

        public frmSaoChepDuLieu(string loai, string formyeucau, int idref, kykekhai kykekhai)
        {
            try
            {
                // Must run first, because the combo controls used below are created here and the
                // event hooks and data binding would fail on null controls.
                InitializeComponent();
                _hs01Qd613DtService = IoC.Resolve<Ihs_01QD613_dtService>();
                _kykekhaiSrv = IoC.Resolve<IkykekhaiService>();
                _hs_a01atsSrv = IoC.Resolve<Ihs_A01aTS_dtService>();
                _hs_A01aTS_msSrv = IoC.Resolve<Ihs_A01TS_msService>();
                _hs_A02TS_dtSrv = IoC.Resolve<Ihs_A02TS_dtService>();
                _hs_D02bTS_dtSrc = IoC.Resolve<Ihs_D02bTS_dtService>();
                _hs_C15aTS_msSrv = IoC.Resolve<Ihs_C15aTS_msService>();
                _hs_D07TS_dtSrv = IoC.Resolve<Ihs_D07TS_dtService>();
                _hs_BBTT_dtSrv = IoC.Resolve<Ihs_BBTT_dtService>();
                _hs_D03TS_dtSrv = IoC.Resolve<Ihs_D03TS_dtService>();
                _hs_D01TS_dtSrv = IoC.Resolve<Ihs_D01TS_dtService>();
                _hs_01DS_XNS = IoC.Resolve<Ihs_01DSXNS_dtService>();
                _hs_07SHB_dtSrv = IoC.Resolve<Ihs_07SHB_dtService>();
                _hs_01XN_THS = IoC.Resolve<Ihs_01XNTHS_dtService>();
                _hs_12HSB = IoC.Resolve<Ihs_12HSB_dtService>();
                _hs02GcdDtSrv = IoC.Resolve<Ihs_02GCD_dtService>();
                _hsD05TsDtSrv = IoC.Resolve<Ihs_D05TS_dtService>();
                _hs308DtSrv = IoC.Resolve<Ihs_308_dtService>();
                _hs02XntheDtSrv = IoC.Resolve<Ihs_02XNTHE_dtService>();
                _hs01ATbhDtSrv = IoC.Resolve<Ihs_01aTBH_dtService>();
                _hs314SbhDtSrv = IoC.Resolve<Ihs_314SBH_dtService>();
                _hs04SbhtsDtSrv = IoC.Resolve<Ihs_04SBHTS_dtService>();
                _hsD09aTsDtSrv = IoC.Resolve<Ihs_D09aTS_dtService>();
                _hs401BTheDtSrv = IoC.Resolve<Ihs_401bTHE_dtService>();
                _hs401ATheDtSrv = IoC.Resolve<Ihs_401aTHE_dtService>();
                _hs03BDsclthDtSrv = IoC.Resolve<Ihs_03b_DSCLTH_dtService>();
               
                
                _hs11AhsbDtSrv = IoC.Resolve<Ihs_11AHSB_dtService>();
                _hsC65HdDtSrv = IoC.Resolve<Ihs_C65HD_dtService>();
                _hs05BhsbDtSrv = IoC.Resolve<Ihs_05BHSB_dtService>();
                _hsC70AHdDtSrv = IoC.Resolve<Ihs_C70aHD_dtService>();
                _hs11BhsbDtSrv = IoC.Resolve<Ihs_11BHSB_dtService>();
                _hs05AHSBdtSrv = IoC.Resolve<Ihs_05AHSB_dtService>();
                _hs13HSBdtSrv = IoC.Resolve<Ihs_13HSB_dtService>();
                _hs02BhkvMsSrv = IoC.Resolve<Ihs_02BHKV_msService>();
                _hs14HsbDtSrv = IoC.Resolve<Ihs_14HSB_dtService>();
                _hs_09aHSB_dtSrv = IoC.Resolve<Ihs_09aHSB_dtService>();
                _hs16aHSBSrv = IoC.Resolve<Ihs_16aHSB_dtService>();
                _hs16bHSBSrv = IoC.Resolve<Ihs_16bHSB_dtService>();
                _hs_01QD52_dtSrv = IoC.Resolve<Ihs_01QD52_dtService>();
                _hs_02QD52_dtSrv = IoC.Resolve<Ihs_02QD52_dtService>();
                _hs_XNCD01_dtSrv = IoC.Resolve<Ihs_XNCD01_dtService>();
                _hs_XNCD02_dtSrv = IoC.Resolve<Ihs_XNCD02_dtService>();

                _hs_D01dTS_dtSrv = IoC.Resolve<Ihs_D01dTS_dtService>();
                _hsD02TsdtSrv = IoC.Resolve<Ihs_D02TS_dtService>();
                _bc_gld_dtSrv = IoC.Resolve<Ibc_gld_dtService>();
                _hsA03TSdtSrv = IoC.Resolve<Ihs_A03TS_dtService>();
                _hs_d03tsdtsrv = IoC.Resolve<Ihs_D03TS_dtService>();
                Form_YeuCau = formyeucau;
                // The handlers are attached before the year list is bound, so any selection change
                // raised by the binding and preselection below already runs the month and
                // submission loading.
                cbbNam.SelectionChanged += cbbNam_SelectionChanged;
                cbbThang.SelectionChanged += cbbThang_SelectionChanged;
                _kykekhaiSrv = IoC.Resolve<IkykekhaiService>();
                IdrefSaoChep = 0;
                Table = new DataTable();
                Loai = kykekhai.Loai.ToString();
                IdRef = idref;
                Kykekhai = kykekhai;
                // Keeps only periods of the current account with TrangThai 1 that belong to the
                // passed period's unit (CongTyId), then keeps one row per year and month. The list only feeds the
                // year and month pickers; the submission numbers for a chosen month are fetched
                // again in LoadLanPhatSinh.
                lstKykekhais = _kykekhaiSrv.GetAll().Where(x =>
                        x.TaiKhoanId == DangNhap.TaiKhoanId
                    && x.TrangThai == 1
                    && x.CongTyId == Kykekhai.CongTyId).GroupBy(x => new
                    {
                        Nam = x.Nam,
                        Thang = x.Thang
                    }).Select(x => x.FirstOrDefault()).ToList();
                // Years are distinct and keep the order in which they first appear in
                // lstKykekhais, because GroupBy preserves source order.
                cbbNam.DataSource = lstKykekhais.GroupBy(x => x.Nam).Select(x => x.Key).ToList();
                // The same grouping is rebuilt so IndexOf returns a position matching the bound
                // list; when the current year has no period, nothing is preselected and the months
                // stay empty until the user picks a year.
                if (lstKykekhais.Any(x => x.Nam == DateTime.Now.Year))
                {
                    cbbNam.SelectedIndex = lstKykekhais.GroupBy(x => x.Nam).Select(x => x.Key).ToList()
                        .IndexOf(DateTime.Now.Year);
                }


            }
            catch (Exception exception)
            {
                // Errors while loading are shown without closing the form, so the dialog can open
                // with empty pickers.
                FormatProcess.ShowException(exception, false);

            }


        }

        /// <summary>
        /// Rebuilds the month list for the selected year from lstKykekhais, with distinct months
        /// sorted ascending, then reloads the submission numbers for the new year and month.
        /// </summary>
        private void cbbNam_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // With no selected year there is nothing to filter on, so the month and submission
                // pickers keep their current contents.
                if (cbbNam.SelectedItem == null) return;
                var valueListItem = cbbNam.SelectedItem;
                var lst = lstKykekhais.Where(x => x.Nam == valueListItem.DataValue.ToString().TryConvert<int>())
                    .GroupBy(x => x.Thang).OrderBy(x => x.Key).Select(x => x.Key).ToList();
                // When the chosen year has no months, the previous month list stays bound rather
                // than being cleared.
                if (lst.Count > 0) cbbThang.DataSource = lst;
                // The current month is preselected only when the chosen year contains it;
                // otherwise the month selection is left to the user.
                if (lst.Any(x => x == DateTime.Now.Month)) cbbThang.Value = DateTime.Now.Month;
                LoadLanPhatSinh();
            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception, false);


            }
        }

        /// <summary>
        /// A month change needs no list rebuild, only a fresh query for that month's submissions.
        /// </summary>
        private void cbbThang_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                LoadLanPhatSinh();
            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception, false);


            }
        }

        /// <summary>
        /// Queries the service for the submissions of the selected month and year, for this form's
        /// Loai, IdRef and the passed period's account, and shows them as a one-column dropdown
        /// keyed by id.
        /// </summary>
        private void LoadLanPhatSinh()
        {
            try
            {
                // Both pickers must have a selection before the query can run; otherwise the
                // dropdown keeps its previous rows.
                if (cbbNam.SelectedItem == null) return;
                if (cbbThang.SelectedItem == null) return;

                string Nam = cbbNam.SelectedItem.ToString();
                string thang = cbbThang.SelectedItem.ToString();
                var lst = _kykekhaiSrv.GetKyKeKhai(thang, Nam, Loai, IdRef, Kykekhai.TaiKhoanId);

                ucbLanPhatSinh.DataSource = lst;
                ucbLanPhatSinh.DisplayMember = "LanPhatSinh";
                ucbLanPhatSinh.ValueMember = "id";
                // Every column except index 3 is hidden, leaving a single visible column; fewer
                // than four columns makes the Columns[3] access below throw, which the catch
                // reports.
                for (int j = 0; j < ucbLanPhatSinh.Rows.Band.Columns.Count; j++)
                {
                    if (j != 3)
                    {
                        ucbLanPhatSinh.Rows.Band.Columns[j].Hidden = true;
                    }
                }
                ucbLanPhatSinh.Rows.Band.Columns[3].Width = 100;
                ucbLanPhatSinh.Rows.Band.ColHeadersVisible = false;
                ucbLanPhatSinh.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
                ucbLanPhatSinh.DropDownWidth = 0;



            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception, false);


            }
        }

        /// <summary>
        /// Marks the dialog as cancelled: Checkclose true, resultValue and Table null, IdrefSaoChep
        /// 0 and DialogResult.Cancel, which a caller can check after the dialog returns.
        /// </summary>
        private void btnDong_Click(object sender, EventArgs e)
        {
            try
            {
                Checkclose = true;
                resultValue = null;
                this.Close();
                Table = null;
                DialogResult = DialogResult.Cancel;
                IdrefSaoChep = 0;
            }
            catch (Exception exception)
            {

                vBHXH.Utils.FormatProcess.ShowException(exception, false);


            }
        }

        /// <summary>
        /// Accepts the chosen submission only when the year, month and a submission row are all
        /// selected and the dropdown value is not empty; in either failing case a message is shown
        /// and focus moves to the submission dropdown.
        /// </summary>
        private void btnChapNhan_Click(object sender, EventArgs e)
        {
            try
            {
                if (cbbThang.SelectedItem == null || cbbNam.SelectedItem == null || ucbLanPhatSinh.SelectedRow == null)
                {
                    System.Windows.Forms.MessageBox.Show("ChuaChonKyKeKhai!!!");
                    ucbLanPhatSinh.Focus();
                    return;
                }
                else
                {
                    if (string.IsNullOrEmpty(ucbLanPhatSinh.Value.ToString()))
                    {
                        System.Windows.Forms.MessageBox.Show("ChuaChonKyKeKhai!!!");
                        ucbLanPhatSinh.Focus();
                        return;
                    }
                }
                // Option index 1 sets radio_xoavathem to true; any other index, including -1 for
                // no choice, sets it to false.
                if (ultraOptionSet1.CheckedIndex == 1)
                {
                    radio_xoavathem = true;
                }
                else
                {
                    radio_xoavathem = false;
                }
                // The copy runs before the form closes, so ThemDuLieu sees the current picker
                // selections and radio_xoavathem.
                ThemDuLieu(Form_YeuCau);
                Close();
            }
            catch (Exception exception)
            {

                // Any failure in the checks or in ThemDuLieu skips Close, so the dialog stays
                // open, and resultValue becomes null so a caller cannot mistake the attempt for a
                // result.
                vBHXH.Utils.FormatProcess.ShowException(exception, false);
                resultValue = null;
            }
        }
	}
}
