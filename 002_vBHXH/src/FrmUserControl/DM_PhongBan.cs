/*
 * Shows the company's departments as a tree, remembers which node the user picked, and checks that
 * a department can be deleted before deleting it. The constructor resolves the department and
 * personnel services and loads the department list for the current company. LoadData fetches that
 * list again and rebuilds the tree through TreeViewProcess. Selecting a node stores its Key in
 * Ma_Selected, which both Delete and CheckRoot read as a department code, so a node must be
 * selected before either method does more than return its default. GetUtPhongBan copies the tree's
 * nodes into a separate UltraTree.
 */
using Infragistics.Win.UltraWinTree;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using vBHXH.Base;
using nhibernateCor.IService;
using nhibernateCor.Domain;
using nhibernateHlp;
using vBHXH.Utils;
using static vBHXH.Frm.DangNhap;

namespace vBHXH.FrmUserControl
{
    public partial class DM_PhongBan : BaseNhanSu
    {
        /// <summary>
        /// Backing field for ut_PhongBan; GetUtPhongBan replaces it with a new tree on each call.
        /// </summary>
        UltraTree _ut_PhongBan;
        private readonly Ins_phongbanService _ns_phongbanSrv;
        private readonly Ins_hosonhansuService _nsHosonhansuSrv;
        /// <summary>
        /// Key of the last selected tree node, compared against ns_phongban.Ma in Delete and
        /// CheckRoot.
        /// </summary>
        private string _ma_Selected;
        private List<nhibernateCor.Domain.ns_phongban> _lstPhongBan;
        private List<ns_phongban> _dsPhongBan;
        public DM_PhongBan()
        {
            InitializeComponent();
            _lstPhongBan = new List<ns_phongban>();
            _ns_phongbanSrv = IoC.Resolve<Ins_phongbanService>();
            _nsHosonhansuSrv = IoC.Resolve<Ins_hosonhansuService>();
            _dsPhongBan = _ns_phongbanSrv.Get_All(ThongTinCongTy.ID);
        }

        protected override void LoadData()
        {
            try
            {
                // The list is fetched again and the tree is cleared before being rebuilt; errors
                // are shown to the user and not rethrown.
                _lstPhongBan = _ns_phongbanSrv.Get_All(ThongTinCongTy.ID);
                TreeViewProcess.Clear_Tree(ut_DMPB);
                TreeViewProcess.CreateTreeViewFix(ut_DMPB,_lstPhongBan, 0);
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Returns true when nothing is selected, when the selected code is not in the cached list,
        /// or when the user cancels the confirmation. It returns false only when the department is
        /// blocked, has disappeared, or an exception occurs.
        /// </summary>
        protected override bool Delete()
        {
            var _returnVal = true;
            try
            {
                // The selected department and its direct children are looked up in the shared
                // cached list CaseClass.LstPhongBan, not in a fresh query.
                List<ns_phongban> _dsAllPhongBan = CaseClass.LstPhongBan;                
                if (Ma_Selected.IsNotNullOrEmpty())
                {
                    var _phongCC = _dsAllPhongBan.FirstOrDefault(c => c.Ma == Ma_Selected);
                    if (_phongCC != null)
                    {
                        List<ns_phongban> _dsDonViTT = TreeViewProcess.DsPhongCon(Ma_Selected);
                        _dsDonViTT.Add(_phongCC);
                        // Only departments whose MaPBCha equals the selected code count here, so
                        // this check covers direct children only.
                        List<ns_phongban> _dsphongcon = (from c in _dsAllPhongBan
                                              where c.MaPBCha == Ma_Selected
                                              select c).ToList();
                        List<ns_hosonhansu> nhs = _nsHosonhansuSrv.GetNSByMaPhongBan(Ma_Selected);
                        // Child departments are checked before staff, so a department that has
                        // both shows only the child-department message.
                        if (_dsphongcon != null && _dsphongcon.Count > 0)
                        {
                            ZMessageNotify.OkError("Không thể xóa phòng ban " + _phongCC.Ten + " có phòng ban cấp dưới", "Thông báo");
                            _returnVal = false;
                        }
                        else if(nhs != null && nhs.Count > 0)
                        {
                            ZMessageNotify.OkError("Không thể xóa phòng ban " + _phongCC.Ten + " có nhân sự thuộc phòng ban", "Thông báo");
                            _returnVal = false;
                        }
                        else
                        {
                            DialogResult result = MessageBox.Show("Phòng ban đã được cập nhật tình hình sử dụng, nếu bạn xóa Phòng ban sẽ được chuyển về trạng thái ban đầu: <Tên> = <Mã> và <Chưa sử dụng>, bạn có thực sự muốn xóa phòng ban này không?", "Xác nhận", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                            if (DialogResult.OK == result)
                            {
                                // The list is fetched from the service again so the ID passed to
                                // Delete_ByID is current, not the one loaded in the constructor.
                                _dsPhongBan = _ns_phongbanSrv.Get_All(ThongTinCongTy.ID);
                                var _ns_phongban = _dsPhongBan.Where(c => c.Ma == Ma_Selected).FirstOrDefault();
                                if (_ns_phongban != null)
                                {
                                    _ns_phongbanSrv.Delete_ByID(_ns_phongban.ID);
                                    // After a successful delete, the shared cached list is set to
                                    // null.
                                    CaseClass.LstPhongBan = null;
                                    ZMessageNotify.OkInformation("Xóa dữ liệu thành công", "Kết quả");
                                }
                                else
                                {
                                    ZMessageNotify.OkError("Phòng ban đang chọn không còn trên hệ thống", "Thông báo");
                                    _returnVal = false;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
                _returnVal = false;
            }

            return _returnVal;
        }

        public UltraTree ut_PhongBan
        {
            get
            {
                return _ut_PhongBan;
            }
            set
            {
                _ut_PhongBan = value;
            }
        }

        /// <summary>
        /// Returns false only when the selected code exists, no department lists it as its parent
        /// unit (by ID), and no staff belong to it or to any department returned by DsPhongCon. For
        /// example, a selected code "A" with no sub-units and no staff gives false. An empty
        /// selection or an unknown code gives true.
        /// </summary>
        public bool CheckRoot()
        {
            if (Ma_Selected.IsNotNullOrEmpty())
            {
                List<ns_phongban> _ns_phongban = _ns_phongbanSrv.Get_ByMaPhongBan(Ma_Selected);
                if (_ns_phongban != null && _ns_phongban.Count > 0)
                {
                    List<ns_phongban> _dsPhongBanCon = TreeViewProcess.DsPhongCon(Ma_Selected);
                    _dsPhongBanCon.Add(_ns_phongban[0]);
                    List<ns_phongban> _ns_phongbanTT = _ns_phongbanSrv.Get_ByDVTrucThuoc(_ns_phongban[0].ID);
                    List<ns_hosonhansu> lst = _nsHosonhansuSrv.GetList(_dsPhongBanCon.Select(p => p.Ma).ToList());
                    if (_ns_phongbanTT != null && _ns_phongbanTT.Count > 0)
                    {
                        return true;
                    }
                    else if(lst != null && lst.Count > 0)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else return true;
            }
            else return true;
        }

        /// <summary>
        /// Clones each root node of ut_DMPB into a new UltraTree and expands all of its nodes. If
        /// an exception occurs, the error is shown and the partly filled tree is still returned.
        /// </summary>
        public UltraTree GetUtPhongBan()
        {
            try
            {
                ut_PhongBan = new UltraTree();
                foreach (UltraTreeNode item in ut_DMPB.Nodes)
                {
                    UltraTreeNode _new = item.Clone() as UltraTreeNode;
                    ut_PhongBan.Nodes.Add(_new);
                }
                ut_PhongBan.ExpandAll();
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
            return ut_PhongBan;
        }


        private void ut_DMPB_AfterExpand(object sender, NodeEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        private void ut_DMPB_AfterCollapse(object sender, NodeEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        public string Ma_Selected
        {
            get
            {
                return _ma_Selected;
            }
            set
            {
                _ma_Selected = value;
            }
        }

        /// <summary>
        /// Both branches store ActiveNode.Key, so root and non-root nodes are handled the same way.
        /// A null active node leaves the previous selection in place.
        /// </summary>
        private void ut_DMPB_AfterSelect(object sender, SelectEventArgs e)
        {
            try
            {
                if (ut_DMPB.ActiveNode != null && !ut_DMPB.ActiveNode.IsRootLevelNode)
                {
                    Ma_Selected = ut_DMPB.ActiveNode.Key;
                }
                else if (ut_DMPB.ActiveNode != null)
                {
                    Ma_Selected = ut_DMPB.ActiveNode.Key;
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Clears the displayed tree but leaves Ma_Selected unchanged.
        /// </summary>
        internal void Clear_TreePB()
        {
            TreeViewProcess.Clear_Tree(ut_DMPB);
        }

    }
}
