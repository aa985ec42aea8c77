/*
 * Builds and compares tree nodes for the full-text catalogs of the two SMO databases held by
 * EngineMain. CreateNodes fills each side's branch, scripting each catalog into its node's SqlText
 * and counting progress. FindEquivalentNodes pairs the nodes by name, marks each pair through
 * IsEqual, marks unmatched nodes as not existing and lines the two lists up. CreateNodes must run
 * first, since matching reads the nodes and smoObject values it creates.
 */
using System;
using System.Windows.Forms;
using Microsoft.SqlServer.Management.Smo;

using DBCompare.Controls;

namespace DBCompare.Engine
{
    public class EngineFullTextCatalogs
    {
        public EngineMain Parent;
        public EngineFullTextCatalogs(EngineMain _em)
        {
            Parent = _em;
        }

        private void CreateNodes(Microsoft.SqlServer.Management.Smo.Database db, myTreeNode tnParent)
        {
            // Counts catalogs for the branch label, so three catalogs give "Full Text Catalogs
            // (3)".
            int cnt = 0;
            // Clearing first keeps a second run from appending duplicate nodes.
            tnParent.Nodes.Clear();
            myTreeNode tn;

            foreach (FullTextCatalog sp in db.FullTextCatalogs)
            {
                Parent.comparintProcessStatus.IncProcessedObjects();
                tn = new myTreeNode(sp.Name, enumTreeNodeType.FullTextCatalog, sp);
                ScriptObject(sp, tn);
                tnParent.Nodes.Add(tn);
                ++cnt;
            }
            tnParent.Text = "Full Text Catalogs (" + cnt.ToString() + ")";
        }

        public void CreateNodes()
        {
            Parent.comparintProcessStatus.AddMessegeInQueue("Comparing Full Text Catalogs...");
            CreateNodes(Parent.oDb1, Parent.tvCommparer.tnFullTextCatalogs1);
            CreateNodes(Parent.oDb2, Parent.tvCommparer.tnFullTextCatalogs2);
        }

        public void FindEquivalentNodes(myTreeNode tnColl1, myTreeNode tnColl2)
        {
            foreach (myTreeNode tn1 in tnColl1.Nodes)
            {
                Parent.comparintProcessStatus.AddMessegeInQueue("    " + tn1.Text);
                bool found = false;
                foreach (myTreeNode tn2 in tnColl2.Nodes)
                {
                    // Names match ignoring case, and the break stops at the first match on the
                    // second side.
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
                if (!found) tn1.MyDifference = enumDifferenceType.notExist;
            }
            // Second-side nodes still at none were never claimed by a first-side node, so they are
            // the ones missing from the first database.
            foreach (myTreeNode tn2 in tnColl2.Nodes)
            {
                if (tn2.MyDifference == enumDifferenceType.none) tn2.MyDifference = enumDifferenceType.notExist;
            }
            EngineMain.LineUpNodes(tnColl1, tnColl2);
        }

        public bool IsEqual(object ob1, object ob2)
        {
            FullTextCatalog sp1 = (FullTextCatalog)ob1;
            FullTextCatalog sp2 = (FullTextCatalog)ob2;

            // The same reference, or two nulls, counts as equal; a null on only one side throws
            // inside the try below and reports as different.
            if (sp1 == sp2) return true;

            // If reading a property throws, the error is queued and the pair reports as
            // different.
            bool ret = true;
            // The names are read first so the error message can name the pair; if reading Name
            // throws, they stay empty.
            string spName = "";
            string spName2 = "";
            try
            {
                spName = sp1.Name;
                spName2 = sp2.Name;
                // Name is compared case-sensitively here, so "Cat" and "cat" are paired by the
                // matching loop yet reported as Different.
                ret = (sp1.FileGroup == sp2.FileGroup
                    && sp1.IsAccentSensitive == sp2.IsAccentSensitive
                    && sp1.IsDefault == sp2.IsDefault
                    && sp1.Owner == sp2.Owner
                    && sp1.Name == sp2.Name
                );
            }
            catch (Exception ex)
            {
                ret = false;
                Parent.comparintProcessStatus.AddErrorInQueue("Error occurred while comparing Full Text Catalogs (" + spName + ", " + spName2 + ").", ex.Message);
            }
            return ret;
        }

        private void ScriptObject(FullTextCatalog sp, myTreeNode tn)
        {
            string ss = "";
            string spName = "";
            try
            {
                spName = sp.Name;
                ss = Common.StingCollectionsToString(sp.Script());
            }
            catch (Exception ex)
            {
                Parent.comparintProcessStatus.AddErrorInQueue("Error occurred while scripting Full Text Catalog (" + spName + ").", ex.Message);
            }
            // When scripting fails, the node still gets an empty SqlText and is added to the tree.
            tn.SqlText = ss;
        }
    }
}
