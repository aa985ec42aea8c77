/*
 * Builds and compares the Views branches of the two compared databases. CreateNodes fills one tree
 * group per database, with a node for each non-system view that keeps the SMO object and, for
 * text-mode views, its header and body. FindEquivalentNodes pairs nodes across the groups by name
 * and marks them equal, different or missing, with IsEqual doing the property and text check. The
 * EngineMain given to the constructor supplies the databases, the groups and the status queue for
 * progress and errors.
 */
using System;
using System.Collections.Specialized;
using Microsoft.SqlServer.Management.Smo;
using DBCompare.Progress;
using DBCompare.Options;

namespace DBCompare.Engine
{
    public class EngineViews
    {
        public EngineMain Parent;

        public EngineViews(EngineMain _em)
        {
            Parent = _em;
        }

        private void CreateNodes(Database db, Controls.myTreeNode tnParent)
        {
            int cnt = 0;
            tnParent.Nodes.Clear();

            // Fill the defaults that we need
            StringCollection sc = new System.Collections.Specialized.StringCollection();
            // IsSystemObject is registered as a default init field for View on the server object,
            // so SMO loads it along with the collection instead of querying once per view; the
            // setting stays on the server for later view loads as well.
            sc.Add("IsSystemObject");
            db.Parent.SetDefaultInitFields(typeof(Microsoft.SqlServer.Management.Smo.View), sc);

            Controls.myTreeNode ctn;

            foreach (View sw in db.Views)
            {
                // Every view, system views included, advances the processed counter, while cnt
                // counts only the views that get a node.
                Parent.comparintProcessStatus.IncProcessedObjects();
                if (!sw.IsSystemObject)
                {
                    ctn = new Controls.myTreeNode(sw.Name, Controls.enumTreeNodeType.View, sw);
                    tnParent.Nodes.Add(ctn);

                    // For a view not in text mode, SqlText is left as the node already had it.
                    if (sw.TextMode)
                    {
                        // The header and body are trimmed and joined by one newline.
                        ctn.SqlText = sw.TextHeader.Trim() + "\n" + sw.TextBody.Trim();
                    }

                    cnt++;
                }
            }

            // Example: five views, two of them system views, give the label Views (3).
            tnParent.Text = "Views (" + cnt + ")";
        }

        public void CreateNodes()
        {
            Parent.comparintProcessStatus.AddMessegeInQueue("Comparing Views...");
            CreateNodes(Parent.oDb1, Parent.tvCommparer.tnViews1);
            CreateNodes(Parent.oDb2, Parent.tvCommparer.tnViews2);
        }

        public void FindEquivalentNodes(Controls.myTreeNode tnColl1, Controls.myTreeNode tnColl2)
        {
            bool bFind;
            foreach (Controls.myTreeNode tn1 in tnColl1.Nodes)
            {
                Parent.comparintProcessStatus.AddMessegeInQueue("    " + tn1.Text);
                
                bFind = false;
                foreach (Controls.myTreeNode tn2 in tnColl2.Nodes)
                {
                    // Letter case is ignored by lowercasing both names; the first side-2 match
                    // stops the inner loop.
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
                // With no side-2 match, the side-1 view is marked notExist.
                if (!bFind)
                {
                    tn1.MyDifference = Controls.enumDifferenceType.notExist;
                }
            }

            // Side-2 views still at none had no match in the first loop and are marked notExist; a
            // side-2 view matched twice keeps the later result.
            foreach (Controls.myTreeNode ctn2 in tnColl2.Nodes)
            {
                if (ctn2.MyDifference == Controls.enumDifferenceType.none)
                {
                    ctn2.MyDifference = Controls.enumDifferenceType.notExist;
                }
            }

            EngineMain.LineUpNodes(tnColl1, tnColl2);
        }

        /// <summary>
        /// The same instance counts as equal. Each Ignore option drops one property from the check.
        /// If a property read throws, the error is queued and the views count as different.
        /// </summary>
        public bool IsEqual(object ob1, object ob2)
        {
            // Both arguments must be View; any other type throws before the try is entered.
            View s1 = (View)ob1;
            View s2 = (View)ob2;

            if (s1 == s2)
            {
                return true;
            }

            bool bRetValue = true;
            string name1 = "";
            string name2 = "";

            try
            {
                name1 = s1.Name;
                name2 = s2.Name;
                // The chain short-circuits, so once a property differs, the rest, including the
                // body, are not read. Example: with IgnoreView_CreateDate set, two views that
                // differ only in CreateDate still count as equal.
                bRetValue = (Options.Options.IgnoreView_AllowNulls || s1.AnsiNullsStatus == s2.AnsiNullsStatus)
                            && (Options.Options.IgnoreView_CreateDate || s1.CreateDate == s2.CreateDate)
                            && (Options.Options.IgnoreView_LastModifiedDate || s1.DateLastModified == s2.DateLastModified)
                            && s1.IsEncrypted == s2.IsEncrypted
                            && s1.IsIndexable == s2.IsIndexable
                            && s1.QuotedIdentifierStatus == s2.QuotedIdentifierStatus
                            && s1.Schema == s2.Schema
                            && s1.TextHeader == s2.TextHeader
                            && s1.TextMode == s2.TextMode
                            && s1.Name == s2.Name;
                // Bodies are lowercased before Common.IsStringsEqual, so a difference in letter
                // case alone does not count, while TextHeader above is compared exactly.
                bRetValue = bRetValue && Common.IsStringsEqual(s1.TextBody.ToLower(), s2.TextBody.ToLower());
            }
            catch (Exception ex)
            {
                bRetValue = false;
                Parent.comparintProcessStatus.AddErrorInQueue("Error occurred while comparing Views (" + name1 + ", " + name2 + ").", ex.Message);
            }

            return bRetValue;
        }
    }
}
