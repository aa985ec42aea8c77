/*
 * Shows two databases side by side in two tree views, tv1 on the left and tv2 on the right, and
 * keeps the two trees in step. The constructor gives each tree a database root with the same
 * object-category children in the same order, and links each left node to its right partner
 * through EquivalentNode. The expand, collapse, select and scroll handlers follow these links so
 * that an action in one tree is repeated in the other. Each selection also raises onMyObjectSelect
 * with the left and right nodes. SetFillter hides nodes by object category and by difference
 * state, using the public MyActiveObjectFillter and MyActiveFillter fields that a caller sets
 * first.
 */
using System;
using System.Windows.Forms;

using DBCompare.Engine;
using DBCompare.Comparer;


namespace DBCompare.Controls
{
    public partial class TreeViewCommparer : UserControl
    {
        /// <summary>
        /// Raised from both BeforeSelect handlers with the left-tree node first and the right-tree
        /// node second, whichever tree was clicked; the side that comes from EquivalentNode can be
        /// null when the clicked node has no partner.
        /// </summary>
        public event delegateonMyObjectSelect onMyObjectSelect;

        #region Public Members
        /// <summary>
        /// Category visibility flags that SetObjectFillter applies when SetFillter runs; changing
        /// this object has no effect until SetFillter is called again.
        /// </summary>
        public myFillter MyActiveObjectFillter = new myFillter();
        /// <summary>
        /// Difference filter that SetFillter passes to SetRecFillter for both trees; Show_All
        /// leaves every node that ShowAllNodes restored.
        /// </summary>
        public enumMyFillter MyActiveFillter;

        /// <summary>
        /// Root nodes of the left and right trees; the constructor hands them to tv1 and tv2 as
        /// tnDatabase, which SetFillter later starts its walk from.
        /// </summary>
        public myTreeNode tnDatabase1 = new myTreeNode("Database1", enumTreeNodeType.Database);
        public myTreeNode tnDatabase2 = new myTreeNode("Database2", enumTreeNodeType.Database);

        #region Declare Tree Node
        /// <summary>
        /// Every category is declared twice: the field ending in 1 goes under the left root, the
        /// one ending in 2 under the right root, and the constructor links them as a pair.
        /// </summary>
        public myTreeNode tnTables1 = new myTreeNode("Tables", enumTreeNodeType.Tables);
        public myTreeNode tnTables2 = new myTreeNode("Tables", enumTreeNodeType.Tables);

        public myTreeNode tnViews1 = new myTreeNode("Views", enumTreeNodeType.Views);
        public myTreeNode tnViews2 = new myTreeNode("Views", enumTreeNodeType.Views);

        public myTreeNode tnSynonyms1 = new myTreeNode("Synonyms", enumTreeNodeType.Synonyms);
        public myTreeNode tnSynonyms2 = new myTreeNode("Synonyms", enumTreeNodeType.Synonyms);

        public myTreeNode tnStoreProcedures1 = new myTreeNode("Stored Procedures", enumTreeNodeType.StoreProcedures);
        public myTreeNode tnStoreProcedures2 = new myTreeNode("Stored Procedures", enumTreeNodeType.StoreProcedures);

        public myTreeNode tnFunctions1 = new myTreeNode("Functions", enumTreeNodeType.Functions);
        public myTreeNode tnFunctions2 = new myTreeNode("Functions", enumTreeNodeType.Functions);

        public myTreeNode tnAggregateFunctions1 = new myTreeNode("Aggregate Functions", enumTreeNodeType.AggregateFunctions);
        public myTreeNode tnAggregateFunctions2 = new myTreeNode("Aggregate Functions", enumTreeNodeType.AggregateFunctions);

        public myTreeNode tnDDLTriggers1 = new myTreeNode("Database Triggers", enumTreeNodeType.DDLTriggers);
        public myTreeNode tnDDLTriggers2 = new myTreeNode("Database Triggers", enumTreeNodeType.DDLTriggers);

        public myTreeNode tnAssemblies1 = new myTreeNode("Assemblies", enumTreeNodeType.Assemblies);
        public myTreeNode tnAssemblies2 = new myTreeNode("Assemblies", enumTreeNodeType.Assemblies);

        public myTreeNode tnUserDefinedDataTypes1 = new myTreeNode("User-defined Data Types", enumTreeNodeType.UserDefinedDataTypes);
        public myTreeNode tnUserDefinedDataTypes2 = new myTreeNode("User-defined Data Types", enumTreeNodeType.UserDefinedDataTypes);

        public myTreeNode tnUserDefinedTypes1 = new myTreeNode("User-defined Types", enumTreeNodeType.UserDefinedTypes);
        public myTreeNode tnUserDefinedTypes2 = new myTreeNode("User-defined Types", enumTreeNodeType.UserDefinedTypes);

        public myTreeNode tnXMLSchemaCollections1 = new myTreeNode("XML Schema Collections", enumTreeNodeType.XMLSchemaCollections);
        public myTreeNode tnXMLSchemaCollections2 = new myTreeNode("XML Schema Collections", enumTreeNodeType.XMLSchemaCollections);

        public myTreeNode tnRules1 = new myTreeNode("Rules", enumTreeNodeType.Rules);
        public myTreeNode tnRules2 = new myTreeNode("Rules", enumTreeNodeType.Rules);

        public myTreeNode tnDefaults1 = new myTreeNode("Defaults", enumTreeNodeType.Defaults);
        public myTreeNode tnDefaults2 = new myTreeNode("Defaults", enumTreeNodeType.Defaults);

        public myTreeNode tnFullTextCatalogs1 = new myTreeNode("Full Text Catalogs", enumTreeNodeType.FullTextCatalogs);
        public myTreeNode tnFullTextCatalogs2 = new myTreeNode("Full Text Catalogs", enumTreeNodeType.FullTextCatalogs);

        public myTreeNode tnPartitionsSchemas1 = new myTreeNode("Partitions Schemas", enumTreeNodeType.PartitionSchemes);
        public myTreeNode tnPartitionsSchemas2 = new myTreeNode("Partitions Schemas", enumTreeNodeType.PartitionSchemes);

        public myTreeNode tnPartitionFunctions1 = new myTreeNode("Partition Functions", enumTreeNodeType.PartitionFunctions);
        public myTreeNode tnPartitionFunctions2 = new myTreeNode("Partition Functions", enumTreeNodeType.PartitionFunctions);

        public myTreeNode tnUsers1 = new myTreeNode("Users", enumTreeNodeType.Users);
        public myTreeNode tnUsers2 = new myTreeNode("Users", enumTreeNodeType.Users);

        public myTreeNode tnRoles1 = new myTreeNode("Roles", enumTreeNodeType.Roles);
        public myTreeNode tnRoles2 = new myTreeNode("Roles", enumTreeNodeType.Roles);

        public myTreeNode tnSchemas1 = new myTreeNode("Schemas", enumTreeNodeType.Schemas);
        public myTreeNode tnSchemas2 = new myTreeNode("Schemas", enumTreeNodeType.Schemas);

        public myTreeNode tnAsymmetricKeys1 = new myTreeNode("Asymmetric Keys", enumTreeNodeType.AsymmetricKeys);
        public myTreeNode tnAsymmetricKeys2 = new myTreeNode("Asymmetric Keys", enumTreeNodeType.AsymmetricKeys);

        public myTreeNode tnCertificates1 = new myTreeNode("Certificates", enumTreeNodeType.Certificates);
        public myTreeNode tnCertificates2 = new myTreeNode("Certificates", enumTreeNodeType.Certificates);

        public myTreeNode tnSymmetricKeys1 = new myTreeNode("Symmetric Keys", enumTreeNodeType.SymmetricKeys);
        public myTreeNode tnSymmetricKeys2 = new myTreeNode("Symmetric Keys", enumTreeNodeType.SymmetricKeys);

        #endregion
        #endregion

        #region Private Members
        /// <summary>
        /// The nodes last handled by each BeforeSelect handler, kept so that a handler re-entered
        /// for the same node returns at once instead of syncing again (see tv1_BeforeSelect).
        /// </summary>
        TreeNode LastSelectLeftNode, LastSelectRightNode;
        #endregion

        #region Constructor
        public TreeViewCommparer()
        {
            // Must run first, because tv1, tv2 and the shared image list are created here and
            // every later step uses the two trees.
            InitializeComponent();

            #region Assign instance of tv1 and tv2
            tv1.tnDatabase = this.tnDatabase1;
            tv2.tnDatabase = this.tnDatabase2;
            #endregion

            #region Set ShowIndex for Tree Nodes of Tree Views
            // Both nodes of a pair get the same myShowIndex; the values run 1 to 7 and then rise
            // in steps of 5 from 10 to 80, in the same order in which the categories are added
            // below.
            this.tnTables1.myShowIndex = 1;
            this.tnTables2.myShowIndex = 1;

            this.tnViews1.myShowIndex = 2;
            this.tnViews2.myShowIndex = 2;

            this.tnSynonyms1.myShowIndex = 3;
            this.tnSynonyms2.myShowIndex = 3;

            this.tnStoreProcedures1.myShowIndex = 4;
            this.tnStoreProcedures2.myShowIndex = 4;

            this.tnFunctions1.myShowIndex = 5;
            this.tnFunctions2.myShowIndex = 5;

            this.tnAggregateFunctions1.myShowIndex = 6;
            this.tnAggregateFunctions2.myShowIndex = 6;

            this.tnDDLTriggers1.myShowIndex = 7;
            this.tnDDLTriggers2.myShowIndex = 7;

            this.tnAssemblies1.myShowIndex = 10;
            this.tnAssemblies2.myShowIndex = 10;

            this.tnUserDefinedDataTypes1.myShowIndex = 15;
            this.tnUserDefinedDataTypes2.myShowIndex = 15;

            this.tnUserDefinedTypes1.myShowIndex = 20;
            this.tnUserDefinedTypes2.myShowIndex = 20;

            this.tnXMLSchemaCollections1.myShowIndex = 25;
            this.tnXMLSchemaCollections2.myShowIndex = 25;

            this.tnRules1.myShowIndex = 30;
            this.tnRules2.myShowIndex = 30;

            this.tnDefaults1.myShowIndex = 35;
            this.tnDefaults2.myShowIndex = 35;

            this.tnFullTextCatalogs1.myShowIndex = 40;
            this.tnFullTextCatalogs2.myShowIndex = 40;

            this.tnPartitionsSchemas1.myShowIndex = 45;
            this.tnPartitionsSchemas2.myShowIndex = 45;

            this.tnPartitionFunctions1.myShowIndex = 50;
            this.tnPartitionFunctions2.myShowIndex = 50;

            this.tnUsers1.myShowIndex = 55;
            this.tnUsers2.myShowIndex = 55;

            this.tnRoles1.myShowIndex = 60;
            this.tnRoles2.myShowIndex = 60;

            this.tnSchemas1.myShowIndex = 65;
            this.tnSchemas2.myShowIndex = 65;

            this.tnAsymmetricKeys1.myShowIndex = 70;
            this.tnAsymmetricKeys2.myShowIndex = 70;

            this.tnCertificates1.myShowIndex = 75;
            this.tnCertificates2.myShowIndex = 75;

            this.tnSymmetricKeys1.myShowIndex = 80;
            this.tnSymmetricKeys2.myShowIndex = 80;

            #endregion

            #region Add Tree Nodes
            // Each pair is added at the same position under its own root, so both trees have the
            // same shape before any objects are loaded; EquivalentNode is set on the left node of
            // each pair.
            this.tv1.Nodes.Add(this.tnDatabase1); this.tv2.Nodes.Add(this.tnDatabase2);
            this.tnDatabase1.EquivalentNode = this.tnDatabase2;

            this.tnDatabase1.Nodes.Add(this.tnTables1); this.tnDatabase2.Nodes.Add(this.tnTables2);
            this.tnTables1.EquivalentNode = this.tnTables2;

            this.tnDatabase1.Nodes.Add(this.tnViews1); this.tnDatabase2.Nodes.Add(this.tnViews2);
            this.tnViews1.EquivalentNode = this.tnViews2;

            this.tnDatabase1.Nodes.Add(this.tnSynonyms1); this.tnDatabase2.Nodes.Add(this.tnSynonyms2);
            this.tnSynonyms1.EquivalentNode = this.tnSynonyms2;

            this.tnDatabase1.Nodes.Add(this.tnStoreProcedures1); this.tnDatabase2.Nodes.Add(this.tnStoreProcedures2);
            this.tnStoreProcedures1.EquivalentNode = this.tnStoreProcedures2;

            this.tnDatabase1.Nodes.Add(this.tnFunctions1); this.tnDatabase2.Nodes.Add(this.tnFunctions2);
            this.tnFunctions1.EquivalentNode = this.tnFunctions2;

            this.tnDatabase1.Nodes.Add(this.tnAggregateFunctions1); this.tnDatabase2.Nodes.Add(this.tnAggregateFunctions2);
            this.tnAggregateFunctions1.EquivalentNode = this.tnAggregateFunctions2;

            this.tnDatabase1.Nodes.Add(this.tnDDLTriggers1); this.tnDatabase2.Nodes.Add(this.tnDDLTriggers2);
            this.tnDDLTriggers1.EquivalentNode = this.tnDDLTriggers2;

            this.tnDatabase1.Nodes.Add(this.tnAssemblies1); this.tnDatabase2.Nodes.Add(this.tnAssemblies2);
            this.tnAssemblies1.EquivalentNode = this.tnAssemblies2;

            this.tnDatabase1.Nodes.Add(this.tnUserDefinedDataTypes1); this.tnDatabase2.Nodes.Add(this.tnUserDefinedDataTypes2);
            this.tnUserDefinedDataTypes1.EquivalentNode = this.tnUserDefinedDataTypes2;

            this.tnDatabase1.Nodes.Add(this.tnUserDefinedTypes1); this.tnDatabase2.Nodes.Add(this.tnUserDefinedTypes2);
            this.tnUserDefinedTypes1.EquivalentNode = this.tnUserDefinedTypes2;

            this.tnDatabase1.Nodes.Add(this.tnXMLSchemaCollections1); this.tnDatabase2.Nodes.Add(this.tnXMLSchemaCollections2);
            this.tnXMLSchemaCollections1.EquivalentNode = this.tnXMLSchemaCollections2;

            this.tnDatabase1.Nodes.Add(this.tnRules1); this.tnDatabase2.Nodes.Add(this.tnRules2);
            this.tnRules1.EquivalentNode = this.tnRules2;

            this.tnDatabase1.Nodes.Add(this.tnDefaults1); this.tnDatabase2.Nodes.Add(this.tnDefaults2);
            this.tnDefaults1.EquivalentNode = this.tnDefaults2;

            this.tnDatabase1.Nodes.Add(this.tnFullTextCatalogs1); this.tnDatabase2.Nodes.Add(this.tnFullTextCatalogs2);
            this.tnFullTextCatalogs1.EquivalentNode = this.tnFullTextCatalogs2;

            this.tnDatabase1.Nodes.Add(this.tnPartitionsSchemas1); this.tnDatabase2.Nodes.Add(this.tnPartitionsSchemas2);
            this.tnPartitionsSchemas1.EquivalentNode = this.tnPartitionsSchemas2;

            this.tnDatabase1.Nodes.Add(this.tnPartitionFunctions1); this.tnDatabase2.Nodes.Add(this.tnPartitionFunctions2);
            this.tnPartitionFunctions1.EquivalentNode = this.tnPartitionFunctions2;

            this.tnDatabase1.Nodes.Add(this.tnUsers1); this.tnDatabase2.Nodes.Add(this.tnUsers2);
            this.tnUsers1.EquivalentNode = this.tnUsers2;

            this.tnDatabase1.Nodes.Add(this.tnRoles1); this.tnDatabase2.Nodes.Add(this.tnRoles2);
            this.tnRoles1.EquivalentNode = this.tnRoles2;

            this.tnDatabase1.Nodes.Add(this.tnSchemas1); this.tnDatabase2.Nodes.Add(this.tnSchemas2);
            this.tnSchemas1.EquivalentNode = this.tnSchemas2;

            this.tnDatabase1.Nodes.Add(this.tnAsymmetricKeys1); this.tnDatabase2.Nodes.Add(this.tnAsymmetricKeys2);
            this.tnAsymmetricKeys1.EquivalentNode = this.tnAsymmetricKeys2;

            this.tnDatabase1.Nodes.Add(this.tnCertificates1); this.tnDatabase2.Nodes.Add(this.tnCertificates2);
            this.tnCertificates1.EquivalentNode = this.tnCertificates2;

            this.tnDatabase1.Nodes.Add(this.tnSymmetricKeys1); this.tnDatabase2.Nodes.Add(this.tnSymmetricKeys2);
            this.tnSymmetricKeys1.EquivalentNode = this.tnSymmetricKeys2;
            #endregion

            // Both roots start expanded so the category nodes are visible as soon as the control
            // is shown.
            this.tnDatabase1.Expand();
            this.tnDatabase2.Expand();
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Scrolls tv1 so that its first visible row is the partner of tv2's first visible row.
        /// Nothing happens when tv2 has no top node, when that node has no partner, or when tv1 is
        /// already aligned, which avoids a needless TopNode assignment.
        /// </summary>
        private void LineUpLeftTopNode()
        {
            myTreeNode tn = (myTreeNode)tv2.TopNode;
            if (tn != null && tn.EquivalentNode != null)
                if (tv1.TopNode != tn.EquivalentNode)
                    tv1.TopNode = tn.EquivalentNode;
        }

        /// <summary>
        /// Mirror of LineUpLeftTopNode: scrolls tv2 so that its first visible row is the partner of
        /// tv1's top node, and skips the assignment when the two already match.
        /// </summary>
        private void LineUpRightTopNode()
        {
            myTreeNode tn = (myTreeNode)tv1.TopNode;
            if (tn.EquivalentNode != null)
                if (tv2.TopNode != tn.EquivalentNode)
                    tv2.TopNode = tn.EquivalentNode;
        }

        /// <summary>
        /// if tn has EquivalentNode then expand EquivalentNode.
        /// </summary>
        private void ExpentEquivalent(myTreeNode tn)
        {
            if (tn.EquivalentNode != null)
            {
                // When the two nodes have different child counts, EngineMain.LineUpNodes is called
                // on both before the partner is expanded; equal counts skip the call, so it runs
                // only when the two child lists differ in length.
                if (tn.Nodes.Count != tn.EquivalentNode.Nodes.Count)
                    EngineMain.LineUpNodes(tn, tn.EquivalentNode);

                tn.EquivalentNode.Expand();
            }
        }
        #endregion

        #region Tvs Events
        #region Right tree expand and collapse
        /// <summary>
        /// Expanding a right node expands its left partner through ExpentEquivalent; the cast
        /// expects every node in these trees to be a myTreeNode.
        /// </summary>
        private void tv2_AfterExpand(object sender, TreeViewEventArgs e)
        {
            this.ExpentEquivalent((myTreeNode)e.Node);
        }
        /// <summary>
        /// Collapsing a right node collapses its partner; a node with no partner leaves the left
        /// tree alone. Unlike expanding, no lining up of children is done here.
        /// </summary>
        private void tv2_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            myTreeNode tn = (myTreeNode)e.Node;
            if (tn.EquivalentNode != null)
                tn.EquivalentNode.Collapse();
        }
        #endregion

        #region Left tree expand and collapse
        /// <summary>
        /// Left-side counterpart of tv2_AfterCollapse: collapsing a left node collapses its right
        /// partner when it has one.
        /// </summary>
        private void tv1_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            myTreeNode tn = (myTreeNode)e.Node;

            if (tn.EquivalentNode != null)
                tn.EquivalentNode.Collapse();
        }
        /// <summary>
        /// Left-side counterpart of tv2_AfterExpand, lining up and expanding the right partner.
        /// </summary>
        private void tv1_AfterExpand(object sender, TreeViewEventArgs e)
        {
            this.ExpentEquivalent((myTreeNode)e.Node);
        }
        #endregion

        #region before select
        private void tv1_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            // This early return breaks the echo between the two handlers. Clicking left node A
            // records A, then setting tv2.SelectedNode fires tv2_BeforeSelect for A's partner,
            // which sets tv1.SelectedNode to that partner's own EquivalentNode; if that is A, this
            // handler is re-entered, finds A in LastSelectLeftNode and returns without syncing or
            // raising the event a second time.
            if (LastSelectLeftNode == e.Node)
                return;

            // Layout is suspended while both trees change and resumed at the end, so the control
            // lays itself out once for the whole sync.
            this.SuspendLayout();

            // Recorded before the right tree is touched, because that selection can re-enter this
            // handler for the same node.
            LastSelectLeftNode = e.Node;

            myTreeNode ls = (myTreeNode)e.Node;

            // Sync Right Tree View
            if (ls.EquivalentNode != null)
                tv2.SelectedNode = ls.EquivalentNode;

            // The clicked tree is the one moved: tv1's top row is set to match tv2's, after
            // selecting the partner may have scrolled tv2 to bring it into view.
            LineUpLeftTopNode();

            // Arguments follow the event's left-then-right order, so the clicked node goes first
            // here.
            onMyObjectSelect(ls, ls.EquivalentNode);
            // Keeps keyboard focus on the tree the user clicked.
            tv1.Focus();

            this.ResumeLayout();
        }

        private void tv2_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            // Mirror of tv1_BeforeSelect with the sides swapped; LastSelectRightNode stops the
            // same echo coming back from tv1_BeforeSelect.
            if (LastSelectRightNode == e.Node)
                return;

            this.SuspendLayout();

            LastSelectRightNode = e.Node;

            myTreeNode rs = (myTreeNode)e.Node;

            // Sync Left Tree View
            if (rs.EquivalentNode != null)
                tv1.SelectedNode = rs.EquivalentNode;

            // As on the left, the clicked tree is the one moved: tv2's top row is aligned with
            // tv1's after tv1 took its new selection.
            LineUpRightTopNode();

            // The right node is the clicked one but is still passed second, keeping the
            // left-then-right order of onMyObjectSelect.
            onMyObjectSelect(rs.EquivalentNode, rs);
            tv2.Focus();

            this.ResumeLayout();
        }
        #endregion

        #region scroll
        private void tv1_Scroll(object sender, MyTreeView.ScrollEventArgs e)
        {
            // Scrolling one tree moves the other so both show matching rows at the top; Scroll is
            // MyTreeView's own event, not a TreeView one.
            LineUpRightTopNode();
        }

        private void tv2_Scroll(object sender, MyTreeView.ScrollEventArgs e)
        {
            // Same as tv1_Scroll in the other direction: the left tree follows the right tree's
            // top node.
            LineUpLeftTopNode();
        }
        #endregion

        #region Do Mouse Down Jobs

        private void tv1_MouseDown(object sender, MouseEventArgs e)
        {
            // Selects the node under the pointer for any mouse button, so a right click also
            // selects it; on empty space GetNodeAt returns null and the selection is cleared.
            // Setting SelectedNode then runs tv1_BeforeSelect and the full sync.
            myTreeNode tn = (myTreeNode)tv1.GetNodeAt(e.X, e.Y);
            tv1.SelectedNode = tn;
        }

        private void tv2_MouseDown(object sender, MouseEventArgs e)
        {
            // Same as tv1_MouseDown for the right tree, which runs tv2_BeforeSelect.
            myTreeNode tn = (myTreeNode)tv2.GetNodeAt(e.X, e.Y);
            tv2.SelectedNode = tn;
        }

        #endregion
        #endregion

        #region Set Fillter
        public void SetFillter()
        {
            // Order matters: ShowAllNodes first restores whatever an earlier call hid, then
            // categories are shown or hidden by type, and only then does the difference filter
            // walk each tree from its root.
            tv1.ShowAllNodes();
            tv2.ShowAllNodes();

            SetObjectFillter(this.MyActiveObjectFillter);
            // The roots are read back through tv1.tnDatabase and tv2.tnDatabase, the nodes the
            // constructor assigned.
            SetRecFillter(tv1, tv1.tnDatabase, this.MyActiveFillter);
            SetRecFillter(tv2, tv2.tnDatabase, this.MyActiveFillter);
        }

        public void SetObjectFillter(myFillter filter)
        {

            // Each category is shown or hidden in both trees with the same flag, so the two sides
            // always offer the same categories.
            tv1.SetVisible(this.tnTables1, filter.Tables);
            tv2.SetVisible(this.tnTables2, filter.Tables);

            tv1.SetVisible(this.tnViews1, filter.Views);
            tv2.SetVisible(this.tnViews2, filter.Views);

            tv1.SetVisible(this.tnStoreProcedures1, filter.StoreProcedures);
            tv2.SetVisible(this.tnStoreProcedures2, filter.StoreProcedures);

            tv1.SetVisible(this.tnSymmetricKeys1, filter.SymmetricKey);
            tv2.SetVisible(this.tnSymmetricKeys2, filter.SymmetricKey);

            tv1.SetVisible(this.tnFunctions1, filter.Function);
            tv2.SetVisible(this.tnFunctions2, filter.Function);

            tv1.SetVisible(this.tnUsers1, filter.User);
            tv2.SetVisible(this.tnUsers2, filter.User);

            tv1.SetVisible(this.tnRoles1, filter.Role);
            tv2.SetVisible(this.tnRoles2, filter.Role);

            tv1.SetVisible(this.tnRules1, filter.Rule);
            tv2.SetVisible(this.tnRules2, filter.Rule);

            tv1.SetVisible(this.tnSchemas1, filter.Schema);
            tv2.SetVisible(this.tnSchemas2, filter.Schema);

            tv1.SetVisible(this.tnDefaults1, filter.Default);
            tv2.SetVisible(this.tnDefaults2, filter.Default);

            tv1.SetVisible(this.tnFullTextCatalogs1, filter.FullTextCatalog);
            tv2.SetVisible(this.tnFullTextCatalogs2, filter.FullTextCatalog);

            tv1.SetVisible(this.tnSynonyms1, filter.Synonym);
            tv2.SetVisible(this.tnSynonyms2, filter.Synonym);

            tv1.SetVisible(this.tnUserDefinedTypes1, filter.UserDefinedType);
            tv2.SetVisible(this.tnUserDefinedTypes2, filter.UserDefinedType);

            tv1.SetVisible(this.tnUserDefinedDataTypes1, filter.UserDefinedDataType);
            tv2.SetVisible(this.tnUserDefinedDataTypes2, filter.UserDefinedDataType);

            tv1.SetVisible(this.tnPartitionFunctions1, filter.PartitionFunction);
            tv2.SetVisible(this.tnPartitionFunctions2, filter.PartitionFunction);

            tv1.SetVisible(this.tnPartitionsSchemas1, filter.PartitionScheme);
            tv2.SetVisible(this.tnPartitionsSchemas2, filter.PartitionScheme);

            tv1.SetVisible(this.tnAssemblies1, filter.Assembly);
            tv2.SetVisible(this.tnAssemblies2, filter.Assembly);

            tv1.SetVisible(this.tnAggregateFunctions1, filter.Aggregate);
            tv2.SetVisible(this.tnAggregateFunctions2, filter.Aggregate);

            tv1.SetVisible(this.tnXMLSchemaCollections1, filter.XMLSchema);
            tv2.SetVisible(this.tnXMLSchemaCollections2, filter.XMLSchema);

            tv1.SetVisible(this.tnCertificates1, filter.Certificate);
            tv2.SetVisible(this.tnCertificates2, filter.Certificate);

            tv1.SetVisible(this.tnAsymmetricKeys1, filter.AsymmetricKey);
            tv2.SetVisible(this.tnAsymmetricKeys2, filter.AsymmetricKey);

            tv1.SetVisible(this.tnSymmetricKeys1, filter.SymmetricKey);
            tv2.SetVisible(this.tnSymmetricKeys2, filter.SymmetricKey);

            tv1.SetVisible(this.tnDDLTriggers1, filter.DDLTrigger);
            tv2.SetVisible(this.tnDDLTriggers2, filter.DDLTrigger);

            tv1.SetVisible(this.tnUserDefinedTypes1, filter.UserDefinedType);
            tv2.SetVisible(this.tnUserDefinedTypes2, filter.UserDefinedType);

            tv1.SetVisible(this.tnAggregateFunctions1, filter.Aggregate);

            // Table' inner properties
            tv1.MassiveSetVisible(this.tnTables1, filter.Column, enumTreeNodeType.Columns);
            // MassiveSetVisible takes a node type rather than a single node and applies the flag
            // to nodes of that type beneath the Tables node, so columns, indexes, foreign keys,
            // triggers and statistics are toggled as groups.
            tv2.MassiveSetVisible(this.tnTables2, filter.Column, enumTreeNodeType.Columns);

            tv1.MassiveSetVisible(this.tnTables1, filter.Indexes, enumTreeNodeType.Indexes);
            tv2.MassiveSetVisible(this.tnTables2, filter.Indexes, enumTreeNodeType.Indexes);

            tv1.MassiveSetVisible(this.tnTables1, filter.ForeginKeys, enumTreeNodeType.ForeignKeys);
            tv2.MassiveSetVisible(this.tnTables2, filter.ForeginKeys, enumTreeNodeType.ForeignKeys);

            tv1.MassiveSetVisible(this.tnTables1, filter.Trigger, enumTreeNodeType.Triggers);
            tv2.MassiveSetVisible(this.tnTables2, filter.Trigger, enumTreeNodeType.Triggers);

            tv1.MassiveSetVisible(this.tnTables1, filter.Statistics, enumTreeNodeType.Statistics);
            tv2.MassiveSetVisible(this.tnTables2, filter.Statistics, enumTreeNodeType.Statistics);
        }

        public void SetRecFillter(MyTreeView tv, myTreeNode myRootNode, enumMyFillter diffType)
        {
            // Walks the children of myRootNode depth first, hiding each child that fails diffType
            // and recursing into each child that passes, so the subtree of a hidden node is never
            // visited. Show_All returns at once and hides nothing.
            if (diffType == enumMyFillter.Show_All)
                return;

            for (int idx = 0; idx < myRootNode.Nodes.Count; ++idx)
            {
                // The cast expects every child to be a myTreeNode, the same as the event handlers
                // do.
                myTreeNode cd = (myTreeNode)myRootNode.Nodes[idx];

                // Because && binds tighter than ||, this is three alternatives, each guarded by
                // its own diffType, and a node passes when it or its partner matches. Orhan keeps
                // notExist or DifferentAndNotExests; JustDiff keeps Different or
                // DifferentAndNotExests; OnlyEqual keeps equal, or a node with children for which
                // IsHavingEqualChildNode is true. Example: under JustDiff a node marked equal
                // whose partner is Different stays, while a notExist node with no partner is
                // hidden. Any other diffType value hides every child.
                if (diffType == enumMyFillter.Orhan &&
                    (cd.MyDifference == enumDifferenceType.notExist
                    || cd.MyDifference == enumDifferenceType.DifferentAndNotExests
                    || (cd.EquivalentNode != null && (cd.EquivalentNode.MyDifference == enumDifferenceType.notExist
                                                       || cd.EquivalentNode.MyDifference == enumDifferenceType.DifferentAndNotExests)))
                    ||
                    (diffType == enumMyFillter.JustDiff &&
                    (cd.MyDifference == enumDifferenceType.Different
                    || cd.MyDifference == enumDifferenceType.DifferentAndNotExests
                    || (cd.EquivalentNode != null && (cd.EquivalentNode.MyDifference == enumDifferenceType.Different
                                                       || cd.EquivalentNode.MyDifference == enumDifferenceType.DifferentAndNotExests))))
                    ||
                    diffType == enumMyFillter.OnlyEqual &&
                    (cd.MyDifference == enumDifferenceType.equal
                    || (cd.Nodes.Count > 0 && cd.IsHavingEqualChildNode())
                    || (cd.EquivalentNode != null && (cd.EquivalentNode.MyDifference == enumDifferenceType.equal || (cd.EquivalentNode.Nodes.Count > 0 && cd.EquivalentNode.IsHavingEqualChildNode())))
                    )

                    )
                {
                    // A kept child is filtered in turn; a child with no children returns after
                    // zero passes of the loop.
                    if (myRootNode.Nodes.Count > 0)
                        SetRecFillter(tv, cd, diffType);
                }
                else
                {
                    // Stepping idx back assumes HideNode takes cd out of myRootNode.Nodes, so the
                    // next sibling now sits at idx and is tested on the next pass instead of being
                    // skipped.
                    tv.HideNode(cd);
                    idx--;
                }
            }
        }
        #endregion

    }

}
