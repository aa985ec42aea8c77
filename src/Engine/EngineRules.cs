/*
 * Builds and compares the rule lists of two SMO databases for a side-by-side tree. CreateNodes
 * fills one child node per Rule under each database's rules node and keeps the Rule as the node's
 * smoObject. FindEquivalentNodes then pairs the two lists by case-insensitive node name. It uses
 * IsEqual to mark each node equal, Different or notExist, and then hands both lists to
 * EngineMain.LineUpNodes. Progress and errors all go to the shared Parent.comparintProcessStatus
 * queue.
 */
using System;
using System.Windows.Forms;
using DBCompare.Options;
using Microsoft.SqlServer.Management.Smo;
using Microsoft.SqlServer.Management.Common;

namespace DBCompare.Engine
{
    public class EngineRules
    {
        /// <summary>
        /// Owner that gives access to both databases, the comparison tree and the status queue; it
        /// is set once, by the constructor.
        /// </summary>
        public EngineMain Parent;

        public EngineRules(EngineMain _em)
        {
            Parent = _em;
        }

        void CreateNodes(Database db, Controls.myTreeNode tnParent)
        {            
            // Clearing first makes a rebuild replace the old children instead of appending to
            // them.
            tnParent.Nodes.Clear();
            
            int iRulesCount = 0;
            Controls.myTreeNode myNode;
            foreach (Rule rt in db.Rules)
            {
                Parent.comparintProcessStatus.IncProcessedObjects();

                myNode = new DBCompare.Controls.myTreeNode(rt.Schema + "." + rt.Name, Controls.enumTreeNodeType.Rule, rt);
                tnParent.Nodes.Add(myNode);

                // Only rules in text mode get SQL text here: the trimmed header and trimmed body
                // joined by a newline. Other rule nodes keep whatever SqlText the node starts
                // with.
                if (rt.TextMode)
                {
                    myNode.SqlText = rt.TextHeader.Trim() + "\n" + rt.TextBody.Trim();
                }

                iRulesCount++;
            }
            // The count equals the number of children just added, so three rules give the label
            // "Rules (3)", which replaces the node's previous text.
            tnParent.Text = "Rules (" + iRulesCount.ToString() + ")";
        }

        public void CreateNodes()
        {
            Parent.comparintProcessStatus.AddMessegeInQueue("Comparing Rules...");

            // Database 1 fills the first tree and database 2 the second. FindEquivalentNodes needs
            // both lists built, because it reads each node's smoObject.
            CreateNodes(Parent.oDb1, Parent.tvCommparer.tnRules1);
            CreateNodes(Parent.oDb2, Parent.tvCommparer.tnRules2);
        }

        public void FindEquivalentNodes(Controls.myTreeNode tnColl1, Controls.myTreeNode tnColl2)
        {
            foreach (Controls.myTreeNode tnInColl1 in tnColl1.Nodes)
            {
                Parent.comparintProcessStatus.AddMessegeInQueue("    " + tnInColl1.Text);

                bool bFind = false;

                // linear search!!! обнаруживаю одноименные ноды в нодах в коллекции2, обнаружил - смотрю IsEqual, не обнаружил - помечаю, как не существующая 
                foreach (Controls.myTreeNode tnInColl2 in tnColl2.Nodes)
                {
                    // Names that differ only in case pair up. Each node in collection 1 scans
                    // collection 2 until the first match, and break stops there, so with duplicate
                    // names only the first equal-named node in collection 2 is paired.
                    if (tnInColl1.Name.ToLower() == tnInColl2.Name.ToLower())
                    {
                        // нужно для обратной перестановки нодов в дереве в случае отсутствия ноды в колекции2
                        tnInColl1.EquivalentNode = tnInColl2;

                        // смотрю - одинаковая или разная нода
                        if (IsEqual(tnInColl1.smoObject, tnInColl2.smoObject))
                        {
                            tnInColl1.MyDifference = Controls.enumDifferenceType.equal;
                            tnInColl2.MyDifference = Controls.enumDifferenceType.equal;
                        }
                        else
                        {
                            tnInColl1.MyDifference = Controls.enumDifferenceType.Different;
                            tnInColl2.MyDifference = Controls.enumDifferenceType.Different;
                        }

                        bFind = true;
                        break;
                    }
                }

                // если в коллекции2 нет такой ноды - помечаю, не существует
                if (!bFind)
                {
                    tnInColl1.MyDifference = Controls.enumDifferenceType.notExist;
                }
            }



            // оставшиеся в коллекции2 ноды без пары помечаю, как не существующие
            foreach (Controls.myTreeNode tnInColl2 in tnColl2.Nodes)
            {
                // Matched nodes in collection 2 were already set to equal or Different, so any
                // node still at none was never reached by the first loop and has no counterpart.
                if (tnInColl2.MyDifference == Controls.enumDifferenceType.none)
                {
                    tnInColl2.MyDifference = Controls.enumDifferenceType.notExist;
                }
            }


            // Выравниваю клиентов, для того чтобы их можно можно было синхронизировать по номерам.
            EngineMain.LineUpNodes(tnColl1, tnColl2);
        }
        
        /// <summary>
        /// Both arguments are cast before the try, so an object that is not a Rule throws to the
        /// caller instead of being logged; null passes the cast.
        /// </summary>
        public bool IsEqual(object ob1, object ob2)
        {
            Rule rt1 = (Rule)ob1;
            Rule rt2 = (Rule)ob2;

            // The same reference, including both null, counts as equal without reading any
            // property. A single null makes the Name read throw, and the catch turns that into
            // false.
            if (rt1 == rt2)
                return true;

            bool res = true;

            string sName1 = "";
            string sName2 = "";
            try
            {
                sName1 = rt1.Name;
                sName2 = rt2.Name;

                // Each date is skipped when its Ignore option is set. Schema and name use ordinary
                // case-sensitive string ==, so names that differ only in case still pair up in
                // FindEquivalentNodes but come out Different here.
                res =
                    (Options.Options.IgnoreRule_CreateDate || rt1.CreateDate == rt2.CreateDate) &&
                    (Options.Options.IgnoreRule_LastModifiedDate || rt1.DateLastModified == rt2.DateLastModified) &&
                    rt1.Schema == rt2.Schema &&
                    rt1.TextMode == rt2.TextMode &&
                    rt1.Name == rt2.Name
                ;

                // Bodies and headers are lowercased first, so text that differs only in letter
                // case counts as equal. Because && short-circuits, the text is not read once res
                // is already false.
                if (rt1.TextMode)
                {
                    res = res && Common.IsStringsEqual(rt1.TextBody.ToLower(), rt2.TextBody.ToLower());
                    res = res && Common.IsStringsEqual(rt1.TextHeader.ToLower(), rt2.TextHeader.ToLower());
                }
            }
            catch (Exception e)
            {
                // Any failure while reading properties counts as a difference and is queued as an
                // error with whatever names were read before it.
                res = false;
                Parent.comparintProcessStatus.AddErrorInQueue("Error occurred while comparing Rules (" + sName1 + ", " + sName2 + ").", e.Message);
            }

            return res;
        }

        /// <summary>
        /// Joins the lines of SMO's Script() output into the node's SqlText. If scripting throws,
        /// the error is queued and the node gets the initial text.
        /// </summary>
        void ScriptObject(Rule sp, Controls.myTreeNode tn)
        {
            string text = "";
            string SPName = "";
            try
            {
                SPName = sp.Name;
                text = Common.StingCollectionsToString(sp.Script());
            }
            catch (Exception e)
            {
                Parent.comparintProcessStatus.AddErrorInQueue("Error occurred while scripting Rules (" + SPName + ").", e.Message);
            }
            tn.SqlText = text;
        }
        
    }
}
