/*
 * Lists the staff whose birth date falls in the month chosen in the combo box. The constructor
 * loads twelve month entries and selects the current month. LoadDetail asks the staff service for
 * records whose birth date contains a "/MM/" fragment, scoped by DsMaPhongBan. It then adds each
 * record to a fresh table through BaseNhanSuClass and binds that table to the grid. The combo and
 * search-button handlers reload only once _flag is set, and _flag is set only inside LoadDetail.
 * The edit, delete and export buttons pass the grid to helpers on the base class.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using nhibernateCor.Domain;
using nhibernateHlp;
using nhibernateCor.IService;
using qualaza;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    public partial class NS_QLDS_SinhNhat : BaseGridNhanSu
    {
        /// <summary>
        /// Replaced by the service result on every load.
        /// </summary>
        List<ns_hosonhansu> _danhsach = new List<ns_hosonhansu>();

        /// <summary>
        /// Stays false until LoadDetail first runs, so a ValueChanged raised while the constructor
        /// selects the current month does not trigger a reload.
        /// </summary>
        bool _flag;

        public NS_QLDS_SinhNhat()
        {
            try
            {
                InitializeComponent();

                _INsHosonhansuService = IoC.Resolve<Ins_hosonhansuService>();

                #region Combo

                // The order must stay January to December, because LoadComboThangSinh and
                // LoadDetail treat index i as month i + 1.
                var list = new List<string>
                {
                    "Tháng 1",
                    "Tháng 2",
                    "Tháng 3",
                    "Tháng 4",
                    "Tháng 5",
                    "Tháng 6",
                    "Tháng 7",
                    "Tháng 8",
                    "Tháng 9",
                    "Tháng 10",
                    "Tháng 11",
                    "Tháng 12"
                };

                cbThangSinh.DataSource = list;

                LoadComboThangSinh();

                #endregion
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        public override DataTable GetTable()
        {
            DataTable table = BaseNhanSuClass.GetTable();
            return table;
        }

        protected void LoadComboThangSinh()
        {
            try
            {
                // DateTime.Now.Month is 1 to 12, so in May it gives index 4 ("Tháng 5"); this must
                // run after the DataSource is assigned, or the index has no item.
                cbThangSinh.SelectedIndex = DateTime.Now.Month - 1;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        protected override void LoadDetail()
        {
            #region Init

            // A new table is built on each call, so rows from the previously chosen month are not
            // carried over.
            DataTable dt = GetTable();

            #endregion

            try
            {
                // This is set before the query, so month changes and searches reload even if this
                // load throws.
                _flag = true;

                #region Dataload

                // The month of the selected entry ("Tháng 3" is index 2) is matched in the dd/MM/yyyy
                // birth date as "/03/".
                _danhsach = _INsHosonhansuService.Get_ByNamSinh(DsMaPhongBan, "/" + (cbThangSinh.SelectedIndex + 1).ToString("00") + "/");

                // A null or empty result adds no rows, and the grid is then bound to an empty
                // table.
                if (_danhsach != null && _danhsach.Count > 0)
                {
                    foreach (ns_hosonhansu hosonhansu in _danhsach)
                    {
                        BaseNhanSuClass.GetData(dt, hosonhansu);
                    }
                }

                #endregion

                // The grid is bound even when no rows were added, which clears the previous
                // month's list.
                ugDanhSach.DataSource = dt;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        public override bool ValidateData()
        {
            var list = new List<InputType>();

            // The rule list is empty, so no input types are passed to the grid check.
            return ValidateHighlight.UltraGridError(ugDanhSach, list);
        }

        private void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                BaseNhanSuClass.InitializeLayout(sender, e);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        #region Event

        private void ugDanhSach_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            try
            {
                OpenChiTietNhanSu(ugDanhSach);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        private void btnSua_Click(object sender, EventArgs e)
        {
            try
            {
                // Does the same as double-clicking a row.
                OpenChiTietNhanSu(ugDanhSach);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        private void btnXoa_Click(object sender, EventArgs e)
        {
            try
            {
                XoaNhanSu(ugDanhSach);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        private void btnXuatExcel_Click(object sender, EventArgs e)
        {
            try
            {
                KetXuatBaoCao("DANH SÁCH KHAI BÁO NHÂN SỰ SINH NHẬT", ugDanhSach);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// This handler is wired to both ValueChanged and Click, so clicking the combo reloads even
        /// when the month has not changed.
        /// </summary>
        private void ultraComboEditor1_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (_flag)
                    LoadDetail();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        private void ultraButton3_Click(object sender, EventArgs e)
        {
            try
            {
                // Reloads with the month currently selected.
                if (_flag)
                    LoadDetail();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        #endregion
    }
}
