namespace vBHXH.Frm {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using Infragistics.Win.UltraWinGrid;
    using nhibernateCor.Domain;
    using nhibernateCor.IService;
    using vBHXH.Base;
    using vBHXH.Utils;

    /// <summary>
    /// The management reports chosen in frmKetXuatBaoCao (danhmuc_tempbaocao by Loai) over the company's staff
    /// records: pick a report, the grid shows the staff, "Xuất Excel" saves it under the report's name.
    /// </summary>
    public class KetXuatBaoCao : BaseGridNhanSu {
        private readonly ComboBox cboBaoCao = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 400, DisplayMember = "Ten" };
        private readonly UltraGrid ugDanhSach = new UltraGrid { Dock = DockStyle.Fill };

        public KetXuatBaoCao(int taiKhoanId, IList<int> loai) {
            var btnXuatExcel = new Button { Text = "Xuất Excel", Width = 120 };
            var panel = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 36 };
            panel.Controls.AddRange(new Control[] { new Label { Text = "Báo cáo", AutoSize = true, Margin = new Padding(3, 9, 3, 3) }, cboBaoCao, btnXuatExcel });
            Controls.Add(ugDanhSach);
            Controls.Add(panel);
            ugDanhSach.InitializeLayout += (s, e) => BaseNhanSuClass.InitializeLayout(s, e);
            cboBaoCao.Items.AddRange(nhibernateHlp.IoC.Resolve<Idanhmuc_tempbaocaoService>().GetAll_danhmuc_tempbaocao()
                .Where(x => loai.Contains(x.Loai)).OrderBy(x => x.STT).ToArray<object>());
            if (cboBaoCao.Items.Count > 0)
                cboBaoCao.SelectedIndex = 0;
            btnXuatExcel.Click += (s, e) => {
                if (cboBaoCao.SelectedItem is danhmuc_tempbaocao baoCao)
                    base.KetXuatBaoCao(baoCao.Ten, ugDanhSach);
            };
            LoadForm();
        }

        public override System.Data.DataTable GetTable() {
            return BaseNhanSuClass.GetTable();
        }

        protected override void LoadDetail() {
            var table = GetTable();
            try {
                foreach (var nhanSu in _INsHosonhansuService.Get_Alls(DangNhap.ThongTinCongTy.ID) ?? new List<ns_hosonhansu>())
                    BaseNhanSuClass.GetData(table, nhanSu);
                ugDanhSach.DataSource = table;
            } catch (Exception ex) {
                FormatProcess.ShowException(ex);
            }
        }
    }
}
