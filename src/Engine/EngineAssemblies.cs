/*
 * Builds and compares the assembly branches of a two-database comparison tree. CreateNodes fills
 * one node per assembly for each database. FindEquivalentNodes then pairs the two branches by
 * case-insensitive name and uses IsEqual to mark each pair equal or Different, or to mark a node
 * notExist. It finally hands both branches to EngineMain.LineUpNodes. CreateNodes must run first,
 * because the pairing reads the children it adds.
 */
using System;
using Microsoft.SqlServer.Management.Smo;
using System.Windows.Forms;
using DBCompare.Controls;
using DBCompare.Options;

namespace DBCompare.Engine
{
    public class EngineAssemblies
    {
        /// <summary>
        /// Shared engine that supplies oDb1, oDb2, tvCommparer and comparintProcessStatus to every
        /// method here, so it must be set before any call.
        /// </summary>
        public EngineMain Parent; 
        public EngineAssemblies(EngineMain _em)
        {
            Parent = _em; 
        }

        private void CreateNodes(Database db, myTreeNode tnParent)
        {
            int cnt = 0; 
            // Clearing first lets a repeated run rebuild the branch instead of appending
            // duplicates; the label is rewritten with the new count, e.g. three assemblies give
            // "Assemblies (3)".
            tnParent.Nodes.Clear();
            foreach (SqlAssembly u in db.Assemblies)
            {
                Parent.comparintProcessStatus.IncProcessedObjects();
                myTreeNode tn = new myTreeNode(u.Name, enumTreeNodeType.Assemblie, u);
                tnParent.Nodes.Add(tn);

                cnt++;

            }

            tnParent.Text = "Assemblies (" + cnt + ")";
        }

        public void CreateNodes()
        {
            Parent.comparintProcessStatus.AddMessegeInQueue("Comparing Assemblies..."); 

            //create nodes for each assembly in both databases
            CreateNodes(Parent.oDb1, Parent.tvCommparer.tnAssemblies1);
            CreateNodes(Parent.oDb2, Parent.tvCommparer.tnAssemblies2);
        }

        public void FindEquivalentNodes(myTreeNode tnColl1, myTreeNode tnColl2)
        {

            foreach (myTreeNode tn1 in tnColl1.Nodes) //find equivalent nodes and increase equal didderent nodes
            {
                Parent.comparintProcessStatus.AddMessegeInQueue("    " + tn1.Text); 

                bool bFound = false;
                foreach (myTreeNode tn2 in tnColl2.Nodes)
                {
                    // Names are lowercased, so "Util" pairs with "util"; the break keeps only the
                    // first such match.
                    if (tn1.Name.ToLower() == tn2.Name.ToLower()) //one we found a node in tn2 that has same name as in tn1 (string comparison)
                    {
                        tn1.EquivalentNode = tn2; //mark it up
                        // IsEqual compares Name case-sensitively, so the "Util"/"util" pair above
                        // ends up Different, not equal.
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
                    } //if(tn1.Text.ToLower() == tn2.Text.ToLower())
                }

                if (!bFound)
                    tn1.MyDifference = enumDifferenceType.notExist;
            } //foreach (TreeNode tn in tnColl1.Nodes)

            // Second-side nodes still at none were never paired above, so they exist only in the
            // second database.
            foreach (myTreeNode tn2 in tnColl2.Nodes)
                if (tn2.MyDifference == enumDifferenceType.none)
                    tn2.MyDifference = enumDifferenceType.notExist;

            EngineMain.LineUpNodes(tnColl1, tnColl2);
        }

        public bool IsEqual(object ob1, object ob2)
        {
            // The casts sit outside the try, so a non-assembly argument throws to the caller
            // instead of being logged.
            SqlAssembly SqlAssembly1, SqlAssembly2;
            SqlAssembly1 = (SqlAssembly)ob1;
            SqlAssembly2 = (SqlAssembly)ob2;
            // With CLR comparison switched off in Options, every paired assembly counts as equal
            // without its properties being read.
            if (SqlAssembly1 == SqlAssembly2 || Options.Options.IsCLRDisabled)
                return true;

            bool bRet = true;
            string sName = ""; //for logging errors
            string sName2 = ""; //for logging errors
            try
            {
                sName = SqlAssembly1.Name; 
                sName2 = SqlAssembly2.Name; 

                // CreateDate is skipped when IgnoreAssemblies_CreateDate is set; && stops reading
                // properties at the first mismatch.
                bRet = SqlAssembly1.AssemblySecurityLevel == SqlAssembly2.AssemblySecurityLevel 
                    && (Options.Options.IgnoreAssemblies_CreateDate || SqlAssembly1.CreateDate == SqlAssembly2.CreateDate) 
                    && SqlAssembly1.Culture == SqlAssembly2.Culture && SqlAssembly1.IsVisible == SqlAssembly2.IsVisible
                    && SqlAssembly1.Owner == SqlAssembly2.Owner && SqlAssembly1.Name == SqlAssembly2.Name && SqlAssembly1.Version == SqlAssembly2.Version;
            }
            catch (Exception ex)
            {
                // Any failure makes the pair Different and queues an error with whatever names
                // were read so far, possibly empty.
                bRet = false;
                Parent.comparintProcessStatus.AddErrorInQueue("Error occurred while comparing Assemblies (" + sName + ", " + sName2 + ").", ex.Message); 
            }
            return bRet;
        }

        private void ScriptObject(SqlAssembly sp, myTreeNode tn)
        {
            string sTextSql = "";
            string sName = ""; //for logging errors
            try
            {
                sName = sp.Name;
                sTextSql = Common.StingCollectionsToString(sp.Script());
            }
            catch (Exception ex)
            {
                Parent.comparintProcessStatus.AddErrorInQueue("Error occurred while scripting SqlAssembly (" + sName + ").", ex.Message); 
            }

            // Assigned after the try, so a failed script leaves the node with empty text.
            tn.SqlText = sTextSql;
        }


    }

}
