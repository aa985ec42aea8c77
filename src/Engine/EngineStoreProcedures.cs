/*
 * Builds tree nodes for the non-system stored procedures of two SMO databases and marks each node
 * as equal, different or missing on the other side. CreateSpNodes fills the two parent nodes held
 * by EngineMain, and FindEquivalentNodes then pairs those nodes by name and calls IsSpEqual on
 * each pair's SMO objects before EngineMain lines the two lists up. IsSpEqual compares procedure
 * properties, with some checks switched off by Options flags, then body text and parameters.
 * Progress messages and errors go to the status object shared through EngineMain.
 */
using System;
using System.Windows.Forms;

using Microsoft.SqlServer.Management.Smo;
using DBCompare.Controls;

namespace DBCompare.Engine
{
    public class EngineStoreProcedures
    {
        /// <summary>
        /// Supplies both databases, the tree's parent nodes and the status queue; it is set only by
        /// the constructor.
        /// </summary>
        public EngineMain Parent;

        public EngineStoreProcedures(EngineMain _em)
        {
            this.Parent = _em;
        }

        /// <summary>
        /// Clears the parent first, so calling it again rebuilds the list. Progress advances for
        /// every procedure, but the label counts only non-system ones: 10 procedures with 3 system
        /// ones add 10 to progress and give "Stored Procedures (7)".
        /// </summary>
        private void CreateSpNodes(Database db, myTreeNode tnParent)
        {
            int i = 0;
            tnParent.Nodes.Clear();
            foreach (StoredProcedure t in db.StoredProcedures)
            {

                Parent.comparintProcessStatus.IncProcessedObjects();

                if (!t.IsSystemObject)
                {
                    myTreeNode tn = new myTreeNode(t.Schema + "." + t.Name, enumTreeNodeType.StoreProcedure, t);
                    tnParent.Nodes.Add(tn);

                    // SqlText is filled only for procedures whose text SMO exposes as header and
                    // body, so other nodes keep the node's default.
                    if (t.TextMode)
                    {
                        tn.SqlText = t.TextHeader.Trim() + "\n" + t.TextBody.Trim();
                    }

                    i++;

                }
            }
            tnParent.Text = "Stored Procedures (" + i + ")";
        }

        /// <summary>
        /// Both lists must be filled before FindEquivalentNodes is called on them.
        /// </summary>
        public void CreateSpNodes()
        {
            Parent.comparintProcessStatus.AddMessegeInQueue("Fetching StoredProcedures...");
            CreateSpNodes(Parent.oDb1, Parent.tvCommparer.tnStoreProcedures1);
            CreateSpNodes(Parent.oDb2, Parent.tvCommparer.tnStoreProcedures2);
        }

        public void FindEquivalentNodes(myTreeNode tnColl1, myTreeNode tnColl2)
        {
            Parent.comparintProcessStatus.AddMessegeInQueue("Comparing StoredProcedures...");

            myTreeNode tnSource, tnDestination;
            bool bFound;

            // Every source node is checked against the destination nodes until the first match, so
            // the cost grows with the product of the two counts.
            foreach (object oTn in tnColl1.Nodes)
            {
                tnSource = (myTreeNode)oTn;
                Parent.comparintProcessStatus.AddMessegeInQueue("    " + tnSource.Text);
                bFound = false;
                foreach (myTreeNode oTn2 in tnColl2.Nodes)
                {
                    tnDestination = oTn2;
                    // Case is ignored, so "dbo.GetX" and "DBO.getx" pair up.
                    if (tnSource.Name.ToLower() == tnDestination.Name.ToLower())
                    {
                        // Only the source node gets the link to its partner.
                        tnSource.EquivalentNode = tnDestination;
                        if (IsSpEqual(tnSource.smoObject, tnDestination.smoObject))
                        {
                            tnSource.MyDifference = enumDifferenceType.equal;
                            tnDestination.MyDifference = enumDifferenceType.equal;
                        }
                        else
                        {
                            tnSource.MyDifference = enumDifferenceType.Different;
                            tnDestination.MyDifference = enumDifferenceType.Different;
                        }
                        bFound = true;
                        break;
                    }
                }
                if (!bFound)
                {
                    // A source node with no partner counts as missing on the destination side.
                    tnSource.MyDifference = enumDifferenceType.notExist;
                }
            }
            //if destination is not found in source then this difference will not be update that's why we have to update it here.
            foreach (myTreeNode oTn2 in tnColl2.Nodes)
            {
                // Matched destination nodes were already set to equal or Different, so only those
                // still at none are unmatched.
                if (oTn2.MyDifference == enumDifferenceType.none)
                {
                    oTn2.MyDifference = enumDifferenceType.notExist;
                }
            }
            // Runs only after every node on both sides has its difference set.
            EngineMain.LineUpNodes(tnColl1, tnColl2);
        }

        /// <summary>
        /// Parameters are compared by position, so the same parameters in a different order count
        /// as different. The count check comes first so the loop never indexes past the shorter
        /// list.
        /// </summary>
        private bool SPParameters(StoredProcedure sp1, StoredProcedure sp2)
        {
            if (sp1.Parameters.Count != sp2.Parameters.Count)
            {
                return false;
            }

            for (int i = 0; i < sp1.Parameters.Count; i++)
            {
                // A difference in any one of these type or parameter fields makes the procedures
                // unequal.
                if (sp1.Parameters[i].DataType.Name != sp2.Parameters[i].DataType.Name ||
                    sp1.Parameters[i].DataType.MaximumLength != sp2.Parameters[i].DataType.MaximumLength ||
                    sp1.Parameters[i].DataType.NumericPrecision != sp2.Parameters[i].DataType.NumericPrecision ||
                    sp1.Parameters[i].DataType.NumericScale != sp2.Parameters[i].DataType.NumericScale ||
                    sp1.Parameters[i].DataType.Schema != sp2.Parameters[i].DataType.Schema ||
                    sp1.Parameters[i].DataType.SqlDataType != sp2.Parameters[i].DataType.SqlDataType ||
                    sp1.Parameters[i].DataType.XmlDocumentConstraint != sp2.Parameters[i].DataType.XmlDocumentConstraint ||
                    sp1.Parameters[i].DefaultValue != sp2.Parameters[i].DefaultValue ||
                    sp1.Parameters[i].Name != sp2.Parameters[i].Name)
                {
                    return false;
                }
            }
            return true;
        }

        public bool IsSpEqual(object ob1, object ob2)
        {
            // The casts come before the try block, so an object of another type is not caught
            // here.
            StoredProcedure sp1 = (StoredProcedure)ob1;
            StoredProcedure sp2 = (StoredProcedure)ob2;

            // The same object on both sides is equal without comparing anything.
            if (sp1 == sp2)
            {
                return true;
            }
            bool bIsEqual = true;
            string SourceSP = "";
            string TargetSP = "";
            try
            {
                SourceSP = sp1.Name;
                TargetSP = sp2.Name;

                // Each Options flag turns its check into true. IsCLRDisabled skips the assembly,
                // class and method names together.
                bIsEqual = (DBCompare.Options.Options.IsCLRDisabled ? true : (sp1.AssemblyName == sp2.AssemblyName)) &&
                           (DBCompare.Options.Options.IsCLRDisabled ? true : (sp1.ClassName == sp2.ClassName)) &&
                           (DBCompare.Options.Options.IsCLRDisabled ? true : (sp1.MethodName == sp2.MethodName)) &&
                           (DBCompare.Options.Options.IgnoreSP_CreateDate ? true : (sp1.CreateDate == sp2.CreateDate)) &&
                           (DBCompare.Options.Options.IgnoreSP_LastModifiedDate ? true : (sp1.DateLastModified == sp2.DateLastModified)) &&
                           (sp1.ExecutionContext == sp2.ExecutionContext) && (sp1.ExecutionContextPrincipal == sp2.ExecutionContextPrincipal) &&
                           (DBCompare.Options.Options.IgnoreSP_Not_For_Replication ? true : (sp1.ForReplication == sp2.ForReplication)) &&
                          (sp1.ImplementationType == sp2.ImplementationType) && (sp1.Recompile == sp2.Recompile) && (sp1.Schema == sp2.Schema) && (sp1.TextMode == sp2.TextMode) &&
                          (sp1.Startup == sp2.Startup);

                // Only the body is compared, ignoring case. TextMode equality is already part of
                // bIsEqual, so both procedures have text here.
                if (bIsEqual && sp1.TextMode)
                {
                    bIsEqual = bIsEqual && Common.IsStringsEqual(sp1.TextBody.ToLower(), sp2.TextBody.ToLower());
                }
                // The && stops SPParameters from running once the pair is already unequal.
                bIsEqual = bIsEqual && SPParameters(sp1, sp2);
                // These settings are compared only when both procedures are T-SQL.
                if (sp1.ImplementationType == ImplementationType.TransactSql && sp2.ImplementationType == ImplementationType.TransactSql)
                {
                    bIsEqual = bIsEqual && (DBCompare.Options.Options.IgnoreSP_AllowNulls ? true : (sp1.AnsiNullsStatus == sp2.AnsiNullsStatus)) && (sp1.ExecutionContextPrincipal == sp2.ExecutionContextPrincipal) && (sp1.QuotedIdentifierStatus == sp2.QuotedIdentifierStatus);
                }

            }
            catch (Exception ex)
            {
                // The error is logged and the pair counts as different, since it was not fully
                // compared.
                bIsEqual = false;
                // If the exception happens before the names are read, the message shows empty
                // names.
                Parent.comparintProcessStatus.AddErrorInQueue("Error occurred while comparing Stored Procedures (" + SourceSP + ", " +
                              TargetSP + ").", ex.Message);

            }

            return bIsEqual;

        }
    }
}
