/*
 * Shows the logged-in company's departments as a tree and, when a node is selected, tells
 * subscribers which department was chosen and which departments sit beneath it. LoadData fetches
 * the departments into _dsPhongBan, builds the tree from that list, expands it and selects the
 * first root-level node. On selection the node key is looked up through the service, and if a
 * department is found, DsPhongCon walks _dsPhongBan recursively to gather all its descendants
 * before LoadByMaPB and ChangeNode are raised. DsPhongCon searches the cached list, so LoadData
 * must have filled _dsPhongBan before a selection is handled.
 */
namespace vBHXH.Frm
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinTree;
    using nhibernateCor.Domain;
    using nhibernateCor.IService;
    using nhibernateHlp;
    using vBHXH.Base;
    using vBHXH.Utils;

    /// <summary>
    /// QLNS_PhongBan
    /// </summary>
    public partial class QLNS_PhongBan : BaseNhanSu
    {
        #region Khai báo biến

        /// <summary>
        /// Khai báo theo SERVICE
        /// </summary>
        private readonly Ins_phongbanService _ns_phongbanSrv;

        /// <summary>
        /// Khai báo giá trị ut_PhongBan
        /// </summary>
        private UltraTree _UltraTree;

        /// <summary>
        /// Khai báo giá trị ID_Selected
        /// </summary>
        private int _id_Selected;

        /// <summary>
        /// Khai báo giá trị Ma_Selected
        /// </summary>
        private string _ma_Selected;

        /// <summary>
        /// Khai báo giá trị MaPhongBan
        /// </summary>
        private string _maphongban = "";

        /// <summary>
        /// Khai báo giá trị CustomValue
        /// </summary>
        private CustomHandler _customValue = null;

        /// <summary>
        /// Khai báo giá trị ChangeStateNodeValue
        /// </summary>
        private ChangeStateNode _changeStateNodeValue = null;

        /// <summary>
        /// Khai báo giá trị _dsPhongBan
        /// </summary>
        private List<ns_phongban> _dsPhongBan;

        #endregion Khai báo biến

        #region Khai báo get; set

        /// <summary>
        /// ut_PhongBan
        /// </summary>
        public UltraTree ut_PhongBan
        {
            // Exposes _UltraTree, which is a separate field from the designer's ut_DMPB tree that
            // this class fills.
            get { return _UltraTree; }
            set { _UltraTree = value; }
        }

        /// <summary>
        /// ID_Selected
        /// </summary>
        public int ID_Selected
        {
            get { return _id_Selected; }
            set { _id_Selected = value; }
        }

        /// <summary>
        /// CustomHandler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="maphongban"></param>
        public delegate void CustomHandler(object sender, string maphongban);

        /// <summary>
        /// Ma_Selected
        /// </summary>
        public string Ma_Selected
        {
            // Set by ut_DMPB_AfterSelect to the active node's key, even when no department matches
            // that key.
            get { return _ma_Selected; }
            set { _ma_Selected = value; }
        }

        /// <summary>
        /// LoadBy_MaPhongBan
        /// </summary>
        public event CustomHandler LoadByMaPB
        {
            // Subscribers receive the tree as sender and the selected department's code as a
            // string.
            add { _customValue += value; }
            remove { _customValue -= value; }
        }

        /// <summary>
        /// ChangeStateNodeEventArgs
        /// </summary>
        public class ChangeStateNodeEventArgs : EventArgs
        {
            /// <summary>
            /// MaPhongBan holds the selected code; DsPhongBan holds that code followed by the codes
            /// of all its descendants.
            /// </summary>
            private string _maphongban;
            private List<string> _dsPhongBan;

            /// <summary>
            /// MaPhongBan
            /// </summary>
            public string MaPhongBan
            {
                get { return _maphongban; }
                set { _maphongban = value; }
            }

            /// <summary>
            /// DsPhongBan
            /// </summary>
            public List<string> DsPhongBan
            {
                get { return _dsPhongBan; }
                set { _dsPhongBan = value; }
            }
        }

        /// <summary>
        /// ChangeStateNode
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void ChangeStateNode(object sender, ChangeStateNodeEventArgs e);

        /// <summary>
        /// ChangeNode
        /// </summary>
        public event ChangeStateNode ChangeNode
        {
            // Raised after LoadByMaPB on the same selection, with this control rather than the
            // tree as sender.
            add { _changeStateNodeValue += value; }
            remove { _changeStateNodeValue -= value; }
        }

        #endregion Khai báo get; set

        /// <summary>
        /// QLNS_PhongBan
        /// </summary>
        public QLNS_PhongBan()
        {
            InitializeComponent();
            // The department service comes from the IoC container; every later lookup in this
            // class goes through it.
            _ns_phongbanSrv = IoC.Resolve<Ins_phongbanService>();
        }

        /// <summary>
        /// LoadData
        /// </summary>
        protected override void LoadData()
        {
            try
            {
                // The list is cached because DsPhongCon later searches it in memory instead of
                // querying the service again.
                _dsPhongBan = this._ns_phongbanSrv.Get_All(DangNhap.ThongTinCongTy.ID);
                TreeViewProcess.CreateTreeViewFix(this.ut_DMPB, this._dsPhongBan, 0);
                // Only nodes that have children are expanded, so the whole hierarchy is visible
                // after loading.
                this.ut_DMPB.ExpandAll(ExpandAllType.OnlyNodesWithChildren);
                // An empty department list leaves the tree without an active or selected node.
                if (this.ut_DMPB.Nodes.Count > 0)
                {
                    this.ut_DMPB.ActiveNode = this.ut_DMPB.Nodes[0];
                    this.ut_DMPB.Nodes[0].Selected = true;
                }
            }
            catch (Exception ex)
            {
                // Errors are reported through ShowException and not rethrown, so loading failures
                // do not escape the handler.
                ex.ShowException(false);
            }
        }

        private void ut_DMPB_AfterExpand(object sender, NodeEventArgs e)
        {
            try
            {
                // Root-level nodes keep their expanded image; only deeper nodes switch to image
                // index 2.
                if (e.TreeNode != null && !e.TreeNode.IsRootLevelNode)
                {
                    e.TreeNode.Override.ExpandedNodeAppearance.Image = 2;
                }
            }
            catch (Exception ex)
            {
                ex.ShowException(false);
            }
        }

        private void ut_DMPB_AfterCollapse(object sender, NodeEventArgs e)
        {
            try
            {
                if (e.TreeNode != null && !e.TreeNode.IsRootLevelNode)
                {
                    // Mirrors the expand handler, resetting non-root nodes to image index 1 when
                    // collapsed.
                    e.TreeNode.Override.ExpandedNodeAppearance.Image = 1;
                }
            }
            catch (Exception ex)
            {
                ex.ShowException(false);
            }
        }

        private void ut_DMPB_AfterSelect(object sender, SelectEventArgs e)
        {
            try
            {
                // Reads the tree's ActiveNode instead of the selection in the event arguments.
                if (this.ut_DMPB.ActiveNode != null)
                {
                    Ma_Selected = this.ut_DMPB.ActiveNode.Key;
                    var phongban = this._ns_phongbanSrv.Get_ByMaPhongBan(this.Ma_Selected);
                    // The service returns a list; only its first entry is used, and an empty
                    // result means neither event is raised.
                    if (phongban.Count > 0)
                    {
                        // Lấy danh sách phòng con
                        var phongcon = this.DsPhongCon(this.Ma_Selected);
                        ChangeStateNodeEventArgs _changeState = new ChangeStateNodeEventArgs();
                        _changeState.MaPhongBan = phongban[0].Ma.ToString();
                        _changeState.DsPhongBan = new List<string>();
                        _changeState.DsPhongBan.Add(phongban[0].Ma.ToString());
                        // Example: if A has children B and C and B has child D, selecting A gives
                        // DsPhongBan = [A, B, C, D].
                        _changeState.DsPhongBan.AddRange(phongcon.Select(p => p.Ma.ToString()));
                        _maphongban = phongban[0].Ma.ToString();
                        // Each event is raised only when it has at least one subscriber.
                        if (_customValue != null)
                            _customValue(sender, _maphongban);
                        if (_changeStateNodeValue != null)
                            _changeStateNodeValue(this, _changeState);
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ShowException(false);
            }
        }

        private List<ns_phongban> DsPhongCon(string MaPhongCha)
        {
            // SingleOrDefault throws if two cached departments share the code; that exception
            // lands in the caller's catch. An unknown code yields an empty list.
            var phongban = _dsPhongBan.SingleOrDefault(p => p.Ma == MaPhongCha);
            List<ns_phongban> DsPhongBanCon = new List<ns_phongban>();
            if (phongban != null)
            {
                // Direct children are the departments whose MaPBCha equals the parent's code.
                DsPhongBanCon.AddRange(_dsPhongBan.Where(c => c.MaPBCha == phongban.Ma).Select(c => c));
            }
            List<ns_phongban> DsPhongBanGC = new List<ns_phongban>();
            if (DsPhongBanCon.Count > 0)
            {
                foreach (var itemPhongBanCon in DsPhongBanCon)
                {
                    // Every child is expanded recursively, so all direct children come first,
                    // followed by each child's descendants in turn. Example: children B and C,
                    // with D under B and E under C, give [B, C, D, E].
                    DsPhongBanGC.AddRange(this.DsPhongCon(itemPhongBanCon.Ma));
                }
            }
            if (DsPhongBanGC.Count > 0)
                DsPhongBanCon.AddRange(DsPhongBanGC);
            return DsPhongBanCon;
        }
    }
}
