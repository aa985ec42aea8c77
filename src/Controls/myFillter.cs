/*
 * Holds one include flag per database object type and copies those flags to and from the check
 * boxes of a TreeView. FillTreeView pushes the fields into the tree's nodes, and
 * ReadValuesFromTreeView pulls the checked states back into the fields. A caller can use the pair
 * to show the current settings, let the user change them, then read them back. Every flag starts
 * true, so a new instance selects every type.
 */
using System.Collections.Generic;
using System.Windows.Forms;


namespace DBCompare.Controls
{
    /// <summary>
    /// Fillters class to store different type of fillters
    /// </summary>
    public class myFillter
    {
        //Level 1 Items
        public bool Tables = true;
        public bool Views = true;
        public bool StoreProcedures = true;
        public bool Function = true;
        public bool User = true;
        public bool Role = true;
        public bool Rule = true;
        public bool Default = true;
        public bool UserDefinedType = true;
        public bool UserDefinedDataType = true;
        public bool FullTextCatalog = true;
        public bool Assembly = true;
        public bool Aggregate = true;
        public bool AsymmetricKey = true;
        public bool Certificate = true;
        public bool Contract = true;
        public bool DDLTrigger = true;
        public bool EventNotification = true;
        public bool MessageType = true;
        public bool PartitionFunction = true;
        public bool PartitionScheme = true;
        public bool Queue = true;
        public bool Route = true;
        public bool Schema = true;
        public bool Service = true;
        public bool ServiceBinding = true;
        public bool SymmetricKey = true;
        public bool Synonym = true;   
        public bool XMLSchema = true;

        //Level 2 Items
        public bool Column = true;
        /// <summary>
        /// These flags map to child nodes of the "Table" node rather than to top-level nodes, so in
        /// the tree they are only reachable through that parent.
        /// </summary>
        public bool ForeginKeys = true;
        public bool Indexes = true;
        public bool Trigger = true;
        public bool Statistics = true;
           
        /// <summary>
        /// Each lookup uses the TreeNodeCollection string indexer, which matches a node's Name key,
        /// not the field name. Keys such as "SP", "UDT", "PFunction" and "SymmeticKey" must
        /// therefore match the tree's node names as spelled here, ignoring case. A key with no
        /// matching node returns null, and the following Checked access throws
        /// NullReferenceException. Any flags assigned before that point stay applied.
        /// </summary>
        public void FillTreeView(ref System.Windows.Forms.TreeView tv)
        {
            tv.Nodes["Table"].Checked = this.Tables;
            tv.Nodes["View"].Checked = this.Views;
            tv.Nodes["SP"].Checked = this.StoreProcedures;
            tv.Nodes["Function"].Checked = this.Function;
            tv.Nodes["User"].Checked = this.User;           
            tv.Nodes["Role"].Checked = this.Role;
            tv.Nodes["Rule"].Checked = this.Rule;
            tv.Nodes["Default"].Checked = this.Default;
            tv.Nodes["UDT"].Checked = this.UserDefinedType;
            tv.Nodes["UDDT"].Checked = this.UserDefinedDataType;
            tv.Nodes["FTC"].Checked = this.FullTextCatalog;
            tv.Nodes["Assembly"].Checked = this.Assembly;
            tv.Nodes["Aggregate"].Checked = this.Aggregate;
            tv.Nodes["AsymmetricKey"].Checked = this.AsymmetricKey;
            tv.Nodes["Certificate"].Checked = this.Certificate;
            tv.Nodes["DDLTrigger"].Checked = this.DDLTrigger;
            tv.Nodes["PFunction"].Checked = this.PartitionFunction;
            tv.Nodes["PScheme"].Checked = this.PartitionScheme;
            tv.Nodes["Schema"].Checked = this.Schema;         
            tv.Nodes["SymmeticKey"].Checked = this.SymmetricKey;
            tv.Nodes["Synonym"].Checked = this.Synonym;
            //Level 2
            tv.Nodes["Table"].Nodes["Column"].Checked = this.Column;
            tv.Nodes["Table"].Nodes["ForeginKeys"].Checked = this.ForeginKeys;
            tv.Nodes["Table"].Nodes["Indexes"].Checked = this.Indexes;
            tv.Nodes["Table"].Nodes["Trigger"].Checked = this.Trigger;
            tv.Nodes["Table"].Nodes["Statistics"].Checked = this.Statistics;
            tv.Nodes["XML"].Checked = this.XMLSchema;
        }

        /// <summary>
        /// Reads each node's Checked state into its field, using the same keys as FillTreeView. A
        /// key renamed in one method must be renamed in the other, or the round trip breaks. For
        /// example, unchecking the "SP" node and then calling this sets StoreProcedures to false. A
        /// missing node throws partway through, so earlier fields are updated and later ones keep
        /// their old values.
        /// </summary>
        public void ReadValuesFromTreeView(ref System.Windows.Forms.TreeView tv)
        {
            this.Tables = tv.Nodes["Table"].Checked;
            this.Views = tv.Nodes["View"].Checked;
            this.StoreProcedures = tv.Nodes["SP"].Checked;
            this.Function = tv.Nodes["Function"].Checked;
            this.User = tv.Nodes["User"].Checked;
            this.Role = tv.Nodes["Role"].Checked;
            this.Rule = tv.Nodes["Rule"].Checked;
            this.Default = tv.Nodes["Default"].Checked;
            this.UserDefinedType = tv.Nodes["UDT"].Checked;
            this.UserDefinedDataType = tv.Nodes["UDDT"].Checked;
            this.FullTextCatalog = tv.Nodes["FTC"].Checked;
            this.Assembly = tv.Nodes["Assembly"].Checked;
            this.Aggregate = tv.Nodes["Aggregate"].Checked;
            this.AsymmetricKey = tv.Nodes["AsymmetricKey"].Checked;
            this.Certificate = tv.Nodes["Certificate"].Checked;
            this.DDLTrigger = tv.Nodes["DDLTrigger"].Checked;
            this.PartitionFunction = tv.Nodes["PFunction"].Checked;
            this.PartitionScheme = tv.Nodes["PScheme"].Checked;
            this.Schema = tv.Nodes["Schema"].Checked;        
            this.SymmetricKey = tv.Nodes["SymmeticKey"].Checked;
            this.Synonym = tv.Nodes["Synonym"].Checked;
            this.XMLSchema = tv.Nodes["XML"].Checked;
            //Level 2
            this.Column = tv.Nodes["Table"].Nodes["Column"].Checked;
            this.ForeginKeys = tv.Nodes["Table"].Nodes["ForeginKeys"].Checked;
            this.Indexes = tv.Nodes["Table"].Nodes["Indexes"].Checked;
            this.Trigger = tv.Nodes["Table"].Nodes["Trigger"].Checked;
            this.Statistics = tv.Nodes["Table"].Nodes["Statistics"].Checked;
        }
    }
}
