namespace vBHXH.Frm {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using Infragistics.Win.UltraWinTree;
    using nhibernateCor.IService;
    using vBHXH.Base;
    using vBHXH.Utils;

    /// <summary>
    /// The host of every staff watch-list (NS_QLDS_*): the company's department tree on the left, the list on the
    /// right. Choosing a department loads the list for it and all its sub-departments, as QLNS_HoSoNV does.
    /// </summary>
    public class QLNS_DSNS : UserControl {
        private readonly BaseGridNhanSu _list;
        private readonly UltraTree ut_DMPB = new UltraTree { Dock = DockStyle.Left, Width = 260 };

        public QLNS_DSNS(BaseGridNhanSu list, string key) {
            Name = GetType().Name;
            _list = list;
            Name = key;
            Dock = DockStyle.Fill;
            _list.Dock = DockStyle.Fill;
            Controls.Add(_list);
            Controls.Add(ut_DMPB);
            ut_DMPB.AfterSelect += (s, e) => LoadDanhSach();
        }

        public void Load_PhongBan() {
            try {
                var phongBans = nhibernateHlp.IoC.Resolve<Ins_phongbanService>().Get_All(DangNhap.ThongTinCongTy.ID);
                ut_DMPB.Clear_Tree();
                ut_DMPB.CreatTreeView(phongBans, "", null, false, 0);
                ut_DMPB.ExpandAll(ExpandAllType.OnlyNodesWithChildren);
                if (ut_DMPB.Nodes.Count > 0)
                    ut_DMPB.ActiveNode = ut_DMPB.Nodes[0];
                LoadDanhSach();
            } catch (Exception ex) {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        private void LoadDanhSach() {
            if (ut_DMPB.ActiveNode == null)
                return;
            _list.MaPhongBan = ut_DMPB.ActiveNode.Key;
            // The lists' services take the departments by ID (ns_hosonhansu.PhongBanId).
            _list.DsMaPhongBan = CaseClass.LstPhongBan.Where(x => x.Ma == _list.MaPhongBan).Select(x => x.ID.ToString()).ToList();
            _list.DsMaPhongBan.AddRange(TreeViewProcess.DsPhongCon(_list.MaPhongBan).Select(x => x.ID.ToString()));
            _list.LoadForm();
        }
    }
}
