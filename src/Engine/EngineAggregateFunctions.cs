/*
 * Lists the user-defined aggregates of both databases held by EngineMain as tree nodes, scripts
 * each one, and then pairs and marks the nodes across the two trees. CreateNodes fills both parent
 * nodes and counts every aggregate in the shared progress status. FindEquivalentNodes then matches
 * nodes by case-insensitive name, uses IsEqual on the attached SMO objects to mark each pair equal
 * or different, marks unmatched nodes as missing, and has EngineMain line the two lists up. SMO
 * errors are queued in the status object instead of being thrown.
 */
using System;
using System.Collections.Specialized;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;

namespace DBCompare.Engine
{
    public class EngineAggregateFunctions
    {
        public EngineMain Parent;
        public EngineAggregateFunctions(EngineMain _em)
        {
            Parent = _em;
        }

        /// <summary>
        /// Clearing the children first keeps a rerun from stacking duplicates. Each node is
        /// labelled schema.name, and the parent shows the count, e.g. "Aggregate Functions (3)".
        /// </summary>
        private void CreateNodes(Database db, DBCompare.Controls.myTreeNode tnParent)
        {
            int cnt = 0;
            tnParent.Nodes.Clear();
            foreach (UserDefinedAggregate ob in db.UserDefinedAggregates)
            {
                Parent.comparintProcessStatus.IncProcessedObjects();
                DBCompare.Controls.myTreeNode tn = new DBCompare.Controls.myTreeNode(ob.Schema + "." + ob.Name, DBCompare.Controls.enumTreeNodeType.AggregateFunction, ob);
                tnParent.Nodes.Add(tn);
                cnt++;
                ScriptObject(ob, tn);
            }
            tnParent.Text = "Aggregate Functions (" + cnt + ")";
        }
        /// <summary>
        /// Database 1 fills the first tree and database 2 the second. This must run before
        /// FindEquivalentNodes, which works on the nodes created here.
        /// </summary>
        public void CreateNodes()
        {
            Parent.comparintProcessStatus.AddMessegeInQueue("Comparing Aggregate Functions...");
            CreateNodes(Parent.oDb1, Parent.tvCommparer.tnAggregateFunctions1);
            CreateNodes(Parent.oDb2, Parent.tvCommparer.tnAggregateFunctions2);
        }
        /// <summary>
        /// The first name match wins, and both nodes get the same state, but only the first-side
        /// node records its partner. The second loop relies on the freshly built second-side nodes
        /// starting as none: any still at none had no partner and is marked notExist.
        /// </summary>
        public void FindEquivalentNodes(DBCompare.Controls.myTreeNode tnColl1, DBCompare.Controls.myTreeNode tnColl2)
        {
            foreach (DBCompare.Controls.myTreeNode tn1 in tnColl1.Nodes)
            {
                Parent.comparintProcessStatus.AddMessegeInQueue("    " + tn1.Text);
                bool bFound = false;
                foreach (DBCompare.Controls.myTreeNode tn2 in tnColl2.Nodes)
                {
                    if (tn1.Name.ToLower() == tn2.Name.ToLower())
                    {
                        tn1.EquivalentNode = tn2;

                        if (IsEqual(tn1.smoObject, tn2.smoObject))
                        {
                            tn1.MyDifference = DBCompare.Controls.enumDifferenceType.equal;
                            tn2.MyDifference = DBCompare.Controls.enumDifferenceType.equal;
                        }
                        else
                        {
                            tn1.MyDifference = DBCompare.Controls.enumDifferenceType.Different;
                            tn2.MyDifference = DBCompare.Controls.enumDifferenceType.Different;
                        }
                        bFound = true;
                        break;
                    }
                }
                if (!bFound)
                {
                    tn1.MyDifference = DBCompare.Controls.enumDifferenceType.notExist;
                }
            }
            foreach (DBCompare.Controls.myTreeNode tn2 in tnColl2.Nodes)
            {
                if (tn2.MyDifference == DBCompare.Controls.enumDifferenceType.none)
                {
                    tn2.MyDifference = DBCompare.Controls.enumDifferenceType.notExist;
                }
            }

            EngineMain.LineUpNodes(tnColl1, tnColl2);
        }
        public bool IsEqual(object ob1, object ob2)
        {
            UserDefinedAggregate f1 = (UserDefinedAggregate)ob1;
            UserDefinedAggregate f2 = (UserDefinedAggregate)ob2;

            // The same reference on both sides is equal without reading any properties.
            if (f1 == f2)
            {
                return (true);
            }

            bool bResult = true;

            string s1 = "";
            string s2 = "";
            // If a property read throws, the error is queued and the pair is treated as
            // different.
            try
            {
                s1 = f1.Name;
                s2 = f2.Name;

                // Assembly and class name are compared only when CLR comparison is enabled, and
                // the dates only when their ignore options are off. The return type, schema and
                // name must always match, and the name check is case-sensitive: "Agg" and "agg"
                // are paired by name but marked Different.
                bResult =((DBCompare.Options.Options.IsCLRDisabled || (f1.AssemblyName == f2.AssemblyName))

                &&((DBCompare.Options.Options.IsCLRDisabled ||(f1.ClassName == f2.ClassName)))

                &&((DBCompare.Options.Options.IgnoreAggregateFunctions_CreateDate || (f1.CreateDate == f2.CreateDate)))

                &&((DBCompare.Options.Options.IgnoreAggregateFunctions_LastModifiedDate || (f1.DateLastModified == f2.DateLastModified)))

                &&((f1.DataType.Name == f2.DataType.Name) &&
                (f1.DataType.NumericPrecision == f2.DataType.NumericPrecision) &&
                (f1.DataType.NumericScale == f2.DataType.NumericScale) &&
                (f1.DataType.SqlDataType == f2.DataType.SqlDataType) &&
                (f1.DataType.Schema == f2.DataType.Schema) &&
                (f1.DataType.MaximumLength == f2.DataType.MaximumLength) &&
                (f1.Schema == f2.Schema)
                )

                && (f1.Name == f2.Name));
            }
            catch (Exception e)
            {
                bResult = false;
                Parent.comparintProcessStatus.AddErrorInQueue("Error occurred while comparing User Defined Aggregate Functions (" + s1 + ", " + s2 + ").", e.Message);
            }
            return (bResult);
        }
        /// <summary>
        /// On a scripting failure the node still gets an empty SqlText, and the error is queued
        /// with the name if it was read.
        /// </summary>
        private void ScriptObject(UserDefinedAggregate sp, DBCompare.Controls.myTreeNode tn)
        {
            string DefinitionText = "";
            string s1 = "";
            try
            {
                s1 = sp.Name;
                StringCollection scriptSp = sp.Script();
                DefinitionText = Common.StingCollectionsToString(scriptSp);
            }
            catch (Exception e)
            {
                Parent.comparintProcessStatus.AddErrorInQueue("Error occurred while scripting Aggregate Function (" + s1 + ").", e.Message);
            }
            tn.SqlText = DefinitionText;
        }

    }
}
