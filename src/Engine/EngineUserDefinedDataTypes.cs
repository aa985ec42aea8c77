/*
 * Builds and compares the user-defined data types of two SMO databases for the side-by-side tree,
 * in the same way as the rule and synonym engines. CreateNodes adds one scripted node per type,
 * labelled with the bare type name, under each database's type node. FindEquivalentNodes pairs the
 * two lists by case-insensitive name and marks each node equal, Different or notExist with
 * IsEqual. It then passes both lists to EngineMain.LineUpNodes. Progress and errors go to
 * Parent.comparintProcessStatus.
 */
using System;
using System.Windows.Forms;
using DBCompare.Options;
using Microsoft.SqlServer.Management.Smo;
using Microsoft.SqlServer.Management.Common;

namespace DBCompare.Engine
{
    class EngineUserDefinedDataTypes
    {
        public EngineMain Parent;

        public EngineUserDefinedDataTypes(EngineMain _em)
        {
            Parent = _em;
        }

        void CreateNodes(Database db, Controls.myTreeNode tnParent)
        {
            int iTypesCount = 0;
            // Clearing first makes a rebuild replace the old children instead of appending to
            // them.
            tnParent.Nodes.Clear();
            Controls.myTreeNode myNode;
            foreach (UserDefinedDataType dataType in db.UserDefinedDataTypes)
            {
                Parent.comparintProcessStatus.IncProcessedObjects();

                // The label is the bare type name without a schema, unlike the schema-qualified
                // labels for rules and synonyms. The schema is still compared in IsEqual.
                myNode = new DBCompare.Controls.myTreeNode(dataType.Name, Controls.enumTreeNodeType.UserDefinedDataType, dataType);
                tnParent.Nodes.Add(myNode);
                iTypesCount++;

                // Scripting runs during the build, so each node has SQL text. A failure is logged
                // and the loop goes on.
                ScriptObject(dataType, myNode);
            }

            // The label shows how many types were just added, for example "User-defined Data Types
            // (4)".
            tnParent.Text = "User-defined Data Types (" + iTypesCount.ToString() + ")";
        }

        public void CreateNodes()
        {
            Parent.comparintProcessStatus.AddMessegeInQueue("Comparing User-defined Data Types...");

            CreateNodes(Parent.oDb1, Parent.tvCommparer.tnUserDefinedDataTypes1);
            // Database 1 fills the first tree and database 2 the second. FindEquivalentNodes reads
            // the smoObject values these nodes hold.
            CreateNodes(Parent.oDb2, Parent.tvCommparer.tnUserDefinedDataTypes2);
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
                    // The match ignores case and takes only the first hit, so with duplicate names
                    // only the first equal-named node in collection 2 is paired.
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
                // has no counterpart.
                if (tnInColl2.MyDifference == Controls.enumDifferenceType.none)
                {
                    tnInColl2.MyDifference = Controls.enumDifferenceType.notExist;
                }
            }


            // Выравниваю клиентов, для того чтобы их можно можно было синхронизировать по номерам.
            EngineMain.LineUpNodes(tnColl1, tnColl2);
        }
        
        /// <summary>
        /// The casts sit outside the try, so a non-UserDefinedDataType argument throws to the
        /// caller; null passes the cast.
        /// </summary>
        public bool IsEqual(object ob1, object ob2)
        {
            UserDefinedDataType ut1 = (UserDefinedDataType)ob1;
            UserDefinedDataType ut2 = (UserDefinedDataType)ob2;

            // The same reference, including both null, is equal without reading properties. A
            // single null throws on the Name read and becomes false in the catch.
            if (ut1 == ut2)
                return true;

            bool res = true;

            string sName1 = "";
            string sName2 = "";
            try
            {
                sName1 = ut1.Name;
                sName2 = ut2.Name;

                // Every listed attribute must match: base SystemType, Length, MaxLength, precision
                // and scale, nullability, identity, collation, and the bound Default and Rule with
                // their schemas. No date is compared, so creation or modification time never makes
                // a type Different. Strings use case-sensitive ==, so collations that differ only
                // in case count as different.
                res =
                    ut1.AllowIdentity == ut2.AllowIdentity &&
                    ut1.Collation == ut2.Collation &&
                    ut1.Default == ut2.Default &&
                    ut1.DefaultSchema == ut2.DefaultSchema &&
                    ut1.Length == ut2.Length &&
                    ut1.MaxLength == ut2.MaxLength &&
                    ut1.Nullable == ut2.Nullable &&
                    ut1.NumericPrecision == ut2.NumericPrecision &&
                    ut1.NumericScale == ut2.NumericScale &&
                    ut1.Rule == ut2.Rule &&
                    ut1.RuleSchema == ut2.RuleSchema &&
                    ut1.Schema == ut2.Schema &&
                    ut1.SystemType == ut2.SystemType &&
                    ut1.VariableLength == ut2.VariableLength &&
                    ut1.Name == ut2.Name
                ;
            }
            catch (Exception e)
            {
                // Any exception while reading properties counts as a difference and is queued
                // along with the names read so far.
                res = false;
                Parent.comparintProcessStatus.AddErrorInQueue("Error occurred while comparing User Defined DataTypes (" + sName1 + ", " + sName2 + ").", e.Message);
            }

            return res;
        }

        /// <summary>
        /// Stores the joined Script() output on the node. If scripting throws, the node gets the
        /// initial text and the error is queued.
        /// </summary>
        void ScriptObject(UserDefinedDataType sp, Controls.myTreeNode tn)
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
                Parent.comparintProcessStatus.AddErrorInQueue("Error occurred while scripting User Defined Data Type (" + SPName + ").", e.Message);
            }
            tn.SqlText = text;
        }


    }
}
