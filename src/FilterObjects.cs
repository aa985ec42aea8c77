/*
 * Dockable panel with a checkbox tree of database object types: a Tables node with five child
 * categories, followed by other top-level types. The constructor fills the tree from the filter,
 * then grays out and unchecks every category whose global Options ignore flag is set, and expands
 * the tree. Setup runs with DisableCheckEvent raised. After setup, each check change the user
 * makes copies the tree state into the filter, hands it to the main form's tree comparer and calls
 * SetFillter. BeforeCheck blocks changes to disabled nodes so they stay unchecked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DBCompare.Controls;
using DBCompare.Options;

namespace DBCompare
{
    public class FilterObjects : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        /// <summary>
        /// Shared object: it is filled from the tree on each check and assigned to the comparer as
        /// the same instance every time.
        /// </summary>
        public myFillter filter = new myFillter();

        #region Designer
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TreeView treeViewFilter;
        private System.Windows.Forms.ImageList imageList1;
        /// <summary>
        /// Setting Checked inside BeforeCheck raises BeforeCheck again; this flag makes that nested
        /// call return at once.
        /// </summary>
        private bool isInBeforeCheck = false;
        /// <summary>
        /// While true, AfterCheck returns without touching the filter or the main form.
        /// </summary>
        private bool DisableCheckEvent;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Columns", 1, 1);
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Indexes");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Foreign Keys");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Trigger", 9, 9);
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("Statistics", 6, 6);
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("Tables", 8, 8, new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3,
            treeNode4,
            treeNode5});
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("Views", 0, 0);
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("Synonyms");
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("Stored Procedure", 7, 7);
            System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("Function");
            System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("Aggregate");
            System.Windows.Forms.TreeNode treeNode12 = new System.Windows.Forms.TreeNode("Database Triggers");
            System.Windows.Forms.TreeNode treeNode13 = new System.Windows.Forms.TreeNode("Assemblies");
            System.Windows.Forms.TreeNode treeNode14 = new System.Windows.Forms.TreeNode("User-defined Data Types");
            System.Windows.Forms.TreeNode treeNode15 = new System.Windows.Forms.TreeNode("User Defined Types");
            System.Windows.Forms.TreeNode treeNode16 = new System.Windows.Forms.TreeNode("XML Schema Collections", 13, 13);
            System.Windows.Forms.TreeNode treeNode17 = new System.Windows.Forms.TreeNode("Rules", 15, 15);
            System.Windows.Forms.TreeNode treeNode18 = new System.Windows.Forms.TreeNode("Defaults", 16, 16);
            System.Windows.Forms.TreeNode treeNode19 = new System.Windows.Forms.TreeNode("Full Text Catalogs");
            System.Windows.Forms.TreeNode treeNode20 = new System.Windows.Forms.TreeNode("Partition Schemas");
            System.Windows.Forms.TreeNode treeNode21 = new System.Windows.Forms.TreeNode("Partition Functions");
            System.Windows.Forms.TreeNode treeNode22 = new System.Windows.Forms.TreeNode("Users", 11, 11);
            System.Windows.Forms.TreeNode treeNode23 = new System.Windows.Forms.TreeNode("Roles", 12, 12);
            System.Windows.Forms.TreeNode treeNode24 = new System.Windows.Forms.TreeNode("Schemas");
            System.Windows.Forms.TreeNode treeNode25 = new System.Windows.Forms.TreeNode("Asymmetric Keys");
            System.Windows.Forms.TreeNode treeNode26 = new System.Windows.Forms.TreeNode("Certificates");
            System.Windows.Forms.TreeNode treeNode27 = new System.Windows.Forms.TreeNode("Symmetric Keys");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilterObjects));
            this.treeViewFilter = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // treeViewFilter
            // 
            this.treeViewFilter.CheckBoxes = true;
            this.treeViewFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewFilter.HotTracking = true;
            this.treeViewFilter.ImageIndex = 0;
            this.treeViewFilter.ImageList = this.imageList1;
            this.treeViewFilter.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.treeViewFilter.Indent = 20;
            this.treeViewFilter.ItemHeight = 18;
            this.treeViewFilter.Location = new System.Drawing.Point(0, 0);
            this.treeViewFilter.Name = "treeViewFilter";
            treeNode1.ImageIndex = 1;
            treeNode1.Name = "Column";
            treeNode1.SelectedImageIndex = 1;
            treeNode1.Text = "Columns";
            treeNode2.ImageKey = "index.ico";
            treeNode2.Name = "Indexes";
            treeNode2.SelectedImageKey = "index.ico";
            treeNode2.Text = "Indexes";
            treeNode3.ImageKey = "foreign_key.ico";
            treeNode3.Name = "ForeginKeys";
            treeNode3.SelectedImageKey = "foreign_key.ico";
            treeNode3.Text = "Foreign Keys";
            treeNode4.ImageIndex = 9;
            treeNode4.Name = "Trigger";
            treeNode4.SelectedImageIndex = 9;
            treeNode4.Text = "Trigger";
            treeNode5.ImageIndex = 6;
            treeNode5.Name = "Statistics";
            treeNode5.SelectedImageIndex = 6;
            treeNode5.Text = "Statistics";
            treeNode6.ImageIndex = 8;
            treeNode6.Name = "Table";
            treeNode6.SelectedImageIndex = 8;
            treeNode6.Text = "Tables";
            treeNode7.ImageIndex = 0;
            treeNode7.Name = "View";
            treeNode7.SelectedImageIndex = 0;
            treeNode7.Text = "Views";
            treeNode8.ImageKey = "synonym.ico";
            treeNode8.Name = "Synonym";
            treeNode8.SelectedImageKey = "synonym.ico";
            treeNode8.Text = "Synonyms";
            treeNode9.ImageIndex = 7;
            treeNode9.Name = "SP";
            treeNode9.SelectedImageIndex = 7;
            treeNode9.Text = "Stored Procedure";
            treeNode10.ImageKey = "udf.ico";
            treeNode10.Name = "Function";
            treeNode10.SelectedImageKey = "udf.ico";
            treeNode10.Text = "Function";
            treeNode11.ImageKey = "udf.ico";
            treeNode11.Name = "Aggregate";
            treeNode11.SelectedImageKey = "udf.ico";
            treeNode11.Text = "Aggregate";
            treeNode12.ImageKey = "database_trigger.ico";
            treeNode12.Name = "DDLTrigger";
            treeNode12.SelectedImageKey = "database_trigger.ico";
            treeNode12.Text = "Database Triggers";
            treeNode13.ImageKey = "assembly.ico";
            treeNode13.Name = "Assembly";
            treeNode13.SelectedImageKey = "assembly.ico";
            treeNode13.Text = "Assemblies";
            treeNode14.ImageKey = "system_data_type.ico";
            treeNode14.Name = "UDDT";
            treeNode14.SelectedImageKey = "system_data_type.ico";
            treeNode14.Text = "User-defined Data Types";
            treeNode15.ImageKey = "system_data_type.ico";
            treeNode15.Name = "UDT";
            treeNode15.SelectedImageKey = "system_data_type.ico";
            treeNode15.Text = "User Defined Types";
            treeNode16.ImageIndex = 13;
            treeNode16.Name = "XML";
            treeNode16.SelectedImageIndex = 13;
            treeNode16.Text = "XML Schema Collections";
            treeNode17.ImageIndex = 15;
            treeNode17.Name = "Rule";
            treeNode17.SelectedImageIndex = 15;
            treeNode17.Text = "Rules";
            treeNode18.ImageIndex = 16;
            treeNode18.Name = "Default";
            treeNode18.SelectedImageIndex = 16;
            treeNode18.Text = "Defaults";
            treeNode19.ImageKey = "full_text_catalog.ico";
            treeNode19.Name = "FTC";
            treeNode19.SelectedImageKey = "full_text_catalog.ico";
            treeNode19.Text = "Full Text Catalogs";
            treeNode20.ImageKey = "partition_scheme.ico";
            treeNode20.Name = "PScheme";
            treeNode20.SelectedImageKey = "partition_scheme.ico";
            treeNode20.Text = "Partition Schemas";
            treeNode21.ImageKey = "partition_function.ico";
            treeNode21.Name = "PFunction";
            treeNode21.SelectedImageKey = "partition_function.ico";
            treeNode21.Text = "Partition Functions";
            treeNode22.ImageIndex = 11;
            treeNode22.Name = "User";
            treeNode22.SelectedImageIndex = 11;
            treeNode22.Text = "Users";
            treeNode23.ImageIndex = 12;
            treeNode23.Name = "Role";
            treeNode23.SelectedImageIndex = 12;
            treeNode23.Text = "Roles";
            treeNode24.ImageKey = "database_schema.ico";
            treeNode24.Name = "Schema";
            treeNode24.SelectedImageKey = "database_schema.ico";
            treeNode24.Text = "Schemas";
            treeNode25.ImageKey = "asymmetric_key.ico";
            treeNode25.Name = "AsymmetricKey";
            treeNode25.SelectedImageKey = "asymmetric_key.ico";
            treeNode25.Text = "Asymmetric Keys";
            treeNode26.ImageKey = "certificate.ico";
            treeNode26.Name = "Certificate";
            treeNode26.SelectedImageKey = "certificate.ico";
            treeNode26.Text = "Certificates";
            treeNode27.ImageKey = "symmetric_key.ico";
            treeNode27.Name = "SymmeticKey";
            treeNode27.SelectedImageKey = "symmetric_key.ico";
            treeNode27.Text = "Symmetric Keys";
            this.treeViewFilter.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode6,
            treeNode7,
            treeNode8,
            treeNode9,
            treeNode10,
            treeNode11,
            treeNode12,
            treeNode13,
            treeNode14,
            treeNode15,
            treeNode16,
            treeNode17,
            treeNode18,
            treeNode19,
            treeNode20,
            treeNode21,
            treeNode22,
            treeNode23,
            treeNode24,
            treeNode25,
            treeNode26,
            treeNode27});
            this.treeViewFilter.SelectedImageIndex = 0;
            this.treeViewFilter.ShowLines = false;
            this.treeViewFilter.ShowPlusMinus = false;
            this.treeViewFilter.Size = new System.Drawing.Size(207, 581);
            this.treeViewFilter.TabIndex = 26;
            this.treeViewFilter.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeViewFilter_AfterCheck);
            this.treeViewFilter.BeforeCheck += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewFilter_BeforeCheck);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "view.ico");
            this.imageList1.Images.SetKeyName(1, "column.ico");
            this.imageList1.Images.SetKeyName(2, "database.ico");
            this.imageList1.Images.SetKeyName(3, "folder.ico");
            this.imageList1.Images.SetKeyName(4, "index.ico");
            this.imageList1.Images.SetKeyName(5, "server.ico");
            this.imageList1.Images.SetKeyName(6, "statistics.ico");
            this.imageList1.Images.SetKeyName(7, "stored_procedure.ico");
            this.imageList1.Images.SetKeyName(8, "table.ico");
            this.imageList1.Images.SetKeyName(9, "trigger.ico");
            this.imageList1.Images.SetKeyName(10, "empty.ico");
            this.imageList1.Images.SetKeyName(11, "member.bmp");
            this.imageList1.Images.SetKeyName(12, "role.ico");
            this.imageList1.Images.SetKeyName(13, "security_schema.ico");
            this.imageList1.Images.SetKeyName(14, "database_schema.ico");
            this.imageList1.Images.SetKeyName(15, "rule.ico");
            this.imageList1.Images.SetKeyName(16, "default.ico");
            this.imageList1.Images.SetKeyName(17, "full_text_catalog.ico");
            this.imageList1.Images.SetKeyName(18, "system_data_type.ico");
            this.imageList1.Images.SetKeyName(19, "synonym.ico");
            this.imageList1.Images.SetKeyName(20, "partition_scheme.ico");
            this.imageList1.Images.SetKeyName(21, "partition_function.ico");
            this.imageList1.Images.SetKeyName(22, "assembly.ico");
            this.imageList1.Images.SetKeyName(23, "udf.ico");
            this.imageList1.Images.SetKeyName(24, "scalar_valued_function.ico");
            this.imageList1.Images.SetKeyName(25, "foreign_key.ico");
            this.imageList1.Images.SetKeyName(26, "symmetric_key.ico");
            this.imageList1.Images.SetKeyName(27, "asymmetric_key.ico");
            this.imageList1.Images.SetKeyName(28, "certificate.ico");
            this.imageList1.Images.SetKeyName(29, "database_trigger.ico");
            // 
            // FilterObjects
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(207, 581);
            this.Controls.Add(this.treeViewFilter);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.HideOnClose = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FilterObjects";
            this.TabText = " Filter";
            this.Text = " Filter";
            this.ResumeLayout(false);

        }
        #endregion

        #endregion


        private Main MainForm;

        #region Constructor
        public List<System.Windows.Forms.TreeNode> disableNodes = new List<TreeNode>();
        public FilterObjects(Main _MainForm)
        {
            MainForm = _MainForm;
            this.InitializeComponent();
            // Raised before filling and disabling nodes, because disableFilterNodes sets Checked
            // on every node, and each change would otherwise trigger a full filter push.
            DisableCheckEvent = true;
            filter.FillTreeView(ref treeViewFilter);
            disableFilterNodes();
            treeViewFilter.ExpandAll();
            DisableCheckEvent = false;
        }

        /// <summary>
        /// Resets all nodes to black and checked, then rebuilds disableNodes from the Options
        /// flags. Outside the constructor DisableCheckEvent is false, so these Checked changes
        /// raise AfterCheck and push the filter.
        /// </summary>
        public void disableFilterNodes()
        {
            disableNodes.Clear();
            foreach (TreeNode node in treeViewFilter.Nodes)
            {
                node.ForeColor = Color.Black;
                node.Checked = true;
            }
            // Relies on Tables being the first top-level node, as the designer adds it.
            foreach (TreeNode node in treeViewFilter.Nodes[0].Nodes)
            {
                node.ForeColor = Color.Black;
                node.Checked = true;
            }
            if (Options.Options.IgnoreTables)
            { disableNodes.Add(treeViewFilter.Nodes["Table"]); }

            if (Options.Options.IgnoreViews)
            { disableNodes.Add(treeViewFilter.Nodes["View"]); }
            if (Options.Options.IgnoreSP)
            { disableNodes.Add(treeViewFilter.Nodes["SP"]); }
            if (Options.Options.IgnoreFn)
            { disableNodes.Add(treeViewFilter.Nodes["Function"]); }
            if (Options.Options.IgnoreUsers)
            { disableNodes.Add(treeViewFilter.Nodes["User"]); }
            if (Options.Options.IgnoreRoles)
            { disableNodes.Add(treeViewFilter.Nodes["Role"]); }
            if (Options.Options.IgnoreRules)
            { disableNodes.Add(treeViewFilter.Nodes["Rule"]); }
            if (Options.Options.IgnoreDefaults)
            { disableNodes.Add(treeViewFilter.Nodes["Default"]); }

            if (Options.Options.IgnoreUserDefinedTypes)
            { disableNodes.Add(treeViewFilter.Nodes["UDT"]); }

            if (Options.Options.IgnoreUserDefinedDataTypes)
            { disableNodes.Add(treeViewFilter.Nodes["UDDT"]); }
            if (Options.Options.IgnoreFillTextCatalogs)
            { disableNodes.Add(treeViewFilter.Nodes["FTC"]); }
            if (Options.Options.IgnoreAssemblies)
            { disableNodes.Add(treeViewFilter.Nodes["Assembly"]); }
            if (Options.Options.IgnoreAggregateFunctions)
            { disableNodes.Add(treeViewFilter.Nodes["Aggregate"]); }
            if (Options.Options.IgnoreAsymmetricKey)
            { disableNodes.Add(treeViewFilter.Nodes["AsymmetricKey"]); }
            if (Options.Options.IgnoreCertificates)
            { disableNodes.Add(treeViewFilter.Nodes["Certificate"]); }
            if (Options.Options.IgnoreDDLTriggers)
            { disableNodes.Add(treeViewFilter.Nodes["DDLTrigger"]); }
            if (Options.Options.IgnorePartitionFunctions)
            { disableNodes.Add(treeViewFilter.Nodes["PFunction"]); }
            if (Options.Options.IgnorePatitionsSchemas)
            { disableNodes.Add(treeViewFilter.Nodes["PScheme"]); }
            if (Options.Options.IgnoreShemas)
            { disableNodes.Add(treeViewFilter.Nodes["Schema"]); }
            if (Options.Options.IgnoreSymmetricKey)
            { disableNodes.Add(treeViewFilter.Nodes["SymmeticKey"]); }
            if (Options.Options.IgnoreSynonyms)
            { disableNodes.Add(treeViewFilter.Nodes["Synonym"]); }

            // These four child categories are looked up under Tables by Name, while XML is
            // top-level.
            if (Options.Options.IgnoreColums)
            { disableNodes.Add(treeViewFilter.Nodes[0].Nodes["Column"]); }
            if (Options.Options.IgnoreForenKyes)
            { disableNodes.Add(treeViewFilter.Nodes[0].Nodes["ForeginKeys"]); }
            if (Options.Options.IgnoreIndexes)
            { disableNodes.Add(treeViewFilter.Nodes[0].Nodes["Indexes"]); }
            if (Options.Options.IgnoreTriggers)
            { disableNodes.Add(treeViewFilter.Nodes[0].Nodes["Trigger"]); }
            if (Options.Options.IgnoreStatistics)
            { disableNodes.Add(treeViewFilter.Nodes[0].Nodes["Statistics"]); }
            if (Options.Options.IgnoreXMLSchemaCollections)
            { disableNodes.Add(treeViewFilter.Nodes["XML"]); }
            // The string indexer returns null when no node has that Name, so missing keys are
            // skipped.
            foreach (TreeNode node in disableNodes)
            {
                if (node != null)
                {
                    node.ForeColor = Color.Gray;
                    // Trace for a checked disabled node: BeforeCheck sees it in disableNodes, sets
                    // Checked false itself (the nested event is skipped by the guard), then
                    // cancels this outer change. The node ends up unchecked either way.
                    node.Checked = false;
                }
            }
        }
        #endregion

        #region Treeview
        private void treeViewFilter_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (DisableCheckEvent)
                return;
            // Reads the check states from the tree into the filter before it is handed over.
            filter.ReadValuesFromTreeView(ref treeViewFilter);
            MainForm.dlgTreeViewCommparer1.treeviewCommparer.MyActiveObjectFillter = this.filter;

            // Only this call makes the comparer apply the assigned filter.
            MainForm.dlgTreeViewCommparer1.treeviewCommparer.SetFillter();
        }
        #endregion

         /// <summary>
         /// A user click on a disabled node is cancelled, so its box never becomes checked.
         /// </summary>
         private void treeViewFilter_BeforeCheck(object sender, TreeViewCancelEventArgs e)
        {
            // Avoid recursion.
            if (isInBeforeCheck) return;
            isInBeforeCheck = true;

            // Change this node's check status if it's disabled.
            if (disableNodes.Contains(e.Node))
            {
                // Change the check state to match the desired value.
                if (e.Node.Checked) e.Node.Checked = false;

                // Don't let the check box change.
                e.Cancel = true;
            }

            // End recursion.
            isInBeforeCheck = false;
        }

    }
}
