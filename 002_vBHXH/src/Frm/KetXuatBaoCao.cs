/*
 * Shows one staff-list report at a time, chosen from a drop-down of danhmuc_tempbaocao entries
 * filtered by type, and exports the shown grid to Excel under the report's name. Choosing an entry
 * tears down the previous list, builds a new one from the name-keyed factory table, wraps it in a
 * QLNS_DSNS panel brought to the front and loads its departments. The export button reads the list
 * field, so it does nothing until a report with a known name has been loaded.
 */
namespace vBHXH.Frm {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using Infragistics.Win.UltraWinGrid;
    using nhibernateCor.Domain;
    using nhibernateCor.IService;
    using vBHXH.Base;
    using vBHXH.FrmUserControl;

    /// <summary>
    /// The management reports chosen in frmKetXuatBaoCao (danhmuc_tempbaocao by Loai): each report is the staff list
    /// that exports under its name (the NS_QLDS_* screens, with the department tree they open with from the menu).
    /// Pick a report, its list shows; "Xuất Excel" saves that list under the report's name.
    /// </summary>
    public class KetXuatBaoCao : BaseGridNhanSu {
        /// <summary>
        /// Keys must equal danhmuc_tempbaocao.Ten exactly, and a report whose name is not here
        /// shows no list and cannot be exported. Each entry is a factory, so every selection gets a
        /// new list.
        /// </summary>
        private static readonly Dictionary<string, Func<BaseGridNhanSu>> DanhSach = new Dictionary<string, Func<BaseGridNhanSu>> {
            { "BaoCao_DanhSachNhanSuHopLe", () => new NS_QLDS_ChuaCoHD() },
            { "NS_QLDS_DaThoiViec", () => new NS_QLDS_DaThoiViec() },
            { "NS_QLDS_HetHanBHYT", () => new NS_QLDS_HetHanBHYT() },
            { "DANH SÁCH NHÂN SỰ NGHỈ ỐM", () => new NS_QLDS_NghiOm() },
            { "DANH SÁCH NHÂN SỰ SẮP HẾT HẠN HỢP ĐỒNG", () => new NS_QLDS_SapHetHD() },
            { "DANH SÁCH KHAI BÁO NHÂN SỰ SINH NHẬT", () => new NS_QLDS_SinhNhat() },
            { Constant.TieuDeBangBaoHiemThatNghiep, () => new NS_QLDS_SapNghiHuu() },
        };
        private readonly ComboBox cboBaoCao = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 400, DisplayMember = "Ten" };
        private QLNS_DSNS dsns;
        private BaseGridNhanSu list;

        public KetXuatBaoCao(int taiKhoanId, IList<int> loai) {
            var btnXuatExcel = new Button { Text = "Xuất Excel", Width = 120 };
            var panel = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 36 };
            panel.Controls.AddRange(new Control[] { new Label { Text = "Báo cáo", AutoSize = true, Margin = new Padding(3, 9, 3, 3) }, cboBaoCao, btnXuatExcel });
            Controls.Add(panel);
            // The handler is attached before the items are added, so setting SelectedIndex to 0
            // below loads the first report at once.
            cboBaoCao.SelectedIndexChanged += (s, e) => LoadDanhSach();
            cboBaoCao.Items.AddRange(nhibernateHlp.IoC.Resolve<Idanhmuc_tempbaocaoService>().GetAll_danhmuc_tempbaocao()
                .Where(x => loai.Contains(x.Loai)).OrderBy(x => x.STT).ToArray<object>());
            if (cboBaoCao.Items.Count > 0)
                cboBaoCao.SelectedIndex = 0;
            btnXuatExcel.Click += (s, e) => {
                if (cboBaoCao.SelectedItem is danhmuc_tempbaocao baoCao && list != null)
                    base.KetXuatBaoCao(baoCao.Ten, list.Controls.OfType<UltraGrid>().First());
            };
        }

        private void LoadDanhSach() {
            // The previous panel is disposed and both fields are cleared first, so a selection
            // with no matching factory leaves nothing to export.
            dsns?.Dispose();
            dsns = null;
            list = null;
            if (!(cboBaoCao.SelectedItem is danhmuc_tempbaocao baoCao) || !DanhSach.TryGetValue(baoCao.Ten, out var taoDanhSach))
                return;
            list = taoDanhSach();
            dsns = new QLNS_DSNS(list, baoCao.Ten);
            Controls.Add(dsns);
            dsns.BringToFront();
            dsns.Load_PhongBan();
        }
    }
}
