/*
 * Fills the two function branches of the comparison tree from two SMO databases and then marks
 * each function node as equal, different or missing on the other side. CreateFnNodes must run
 * before FindEquivalentNodes, because matching walks the child nodes it builds and reads the SMO
 * object stored on each. Equality is decided by IsFnEqual, which compares function properties,
 * text body, return type and parameters, skipping CLR and date fields when the matching options
 * are set. Progress and errors go to the parent engine's shared process status.
 */
using System;
using System.Linq;
using DBCompare.Controls;
using Microsoft.SqlServer.Management.Smo;
using System.Windows.Forms;

namespace DBCompare.Engine
{
    public class EngineFunctions
    {
        public EngineMain Parent;
        public EngineFunctions(EngineMain _em)
        {
            Parent=_em;
        }
        /// <summary>
        /// Rebuilds one branch from scratch, so calling it again replaces rather than appends
        /// nodes.
        /// </summary>
        private void CreateFnNodes(Database db, myTreeNode tnParent)
        {
            int _objcount = 0;
            tnParent.Nodes.Clear();
            db.PrefetchObjects(typeof(UserDefinedFunction));
            foreach (UserDefinedFunction fn in db.UserDefinedFunctions)
            {
                // Counts every function fetched, system ones included, while the node label below
                // counts only user functions.
                Parent.comparintProcessStatus.IncProcessedObjects();
                if (fn.IsSystemObject == false)
                {
                    myTreeNode _fn = new myTreeNode(fn.Schema + "." + fn.Name, enumTreeNodeType.Function, fn);
                    tnParent.Nodes.Add(_fn);
                    if (fn.TextMode)
                    {
                        // Kept only for functions whose text is available, joining header and body
                        // with a newline.
                        _fn.SqlText = fn.TextHeader.Trim() + "\n" + fn.TextBody.Trim();
                    }
                    _objcount = _objcount + 1;
                }
            }
            // With three user functions and any number of system ones, the label becomes
            // "Functions (3)".
            tnParent.Text = "Functions (" + _objcount.ToString() + ")";
        }

        /// <summary>
        /// Loads the first database's branch, then the second's, reporting one progress message for
        /// both.
        /// </summary>
        public void CreateFnNodes()
        {
            Parent.comparintProcessStatus.AddMessegeInQueue("Fetching Functions...");
            CreateFnNodes(Parent.oDb1, Parent.tvCommparer.tnFunctions1);
            CreateFnNodes(Parent.oDb2, Parent.tvCommparer.tnFunctions2);
        }
        public void FindEquivalentNodes(myTreeNode tnColl1, myTreeNode tnColl2)
        {
            bool _found;
            foreach (myTreeNode _node1 in tnColl1.Nodes)
            {
                _found = false;
                foreach (myTreeNode _node2 in tnColl2.Nodes)
                {
                    // Names are matched case-insensitively, so "dbo.GetRate" pairs with
                    // "DBO.getrate"; the first match wins because of the break.
                    if (_node1.Name.ToLower() == _node2.Name.ToLower())
                    {
                        // Only the first-side node receives a link to its counterpart.
                        _node1.EquivalentNode = _node2;
                        if (IsFnEqual(_node1.smoObject, _node2.smoObject))
                        {
                            _node1.MyDifference = enumDifferenceType.equal;
                            _node2.MyDifference = enumDifferenceType.equal;
                        }
                        else
                        {
                            _node1.MyDifference = enumDifferenceType.Different;
                            _node2.MyDifference = enumDifferenceType.Different;
                        }
                        _found = true;
                        break;
                    }
                }
                if (_found == false)
                {
                    _node1.MyDifference = enumDifferenceType.notExist;
                }
            }
            // Second-side nodes still at none were never matched in the loop above, so they exist
            // only in the second database.
            foreach (myTreeNode _node2 in tnColl2.Nodes)
            {
                if (_node2.MyDifference == enumDifferenceType.none)
                {
                    _node2.MyDifference = enumDifferenceType.notExist;
                }
            }
            // Runs after both sides are marked, so alignment can use the final difference states.
            EngineMain.LineUpNodes(tnColl1, tnColl2);
        }
        /// <summary>
        /// Parameters are compared by position, so the same parameters in a different order count
        /// as different; names and default values are compared case-sensitively.
        /// </summary>
        private bool FunctionParameters(UserDefinedFunction fn1, UserDefinedFunction fn2)
        {
            if (fn1.Parameters.Count != fn2.Parameters.Count)
                return false;
            for (int i = 0; i < fn1.Parameters.Count; i++)
            {
                if (fn1.Parameters[i].DataType.Name != fn2.Parameters[i].DataType.Name
                || fn1.Parameters[i].DataType.MaximumLength != fn2.Parameters[i].DataType.MaximumLength
                || fn1.Parameters[i].DataType.NumericPrecision != fn2.Parameters[i].DataType.NumericPrecision
                || fn1.Parameters[i].DataType.NumericScale != fn2.Parameters[i].DataType.NumericScale
                || fn1.Parameters[i].DataType.Schema != fn2.Parameters[i].DataType.Schema
                || fn1.Parameters[i].DataType.SqlDataType != fn2.Parameters[i].DataType.SqlDataType
                || fn1.Parameters[i].DataType.XmlDocumentConstraint != fn2.Parameters[i].DataType.XmlDocumentConstraint
                || fn1.Parameters[i].DefaultValue != fn2.Parameters[i].DefaultValue
                || fn1.Parameters[i].Name != fn2.Parameters[i].Name)
                {
                    return false;
                }
            }
            return true;
        }
        public bool IsFnEqual(object ob1, object ob2)
        {
            UserDefinedFunction _f1 = (UserDefinedFunction)ob1;
            UserDefinedFunction _f2 = (UserDefinedFunction)ob2;
            string _fname1 = "";
            string _fname2 = "";
            // Same object reference means no property needs checking.
            if (_f1 == _f2)
                return true;
            bool _return = true;
            try
            {
                _fname1 = _f1.Name;
                _fname2 = _f2.Name;
                // Each option flag short-circuits its clause, so a set flag makes that property
                // always match.
                _return = ((DBCompare.Options.Options.IsCLRDisabled || _f1.AssemblyName == _f2.AssemblyName)
                    && (DBCompare.Options.Options.IsCLRDisabled || _f1.ClassName == _f2.ClassName)
                    && (DBCompare.Options.Options.IsCLRDisabled || _f1.MethodName == _f2.MethodName)
                    && (DBCompare.Options.Options.IgnoreFn_CreateDate || _f1.CreateDate == _f2.CreateDate)
                    && (DBCompare.Options.Options.IgnoreFn_LastModifiedDate || _f1.DateLastModified == _f2.DateLastModified)
                    && _f1.ExecutionContext == _f2.ExecutionContext
                    && _f1.FunctionType == _f2.FunctionType
                    && _f1.IsEncrypted == _f2.IsEncrypted
                    && _f1.ReturnsNullOnNullInput == _f2.ReturnsNullOnNullInput
                    && _f1.TableVariableName == _f2.TableVariableName
                    && _f1.ImplementationType == _f2.ImplementationType
                    && _f1.TextMode == _f2.TextMode
                    && _f1.Schema == _f2.Schema);

                // Bodies are lowercased first, so a change only in letter case does not count as a
                // difference; skipped when earlier checks already failed.
                if (_return && _f1.TextMode == true)
                {
                    _return = _return && Common.IsStringsEqual(_f1.TextBody.ToLower(), _f2.TextBody.ToLower());
                }

                // Return type is checked only when CLR comparison is enabled and the first
                // function reports a data type.
                if (!DBCompare.Options.Options.IsCLRDisabled && _f1.DataType != null)
                {
                    _return = _return && (_f1.DataType.Name == _f2.DataType.Name
                    && _f1.DataType.NumericPrecision == _f2.DataType.NumericPrecision
                    && _f1.DataType.NumericScale == _f2.DataType.NumericScale
                    && _f1.DataType.SqlDataType == _f2.DataType.SqlDataType
                    && _f1.DataType.Schema == _f2.DataType.Schema
                    && _f1.DataType.MaximumLength == _f2.DataType.MaximumLength
                    );
                }
                    // Parameter lists are compared in every case, but && skips the call once the
                    // result is already false.
                    _return = _return && FunctionParameters(_f1, _f2);

                // ANSI nulls, execution principal and quoted identifier settings are compared only
                // for Transact-SQL functions.
                if (_f1.ImplementationType == ImplementationType.TransactSql)
                {
                    _return = _return && (DBCompare.Options.Options.IgnoreFn_AllowNulls || _f1.AnsiNullsStatus == _f2.AnsiNullsStatus)
                            && _f1.ExecutionContextPrincipal == _f2.ExecutionContextPrincipal
                            && _f1.QuotedIdentifierStatus == _f2.QuotedIdentifierStatus;
                }
            }
            catch (Exception ee)
            {
                // Any exception while reading properties makes the pair count as different; the
                // names read before the failure, possibly still empty, are included in the queued
                // error.
                _return = false;
                Parent.comparintProcessStatus.AddErrorInQueue("Error occurred while comparing User Defined Functions (" + _fname1 + ", " + _fname2 + ").", ee.Message);
            }
            return _return;
        }
    }
}
