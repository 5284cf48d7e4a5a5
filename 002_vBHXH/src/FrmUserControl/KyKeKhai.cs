/*
 * Shows declaration periods as a checkbox tree in which one node at a time stays checked, and lets
 * the user add, rename and delete named entries under a period. A host sets LstKyKeKhai and calls
 * Add_TreeNode, which copies each listed period into the shared _kekhai, adds a root titled by
 * month and loads that period's stored entries from IkykekhaiService as children keyed by record
 * ID. Checking a node runs ultraTree1_AfterCheck, which unchecks the node's ancestors and
 * descendants, stores the child ID in _idRef and raises events so the host can load or hide its
 * lists and forms. Add or edit mode is kept by which of btnThemTree and btnSuaTree is visible.
 * AddOrUpdateNode and Key_F4 read that mode and rebuild the tree after an edit.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTree;
using nhibernateHlp;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    public class KyKeKhai : UserControl 
    {
        #region define event
        /// <summary>
        /// Raised from ultraTree1_AfterCheck so the host can react to the selection, and each raise
        /// is skipped when no handler is attached. LoadAllForm receives the selected child ID as a
        /// string and the logged-in account ID.
        /// </summary>
        public event CustomHandler LoadAllForm; 
        public event CustomHandler2 LoadAllDanhSach;
        public event CustomHandler3 HideAllForm;
        public event CustomHandler4 LoadNgayThang;
        public event CustomHandler5 HideButton;
        public event CustomHandler6 LoadDotThangNam;
        public event ChangeStateNode ChangeNode;
        public delegate void CustomHandler(object sender, string i, int taikhoanId);
        public delegate void CustomHandler2(object sender, bool b);
        public delegate void CustomHandler3(object sender, bool b);
        public delegate void CustomHandler4(object sender, int T, int n);
        public delegate void CustomHandler5(object sender, int a, bool b);
        public delegate void CustomHandler6(object sender, int d, int T, int n);
        public delegate void ChangeStateNode(object sender, ChangeStateNodeEventArgs e);

        /// <summary>
        /// Payload of ChangeNode: the period held in _kekhai, the key of the toggled node (empty
        /// for the month root) and the logged-in account.
        /// </summary>
        public class ChangeStateNodeEventArgs : EventArgs
        {
            public int Dot { get; set; }
            public int Thang { get; set; }
            public int Nam { get; set; }
            public string IdRef { get; set; }
            public int TaiKhoanID { get; set; }
        }
        #endregion

        private readonly IkykekhaiService _kykekhaiSrv;
        private readonly Ihs_phieugiaonhanService _hs_phieugiaonhanSrv;
        /// <summary>
        /// Period template shared by all methods. Add_TreeNode overwrites it for each listed item,
        /// so afterwards it holds the last item's period, and AddOrUpdateNode both saves it and
        /// copies from it.
        /// </summary>
        private readonly kykekhai _kekhai = new kykekhai();
        /// <summary>
        /// Must be set before Add_TreeNode; while it is null the tree is left unchanged.
        /// </summary>
        public IList<kykekhai> LstKyKeKhai { get; set; }
        public IList<string> LstMaDonVi { get; set; }
        public NodeStyle NodeStyle { get; set; }
        /// <summary>
        /// ID of the child node last selected, parsed from its key. It is 0 for the root or for a
        /// key that does not parse, and it is the target of rename and delete.
        /// </summary>
        private int _idRef;
        /// <summary>
        /// Type of the last period loaded by Add_TreeNode, passed to the name check and saved on
        /// new entries.
        /// </summary>
        private int _loai;

        private System.ComponentModel.IContainer components = null;
        private UltraTextEditor txtTreeName;
        private UltraButton btnXoaTree;
        private UltraButton btnSuaTree;
        private UltraButton btnThemTree;
        private Panel panel1;
        private UltraTree ultraTree1;
        private UltraLabel label1;

        public KyKeKhai()
        {
            _kykekhaiSrv = IoC.Resolve<IkykekhaiService>();
            _hs_phieugiaonhanSrv = IoC.Resolve<Ihs_phieugiaonhanService>();
            InitializeComponent();
        }

        public void Add_TreeNode()
        {
            try
            {
                if (LstKyKeKhai != null)
                {
                    foreach (var kekhai in LstKyKeKhai)
                    {
                        _kekhai.Dot = kekhai.Dot;
                        _kekhai.Thang = kekhai.Thang;
                        _kekhai.Nam = kekhai.Nam;
                        _kekhai.Loai = kekhai.Loai;
                        _kekhai.TaiKhoanId = kekhai.TaiKhoanId;
                        _loai = kekhai.Loai;
                        _kekhai.CongTyId = kekhai.CongTyId;
                        // The root gets an empty key, so parsing it in ultraTree1_AfterCheck gives
                        // _idRef 0, which tells the root apart from stored entries.
                        this.ultraTree1.Nodes.Add("",("Tháng "+kekhai.Thang));
                        // Fetches the entries stored for this item's period, type and company.
                        var lstkekhai = _kykekhaiSrv.GetKyKeKhaiChucNangDot(kekhai.Dot.ToString(), kekhai.Thang.ToString(),
                            kekhai.Nam.ToString(), kekhai.Loai.ToString(), kekhai.CongTyId,1);                    
                        // Thêm các tờ khai con                   
                        if (this.ultraTree1.Nodes.Count > 0)
                        {
                            foreach (var kekhaices in lstkekhai)
                            {
                                // Children always go under the first root and are keyed by record
                                // ID, so selecting one yields the ID to load, rename or delete.
                                this.ultraTree1.Nodes[0].Nodes.Add(kekhaices.ID.ToString(), kekhaices.Ten);
                            }
                        }
                    }
                    ultraTree1.Override.NodeStyle = NodeStyle.CheckBox;
                    ultraTree1.ExpandAll();
                    this.ultraTree1.Override.TipStyleNode = TipStyleNode.Show;
                    // The tree starts with the root checked and add mode on, so the name box
                    // creates a new entry under this period.
                    this.ultraTree1.Nodes[0].CheckedState = CheckState.Checked;
                    btnThemTree.Visible = true;
                    btnSuaTree.Visible = false;
                    btnXoaTree.Enabled = false;
                }

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex,false,"");
            }
        }

        /// <summary>
        /// Saves the name box either as a new entry or as a rename of _idRef, chosen by which
        /// button is visible and not by which button was pressed. In add mode the new record
        /// becomes a checked child and the panel switches to edit mode. In edit mode the record is
        /// updated and the whole tree is rebuilt, which returns it to add mode with the root
        /// checked.
        /// </summary>
        public void AddOrUpdateNode()
        {
            try
            {
                if (btnThemTree.Visible)
                {
                    if (txtTreeName.Text.Trim() == "")
                    {
                        MessageBox.Show(MainResource.checkTenTree, MainResource.msgCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        // A new entry passes ID 0 here, while the rename path passes _idRef.
                        // Saving goes ahead only when the service returns true for the trimmed
                        // name in this period and company.
                        if (_kykekhaiSrv.CheckTenKyKeKhaiDot(_kekhai.Dot.ToString(), _kekhai.Thang.ToString(), _kekhai.Nam.ToString(), _loai.ToString(),0, txtTreeName.Text.Trim(), vBHXH.Frm.DangNhap.ThongTinCongTy.ID))
                        {
                            _kekhai.Ten = txtTreeName.Text.Trim();
                            _kekhai.Loai = _loai;
                            _kekhai.TaiKhoanId = vBHXH.Frm.DangNhap.TaiKhoanId;
                            _kekhai.CongTyId = vBHXH.Frm.DangNhap.ThongTinCongTy.ID;
                            // Add_KyKeKhai returns the new record ID, which becomes the node key
                            // so a later selection can find the record.
                            var id =_kykekhaiSrv.Add_KyKeKhai(_kekhai);
                            var node=ultraTree1.Nodes[0].Nodes.Add(id.ToString(), txtTreeName.Text);
                            node.CheckedState = CheckState.Checked;
                            ultraTree1.ExpandAll();
                            btnThemTree.Visible = false;
                            btnSuaTree.Visible = true;
                            btnXoaTree.Enabled = true;
                        }
                        else
                            MessageBox.Show(MainResource.msgtontai, MainResource.msgCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else if (btnSuaTree.Visible)
                {
                    if (txtTreeName.Text.Trim() == "")
                    {
                        MessageBox.Show(MainResource.checkTenTree, MainResource.msgCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        if (_kykekhaiSrv.CheckTenKyKeKhaiDot(_kekhai.Dot.ToString(), _kekhai.Thang.ToString(), _kekhai.Nam.ToString(), _loai.ToString(),_idRef, txtTreeName.Text.Trim(), vBHXH.Frm.DangNhap.ThongTinCongTy.ID))
                        {
                            // A new object carries the rename, so the shared _kekhai is left as it
                            // was.
                            var kekhai = new kykekhai
                            {
                                Dot = _kekhai.Dot,
                                Thang = _kekhai.Thang,
                                Nam = _kekhai.Nam,
                                ID =_idRef,
                                Loai = _loai,
                                TaiKhoanId = vBHXH.Frm.DangNhap.TaiKhoanId,
                                Ten = txtTreeName.Text.Trim(),
                                CongTyId = vBHXH.Frm.DangNhap.ThongTinCongTy.ID
                            };
                            _kykekhaiSrv.Update_KyKeKhai(kekhai);
                            // Clearing first keeps Add_TreeNode from adding a second root beside
                            // the old one.
                            ultraTree1.Nodes.Clear();
                            Add_TreeNode();
                        }
                        else
                            MessageBox.Show(MainResource.msgtontai, MainResource.msgCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");   
            }
        }

        /// <summary>
        /// Both the add and edit buttons route to AddOrUpdateNode, which picks the action itself.
        /// </summary>
        private void btnThemTree_Click(object sender, EventArgs e)
        {
            try
            {
                AddOrUpdateNode(); 
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex,false,"");   
            }
        }

        /// <summary>
        /// Deletes the selected entry after a Yes confirmation. It acts only while btnXoaTree is
        /// enabled, which the code sets together with edit mode.
        /// </summary>
        public void Key_F4()
        {
            try
            {
                if (btnXoaTree.Enabled)
                    {
                    if (System.Windows.Forms.DialogResult.Yes ==
                        MessageBox.Show(MainResource.msgxoathongtin, MainResource.textCaption,
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        txtTreeName.Clear();
                        // Removes the entry, then the hs_phieugiaonhan records for the same ID,
                        // which that service takes as a string. The tree is then rebuilt, which
                        // resets the panel to add mode.
                        _kykekhaiSrv.Delete_KyKeKhai(_idRef);
                        _hs_phieugiaonhanSrv.Delete_Phieugiaonhan(_idRef.ToString());
                        ultraTree1.Nodes.Clear();
                        this.Add_TreeNode();
                        MessageBox.Show(MainResource.msgxoathanhcong);//Xóa thành công
                        }
                    }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex,false,""); 
            }
        }

        private void btnXoaTree_Click(object sender, EventArgs e)
        {
            try
            {
                Key_F4();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex,false,"");
            }
        }

        private void btnSuaTree_Click(object sender, EventArgs e)
        {
            try
            {
                AddOrUpdateNode();
            }
            catch (Exception ex)
            {                
                FormatProcess.ShowException(ex,false,"");
            }
        }

        /// <summary>
        /// Keeps a single checked node and tells the host what is selected. The event args are
        /// built before any state changes, from the period in _kekhai and the key of the node the
        /// user toggled.
        /// </summary>
        private void ultraTree1_AfterCheck(object sender, NodeEventArgs e)
        {   
            try
            {
                var arg = new ChangeStateNodeEventArgs
                {
                    IdRef = e.TreeNode.Key,
                    Dot = _kekhai.Dot,
                    Thang = _kekhai.Thang,
                    Nam = _kekhai.Nam,
                    TaiKhoanID = vBHXH.Frm.DangNhap.TaiKhoanId
                };
                if (LoadDotThangNam != null) LoadDotThangNam(sender, _kekhai.Dot, _kekhai.Thang, _kekhai.Nam);
                if (HideAllForm != null) HideAllForm(sender,false);

                // The selection logic runs only when the root has children; with no entries the
                // host is told to show no list.
                if (ultraTree1.Nodes[0].Nodes.Count > 0)
                {
                    if (e.TreeNode.CheckedState == CheckState.Checked)
                    {
       
                        ultraTree1.ActiveNode = e.TreeNode;
                        // Unchecking the ancestors and descendants leaves the toggled node as the
                        // only checked node on its branch, so checking a child always unchecks the
                        // root.
                        DiselectParentNodes(e.TreeNode.Parent);
                        DiselectChildNodes(e.TreeNode.Nodes);
                    }
                    // A checked root means no entry is selected. The host hides its lists and
                    // forms, and the panel returns to add mode with an empty name.
                    if (ultraTree1.Nodes[0].CheckedState == CheckState.Checked)
                    {
                        if (LoadAllDanhSach != null) LoadAllDanhSach(sender,false);
                        if (HideAllForm != null) HideAllForm(sender,false);
                        btnThemTree.Visible = true;
                        btnSuaTree.Visible = false;
                        btnXoaTree.Enabled = false;
                        txtTreeName.Text = "";
                        if (HideButton != null) HideButton(sender,0,true);
                    }
                    else
                    {
                        txtTreeName.Text = e.TreeNode.Text;
                        // For example, a child keyed "15" sets _idRef to 15 and the host loads
                        // form "15". A key that does not parse gives 0, so nothing is loaded, but
                        // edit mode is still shown.
                        int.TryParse(e.TreeNode.Key, out _idRef);
                        if (_idRef!=0)
                        {
                            if (LoadAllDanhSach != null) LoadAllDanhSach(sender, true);
                            if (LoadAllForm != null) LoadAllForm(sender, _idRef.ToString(),vBHXH.Frm.DangNhap.TaiKhoanId);
                        }
                        btnThemTree.Visible = false;
                        btnSuaTree.Visible = true;
                        btnXoaTree.Enabled = true;                        
                    }
                }
                else
                {
                    if (LoadAllDanhSach != null) LoadAllDanhSach(sender, false); 
                }
                // ChangeNode is raised only for a node that ends up checked, never for an uncheck.
                if (ChangeNode != null && e.TreeNode.CheckedState == CheckState.Checked)
                    ChangeNode(this, arg);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex,false,"");
            }
        }

        /// Deselect all parent nodes because other one is checked
        private void DiselectParentNodes(UltraTreeNode parent)
        {
            // Walks the parent chain up to the top of the tree.
            for (; parent != null; parent = parent.Parent)
            {
                if (parent.CheckedState == CheckState.Checked)
                    parent.CheckedState = CheckState.Unchecked;
            }
        }

        // Deselect all nodes that belong to node
        private void DiselectChildNodes(TreeNodesCollection childes)
        {
            // Recurses depth-first over the whole subtree, so grandchildren are unchecked too.
            foreach(var child in childes)
            {
                if (child.CheckedState == CheckState.Checked)
                    child.CheckedState = CheckState.Unchecked;
                DiselectChildNodes(child.Nodes);
            }
        }

        /// <summary>
        /// Releases the designer components before the base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the tree fills the control and a panel docked at the bottom holds the
        /// name box and buttons. btnThemTree and btnSuaTree sit at nearly the same spot, so they
        /// share one place and the code keeps only one of them visible at a time.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtTreeName = new UltraTextEditor();
            this.btnXoaTree = new UltraButton();
            this.btnSuaTree = new UltraButton();
            this.btnThemTree = new UltraButton();
            this.panel1 = new Panel();
            this.label1 = new UltraLabel();
            this.ultraTree1 = new UltraTree();
            ((System.ComponentModel.ISupportInitialize)(this.txtTreeName)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTree1)).BeginInit();
            this.SuspendLayout();
            // 
            // txtTreeName
            // 
            this.txtTreeName.Anchor = AnchorStyles.None;
            this.txtTreeName.Location = new Point(8, 39);
            this.txtTreeName.Name = "txtTreeName";
            this.txtTreeName.Size = new Size(157, 26);
            this.txtTreeName.TabIndex = 9;
            // 
            // btnXoaTree
            // 
            this.btnXoaTree.Anchor = AnchorStyles.None;
            this.btnXoaTree.Location = new Point(92, 72);
            this.btnXoaTree.Name = "btnXoaTree";
            this.btnXoaTree.Size = new Size(73, 27);
            this.btnXoaTree.TabIndex = 8;
            this.btnXoaTree.Text = "";
            this.btnXoaTree.Click += new EventHandler(this.btnXoaTree_Click);
            // 
            // btnSuaTree
            // 
            this.btnSuaTree.Anchor = AnchorStyles.None;
            this.btnSuaTree.Location = new Point(8, 72);
            this.btnSuaTree.Name = "btnSuaTree";
            this.btnSuaTree.Size = new Size(78, 27);
            this.btnSuaTree.TabIndex = 7;
            this.btnSuaTree.Text = "";
            this.btnSuaTree.Click += new EventHandler(this.btnSuaTree_Click);
            // 
            // btnThemTree
            // 
            this.btnThemTree.Anchor = AnchorStyles.None;
            this.btnThemTree.Location = new Point(7, 73);
            this.btnThemTree.Name = "btnThemTree";
            this.btnThemTree.Size = new Size(78, 27);
            this.btnThemTree.TabIndex = 6;
            this.btnThemTree.Text = "";
            this.btnThemTree.Click += new EventHandler(this.btnThemTree_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.txtTreeName);
            this.panel1.Controls.Add(this.btnXoaTree);
            this.panel1.Controls.Add(this.btnSuaTree);
            this.panel1.Controls.Add(this.btnThemTree);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 426);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(171, 113);
            this.panel1.TabIndex = 11;
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.None;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(7, 13);
            this.label1.Name = "label1";
            this.label1.Size = new Size(88, 19);
            this.label1.TabIndex = 10;
            this.label1.Text = "";
            // 
            // ultraTree1
            // 
            this.ultraTree1.Dock = DockStyle.Fill;
            this.ultraTree1.Location = new Point(0, 0);
            this.ultraTree1.Name = "ultraTree1";
            this.ultraTree1.Size = new Size(171, 426);
            this.ultraTree1.TabIndex = 12;
            this.ultraTree1.AfterCheck += new AfterNodeChangedEventHandler(this.ultraTree1_AfterCheck);
            // 
            // KyKeKhai
            // 
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.ultraTree1);
            this.Controls.Add(this.panel1);
            this.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(163)));
            this.Name = "KyKeKhai";
            this.Size = new Size(171, 539);
            ((System.ComponentModel.ISupportInitialize)(this.txtTreeName)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTree1)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
