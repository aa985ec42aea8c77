/*
 * Builds the partition function nodes for both databases, pairs them by name and marks each pair
 * equal or different. CreateNodes fills the two branches and scripts each function into its node's
 * SqlText. FindEquivalentNodes then matches the nodes, calls IsEqual for every pair it finds, and
 * hands both branches to EngineMain.LineUpNodes to align the rows. Errors from scripting or
 * comparison are queued on the parent's status object rather than thrown.
 */
using System;
using System.Windows.Forms;

using DBCompare.Controls;
using Microsoft.SqlServer.Management.Smo;

using Common = DBCompare.Common;

namespace DBCompare.Engine
{
    public class EnginePartitionFunctions
    {
        /// <summary>
        /// Gives access to both databases, the tree view branches and the status queue.
        /// </summary>
        public EngineMain Parent;

        public EnginePartitionFunctions(EngineMain _em) { Parent = _em; }

        /// <summary>
        /// Clears the branch first so a repeat run doesn't stack nodes. It then adds one node per
        /// function, counting each one toward progress; a database with three functions gets the
        /// label "Partition Functions (3)".
        /// </summary>
        private void CreateNodes(Database db, myTreeNode tnParent)
        {
            int cnt = 0;
            tnParent.Nodes.Clear();

            foreach (PartitionFunction pf in db.PartitionFunctions)
            {
                Parent.comparintProcessStatus.IncProcessedObjects();
                myTreeNode tn = new myTreeNode(pf.Name, enumTreeNodeType.PartitionFunction, pf);
                tnParent.Nodes.Add(tn);
                cnt++;
                ScriptObject(pf, tn);
            }
            tnParent.Text = "Partition Functions (" + cnt + ")";
        }

        public void CreateNodes()
        {
            Parent.comparintProcessStatus.AddMessegeInQueue("Comparing Partition Functions...");
            CreateNodes(Parent.oDb1, Parent.tvCommparer.tnPartitionFunctions1);
            CreateNodes(Parent.oDb2, Parent.tvCommparer.tnPartitionFunctions2);
        }

        public void FindEquivalentNodes(myTreeNode tnColl1, myTreeNode tnColl2)
        {
            // Pairing ignores case and takes the first side-2 name that matches. The link is set
            // only from the side-1 node to its partner.
            foreach (myTreeNode tn1 in tnColl1.Nodes)
            {
                Parent.comparintProcessStatus.AddMessegeInQueue("    " + tn1.Text);
                bool bFound = false;
                foreach (myTreeNode tn2 in tnColl2.Nodes)
                {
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
                        bFound = true;
                        break;
                    }
                }
                if (!bFound)
                {
                    tn1.MyDifference = enumDifferenceType.notExist;
                }
            }
            // Side-2 nodes still at none had no side-1 partner, so they become notExist. This
            // depends on the nodes starting at none.
            foreach (myTreeNode tn2 in tnColl2.Nodes)
            {
                if (tn2.MyDifference == enumDifferenceType.none) { tn2.MyDifference = enumDifferenceType.notExist; }
            }
            // Alignment has to come after marking, because LineUpNodes reads MyDifference and
            // EquivalentNode.
            EngineMain.LineUpNodes(tnColl1, tnColl2);
        }

        /// <summary>
        /// Returns true for the same instance without touching SMO. Any exception while reading
        /// properties is queued and the function returns false.
        /// </summary>
        public bool IsEqual(object ob1, object ob2)
        {
            PartitionFunction st1 = (PartitionFunction)ob1;
            PartitionFunction st2 = (PartitionFunction)ob2;
            if (st1 == st2) return true;
            bool ret = true; string ObjName1 = ""; string ObjName2 = "";

            try
            {
                ObjName1 = st1.Name;
                ObjName2 = st2.Name;
                // The name check is case-sensitive even though pairing was not, so "PF_Date"
                // against "pf_date" pairs up but counts as Different. CreateDate is skipped when
                // IgnorePartitionFunctions_CreateDate is set.
                ret = (Options.Options.IgnorePartitionFunctions_CreateDate||
                    st1.CreateDate == st2.CreateDate)
                    && st1.NumberOfPartitions == st2.NumberOfPartitions && st1.RangeType == st2.RangeType
                    && st1.Name == st2.Name;
                // The later checks sit behind &&, so they are skipped, along with their SMO reads,
                // once ret is false.
                ret = ret && AreRangeValuesEqual(st1.RangeValues, st2.RangeValues);
                ret = ret && AreRangePartitionFunctionParametersEqual(st1.PartitionFunctionParameters, st2.PartitionFunctionParameters);
            }
            catch (Exception ex)
            {
                ret = false;
                Parent.comparintProcessStatus.AddErrorInQueue("Error occurred while comparing Partition Functions (" + ObjName1 + ", " + ObjName2 + ").", ex.Message);
            }
            return ret;
        }
        /// <summary>
        /// Range boundaries must have the same length, and each boundary in the first array must
        /// appear in the second, compared as lower-cased strings. Order is therefore ignored: {10,
        /// 20} matches {20, 10}, while {10, 20} against {10, 30} fails.
        /// </summary>
        private bool AreRangeValuesEqual(Object[] ob1, Object[] ob2)
        {
            if (ob1.Length != ob2.Length) return false;
            foreach (Object o in ob1)
            {
                if (!Contains(o, ob2)) return false;
            }
            return true;
        }
        private bool Contains(Object InObject, Object[] objects)
        {
            foreach (Object o in objects) if (o.ToString().ToLower() == InObject.ToString().ToLower()) return true;
            return false;
        }
        /// <summary>
        /// Only the parameter count and the parameter names, ignoring case, are compared.
        /// </summary>
        private bool AreRangePartitionFunctionParametersEqual(PartitionFunctionParameterCollection ob1, PartitionFunctionParameterCollection ob2)
        {
            if (ob1.Count != ob2.Count) return false;
            foreach (PartitionFunctionParameter o in ob1)
            {
                if (!Contains(o, ob2)) return false;
            }
            return true;
        }
        private bool Contains(PartitionFunctionParameter InObject, PartitionFunctionParameterCollection objects)
        {
            foreach (PartitionFunctionParameter o in objects) if (o.Name.ToLower() == InObject.Name.ToLower()) return true;
            return false;
        }

        /// <summary>
        /// A scripting failure queues an error and leaves SqlText as an empty string, so the node
        /// still appears but without text.
        /// </summary>
        void ScriptObject(PartitionFunction sp, myTreeNode tn)
        {
            string objText = "";
            string ObjName = "";
            try
            {
                ObjName = sp.Name;
                objText = Common.StingCollectionsToString(sp.Script());
            }
            catch (Exception ex)
            {
                Parent.comparintProcessStatus.AddErrorInQueue("Error occurred while scripting Partition Function (" + ObjName + ").", ex.Message);
            }
            tn.SqlText = objText;
        }
    }
}
