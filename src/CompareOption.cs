/*
 * Lets the user choose which database object kinds, and which properties of each, take part in a
 * comparison, and keeps those choices in the static flags of DBCompare.Options.Options. The
 * constructor builds the controls, and then SetValues copies each Ignore flag, negated, into a
 * tree node or checkbox, so a checked item means the item is compared. Selecting a tree node
 * either shows that kind's property panel through panelVisible or hides every panel. OK writes
 * every check state back, negated again, and hides the form. Check All and Uncheck All change only
 * the tree nodes, never the property checkboxes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace DBCompare
{
    /// <summary>
    /// The form takes no arguments and reads and writes options only through the static Options
    /// class, so every instance edits the same shared settings, and a new instance starts from
    /// whatever the last OK stored.
    /// </summary>
    public class CompareOption : Form
    {
        /// <summary>
        /// Holds the property panels that panelVisible and HideAllPanels switch between. A panel
        /// that is not listed here keeps the visibility InitializeComponent gave it, because
        /// neither helper touches it.
        /// </summary>
        List<Panel> Pnl = new List<Panel>();
        /// <summary>
        /// The order of these calls matters: the controls must exist before SetValues reads and
        /// sets them, and the list can only be filled once the panel fields are no longer null.
        /// </summary>
        public CompareOption()
        {
            // Creates the tree nodes, panels and checkboxes; until this runs, every control field
            // below is null.
            InitializeComponent();
            // Loads the current option flags into the controls, so the form opens showing the
            // stored state rather than the designer defaults, which leave everything unchecked.
            SetValues();
            // The list order has no effect: panelVisible compares each entry by reference, and at
            // most one panel ends up visible.
            Pnl.AddRange(new Panel[] { pnlTriggers, pnlIndexes, pnlColumns, pnlView, pnlSynonyms, pnlSP, pnlFunction, pnlAggregateFunct, pnlDataBaseTrigger, pnlAssembly, pnlXML, pnlRule, pnlDefaults, pnlPartitionFunction, pnlUsers, pnlRole, pnlSymetrickey });
        }

        /// <summary>
        /// Used for tree nodes whose object kind has no property panel, so the panel from an
        /// earlier selection does not stay on screen.
        /// </summary>
        private void HideAllPanels()
        {
            foreach (Panel p in Pnl)
            {
                p.Visible = false;
            }
        }

        /// <summary>
        /// The standard WinForms dispose pattern. The components container is released only on an
        /// explicit dispose, while the base class disposes the child controls.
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
        /// Owns the non-control components. imageList1 is created with this container, so it is
        /// released through Dispose together with the container.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The top-level nodes are object kinds, and Tables has child nodes. Both AfterSelect and
        /// the OK handler find nodes by their Text, not by Name, so renaming a node's Text breaks
        /// both.
        /// </summary>
        private TreeView treeViewObjects;
        /// <summary>
        /// The parent of every property panel. Panel positions are relative to this box.
        /// </summary>
        private GroupBox groupBoxCompProp;
        private Panel pnlIndexes;
        private CheckBox cbIFillFactor;
        private CheckBox cbIFileGroup;
        private Panel pnlColumns;
        /// <summary>
        /// Supplies the node icons. Some nodes pick an image by index and others by key, and both
        /// depend on the key names set in InitializeComponent.
        /// </summary>
        private ImageList imageList1;
        private CheckBox cbAllowNulls;
        private CheckBox cbIdentitySeed;
        private CheckBox cbIdentityIncrement;
        private CheckBox cbNotForReplication;
        private CheckBox cbCollation;
        private CheckBox cbAnsiPaddingStatus;
        /// <summary>
        /// Commits the choices. No other path writes the checkbox states back to the options.
        /// </summary>
        private Button btnOK;
        private Panel pnlUsers;
        private CheckBox cbULastModDate;
        private CheckBox cbUCreatedate;
        /// <summary>
        /// This panel is not in the Pnl list, so no selection ever makes it visible, and its two
        /// checkboxes are neither loaded nor saved by this form.
        /// </summary>
        private Panel pnlFillSchemaProp;
        private CheckBox cbFPOwner;
        private CheckBox cbFPName;
        /// <summary>
        /// Each panel field below pairs with one object kind. The checkboxes inside it map one to
        /// one onto Ignore… flags in SetValues and btnOK_Click.
        /// </summary>
        private Panel pnlTriggers;

        private CheckBox cbTrQuotedIdentifierStatus;
        private CheckBox cbTrNotForReplic;
        private CheckBox cbTrLastModif;
        private CheckBox cbTrCreateDate;
        private CheckBox cbTrAllowNulls;
        private CheckBox cbCFillTextIndexes;
        private Panel pnlView;
        private CheckBox cbVLastModified;
        private CheckBox cbVCreateDate;
        private CheckBox cBVAllowNulls;
        private Panel pnlSynonyms;
        private CheckBox cbSyLastModified;
        private CheckBox cbSyCreateDate;
        private Panel pnlSP;
        private CheckBox cbSPNotForreplication;
        private CheckBox cbSPLastModified;
        private CheckBox cbSPCreateDate;
        private CheckBox cbSPAllowsNulls;
        private Panel pnlFunction;
        private CheckBox cbFnLastModified;
        private CheckBox cbFnCreateDate;
        private CheckBox cBFnAllowNulls;
        private Panel pnlAggregateFunct;
        private CheckBox cbAGlastModified;
        private CheckBox cbAgCreateDate;
        private Panel pnlDataBaseTrigger;
        private CheckBox cbDTQuoted;
        private CheckBox cbDTNotForRep;
        private CheckBox cbDTLastModif;
        private CheckBox cbDTCreateDate;
        private CheckBox cbDTAllowNulls;
        private Panel pnlAssembly;
        private CheckBox cbASSCreateDate;
        private Panel pnlXML;
        private CheckBox cbXMLLastModified;
        private CheckBox cbXMLCreateDate;
        private Panel pnlRule;
        private CheckBox cbRuleLastModified;
        private CheckBox cbRuleCreateDate;
        private Panel pnlDefaults;
        private CheckBox cbDefaultCreateDate;
        private Panel pnlPartitionFunction;
        private CheckBox cbPartFuncCreateDate;
        private Panel pnlRole;
        private CheckBox cbRoleLastModified;
        private CheckBox cbRoleCreateDate;
        private Panel pnlSymetrickey;
        private CheckBox cbSymetKeyLastModif;
        private CheckBox cbSymKeyCreatedate;
        /// <summary>
        /// Checks every tree node, including the children of Tables. The property checkboxes are
        /// left as they are.
        /// </summary>
        private Button btnCheckAll;
        /// <summary>
        /// Unchecks every tree node and leaves the property checkboxes as they are.
        /// </summary>
        private Button btnUnCheckAll;
        #region UI
        /// <summary>
        /// Builds 25 tree nodes: Tables with three children plus 21 other top-level kinds, each
        /// with a checkbox. Tables and its children pick icons by index and most other nodes by
        /// key, both resolved against imageList1, whose image stream comes from the form's
        /// resources. Every property panel is created hidden at its own design-time spot inside the
        /// group box, and panelVisible moves the one it shows to a common position. Layout is
        /// suspended while controls are added and resumed at the end, so the form is laid out once.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Columns", 1, 1);
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Indexes", 4, 4);
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Triggers", 9, 9);
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Tables", 8, 8, new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3});
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("Views");
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("Synonyms");
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("Store Procedures");
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("Functions");
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("Aggregate Functions");
            System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("Database Triggers");
            System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("Assemblies");
            System.Windows.Forms.TreeNode treeNode12 = new System.Windows.Forms.TreeNode("User-defined Data Types");
            System.Windows.Forms.TreeNode treeNode13 = new System.Windows.Forms.TreeNode("User-defined Types");
            System.Windows.Forms.TreeNode treeNode14 = new System.Windows.Forms.TreeNode("XML Schema Collections");
            System.Windows.Forms.TreeNode treeNode15 = new System.Windows.Forms.TreeNode("Rules");
            System.Windows.Forms.TreeNode treeNode16 = new System.Windows.Forms.TreeNode("Defaults");
            System.Windows.Forms.TreeNode treeNode17 = new System.Windows.Forms.TreeNode("Full Text Catalog");
            System.Windows.Forms.TreeNode treeNode18 = new System.Windows.Forms.TreeNode("Partitions Schemas");
            System.Windows.Forms.TreeNode treeNode19 = new System.Windows.Forms.TreeNode("Partitions Functions");
            System.Windows.Forms.TreeNode treeNode20 = new System.Windows.Forms.TreeNode("Users");
            System.Windows.Forms.TreeNode treeNode21 = new System.Windows.Forms.TreeNode("Roles");
            System.Windows.Forms.TreeNode treeNode22 = new System.Windows.Forms.TreeNode("Schemas");
            System.Windows.Forms.TreeNode treeNode23 = new System.Windows.Forms.TreeNode("Asymmetric Keys");
            System.Windows.Forms.TreeNode treeNode24 = new System.Windows.Forms.TreeNode("Certificates");
            System.Windows.Forms.TreeNode treeNode25 = new System.Windows.Forms.TreeNode("Symmetric Keys");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CompareOption));
            this.treeViewObjects = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.groupBoxCompProp = new System.Windows.Forms.GroupBox();
            this.pnlSymetrickey = new System.Windows.Forms.Panel();
            this.cbSymetKeyLastModif = new System.Windows.Forms.CheckBox();
            this.cbSymKeyCreatedate = new System.Windows.Forms.CheckBox();
            this.pnlRole = new System.Windows.Forms.Panel();
            this.cbRoleLastModified = new System.Windows.Forms.CheckBox();
            this.cbRoleCreateDate = new System.Windows.Forms.CheckBox();
            this.pnlPartitionFunction = new System.Windows.Forms.Panel();
            this.cbPartFuncCreateDate = new System.Windows.Forms.CheckBox();
            this.pnlDefaults = new System.Windows.Forms.Panel();
            this.cbDefaultCreateDate = new System.Windows.Forms.CheckBox();
            this.pnlAssembly = new System.Windows.Forms.Panel();
            this.cbASSCreateDate = new System.Windows.Forms.CheckBox();
            this.pnlDataBaseTrigger = new System.Windows.Forms.Panel();
            this.cbDTQuoted = new System.Windows.Forms.CheckBox();
            this.cbDTNotForRep = new System.Windows.Forms.CheckBox();
            this.cbDTLastModif = new System.Windows.Forms.CheckBox();
            this.cbDTCreateDate = new System.Windows.Forms.CheckBox();
            this.cbDTAllowNulls = new System.Windows.Forms.CheckBox();
            this.pnlXML = new System.Windows.Forms.Panel();
            this.cbXMLLastModified = new System.Windows.Forms.CheckBox();
            this.cbXMLCreateDate = new System.Windows.Forms.CheckBox();
            this.pnlRule = new System.Windows.Forms.Panel();
            this.cbRuleLastModified = new System.Windows.Forms.CheckBox();
            this.cbRuleCreateDate = new System.Windows.Forms.CheckBox();
            this.pnlAggregateFunct = new System.Windows.Forms.Panel();
            this.cbAGlastModified = new System.Windows.Forms.CheckBox();
            this.cbAgCreateDate = new System.Windows.Forms.CheckBox();
            this.pnlFunction = new System.Windows.Forms.Panel();
            this.cbFnLastModified = new System.Windows.Forms.CheckBox();
            this.cbFnCreateDate = new System.Windows.Forms.CheckBox();
            this.cBFnAllowNulls = new System.Windows.Forms.CheckBox();
            this.pnlSP = new System.Windows.Forms.Panel();
            this.cbSPNotForreplication = new System.Windows.Forms.CheckBox();
            this.cbSPLastModified = new System.Windows.Forms.CheckBox();
            this.cbSPCreateDate = new System.Windows.Forms.CheckBox();
            this.cbSPAllowsNulls = new System.Windows.Forms.CheckBox();
            this.pnlView = new System.Windows.Forms.Panel();
            this.cbVLastModified = new System.Windows.Forms.CheckBox();
            this.cbVCreateDate = new System.Windows.Forms.CheckBox();
            this.cBVAllowNulls = new System.Windows.Forms.CheckBox();
            this.pnlSynonyms = new System.Windows.Forms.Panel();
            this.cbSyLastModified = new System.Windows.Forms.CheckBox();
            this.cbSyCreateDate = new System.Windows.Forms.CheckBox();
            this.pnlTriggers = new System.Windows.Forms.Panel();
            this.cbTrQuotedIdentifierStatus = new System.Windows.Forms.CheckBox();
            this.cbTrNotForReplic = new System.Windows.Forms.CheckBox();
            this.cbTrLastModif = new System.Windows.Forms.CheckBox();
            this.cbTrCreateDate = new System.Windows.Forms.CheckBox();
            this.cbTrAllowNulls = new System.Windows.Forms.CheckBox();
            this.pnlFillSchemaProp = new System.Windows.Forms.Panel();
            this.cbFPOwner = new System.Windows.Forms.CheckBox();
            this.cbFPName = new System.Windows.Forms.CheckBox();
            this.pnlUsers = new System.Windows.Forms.Panel();
            this.cbULastModDate = new System.Windows.Forms.CheckBox();
            this.cbUCreatedate = new System.Windows.Forms.CheckBox();
            this.pnlColumns = new System.Windows.Forms.Panel();
            this.cbCFillTextIndexes = new System.Windows.Forms.CheckBox();
            this.cbAllowNulls = new System.Windows.Forms.CheckBox();
            this.cbIdentitySeed = new System.Windows.Forms.CheckBox();
            this.cbIdentityIncrement = new System.Windows.Forms.CheckBox();
            this.cbNotForReplication = new System.Windows.Forms.CheckBox();
            this.cbCollation = new System.Windows.Forms.CheckBox();
            this.cbAnsiPaddingStatus = new System.Windows.Forms.CheckBox();
            this.pnlIndexes = new System.Windows.Forms.Panel();
            this.cbIFillFactor = new System.Windows.Forms.CheckBox();
            this.cbIFileGroup = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCheckAll = new System.Windows.Forms.Button();
            this.btnUnCheckAll = new System.Windows.Forms.Button();
            this.groupBoxCompProp.SuspendLayout();
            this.pnlSymetrickey.SuspendLayout();
            this.pnlRole.SuspendLayout();
            this.pnlPartitionFunction.SuspendLayout();
            this.pnlDefaults.SuspendLayout();
            this.pnlAssembly.SuspendLayout();
            this.pnlDataBaseTrigger.SuspendLayout();
            this.pnlXML.SuspendLayout();
            this.pnlRule.SuspendLayout();
            this.pnlAggregateFunct.SuspendLayout();
            this.pnlFunction.SuspendLayout();
            this.pnlSP.SuspendLayout();
            this.pnlView.SuspendLayout();
            this.pnlSynonyms.SuspendLayout();
            this.pnlTriggers.SuspendLayout();
            this.pnlFillSchemaProp.SuspendLayout();
            this.pnlUsers.SuspendLayout();
            this.pnlColumns.SuspendLayout();
            this.pnlIndexes.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeViewObjects
            // 
            this.treeViewObjects.CheckBoxes = true;
            this.treeViewObjects.ImageIndex = 0;
            this.treeViewObjects.ImageList = this.imageList1;
            this.treeViewObjects.Location = new System.Drawing.Point(12, 12);
            this.treeViewObjects.Name = "treeViewObjects";
            treeNode1.ImageIndex = 1;
            treeNode1.Name = "NodeColumn";
            treeNode1.SelectedImageIndex = 1;
            treeNode1.Text = "Columns";
            treeNode2.ImageIndex = 4;
            treeNode2.Name = "NodeIndexes";
            treeNode2.SelectedImageIndex = 4;
            treeNode2.Text = "Indexes";
            treeNode3.ImageIndex = 9;
            treeNode3.Name = "NodeTriggers";
            treeNode3.SelectedImageIndex = 9;
            treeNode3.Text = "Triggers";
            treeNode4.ImageIndex = 8;
            treeNode4.Name = "NodeStatistics";
            treeNode4.SelectedImageIndex = 8;
            treeNode4.Text = "Tables";
            treeNode5.ImageIndex = 0;
            treeNode5.Name = "NodeView";
            treeNode5.Text = "Views";
            treeNode6.ImageKey = "synonym.ico";
            treeNode6.Name = "NodeSynonyms";
            treeNode6.SelectedImageKey = "synonym.ico";
            treeNode6.Text = "Synonyms";
            treeNode7.ImageKey = "stored_procedure.ico";
            treeNode7.Name = "NodeStoreProc";
            treeNode7.SelectedImageKey = "stored_procedure.ico";
            treeNode7.Text = "Store Procedures";
            treeNode8.ImageKey = "udf.ico";
            treeNode8.Name = "NodeFunctions";
            treeNode8.SelectedImageKey = "udf.ico";
            treeNode8.Text = "Functions";
            treeNode9.ImageKey = "udf.ico";
            treeNode9.Name = "NodeAggregateFunctions";
            treeNode9.SelectedImageKey = "udf.ico";
            treeNode9.Text = "Aggregate Functions";
            treeNode10.ImageKey = "database_trigger.ico";
            treeNode10.Name = "NodeDatabaseTriggers";
            treeNode10.SelectedImageKey = "database_trigger.ico";
            treeNode10.Text = "Database Triggers";
            treeNode11.ImageKey = "assembly.ico";
            treeNode11.Name = "NodeAssemblies";
            treeNode11.SelectedImageKey = "assembly.ico";
            treeNode11.Text = "Assemblies";
            treeNode12.ImageKey = "system_data_type.ico";
            treeNode12.Name = "NodeUserDDT";
            treeNode12.SelectedImageKey = "system_data_type.ico";
            treeNode12.Text = "User-defined Data Types";
            treeNode13.ImageKey = "system_data_type.ico";
            treeNode13.Name = "NodeUserDT";
            treeNode13.SelectedImageKey = "system_data_type.ico";
            treeNode13.Text = "User-defined Types";
            treeNode14.ImageKey = "security_schema.ico";
            treeNode14.Name = "NodeXML";
            treeNode14.SelectedImageKey = "security_schema.ico";
            treeNode14.Text = "XML Schema Collections";
            treeNode15.ImageKey = "rule.ico";
            treeNode15.Name = "NodeRules";
            treeNode15.SelectedImageKey = "rule.ico";
            treeNode15.Text = "Rules";
            treeNode16.ImageKey = "default.ico";
            treeNode16.Name = "NodeDefaults";
            treeNode16.SelectedImageKey = "default.ico";
            treeNode16.Text = "Defaults";
            treeNode17.ImageKey = "full_text_catalog.ico";
            treeNode17.Name = "NodetextCatalog";
            treeNode17.SelectedImageKey = "full_text_catalog.ico";
            treeNode17.Text = "Full Text Catalog";
            treeNode18.ImageKey = "partition_scheme.ico";
            treeNode18.Name = "NodePartitionsS";
            treeNode18.SelectedImageKey = "partition_scheme.ico";
            treeNode18.Text = "Partitions Schemas";
            treeNode19.ImageKey = "partition_function.ico";
            treeNode19.Name = "NodePartitionsF";
            treeNode19.SelectedImageKey = "partition_function.ico";
            treeNode19.Text = "Partitions Functions";
            treeNode20.ImageKey = "member.bmp";
            treeNode20.Name = "NodeUsers";
            treeNode20.SelectedImageKey = "member.bmp";
            treeNode20.Text = "Users";
            treeNode21.ImageKey = "role.ico";
            treeNode21.Name = "NodeRoles";
            treeNode21.SelectedImageKey = "role.ico";
            treeNode21.Text = "Roles";
            treeNode22.ImageKey = "database_schema.ico";
            treeNode22.Name = "NodeSchemas";
            treeNode22.SelectedImageKey = "database_schema.ico";
            treeNode22.Text = "Schemas";
            treeNode23.ImageKey = "asymmetric_key.ico";
            treeNode23.Name = "NodeAsymmetricKeys";
            treeNode23.SelectedImageKey = "asymmetric_key.ico";
            treeNode23.Text = "Asymmetric Keys";
            treeNode24.ImageKey = "certificate.ico";
            treeNode24.Name = "NodeCertificates";
            treeNode24.SelectedImageKey = "certificate.ico";
            treeNode24.Text = "Certificates";
            treeNode25.ImageKey = "symmetric_key.ico";
            treeNode25.Name = "NodeSymmetricKeys";
            treeNode25.SelectedImageKey = "symmetric_key.ico";
            treeNode25.Text = "Symmetric Keys";
            this.treeViewObjects.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode4,
            treeNode5,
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
            treeNode25});
            this.treeViewObjects.SelectedImageIndex = 0;
            this.treeViewObjects.Size = new System.Drawing.Size(180, 460);
            this.treeViewObjects.TabIndex = 1;
            this.treeViewObjects.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewObjects_AfterSelect);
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
            // groupBoxCompProp
            // 
            this.groupBoxCompProp.BackColor = System.Drawing.SystemColors.ControlLight;
            this.groupBoxCompProp.Controls.Add(this.pnlSymetrickey);
            this.groupBoxCompProp.Controls.Add(this.pnlRole);
            this.groupBoxCompProp.Controls.Add(this.pnlPartitionFunction);
            this.groupBoxCompProp.Controls.Add(this.pnlDefaults);
            this.groupBoxCompProp.Controls.Add(this.pnlAssembly);
            this.groupBoxCompProp.Controls.Add(this.pnlDataBaseTrigger);
            this.groupBoxCompProp.Controls.Add(this.pnlXML);
            this.groupBoxCompProp.Controls.Add(this.pnlRule);
            this.groupBoxCompProp.Controls.Add(this.pnlAggregateFunct);
            this.groupBoxCompProp.Controls.Add(this.pnlFunction);
            this.groupBoxCompProp.Controls.Add(this.pnlSP);
            this.groupBoxCompProp.Controls.Add(this.pnlView);
            this.groupBoxCompProp.Controls.Add(this.pnlTriggers);
            this.groupBoxCompProp.Controls.Add(this.pnlFillSchemaProp);
            this.groupBoxCompProp.Controls.Add(this.pnlUsers);
            this.groupBoxCompProp.Controls.Add(this.pnlColumns);
            this.groupBoxCompProp.Controls.Add(this.pnlIndexes);
            this.groupBoxCompProp.Location = new System.Drawing.Point(198, 12);
            this.groupBoxCompProp.Name = "groupBoxCompProp";
            this.groupBoxCompProp.Size = new System.Drawing.Size(276, 460);
            this.groupBoxCompProp.TabIndex = 3;
            this.groupBoxCompProp.TabStop = false;
            this.groupBoxCompProp.Text = "Compare Properties";
            // 
            // pnlSymetrickey
            // 
            this.pnlSymetrickey.Controls.Add(this.cbSymetKeyLastModif);
            this.pnlSymetrickey.Controls.Add(this.cbSymKeyCreatedate);
            this.pnlSymetrickey.Location = new System.Drawing.Point(112, 418);
            this.pnlSymetrickey.Name = "pnlSymetrickey";
            this.pnlSymetrickey.Size = new System.Drawing.Size(121, 44);
            this.pnlSymetrickey.TabIndex = 25;
            this.pnlSymetrickey.Visible = false;
            // 
            // cbSymetKeyLastModif
            // 
            this.cbSymetKeyLastModif.AutoSize = true;
            this.cbSymetKeyLastModif.Location = new System.Drawing.Point(4, 20);
            this.cbSymetKeyLastModif.Name = "cbSymetKeyLastModif";
            this.cbSymetKeyLastModif.Size = new System.Drawing.Size(115, 17);
            this.cbSymetKeyLastModif.TabIndex = 8;
            this.cbSymetKeyLastModif.Text = "Last Modified Date";
            this.cbSymetKeyLastModif.UseVisualStyleBackColor = true;
            // 
            // cbSymKeyCreatedate
            // 
            this.cbSymKeyCreatedate.AutoSize = true;
            this.cbSymKeyCreatedate.Location = new System.Drawing.Point(4, 4);
            this.cbSymKeyCreatedate.Name = "cbSymKeyCreatedate";
            this.cbSymKeyCreatedate.Size = new System.Drawing.Size(83, 17);
            this.cbSymKeyCreatedate.TabIndex = 7;
            this.cbSymKeyCreatedate.Text = "Create Date";
            this.cbSymKeyCreatedate.UseVisualStyleBackColor = true;
            // 
            // pnlRole
            // 
            this.pnlRole.Controls.Add(this.cbRoleLastModified);
            this.pnlRole.Controls.Add(this.cbRoleCreateDate);
            this.pnlRole.Location = new System.Drawing.Point(125, 368);
            this.pnlRole.Name = "pnlRole";
            this.pnlRole.Size = new System.Drawing.Size(121, 44);
            this.pnlRole.TabIndex = 24;
            this.pnlRole.Visible = false;
            // 
            // cbRoleLastModified
            // 
            this.cbRoleLastModified.AutoSize = true;
            this.cbRoleLastModified.Location = new System.Drawing.Point(4, 20);
            this.cbRoleLastModified.Name = "cbRoleLastModified";
            this.cbRoleLastModified.Size = new System.Drawing.Size(115, 17);
            this.cbRoleLastModified.TabIndex = 8;
            this.cbRoleLastModified.Text = "Last Modified Date";
            this.cbRoleLastModified.UseVisualStyleBackColor = true;
            // 
            // cbRoleCreateDate
            // 
            this.cbRoleCreateDate.AutoSize = true;
            this.cbRoleCreateDate.Location = new System.Drawing.Point(4, 4);
            this.cbRoleCreateDate.Name = "cbRoleCreateDate";
            this.cbRoleCreateDate.Size = new System.Drawing.Size(83, 17);
            this.cbRoleCreateDate.TabIndex = 7;
            this.cbRoleCreateDate.Text = "Create Date";
            this.cbRoleCreateDate.UseVisualStyleBackColor = true;
            // 
            // pnlPartitionFunction
            // 
            this.pnlPartitionFunction.Controls.Add(this.cbPartFuncCreateDate);
            this.pnlPartitionFunction.Location = new System.Drawing.Point(171, 202);
            this.pnlPartitionFunction.Name = "pnlPartitionFunction";
            this.pnlPartitionFunction.Size = new System.Drawing.Size(110, 26);
            this.pnlPartitionFunction.TabIndex = 23;
            this.pnlPartitionFunction.Visible = false;
            // 
            // cbPartFuncCreateDate
            // 
            this.cbPartFuncCreateDate.AutoSize = true;
            this.cbPartFuncCreateDate.Location = new System.Drawing.Point(4, 4);
            this.cbPartFuncCreateDate.Name = "cbPartFuncCreateDate";
            this.cbPartFuncCreateDate.Size = new System.Drawing.Size(83, 17);
            this.cbPartFuncCreateDate.TabIndex = 7;
            this.cbPartFuncCreateDate.Text = "Create Date";
            this.cbPartFuncCreateDate.UseVisualStyleBackColor = true;
            // 
            // pnlDefaults
            // 
            this.pnlDefaults.Controls.Add(this.cbDefaultCreateDate);
            this.pnlDefaults.Location = new System.Drawing.Point(171, 234);
            this.pnlDefaults.Name = "pnlDefaults";
            this.pnlDefaults.Size = new System.Drawing.Size(110, 26);
            this.pnlDefaults.TabIndex = 22;
            this.pnlDefaults.Visible = false;
            // 
            // cbDefaultCreateDate
            // 
            this.cbDefaultCreateDate.AutoSize = true;
            this.cbDefaultCreateDate.Location = new System.Drawing.Point(4, 4);
            this.cbDefaultCreateDate.Name = "cbDefaultCreateDate";
            this.cbDefaultCreateDate.Size = new System.Drawing.Size(83, 17);
            this.cbDefaultCreateDate.TabIndex = 7;
            this.cbDefaultCreateDate.Text = "Create Date";
            this.cbDefaultCreateDate.UseVisualStyleBackColor = true;
            // 
            // pnlAssembly
            // 
            this.pnlAssembly.Controls.Add(this.cbASSCreateDate);
            this.pnlAssembly.Location = new System.Drawing.Point(171, 261);
            this.pnlAssembly.Name = "pnlAssembly";
            this.pnlAssembly.Size = new System.Drawing.Size(110, 26);
            this.pnlAssembly.TabIndex = 21;
            this.pnlAssembly.Visible = false;
            // 
            // cbASSCreateDate
            // 
            this.cbASSCreateDate.AutoSize = true;
            this.cbASSCreateDate.Location = new System.Drawing.Point(4, 4);
            this.cbASSCreateDate.Name = "cbASSCreateDate";
            this.cbASSCreateDate.Size = new System.Drawing.Size(83, 17);
            this.cbASSCreateDate.TabIndex = 7;
            this.cbASSCreateDate.Text = "Create Date";
            this.cbASSCreateDate.UseVisualStyleBackColor = true;
            // 
            // pnlDataBaseTrigger
            // 
            this.pnlDataBaseTrigger.Controls.Add(this.cbDTQuoted);
            this.pnlDataBaseTrigger.Controls.Add(this.cbDTNotForRep);
            this.pnlDataBaseTrigger.Controls.Add(this.cbDTLastModif);
            this.pnlDataBaseTrigger.Controls.Add(this.cbDTCreateDate);
            this.pnlDataBaseTrigger.Controls.Add(this.cbDTAllowNulls);
            this.pnlDataBaseTrigger.Location = new System.Drawing.Point(193, 127);
            this.pnlDataBaseTrigger.Name = "pnlDataBaseTrigger";
            this.pnlDataBaseTrigger.Size = new System.Drawing.Size(138, 98);
            this.pnlDataBaseTrigger.TabIndex = 20;
            this.pnlDataBaseTrigger.Visible = false;
            // 
            // cbDTQuoted
            // 
            this.cbDTQuoted.AutoSize = true;
            this.cbDTQuoted.Location = new System.Drawing.Point(4, 68);
            this.cbDTQuoted.Name = "cbDTQuoted";
            this.cbDTQuoted.Size = new System.Drawing.Size(131, 17);
            this.cbDTQuoted.TabIndex = 10;
            this.cbDTQuoted.Text = "QuotedIdentifierStatus";
            this.cbDTQuoted.UseVisualStyleBackColor = true;
            // 
            // cbDTNotForRep
            // 
            this.cbDTNotForRep.AutoSize = true;
            this.cbDTNotForRep.Location = new System.Drawing.Point(4, 52);
            this.cbDTNotForRep.Name = "cbDTNotForRep";
            this.cbDTNotForRep.Size = new System.Drawing.Size(120, 17);
            this.cbDTNotForRep.TabIndex = 9;
            this.cbDTNotForRep.Text = "Not For Replication ";
            this.cbDTNotForRep.UseVisualStyleBackColor = true;
            // 
            // cbDTLastModif
            // 
            this.cbDTLastModif.AutoSize = true;
            this.cbDTLastModif.Location = new System.Drawing.Point(4, 35);
            this.cbDTLastModif.Name = "cbDTLastModif";
            this.cbDTLastModif.Size = new System.Drawing.Size(89, 17);
            this.cbDTLastModif.TabIndex = 8;
            this.cbDTLastModif.Text = "Last Modified";
            this.cbDTLastModif.UseVisualStyleBackColor = true;
            // 
            // cbDTCreateDate
            // 
            this.cbDTCreateDate.AutoSize = true;
            this.cbDTCreateDate.Location = new System.Drawing.Point(4, 20);
            this.cbDTCreateDate.Name = "cbDTCreateDate";
            this.cbDTCreateDate.Size = new System.Drawing.Size(83, 17);
            this.cbDTCreateDate.TabIndex = 7;
            this.cbDTCreateDate.Text = "Create Date";
            this.cbDTCreateDate.UseVisualStyleBackColor = true;
            // 
            // cbDTAllowNulls
            // 
            this.cbDTAllowNulls.AutoSize = true;
            this.cbDTAllowNulls.Location = new System.Drawing.Point(4, 4);
            this.cbDTAllowNulls.Name = "cbDTAllowNulls";
            this.cbDTAllowNulls.Size = new System.Drawing.Size(74, 17);
            this.cbDTAllowNulls.TabIndex = 6;
            this.cbDTAllowNulls.Text = "AllowNulls";
            this.cbDTAllowNulls.UseVisualStyleBackColor = true;
            // 
            // pnlXML
            // 
            this.pnlXML.Controls.Add(this.cbXMLLastModified);
            this.pnlXML.Controls.Add(this.cbXMLCreateDate);
            this.pnlXML.Location = new System.Drawing.Point(150, 273);
            this.pnlXML.Name = "pnlXML";
            this.pnlXML.Size = new System.Drawing.Size(110, 40);
            this.pnlXML.TabIndex = 18;
            this.pnlXML.Visible = false;
            // 
            // cbXMLLastModified
            // 
            this.cbXMLLastModified.AutoSize = true;
            this.cbXMLLastModified.Location = new System.Drawing.Point(4, 20);
            this.cbXMLLastModified.Name = "cbXMLLastModified";
            this.cbXMLLastModified.Size = new System.Drawing.Size(89, 17);
            this.cbXMLLastModified.TabIndex = 8;
            this.cbXMLLastModified.Text = "Last Modified";
            this.cbXMLLastModified.UseVisualStyleBackColor = true;
            // 
            // cbXMLCreateDate
            // 
            this.cbXMLCreateDate.AutoSize = true;
            this.cbXMLCreateDate.Location = new System.Drawing.Point(4, 4);
            this.cbXMLCreateDate.Name = "cbXMLCreateDate";
            this.cbXMLCreateDate.Size = new System.Drawing.Size(83, 17);
            this.cbXMLCreateDate.TabIndex = 7;
            this.cbXMLCreateDate.Text = "Create Date";
            this.cbXMLCreateDate.UseVisualStyleBackColor = true;
            // 
            // pnlRule
            // 
            this.pnlRule.Controls.Add(this.cbRuleLastModified);
            this.pnlRule.Controls.Add(this.cbRuleCreateDate);
            this.pnlRule.Location = new System.Drawing.Point(147, 299);
            this.pnlRule.Name = "pnlRule";
            this.pnlRule.Size = new System.Drawing.Size(124, 44);
            this.pnlRule.TabIndex = 22;
            this.pnlRule.Visible = false;
            // 
            // cbRuleLastModified
            // 
            this.cbRuleLastModified.AutoSize = true;
            this.cbRuleLastModified.Location = new System.Drawing.Point(4, 20);
            this.cbRuleLastModified.Name = "cbRuleLastModified";
            this.cbRuleLastModified.Size = new System.Drawing.Size(89, 17);
            this.cbRuleLastModified.TabIndex = 8;
            this.cbRuleLastModified.Text = "Last Modified";
            this.cbRuleLastModified.UseVisualStyleBackColor = true;
            // 
            // cbRuleCreateDate
            // 
            this.cbRuleCreateDate.AutoSize = true;
            this.cbRuleCreateDate.Location = new System.Drawing.Point(4, 4);
            this.cbRuleCreateDate.Name = "cbRuleCreateDate";
            this.cbRuleCreateDate.Size = new System.Drawing.Size(83, 17);
            this.cbRuleCreateDate.TabIndex = 7;
            this.cbRuleCreateDate.Text = "Create Date";
            this.cbRuleCreateDate.UseVisualStyleBackColor = true;
            // 
            // pnlAggregateFunct
            // 
            this.pnlAggregateFunct.Controls.Add(this.cbAGlastModified);
            this.pnlAggregateFunct.Controls.Add(this.cbAgCreateDate);
            this.pnlAggregateFunct.Location = new System.Drawing.Point(9, 358);
            this.pnlAggregateFunct.Name = "pnlAggregateFunct";
            this.pnlAggregateFunct.Size = new System.Drawing.Size(110, 47);
            this.pnlAggregateFunct.TabIndex = 19;
            this.pnlAggregateFunct.Visible = false;
            // 
            // cbAGlastModified
            // 
            this.cbAGlastModified.AutoSize = true;
            this.cbAGlastModified.Location = new System.Drawing.Point(4, 20);
            this.cbAGlastModified.Name = "cbAGlastModified";
            this.cbAGlastModified.Size = new System.Drawing.Size(89, 17);
            this.cbAGlastModified.TabIndex = 8;
            this.cbAGlastModified.Text = "Last Modified";
            this.cbAGlastModified.UseVisualStyleBackColor = true;
            // 
            // cbAgCreateDate
            // 
            this.cbAgCreateDate.AutoSize = true;
            this.cbAgCreateDate.Location = new System.Drawing.Point(4, 4);
            this.cbAgCreateDate.Name = "cbAgCreateDate";
            this.cbAgCreateDate.Size = new System.Drawing.Size(83, 17);
            this.cbAgCreateDate.TabIndex = 7;
            this.cbAgCreateDate.Text = "Create Date";
            this.cbAgCreateDate.UseVisualStyleBackColor = true;
            // 
            // pnlFunction
            // 
            this.pnlFunction.Controls.Add(this.cbFnLastModified);
            this.pnlFunction.Controls.Add(this.cbFnCreateDate);
            this.pnlFunction.Controls.Add(this.cBFnAllowNulls);
            this.pnlFunction.Location = new System.Drawing.Point(6, 299);
            this.pnlFunction.Name = "pnlFunction";
            this.pnlFunction.Size = new System.Drawing.Size(110, 53);
            this.pnlFunction.TabIndex = 18;
            this.pnlFunction.Visible = false;
            // 
            // cbFnLastModified
            // 
            this.cbFnLastModified.AutoSize = true;
            this.cbFnLastModified.Location = new System.Drawing.Point(4, 35);
            this.cbFnLastModified.Name = "cbFnLastModified";
            this.cbFnLastModified.Size = new System.Drawing.Size(89, 17);
            this.cbFnLastModified.TabIndex = 8;
            this.cbFnLastModified.Text = "Last Modified";
            this.cbFnLastModified.UseVisualStyleBackColor = true;
            // 
            // cbFnCreateDate
            // 
            this.cbFnCreateDate.AutoSize = true;
            this.cbFnCreateDate.Location = new System.Drawing.Point(4, 20);
            this.cbFnCreateDate.Name = "cbFnCreateDate";
            this.cbFnCreateDate.Size = new System.Drawing.Size(83, 17);
            this.cbFnCreateDate.TabIndex = 7;
            this.cbFnCreateDate.Text = "Create Date";
            this.cbFnCreateDate.UseVisualStyleBackColor = true;
            // 
            // cBFnAllowNulls
            // 
            this.cBFnAllowNulls.AutoSize = true;
            this.cBFnAllowNulls.Location = new System.Drawing.Point(4, 4);
            this.cBFnAllowNulls.Name = "cBFnAllowNulls";
            this.cBFnAllowNulls.Size = new System.Drawing.Size(74, 17);
            this.cBFnAllowNulls.TabIndex = 6;
            this.cBFnAllowNulls.Text = "AllowNulls";
            this.cBFnAllowNulls.UseVisualStyleBackColor = true;
            // 
            // pnlSP
            // 
            this.pnlSP.Controls.Add(this.cbSPNotForreplication);
            this.pnlSP.Controls.Add(this.cbSPLastModified);
            this.pnlSP.Controls.Add(this.cbSPCreateDate);
            this.pnlSP.Controls.Add(this.cbSPAllowsNulls);
            this.pnlSP.Location = new System.Drawing.Point(6, 216);
            this.pnlSP.Name = "pnlSP";
            this.pnlSP.Size = new System.Drawing.Size(125, 77);
            this.pnlSP.TabIndex = 16;
            this.pnlSP.Visible = false;
            // 
            // cbSPNotForreplication
            // 
            this.cbSPNotForreplication.AutoSize = true;
            this.cbSPNotForreplication.Location = new System.Drawing.Point(4, 52);
            this.cbSPNotForreplication.Name = "cbSPNotForreplication";
            this.cbSPNotForreplication.Size = new System.Drawing.Size(120, 17);
            this.cbSPNotForreplication.TabIndex = 9;
            this.cbSPNotForreplication.Text = "Not For Replication ";
            this.cbSPNotForreplication.UseVisualStyleBackColor = true;
            // 
            // cbSPLastModified
            // 
            this.cbSPLastModified.AutoSize = true;
            this.cbSPLastModified.Location = new System.Drawing.Point(4, 35);
            this.cbSPLastModified.Name = "cbSPLastModified";
            this.cbSPLastModified.Size = new System.Drawing.Size(89, 17);
            this.cbSPLastModified.TabIndex = 8;
            this.cbSPLastModified.Text = "Last Modified";
            this.cbSPLastModified.UseVisualStyleBackColor = true;
            // 
            // cbSPCreateDate
            // 
            this.cbSPCreateDate.AutoSize = true;
            this.cbSPCreateDate.Location = new System.Drawing.Point(4, 20);
            this.cbSPCreateDate.Name = "cbSPCreateDate";
            this.cbSPCreateDate.Size = new System.Drawing.Size(83, 17);
            this.cbSPCreateDate.TabIndex = 7;
            this.cbSPCreateDate.Text = "Create Date";
            this.cbSPCreateDate.UseVisualStyleBackColor = true;
            // 
            // cbSPAllowsNulls
            // 
            this.cbSPAllowsNulls.AutoSize = true;
            this.cbSPAllowsNulls.Location = new System.Drawing.Point(4, 4);
            this.cbSPAllowsNulls.Name = "cbSPAllowsNulls";
            this.cbSPAllowsNulls.Size = new System.Drawing.Size(74, 17);
            this.cbSPAllowsNulls.TabIndex = 6;
            this.cbSPAllowsNulls.Text = "AllowNulls";
            this.cbSPAllowsNulls.UseVisualStyleBackColor = true;
            // 
            // pnlView
            // 
            this.pnlView.Controls.Add(this.cbVLastModified);
            this.pnlView.Controls.Add(this.cbVCreateDate);
            this.pnlView.Controls.Add(this.cBVAllowNulls);
            this.groupBoxCompProp.Controls.Add(this.pnlSynonyms);
            this.pnlView.Location = new System.Drawing.Point(6, 146);
            this.pnlView.Name = "pnlView";
            this.pnlView.Size = new System.Drawing.Size(110, 53);
            this.pnlView.TabIndex = 16;
            this.pnlView.Visible = false;
            // 
            // cbVLastModified
            // 
            this.cbVLastModified.AutoSize = true;
            this.cbVLastModified.Location = new System.Drawing.Point(4, 35);
            this.cbVLastModified.Name = "cbVLastModified";
            this.cbVLastModified.Size = new System.Drawing.Size(89, 17);
            this.cbVLastModified.TabIndex = 8;
            this.cbVLastModified.Text = "Last Modified";
            this.cbVLastModified.UseVisualStyleBackColor = true;
            // 
            // cbVCreateDate
            // 
            this.cbVCreateDate.AutoSize = true;
            this.cbVCreateDate.Location = new System.Drawing.Point(4, 20);
            this.cbVCreateDate.Name = "cbVCreateDate";
            this.cbVCreateDate.Size = new System.Drawing.Size(83, 17);
            this.cbVCreateDate.TabIndex = 7;
            this.cbVCreateDate.Text = "Create Date";
            this.cbVCreateDate.UseVisualStyleBackColor = true;
            // 
            // cBVAllowNulls
            // 
            this.cBVAllowNulls.AutoSize = true;
            this.cBVAllowNulls.Location = new System.Drawing.Point(4, 4);
            this.cBVAllowNulls.Name = "cBVAllowNulls";
            this.cBVAllowNulls.Size = new System.Drawing.Size(74, 17);
            this.cBVAllowNulls.TabIndex = 6;
            this.cBVAllowNulls.Text = "AllowNulls";
            this.cBVAllowNulls.UseVisualStyleBackColor = true;
            // 
            // pnlSynonyms
            // 
            this.pnlSynonyms.Controls.Add(this.cbSyLastModified);
            this.pnlSynonyms.Controls.Add(this.cbSyCreateDate);
            this.pnlSynonyms.Location = new System.Drawing.Point(3, 35);
            this.pnlSynonyms.Name = "pnlSynonyms";
            this.pnlSynonyms.Size = new System.Drawing.Size(110, 47);
            this.pnlSynonyms.TabIndex = 17;
            this.pnlSynonyms.Visible = false;
            // 
            // cbSyLastModified
            // 
            this.cbSyLastModified.AutoSize = true;
            this.cbSyLastModified.Location = new System.Drawing.Point(4, 20);
            this.cbSyLastModified.Name = "cbSyLastModified";
            this.cbSyLastModified.Size = new System.Drawing.Size(89, 17);
            this.cbSyLastModified.TabIndex = 8;
            this.cbSyLastModified.Text = "Last Modified";
            this.cbSyLastModified.UseVisualStyleBackColor = true;
            // 
            // cbSyCreateDate
            // 
            this.cbSyCreateDate.AutoSize = true;
            this.cbSyCreateDate.Location = new System.Drawing.Point(4, 4);
            this.cbSyCreateDate.Name = "cbSyCreateDate";
            this.cbSyCreateDate.Size = new System.Drawing.Size(83, 17);
            this.cbSyCreateDate.TabIndex = 7;
            this.cbSyCreateDate.Text = "Create Date";
            this.cbSyCreateDate.UseVisualStyleBackColor = true;
            // 
            // pnlTriggers
            // 
            this.pnlTriggers.Controls.Add(this.cbTrQuotedIdentifierStatus);
            this.pnlTriggers.Controls.Add(this.cbTrNotForReplic);
            this.pnlTriggers.Controls.Add(this.cbTrLastModif);
            this.pnlTriggers.Controls.Add(this.cbTrCreateDate);
            this.pnlTriggers.Controls.Add(this.cbTrAllowNulls);
            this.pnlTriggers.Location = new System.Drawing.Point(133, 19);
            this.pnlTriggers.Name = "pnlTriggers";
            this.pnlTriggers.Size = new System.Drawing.Size(138, 98);
            this.pnlTriggers.TabIndex = 15;
            this.pnlTriggers.Visible = false;
            // 
            // cbTrQuotedIdentifierStatus
            // 
            this.cbTrQuotedIdentifierStatus.AutoSize = true;
            this.cbTrQuotedIdentifierStatus.Location = new System.Drawing.Point(4, 68);
            this.cbTrQuotedIdentifierStatus.Name = "cbTrQuotedIdentifierStatus";
            this.cbTrQuotedIdentifierStatus.Size = new System.Drawing.Size(131, 17);
            this.cbTrQuotedIdentifierStatus.TabIndex = 10;
            this.cbTrQuotedIdentifierStatus.Text = "QuotedIdentifierStatus";
            this.cbTrQuotedIdentifierStatus.UseVisualStyleBackColor = true;
            // 
            // cbTrNotForReplic
            // 
            this.cbTrNotForReplic.AutoSize = true;
            this.cbTrNotForReplic.Location = new System.Drawing.Point(4, 52);
            this.cbTrNotForReplic.Name = "cbTrNotForReplic";
            this.cbTrNotForReplic.Size = new System.Drawing.Size(120, 17);
            this.cbTrNotForReplic.TabIndex = 9;
            this.cbTrNotForReplic.Text = "Not For Replication ";
            this.cbTrNotForReplic.UseVisualStyleBackColor = true;
            // 
            // cbTrLastModif
            // 
            this.cbTrLastModif.AutoSize = true;
            this.cbTrLastModif.Location = new System.Drawing.Point(4, 35);
            this.cbTrLastModif.Name = "cbTrLastModif";
            this.cbTrLastModif.Size = new System.Drawing.Size(89, 17);
            this.cbTrLastModif.TabIndex = 8;
            this.cbTrLastModif.Text = "Last Modified";
            this.cbTrLastModif.UseVisualStyleBackColor = true;
            // 
            // cbTrCreateDate
            // 
            this.cbTrCreateDate.AutoSize = true;
            this.cbTrCreateDate.Location = new System.Drawing.Point(4, 20);
            this.cbTrCreateDate.Name = "cbTrCreateDate";
            this.cbTrCreateDate.Size = new System.Drawing.Size(83, 17);
            this.cbTrCreateDate.TabIndex = 7;
            this.cbTrCreateDate.Text = "Create Date";
            this.cbTrCreateDate.UseVisualStyleBackColor = true;
            // 
            // cbTrAllowNulls
            // 
            this.cbTrAllowNulls.AutoSize = true;
            this.cbTrAllowNulls.Location = new System.Drawing.Point(4, 4);
            this.cbTrAllowNulls.Name = "cbTrAllowNulls";
            this.cbTrAllowNulls.Size = new System.Drawing.Size(74, 17);
            this.cbTrAllowNulls.TabIndex = 6;
            this.cbTrAllowNulls.Text = "AllowNulls";
            this.cbTrAllowNulls.UseVisualStyleBackColor = true;
            // 
            // pnlFillSchemaProp
            // 
            this.pnlFillSchemaProp.Controls.Add(this.cbFPOwner);
            this.pnlFillSchemaProp.Controls.Add(this.cbFPName);
            this.pnlFillSchemaProp.Location = new System.Drawing.Point(13, 411);
            this.pnlFillSchemaProp.Name = "pnlFillSchemaProp";
            this.pnlFillSchemaProp.Size = new System.Drawing.Size(93, 51);
            this.pnlFillSchemaProp.TabIndex = 14;
            this.pnlFillSchemaProp.Visible = false;
            // 
            // cbFPOwner
            // 
            this.cbFPOwner.AutoSize = true;
            this.cbFPOwner.Location = new System.Drawing.Point(4, 20);
            this.cbFPOwner.Name = "cbFPOwner";
            this.cbFPOwner.Size = new System.Drawing.Size(57, 17);
            this.cbFPOwner.TabIndex = 7;
            this.cbFPOwner.Text = "Owner";
            this.cbFPOwner.UseVisualStyleBackColor = true;
            // 
            // cbFPName
            // 
            this.cbFPName.AutoSize = true;
            this.cbFPName.Location = new System.Drawing.Point(4, 4);
            this.cbFPName.Name = "cbFPName";
            this.cbFPName.Size = new System.Drawing.Size(54, 17);
            this.cbFPName.TabIndex = 6;
            this.cbFPName.Text = "Name";
            this.cbFPName.UseVisualStyleBackColor = true;
            // 
            // pnlUsers
            // 
            this.pnlUsers.Controls.Add(this.cbULastModDate);
            this.pnlUsers.Controls.Add(this.cbUCreatedate);
            this.pnlUsers.Location = new System.Drawing.Point(116, 322);
            this.pnlUsers.Name = "pnlUsers";
            this.pnlUsers.Size = new System.Drawing.Size(121, 44);
            this.pnlUsers.TabIndex = 14;
            this.pnlUsers.Visible = false;
            // 
            // cbULastModDate
            // 
            this.cbULastModDate.AutoSize = true;
            this.cbULastModDate.Location = new System.Drawing.Point(4, 20);
            this.cbULastModDate.Name = "cbULastModDate";
            this.cbULastModDate.Size = new System.Drawing.Size(115, 17);
            this.cbULastModDate.TabIndex = 8;
            this.cbULastModDate.Text = "Last Modified Date";
            this.cbULastModDate.UseVisualStyleBackColor = true;
            // 
            // cbUCreatedate
            // 
            this.cbUCreatedate.AutoSize = true;
            this.cbUCreatedate.Location = new System.Drawing.Point(4, 4);
            this.cbUCreatedate.Name = "cbUCreatedate";
            this.cbUCreatedate.Size = new System.Drawing.Size(83, 17);
            this.cbUCreatedate.TabIndex = 7;
            this.cbUCreatedate.Text = "Create Date";
            this.cbUCreatedate.UseVisualStyleBackColor = true;
            // 
            // pnlColumns
            // 
            this.pnlColumns.Controls.Add(this.cbCFillTextIndexes);
            this.pnlColumns.Controls.Add(this.cbAllowNulls);
            this.pnlColumns.Controls.Add(this.cbIdentitySeed);
            this.pnlColumns.Controls.Add(this.cbIdentityIncrement);
            this.pnlColumns.Controls.Add(this.cbNotForReplication);
            this.pnlColumns.Controls.Add(this.cbCollation);
            this.pnlColumns.Controls.Add(this.cbAnsiPaddingStatus);
            this.pnlColumns.Location = new System.Drawing.Point(6, 19);
            this.pnlColumns.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.pnlColumns.Name = "pnlColumns";
            this.pnlColumns.Size = new System.Drawing.Size(125, 120);
            this.pnlColumns.TabIndex = 12;
            this.pnlColumns.Visible = false;
            // 
            // cbCFillTextIndexes
            // 
            this.cbCFillTextIndexes.AutoSize = true;
            this.cbCFillTextIndexes.Location = new System.Drawing.Point(4, 52);
            this.cbCFillTextIndexes.Name = "cbCFillTextIndexes";
            this.cbCFillTextIndexes.Size = new System.Drawing.Size(102, 17);
            this.cbCFillTextIndexes.TabIndex = 14;
            this.cbCFillTextIndexes.Text = "Fill Text Indexes";
            this.cbCFillTextIndexes.UseVisualStyleBackColor = true;
            // 
            // cbAllowNulls
            // 
            this.cbAllowNulls.AutoSize = true;
            this.cbAllowNulls.Location = new System.Drawing.Point(4, 4);
            this.cbAllowNulls.Name = "cbAllowNulls";
            this.cbAllowNulls.Size = new System.Drawing.Size(77, 17);
            this.cbAllowNulls.TabIndex = 13;
            this.cbAllowNulls.Text = "Allow Nulls";
            this.cbAllowNulls.UseVisualStyleBackColor = true;
            // 
            // cbIdentitySeed
            // 
            this.cbIdentitySeed.AutoSize = true;
            this.cbIdentitySeed.Location = new System.Drawing.Point(4, 102);
            this.cbIdentitySeed.Name = "cbIdentitySeed";
            this.cbIdentitySeed.Size = new System.Drawing.Size(88, 17);
            this.cbIdentitySeed.TabIndex = 11;
            this.cbIdentitySeed.Text = "Identity Seed";
            this.cbIdentitySeed.UseVisualStyleBackColor = true;
            // 
            // cbIdentityIncrement
            // 
            this.cbIdentityIncrement.AutoSize = true;
            this.cbIdentityIncrement.Location = new System.Drawing.Point(4, 85);
            this.cbIdentityIncrement.Name = "cbIdentityIncrement";
            this.cbIdentityIncrement.Size = new System.Drawing.Size(110, 17);
            this.cbIdentityIncrement.TabIndex = 10;
            this.cbIdentityIncrement.Text = "Identity Increment";
            this.cbIdentityIncrement.UseVisualStyleBackColor = true;
            // 
            // cbNotForReplication
            // 
            this.cbNotForReplication.AutoSize = true;
            this.cbNotForReplication.Location = new System.Drawing.Point(4, 70);
            this.cbNotForReplication.Name = "cbNotForReplication";
            this.cbNotForReplication.Size = new System.Drawing.Size(111, 17);
            this.cbNotForReplication.TabIndex = 9;
            this.cbNotForReplication.Text = "NotForReplication";
            this.cbNotForReplication.UseVisualStyleBackColor = true;
            // 
            // cbCollation
            // 
            this.cbCollation.AutoSize = true;
            this.cbCollation.Location = new System.Drawing.Point(4, 36);
            this.cbCollation.Name = "cbCollation";
            this.cbCollation.Size = new System.Drawing.Size(66, 17);
            this.cbCollation.TabIndex = 2;
            this.cbCollation.Text = "Collation";
            this.cbCollation.UseVisualStyleBackColor = true;
            // 
            // cbAnsiPaddingStatus
            // 
            this.cbAnsiPaddingStatus.AutoSize = true;
            this.cbAnsiPaddingStatus.Location = new System.Drawing.Point(4, 20);
            this.cbAnsiPaddingStatus.Name = "cbAnsiPaddingStatus";
            this.cbAnsiPaddingStatus.Size = new System.Drawing.Size(121, 17);
            this.cbAnsiPaddingStatus.TabIndex = 1;
            this.cbAnsiPaddingStatus.Text = "Ansi Padding Status";
            this.cbAnsiPaddingStatus.UseVisualStyleBackColor = true;
            // 
            // pnlIndexes
            // 
            this.pnlIndexes.Controls.Add(this.cbIFillFactor);
            this.pnlIndexes.Controls.Add(this.cbIFileGroup);
            this.pnlIndexes.Location = new System.Drawing.Point(120, 154);
            this.pnlIndexes.Margin = new System.Windows.Forms.Padding(1, 3, 3, 3);
            this.pnlIndexes.Name = "pnlIndexes";
            this.pnlIndexes.Size = new System.Drawing.Size(100, 40);
            this.pnlIndexes.TabIndex = 6;
            this.pnlIndexes.Visible = false;
            // 
            // cbIFillFactor
            // 
            this.cbIFillFactor.AutoSize = true;
            this.cbIFillFactor.Location = new System.Drawing.Point(4, 20);
            this.cbIFillFactor.Name = "cbIFillFactor";
            this.cbIFillFactor.Size = new System.Drawing.Size(71, 17);
            this.cbIFillFactor.TabIndex = 8;
            this.cbIFillFactor.Text = "Fill Factor";
            this.cbIFillFactor.UseVisualStyleBackColor = true;
            // 
            // cbIFileGroup
            // 
            this.cbIFileGroup.AutoSize = true;
            this.cbIFileGroup.Location = new System.Drawing.Point(4, 4);
            this.cbIFileGroup.Name = "cbIFileGroup";
            this.cbIFileGroup.Size = new System.Drawing.Size(74, 17);
            this.cbIFileGroup.TabIndex = 7;
            this.cbIFileGroup.Text = "File Group";
            this.cbIFileGroup.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(394, 478);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCheckAll
            // 
            this.btnCheckAll.Location = new System.Drawing.Point(24, 477);
            this.btnCheckAll.Name = "btnCheckAll";
            this.btnCheckAll.Size = new System.Drawing.Size(75, 23);
            this.btnCheckAll.TabIndex = 5;
            this.btnCheckAll.Text = "Check All";
            this.btnCheckAll.UseVisualStyleBackColor = true;
            this.btnCheckAll.Click += new System.EventHandler(this.btnCheckAll_Click);
            // 
            // btnUnCheckAll
            // 
            this.btnUnCheckAll.Location = new System.Drawing.Point(105, 477);
            this.btnUnCheckAll.Name = "btnUnCheckAll";
            this.btnUnCheckAll.Size = new System.Drawing.Size(75, 23);
            this.btnUnCheckAll.TabIndex = 6;
            this.btnUnCheckAll.Text = "Uncheck All";
            this.btnUnCheckAll.UseVisualStyleBackColor = true;
            this.btnUnCheckAll.Click += new System.EventHandler(this.btnUnCheckAll_Click);
            // 
            // CompareOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(482, 504);
            this.Controls.Add(this.btnUnCheckAll);
            this.Controls.Add(this.btnCheckAll);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBoxCompProp);
            this.Controls.Add(this.treeViewObjects);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CompareOption";
            this.Text = "Compare Option";
            this.groupBoxCompProp.ResumeLayout(false);
            this.pnlSymetrickey.ResumeLayout(false);
            this.pnlSymetrickey.PerformLayout();
            this.pnlRole.ResumeLayout(false);
            this.pnlRole.PerformLayout();
            this.pnlPartitionFunction.ResumeLayout(false);
            this.pnlPartitionFunction.PerformLayout();
            this.pnlDefaults.ResumeLayout(false);
            this.pnlDefaults.PerformLayout();
            this.pnlAssembly.ResumeLayout(false);
            this.pnlAssembly.PerformLayout();
            this.pnlDataBaseTrigger.ResumeLayout(false);
            this.pnlDataBaseTrigger.PerformLayout();
            this.pnlXML.ResumeLayout(false);
            this.pnlXML.PerformLayout();
            this.pnlRule.ResumeLayout(false);
            this.pnlRule.PerformLayout();
            this.pnlAggregateFunct.ResumeLayout(false);
            this.pnlAggregateFunct.PerformLayout();
            this.pnlFunction.ResumeLayout(false);
            this.pnlFunction.PerformLayout();
            this.pnlSP.ResumeLayout(false);
            this.pnlSP.PerformLayout();
            this.pnlView.ResumeLayout(false);
            this.pnlView.PerformLayout();
            this.pnlSynonyms.ResumeLayout(false);
            this.pnlSynonyms.PerformLayout();
            this.pnlTriggers.ResumeLayout(false);
            this.pnlTriggers.PerformLayout();
            this.pnlFillSchemaProp.ResumeLayout(false);
            this.pnlFillSchemaProp.PerformLayout();
            this.pnlUsers.ResumeLayout(false);
            this.pnlUsers.PerformLayout();
            this.pnlColumns.ResumeLayout(false);
            this.pnlColumns.PerformLayout();
            this.pnlIndexes.ResumeLayout(false);
            this.pnlIndexes.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Shows exactly the given panel and hides every other listed panel. If inPnl is not in
        /// Pnl, all listed panels end up hidden, which is the same result as HideAllPanels.
        /// </summary>
        private void panelVisible(Panel inPnl)
        {
            foreach (Panel p in Pnl)
            {
                if (p == inPnl)
                {
                    p.Visible = true;
                    // Moves the panel to a fixed spot inside the group box, because each panel was
                    // placed at a different design-time location. For example, pnlSP starts at (6,
                    // 216) and appears at (10, 25) once Store Procedures is selected.
                    p.Location = new System.Drawing.Point(10, 25);
                }
                else
                {
                    // Hiding the others is what stops two panels from overlapping at the shared
                    // position.
                    p.Visible = false;
                }
            }
        }
        /// <summary>
        /// Maps the selected node's Text to a panel. The chain covers every node text created in
        /// InitializeComponent, and each branch either shows one panel or hides them all.
        /// </summary>
        private void treeViewObjects_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The Tables node itself has no property panel; its properties live on its child
            // nodes.
            if (treeViewObjects.SelectedNode.Text == "Tables")
            {
                this.HideAllPanels();

            }
            else if (treeViewObjects.SelectedNode.Text == "Columns" && treeViewObjects.SelectedNode.Parent.Text == "Tables")
            {
                // The Parent check limits this branch to the child of Tables. SelectedNode.Parent
                // is null for a top-level node, but && only reads Parent when the Text already
                // matched, and no top-level node is named Columns, Indexes or Triggers.
                this.panelVisible(pnlColumns);
            }
            else if (treeViewObjects.SelectedNode.Text == "Indexes" && treeViewObjects.SelectedNode.Parent.Text == "Tables")
            {
                this.panelVisible(pnlIndexes);
            }
            else if (treeViewObjects.SelectedNode.Text == "Triggers" && treeViewObjects.SelectedNode.Parent.Text == "Tables")
            {
                this.panelVisible(pnlTriggers);
            }
            else if (treeViewObjects.SelectedNode.Text == "Views")
            {
                this.panelVisible(pnlView);
            }
            else if (treeViewObjects.SelectedNode.Text == "Synonyms")
            {
                this.panelVisible(pnlSynonyms);
            }
            else if (treeViewObjects.SelectedNode.Text == "Store Procedures")
            {
                this.panelVisible(pnlSP);
            }
            else if (treeViewObjects.SelectedNode.Text == "Functions")
            {
                this.panelVisible(pnlFunction);
            }
            else if (treeViewObjects.SelectedNode.Text == "Aggregate Functions")
            {
                this.panelVisible(pnlAggregateFunct);
            }
            else if (treeViewObjects.SelectedNode.Text == "Database Triggers")
            {

                this.panelVisible(pnlDataBaseTrigger);
            }
            else if (treeViewObjects.SelectedNode.Text == "Assemblies")
            {
                this.panelVisible(pnlAssembly);
            }
            else if (treeViewObjects.SelectedNode.Text == "XML Schema Collections")
            {
                this.panelVisible(pnlXML);
            }
            else if (treeViewObjects.SelectedNode.Text == "Full Text Catalog")
            {
                // Full Text Catalog, both user-defined type kinds, Partitions Schemas, Schemas,
                // Asymmetric Keys and Certificates have no property panel, so selecting them only
                // clears the display.
                this.HideAllPanels();
            }
            else if (treeViewObjects.SelectedNode.Text == "User-defined Data Types")
            {
                this.HideAllPanels();
            }
            else if (treeViewObjects.SelectedNode.Text == "User-defined Types")
            {
                this.HideAllPanels();
            }
            else if (treeViewObjects.SelectedNode.Text == "Rules")
            {
                this.panelVisible(pnlRule);
            }
            else if (treeViewObjects.SelectedNode.Text == "Defaults")
            {
                this.panelVisible(pnlDefaults);
            }
            else if (treeViewObjects.SelectedNode.Text == "Partitions Schemas")
            {
                this.HideAllPanels();
            }
            else if (treeViewObjects.SelectedNode.Text == "Partitions Functions")
            {
                this.panelVisible(pnlPartitionFunction);
            }
            else if (treeViewObjects.SelectedNode.Text == "Users")
            {
                this.panelVisible(pnlUsers);
            }
            else if (treeViewObjects.SelectedNode.Text == "Roles")
            {
                this.panelVisible(pnlRole);
            }
            else if (treeViewObjects.SelectedNode.Text == "Schemas")
            {
                this.HideAllPanels();
            }
            else if (treeViewObjects.SelectedNode.Text == "Asymmetric Keys")
            {
                this.HideAllPanels();
            }
            else if (treeViewObjects.SelectedNode.Text == "Certificates")
            {
                this.HideAllPanels();
            }
            else if (treeViewObjects.SelectedNode.Text == "Symmetric Keys")
            {
                // This is the last branch. A node whose Text matches none of the branches would
                // leave the current panel showing.
                this.panelVisible(pnlSymetrickey);
            }
        }

        #region UI
        /// <summary>
        /// Writes every choice back to the static options and always negates the check state. For
        /// example, an unchecked Views node sets IgnoreViews to true. The panel checkboxes are
        /// written whether or not their object kind is checked, so a property choice survives while
        /// its kind is turned off.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            #region Object kinds
            // Walks only the top-level nodes. The children of Tables are handled in the nested
            // loop below.
            foreach (TreeNode Main in treeViewObjects.Nodes)
            {
                if (Main.Text == "Tables")
                {
                    // The Tables flag comes from the parent node alone. Its children get their own
                    // flags below and are not forced to follow the parent.
                    DBCompare.Options.Options.IgnoreTables = !Main.Checked;

                    // Child nodes are matched by Text, so the order of the children in the tree
                    // does not matter.
                    foreach (TreeNode Child in Main.Nodes)
                    {
                        if (Child.Text == "Indexes")
                        {
                            DBCompare.Options.Options.IgnoreIndexes = !Child.Checked;
                        }
                        if (Child.Text == "Triggers")
                        {
                            DBCompare.Options.Options.IgnoreTriggers = !Child.Checked;
                        }
                        if (Child.Text == "Foregin Keys")
                        {
                            DBCompare.Options.Options.IgnoreForenKyes = !Child.Checked;
                        }
                        if (Child.Text == "Statistics")
                        {
                            DBCompare.Options.Options.IgnoreStatistics = !Child.Checked;
                        }
                    }
                }
                else if (Main.Text == "Store Procedures")
                {
                    // Each top-level kind sets exactly one flag, and node texts that match no
                    // branch are skipped without error.
                    DBCompare.Options.Options.IgnoreSP = !Main.Checked;
                }
                else if (Main.Text == "Views")
                {
                    DBCompare.Options.Options.IgnoreViews = !Main.Checked;
                }
                else if (Main.Text == "Synonyms")
                {
                    DBCompare.Options.Options.IgnoreSynonyms = !Main.Checked;
                }
                else if (Main.Text == "Functions")
                {
                    DBCompare.Options.Options.IgnoreFn = !Main.Checked;
                }
                else if (Main.Text == "Aggregate Functions")
                {
                    DBCompare.Options.Options.IgnoreAggregateFunctions = !Main.Checked;
                }
                else if (Main.Text == "Database Triggers")
                {
                    DBCompare.Options.Options.IgnoreDDLTriggers = !Main.Checked;
                }

                else if (Main.Text == "Assemblies")
                {
                    DBCompare.Options.Options.IgnoreAssemblies = !Main.Checked;
                }
                else if (Main.Text == "User-defined Data Types")
                {
                    DBCompare.Options.Options.IgnoreUserDefinedDataTypes = !Main.Checked;
                }
                else if (Main.Text == "User-defined Types")
                {
                    DBCompare.Options.Options.IgnoreUserDefinedTypes = !Main.Checked;
                }
                else if (Main.Text == "XML Schema Collections")
                {
                    DBCompare.Options.Options.IgnoreXMLSchemaCollections = !Main.Checked;
                }
                else if (Main.Text == "Rules")
                {
                    DBCompare.Options.Options.IgnoreRules = !Main.Checked;
                }
                else if (Main.Text == "Defaults")
                {
                    DBCompare.Options.Options.IgnoreDefaults = !Main.Checked;
                }
                else if (Main.Text == "Full Text Catalog")
                {
                    DBCompare.Options.Options.IgnoreFillTextCatalogs = !Main.Checked;
                }
                else if (Main.Text == "Partitions Schemas")
                {
                    DBCompare.Options.Options.IgnorePatitionsSchemas = !Main.Checked;
                }
                else if (Main.Text == "Partitions Functions")
                {
                    DBCompare.Options.Options.IgnorePartitionFunctions = !Main.Checked;
                }
                else if (Main.Text == "Users")
                {
                    DBCompare.Options.Options.IgnoreUsers = !Main.Checked;
                }
                else if (Main.Text == "Roles")
                {
                    DBCompare.Options.Options.IgnoreRoles = !Main.Checked;
                }
                else if (Main.Text == "Schemas")
                {
                    DBCompare.Options.Options.IgnoreShemas = !Main.Checked;
                }
                else if (Main.Text == "Asymmetric Keys")
                {
                    DBCompare.Options.Options.IgnoreAsymmetricKey = !Main.Checked;
                }
                else if (Main.Text == "Certificates")
                {
                    DBCompare.Options.Options.IgnoreCertificates = !Main.Checked;
                }
                else if (Main.Text == "Symmetric Keys")
                {
                    DBCompare.Options.Options.IgnoreSymmetricKey = !Main.Checked;
                }
            }
            #endregion
            #region Triggers
            // From here on, the values come straight from the panel checkboxes, whether or not
            // their panel was ever shown. Each line is the inverse of the matching line in
            // SetValues.
            DBCompare.Options.Options.IgnoreTriggers_AllowNulls = !cbTrAllowNulls.Checked;
            DBCompare.Options.Options.IgnoreTriggers_CreateDate = !cbTrCreateDate.Checked;
            DBCompare.Options.Options.IgnoreTriggers_LastModifiedDate = !cbTrLastModif.Checked;
            DBCompare.Options.Options.IgnoreTriggers_Not_For_Replication = !cbTrNotForReplic.Checked;
            DBCompare.Options.Options.IgnoreTriggers_QuotedIdentifierStatus = !cbTrQuotedIdentifierStatus.Checked;
            // Column and index properties are written in this group too, so the Triggers region
            // covers all three Tables children.
            DBCompare.Options.Options.IgnoreCollumn_AllowNulls = !cbAllowNulls.Checked;
            DBCompare.Options.Options.IgnoreCollumn_ANSI_PADDING = !cbAnsiPaddingStatus.Checked;
            DBCompare.Options.Options.IgnoreCollumn_Collation = !cbCollation.Checked;
            DBCompare.Options.Options.IgnoreFillTextIndexes = !cbCFillTextIndexes.Checked;
            DBCompare.Options.Options.IgnoreCollumn_IdentiyIncrement = !cbIdentityIncrement.Checked;
            DBCompare.Options.Options.IgnoreCollumn_IdentiySpeed = !cbIdentitySeed.Checked;
            DBCompare.Options.Options.IgnoreCollumn_Not_For_Replication = !cbNotForReplication.Checked;
            DBCompare.Options.Options.IgnoreIndexes_FileGroup = !cbIFileGroup.Checked;
            DBCompare.Options.Options.IgnoreIndexes_FillFactor = !cbIFillFactor.Checked;
            #endregion
            #region View
            DBCompare.Options.Options.IgnoreView_AllowNulls = !cBVAllowNulls.Checked;
            DBCompare.Options.Options.IgnoreView_CreateDate = !cbVCreateDate.Checked;
            DBCompare.Options.Options.IgnoreView_LastModifiedDate = !cbVLastModified.Checked;
            #endregion
            #region Synonyms
            DBCompare.Options.Options.IgnoreSynonyms_CreateDate = !cbSyCreateDate.Checked;
            DBCompare.Options.Options.IgnoreSynonyms_LastModifiedDate = !cbSyLastModified.Checked;
            #endregion
            #region SPs
            DBCompare.Options.Options.IgnoreSP_CreateDate = !cbSPCreateDate.Checked;
            DBCompare.Options.Options.IgnoreSP_LastModifiedDate = !cbSPLastModified.Checked;
            DBCompare.Options.Options.IgnoreSP_AllowNulls = !cbSPAllowsNulls.Checked;
            DBCompare.Options.Options.IgnoreSP_Not_For_Replication = !cbSPNotForreplication.Checked;
            #endregion
            #region Functions
            DBCompare.Options.Options.IgnoreFn_CreateDate = !cbFnCreateDate.Checked;
            DBCompare.Options.Options.IgnoreFn_LastModifiedDate = !cbFnLastModified.Checked;
            DBCompare.Options.Options.IgnoreFn_AllowNulls = !cBFnAllowNulls.Checked;

            #endregion
            #region Aggregate Functions
            DBCompare.Options.Options.IgnoreAggregateFunctions_CreateDate = !cbAgCreateDate.Checked;
            DBCompare.Options.Options.IgnoreAggregateFunctions_LastModifiedDate = !cbAGlastModified.Checked;
            #endregion
            #region Database Triggers
            DBCompare.Options.Options.IgnoreDDLTriggers_CreateDate = !cbDTCreateDate.Checked;
            DBCompare.Options.Options.IgnoreDDLTriggers_LastModifiedDate = !cbDTLastModif.Checked;
            DBCompare.Options.Options.IgnoreDDLTriggers_Not_For_Replication = !cbDTNotForRep.Checked;
            DBCompare.Options.Options.IgnoreDDLTriggers_AllowNulls = !cbDTAllowNulls.Checked;
            DBCompare.Options.Options.IgnoreDDLTriggers_QuotedIdentifierStatus = !cbDTQuoted.Checked;
            #endregion
            #region Assemblies
            DBCompare.Options.Options.IgnoreAssemblies_CreateDate = !cbASSCreateDate.Checked;
            #endregion
            #region XMLSchemacollections
            DBCompare.Options.Options.IgnoreXMLSchemaCollections_CreateDate = !cbXMLCreateDate.Checked;
            DBCompare.Options.Options.IgnoreXMLSchemaCollections_LastModifiedDate = !cbXMLLastModified.Checked;
            #endregion
            #region Rule
            DBCompare.Options.Options.IgnoreRule_CreateDate = !cbRuleCreateDate.Checked;
            DBCompare.Options.Options.IgnoreRule_LastModifiedDate = !cbRuleLastModified.Checked;
            #endregion
            #region Default
            DBCompare.Options.Options.IgnoreDefaults_CreateDate = !cbDefaultCreateDate.Checked;
            #endregion
            #region PartitionFunction
            DBCompare.Options.Options.IgnorePartitionFunctions_CreateDate = !cbPartFuncCreateDate.Checked;
            #endregion
            #region Users
            DBCompare.Options.Options.IgnoreUsers_CreateDate = !cbUCreatedate.Checked;
            DBCompare.Options.Options.IgnoreUsers_LastModifiedDate = !cbULastModDate.Checked;
            #endregion
            #region Roles
            DBCompare.Options.Options.IgnoreRoles_CreateDate = !cbRoleCreateDate.Checked;
            DBCompare.Options.Options.IgnoreRoles_LastModifiedDate = !cbRoleLastModified.Checked;
            #endregion
            #region Symmetric Key
            DBCompare.Options.Options.IgnoreSymmetricKey_CreateDate = !cbSymKeyCreatedate.Checked;
            DBCompare.Options.Options.IgnoreSymmetricKey_LastModifiedDate = !cbSymetKeyLastModif.Checked;
            #endregion
            // Hides the form rather than closing it, so the instance and its control states
            // survive. Showing it again does not run SetValues, because that runs only in the
            // constructor.
            this.Hide();
        }
        /// <summary>
        /// Inverse of btnOK_Click: each control is checked when its Ignore flag is false. A round
        /// trip with no user change therefore leaves every flag unchanged, for example IgnoreRules
        /// true, Rules node unchecked, then IgnoreRules true again.
        /// </summary>
        private void SetValues()
        {
            foreach (TreeNode Main in treeViewObjects.Nodes)
            {
                if (Main.Text == "Tables")
                {
                    // Setting Checked on a node does not check its children, so the Tables
                    // children are set one by one in the loop below.
                    Main.Checked = !DBCompare.Options.Options.IgnoreTables;

                    // Only the Indexes and Triggers children are loaded here, so the Columns node
                    // opens unchecked even when tables are compared.
                    foreach (TreeNode Child in Main.Nodes)
                    {
                        if (Child.Text == "Indexes")
                        {
                            Child.Checked = !DBCompare.Options.Options.IgnoreIndexes;
                        }
                        if (Child.Text == "Triggers")
                        {
                            Child.Checked = !DBCompare.Options.Options.IgnoreTriggers;
                        }
                    }
                }
                else if (Main.Text == "Store Procedures")
                {
                    Main.Checked = !DBCompare.Options.Options.IgnoreSP;
                }
                else if (Main.Text == "Views")
                {
                    Main.Checked = !DBCompare.Options.Options.IgnoreViews;
                }
                else if (Main.Text == "Synonyms")
                {
                    Main.Checked = !DBCompare.Options.Options.IgnoreSynonyms;
                }
                else if (Main.Text == "Functions")
                {
                    Main.Checked = !DBCompare.Options.Options.IgnoreFn;
                }
                else if (Main.Text == "Aggregate Functions")
                {
                    Main.Checked = !DBCompare.Options.Options.IgnoreAggregateFunctions;
                }
                else if (Main.Text == "Database Triggers")
                {
                    Main.Checked = !DBCompare.Options.Options.IgnoreDDLTriggers;
                }
                else if (Main.Text == "Assemblies")
                {
                    Main.Checked = !DBCompare.Options.Options.IgnoreAssemblies;
                }
                else if (Main.Text == "User-defined Data Types")
                {
                    Main.Checked = !DBCompare.Options.Options.IgnoreUserDefinedDataTypes;
                }
                else if (Main.Text == "User-defined Types")
                {
                    Main.Checked = !DBCompare.Options.Options.IgnoreUserDefinedTypes;
                }
                else if (Main.Text == "XML Schema Collections")
                {
                    Main.Checked = !DBCompare.Options.Options.IgnoreXMLSchemaCollections;
                }
                else if (Main.Text == "Rules")
                {
                    Main.Checked = !DBCompare.Options.Options.IgnoreRules;
                }
                else if (Main.Text == "Defaults")
                {
                    Main.Checked = !DBCompare.Options.Options.IgnoreDefaults;
                }
                else if (Main.Text == "Full Text Catalog")
                {
                    Main.Checked = !DBCompare.Options.Options.IgnoreFillTextCatalogs;
                }
                else if (Main.Text == "Partitions Schemas")
                {
                    Main.Checked = !DBCompare.Options.Options.IgnorePatitionsSchemas;
                }
                else if (Main.Text == "Partitions Functions")
                {
                    Main.Checked = !DBCompare.Options.Options.IgnorePartitionFunctions;
                }
                else if (Main.Text == "Users")
                {
                    Main.Checked = !DBCompare.Options.Options.IgnoreUsers;
                }
                else if (Main.Text == "Roles")
                {
                    Main.Checked = !DBCompare.Options.Options.IgnoreRoles;
                }
                else if (Main.Text == "Schemas")
                {
                    Main.Checked = !DBCompare.Options.Options.IgnoreShemas;
                }
                else if (Main.Text == "Asymmetric Keys")
                {
                    Main.Checked = !DBCompare.Options.Options.IgnoreAsymmetricKey;
                }
                else if (Main.Text == "Certificates")
                {
                    Main.Checked = !DBCompare.Options.Options.IgnoreCertificates;
                }
                else if (Main.Text == "Symmetric Keys")
                {
                    Main.Checked = !DBCompare.Options.Options.IgnoreSymmetricKey;
                }
            }

            // The property checkboxes are loaded whether or not their object kind is enabled, so
            // each one shows its own stored flag.
            cbTrAllowNulls.Checked = !DBCompare.Options.Options.IgnoreTriggers_AllowNulls;
            cbTrCreateDate.Checked = !DBCompare.Options.Options.IgnoreTriggers_CreateDate;
            cbTrLastModif.Checked = !DBCompare.Options.Options.IgnoreTriggers_LastModifiedDate;
            cbTrNotForReplic.Checked = !DBCompare.Options.Options.IgnoreTriggers_Not_For_Replication;
            cbTrQuotedIdentifierStatus.Checked = !DBCompare.Options.Options.IgnoreTriggers_QuotedIdentifierStatus;
            cbAllowNulls.Checked = !DBCompare.Options.Options.IgnoreCollumn_AllowNulls;
            cbAnsiPaddingStatus.Checked = !DBCompare.Options.Options.IgnoreCollumn_ANSI_PADDING;
            cbCollation.Checked = !DBCompare.Options.Options.IgnoreCollumn_Collation;
            cbCFillTextIndexes.Checked = !DBCompare.Options.Options.IgnoreFillTextIndexes;
            cbIdentityIncrement.Checked = !DBCompare.Options.Options.IgnoreCollumn_IdentiyIncrement;
            cbIdentitySeed.Checked = !DBCompare.Options.Options.IgnoreCollumn_IdentiySpeed;
            cbNotForReplication.Checked = !DBCompare.Options.Options.IgnoreCollumn_Not_For_Replication;
            cbIFileGroup.Checked = !DBCompare.Options.Options.IgnoreIndexes_FileGroup;
            cbIFillFactor.Checked = !DBCompare.Options.Options.IgnoreIndexes_FillFactor;
            cBVAllowNulls.Checked = !DBCompare.Options.Options.IgnoreView_AllowNulls;
            cbVCreateDate.Checked = !DBCompare.Options.Options.IgnoreView_CreateDate;
            cbVLastModified.Checked = !DBCompare.Options.Options.IgnoreView_LastModifiedDate;
            cbSyCreateDate.Checked = !DBCompare.Options.Options.IgnoreSynonyms_CreateDate;
            cbSyLastModified.Checked = !DBCompare.Options.Options.IgnoreSynonyms_LastModifiedDate;
            cbSPCreateDate.Checked = !DBCompare.Options.Options.IgnoreSP_CreateDate;
            cbSPLastModified.Checked = !DBCompare.Options.Options.IgnoreSP_LastModifiedDate;
            cbSPAllowsNulls.Checked = !DBCompare.Options.Options.IgnoreSP_AllowNulls;
            cbSPNotForreplication.Checked = !DBCompare.Options.Options.IgnoreSP_Not_For_Replication;
            cbFnCreateDate.Checked = !DBCompare.Options.Options.IgnoreFn_CreateDate;
            cbFnLastModified.Checked = !DBCompare.Options.Options.IgnoreFn_LastModifiedDate;
            cBFnAllowNulls.Checked = !DBCompare.Options.Options.IgnoreFn_AllowNulls;
            cbAgCreateDate.Checked = !DBCompare.Options.Options.IgnoreAggregateFunctions_CreateDate;
            cbAGlastModified.Checked = !DBCompare.Options.Options.IgnoreAggregateFunctions_LastModifiedDate;
            cbDTCreateDate.Checked = !DBCompare.Options.Options.IgnoreDDLTriggers_CreateDate;
            cbDTLastModif.Checked = !DBCompare.Options.Options.IgnoreDDLTriggers_LastModifiedDate;
            cbDTNotForRep.Checked = !DBCompare.Options.Options.IgnoreDDLTriggers_Not_For_Replication;
            cbDTAllowNulls.Checked = !DBCompare.Options.Options.IgnoreDDLTriggers_AllowNulls;
            cbDTQuoted.Checked = !DBCompare.Options.Options.IgnoreDDLTriggers_QuotedIdentifierStatus;
            cbASSCreateDate.Checked = !DBCompare.Options.Options.IgnoreAssemblies_CreateDate;
            cbXMLCreateDate.Checked = !DBCompare.Options.Options.IgnoreXMLSchemaCollections_CreateDate;
            cbXMLLastModified.Checked = !DBCompare.Options.Options.IgnoreXMLSchemaCollections_LastModifiedDate;
            cbRuleCreateDate.Checked = !DBCompare.Options.Options.IgnoreRule_CreateDate;
            cbRuleLastModified.Checked = !DBCompare.Options.Options.IgnoreRule_LastModifiedDate;
            cbDefaultCreateDate.Checked = !DBCompare.Options.Options.IgnoreDefaults_CreateDate;
            cbPartFuncCreateDate.Checked = !DBCompare.Options.Options.IgnorePartitionFunctions_CreateDate;
            cbUCreatedate.Checked = !DBCompare.Options.Options.IgnoreUsers_CreateDate;
            cbULastModDate.Checked = !DBCompare.Options.Options.IgnoreUsers_LastModifiedDate;
            cbRoleCreateDate.Checked = !DBCompare.Options.Options.IgnoreRoles_CreateDate;
            cbRoleLastModified.Checked = !DBCompare.Options.Options.IgnoreRoles_LastModifiedDate;
            cbSymKeyCreatedate.Checked = !DBCompare.Options.Options.IgnoreSymmetricKey_CreateDate;
            cbSymetKeyLastModif.Checked = !DBCompare.Options.Options.IgnoreSymmetricKey_LastModifiedDate;
        }
        #endregion
        #region UI
        /// <summary>
        /// Sets every top-level node to checked. The Tables children need their own loop because
        /// checking a parent node in a TreeView does not cascade to its children.
        /// </summary>
        private void btnCheckAll_Click(object sender, EventArgs e)
        {
            foreach (TreeNode Main in treeViewObjects.Nodes)
            {
                // The property checkboxes in the panels are not touched here; they keep their
                // current state until OK writes them.
                Main.Checked = true;
                if (Main.Text == "Tables")
                {
                    // Expands Tables so the user can see its newly checked children.
                    Main.ExpandAll();
                    foreach (TreeNode Child in Main.Nodes)
                    {
                        // Only direct children are visited, which covers every node under Tables
                        // because the tree is two levels deep.
                        Child.Checked = true;
                    }

                }
            }
        }

        /// <summary>
        /// Mirrors btnCheckAll_Click with false: every node is cleared, the Tables children through
        /// their own loop. Nothing reaches the options until OK is pressed.
        /// </summary>
        private void btnUnCheckAll_Click(object sender, EventArgs e)
        {
            foreach (TreeNode Main in treeViewObjects.Nodes)
            {
                // Clearing a parent node does not clear its children, which is why Tables gets its
                // own loop below.
                Main.Checked = false;
                if (Main.Text == "Tables")
                {
                    // Expands Tables so the user can see its newly cleared children.
                    Main.ExpandAll();
                    foreach (TreeNode Child in Main.Nodes)
                    {
                        Child.Checked = false;
                    }
                }
            }
        }
        #endregion
    }
}
