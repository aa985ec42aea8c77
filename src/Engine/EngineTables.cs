/*
 * Builds a tree of table nodes for each of two SQL Server databases read through SMO, with child
 * groups for columns, indexes, foreign keys, triggers and statistics, then pairs the two trees and
 * marks nodes as equal, different or not existing. The public CreateTableNodes fills both sides
 * from Parent.oDb1 and Parent.oDb2 and has to run first, because FindEquivalentTableNodes only
 * walks the nodes it left behind. Pairing goes from tables to groups to items:
 * FindEquivalentColumnNodes and FindEquivalentNodes pass the SMO objects stored in the item nodes
 * to the IsEqual overloads. The static switches in Options.Options decide which child groups exist
 * and which properties count, and errors caught while scripting or comparing are queued on
 * Parent.comparintProcessStatus instead of stopping the run.
 */
using Microsoft.SqlServer.Management.Smo;
using System;
using System.Data;
using System.Windows.Forms;
using DBCompare.Controls;
using DBCompare.Options;
using DBCompare.Progress;

namespace DBCompare.Engine
{
    /// <summary>
    /// Keeps no state besides Parent; every result is written onto the myTreeNode objects passed
    /// in, as child nodes, EquivalentNode, MyDifference and SqlText.
    /// </summary>
    public class EngineTables
    {
        //####################################################
        //####################################################
        public EngineMain Parent;

        //==============================================
        public EngineTables (EngineMain _em)
        {
            // Parent supplies both databases, both tree roots and the status object that every
            // method here reports to, so it must be set before any other call.
            Parent = _em;
        }
        //####################################################
        //####################################################
        #region CreateTableNodes
        //==============================================
        private void CreateTableNodes(Database db, myTreeNode tnTables)
        {
            // Clearing first lets a repeated call rebuild this side from scratch instead of adding
            // a second set of table nodes next to the old ones.
            tnTables.Nodes.Clear();

            // Prefetching loads the database's Table objects in one pass, so the loop below does
            // not fetch each table's properties one at a time.
            db.PrefetchObjects(typeof(Table));
            myTreeNode tnTable;
            foreach (Table tb in db.Tables)
            {
                // One processed object is counted per table, for each of the two databases, on the
                // shared status object.
                Parent.comparintProcessStatus.IncProcessedObjects();
                // The node text is "schema.name", for example "dbo.Orders";
                // FindEquivalentTableNodes pairs tables on this text, so tables with the same name
                // in different schemas never pair.
                tnTable = new myTreeNode(tb.Schema + "." + tb.Name, enumTreeNodeType.Table, tb);
                tnTables.Nodes.Add(tnTable);
                // Scripting runs before Initialize and before the child groups are built, and its
                // result becomes the table node's SqlText.
                ScriptObject(tb, tnTable);
                // Initialize(true) loads the table's full property set, which the group builders
                // below and the later IsEqual calls read.
                tb.Initialize(true);
                // The columns group is built for every table; the four groups below are built only
                // when their Ignore switch is off. The same switches apply to both databases, so
                // both sides get the same set of groups to pair.
                CreateColumnNodes(tb, tnTable);
                if (Options.Options.IgnoreIndexes == false)
                {
                    CreateIndexesNodes(tb, tnTable);
                }
                if (Options.Options.IgnoreForenKyes == false)
                {
                    CreateForeignKeysNodes(tb, tnTable);
                }
                if (Options.Options.IgnoreTriggers == false)
                {
                    CreateTriggerNodes(tb, tnTable);
                }
                if (Options.Options.IgnoreStatistics == false)
                {
                    CreateStatisticNodes(tb, tnTable);
                }
            }
            // The count is read after the loop and replaces the node text, so twelve tables give
            // "Tables (12)".
            tnTables.Text = "Tables (" + db.Tables.Count.ToString() + ")";
        }
        //==============================================
        public void CreateTableNodes()
        {
            // Queues a status message, then builds the first database's tree and then the
            // second's; both must be complete before FindEquivalentTableNodes runs.
            Parent.comparintProcessStatus.AddMessegeInQueue("Fetching tables data...");
            CreateTableNodes(Parent.oDb1, Parent.tvCommparer.tnTables1);
            CreateTableNodes(Parent.oDb2, Parent.tvCommparer.tnTables2);
        }
        #endregion
        //####################################################
        //####################################################
        #region CreateColumnNodes
        //==============================================
        private void CreateColumnNodes (Table tb, myTreeNode tnTable)
        {
            // Columns part
            myTreeNode tnTableColumns = new myTreeNode("Columns (" + tb.Columns.Count.ToString() + ")", enumTreeNodeType.Columns);
            // The header text carries the count, for example "Columns (4)", and MyParentNode links
            // the group back to its table node.
            tnTable.Nodes.Add(tnTableColumns);
            tnTableColumns.MyParentNode = tnTable;
            tnTableColumns.myShowIndex = 1;   // Reparation index value
            myTreeNode tnTableColumn;
            foreach (Column cl in tb.Columns)
            {
                // Each column node holds its SMO Column, which FindEquivalentColumnNodes later
                // passes to IsEqual.
                tnTableColumn = new myTreeNode(cl.Name, enumTreeNodeType.Column, cl);
                tnTableColumns.Nodes.Add(tnTableColumn);
            }
        }
        //==============================================
        private void CreateIndexesNodes(Table tb, myTreeNode tnTable)
        {
            // Indexes part
            myTreeNode tnTableIndexes = new myTreeNode("Indexes (" + tb.Indexes.Count.ToString() + ")", enumTreeNodeType.Indexes);
            // Same pattern as the columns group: a header with the count, a link to the table
            // node, then one node per SMO Index that holds the object for IsEqual.
            tnTable.Nodes.Add(tnTableIndexes);
            tnTableIndexes.MyParentNode = tnTable;
            tnTableIndexes.myShowIndex = 5;  // Reparation index value
            myTreeNode tnTableIndex;
            foreach (Microsoft.SqlServer.Management.Smo.Index ind in tb.Indexes)
            {
                tnTableIndex = new myTreeNode(ind.Name, enumTreeNodeType.Index, ind);
                tnTableIndexes.Nodes.Add(tnTableIndex);
            }
        }
        //==============================================
        private void CreateForeignKeysNodes(Table tb, myTreeNode tnTable)
        {
            // ForeignKeys part
            myTreeNode tnTableForeignKeys = new myTreeNode("ForeignKeys(" + tb.ForeignKeys.Count.ToString() + ")", enumTreeNodeType.ForeignKeys);
            // Same pattern for foreign keys; this header has no space before the count, for
            // example "ForeignKeys(2)".
            tnTable.Nodes.Add(tnTableForeignKeys);
            tnTableForeignKeys.MyParentNode = tnTable;
            tnTableForeignKeys.myShowIndex = 10;  // Reparation index value
            myTreeNode tnTableForeignKey;
            foreach (Microsoft.SqlServer.Management.Smo.ForeignKey fk in tb.ForeignKeys)
            {
                tnTableForeignKey = new myTreeNode(fk.Name, enumTreeNodeType.ForeignKey, fk);
                tnTableForeignKeys.Nodes.Add(tnTableForeignKey);
            }
        }
        //==============================================
        private void CreateTriggerNodes (Table tb, myTreeNode tnTable)
        {
            // Triggers part
            myTreeNode tnTableTriggers = new myTreeNode("Triggers(" + tb.Triggers.Count.ToString() + ")", enumTreeNodeType.Triggers);
            // Same pattern for triggers, one node per SMO Trigger.
            tnTable.Nodes.Add(tnTableTriggers);
            tnTableTriggers.MyParentNode = tnTable;
            tnTableTriggers.myShowIndex = 15; // Reparation index value
            myTreeNode tnTableTrigger;
            foreach (Trigger tg in tb.Triggers)
            {
                tnTableTrigger = new myTreeNode(tg.Name, enumTreeNodeType.Trigger, tg);
                tnTableTriggers.Nodes.Add(tnTableTrigger);
                // Only triggers defined as text get SqlText here, built from the trimmed header
                // and body joined by a single newline; the other triggers keep whatever SqlText
                // the node already has.
                if (tg.TextMode == true)
                {
                    tnTableTrigger.SqlText = tg.TextHeader.Trim() + "\n" + tg.TextBody.Trim();
                }
            }
        }
        //==============================================
        private void CreateStatisticNodes(Table tb, myTreeNode tnTable)
        {
            // Statistics part
            myTreeNode tnTableStatistics = new myTreeNode("Statistics (" + tb.Statistics.Count.ToString() + ")", enumTreeNodeType.Statistics);
            // Same pattern for statistics, one node per SMO Statistic.
            tnTable.Nodes.Add(tnTableStatistics);
            tnTableStatistics.MyParentNode = tnTable;
            tnTableStatistics.myShowIndex = 20; // Reparation index value
            myTreeNode tnTableStatistic;
            foreach (Microsoft.SqlServer.Management.Smo.Statistic st in tb.Statistics)
            {
                tnTableStatistic = new myTreeNode(st.Name, enumTreeNodeType.Statistic, st);
                tnTableStatistics.Nodes.Add(tnTableStatistic);
            }
        }
        #endregion
        //####################################################
        //####################################################
        #region FindEquivalentTableNodes
        //==============================================
        public void FindEquivalentTableNodes (myTreeNode tnTables1, myTreeNode tnTables2)
        {
            // Each table node on the first side pairs with the first node on the second side whose
            // text matches ignoring case. A paired table is marked equal on both sides whatever
            // its children hold, so differences show only on the group and item nodes. The cost is
            // one pass over the second side for each first-side table.
            Parent.comparintProcessStatus.AddMessegeInQueue("Comparing tables...");
            bool isEqualityFound;
            foreach (myTreeNode tnTable1 in tnTables1.Nodes)
            {
                Parent.comparintProcessStatus.AddMessegeInQueue("    " + tnTable1.Text);
                isEqualityFound = false;
                foreach (myTreeNode tnTable2 in tnTables2.Nodes)
                {
                    // Lowercasing both texts makes "dbo.Orders" and "DBO.orders" a pair.
                    if (tnTable1.Text.ToLower() == tnTable2.Text.ToLower())
                    {
                        tnTable1.EquivalentNode = tnTable2;
                        tnTable1.MyDifference = enumDifferenceType.equal;
                        tnTable2.MyDifference = enumDifferenceType.equal;
                        // Every group of the first table is tried against every group of the
                        // second. Groups pair when their myType matches, and each matching kind
                        // goes to its own pairing method.
                        foreach (myTreeNode tnType1 in tnTable1.Nodes)
                        {
                            foreach (myTreeNode tnType2 in tnTable2.Nodes)
                            {
                                if (tnType1.myType == tnType2.myType)
                                {
                                    // Only the first-side group gets EquivalentNode; the
                                    // second-side group gets no link back.
                                    tnType1.EquivalentNode = tnType2;
                                }

                                // Columns nodes
                                if (tnType1.myType == enumTreeNodeType.Columns && tnType2.myType == enumTreeNodeType.Columns)
                                {
                                    // FindEquivalentColumnNodes pairs the columns only when
                                    // IgnoreCollumn_Order is set.
                                    FindEquivalentColumnNodes(tnType1, tnType2);
                                }
                                //// Indexes nodes
                                if (tnType1.myType == enumTreeNodeType.Indexes && tnType2.myType == enumTreeNodeType.Indexes)
                                {
                                    // Indexes, foreign keys, triggers and statistics share
                                    // FindEquivalentNodes, which tells the kinds apart only by the
                                    // runtime type of the stored SMO objects.
                                    FindEquivalentNodes(tnType1, tnType2);
                                }
                                //// ForeignKeys nodes
                                if (tnType1.myType == enumTreeNodeType.ForeignKeys && tnType2.myType == enumTreeNodeType.ForeignKeys)
                                {
                                    FindEquivalentNodes(tnType1, tnType2);
                                }
                                //// Triggers nodes
                                if (tnType1.myType == enumTreeNodeType.Triggers && tnType2.myType == enumTreeNodeType.Triggers)
                                {
                                    FindEquivalentNodes(tnType1, tnType2);
                                }
                                //// Statistics nodes
                                if (tnType1.myType == enumTreeNodeType.Statistics && tnType2.myType == enumTreeNodeType.Statistics)
                                {
                                    FindEquivalentNodes(tnType1, tnType2);
                                }
                            }
                        }
                        //==============
                        isEqualityFound = true;
                        // The break keeps the first match, so a later second-side node with the
                        // same text is not paired with this table.
                        break;
                    }
                }
                if (isEqualityFound == false)
                {
                    // A first-side table with no partner exists only in the first database.
                    tnTable1.MyDifference = enumDifferenceType.notExist;
                }
            }
            foreach (myTreeNode tnTable2 in tnTables2.Nodes)
            {
                // A second-side table still marked none was never paired, so it is missing from
                // the first database; this depends on second-side nodes entering with none.
                if (tnTable2.MyDifference == enumDifferenceType.none)
                {
                    tnTable2.MyDifference = enumDifferenceType.notExist;
                }
            }
            // Lining up runs once, after every table on both sides has a state; the contents of
            // each group were already lined up inside the loop.
            EngineMain.LineUpNodes(tnTables1, tnTables2);
        }
        //==============================================
        public void FindEquivalentColumnNodes(myTreeNode tnColl1, myTreeNode tnColl2)
        {
            // With IgnoreCollumn_Order off the method returns without touching the column nodes,
            // so their EquivalentNode and MyDifference stay as they were.
            if (Options.Options.IgnoreCollumn_Order)
            {
                bool isEqualityFound;
                foreach (myTreeNode tn1 in tnColl1.Nodes)
                {
                    isEqualityFound = false;
                    foreach (myTreeNode tn2 in tnColl2.Nodes)
                    {
                        // Columns pair by node Name ignoring case, not by position, so the order
                        // of the columns does not change which ones pair.
                        if (tn1.Name.ToLower() == tn2.Name.ToLower())
                        {
                            tn1.EquivalentNode = tn2;
                            // A name match alone is not equality: IsEqual decides whether both
                            // nodes of the pair become equal or Different.
                            if (IsEqual(tn1.smoObject, tn2.smoObject))
                            {
                                tn1.MyDifference = enumDifferenceType.equal;
                                tn2.MyDifference = enumDifferenceType.equal;
                            }
                            else
                            {
                                tn1.MyDifference = enumDifferenceType.Different;
                                tn2.MyDifference = enumDifferenceType.Different;
                            }
                            //==============
                            isEqualityFound = true;
                            break;
                        }
                    }
                    if (isEqualityFound == false)
                    {
                        // A first-side column with no partner is marked as missing from the second
                        // table.
                        tn1.MyDifference = enumDifferenceType.notExist;
                    }
                }

                // Nodes left unpaired on the second side do not exist on the first
                foreach (myTreeNode tn2 in tnColl2.Nodes)
                {
                    // Example: first side A, B and second side B, C. After the first loop A is
                    // notExist and B is paired, while C still holds none here and becomes
                    // notExist.
                    if (tn2.MyDifference == enumDifferenceType.none)
                    {
                        tn2.MyDifference = enumDifferenceType.notExist;
                    }
                }
                // LineUp nodes
                EngineMain.LineUpNodes(tnColl1, tnColl2);
            }
        }
        //==============================================
        public void FindEquivalentNodes(myTreeNode tnColl1, myTreeNode tnColl2)
        {
            // Applies the same pairing rule as the columns, without the option check, to the
            // index, foreign key, trigger and statistic groups.
            bool isEqualityFound;
            foreach (myTreeNode tn1 in tnColl1.Nodes)
            {
                isEqualityFound = false;
                foreach (myTreeNode tn2 in tnColl2.Nodes)
                {
                    // Example: "IX_A" and "ix_a" pair here because case is ignored, but IsEqual
                    // for an Index also compares Name exactly, so that pair is marked Different.
                    if (tn1.Name.ToLower() == tn2.Name.ToLower())
                    {
                        tn1.EquivalentNode = tn2;
                        // IsEqual(object, object) picks the typed overload from the runtime types
                        // of both stored objects; objects of two different types compare as false.
                        if (IsEqual(tn1.smoObject, tn2.smoObject))
                        {
                            tn1.MyDifference = enumDifferenceType.equal;
                            tn2.MyDifference = enumDifferenceType.equal;
                        }
                        else
                        {
                            tn1.MyDifference = enumDifferenceType.Different;
                            tn2.MyDifference = enumDifferenceType.Different;
                        }
                        //==============
                        isEqualityFound = true;
                        break;
                    }
                }
                if (isEqualityFound == false)
                {
                    // The item exists only in the first database's group.
                    tn1.MyDifference = enumDifferenceType.notExist;
                }
            }

            // Nodes left unpaired on the second side do not exist on the first
            foreach (myTreeNode tn2 in tnColl2.Nodes)
            {
                if (tn2.MyDifference == enumDifferenceType.none)
                {
                    tn2.MyDifference = enumDifferenceType.notExist;
                }
            }
            // LineUp nodes
            EngineMain.LineUpNodes(tnColl1, tnColl2);
        }
        #endregion
        //####################################################
        //####################################################
        #region Scripter
        //==============================================
        private void ScriptObject(Table sp, myTreeNode tn)
        {
            // strSp starts empty, so a table that neither scripting attempt can handle ends up
            // with SqlText "".
            string strSp = "";
            string strSpName = "";

            try
            {
                // The name is read before scripting so the error message below can name the table
                // even when Script throws.
                strSpName = sp.Name;
                strSp = Common.StingCollectionsToString(sp.Script());
            }
            catch
            {
                // The retry scripts with NoCollation set, which leaves collation clauses out of
                // the script, and it runs only when the plain attempt threw.
                try
                {
                    ScriptingOptions options = new ScriptingOptions();
                    options.NoCollation = true;

                    strSp = Common.StingCollectionsToString(sp.Script(options));
                }
                catch (Exception exp)
                {
                    // Only the retry's error is queued, with the table name; the exception from
                    // the first attempt is dropped.
                    Parent.comparintProcessStatus.AddErrorInQueue("Error occurred while scripting Tables (" + strSpName + ").", exp.Message);
                }
            }

            // SqlText is assigned on every path, including after both attempts fail.
            tn.SqlText = strSp;
        }
        #endregion
        //####################################################
        //####################################################
        #region IsEqual
        //==============================================
        private bool IsEqual (object ob1, object ob2)
        {
            //====
            if (ob1.GetType()== typeof(Column) && ob2.GetType() == typeof(Column))
            {
                // The casts choose the typed Column overload at compile time; without them this
                // call would select the object overload again.
                return IsEqual((Column)ob1, (Column)ob2);
            }
            //====
            if (ob1.GetType() == typeof(Table) && ob2.GetType() == typeof(Table))
            {
                return IsEqual((Table)ob1, (Table)ob2);
            }
            //====
            if (ob1.GetType() == typeof(Microsoft.SqlServer.Management.Smo.Index) && ob2.GetType() == typeof(Microsoft.SqlServer.Management.Smo.Index))
            {
                return IsEqual((Microsoft.SqlServer.Management.Smo.Index)ob1, (Microsoft.SqlServer.Management.Smo.Index)ob2);
            }
            //====
            if (ob1.GetType() == typeof(Trigger) && ob2.GetType() == typeof(Trigger))
            {
                return IsEqual((Trigger)ob1, (Trigger)ob2);
            }
            //====
            if (ob1.GetType() == typeof(Microsoft.SqlServer.Management.Smo.ForeignKey) && ob2.GetType() == typeof(Microsoft.SqlServer.Management.Smo.ForeignKey))
            {
                return IsEqual((Microsoft.SqlServer.Management.Smo.ForeignKey)ob1, (Microsoft.SqlServer.Management.Smo.ForeignKey)ob2);
            }
            if (ob1.GetType() == typeof(Microsoft.SqlServer.Management.Smo.Statistic) && ob2.GetType() == typeof(Microsoft.SqlServer.Management.Smo.Statistic))
            {
                return IsEqual((Microsoft.SqlServer.Management.Smo.Statistic)ob1, (Microsoft.SqlServer.Management.Smo.Statistic)ob2);
            }
            // Reached when the two objects differ in runtime type or have a type with no overload
            // here. GetType is compared exactly, so an object of a derived type also ends here.
            return false;
        }
        //==============================================
        private bool IsEqual(Table tb1, Table tb2)
        {
            //==
            if (tb1 == tb2)
            {
                // The same object on both sides is equal without reading any property.
                return true;
            }
            //==
            return (
                   tb1.FileGroup == tb2.FileGroup &&
                   tb1.IsPartitioned == tb2.IsPartitioned &&
                   tb1.PartitionScheme == tb2.PartitionScheme &&
                   tb1.Replicated == tb2.Replicated &&
                   tb1.Schema == tb2.Schema &&
                   tb1.TextFileGroup == tb2.TextFileGroup &&
                   tb1.IsIndexable == tb2.IsIndexable &&
                   tb1.Name == tb2.Name
               );
        }
        //==============================================
        private bool IsEqual(Column col1, Column col2)
        {
            //==
            if (col1 == col2)
            {
                return true;
            }
            //==
            bool truthness = true;

            //=======================
            string name1 = "";
            string name2 = "";
            // If a property read throws, the error is queued and the pair counts as different.
            try
            {
                // Both names are read first so the error message can name the columns; if reading
                // a name throws, the message shows an empty name.
                name1 = col1.Name;
                name2 = col2.Name;

                // Each bracketed term passes outright when its Ignore switch is on, and the other
                // terms must match exactly. Example: with IgnoreCollumn_AllowNulls on, a NOT NULL
                // column and a nullable column of the same type and size compare equal.
                if ((DBCompare.Options.Options.IgnoreCollumn_ANSI_PADDING || col1.AnsiPaddingStatus == col2.AnsiPaddingStatus) &&
                    (DBCompare.Options.Options.IgnoreCollumn_Collation || col1.Collation == col2.Collation) &&
                    col1.Computed == col2.Computed &&
                    col1.ComputedText == col2.ComputedText &&
                    col1.DataType.Name == col2.DataType.Name &&
                    col1.DataType.NumericPrecision == col2.DataType.NumericPrecision &&
                    col1.DataType.NumericScale == col2.DataType.NumericScale &&
                    col1.DataType.SqlDataType == col2.DataType.SqlDataType &&
                    col1.DataType.Schema == col2.DataType.Schema &&
                    col1.DataType.MaximumLength == col2.DataType.MaximumLength &&
                    col1.Default == col2.Default &&
                    col1.DefaultSchema == col2.DefaultSchema &&
                    col1.Identity == col2.Identity &&
                    (DBCompare.Options.Options.IgnoreCollumn_IdentiyIncrement || col1.IdentityIncrement == col2.IdentityIncrement) &&
                    (DBCompare.Options.Options.IgnoreCollumn_IdentiySpeed || col1.IdentitySeed == col2.IdentitySeed) &&
                    (DBCompare.Options.Options.IgnoreCollumn_Not_For_Replication || col1.NotForReplication == col2.NotForReplication) &&
                    col1.IsPersisted == col2.IsPersisted &&
                    col1.RowGuidCol == col2.RowGuidCol &&
                    (DBCompare.Options.Options.IgnoreCollumn_AllowNulls || col1.Nullable == col2.Nullable) &&
                    col1.Rule == col2.Rule &&
                    col1.RuleSchema == col2.RuleSchema &&
                    (DBCompare.Options.Options.IgnoreFillTextIndexes || col1.IsFullTextIndexed == col2.IsFullTextIndexed)
                   )
                {
                    truthness = true;
                }
                else
                {
                    truthness = false;
                }

                // Default constraints
                if (col1.DefaultConstraint != null && col2.DefaultConstraint != null)
                {
                    // When both columns have a default constraint, only its Text decides, so two
                    // constraints with different names but the same definition text match.
                    truthness = truthness && col1.DefaultConstraint.Text == col2.DefaultConstraint.Text;
                }
                else
                {
                    // Otherwise both columns must lack one, so a constraint on only one side makes
                    // them differ. Because of the && an earlier false is never turned back to
                    // true.
                    truthness = truthness && col1.DefaultConstraint == null && col2.DefaultConstraint == null;
                }
            }
            catch (Exception exp)
            {
                // An exception from any SMO property read ends the comparison as different and is
                // queued with the two names.
                truthness = false;
                Parent.comparintProcessStatus.AddErrorInQueue("Error occurred while comparing columns (" + name1 + ", " + name2 + ").", exp.Message);
            }
            //=============================================
            return truthness;
        }
        //==============================================
        public bool IsEqual(Microsoft.SqlServer.Management.Smo.Index ind1, Microsoft.SqlServer.Management.Smo.Index ind2)
        {
            //==
            if (ind1 == ind2)
            {
                return true;
            }
            //==
            bool truthness = true;

            //=====================================
            string name1 = "";
            string name2 = "";
            try
            {
                name1 = ind1.Name;
                name2 = ind2.Name;

                // FileGroup and FillFactor can each be skipped by a switch, while every other
                // listed property, including Name with its exact case, must match. The indexed
                // columns are checked next, but the && skips that check once the properties
                // already differ.
                truthness = (DBCompare.Options.Options.IgnoreIndexes_FileGroup || ind1.FileGroup == ind2.FileGroup) &&
                            (DBCompare.Options.Options.IgnoreIndexes_FillFactor || ind1.FillFactor == ind2.FillFactor) &&
                            (ind1.IgnoreDuplicateKeys == ind2.IgnoreDuplicateKeys) &&
                            (ind1.IndexKeyType == ind2.IndexKeyType) &&
                            (ind1.IsClustered == ind2.IsClustered) &&
                            (ind1.IsDisabled == ind2.IsDisabled) &&
                            (ind1.IsFullTextKey == ind2.IsFullTextKey) &&
                            (ind1.IsPartitioned == ind2.IsPartitioned) &&
                            (ind1.IsUnique == ind2.IsUnique) &&
                            (ind1.IsXmlIndex == ind2.IsXmlIndex) &&
                            (ind1.MaximumDegreeOfParallelism == ind2.MaximumDegreeOfParallelism) &&
                            (ind1.Name == ind2.Name) &&
                            (ind1.NoAutomaticRecomputation == ind2.NoAutomaticRecomputation) &&
                            (ind1.CompactLargeObjects == ind2.CompactLargeObjects) &&
                            (ind1.DisallowPageLocks == ind2.DisallowPageLocks) &&
                            (ind1.DisallowRowLocks == ind2.DisallowRowLocks) &&
                            (ind1.IsIndexOnComputed == ind2.IsIndexOnComputed) &&
                            (ind1.OnlineIndexOperation == ind2.OnlineIndexOperation) &&
                            (ind1.PartitionScheme == ind2.PartitionScheme) &&
                            (ind1.SortInTempdb == ind2.SortInTempdb) &&
                            (ind1.PadIndex == ind2.PadIndex);

                // Indexed columns
                truthness = truthness && IsEqual(ind1.IndexedColumns, ind2.IndexedColumns);
            }
            catch (Exception exp)
            {
                // A failed property read counts as different and is queued with both index names.
                truthness = false;
                Parent.comparintProcessStatus.AddErrorInQueue("Error occurred while comparing Indexes (" + name1 + ", " + name2 + ").", exp.Message);
            }
            //=============================================
            return truthness;
        }
        //==============================================
        public bool IsEqual(IndexedColumnCollection ind1, IndexedColumnCollection ind2)
        {
            //==
            if (ind1 == ind2)
            {
                return true;
            }
            //==
            if (ind1.Count != ind2.Count)
            {
                // Different counts decide at once. With equal counts and unique names, finding
                // every first-side name on the second side proves that both sides hold the same
                // set of names.
                return false;
            }
            //==
            bool truthness = true;
            // Order is not compared: (A asc, B desc) equals (B desc, A asc), while (A asc) and (A
            // desc) differ. The loop keeps going after a mismatch but can only set the result to
            // false.
            foreach (IndexedColumn ic in ind1)
            {
                // The lookup goes by name through the collection's indexer, so a column's position
                // plays no part.
                if (ind2.Contains(ic.Name))
                {
                    if (ic.Descending != ind2[ic.Name].Descending)
                    {
                        truthness = false;
                    }
                }
                else
                {
                    truthness = false;
                }
            }
            //=============================================
            return truthness;
        }
        //==============================================
        public bool IsEqual(Trigger tr1, Trigger tr2)
        {
            //==
            if (tr1 == tr2)
            {
                return true;
            }
            //==
            bool truthness = true;

            //=====================================
            string name1 = "";
            string name2 = "";
            try
            {
                name1 = tr1.Name;
                name2 = tr2.Name;

                // IsCLRDisabled skips the assembly, class and method names. The create and modify
                // dates count only when their switches are off, and then identical triggers
                // created at different times differ.
                truthness = (DBCompare.Options.Options.IgnoreTriggers_AllowNulls || tr1.AnsiNullsStatus == tr2.AnsiNullsStatus) &&
                    (DBCompare.Options.Options.IsCLRDisabled || tr1.AssemblyName == tr2.AssemblyName) &&
                    (DBCompare.Options.Options.IsCLRDisabled || tr1.ClassName == tr2.ClassName) &&
                    (DBCompare.Options.Options.IsCLRDisabled || tr1.MethodName == tr2.MethodName) &&
                    (DBCompare.Options.Options.IgnoreTriggers_CreateDate || tr1.CreateDate == tr2.CreateDate) &&
                    (DBCompare.Options.Options.IgnoreTriggers_LastModifiedDate || tr1.DateLastModified == tr2.DateLastModified) &&
                    (tr1.Delete == tr2.Delete) &&
                    (tr1.DeleteOrder == tr2.DeleteOrder) &&
                    (tr1.ExecutionContext == tr2.ExecutionContext) &&
                    (tr1.ExecutionContextPrincipal == tr2.ExecutionContextPrincipal) &&
                    (tr1.ImplementationType == tr2.ImplementationType) &&
                    (tr1.Insert == tr2.Insert) &&
                    (tr1.InsertOrder == tr2.InsertOrder) &&
                    (tr1.InsteadOf == tr2.InsteadOf) &&
                    (tr1.IsEnabled == tr2.IsEnabled) &&
                    (tr1.IsEncrypted == tr2.IsEncrypted) &&
                    (DBCompare.Options.Options.IgnoreTriggers_Not_For_Replication || tr1.NotForReplication == tr2.NotForReplication) &&
                    (DBCompare.Options.Options.IgnoreTriggers_QuotedIdentifierStatus || tr1.QuotedIdentifierStatus == tr2.QuotedIdentifierStatus) &&
                    (tr1.Name == tr2.Name) &&
                    (tr1.TextMode == tr2.TextMode) &&
                    (tr1.Update == tr2.Update) &&
                    (tr1.UpdateOrder == tr2.UpdateOrder);

                // TextMode already had to match above. When the properties already differ the &&
                // skips these text reads, and both texts are lowercased before they are passed to
                // Common.IsStringsEqual, so a change in letter case alone does not reach that
                // comparison.
                if (tr1.TextMode == true)
                {
                    truthness = truthness && Common.IsStringsEqual(tr1.TextBody.ToLower(), tr2.TextBody.ToLower());
                    truthness = truthness && Common.IsStringsEqual(tr1.TextHeader.ToLower(), tr2.TextHeader.ToLower());
                }
            }
            catch (Exception exp)
            {
                // A failed read counts as different and is queued with both trigger names.
                truthness = false;
                Parent.comparintProcessStatus.AddErrorInQueue("Error occurred while comparing Triggers (" + name1 + ", " + name2 + ").", exp.Message);
            }
            //=============================================
            return truthness;
        }
        //==============================================
        public bool IsEqual(Microsoft.SqlServer.Management.Smo.ForeignKey fk1, Microsoft.SqlServer.Management.Smo.ForeignKey fk2)
        {
            //==
            if (fk1 == fk2)
            {
                return true;
            }
            //==
            bool truthness = true;

            //=====================================
            string name1 = "";
            string name2 = "";
            try
            {
                name1 = fk1.Name;
                name2 = fk2.Name;

                // Delete action, update action and IsChecked can each be skipped by a switch. The
                // referenced table, its schema, the referenced key and Name are compared as exact
                // strings.
                truthness = (DBCompare.Options.Options.IgnoreForeignKey_DeleteAction || fk1.DeleteAction == fk2.DeleteAction) &&
                    (DBCompare.Options.Options.IgnoreForeignKey_IsChecked || fk1.IsChecked == fk2.IsChecked) &&
                    (fk1.IsEnabled == fk2.IsEnabled) &&
                    (DBCompare.Options.Options.IgnoreForeignKey_UpdateAction || fk1.UpdateAction == fk2.UpdateAction) &&
                    (fk1.ScriptReferencedTable == fk2.ScriptReferencedTable) &&
                    (fk1.ReferencedKey == fk2.ReferencedKey) &&
                    (fk1.ReferencedTable == fk2.ReferencedTable) &&
                    (fk1.ReferencedTableSchema == fk2.ReferencedTableSchema) &&
                    (fk1.Name == fk2.Name);

                // The column list is checked only when everything else matched, through the
                // ForeignKeyColumnCollection overload.
                truthness = truthness && IsEqual(fk1.Columns, fk2.Columns);
            }
            catch (Exception exp)
            {
                truthness = false;
                Parent.comparintProcessStatus.AddErrorInQueue("Error occurred while comparing Foreign Keys (" + name1 + ", " + name2 + ").", exp.Message);
            }
            //=============================================
            return truthness;
        }
        //==============================================
        public bool IsEqual(Microsoft.SqlServer.Management.Smo.Statistic st1, Microsoft.SqlServer.Management.Smo.Statistic st2)
        {
            //==
            if (st1 == st2)
            {
                return true;
            }
            //==
            bool truthness = true;

            //=====================================
            string name1 = "";
            string name2 = "";
            try
            {
                name1 = st1.Name;
                name2 = st2.Name;

                // Only four properties and the name are compared. Each property has its own Ignore
                // switch, but Name must always match exactly.
                truthness = (DBCompare.Options.Options.IgnoreStatistics_FileGroup || st1.FileGroup == st2.FileGroup) &&
                    (DBCompare.Options.Options.IgnoreStatistics_NoAutoRecomp || st1.NoAutomaticRecomputation == st2.NoAutomaticRecomputation) &&
                    (DBCompare.Options.Options.IgnoreStatistics_IsIndexCreation || st1.IsFromIndexCreation == st2.IsFromIndexCreation) &&
                    (DBCompare.Options.Options.IgnoreStatistics_Autocreated || st1.IsAutoCreated == st2.IsAutoCreated) &&
                    (st1.Name == st2.Name);
            }
            catch (Exception exp)
            {
                // A failed read counts as different and is queued with both statistic names.
                truthness = false;
                Parent.comparintProcessStatus.AddErrorInQueue("Error occurred while comparing Statistics (" + name1 + ", " + name2 + ").", exp.Message);
            }
            //=============================================
            return truthness;
        }
        //==============================================
        public bool IsEqual(ForeignKeyColumnCollection fkc1, ForeignKeyColumnCollection fkc2)
        {
            //==
            if (fkc1 == fkc2)
            {
                return true;
            }
            //==
            if (fkc1.Count != fkc2.Count)
            {
                // As with indexed columns, equal counts together with the name lookup below cover
                // both directions.
                return false;
            }
            //==
            bool truthness = true;
            // Columns pair by name in any order, and each pair must point to the same referenced
            // column, for example CustomerId referencing Id on both sides.
            foreach (ForeignKeyColumn fkc in fkc1)
            {
                if (fkc2.Contains(fkc.Name))
                {
                    if (fkc.ReferencedColumn != fkc2[fkc.Name].ReferencedColumn)
                    {
                        truthness = false;
                    }
                }
                else
                {
                    // A first-side column that is missing from the second key makes the keys
                    // differ.
                    truthness = false;
                }
            }
            //=============================================
            return truthness;
        }
        #endregion
        //####################################################
    }
}
