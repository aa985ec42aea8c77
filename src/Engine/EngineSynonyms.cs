/*
 * Builds and compares the synonym lists of two SMO databases for the side-by-side tree, following
 * the same flow as the rule engine. CreateNodes adds one schema-qualified node per Synonym under
 * each database's synonyms node and scripts it at once, so every node carries SQL text.
 * FindEquivalentNodes pairs the lists by case-insensitive name and marks each node with IsEqual.
 * It then calls EngineMain.LineUpNodes. Status and errors go to Parent.comparintProcessStatus.
 */
using System;
using System.Windows.Forms;
using Microsoft.SqlServer.Management.Smo;
using DBCompare.Options;
using Microsoft.SqlServer.Management.Common;

namespace DBCompare.Engine
{
    public class EngineSynonyms
    {
        public EngineMain Parent;

        public EngineSynonyms(EngineMain _em)
        {
            Parent = _em;
        }

        void CreateNodes(Database db, Controls.myTreeNode tnParent)
        {
            int iSynonymsCount = 0;
            // Clearing first makes a rebuild replace the old children instead of appending to
            // them.
            tnParent.Nodes.Clear();
            Controls.myTreeNode myNode;
            foreach (Synonym synonym in db.Synonyms)
            {
                // The object is counted as processed before its node is created, so the progress
                // counter also advances for synonyms whose scripting fails.
                Parent.comparintProcessStatus.IncProcessedObjects();

                myNode = new DBCompare.Controls.myTreeNode(synonym.Schema + "." + synonym.Name, Controls.enumTreeNodeType.Synonym, synonym);
                tnParent.Nodes.Add(myNode);
                iSynonymsCount++;

                // Scripting makes one SMO Script() call per synonym while the list is built. A
                // failure is logged inside ScriptObject and does not stop the loop.
                ScriptObject(synonym, myNode);
            }

            // The label shows how many children were just added, for example "Synonyms (2)".
            tnParent.Text = "Synonyms (" + iSynonymsCount.ToString() + ")";
        }

        public void CreateNodes()
        {
            Parent.comparintProcessStatus.AddMessegeInQueue("Comparing Synonyms...");

            // Database 1 fills the first tree and database 2 the second; both must be filled
            // before FindEquivalentNodes reads their smoObject values.
            CreateNodes(Parent.oDb1, Parent.tvCommparer.tnSynonyms1);
            CreateNodes(Parent.oDb2, Parent.tvCommparer.tnSynonyms2);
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
                    // The match ignores case and stops at the first hit, so with duplicate names
                    // only the first equal-named node in collection 2 is paired. Each lookup scans
                    // all of collection 2.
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
                // Matched nodes were already set to equal or Different, so a node still at none
                // has no counterpart in collection 1.
                if (tnInColl2.MyDifference == Controls.enumDifferenceType.none)
                {
                    tnInColl2.MyDifference = Controls.enumDifferenceType.notExist;
                }
            }


            // Выравниваю клиентов, для того чтобы их можно можно было синхронизировать по номерам.
            EngineMain.LineUpNodes(tnColl1, tnColl2);
        }
        
        /// <summary>
        /// The casts sit outside the try, so a non-Synonym argument throws to the caller; null
        /// passes the cast.
        /// </summary>
        public bool IsEqual(object ob1, object ob2)
        {
            Synonym si1 = (Synonym)ob1;
            Synonym si2 = (Synonym)ob2;

            // The same reference, including both null, is equal at once. A single null throws on
            // the Name read and ends as false in the catch.
            if (si1 == si2)
                return true;

            bool res = true;

            string sName1 = "";
            string sName2 = "";
            try
            {
                sName1 = si1.Name;
                sName2 = si2.Name;

                // A pair is equal only if both synonyms point at the same target: server,
                // database, schema and object of the base must all match by case-sensitive ==. For
                // example, the same base object on another server makes the pair Different. Dates
                // count only when their Ignore option is off.
                res =
                si1.BaseDatabase == si2.BaseDatabase &&
                    si1.BaseObject == si2.BaseObject &&
                    si1.BaseSchema == si2.BaseSchema &&
                    si1.BaseServer == si2.BaseServer &&
                    (Options.Options.IgnoreSynonyms_CreateDate || si1.CreateDate == si2.CreateDate) &&
                    (Options.Options.IgnoreSynonyms_LastModifiedDate || si1.DateLastModified == si2.DateLastModified) &&
                    si1.Schema == si2.Schema &&
                    si1.Name == si2.Name;
            }
            catch (Exception e)
            {
                // Any exception while reading properties counts as a difference and is queued
                // along with the names read so far.
                res = false;
                Parent.comparintProcessStatus.AddErrorInQueue("Error occurred while comparing Synonyms (" + sName1 + ", " + sName2 + ").", e.Message);
            }

            return res;
        }

        /// <summary>
        /// Stores the joined Script() output on the node. If scripting throws, the node keeps its
        /// initial placeholder text and the error is queued.
        /// </summary>
        void ScriptObject(Synonym sp, Controls.myTreeNode tn)
        {
            string text = " ";
            string SPName = " ";
            try
            {
                SPName = sp.Name;
                text = Common.StingCollectionsToString(sp.Script());
            }
            catch (Exception e)
            {
                Parent.comparintProcessStatus.AddErrorInQueue("Error occurred while scripting Synonyms (" + SPName + ").", e.Message);
            }
            tn.SqlText = text;
        }


    }

}
