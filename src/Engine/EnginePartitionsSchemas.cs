/*
 * Builds tree nodes for the partition schemes of two SMO databases, scripts each one, and marks
 * every node as equal, different or missing relative to the other database. CreateNodes fills both
 * parent nodes through the shared EngineMain and must run before FindEquivalentNodes.
 * FindEquivalentNodes pairs nodes by name, compares each pair with IsEqual, and then passes both
 * lists to EngineMain.LineUpNodes. Errors raised while comparing or scripting are queued on the
 * process status instead of being thrown.
 */
using System;
using DBCompare.Progress;
using DBCompare.Controls;
using Microsoft.SqlServer.Management.Smo;

namespace DBCompare.Engine
{
    class EnginePartitionsSchemas
    {
        /// <summary>
        /// Supplies both databases, the comparison tree and the status queue used by every method
        /// here.
        /// </summary>
        public EngineMain Parent;


        public EnginePartitionsSchemas(EngineMain _em)
        {
            Parent = _em;
        }


        private void CreateNodes(Database db, myTreeNode tnParent)
        {
            int count = 0;
            // Clearing first keeps a repeated run from duplicating children; the label then shows
            // the count, so three schemes give "PartitionSchemes (3)".
            tnParent.Nodes.Clear();
            myTreeNode tn;

            foreach (PartitionScheme ps in db.PartitionSchemes)
            {
                Parent.comparintProcessStatus.IncProcessedObjects();
                tn = new myTreeNode(ps.Name, enumTreeNodeType.PartitionScheme, ps);
                tnParent.Nodes.Add(tn);

                count++;
                // Each node gets its SQL text while it is built, before any comparison runs.
                ScriptObject(ps, tn);
            }
            tnParent.Text = "PartitionSchemes (" + count.ToString() + ")";
            
        }
        





        public void CreateNodes()
        {
            Parent.comparintProcessStatus.AddMessegeInQueue("Comparing PartitionScheme...");
            CreateNodes(Parent.oDb1, Parent.tvCommparer.tnPartitionsSchemas1);
            CreateNodes(Parent.oDb2, Parent.tvCommparer.tnPartitionsSchemas2);
        }


        public void FindEquivalentNodes(myTreeNode tnColl1, myTreeNode tnColl2)
        {
            bool found;
            foreach (myTreeNode tn1 in tnColl1.Nodes)
            {
                Parent.comparintProcessStatus.AddMessegeInQueue("    " + tn1.Text);
                found = false;
                foreach (myTreeNode tn2 in tnColl2.Nodes)
                {
                    // Names are lowercased, so "PS_Date" pairs with "ps_date", and the break keeps
                    // only the first match.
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
                        found = true;
                        break;
                    }
                }
                if (!found)
                {
                    tn1.MyDifference = enumDifferenceType.notExist;
                }
            }

            // set not exist on the other side
            foreach (myTreeNode tn2 in tnColl2.Nodes)
            {
                // Matched right-side nodes were already set to equal or Different in the first
                // loop, so any node still at none had no partner.
                if (tn2.MyDifference == enumDifferenceType.none)
                {
                    tn2.MyDifference = enumDifferenceType.notExist;
                }
            }

            // line up nodes
            EngineMain.LineUpNodes(tnColl1, tnColl2);
        }





        public bool IsEqual(object ob1, object ob2)
        {
            PartitionScheme ps1 = (PartitionScheme)ob1;
            PartitionScheme ps2 = (PartitionScheme)ob2;

            // Same reference, or both null, counts as equal. If only one is null, reading Name
            // throws inside the try, so the result is false and an error is queued.
            if (ps1 == ps2) return true;

            bool b = true;
            string s1 = "";
            string s2 = "";
            try
            {
                s1 = ps1.Name;
                s2 = ps2.Name;
                // Name is compared case-sensitively here, so "PS_Date" and "ps_date" are paired as
                // equivalent but reported as Different.
                b = ((ps1.PartitionFunction == ps2.PartitionFunction)
                    && (ps1.Name == ps2.Name));
                // File groups must also match for the schemes to count as equal.
                b = (b && Common.AreStingCollectionsEqual(ps1.FileGroups, ps2.FileGroups));


            }
            catch (Exception err)
            {
                b = false;
                Parent.comparintProcessStatus.AddErrorInQueue(
                    "Error occurred while comparing Partition Scheme ("
                    + s1 + ", " + s2 + ").",
                    err.Message);
            }
            return b;
        }
        private void ScriptObject(PartitionScheme sp, myTreeNode tn)
        {
            string s = " ";
            string psName = " ";
            try
            {
                psName = sp.Name;
                s = Common.StingCollectionsToString(sp.Script());
            }
            catch (Exception err)
            {
                Parent.comparintProcessStatus.AddErrorInQueue(
                    "Error occurred while scripting Partition Scheme ("
                    + psName + ").",
                    err.Message);
            }
            // If scripting failed, the node keeps the single-space text it was given at the start.
            tn.SqlText = s;
        }
    }
}
