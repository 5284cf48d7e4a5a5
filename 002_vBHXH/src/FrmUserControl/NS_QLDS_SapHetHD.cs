/*
 * Builds a list screen in code, with a top strip holding the day count and buttons and a grid
 * filling the rest. Changing the day count reloads the list through LoadDetail. LoadDetail asks
 * the contract service for contracts ending within that many days in the selected departments and
 * adds one grid row per distinct employee code. Edit, delete and export are handed to the base
 * class helpers together with this grid.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.IService;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    /// <summary>
    /// Lists the employees of the selected departments whose labour contract ends within the chosen number of days
    /// (Ins_hosonhansu_HDLDService.DsSapHetHd), with open, delete and export as the other watch-lists have.
    /// </summary>
    public class NS_QLDS_SapHetHD : BaseGridNhanSu
    {
        private readonly Ins_hosonhansu_HDLDService _nsHosonhansuHdldSrv;
        private readonly UltraGrid ugDanhSach = new UltraGrid { Dock = DockStyle.Fill };
        /// <summary>
        /// Limited to 1–365 days with 30 preselected; every step of the spinner triggers a full
        /// reload.
        /// </summary>
        private readonly NumericUpDown nudSoNgay = new NumericUpDown { Minimum = 1, Maximum = 365, Value = 30, Width = 60 };

        public NS_QLDS_SapHetHD()
        {
            Name = GetType().Name;
            var btnSua = new UltraButton { Text = "Sửa (F3)", Width = 100 };
            var btnXoa = new UltraButton { Text = "Xóa (F11)", Width = 100 };
            var btnXuatExcel = new UltraButton { Text = "Xuất file Excel", Width = 120 };
            var panel = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 36 };
            panel.Controls.AddRange(new Control[] { new Label { Text = "Hết hạn trong (ngày)", AutoSize = true, Margin = new Padding(3, 9, 3, 3) }, nudSoNgay, btnSua, btnXoa, btnXuatExcel });
            // The grid is added before the panel because WinForms docks from the back of the
            // z-order, so the panel takes the top strip first and the Fill grid gets what remains.
            Controls.Add(ugDanhSach);
            Controls.Add(panel);
            ugDanhSach.InitializeLayout += (s, e) => BaseNhanSuClass.InitializeLayout(s, e);
            ugDanhSach.DoubleClickRow += (s, e) => OpenChiTietNhanSu(ugDanhSach);
            btnSua.Click += (s, e) => OpenChiTietNhanSu(ugDanhSach);
            btnXoa.Click += (s, e) => XoaNhanSu(ugDanhSach);
            btnXuatExcel.Click += (s, e) => KetXuatBaoCao("DANH SÁCH NHÂN SỰ SẮP HẾT HẠN HỢP ĐỒNG", ugDanhSach);
            nudSoNgay.ValueChanged += (s, e) => LoadDetail();
            _nsHosonhansuHdldSrv = nhibernateHlp.IoC.Resolve<Ins_hosonhansu_HDLDService>();
        }

        public override System.Data.DataTable GetTable()
        {
            return BaseNhanSuClass.GetTable();
        }

        protected override void LoadDetail()
        {
            // A fresh table on each load, so rows from the previous day count never linger.
            var table = GetTable();
            try
            {
                // The day count is truncated to int; several contracts of one employee collapse
                // into one code through the Distinct that follows.
                var hopDongs = _nsHosonhansuHdldSrv.DsSapHetHd(DsMaPhongBan, (int)nudSoNgay.Value);
                if (hopDongs != null)
                    foreach (var maNhanVien in hopDongs.Select(x => x.MaNhanVien).Distinct())
                    {
                        // Each code is looked up again in the employee service, and codes with no
                        // record are skipped rather than shown as blank rows.
                        var nhanSu = _INsHosonhansuService.Get_ByID(maNhanVien)?.FirstOrDefault();
                        if (nhanSu != null)
                            BaseNhanSuClass.GetData(table, nhanSu);
                    }
                // Bound even when nothing was found, so an empty result clears the previous list.
                ugDanhSach.DataSource = table;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
    }
}
