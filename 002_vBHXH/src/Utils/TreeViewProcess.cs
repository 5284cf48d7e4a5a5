/*
 * Builds Infragistics department trees from flat ns_phongban lists, in which each record names its
 * parent through MaPBCha. CreateTreeViewFix starts the recursive CreatTreeView at the roots, then
 * sizes the images and expands every node. Node icons come from LoadIcon, which keeps a static
 * cache of embedded resources. A built tree can be copied with GetUtPhongBan and hosted as a
 * dropdown in a text editor by Load_ComboTrucThuoc; double-clicking the tree closes that dropdown.
 * DsPhongCon walks the shared CaseClass.LstPhongBan to collect every descendant of a department.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using Infragistics.Win.UltraWinTree;
using nhibernateCor.Domain;
using Infragistics.Win.UltraWinEditors;
using vBHXH.Base;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace vBHXH.Utils
{
    public static class TreeViewProcess
    {
        public static BindingList<int> bindingList = new BindingList<int>();

        private static readonly Dictionary<string, Bitmap> iconCache = new Dictionary<string, Bitmap>();

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Bitmap LoadIcon(string name)
        {
            Bitmap bmp;
            // A missing resource is cached as null too, so later lookups for that name return null
            // straight from the dictionary without querying the assembly again.
            if (!iconCache.TryGetValue(name, out bmp))
            {
                System.IO.Stream s = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(name);
                bmp = s != null ? new System.Drawing.Bitmap(s) : null;
                iconCache[name] = bmp;
            }
            return bmp;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CreatTreeView(this UltraTree utDmpb, List<ns_phongban> source, string Ma, UltraTreeNode parentNode, bool activedIMG = true, int soNode = 0)
        {
            try
            {
                if (source != null)
                {
                    List<ns_phongban> vLst;
                    // Only direct children of Ma are taken here. At the root call Ma is "", so
                    // only records whose parent code equals the empty string become top-level
                    // nodes.
                    vLst = source.Where(a => a.MaPBCha == Ma).ToList();

                    foreach (ns_phongban item in vLst)
                    {
                        UltraTreeNode node = new UltraTreeNode(item.Ma, item.Ten);
                        if (parentNode == null)
                        {
                            utDmpb.Nodes.Add(node);
                            // create icon
                            if (activedIMG)
                            {
                                Bitmap _IconBitmap = LoadIcon("vBHXH.Icons.officeboy.png");
                                // The image is set on the collection's Override rather than on the
                                // node, so it styles the whole collection and is simply reassigned
                                // for each sibling.
                                utDmpb.Nodes.Override.NodeAppearance.Image = _IconBitmap;
                            }
                        }
                        else
                        {
                            parentNode.Nodes.Add(node);

                            //create icon
                            if (activedIMG)
                            {
                                // At the root call soNode is 0, so children of top-level nodes
                                // arrive with 1 and get the branch icon; every deeper level
                                // arrives with 2 or more and gets the department icon.
                                if (soNode == 1)
                                {
                                    Bitmap _IconBitmap = LoadIcon("vBHXH.Icons.branch_icon.png");
                                    parentNode.Nodes.Override.NodeAppearance.Image = _IconBitmap;
                                }
                                else
                                {
                                    Bitmap _IconBitmap = LoadIcon("vBHXH.Icons.deparment.png");
                                    parentNode.Nodes.Override.NodeAppearance.Image = _IconBitmap;
                                }
                            }
                        }
                        // Each child level is passed this frame's depth plus one, so siblings share
                        // the same depth count.
                        CreatTreeView(utDmpb, source, item.Ma, node, activedIMG, soNode + 1); // de quy
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is shown and swallowed, so the caller gets a partially built tree with
                // no exception.
                FormatProcess.ShowException(ex, false, "");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CreateTreeViewFix(this UltraTree utDmpb, List<ns_phongban> source, int ID)
        {
            // Uses the defaults: roots have parent code "", icons are enabled, and depth starts at
            // 0.
            CreatTreeView(utDmpb, source, "", null);
            utDmpb.LeftImagesSize = new System.Drawing.Size(16, 16);
            utDmpb.RightImagesSize = new System.Drawing.Size(16, 16);
            utDmpb.ExpandAll(ExpandAllType.Always);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Clear_Tree(this UltraTree utDmpb)
        {
            try
            {
                if (utDmpb != null)
                {
                    if (utDmpb.Nodes.Count > 0)
                    {
                        utDmpb.Nodes.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetUltraTreeNode(this UltraTree ultraTree, TreeNodesCollection ultraTreeNodesCollection, string key)
        {
            foreach (UltraTreeNode ultraTreeNode in ultraTreeNodesCollection)
            {
                // Depth-first pre-order search. The return ends only the current collection's
                // loop, and outer recursion levels keep scanning, so with duplicate keys the last
                // match in pre-order ends up as ActiveNode.
                if (ultraTreeNode.Key.Equals(key))
                {
                    ultraTree.ActiveNode = ultraTreeNode;
                    return;
                }
                GetUltraTreeNode(ultraTree, ultraTreeNode.Nodes, key);
            }

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static UltraTree GetUtPhongBan(this UltraTree ut_DMPB)
        {
            UltraTree ut_PhongBan = new UltraTree();
            try
            {
                foreach (UltraTreeNode utNode in ut_DMPB.Nodes)
                {
                    // Only the top-level nodes are iterated and cloned into the new tree, so the
                    // source tree's own Nodes collection is left unchanged.
                    UltraTreeNode cNode = utNode.Clone() as UltraTreeNode;
                    ut_PhongBan.Nodes.Add(cNode);
                }
                ut_PhongBan.ExpandAll();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }

            // The new tree is returned even after a caught exception, and then it may hold only
            // some of the roots.
            return ut_PhongBan;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Load_ComboTrucThuoc(this UltraTextEditor cbTrucThuoc, UltraTree ut_PhongBan)
        {
            ut_PhongBan.Width = cbTrucThuoc.Width;
            ut_PhongBan.Height = 200;
            // The X offset uses the editor's Height, not its Width, as written.
            ut_PhongBan.Location = new System.Drawing.Point(cbTrucThuoc.Location.X + cbTrucThuoc.Height, cbTrucThuoc.Location.Y);
            DropDownEditorButton ddbbut = new DropDownEditorButton() { Control = ut_PhongBan, Key = "ddbutton" };

            for (int i = 0; i < cbTrucThuoc.ButtonsRight.Count; i++)
            {
                if (cbTrucThuoc.ButtonsRight[i].Key == "ddbutton")
                {
                    cbTrucThuoc.ButtonsRight.RemoveAt(i);
                    // Stepping i back after RemoveAt keeps the element that shifted into slot i
                    // from being skipped, so every earlier "ddbutton" is removed before the new
                    // one is added.
                    i--;
                }
            }
            cbTrucThuoc.ButtonsRight.Add(ddbbut);
            cbTrucThuoc.Controls.Add(ut_PhongBan);

            // Each call attaches another handler to the tree passed in, so reusing one tree across
            // calls stacks handlers.
            ut_PhongBan.DoubleClick += (s, e) => ut_PhongBan_DoubleClick(cbTrucThuoc, ut_PhongBan, new EventArgs());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ut_PhongBan_DoubleClick(UltraTextEditor cbTrucThuoc, object sender, EventArgs e)
        {
            // sender and e are ignored, and all dropdowns on the editor's buttons are closed.
            cbTrucThuoc.CloseEditorButtonDropDowns();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<ns_phongban> DsPhongCon(string MaPhongCha)
        {
            List<ns_phongban> lstPB = new List<ns_phongban>();
            List<ns_phongban> lstPhongBan = CaseClass.LstPhongBan;
            // SingleOrDefault throws if two records share MaPhongCha. If no record matches, the
            // result is an empty list.
            ns_phongban phongban = lstPhongBan.SingleOrDefault(p => p.Ma == MaPhongCha);
            if (phongban != null)
            {
                lstPB.AddRange(lstPhongBan.Where(c => c.MaPBCha == phongban.Ma));
            }
            List<ns_phongban> lstTemp = new List<ns_phongban>();
            if (lstPB.Count > 0)
            {
                // The result holds direct children first, then each child's descendants in child
                // order. Example: A has children B and C, and B has D; DsPhongCon("A") gives [B,
                // C] plus [D] plus [], so [B, C, D], and A itself is excluded.
                foreach (ns_phongban item in lstPB) lstTemp.AddRange(DsPhongCon(item.Ma));
            }
            if (lstTemp.Count > 0) lstPB.AddRange(lstTemp);
            return lstPB;
        }
    }
}
