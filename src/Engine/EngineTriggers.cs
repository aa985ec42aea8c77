/*
 * Builds tree nodes for the database-level DDL triggers of two databases and marks each node as
 * equal, different or missing on the other side. CreateNodes fills one parent node per database
 * from the SMO trigger collection and keeps the SQL text of text-mode triggers.
 * FindEquivalentNodes pairs the children of two parent nodes by name, asks IsEqual about each
 * pair, then lines both lists up through EngineMain.LineUpNodes. Progress messages and comparison
 * errors go to the status queue of the EngineMain given to the constructor.
 */
using System;
using System.Windows.Forms;

using DBCompare.Controls;
using DBCompare.Options;

using Microsoft.SqlServer.Management.Smo;
using Microsoft.SqlServer.Management.Common;

namespace DBCompare.Engine
{
    public class EngineTriggers
    {
        /// <summary>
        /// Supplies the two SMO databases, the tree nodes that receive the triggers and the status
        /// queue used for progress and errors.
        /// </summary>
        public EngineMain Parent;

        public EngineTriggers(EngineMain _em)
        {
            this.Parent = _em;
        }

        #region Create nodes methods
        private void CreateNodes(Database db, myTreeNode tnParent)
        {
            int i = 0;
            // Clearing first makes a repeated run rebuild the list instead of appending a second
            // copy of each trigger.
            tnParent.Nodes.Clear();
            foreach (DatabaseDdlTrigger smoTrigger in db.Triggers)
            {
                Parent.comparintProcessStatus.IncProcessedObjects();
                myTreeNode tn = new myTreeNode(smoTrigger.Name, enumTreeNodeType.DDLTrigger, smoTrigger);
                tnParent.Nodes.Add(tn);
                // Only text-mode triggers get SqlText; for any other trigger it stays unset.
                if (smoTrigger.TextMode)
                {
                    // Header and body are each trimmed and joined with one newline.
                    tn.SqlText = smoTrigger.TextHeader.Trim() + '\n' + smoTrigger.TextBody.Trim();
                }
                i++;
            }
            // The label carries the count, so three triggers give "Database Triggers (3)" and none
            // gives "Database Triggers (0)".
            tnParent.Text = "Database Triggers (" + i + ")";
        }

        public void CreateNodes()
        {
            Parent.comparintProcessStatus.AddMessegeInQueue("Comparing Database Triggers...");

            // The first database fills the side-1 node and the second fills the side-2 node,
            // matching the two sides used when the nodes are compared.
            this.CreateNodes(Parent.oDb1, Parent.tvCommparer.tnDDLTriggers1);
            this.CreateNodes(Parent.oDb2, Parent.tvCommparer.tnDDLTriggers2);
        }
        #endregion

        #region Find equivalents nodes
        public void FindEquivalentNodes(myTreeNode tnColl1, myTreeNode tnColl2)
        {
            foreach (myTreeNode tn1 in tnColl1.Nodes)
            {
                Parent.comparintProcessStatus.AddMessegeInQueue("    " + tn1.Text);

                bool isFound = false;
                foreach (myTreeNode tn2 in tnColl2.Nodes)
                {
                    // Names match case-insensitively, so "trg_Audit" pairs with "TRG_AUDIT"; the
                    // break keeps only the first match.
                    if (tn1.Name.ToLower() == tn2.Name.ToLower())
                    {
                        tn1.EquivalentNode = tn2;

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

                        isFound = true;
                        break;
                    }
                }

                if (!isFound)
                {
                    // An unmatched first-side node keeps no EquivalentNode.
                    tn1.MyDifference = enumDifferenceType.notExist;
                }
            }

            foreach (myTreeNode tn2 in tnColl2.Nodes)
            {
                // A second-side node still at none was never matched by the first loop, so it
                // exists only in the second database.
                if (tn2.MyDifference == enumDifferenceType.none)
                {
                    tn2.MyDifference = enumDifferenceType.notExist;
                }
            }

            EngineMain.LineUpNodes(tnColl1, tnColl2);
        }

        /// <summary>
        /// Compares two database DDL triggers. Each argument must be a DatabaseDdlTrigger, or the
        /// cast throws before the try block. If any property read throws, the error is queued and
        /// the pair counts as different.
        /// </summary>
        public bool IsEqual(object ob1, object ob2)
        {
            DatabaseDdlTrigger t1 = (DatabaseDdlTrigger)ob1;
            DatabaseDdlTrigger t2 = (DatabaseDdlTrigger)ob2;

            // Reference equality short-cuts the comparison when both arguments are the same
            // object.
            if (t1 == t2) // Same objects
                return true;

            bool result = true;
            // Starting both names as empty strings lets the catch block build its message even if
            // reading Name throws.
            string s1 = "";
            string s2 = "";
            try
            {
                s1 = t1.Name;
                s2 = t2.Name;
                // With CLR comparison disabled, assembly, class and method names never make a pair
                // different.
                result = result && (Options.Options.IsCLRDisabled || t1.AssemblyName == t2.AssemblyName);
                result = result && (Options.Options.IsCLRDisabled || t1.ClassName == t2.ClassName);
                result = result && (Options.Options.IsCLRDisabled || t1.MethodName == t2.MethodName);
                result = result && (t1.BodyStartIndex == t2.BodyStartIndex);

                #region Options === Not compare
                // Each Ignore option turns its property check into true, so that property cannot
                // make the pair different.
                result = result && (Options.Options.IgnoreDDLTriggers_CreateDate || t1.CreateDate == t2.CreateDate);
                result = result && (Options.Options.IgnoreDDLTriggers_LastModifiedDate || t1.DateLastModified == t2.DateLastModified);
                result = result && t1.ExecutionContext == t2.ExecutionContext;
                result = result && t1.ExecutionContextUser == t2.ExecutionContextUser;
                result = result && t1.ImplementationType == t2.ImplementationType;
                result = result && t1.IsEnabled == t2.IsEnabled;
                result = result && t1.IsEncrypted == t2.IsEncrypted;
                result = result && (Options.Options.IgnoreDDLTriggers_Not_For_Replication || t1.NotForReplication == t2.NotForReplication);
                #endregion

                // The events are compared by count and by the events themselves.
                result = result && (t1.Name == t2.Name && t1.DdlTriggerEvents.NumberOfElements == t2.DdlTriggerEvents.NumberOfElements
                    && t1.DdlTriggerEvents.ToString() == t2.DdlTriggerEvents.ToString());
                // Text mode must agree before any text is read.
                result = result && t1.TextMode == t2.TextMode;

                // Text is compared only when every earlier check passed, so pairs already known to
                // differ skip reading header and body.
                if (result)
                {
                    if (t1.TextMode)
                    {
                        // Header and body are lower-cased before comparison, so differences only
                        // in letter case do not count.
                        result = result && (Common.IsStringsEqual(t1.TextHeader.ToLower(), t2.TextHeader.ToLower()));
                        result = result && (Common.IsStringsEqual(t1.TextBody.ToLower(), t2.TextBody.ToLower()));
                        result = result && ((Options.Options.IgnoreDDLTriggers_AllowNulls || t1.AnsiNullsStatus == t2.AnsiNullsStatus) &&
                                            (Options.Options.IgnoreDDLTriggers_QuotedIdentifierStatus || t1.QuotedIdentifierStatus == t2.QuotedIdentifierStatus));
                    }
                }
            }
            catch (Exception e)
            {
                // A failed property read marks the pair different and queues the names read so far
                // with the error message.
                result = false;
                Parent.comparintProcessStatus.AddErrorInQueue("Error occurred while comparing DDL Triggers (" + s1 + ", " + s2 + ").", e.Message);
            }

            return result;
        }
        #endregion
    }
}
