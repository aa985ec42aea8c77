namespace DBCompare.Controls
{
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using System;

    /// <summary>
    /// Custom tree view.
    /// </summary>
    public class MyTreeView : TreeView
    {

        /// <summary>
        /// Windows message codes compared against Message.Msg in WndProc.
        /// </summary>
        private const int WM_VSCROLL = 277;
        private const int WM_MOUSEWHEEL = 522;
        private const int SB_THUMBTRACK = 5;
        private const int SB_ENDSCROLL = 8;

        public delegate void ScrollEventHandler(object sender, ScrollEventArgs e);

        /// <summary>
        /// Payload of Scroll: the node now at the top of the view. As raised in WndProc, Tracking
        /// is always true.
        /// </summary>
        public class ScrollEventArgs
        {

            private TreeNode mTop;

            private bool mTracking;

            public ScrollEventArgs(TreeNode top, bool tracking)
            {
                mTop = top;
                mTracking = tracking;
            }

            public TreeNode Top
            {
                get
                {
                    return mTop;
                }
            }

            public bool Tracking
            {
                get
                {
                    return mTracking;
                }
            }
        }

        private ScrollEventHandler ScrollEvent;

        /// <summary>
        /// The Synchronized accessors lock on the instance, so concurrent subscribe and unsubscribe
        /// calls do not lose handlers.
        /// </summary>
        public event ScrollEventHandler Scroll
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                ScrollEvent += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                ScrollEvent -= value;
            }
        }

        /// <summary>
        /// Top node at the time Scroll was last raised. Scroll fires only when TopNode has moved,
        /// so wheel or scroll messages that leave the view in place raise nothing.
        /// </summary>
        private TreeNode mLastTop;

        public myTreeNode tnDatabase;

        /// <summary>
        /// Nodes currently detached from the tree. Each entry had MyParentNode set when it was
        /// hidden, and ShowNode uses that value to reinsert it.
        /// </summary>
        private List<myTreeNode> InVisible = new List<myTreeNode>();

        protected override void WndProc(ref Message m)
        {
            // The base handler runs first, so TopNode already reflects the new scroll position
            // when it is compared below.
            base.WndProc(ref m);
                        
            // Messages in this list return here and never reach the scroll check.
            if (m.Msg == 132 || m.Msg == 675 || m.Msg == 673 || m.Msg == 4369 || m.Msg == 512 || m.Msg == 49412 ||
                m.Msg == 8 || m.Msg == 7 || m.Msg == 641 || m.Msg == 642 || m.Msg == 133 || m.Msg == 20 || m.Msg == 160 ||
                m.Msg == 85 || m.Msg == 131 || m.Msg == 129 || m.Msg == 15 || m.Msg == 32 || m.Msg == 8270 || m.Msg == 8277)
                return;

            if (ScrollEvent != null)
            {
                if (m.Msg == WM_VSCROLL || m.Msg == WM_MOUSEWHEEL)
                {
                    // Handle WM_VSCROLL and WM_MOUSEWHEEL messages
                    if (TopNode != mLastTop)
                    {
                        ScrollEvent(this, new ScrollEventArgs(TopNode, true));
                        mLastTop = TopNode;
                    }
                }
            }
        }

        /// <summary>
        /// Make an node Visible or make non visible.
        /// </summary>
        /// <param name="tn">Tree node.</param>
        /// <param name="_Visible">True if node is make visible.</param>
        /// <param name="nodeType">Node type.</param>
        public void MassiveSetVisible(myTreeNode tn, bool _Visible, enumTreeNodeType nodeType)
        {
            if (_Visible == true)
            {
                MassiveShowNode(tn, nodeType);
            }
            else
            {
                MassiveHideNode(tn, nodeType);
            }
        }

        /// <summary>
        /// Make an node Visible or make non visible.
        /// </summary>
        /// <param name="tn">Tree node.</param>
        /// <param name="_Visible">True if node is make visible.</param>
        public void SetVisible(myTreeNode tn, bool _Visible)
        {
            if (_Visible == true)
            {
                ShowNode(tn);
            }
            else
            {
                HideNode(tn);
            }
        }

        /// <summary>
        /// Make visiable node, which have MyVisible==false.
        /// </summary>
        /// <param name="tn">Tree node.</param>
        public void ShowNode(myTreeNode tn)
        {
            // Showing a node that is already visible does nothing, so it cannot be inserted twice.
            if (tn.MyVisible == false)
            {
                tn.MyVisible = true;
                InVisible.Remove(tn);

                // The node is reinserted by myShowIndex, so the original order comes back whatever
                // order nodes are shown in.
                tn.MyParentNode.Nodes.Insert(GetInsertIndex(tn.MyParentNode, tn), tn);
            }
        }

        /// <summary>
        /// Make visiable all nodes
        /// </summary>
        public void ShowAllNodes()
        {
            // Each ShowNode call removes InVisible[0], so the count drops every pass. A foreach
            // over the list would throw because the list changes while it is enumerated.
            while (InVisible.Count != 0)
            {
                ShowNode(InVisible[0]);
            }
        }

        /// <summary>
        /// Gets the index of the instert node.
        /// </summary>
        /// <param name="ParentNode">Parent node.</param>
        /// <param name="tn">Tree node.</param>
        /// <returns>Index of insert node</returns>
        private int GetInsertIndex(myTreeNode ParentNode, myTreeNode tn)
        {
            // Returns the first child whose myShowIndex is greater than tn's. This assumes the
            // children are kept in myShowIndex order. Example: visible indexes 0, 1, 4 and tn
            // index 3 give position 2. An equal index goes after the existing node.
            for (int i = 0; i < ParentNode.Nodes.Count; i++)
            {
                myTreeNode currentNode = (myTreeNode)ParentNode.Nodes[i];

                if (currentNode.myShowIndex > tn.myShowIndex)
                {
                    return i;
                }
            }

            return ParentNode.Nodes.Count;
        }

        /// <summary>
        /// Make tree node MyVisable to false.
        /// </summary>
        /// <param name="tn"></param>
        public void HideNode(myTreeNode tn)
        {
            if (tn.MyVisible == true)
            {
                tn.MyVisible = false;
                // The parent is captured before Remove, because Parent is null once the node is
                // detached.
                tn.MyParentNode = (myTreeNode)tn.Parent;

                tn.Remove();
                InVisible.Add(tn);
            }
        }

        /// <summary>
        /// Massive make nodes visible.
        /// </summary>
        /// <param name="ParentNode">Parent node.</param>
        /// <param name="nodeType">Node type.</param>
        public void MassiveShowNode(myTreeNode ParentNode, enumTreeNodeType nodeType)
        {
            // Matches are collected and removed from InVisible after the loop, because removing
            // them during the foreach would throw.
            List<myTreeNode> masiveInVisable = new List<myTreeNode>();
            int insertIndex;

            // Every hidden node of nodeType anywhere in the tree returns to its own MyParentNode.
            foreach (myTreeNode ctn in InVisible)
            {
                if (ctn.myType == nodeType)
                {
                    if (ctn.MyVisible == false)
                    {
                        ctn.MyVisible = true;
                        masiveInVisable.Add(ctn);

                        insertIndex = GetInsertIndex(ctn.MyParentNode, ctn);
                        ctn.MyParentNode.Nodes.Insert(insertIndex, ctn);
                    }
                }
            }

            foreach (myTreeNode ctn in masiveInVisable)
            {
                InVisible.Remove(ctn);
            }
        }

        /// <summary>
        /// Make invisable the child nodes of the given type.
        /// </summary>
        /// <param name="tn">Tree node.</param>
        /// <param name="nodeType">Node type.</param>
        public void MassiveHideNode(myTreeNode tn, enumTreeNodeType nodeType)
        {
            // Only grandchildren of tn are examined: tn's children act as groups, and their
            // children are the nodes that get hidden. Each group's children are walked in a copy,
            // because a removed node would shift its next sibling past the walk.
            foreach (myTreeNode tnParent in tn.Nodes)
            {
                foreach (myTreeNode ctn in new System.Collections.ArrayList(tnParent.Nodes))
                {
                    if (ctn.myType == nodeType)
                    {
                        if (ctn.MyVisible == true)
                        {
                            ctn.MyVisible = false;
                            ctn.MyParentNode = (myTreeNode)ctn.Parent;

                            ctn.Remove();
                            InVisible.Add(ctn);
                        }
                    }
                }
            }
        }
    }
}
