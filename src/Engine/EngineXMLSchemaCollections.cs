/*
 * Builds and compares the XML schema collection branches of the two compared databases.
 * CreateNodes fills one tree group per database, with a node for each collection that stores the
 * SMO object and uses its Text as the node's SQL. FindEquivalentNodes pairs nodes across the
 * groups by name, marks them equal, different or missing through IsEqual, and then passes both
 * groups to EngineMain.LineUpNodes. Status messages and errors go through the EngineMain given to
 * the constructor.
 */
using System;
using Microsoft.SqlServer.Management.Smo;
using System.Windows.Forms;

namespace DBCompare.Engine
{
    class EngineXMLSchemaCollections
    {
        public EngineMain Parent;

        public EngineXMLSchemaCollections(EngineMain _em)
        {
            Parent = _em;
        }

        private void CreateNodes(Database db, Controls.myTreeNode tnParent)
        {
            int cnt = 0;
            // The group is cleared first, so rebuilding it does not duplicate nodes.
            tnParent.Nodes.Clear();
            
            Controls.myTreeNode ctn;

            foreach (XmlSchemaCollection ct in db.XmlSchemaCollections)
            {
                // The label is the schema and the name joined by a dot.
                ctn = new Controls.myTreeNode(ct.Schema + "." + ct.Name, Controls.enumTreeNodeType.XMLSchemaCollection, ct);
                tnParent.Nodes.Add(ctn);

                cnt++;
                // Text is read here without a try, so an exception from it propagates to the
                // caller of CreateNodes.
                ctn.SqlText = ct.Text;
            }

            // Two collections give the label XmlSchemaCollections (2).
            tnParent.Text = "XmlSchemaCollections (" + cnt + ")";
        }

        public void CreateNodes()
        {
            Parent.comparintProcessStatus.AddMessegeInQueue("Comparing XmlSchemaCollections...");
            CreateNodes(Parent.oDb1, Parent.tvCommparer.tnXMLSchemaCollections1);
            CreateNodes(Parent.oDb2, Parent.tvCommparer.tnXMLSchemaCollections2);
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
                    // Names are compared after ToLower; the first side-2 match ends the inner loop
                    // and sets EquivalentNode on the side-1 node only.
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
                if (!bFind)
                {
                    tn1.MyDifference = Controls.enumDifferenceType.notExist;
                }
            }

            // Side-2 nodes left at none were never matched and become notExist.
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
        /// The same instance counts as equal. Create and modify dates can be ignored through
        /// Options. If a read throws, the error is queued and the collections count as different.
        /// </summary>
        public bool IsEqual(object ob1, object ob2)
        {
            // Both arguments must be XmlSchemaCollection; any other type throws before the try.
            XmlSchemaCollection s1 = (XmlSchemaCollection)ob1;
            XmlSchemaCollection s2 = (XmlSchemaCollection)ob2;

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
                // The chain short-circuits, so a date, schema or name mismatch gives false without
                // Text being read.
                bRetValue = (Options.Options.IgnoreXMLSchemaCollections_CreateDate || s1.CreateDate == s2.CreateDate)
                            && (Options.Options.IgnoreXMLSchemaCollections_LastModifiedDate || s1.DateLastModified == s2.DateLastModified)
                            && s1.Schema == s2.Schema
                            && s1.Name == s2.Name;
                // Both texts are lowercased first, so collections whose Text differs only in
                // letter case count as equal.
                bRetValue = bRetValue && Common.IsStringsEqual(s1.Text.ToLower(), s2.Text.ToLower());
            }
            catch (Exception ex)
            {
                bRetValue = false;
                Parent.comparintProcessStatus.AddErrorInQueue("Error occurred while comparing Xml Schema Collections (" + name1 + ", " + name2 + ").", ex.Message);
            }

            return bRetValue;
        }
    }
}
