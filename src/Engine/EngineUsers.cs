/*
 * Builds and compares the Users branches of the comparison tree. For each database, CreateNodes
 * adds one node per user and scripts that user into the node's SQL text right away.
 * FindEquivalentNodes pairs the branches by case-insensitive name and marks each pair equal or
 * Different through IsEqual. It marks unpaired nodes notExist and then calls
 * EngineMain.LineUpNodes. Every method reaches the databases, tree nodes and status queue through
 * Parent.
 */
using System;
using Microsoft.SqlServer.Management.Smo;
using System.Windows.Forms;
using DBCompare.Controls;
using DBCompare.Options;

namespace DBCompare.Engine
{
    public class EngineUsers
    {
        public EngineMain Parent; 
        public EngineUsers(EngineMain _em)
        {
            Parent = _em; 
        }

        private void CreateNodes(Database db, myTreeNode tnParent)
        {
            int cnt = 0; 
            // Clearing before the loop keeps a rerun from doubling the branch and its count.
            tnParent.Nodes.Clear();
            foreach (User u in db.Users)
            {
                Parent.comparintProcessStatus.IncProcessedObjects();
                myTreeNode tn = new myTreeNode(u.Name, enumTreeNodeType.User, u);
                tnParent.Nodes.Add(tn);
                cnt++;

                //script user
                ScriptObject(u, tn);

            }

            tnParent.Text = "Users (" + cnt + ")";
        }

        public void CreateNodes()
        {
            // The first database's branch is filled before the second's, and both must exist
            // before FindEquivalentNodes runs.
            Parent.comparintProcessStatus.AddMessegeInQueue("Comparing Users..."); 

            //create nodes for each user in both databases
            CreateNodes(Parent.oDb1, Parent.tvCommparer.tnUsers1);
            CreateNodes(Parent.oDb2, Parent.tvCommparer.tnUsers2);
        }

        public void FindEquivalentNodes(myTreeNode tnColl1, myTreeNode tnColl2)
        {

            foreach (myTreeNode tn1 in tnColl1.Nodes) //find equivalent nodes and increase equal didderent nodes
            {
                // One status line per first-side user, queued before its search.
                Parent.comparintProcessStatus.AddMessegeInQueue("    " + tn1.Text); 

                bool bFound = false;
                foreach (myTreeNode tn2 in tnColl2.Nodes)
                {
                    if (tn1.Name.ToLower() == tn2.Name.ToLower()) //one we found a node in tn2 that has same name as in tn1 (string comparison)
                    {
                        tn1.EquivalentNode = tn2; //mark it up
                        // A name pairing differing only in case is still judged Different, since
                        // IsEqual compares Name exactly.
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

            foreach (myTreeNode tn2 in tnColl2.Nodes)
                if (tn2.MyDifference == enumDifferenceType.none)
                    tn2.MyDifference = enumDifferenceType.notExist;

            EngineMain.LineUpNodes(tnColl1, tnColl2);
        }

        public bool IsEqual(object ob1, object ob2)
        {
            User User1, User2;
            User1 = (User)ob1;
            User2 = (User)ob2;
            // Same-reference arguments are equal without reading properties.
            if (User1 == User2)
                return true;

            bool bRet = true;

            string sName = ""; //for logging errors
            string sName2 = ""; //for logging errors
            try
            {
                sName = User1.Name; 
                sName2 = User2.Name; 

                // Asymmetric key, certificate, default schema, login, login type and name must
                // match exactly. Each date is checked only when its Ignore option is off, so with
                // both options set, users that differ only in timestamps count as equal.
                bRet = User1.AsymmetricKey == User2.AsymmetricKey && User1.Certificate == User2.Certificate
                && (Options.Options.IgnoreUsers_CreateDate || User1.CreateDate == User2.CreateDate) 
                && (Options.Options.IgnoreUsers_LastModifiedDate || User1.DateLastModified == User2.DateLastModified)
                && User1.DefaultSchema == User2.DefaultSchema && User1.Login == User2.Login && User1.LoginType == User2.LoginType && User1.Name == User2.Name;
            }
            catch(Exception ex)
            {
                // Any property-read failure marks the pair Different and logs the names read so
                // far.
                bRet = false;
                Parent.comparintProcessStatus.AddErrorInQueue("Error occurred while comparing Users (" + sName + ", " + sName2 + ").", ex.Message); 
            }
            return bRet;
        }

        private void ScriptObject(User sp, myTreeNode tn)
        {
            string sTextSql = "";
            string sName = ""; //for logging errors
            try
            {
                sName = sp.Name;
                // Common.StingCollectionsToString turns the script lines from Script into the
                // single text stored on the node.
                sTextSql = Common.StingCollectionsToString(sp.Script());
            }
            catch (Exception ex)
            {
                Parent.comparintProcessStatus.AddErrorInQueue("Error occurred while scripting User (" + sName + ").", ex.Message); 
            }

            // Runs after the try, so the node always gets a value, empty when scripting failed.
            tn.SqlText = sTextSql;
        }
    }
}
