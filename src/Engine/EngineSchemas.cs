/*
 * Builds and compares the schema lists of two SQL Server databases through SMO. CreateNodes fills
 * each database's schema tree node with one child per schema and stores each schema's generated
 * script on its node. It reports progress through the parent engine's status object.
 * FindEquivalentNodes then pairs the children of the two trees by name and marks each one equal,
 * different or missing, using IsEqual for matched pairs, before handing both collections to
 * EngineMain.LineUpNodes.
 */
using System;
using DBCompare;
using DBCompare.Controls;
using System.Windows.Forms;

namespace DBCompare.Engine
{
    class EngineSchemas
    {
        #region Variables
        public EngineMain Parent;
        #endregion
        #region Methods
        public EngineSchemas(EngineMain _em)
        {
            Parent = _em;
        }

        /// <summary>
        /// Clears the target node first so a repeated run does not add duplicate children; the
        /// counter feeds the label, so three schemas give "Schemas (3)".
        /// </summary>
        private void CreateNodes(Microsoft.SqlServer.Management.Smo.Database db, myTreeNode tnParent)
        {
            int i = 0;
            tnParent.Nodes.Clear();
            foreach (Microsoft.SqlServer.Management.Smo.Schema item in db.Schemas)
            {
                Parent.comparintProcessStatus.IncProcessedObjects();
                myTreeNode tnSchema = new myTreeNode(item.Name, enumTreeNodeType.Schema, item);
                tnParent.Nodes.Add(tnSchema);
                i++;
                ScriptObject(item, tnSchema);
            }
            tnParent.Text = "Schemas (" + i + ")";
        }
        public void CreateNodes()
        {
            Parent.comparintProcessStatus.AddMessegeInQueue("Comparing Schemas...");
            CreateNodes(Parent.oDb1, Parent.tvCommparer.tnSchemas1);
            CreateNodes(Parent.oDb2, Parent.tvCommparer.tnSchemas2);
            
        }
        public void FindEquivalentNodes(myTreeNode tnColl1, myTreeNode tnColl2)
        {
            bool bFound;

            foreach (myTreeNode tn1 in tnColl1.Nodes)
            {
                Parent.comparintProcessStatus.AddMessegeInQueue("    " + tn1.Text);
                bFound = false;
                foreach (myTreeNode tn2 in tnColl2.Nodes)
                {
                    // Names are compared ignoring case, so "Sales" pairs with "sales"; break keeps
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
                        bFound = true;
                        break;
                    }
                }
                // A first-side node with no name match exists only in the first database.
                if (!bFound)
                {
                    tn1.MyDifference = enumDifferenceType.notExist;
                }
            }
            // Second-side nodes still marked none were never matched above, so they exist only in
            // the second database.
            foreach (myTreeNode tn2 in tnColl2.Nodes)
            {
                if (tn2.MyDifference == enumDifferenceType.none)
                {
                    tn2.MyDifference = enumDifferenceType.notExist;
                }
            }
            EngineMain.LineUpNodes(tnColl1, tnColl2);
        }
        public bool IsEqual(Object ob1, Object ob2)
        {
            Microsoft.SqlServer.Management.Smo.Schema obj1 = (Microsoft.SqlServer.Management.Smo.Schema)ob1;
            Microsoft.SqlServer.Management.Smo.Schema obj2 = (Microsoft.SqlServer.Management.Smo.Schema)ob2;

            // Same reference means equal; otherwise equality needs identical Name and Owner, so a
            // pair that matched only by ignoring case is marked Different.
            if (obj1 == obj2) return true;

            bool bResult = (obj1.Name == obj2.Name && 
                obj1.Owner == obj2.Owner);
            return bResult;
        }
        private void ScriptObject(Microsoft.SqlServer.Management.Smo.Schema sp, myTreeNode tn)
        {
            string sText = "";
            string sName = "";
            // If scripting throws, the error is queued and sText stays empty, so the node still
            // gets an empty SqlText rather than being skipped.
            try
            {
                sName = sp.Name;
                sText = Common.StingCollectionsToString(sp.Script());
            }
            catch (Exception ex)
            {
                Parent.comparintProcessStatus.AddErrorInQueue("Error occurred while scripting Schema (" + sName + ").", ex.Message);
            }
            tn.SqlText = sText;
        }
        #endregion
    }
}
