/*
 * Builds and compares the Defaults branches of the comparison tree, one node per default object in
 * each database. CreateNodes fills both branches through Parent and stores each text-mode
 * default's header and body as the node's SQL text. FindEquivalentNodes pairs nodes by
 * case-insensitive name, sets equal, Different or notExist through IsEqual, and then passes both
 * branches to EngineMain.LineUpNodes.
 */
using System;
using Microsoft.SqlServer.Management.Smo;
using System.Windows.Forms;
using DBCompare.Controls;
using DBCompare.Options;

namespace DBCompare.Engine
{
    public class EngineDefaults
    {
        public EngineMain Parent; 
        public EngineDefaults(EngineMain _em)
        {
            Parent = _em; 
        }

        private void CreateNodes(Database db, myTreeNode tnParent)
        {
            int cnt = 0; 
            tnParent.Nodes.Clear();
            foreach (Default u in db.Defaults)
            {
                Parent.comparintProcessStatus.IncProcessedObjects();
                myTreeNode tn = new myTreeNode(u.Name, enumTreeNodeType.Default, u);
                tnParent.Nodes.Add(tn);
                // Only text-mode defaults get SQL text; header "CREATE DEFAULT d AS " and body "
                // 0" become "CREATE DEFAULT d AS\n0".
                if (u.TextMode)
                    tn.SqlText = u.TextHeader.Trim() + "\n" + u.TextBody.Trim();

                cnt++;

            }

            // The label counts only defaults added in this run, e.g. "Defaults (2)".
            tnParent.Text = "Defaults (" + cnt + ")";
        }

        public void CreateNodes()
        {
            Parent.comparintProcessStatus.AddMessegeInQueue("Comparing Defaults..."); 

            //create nodes for each default in both databases
            CreateNodes(Parent.oDb1, Parent.tvCommparer.tnDefaults1);
            CreateNodes(Parent.oDb2, Parent.tvCommparer.tnDefaults2);
        }

        public void FindEquivalentNodes(myTreeNode tnColl1, myTreeNode tnColl2)
        {

            foreach (myTreeNode tn1 in tnColl1.Nodes) //find equivalent nodes and increase equal didderent nodes
            {
                Parent.comparintProcessStatus.AddMessegeInQueue("    " + tn1.Text); 

                bool bFound = false;
                foreach (myTreeNode tn2 in tnColl2.Nodes)
                {
                    // Every first-side node stops at the first second-side node with that
                    // lowercased name, so a later second-side node with the same lowercased name
                    // is never paired.
                    if (tn1.Name.ToLower() == tn2.Name.ToLower()) //one we found a node in tn2 that has same name as in tn1 (string comparison)
                    {
                        tn1.EquivalentNode = tn2; //mark it up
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

            // Anything the pairing loop left untouched is present only in the second database.
            foreach (myTreeNode tn2 in tnColl2.Nodes)
                if (tn2.MyDifference == enumDifferenceType.none)
                    tn2.MyDifference = enumDifferenceType.notExist;

            EngineMain.LineUpNodes(tnColl1, tnColl2);
        }

        public bool IsEqual(object ob1, object ob2)
        {
            Default Default1, Default2;
            Default1 = (Default)ob1;
            Default2 = (Default)ob2;
            // When both arguments are the same object, they are equal without any property being
            // read.
            if (Default1 == Default2)
                return true;
            bool bRet = true;
            string sName = ""; //for logging errors
            string sName2 = ""; //for logging errors
            try
            {
                sName = Default1.Name; 
                sName2 = Default2.Name; 

                // Schema and Name are compared case-sensitively here, unlike the pairing;
                // CreateDate is skipped when IgnoreDefaults_CreateDate is set.
                bRet = ((Options.Options.IgnoreDefaults_CreateDate) || Default1.CreateDate == Default2.CreateDate) 
                     && Default1.Schema == Default2.Schema && Default1.Name == Default2.Name;
                // Text is compared only when the metadata already matches and the first default is
                // in text mode. Both texts are lowercased before Common.IsStringsEqual, and the
                // header is read only after the body passed.
                if (bRet && Default1.TextMode)
                {
                    bRet = bRet && Common.IsStringsEqual(Default1.TextBody.ToLower(), Default2.TextBody.ToLower());
                    bRet = bRet && Common.IsStringsEqual(Default1.TextHeader.ToLower(), Default2.TextHeader.ToLower());
                }
            }
            catch (Exception ex)
            {
                // A failure reading either default makes the pair Different and queues an error
                // with the names read so far.
                bRet = false;
                Parent.comparintProcessStatus.AddErrorInQueue("Error occurred while comparing Defaults (" + sName + ", " + sName2 + ").", ex.Message); 
            }
            return bRet;
        }

    }
}
