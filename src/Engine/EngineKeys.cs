/*
 * Compares symmetric keys, asymmetric keys and database roles between the two SMO databases held
 * by the owning EngineMain. For each kind, CreateNodes first fills a tree node per database with
 * one child per object. FindEquivalentNodes then pairs the children by name, ignoring case, and
 * uses IsEqual to mark each one equal, Different or notExist. CreateNodes must run before
 * FindEquivalentNodes, because pairing only walks the children that CreateNodes just built. All
 * three classes share the Parent's databases, its tree nodes and its status queue, which collects
 * progress messages, processed-object counts and errors. Roles also store each role's generated
 * script on its node.
 */
using System;
using DBCompare.Controls;
using System.Windows.Forms;
using Microsoft.SqlServer.Management.Smo;

namespace DBCompare.Engine
{
    /// <summary>
    /// Symmetric Keys Definition Class
    /// </summary>
    public class EngineSymmetricKeys
    {
        /// <summary>
        /// Owning engine, set by the constructor. It supplies oDb1 and oDb2, the target tree nodes
        /// and comparintProcessStatus, and every method here reads it.
        /// </summary>
        public EngineMain Parent;
        public EngineSymmetricKeys(EngineMain _em)
        {
            this.Parent = _em;
        }

        /// <summary>
        /// Clears the target node first, so a repeated run rebuilds the list rather than appending
        /// to it. Each key adds one child carrying the SMO object and bumps the processed count.
        /// The label then shows the total; three keys give "Symmetric Keys (3)".
        /// </summary>
        void CreateNodes(Database db, myTreeNode tnParent)
        {
            int Count = 0;
            tnParent.Nodes.Clear();
            foreach (SymmetricKey oSymmK in db.SymmetricKeys)
            {
                Parent.comparintProcessStatus.IncProcessedObjects();
                myTreeNode n = new myTreeNode(oSymmK.Name, enumTreeNodeType.SymmetricKey, oSymmK);
                tnParent.Nodes.Add(n);
                Count++;
            }
            tnParent.Text = "Symmetric Keys (" + Count + ")";
        }

        /// <summary>
        /// Builds the first database's list and then the second's, each into its own tree node. The
        /// result gives FindEquivalentNodes its two collections.
        /// </summary>
        public void CreateNodes()
        {
            Parent.comparintProcessStatus.AddMessegeInQueue("Comparing Symmetric Keys...");
            CreateNodes(Parent.oDb1, Parent.tvCommparer.tnSymmetricKeys1);
            CreateNodes(Parent.oDb2, Parent.tvCommparer.tnSymmetricKeys2);
        }

        /// <summary>
        /// Each first-side node is matched against the second side by a linear scan, so the cost
        /// grows with the product of the two counts. Only the first-side node gets EquivalentNode
        /// set. For example, with first {A, B} and second {a, C}: A pairs with a and is compared, B
        /// becomes notExist here, and C becomes notExist in the pass below.
        /// </summary>
        public void FindEquivalentNodes(myTreeNode tnColl1, myTreeNode tnColl2)
        {
            foreach (myTreeNode n in tnColl1.Nodes)
            {
                Parent.comparintProcessStatus.AddMessegeInQueue("    " + n.Text);
                bool bFound = false;
                foreach (myTreeNode n2 in tnColl2.Nodes)
                {
                    // The break keeps only the first name match. If two first-side names differ
                    // only in case, both pair with the same second-side node, and that node keeps
                    // the result of the last comparison.
                    if (n.Name.ToLower() == n2.Name.ToLower())
                    {
                        n.EquivalentNode = n2;
                        if (this.IsEqual(n.smoObject, n2.smoObject))
                        {
                            n.MyDifference = enumDifferenceType.equal;
                            n2.MyDifference = enumDifferenceType.equal;
                        }
                        else
                        {
                            n.MyDifference = enumDifferenceType.Different;
                            n2.MyDifference = enumDifferenceType.Different;
                        }
                        bFound = true;
                        break;
                    }
                }
                if (!bFound)
                {
                    n.MyDifference = enumDifferenceType.notExist;
                }
            }
            // Any second-side node still reading none was matched by no first-side node, so it is
            // absent from the first database.
            foreach (myTreeNode n2 in tnColl2.Nodes)
            {
                if (n2.MyDifference == enumDifferenceType.none)
                {
                    n2.MyDifference = enumDifferenceType.notExist;
                }
            }
            // This is called only after both sides carry their final difference states.
            EngineMain.LineUpNodes(tnColl1, tnColl2);
        }

        public bool IsEqual(object ob1, object ob2)
        {
            SymmetricKey oSym1 = (SymmetricKey)ob1;
            SymmetricKey oSym2 = (SymmetricKey)ob2;
            // The same object on both sides is equal without reading any property.
            if (oSym1 == oSym2)
            {
                return true;
            }

            bool bln = true;
            String key1 = "";
            String key2 = "";
            // If reading a property throws, the error is queued and the keys count as different.
            // key1 and key2 start empty so the message can still be built.
            try
            {
                key1 = oSym1.Name;
                key2 = oSym2.Name;

                // Each test is chained with &&, so after the first mismatch the later properties
                // are not read at all.
                bln = bln && oSym1.KeyLength == oSym2.KeyLength;
                bln = bln && oSym1.Owner == oSym2.Owner;
                // When the corresponding option is set, that date comparison is skipped and only
                // the remaining properties decide the result.
                bln = bln && (DBCompare.Options.Options.IgnoreSymmetricKey_CreateDate || (oSym1.CreateDate == oSym2.CreateDate));
                bln = bln && (DBCompare.Options.Options.IgnoreSymmetricKey_LastModifiedDate || (oSym1.DateLastModified == oSym2.DateLastModified));
                bln = bln && oSym1.EncryptionAlgorithm == oSym2.EncryptionAlgorithm;
                // Name is compared case-sensitively, although pairing ignored case. Keys named
                // "Key1" and "key1" are paired, yet marked Different.
                bln = bln && oSym1.Name == oSym2.Name;
            }
            catch (Exception ex)
            {
                // The error message uses whatever names were read before the failure. If reading
                // Name itself threw, both names appear empty.
                bln = false;
                Parent.comparintProcessStatus.AddErrorInQueue("Error occurred while comparing Symmetric Keys (" + key1 + ", " + key2 + ").", ex.Message);
            }
            return bln;
        }
    }

    /// <summary>
    /// Asymmetric Keys Definition Class
    /// </summary>
    public class EngineAsymmetricKeys
    {
        public EngineMain Parent;
        public EngineAsymmetricKeys(EngineMain _em)
        {
            this.Parent = _em;
        }

        /// <summary>
        /// Follows the same pattern as the symmetric key builder and labels the node "Asymmetric
        /// Keys (n)".
        /// </summary>
        void CreateNodes(Database db, myTreeNode tnParent)
        {
            int Count = 0;
            tnParent.Nodes.Clear();
            foreach (AsymmetricKey oAsymK in db.AsymmetricKeys)
            {
                Parent.comparintProcessStatus.IncProcessedObjects();
                myTreeNode n = new myTreeNode(oAsymK.Name, enumTreeNodeType.AsymmetricKey, oAsymK);
                tnParent.Nodes.Add(n);
                Count++;
            }
            tnParent.Text = "Asymmetric Keys (" + Count + ")";
        }

        public void CreateNodes()
        {
            Parent.comparintProcessStatus.AddMessegeInQueue("Comparing Asymmetric Keys...");
            CreateNodes(Parent.oDb1, Parent.tvCommparer.tnAsymmetricKeys1);
            CreateNodes(Parent.oDb2, Parent.tvCommparer.tnAsymmetricKeys2);
        }

        /// <summary>
        /// Pairing and marking work exactly as for symmetric keys: first name match wins, and
        /// unmatched nodes on either side become notExist.
        /// </summary>
        public void FindEquivalentNodes(myTreeNode tnColl1, myTreeNode tnColl2)
        {
            foreach (myTreeNode n in tnColl1.Nodes)
            {
                Parent.comparintProcessStatus.AddMessegeInQueue("    " + n.Text);
                bool bFound = false;
                foreach (myTreeNode n2 in tnColl2.Nodes)
                {
                    if (n.Name.ToLower() == n2.Name.ToLower())
                    {
                        n.EquivalentNode = n2;
                        if (this.IsEqual(n.smoObject, n2.smoObject))
                        {
                            n.MyDifference = enumDifferenceType.equal;
                            n2.MyDifference = enumDifferenceType.equal;
                        }
                        else
                        {
                            n.MyDifference = enumDifferenceType.Different;
                            n2.MyDifference = enumDifferenceType.Different;
                        }
                        bFound = true;
                        break;
                    }
                }
                if (!bFound)
                {
                    n.MyDifference = enumDifferenceType.notExist;
                }
            }
            foreach (myTreeNode n2 in tnColl2.Nodes)
            {
                if (n2.MyDifference == enumDifferenceType.none)
                {
                    n2.MyDifference = enumDifferenceType.notExist;
                }
            }
            EngineMain.LineUpNodes(tnColl1, tnColl2);
        }

        public bool IsEqual(object ob1, object ob2)
        {
            AsymmetricKey oAsym1 = (AsymmetricKey)ob1;
            AsymmetricKey oAsym2 = (AsymmetricKey)ob2;
            if (oAsym1 == oAsym2)
            {
                return true;
            }

            bool bln = true;
            String key1 = "";
            String key2 = "";
            try
            {
                key1 = oAsym1.Name;
                key2 = oAsym2.Name;

                bln = bln && oAsym1.KeyLength == oAsym2.KeyLength;
                bln = bln && oAsym1.Owner == oAsym2.Owner;
                // An earlier mismatch in key length or owner already makes this false without
                // reading the property.
                bln = bln && oAsym1.PrivateKeyEncryptionType == oAsym2.PrivateKeyEncryptionType;
                bln = bln && oAsym1.Name == oAsym2.Name;
                // The encryption types were already required to be equal above, so both keys share
                // the type tested here. Password-protected keys are therefore compared without
                // their key encryption algorithm.
                if (oAsym1.PrivateKeyEncryptionType != PrivateKeyEncryptionType.Password)
                {
                    bln = bln && oAsym1.KeyEncryptionAlgorithm == oAsym2.KeyEncryptionAlgorithm;
                }
            }
            catch (Exception ex)
            {
                bln = false;
                Parent.comparintProcessStatus.AddErrorInQueue("Error occurred while comparing Asymmetric Keys (" + key1 + ", " + key2 + ").", ex.Message);
            }
            return bln;
        }
    }

    /// <summary>
    /// Roles Definition Class
    /// </summary>
    public class EngineRoles
    {
        public EngineMain Parent;
        public EngineRoles(EngineMain _em)
        {
            this.Parent = _em;
        }

        /// <summary>
        /// Besides adding one child per role, this scripts each role onto its node. A role whose
        /// scripting fails still gets a node, counted in the label, but its SQL text is empty.
        /// </summary>
        void CreateNodes(Database db, myTreeNode tnParent)
        {
            int Count = 0;
            tnParent.Nodes.Clear();
            foreach (DatabaseRole oRole in db.Roles)
            {
                Parent.comparintProcessStatus.IncProcessedObjects();
                myTreeNode n = new myTreeNode(oRole.Name, enumTreeNodeType.Role, oRole);
                tnParent.Nodes.Add(n);
                Count++;

                this.ScriptObject(oRole, n);
            }
            tnParent.Text = "Roles (" + Count + ")";
        }

        public void CreateNodes()
        {
            Parent.comparintProcessStatus.AddMessegeInQueue("Comparing Roles...");
            CreateNodes(Parent.oDb1, Parent.tvCommparer.tnRoles1);
            CreateNodes(Parent.oDb2, Parent.tvCommparer.tnRoles2);
        }

        /// <summary>
        /// Uses the same name pairing and marking as the key classes, here for the two role lists.
        /// </summary>
        public void FindEquivalentNodes(myTreeNode tnColl1, myTreeNode tnColl2)
        {
            foreach (myTreeNode n in tnColl1.Nodes)
            {
                Parent.comparintProcessStatus.AddMessegeInQueue("    " + n.Text);
                bool bFound = false;
                foreach (myTreeNode n2 in tnColl2.Nodes)
                {
                    if (n.Name.ToLower() == n2.Name.ToLower())
                    {
                        n.EquivalentNode = n2;
                        if (this.IsEqual(n.smoObject, n2.smoObject))
                        {
                            n.MyDifference = enumDifferenceType.equal;
                            n2.MyDifference = enumDifferenceType.equal;
                        }
                        else
                        {
                            n.MyDifference = enumDifferenceType.Different;
                            n2.MyDifference = enumDifferenceType.Different;
                        }
                        bFound = true;
                        break;
                    }
                }
                if (!bFound)
                {
                    n.MyDifference = enumDifferenceType.notExist;
                }
            }
            foreach (myTreeNode n2 in tnColl2.Nodes)
            {
                if (n2.MyDifference == enumDifferenceType.none)
                {
                    n2.MyDifference = enumDifferenceType.notExist;
                }
            }
            EngineMain.LineUpNodes(tnColl1, tnColl2);
        }

        public bool IsEqual(object ob1, object ob2)
        {
            DatabaseRole oRole1 = (DatabaseRole)ob1;
            DatabaseRole oRole2 = (DatabaseRole)ob2;
            if (oRole1 == oRole2)
            {
                return true;
            }

            bool bln = true;
            String sName1 = "";
            String sName2 = "";
            try
            {
                sName1 = oRole1.Name;
                sName2 = oRole2.Name;

                // Create and last-modified dates count only while their ignore options are off.
                // With both options on, roles with matching fixed-role flag, name and owner are
                // equal even when they were created at different times.
                bln = bln && (DBCompare.Options.Options.IgnoreRoles_CreateDate || (oRole1.CreateDate == oRole2.CreateDate));
                bln = bln && (DBCompare.Options.Options.IgnoreRoles_LastModifiedDate || (oRole1.DateLastModified == oRole2.DateLastModified));
                bln = bln && oRole1.IsFixedRole == oRole2.IsFixedRole && oRole1.Name == oRole2.Name;
                bln = bln && oRole1.Owner == oRole2.Owner;
            }
            catch (Exception ex)
            {
                bln = false;
                Parent.comparintProcessStatus.AddErrorInQueue("Error occurred while comparing Database Roles (" + sName1 + ", " + sName2 + ").", ex.Message);
            }
            return bln;
        }

        /// <summary>
        /// Scripts the role through SMO and converts the returned string collection into the node's
        /// SQL text. On failure the error is queued and the text stays empty. The assignment after
        /// the catch still runs, so every node gets a SqlText value either way.
        /// </summary>
        private void ScriptObject(DatabaseRole sp, myTreeNode tn)
        {
            String sText = "";
            String spName = "";
            try
            {
                spName = sp.Name;
                sText = Common.StingCollectionsToString(sp.Script());
            }
            catch (Exception ex)
            {
                Parent.comparintProcessStatus.AddErrorInQueue("Error occurred while scripting Database Role (" + spName + ").", ex.Message);
            }
            tn.SqlText = sText;
        }
    }
}
