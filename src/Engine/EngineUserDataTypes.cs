/*
 * Builds and compares the User Defined Types branches of the two compared databases. CreateNodes
 * fills one tree group per database, with a node for each type that holds the SMO object and its
 * script text. FindEquivalentNodes then pairs nodes across the two groups by name and marks each
 * one equal, different or missing, using IsEqual for the property check. The EngineMain passed to
 * the constructor supplies the databases, the tree groups and the status queue for progress and
 * errors.
 */
using System;
using Microsoft.SqlServer.Management.Smo;
using DBCompare.Controls;
using DBCompare.Progress;

namespace DBCompare.Engine
{
    public class EngineUserDataTypes
    {
        /// <summary>
        /// Supplies both databases, the tree groups to fill and the status queue, and the other
        /// methods read it.
        /// </summary>
        public EngineMain Parent;

        public EngineUserDataTypes(EngineMain _em)
        {
            Parent = _em;
        }

        private void CreateNodes(Database db, Controls.myTreeNode tnParent)
        {
            int cnt = 0;
            // Existing children are dropped first, so a repeated call rebuilds the group instead
            // of appending duplicates.
            tnParent.Nodes.Clear();
            Controls.myTreeNode ctn;

            foreach (UserDefinedType ct in db.UserDefinedTypes)
            {
                // The processed counter rises once for each type, before its node is built.
                Parent.comparintProcessStatus.IncProcessedObjects();
                // The node label is the schema and the name joined by a dot, for example
                // dbo.Phone.
                ctn = new Controls.myTreeNode(ct.Schema + "." + ct.Name, Controls.enumTreeNodeType.UserDefinedType, ct);
                tnParent.Nodes.Add(ctn);

                cnt++;
                // Scripting runs while the node is built, so each type costs one Script call here;
                // a failure leaves that node with empty SQL text.
                this.ScriptObject(ct, ctn);
            }

            // cnt equals the number of nodes added, so three types give the label User Defined
            // Types (3).
            tnParent.Text = "User Defined Types (" + cnt + ")";
        }

        public void CreateNodes()
        {
            Parent.comparintProcessStatus.AddMessegeInQueue("Comparing User Defined Types...");
            // Database 1 fills the group ending in 1 and database 2 fills the group ending in 2.
            CreateNodes(Parent.oDb1, Parent.tvCommparer.tnUserDefinedTypes1);
            CreateNodes(Parent.oDb2, Parent.tvCommparer.tnUserDefinedTypes2);
        }

        /// <summary>
        /// Matching is by Name with letter case ignored, and the first match on side 2 ends the
        /// inner search. Only the side-1 node gets EquivalentNode. If two side-1 nodes match one
        /// side-2 node, that node keeps the result of the later check.
        /// </summary>
        public void FindEquivalentNodes(Controls.myTreeNode tnColl1, Controls.myTreeNode tnColl2)
        {
            bool bFind;
            foreach (Controls.myTreeNode tn1 in tnColl1.Nodes)
            {
                Parent.comparintProcessStatus.AddMessegeInQueue("    " + tn1.Text);

                bFind = false;
                foreach (Controls.myTreeNode tn2 in tnColl2.Nodes)
                {
                    if (tn1.Name.ToLower() == tn2.Name.ToLower())
                    {
                        tn1.EquivalentNode = tn2;

                        if (IsEqual(tn1.smoObject, tn2.smoObject))
                        {
                            tn1.MyDifference = Controls.enumDifferenceType.equal;
                            tn2.MyDifference = Controls.enumDifferenceType.equal;
                        }
                        else
                        {
                            tn1.MyDifference = Controls.enumDifferenceType.Different;
                            tn2.MyDifference = Controls.enumDifferenceType.Different;
                        }
                        bFind = true;
                        break;
                    }
                }
                // A side-1 node with no name match on side 2 is marked notExist.
                if (!bFind)
                {
                    tn1.MyDifference = Controls.enumDifferenceType.notExist;
                }
            }

            // Side-2 nodes still at none were never matched. Example: side 1 holds A and B, side 2
            // holds a and C; A pairs with a, B is marked notExist in the first loop and C is
            // marked notExist here.
            foreach (Controls.myTreeNode ctn2 in tnColl2.Nodes)
            {
                if (ctn2.MyDifference == Controls.enumDifferenceType.none)
                {
                    ctn2.MyDifference = Controls.enumDifferenceType.notExist;
                }
            }

            EngineMain.LineUpNodes(tnColl1, tnColl2);
        }

        public bool IsEqual(object ob1, object ob2)
        {
            // Both arguments must be UserDefinedType; any other type throws here, outside the try,
            // and the exception reaches the caller.
            UserDefinedType s1 = (UserDefinedType)ob1;
            UserDefinedType s2 = (UserDefinedType)ob2;

            // The same object on both sides is equal without any property being read. With
            // Options.IsCLRDisabled set, only the assembly and class names are left out below.
            if (s1 == s2)
            {
                return true;
            }

            bool bRetValue = true;
            // These stay empty until the reads succeed, so an error raised by the Name read
            // reports blank names.
            string name1 = "";
            string name2 = "";

            // If a property read throws, the error is queued and false is returned.
            try
            {
                name1 = s1.Name;
                name2 = s2.Name;

                // The && chain stops at the first mismatch, so the properties after it are not
                // read and cannot throw.
                bRetValue = (Options.Options.IsCLRDisabled || s1.AssemblyName == s2.AssemblyName)
                            && (Options.Options.IsCLRDisabled || s1.ClassName == s2.ClassName)
                            && s1.Collation == s2.Collation
                            && s1.IsBinaryOrdered == s2.IsBinaryOrdered
                            && s1.IsComVisible == s2.IsComVisible
                            && s1.IsFixedLength == s2.IsFixedLength
                            && s1.IsNullable == s2.IsNullable
                            && s1.MaxLength == s2.MaxLength
                            && s1.NumericPrecision == s2.NumericPrecision
                            && s1.NumericScale == s2.NumericScale
                            && s1.Schema == s2.Schema
                            && s1.UserDefinedTypeFormat == s2.UserDefinedTypeFormat
                            && s1.Name == s2.Name;
            }
            catch (Exception ex)
            {
                bRetValue = false;
                Parent.comparintProcessStatus.AddErrorInQueue("Error occurred while comparing User Defined Types (" + name1 + ", " + name2 + ").", ex.Message);
            }

            return bRetValue;
        }

        private void ScriptObject(UserDefinedType sp, Controls.myTreeNode tn)
        {
            // This stays empty if the name read or Script throws, and SqlText is still assigned,
            // so the node ends up with an empty string.
            string sToScript = "";
            string sName = ""; 
            try
            {
                sName = sp.Name;
                // The StringCollection returned by Script is turned into one string by
                // Common.StingCollectionsToString.
                sToScript = Common.StingCollectionsToString(sp.Script());
            }
            catch (Exception ex)
            {
                Parent.comparintProcessStatus.AddErrorInQueue("Error occurred while scripting User Defined Type (" + sName + ").", ex.Message);
            }
            tn.SqlText = sToScript;
        }
    }
}
