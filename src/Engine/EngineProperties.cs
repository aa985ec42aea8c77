/*
 * Builds the three-column grid that shows one schema object from the left database beside its
 * counterpart in the right. GetPropertyDataSet creates an empty DataSet with a label column and
 * one string column per side. It then tests the node types of both tree nodes and calls Fill
 * methods, which cast each side's SMO object and append one row per property. In most Fill methods
 * a side whose SMO object is null gets empty strings, so an object found in only one database
 * still shows its values. Some row groups depend on global option flags, and small helpers join
 * names of parameters, columns and files into one string per cell.
 */
#region Using directives

using System;
using Microsoft.SqlServer.Management.Smo;
using System.Data;
using System.Windows.Forms;

using DBCompare.Controls;
using DBCompare.Options;

using Rule = Microsoft.SqlServer.Management.Smo.Rule;

#endregion

namespace DBCompare.Engine
{
    /// <summary>
    /// Property window content
    /// </summary>
    public class EngineProperties
    {
        /// <summary>
        /// Every row that the Fill methods add is an object array of three values whose positions
        /// must match these columns: the label first, then the left value, then the right value.
        /// All three columns are typed as strings, which is why each value below is either
        /// converted with ToString or taken from a property that is already a string.
        /// </summary>
        private static DataSet CreatePropertyDataSet()
        {
            DataSet ds = new DataSet();
            // Tables.Add with no argument creates one table with a default name. Every Fill method
            // reaches it only as Tables[0], so no other table may be added ahead of it.
            ds.Tables.Add();
            ds.Tables[0].Columns.Add("Description", typeof(System.String));
            ds.Tables[0].Columns.Add("Left Database", typeof(System.String));
            ds.Tables[0].Columns.Add("Right Database", typeof(System.String));
            return ds;
        }

        /// <summary>
        /// Both tree nodes must be non-null because their myType fields are read directly; their
        /// smoObject fields may be null. A type matches when either node carries it, so an object
        /// that exists only in the right database still selects the right Fill method. Example:
        /// with two Table nodes the Database test fails and the Table test calls
        /// FillTableProperties, which adds eight rows. The Function and Default tests fail, no test
        /// in the else-if chain matches, and the grid holds those eight rows.
        /// </summary>
        public static DataSet GetPropertyDataSet(myTreeNode ob1, myTreeNode ob2)
        {
            DataSet ds = CreatePropertyDataSet();

            // Each Fill method casts both smoObject values to its own SMO type, so the two nodes
            // are expected to carry the same node type. These first four tests are separate if
            // statements, not part of the chain below.
            if (ob1.myType == enumTreeNodeType.Database || ob2.myType == enumTreeNodeType.Database)
                FillDatabaseProperties(ref ds, ob1.smoObject, ob2.smoObject);
            if (ob1.myType == enumTreeNodeType.Table || ob2.myType == enumTreeNodeType.Table)
                FillTableProperties(ref ds, ob1.smoObject, ob2.smoObject);
            if (ob1.myType == enumTreeNodeType.Function || ob2.myType == enumTreeNodeType.Function)
                FillFunctionProperties(ref ds, ob1.smoObject, ob2.smoObject);
            if (ob1.myType == enumTreeNodeType.Default || ob2.myType == enumTreeNodeType.Default)
                FillDefaultProperties(ref ds, ob1.smoObject, ob2.smoObject);
            // From here on the tests form one else-if chain, so at most one of these Fill methods
            // runs per call. The order matters only when the two nodes carry different types, and
            // then the earliest match in the chain wins.
            if (ob1.myType == enumTreeNodeType.Column || ob2.myType == enumTreeNodeType.Column)
                FillColumnProperties(ref ds, ob1.smoObject, ob2.smoObject);
            else if (ob1.myType == enumTreeNodeType.Index || ob2.myType == enumTreeNodeType.Index)
                FillIndexProperties(ref ds, ob1.smoObject, ob2.smoObject);
            else if (ob1.myType == enumTreeNodeType.ForeignKey || ob2.myType == enumTreeNodeType.ForeignKey)
                FillForeginKeyProperties(ref ds, ob1.smoObject, ob2.smoObject);
            else if (ob1.myType == enumTreeNodeType.Statistic || ob2.myType == enumTreeNodeType.Statistic)
                FillStatisticsProperties(ref ds, ob1.smoObject, ob2.smoObject);
            else if (ob1.myType == enumTreeNodeType.StoreProcedure || ob2.myType == enumTreeNodeType.StoreProcedure)
                FillStoreProceduresProperties(ref ds, ob1.smoObject, ob2.smoObject);
            else if (ob1.myType == enumTreeNodeType.User || ob2.myType == enumTreeNodeType.User)
                FillUsersProperties(ref ds, ob1.smoObject, ob2.smoObject);
            else if (ob1.myType == enumTreeNodeType.Role || ob2.myType == enumTreeNodeType.Role)
                FillRolesProperties(ref ds, ob1.smoObject, ob2.smoObject);
            else if (ob1.myType == enumTreeNodeType.Schema || ob2.myType == enumTreeNodeType.Schema)
                FillSchemaProperties(ref ds, ob1.smoObject, ob2.smoObject);
            else if (ob1.myType == enumTreeNodeType.Rule || ob2.myType == enumTreeNodeType.Rule)
                FillRulesProperties(ref ds, ob1.smoObject, ob2.smoObject);
            else if (ob1.myType == enumTreeNodeType.FullTextCatalog || ob2.myType == enumTreeNodeType.FullTextCatalog)
                FillFullTextCatalogProperties(ref ds, ob1.smoObject, ob2.smoObject);
            else if (ob1.myType == enumTreeNodeType.UserDefinedDataType || ob2.myType == enumTreeNodeType.UserDefinedDataType)
                FillUserDefinedDataTypeProperties(ref ds, ob1.smoObject, ob2.smoObject);
            else if (ob1.myType == enumTreeNodeType.Synonym || ob2.myType == enumTreeNodeType.Synonym)
                FillSynonymsProperties(ref ds, ob1.smoObject, ob2.smoObject);
            else if (ob1.myType == enumTreeNodeType.PartitionScheme || ob2.myType == enumTreeNodeType.PartitionScheme)
                FillPartitionSchemeProperties(ref ds, ob1.smoObject, ob2.smoObject);
            else if (ob1.myType == enumTreeNodeType.PartitionFunction || ob2.myType == enumTreeNodeType.PartitionFunction)
                FillPartitionFunctionParameterProperties(ref ds, ob1.smoObject, ob2.smoObject);
            else if (ob1.myType == enumTreeNodeType.AggregateFunction || ob2.myType == enumTreeNodeType.AggregateFunction)
                FillAggregateFunctionsProperties(ref ds, ob1.smoObject, ob2.smoObject);
            else if (ob1.myType == enumTreeNodeType.Assemblie || ob2.myType == enumTreeNodeType.Assemblie)
                FillAssemblyProperties(ref ds, ob1.smoObject, ob2.smoObject);
            else if (ob1.myType == enumTreeNodeType.UserDefinedType || ob2.myType == enumTreeNodeType.UserDefinedType)
                FillUserDataTypesProperties(ref ds, ob1.smoObject, ob2.smoObject);
            else if (ob1.myType == enumTreeNodeType.XMLSchemaCollection || ob2.myType == enumTreeNodeType.XMLSchemaCollection)
                FillXMLSchemaCollectionProperties(ref ds, ob1.smoObject, ob2.smoObject);
            else if (ob1.myType == enumTreeNodeType.Certificate || ob2.myType == enumTreeNodeType.Certificate)
                FillCertificateProperties(ref ds, ob1.smoObject, ob2.smoObject);
            else if (ob1.myType == enumTreeNodeType.AsymmetricKey || ob2.myType == enumTreeNodeType.AsymmetricKey)
                FillAsymmetricKeyProperties(ref ds, ob1.smoObject, ob2.smoObject);
            else if (ob1.myType == enumTreeNodeType.SymmetricKey || ob2.myType == enumTreeNodeType.SymmetricKey)
                FillSymmetricKeyProperties(ref ds, ob1.smoObject, ob2.smoObject);
            else if (ob1.myType == enumTreeNodeType.Trigger || ob2.myType == enumTreeNodeType.Trigger)
                FillTriggerProperties(ref ds, ob1.smoObject, ob2.smoObject);
            else if (ob1.myType == enumTreeNodeType.DDLTrigger || ob2.myType == enumTreeNodeType.DDLTrigger)
                FillDDLTriggerProperties(ref ds, ob1.smoObject, ob2.smoObject);
            else if (ob1.myType == enumTreeNodeType.View || ob2.myType == enumTreeNodeType.View)
                FillViewProperties(ref ds, ob1.smoObject, ob2.smoObject);

            // A node type that matches none of the tests returns the dataset with its three
            // columns and no rows.
            return ds;
        }

        /// <summary>
        /// Adds 26 rows, each read from the DatabaseOptions object of the two databases, in the
        /// fixed order below. The labels follow the option names, so they can be matched to
        /// DatabaseOptions properties directly.
        /// </summary>
        private static void FillDatabaseProperties(ref DataSet ds, object ob1, object ob2)
        {
            // Unlike the other Fill methods, this one adds no rows unless both databases are
            // present. A database that exists on one side only therefore shows an empty grid
            // rather than one column of values.
            if (ob1 == null || ob2 == null) return;

            // Every Fill method opens with this pattern: a null side stays null and a non-null
            // side is cast to the expected SMO type. A cast of an object of another type throws
            // InvalidCastException, and no Fill method catches it around the casts.
            Database d1 = null; if (ob1 != null) d1 = (Database)ob1;
            Database d2 = null; if (ob2 != null) d2 = (Database)ob2;

            // Rows belongs to the table created in CreatePropertyDataSet, so each Add below
            // appends straight to the table that GetPropertyDataSet returns.
            DataRowCollection rows = ds.Tables[0].Rows;
            rows.Add(new object[] { "Ansi Null Default" 
                    , d1 != null ? d1.DatabaseOptions.AnsiNullDefault.ToString() : ""
                    , d2 != null ? d2.DatabaseOptions.AnsiNullDefault.ToString() : ""});
            rows.Add(new object[] { "Ansi Nulls Enabled"
                    , d1 != null ? d1.DatabaseOptions.AnsiNullsEnabled.ToString() : ""
                    , d2 != null ? d2.DatabaseOptions.AnsiNullsEnabled.ToString() : ""});
            rows.Add(new object[] { "Ansi Padding Enabled"
                    , d1 != null ? d1.DatabaseOptions.AnsiPaddingEnabled.ToString() : ""
                    , d2 != null ? d2.DatabaseOptions.AnsiPaddingEnabled.ToString() : ""});
            rows.Add(new object[] { "Ansi Warnings Enabled"
                    , d1 != null ? d1.DatabaseOptions.AnsiWarningsEnabled.ToString() : ""
                    , d2 != null ? d2.DatabaseOptions.AnsiWarningsEnabled.ToString() : ""});
            rows.Add(new object[] { "Arithmetic Abort Enabled"
                    , d1 != null ? d1.DatabaseOptions.ArithmeticAbortEnabled.ToString() : ""
                    , d2 != null ? d2.DatabaseOptions.ArithmeticAbortEnabled.ToString() : ""});
            rows.Add(new object[] { "Auto Close"
                    , d1 != null ? d1.DatabaseOptions.AutoClose.ToString() : ""
                    , d2 != null ? d2.DatabaseOptions.AutoClose.ToString() : ""});
            rows.Add(new object[] { "Auto Create Statistics"
                    , d1 != null ? d1.DatabaseOptions.AutoCreateStatistics.ToString() : ""
                    , d2 != null ? d2.DatabaseOptions.AutoCreateStatistics.ToString() : ""});
            rows.Add(new object[] { "AutoShrink"
                    , d1 != null ? d1.DatabaseOptions.AutoShrink.ToString() : ""
                    , d2 != null ? d2.DatabaseOptions.AutoShrink.ToString() : ""});
            rows.Add(new object[] { "AutoUpdateStatistics"
                    , d1 != null ? d1.DatabaseOptions.AutoUpdateStatistics.ToString() : ""
                    , d2 != null ? d2.DatabaseOptions.AutoUpdateStatistics.ToString() : ""});
            rows.Add(new object[] { "AutoUpdateStatisticsAsync"
                    , d1 != null ? d1.DatabaseOptions.AutoUpdateStatisticsAsync.ToString() : ""
                    , d2 != null ? d2.DatabaseOptions.AutoUpdateStatisticsAsync.ToString() : ""});
            rows.Add(new object[] { "CloseCursorsOnCommitEnabled"
                    , d1 != null ? d1.DatabaseOptions.CloseCursorsOnCommitEnabled.ToString() : ""
                    , d2 != null ? d2.DatabaseOptions.CloseCursorsOnCommitEnabled.ToString() : ""});
            rows.Add(new object[] { "ConcatenateNullYieldsNull"
                    , d1 != null ? d1.DatabaseOptions.ConcatenateNullYieldsNull.ToString() : ""
                    , d2 != null ? d2.DatabaseOptions.ConcatenateNullYieldsNull.ToString() : ""});
            rows.Add(new object[] { "DatabaseOwnershipChaining"
                    , d1 != null ? d1.DatabaseOptions.DatabaseOwnershipChaining.ToString() : ""
                    , d2 != null ? d2.DatabaseOptions.DatabaseOwnershipChaining.ToString() : ""});
            rows.Add(new object[] { "DateCorrelationOptimization"
                    , d1 != null ? d1.DatabaseOptions.DateCorrelationOptimization.ToString() : ""
                    , d2 != null ? d2.DatabaseOptions.DateCorrelationOptimization.ToString() : ""});
            rows.Add(new object[] { "IsParameterizationForced"
                    , d1 != null ? d1.DatabaseOptions.IsParameterizationForced.ToString() : ""
                    , d2 != null ? d2.DatabaseOptions.IsParameterizationForced.ToString() : ""});
            rows.Add(new object[] { "LocalCursorsDefault"
                    , d1 != null ? d1.DatabaseOptions.LocalCursorsDefault.ToString() : ""
                    , d2 != null ? d2.DatabaseOptions.LocalCursorsDefault.ToString() : ""});
            rows.Add(new object[] { "NumericRoundAbortEnabled"
                    , d1 != null ? d1.DatabaseOptions.NumericRoundAbortEnabled.ToString() : ""
                    , d2 != null ? d2.DatabaseOptions.NumericRoundAbortEnabled.ToString() : ""});
            // Enum-valued options such as PageVerify, RecoveryModel, SnapshotIsolationState and
            // State are shown by their enum member name, since ToString on an enum value yields
            // that name.
            rows.Add(new object[] { "PageVerify"
                    , d1 != null ? d1.DatabaseOptions.PageVerify.ToString() : ""
                    , d2 != null ? d2.DatabaseOptions.PageVerify.ToString() : ""});
            rows.Add(new object[] { "Properties"
                    , d1 != null ? d1.DatabaseOptions.Properties.ToString() : ""
                    , d2 != null ? d2.DatabaseOptions.Properties.ToString() : ""});
            rows.Add(new object[] { "QuotedIdentifiersEnabled"
                    , d1 != null ? d1.DatabaseOptions.QuotedIdentifiersEnabled.ToString() : ""
                    , d2 != null ? d2.DatabaseOptions.QuotedIdentifiersEnabled.ToString() : ""});
            rows.Add(new object[] { "ReadOnly"
                    , d1 != null ? d1.DatabaseOptions.ReadOnly.ToString() : ""
                    , d2 != null ? d2.DatabaseOptions.ReadOnly.ToString() : ""});
            rows.Add(new object[] { "RecoveryModel"
                    , d1 != null ? d1.DatabaseOptions.RecoveryModel.ToString() : ""
                    , d2 != null ? d2.DatabaseOptions.RecoveryModel.ToString() : ""});
            rows.Add(new object[] { "RecursiveTriggersEnabled"
                    , d1 != null ? d1.DatabaseOptions.RecursiveTriggersEnabled.ToString() : ""
                    , d2 != null ? d2.DatabaseOptions.RecursiveTriggersEnabled.ToString() : ""});
            rows.Add(new object[] { "SnapshotIsolationState"
                    , d1 != null ? d1.DatabaseOptions.SnapshotIsolationState.ToString() : ""
                    , d2 != null ? d2.DatabaseOptions.SnapshotIsolationState.ToString() : ""});
            rows.Add(new object[] { "State"
                    , d1 != null ? d1.DatabaseOptions.State.ToString() : ""
                    , d2 != null ? d2.DatabaseOptions.State.ToString() : ""});
            rows.Add(new object[] { "Trustworthy"
                    , d1 != null ? d1.DatabaseOptions.Trustworthy.ToString() : ""
                    , d2 != null ? d2.DatabaseOptions.Trustworthy.ToString() : ""});


        }

        /// <summary>
        /// Adds four rows. Each side's cell is empty when its default is null, so a default found
        /// in only one database still lists its name, creation date, schema and text mode on that
        /// side.
        /// </summary>
        private static void FillDefaultProperties(ref DataSet ds, object ob1, object ob2)
        {
            Default d1 = null; if (ob1 != null) d1 = (Default)ob1;
            Default d2 = null; if (ob2 != null) d2 = (Default)ob2;

            DataRowCollection rows = ds.Tables[0].Rows;
            rows.Add(new object[] { "(Name)", d1 != null ? d1.Name.ToString() : "", d2 != null ? d2.Name.ToString() : "" });
            rows.Add(new object[] { "Create Date", d1 != null ? d1.CreateDate.ToString() : "", d2 != null ? d2.CreateDate.ToString() : "" });
            rows.Add(new object[] { "Schema", d1 != null ? d1.Schema.ToString() : "", d2 != null ? d2.Schema.ToString() : "" });
            rows.Add(new object[] { "Text Mode", d1 != null ? d1.TextMode.ToString() : "", d2 != null ? d2.TextMode.ToString() : "" });
        }

        /// <summary>
        /// Adds the name first, then a large block only when CLR is enabled, then three rows that
        /// are always added. The CLR gate covers more than the assembly, class and method rows:
        /// dates, execution context, parameters, return type details and the text body sit inside
        /// it as well. With CLR disabled a function therefore shows only four rows: name,
        /// implementation type, text mode and schema.
        /// </summary>
        private static void FillFunctionProperties(ref DataSet ds, object ob1, object ob2)
        {
            UserDefinedFunction d1 = null; if (ob1 != null) d1 = (UserDefinedFunction)ob1;
            UserDefinedFunction d2 = null; if (ob2 != null) d2 = (UserDefinedFunction)ob2;

            DataRowCollection rows = ds.Tables[0].Rows;
            rows.Add(new object[] { "(Name)", d1 != null ? d1.Name.ToString() : "", d2 != null ? d2.Name.ToString() : "" });
            // IsCLRDisabled is a static option read anew on every call, so changing the option
            // alters the rows of the next grid that is built.
            if (!Options.Options.IsCLRDisabled)
            {
                rows.Add(new object[] { "Assembly Name", d1 != null ? d1.AssemblyName.ToString() : "", d2 != null ? d2.AssemblyName.ToString() : "" });
                rows.Add(new object[] { "Class Name", d1 != null ? d1.ClassName.ToString() : "", d2 != null ? d2.ClassName.ToString() : "" });
                rows.Add(new object[] { "Method Name", d1 != null ? d1.MethodName.ToString() : "", d2 != null ? d2.MethodName.ToString() : "" });

                rows.Add(new object[] { "Create Date", d1 != null ? d1.CreateDate.ToString() : "", d2 != null ? d2.CreateDate.ToString() : "" });
                rows.Add(new object[] { "Date Last Modified", d1 != null ? d1.DateLastModified.ToString() : "", d2 != null ? d2.DateLastModified.ToString() : "" });
                rows.Add(new object[] { "Execution Context", d1 != null ? d1.ExecutionContext.ToString() : "", d2 != null ? d2.ExecutionContext.ToString() : "" });
                rows.Add(new object[] { "Function Type", d1 != null ? d1.FunctionType.ToString() : "", d2 != null ? d2.FunctionType.ToString() : "" });
                rows.Add(new object[] { "IsEncrypted", d1 != null ? d1.IsEncrypted.ToString() : "", d2 != null ? d2.IsEncrypted.ToString() : "" });
                rows.Add(new object[] { "Returns Null On Null Input", d1 != null ? d1.ReturnsNullOnNullInput.ToString() : "", d2 != null ? d2.ReturnsNullOnNullInput.ToString() : "" });
                rows.Add(new object[] { "Table Variable Name", d1 != null ? d1.TableVariableName.ToString() : "", d2 != null ? d2.TableVariableName.ToString() : "" });
                rows.Add(new object[] { "Text Body", d1 != null ? d1.TextBody.ToString() : "", d2 != null ? d2.TextBody.ToString() : "" });
                // The parameter names are joined by GetParametersAsString. For parameters @a and
                // @b the cell reads "@a, @b", and a function with no parameters gets an empty
                // cell.
                rows.Add(new object[] { "Parametars", d1 != null ? GetParametersAsString(d1.Parameters) : "", d2 != null ? GetParametersAsString(d2.Parameters) : "" });
                // The five return type rows test DataType for null as well as the function itself.
                // When DataType is null the cell is an empty string instead of a property read on
                // a null reference.
                rows.Add(new object[] { "Numeric Precision", d1 != null && d1.DataType != null ? d1.DataType.NumericPrecision.ToString() : "", d2 != null && d2.DataType != null ? d2.DataType.NumericPrecision.ToString() : "" });
                rows.Add(new object[] { "Numeric Scale", d1 != null && d1.DataType != null ? d1.DataType.NumericScale.ToString() : "", d2 != null && d2.DataType != null ? d2.DataType.NumericScale.ToString() : "" });
                rows.Add(new object[] { "Sql Data Type", d1 != null && d1.DataType != null  ? d1.DataType.SqlDataType.ToString() : "", d2 != null && d2.DataType != null ? d2.DataType.SqlDataType.ToString() : "" });
                // This row is labelled Schema but shows the return type's schema. With CLR enabled
                // the grid therefore holds a second Schema row, added at the end, that shows the
                // function's own schema.
                rows.Add(new object[] { "Schema", d1 != null && d1.DataType != null  ? d1.DataType.Schema.ToString() : "", d2 != null && d2.DataType != null ? d2.DataType.Schema.ToString() : "" });
                rows.Add(new object[] { "Maximum Length", d1 != null && d1.DataType != null ? d1.DataType.MaximumLength.ToString() : "", d2 != null && d2.DataType != null ? d2.DataType.MaximumLength.ToString() : "" });
                // If reading either of these two properties throws, the empty catch drops the
                // exception and the method goes on with the rows after the block. Each row array
                // is built in full before Add, so a throw never leaves a half-filled row. If only
                // the Execution Context Principal read throws, the Quoted Identifier Status row
                // already added stays and only the second row is missing.
                try
                {
                    rows.Add(new object[] { "Quoted Identifier Status", d1 != null ? d1.QuotedIdentifierStatus.ToString() : "", d2 != null ? d2.QuotedIdentifierStatus.ToString() : "" });
                    rows.Add(new object[] { "Execution Context Principal", d1 != null ? d1.ExecutionContextPrincipal.ToString() : "", d2 != null ? d2.ExecutionContextPrincipal.ToString() : "" });
                }
                catch { }
            }
            // These three rows are outside the CLR block and are added in every case.
            rows.Add(new object[] { "Implementation Type", d1 != null ? d1.ImplementationType.ToString() : "", d2 != null ? d2.ImplementationType.ToString() : "" });
            rows.Add(new object[] { "Text Mode", d1 != null ? d1.TextMode.ToString() : "", d2 != null ? d2.TextMode.ToString() : "" });
            rows.Add(new object[] { "Schema", d1 != null ? d1.Schema.ToString() : "", d2 != null ? d2.Schema.ToString() : "" });
        }

        /// <summary>
        /// Adds eight rows describing storage and placement: file group, partitioning, partition
        /// scheme, replication, schema, text file group and whether the table can be indexed.
        /// </summary>
        private static void FillTableProperties(ref DataSet ds, object ob1, object ob2)
        {
            Table d1 = null; if (ob1 != null) d1 = (Table)ob1;
            Table d2 = null; if (ob2 != null) d2 = (Table)ob2;

            DataRowCollection rows = ds.Tables[0].Rows;
            rows.Add(new object[] { "(Name)", d1 != null ? d1.Name.ToString() : "", d2 != null ? d2.Name.ToString() : "" });
            rows.Add(new object[] { "File Group", d1 != null ? d1.FileGroup.ToString() : "", d2 != null ? d2.FileGroup.ToString() : "" });
            rows.Add(new object[] { "Is Partitioned", d1 != null ? d1.IsPartitioned.ToString() : "", d2 != null ? d2.IsPartitioned.ToString() : "" });
            rows.Add(new object[] { "Partition Scheme", d1 != null ? d1.PartitionScheme.ToString() : "", d2 != null ? d2.PartitionScheme.ToString() : "" });
            rows.Add(new object[] { "Replicated", d1 != null ? d1.Replicated.ToString() : "", d2 != null ? d2.Replicated.ToString() : "" });
            rows.Add(new object[] { "Schema", d1 != null ? d1.Schema.ToString() : "", d2 != null ? d2.Schema.ToString() : "" });
            rows.Add(new object[] { "Text File Group", d1 != null ? d1.TextFileGroup.ToString() : "", d2 != null ? d2.TextFileGroup.ToString() : "" });
            rows.Add(new object[] { "Is Indexable", d1 != null ? d1.IsIndexable.ToString() : "", d2 != null ? d2.IsIndexable.ToString() : "" });
        }

        /// <summary>
        /// Unlike the function rows, the data type rows here read DataType with no null test of
        /// their own, so every non-null column is expected to carry a DataType. Adds 22 rows, plus
        /// one more when both sides have a default constraint.
        /// </summary>
        private static void FillColumnProperties(ref DataSet ds, object ob1, object ob2)
        {
            Column d1 = null; if (ob1 != null) d1 = (Column)ob1;
            Column d2 = null; if (ob2 != null) d2 = (Column)ob2;

            DataRowCollection rows = ds.Tables[0].Rows;
            // String properties such as Name, Collation, ComputedText, Default, Rule and
            // RuleSchema go into the row as they are, without ToString.
            rows.Add(new object[] { "(Name)", d1 != null ? d1.Name : "", d2 != null ? d2.Name : "" });
            rows.Add(new object[] { "AnsiPaddingStatus", d1 != null ? d1.AnsiPaddingStatus.ToString() : "", d2 != null ? d2.AnsiPaddingStatus.ToString() : "" });
            rows.Add(new object[] { "Collation", d1 != null ? d1.Collation : "", d2 != null ? d2.Collation : "" });
            rows.Add(new object[] { "Computed", d1 != null ? d1.Computed.ToString() : "", d2 != null ? d2.Computed.ToString() : "" });
            rows.Add(new object[] { "ComputedText", d1 != null ? d1.ComputedText : "", d2 != null ? d2.ComputedText : "" });
            rows.Add(new object[] { "Data Type", d1 != null ? d1.DataType.Name : "", d2 != null ? d2.DataType.Name : "" });
            rows.Add(new object[] { "SqlDataType", d1 != null ? d1.DataType.SqlDataType.ToString() : "", d2 != null ? d2.DataType.SqlDataType.ToString() : "" });
            rows.Add(new object[] { "Schema", d1 != null ? d1.DataType.Schema : "", d2 != null ? d2.DataType.Schema : "" });
            rows.Add(new object[] { "Maximum Length", d1 != null ? d1.DataType.MaximumLength.ToString() : "", d2 != null ? d2.DataType.MaximumLength.ToString() : "" });
            // The row labelled Size shows the type's NumericPrecision, and the next row shows
            // NumericScale. For a column of type decimal(10,2) these two rows read 10 and 2.
            rows.Add(new object[] { "Size", d1 != null ? d1.DataType.NumericPrecision.ToString() : "", d2 != null ? d2.DataType.NumericPrecision.ToString() : "" });
            rows.Add(new object[] { "DataType.NumericScale", d1 != null ? d1.DataType.NumericScale.ToString() : "", d2 != null ? d2.DataType.NumericScale.ToString() : "" });
            rows.Add(new object[] { "Default Value", d1 != null ? d1.Default : "", d2 != null ? d2.Default : "" });
            rows.Add(new object[] { "(Is Identity)", d1 != null ? d1.Identity.ToString() : "", d2 != null ? d2.Identity.ToString() : "" });
            rows.Add(new object[] { "Identity Increment", d1 != null ? d1.IdentityIncrement.ToString() : "", d2 != null ? d2.IdentityIncrement.ToString() : "" });
            rows.Add(new object[] { "Identity Seed", d1 != null ? d1.IdentitySeed.ToString() : "", d2 != null ? d2.IdentitySeed.ToString() : "" });
            rows.Add(new object[] { "Not For Replication", d1 != null ? d1.NotForReplication.ToString() : "", d2 != null ? d2.NotForReplication.ToString() : "" });
            rows.Add(new object[] { "Allow Nulls", d1 != null ? d1.Nullable.ToString() : "", d2 != null ? d2.Nullable.ToString() : "" });
            rows.Add(new object[] { "RowGuid", d1 != null ? d1.RowGuidCol.ToString() : "", d2 != null ? d2.RowGuidCol.ToString() : "" });
            rows.Add(new object[] { "Rule", d1 != null ? d1.Rule : "", d2 != null ? d2.Rule : "" });
            rows.Add(new object[] { "RuleSchema", d1 != null ? d1.RuleSchema : "", d2 != null ? d2.RuleSchema : "" });
            rows.Add(new object[] { "Is Full Text Indexed", d1 != null ? d1.IsFullTextIndexed.ToString() : "", d2 != null ? d2.IsFullTextIndexed.ToString() : "" });
            rows.Add(new object[] { "Is Persisted", d1 != null ? d1.IsPersisted.ToString() : "", d2 != null ? d2.IsPersisted.ToString() : "" });
            rows.Add(new object[] { "Default Schema", d1 != null ? d1.DefaultSchema.ToString() : "", d2 != null ? d2.DefaultSchema.ToString() : "" });
            // The Default Constraint row is added only when both columns exist and both have a
            // default constraint. If either side lacks one, the row is left out entirely, so this
            // row never shows a constraint on one side only.
            if (d1 != null && d2 != null && d1.DefaultConstraint != null && d2.DefaultConstraint != null)
                rows.Add(new object[] { "Default Constraint", d1 != null ? d1.DefaultConstraint.Text : "", d2 != null ? d2.DefaultConstraint.Text : "" });
        }

        /// <summary>
        /// Adds 25 rows. Two pairs of rows read the same property: Ignore Duplicate Keys and Ignore
        /// Duplicate both show IgnoreDuplicateKeys, and No Automatic Recomputation and Recompute
        /// Statistic both show NoAutomaticRecomputation, so each pair holds equal values.
        /// </summary>
        private static void FillIndexProperties(ref DataSet ds, object ob1, object ob2)
        {
            Index d1 = null; if (ob1 != null) d1 = (Index)ob1;
            Index d2 = null; if (ob2 != null) d2 = (Index)ob2;

            DataRowCollection rows = ds.Tables[0].Rows;
            rows.Add(new object[] { "(Name)", d1 != null ? d1.Name.ToString() : "", d2 != null ? d2.Name.ToString() : "" });
            // FileGroup is already a string, so it goes in without ToString.
            rows.Add(new object[] { "File Group", d1 != null ? d1.FileGroup : "", d2 != null ? d2.FileGroup : "" });
            rows.Add(new object[] { "Fill Factor", d1 != null ? d1.FillFactor.ToString() : "", d2 != null ? d2.FillFactor.ToString() : "" });
            rows.Add(new object[] { "Clustered", d1 != null ? d1.IsClustered.ToString() : "", d2 != null ? d2.IsClustered.ToString() : "" });
            rows.Add(new object[] { "Is Partitioned", d1 != null ? d1.IsPartitioned.ToString() : "", d2 != null ? d2.IsPartitioned.ToString() : "" });
            rows.Add(new object[] { "No Automatic Recomputation", d1 != null ? d1.NoAutomaticRecomputation.ToString() : "", d2 != null ? d2.NoAutomaticRecomputation.ToString() : "" });
            rows.Add(new object[] { "Maximum Degree Of Parallelism", d1 != null ? d1.MaximumDegreeOfParallelism.ToString() : "", d2 != null ? d2.MaximumDegreeOfParallelism.ToString() : "" });
            rows.Add(new object[] { "Ignore Duplicate Keys", d1 != null ? d1.IgnoreDuplicateKeys.ToString() : "", d2 != null ? d2.IgnoreDuplicateKeys.ToString() : "" });
            rows.Add(new object[] { "Space Used", d1 != null ? d1.SpaceUsed.ToString() : "", d2 != null ? d2.SpaceUsed.ToString() : "" });
            rows.Add(new object[] { "Ignore Duplicate", d1 != null ? d1.IgnoreDuplicateKeys.ToString() : "", d2 != null ? d2.IgnoreDuplicateKeys.ToString() : "" });
            rows.Add(new object[] { "Uniqe", d1 != null ? d1.IsUnique.ToString() : "", d2 != null ? d2.IsUnique.ToString() : "" });
            rows.Add(new object[] { "Recompute Statistic", d1 != null ? d1.NoAutomaticRecomputation.ToString() : "", d2 != null ? d2.NoAutomaticRecomputation.ToString() : "" });
            rows.Add(new object[] { "Compact Large Objects", d1 != null ? d1.CompactLargeObjects.ToString() : "", d2 != null ? d2.CompactLargeObjects.ToString() : "" });
            rows.Add(new object[] { "Disallow Page Locks", d1 != null ? d1.DisallowPageLocks.ToString() : "", d2 != null ? d2.DisallowPageLocks.ToString() : "" });
            rows.Add(new object[] { "Disallow Row Locks", d1 != null ? d1.DisallowRowLocks.ToString() : "", d2 != null ? d2.DisallowRowLocks.ToString() : "" });
            rows.Add(new object[] { "Index Key Type", d1 != null ? d1.IndexKeyType.ToString() : "", d2 != null ? d2.IndexKeyType.ToString() : "" });
            rows.Add(new object[] { "Disable", d1 != null ? d1.IsDisabled.ToString() : "", d2 != null ? d2.IsDisabled.ToString() : "" });
            rows.Add(new object[] { "Full Text Key", d1 != null ? d1.IsFullTextKey.ToString() : "", d2 != null ? d2.IsFullTextKey.ToString() : "" });
            rows.Add(new object[] { "Partition Scheme", d1 != null ? d1.PartitionScheme.ToString() : "", d2 != null ? d2.PartitionScheme.ToString() : "" });
            rows.Add(new object[] { "Pad Index", d1 != null ? d1.PadIndex.ToString() : "", d2 != null ? d2.PadIndex.ToString() : "" });
            rows.Add(new object[] { "Is Xml Index", d1 != null ? d1.IsXmlIndex.ToString() : "", d2 != null ? d2.IsXmlIndex.ToString() : "" });
            rows.Add(new object[] { "Sort In Tempdb", d1 != null ? d1.SortInTempdb.ToString() : "", d2 != null ? d2.SortInTempdb.ToString() : "" });
            rows.Add(new object[] { "Is Index On Computed", d1 != null ? d1.IsIndexOnComputed.ToString() : "", d2 != null ? d2.IsIndexOnComputed.ToString() : "" });
            rows.Add(new object[] { "Online Index Operation", d1 != null ? d1.OnlineIndexOperation.ToString() : "", d2 != null ? d2.OnlineIndexOperation.ToString() : "" });
            // The last row lists the indexed columns in collection order, joined by
            // GetParametersAsString. An index on columns A and B reads "A, B".
            rows.Add(new object[] { "Indexed Columns", d1 != null ? GetParametersAsString(d1.IndexedColumns) : "", d2 != null ? GetParametersAsString(d2.IndexedColumns) : "" });
        }

        /// <summary>
        /// Adds eleven rows. The Referenced Key, Referenced Table and Referenced Table Schema rows
        /// describe the key's target, and the last row lists the key's own columns, joined by
        /// GetParametersAsString.
        /// </summary>
        private static void FillForeginKeyProperties(ref DataSet ds, object ob1, object ob2)
        {
            ForeignKey d1 = null; if (ob1 != null) d1 = (ForeignKey)ob1;
            ForeignKey d2 = null; if (ob2 != null) d2 = (ForeignKey)ob2;

            DataRowCollection rows = ds.Tables[0].Rows;
            rows.Add(new object[] { "(Name)", d1 != null ? d1.Name : "", d2 != null ? d2.Name : "" });
            rows.Add(new object[] { "Not For Replication", d1 != null ? d1.NotForReplication.ToString() : "", d2 != null ? d2.NotForReplication.ToString() : "" });
            rows.Add(new object[] { "Enable", d1 != null ? d1.IsEnabled.ToString() : "", d2 != null ? d2.IsEnabled.ToString() : "" });
            rows.Add(new object[] { "Checked", d1 != null ? d1.IsChecked.ToString() : "", d2 != null ? d2.IsChecked.ToString() : "" });
            rows.Add(new object[] { "Update Action", d1 != null ? d1.UpdateAction.ToString() : "", d2 != null ? d2.UpdateAction.ToString() : "" });
            rows.Add(new object[] { "Delete Action", d1 != null ? d1.DeleteAction.ToString() : "", d2 != null ? d2.DeleteAction.ToString() : "" });
            rows.Add(new object[] { "Script Referenced Table Schema", d1 != null ? d1.ScriptReferencedTableSchema.ToString() : "", d2 != null ? d2.ScriptReferencedTableSchema.ToString() : "" });
            rows.Add(new object[] { "Referenced Key", d1 != null ? d1.ReferencedKey.ToString() : "", d2 != null ? d2.ReferencedKey.ToString() : "" });
            rows.Add(new object[] { "Referenced Table", d1 != null ? d1.ReferencedTable.ToString() : "", d2 != null ? d2.ReferencedTable.ToString() : "" });
            rows.Add(new object[] { "Referenced Table Schema", d1 != null ? d1.ReferencedTableSchema.ToString() : "", d2 != null ? d2.ReferencedTableSchema.ToString() : "" });
            rows.Add(new object[] { "Columns", d1 != null ? GetParametersAsString(d1.Columns) : "", d2 != null ? GetParametersAsString(d2.Columns) : "" });
        }

        /// <summary>
        /// Takes any SMO collection and returns the names of its items joined with a comma and a
        /// space. A null collection and an empty one both give an empty string. Any exception
        /// thrown while reading is swallowed by the catch, and the names gathered up to that point
        /// are returned.
        /// </summary>
        private static string GetParametersAsString(SmoCollectionBase col)
        {
            string ret = "";
            try
            {
                if (col != null)
                {
                    // The foreach casts each item to NamedSmoObject. An item of another type
                    // throws, and the catch then returns the names gathered so far, still ending
                    // in ", " because the trim below is skipped.
                    foreach (NamedSmoObject p in col)
                        ret += p.Name + ", ";

                    // TrimEnd strips every trailing space and comma, not just the last separator,
                    // so a last name that itself ends in a space or a comma loses those characters
                    // too. Example: items A and B build "A, B, ", which is trimmed to "A, B".
                    ret = ret.TrimEnd(new char[] { ' ', ',' });
                }
            }
            catch { }

            return ret;
        }

        /// <summary>
        /// Adds five rows for a statistic: name, file group, whether automatic recomputation is
        /// off, whether it came from creating an index, and whether it was auto-created.
        /// </summary>
        private static void FillStatisticsProperties(ref DataSet ds, object ob1, object ob2)
        {
            Statistic d1 = null; if (ob1 != null) d1 = (Statistic)ob1;
            Statistic d2 = null; if (ob2 != null) d2 = (Statistic)ob2;

            DataRowCollection rows = ds.Tables[0].Rows;
            rows.Add(new object[] { "(Name)", d1 != null ? d1.Name.ToString() : "", d2 != null ? d2.Name.ToString() : "" });
            rows.Add(new object[] { "File Group", d1 != null ? d1.FileGroup.ToString() : "", d2 != null ? d2.FileGroup.ToString() : "" });
            rows.Add(new object[] { "No automatic recomputation", d1 != null ? d1.NoAutomaticRecomputation.ToString() : "", d2 != null ? d2.NoAutomaticRecomputation.ToString() : "" });
            rows.Add(new object[] { "Is form index creation", d1 != null ? d1.IsFromIndexCreation.ToString() : "", d2 != null ? d2.IsFromIndexCreation.ToString() : "" });
            rows.Add(new object[] { "Autocreated", d1 != null ? d1.IsAutoCreated.ToString() : "", d2 != null ? d2.IsAutoCreated.ToString() : "" });
        }

        /// <summary>
        /// Adds the name, then the three CLR rows only when CLR is enabled, then eleven rows that
        /// are always added, then the input and output parameter lists.
        /// </summary>
        private static void FillStoreProceduresProperties(ref DataSet ds, object ob1, object ob2)
        {
            StoredProcedure d1 = null; if (ob1 != null) d1 = (StoredProcedure)ob1;
            StoredProcedure d2 = null; if (ob2 != null) d2 = (StoredProcedure)ob2;

            DataRowCollection rows = ds.Tables[0].Rows;
            rows.Add(new object[] { "(Name)", d1 != null ? d1.Name.ToString() : "", d2 != null ? d2.Name.ToString() : "" });
            if (!Options.Options.IsCLRDisabled)
            {
                rows.Add(new object[] { "Assembly Name", d1 != null ? d1.AssemblyName.ToString() : "", d2 != null ? d2.AssemblyName.ToString() : "" });
                rows.Add(new object[] { "Class Name", d1 != null ? d1.ClassName.ToString() : "", d2 != null ? d2.ClassName.ToString() : "" });
                rows.Add(new object[] { "Method Name", d1 != null ? d1.MethodName.ToString() : "", d2 != null ? d2.MethodName.ToString() : "" });
            }

              rows.Add(new object[] { "CreateDate", d1 != null ? d1.CreateDate.ToString() : "", d2 != null ? d2.CreateDate.ToString() : "" });
            rows.Add(new object[] { "Date Last Modified", d1 != null ? d1.DateLastModified.ToString() : "", d2 != null ? d2.DateLastModified.ToString() : "" });
            rows.Add(new object[] { "For Replication", d1 != null ? d1.ForReplication.ToString() : "", d2 != null ? d2.ForReplication.ToString() : "" });
            rows.Add(new object[] { "Execution Context Principal", d1 != null ? d1.ExecutionContextPrincipal.ToString() : "", d2 != null ? d2.ExecutionContextPrincipal.ToString() : "" });
            rows.Add(new object[] { "Execution Context", d1 != null ? d1.ExecutionContext.ToString() : "", d2 != null ? d2.ExecutionContext.ToString() : "" });
            rows.Add(new object[] { "Implementation Type", d1 != null ? d1.ImplementationType.ToString() : "", d2 != null ? d2.ImplementationType.ToString() : "" });
            rows.Add(new object[] { "Recompile", d1 != null ? d1.Recompile.ToString() : "", d2 != null ? d2.Recompile.ToString() : "" });
            rows.Add(new object[] { "Startup", d1 != null ? d1.Startup.ToString() : "", d2 != null ? d2.Startup.ToString() : "" });
            rows.Add(new object[] { "Text Mode", d1 != null ? d1.TextMode.ToString() : "", d2 != null ? d2.TextMode.ToString() : "" });
            rows.Add(new object[] { "Schema", d1 != null ? d1.Schema.ToString() : "", d2 != null ? d2.Schema.ToString() : "" });
            rows.Add(new object[] { "Encrypted", d1 != null ? d1.IsEncrypted.ToString() : "", d2 != null ? d2.IsEncrypted.ToString() : "" });

            // All four strings start empty because GetStoreProcedureParameters appends to the
            // strings it is given rather than replacing them.
            string SpInSp1 = String.Empty;
            string SpOutSp1 = String.Empty;

            string SpInSp2 = String.Empty;
            string SpOutSp2 = String.Empty;
            // Both calls run even for a missing side. A null procedure leaves its two strings
            // empty, and the d1 != null and d2 != null tests below put empty cells on that side in
            // any case.
            GetStoreProcedureParameters(d1, ref SpInSp1, ref SpOutSp1);
            GetStoreProcedureParameters(d2, ref SpInSp2, ref SpOutSp2);

            rows.Add(new object[] { "Input Parametar", d1 != null ? SpInSp1 : "", d2 != null ? SpInSp2 : "" });
            rows.Add(new object[] { "Otput Parametar", d1 != null ? SpOutSp1 : "", d2 != null ? SpOutSp2 : "" });


        }

        static private void GetStoreProcedureParameters(StoredProcedure sp, ref string sIn, ref string sOut)
        {
           if (sp != null)
            {
                 foreach (StoredProcedureParameter param in sp.Parameters)
                {
                    // Any parameter not marked as output is counted as input, so the input list
                    // holds every parameter that is not an output parameter.
                    if (param.IsOutputParameter)
                        sOut = sOut + param.Name.ToString() + ", ";
                    else
                        sIn = sIn + param.Name.ToString() + ", ";
                }

           // The trimming sits inside the null test, so it runs only when a procedure was given.
           // With a null procedure both strings come back exactly as they were passed in. TrimEnd
           // strips every trailing space and comma here as well.
           sIn = sIn.TrimEnd(new char[] { ' ', ',' });
           sOut = sOut.TrimEnd(new char[] { ' ', ',' });
        }
        }

        /// <summary>
        /// Adds eight rows. AsymmetricKey, Certificate, DefaultSchema and Login are string
        /// properties placed as they are, while LoginType shows its enum member name.
        /// </summary>
        private static void FillUsersProperties(ref DataSet ds, object ob1, object ob2)
        {
            User d1 = null; if (ob1 != null) d1 = (User)ob1;
            User d2 = null; if (ob2 != null) d2 = (User)ob2;

            DataRowCollection rows = ds.Tables[0].Rows;
            rows.Add(new object[] { "(Name)", d1 != null ? d1.Name.ToString() : "", d2 != null ? d2.Name.ToString() : "" });
            rows.Add(new object[] { "Asymmetric Key", d1 != null ? d1.AsymmetricKey : "", d2 != null ? d2.AsymmetricKey : "" });
            rows.Add(new object[] { "Certificate", d1 != null ? d1.Certificate : "", d2 != null ? d2.Certificate : "" });
            rows.Add(new object[] { "Create Date", d1 != null ? d1.CreateDate.ToString() : "", d2 != null ? d2.CreateDate.ToString() : "" });
            rows.Add(new object[] { "Last Modified", d1 != null ? d1.DateLastModified.ToString() : "", d2 != null ? d2.DateLastModified.ToString() : "" });
            rows.Add(new object[] { "Default Schema", d1 != null ? d1.DefaultSchema : "", d2 != null ? d2.DefaultSchema : "" });
            rows.Add(new object[] { "Login", d1 != null ? d1.Login : "", d2 != null ? d2.Login : "" });
            rows.Add(new object[] { "Login Type", d1 != null ? d1.LoginType.ToString() : "", d2 != null ? d2.LoginType.ToString() : "" });

        }

        /// <summary>
        /// Adds five rows: name, creation date, last modified date, whether it is a fixed role, and
        /// owner.
        /// </summary>
        private static void FillRolesProperties(ref DataSet ds, object ob1, object ob2)
        {
            DatabaseRole d1 = null; if (ob1 != null) d1 = (DatabaseRole)ob1;
            DatabaseRole d2 = null; if (ob2 != null) d2 = (DatabaseRole)ob2;

            DataRowCollection rows = ds.Tables[0].Rows;
            rows.Add(new object[] { "(Name)", d1 != null ? d1.Name.ToString() : "", d2 != null ? d2.Name.ToString() : "" });
            rows.Add(new object[] { "Create Date", d1 != null ? d1.CreateDate.ToString() : "", d2 != null ? d2.CreateDate.ToString() : "" });
            rows.Add(new object[] { "Last Modified Date", d1 != null ? d1.DateLastModified.ToString() : "", d2 != null ? d2.DateLastModified.ToString() : "" });
            rows.Add(new object[] { "Is Fixed Role", d1 != null ? d1.IsFixedRole.ToString() : "", d2 != null ? d2.IsFixedRole.ToString() : "" });
            rows.Add(new object[] { "Owner", d1 != null ? d1.Owner : "", d2 != null ? d2.Owner : "" });
        }

        /// <summary>
        /// Both rows are optional. Each option flag removes its row when set, so with both flags
        /// set the schema grid has no rows at all.
        /// </summary>
        private static void FillSchemaProperties(ref DataSet ds, object ob1, object ob2)
        {
            Schema d1 = null; if (ob1 != null) d1 = (Schema)ob1;
            Schema d2 = null; if (ob2 != null) d2 = (Schema)ob2;

            DataRowCollection rows = ds.Tables[0].Rows;
            if (!Options.Options.IgnoreFillSchemaProp_Name)
                rows.Add(new object[] { "(Name)", d1 != null ? d1.Name.ToString() : "", d2 != null ? d2.Name.ToString() : "" });
            if (!Options.Options.IgnoreFillSchemaProp_Owner)
                rows.Add(new object[] { "Owner", d1 != null ? d1.Owner : "", d2 != null ? d2.Owner : "" });
        }

        /// <summary>
        /// Rule here is the alias declared among the using directives. System.Data, which is also
        /// imported, has its own type named Rule, so the short name needs that alias to mean the
        /// SMO class.
        /// </summary>
        private static void FillRulesProperties(ref DataSet ds, object ob1, object ob2)
        {
            Rule d1 = null; if (ob1 != null) d1 = (Rule)ob1;
            Rule d2 = null; if (ob2 != null) d2 = (Rule)ob2;

            DataRowCollection rows = ds.Tables[0].Rows;
            rows.Add(new object[] { "(Name)", d1 != null ? d1.Name.ToString() : "", d2 != null ? d2.Name.ToString() : "" });
            rows.Add(new object[] { "Create Date", d1 != null ? d1.CreateDate.ToString() : "", d2 != null ? d2.CreateDate.ToString() : "" });
            rows.Add(new object[] { "Last Modified", d1 != null ? d1.DateLastModified.ToString() : "", d2 != null ? d2.DateLastModified.ToString() : "" });
            rows.Add(new object[] { "Schema", d1 != null ? d1.Schema : "", d2 != null ? d2.Schema : "" });
            rows.Add(new object[] { "Text Mode", d1 != null ? d1.TextMode.ToString() : "", d2 != null ? d2.TextMode.ToString() : "" });
        }

        /// <summary>
        /// Adds seven rows. The Last Population Date row reads PopulationCompletionDate, and
        /// Population Status shows the enum member name of PopulationStatus.
        /// </summary>
        private static void FillFullTextCatalogProperties(ref DataSet ds, object ob1, object ob2)
        {
            FullTextCatalog d1 = null; if (ob1 != null) d1 = (FullTextCatalog)ob1;
            FullTextCatalog d2 = null; if (ob2 != null) d2 = (FullTextCatalog)ob2;

            DataRowCollection rows = ds.Tables[0].Rows;
            rows.Add(new object[] { "(Name)", d1 != null ? d1.Name.ToString() : "", d2 != null ? d2.Name.ToString() : "" });
            rows.Add(new object[] { "File Group", d1 != null ? d1.FileGroup : "", d2 != null ? d2.FileGroup : "" });
            rows.Add(new object[] { "Default", d1 != null ? d1.IsDefault.ToString() : "", d2 != null ? d2.IsDefault.ToString() : "" });
            rows.Add(new object[] { "Owner", d1 != null ? d1.Owner : "", d2 != null ? d2.Owner : "" });
            rows.Add(new object[] { "Items Count", d1 != null ? d1.ItemCount.ToString() : "", d2 != null ? d2.ItemCount.ToString() : "" });
            rows.Add(new object[] { "Last Population Date", d1 != null ? d1.PopulationCompletionDate.ToString() : "", d2 != null ? d2.PopulationCompletionDate.ToString() : "" });
            rows.Add(new object[] { "Population Status", d1 != null ? d1.PopulationStatus.ToString() : "", d2 != null ? d2.PopulationStatus.ToString() : "" });
        }

        /// <summary>
        /// Adds 15 rows covering the base system type, length, precision and scale, nullability,
        /// collation and the bound default and rule. Collation, Schema and Rule are already
        /// strings, while the other values pass through ToString.
        /// </summary>
        private static void FillUserDefinedDataTypeProperties(ref DataSet ds, object ob1, object ob2)
        {
            UserDefinedDataType d1 = null; if (ob1 != null) d1 = (UserDefinedDataType)ob1;
            UserDefinedDataType d2 = null; if (ob2 != null) d2 = (UserDefinedDataType)ob2;

            DataRowCollection rows = ds.Tables[0].Rows;
            rows.Add(new object[] { "(Name)", d1 != null ? d1.Name.ToString() : "", d2 != null ? d2.Name.ToString() : "" });
            rows.Add(new object[] { "Allow Identity", d1 != null ? d1.AllowIdentity.ToString() : "", d2 != null ? d2.AllowIdentity.ToString() : "" });
            rows.Add(new object[] { "Collation", d1 != null ? d1.Collation : "", d2 != null ? d2.Collation : "" });
            rows.Add(new object[] { "Default", d1 != null ? d1.Default.ToString() : "", d2 != null ? d2.Default.ToString() : "" });
            rows.Add(new object[] { "Default Schema", d1 != null ? d1.DefaultSchema.ToString() : "", d2 != null ? d2.DefaultSchema.ToString() : "" });
            rows.Add(new object[] { "Schema", d1 != null ? d1.Schema : "", d2 != null ? d2.Schema : "" });
            rows.Add(new object[] { "SystemType", d1 != null ? d1.SystemType.ToString() : "", d2 != null ? d2.SystemType.ToString() : "" });
            rows.Add(new object[] { "Nullable", d1 != null ? d1.Nullable.ToString() : "", d2 != null ? d2.Nullable.ToString() : "" });
            rows.Add(new object[] { "VariableLength", d1 != null ? d1.VariableLength.ToString() : "", d2 != null ? d2.VariableLength.ToString() : "" });
            rows.Add(new object[] { "Length", d1 != null ? d1.Length.ToString() : "", d2 != null ? d2.Length.ToString() : "" });
            rows.Add(new object[] { "MaxLength", d1 != null ? d1.MaxLength.ToString() : "", d2 != null ? d2.MaxLength.ToString() : "" });
            rows.Add(new object[] { "Numeric Precision", d1 != null ? d1.NumericPrecision.ToString() : "", d2 != null ? d2.NumericPrecision.ToString() : "" });
            rows.Add(new object[] { "Numeric Scale", d1 != null ? d1.NumericScale.ToString() : "", d2 != null ? d2.NumericScale.ToString() : "" });
            rows.Add(new object[] { "Rule", d1 != null ? d1.Rule : "", d2 != null ? d2.Rule : "" });
            rows.Add(new object[] { "Rule Schema", d1 != null ? d1.RuleSchema.ToString() : "", d2 != null ? d2.RuleSchema.ToString() : "" });

        }

        /// <summary>
        /// Adds eight rows. BaseServer, BaseDatabase, BaseSchema and BaseObject together name the
        /// object the synonym points to, and each part of that name gets its own row.
        /// </summary>
        private static void FillSynonymsProperties(ref DataSet ds, object ob1, object ob2)
        {
            Synonym d1 = null; if (ob1 != null) d1 = (Synonym)ob1;
            Synonym d2 = null; if (ob2 != null) d2 = (Synonym)ob2;

            DataRowCollection rows = ds.Tables[0].Rows;
            rows.Add(new object[] { "(Name)", d1 != null ? d1.Name.ToString() : "", d2 != null ? d2.Name.ToString() : "" });
            rows.Add(new object[] { "Base Database", d1 != null ? d1.BaseDatabase : "", d2 != null ? d2.BaseDatabase : "" });
            rows.Add(new object[] { "Base Object", d1 != null ? d1.BaseObject : "", d2 != null ? d2.BaseObject : "" });
            rows.Add(new object[] { "Base Schema", d1 != null ? d1.BaseSchema.ToString() : "", d2 != null ? d2.BaseSchema.ToString() : "" });
            rows.Add(new object[] { "Base Server", d1 != null ? d1.BaseServer.ToString() : "", d2 != null ? d2.BaseServer.ToString() : "" });
            rows.Add(new object[] { "Schema", d1 != null ? d1.Schema : "", d2 != null ? d2.Schema : "" });
            rows.Add(new object[] { "Create Date", d1 != null ? d1.CreateDate.ToString() : "", d2 != null ? d2.CreateDate.ToString() : "" });
            rows.Add(new object[] { "Last Modified", d1 != null ? d1.DateLastModified.ToString() : "", d2 != null ? d2.DateLastModified.ToString() : "" });
        }

        /// <summary>
        /// Adds three rows: name, the name of the partition function the scheme uses, and its file
        /// groups.
        /// </summary>
        private static void FillPartitionSchemeProperties(ref DataSet ds, object ob1, object ob2)
        {
            PartitionScheme d1 = null; if (ob1 != null) d1 = (PartitionScheme)ob1;
            PartitionScheme d2 = null; if (ob2 != null) d2 = (PartitionScheme)ob2;

            DataRowCollection rows = ds.Tables[0].Rows;
            rows.Add(new object[] { "(Name)", d1 != null ? d1.Name.ToString() : "", d2 != null ? d2.Name.ToString() : "" });
            rows.Add(new object[] { "Partition Function", d1 != null ? d1.PartitionFunction : "", d2 != null ? d2.PartitionFunction : "" });
            // The file group list is formatted by Common.StingCollectionsToString from the
            // scheme's FileGroups collection.
            rows.Add(new object[] { "File Groups", d1 != null ? Common.StingCollectionsToString(d1.FileGroups) : "", d2 != null ? Common.StingCollectionsToString(d2.FileGroups) : "" });
        }

        /// <summary>
        /// Adds six rows. Range Values is formatted by Common.ObjectArrayToString from the
        /// RangeValues array, and Parameters is joined by PartitionFunctionParametersArrayToString
        /// with its default separator.
        /// </summary>
        private static void FillPartitionFunctionParameterProperties(ref DataSet ds, object ob1, object ob2)
        {
            PartitionFunction d1 = null; if (ob1 != null) d1 = (PartitionFunction)ob1;
            PartitionFunction d2 = null; if (ob2 != null) d2 = (PartitionFunction)ob2;

            DataRowCollection rows = ds.Tables[0].Rows;
            rows.Add(new object[] { "(Name)", d1 != null ? d1.Name.ToString() : "", d2 != null ? d2.Name.ToString() : "" });
            rows.Add(new object[] { "Number Of Partitions", d1 != null ? d1.NumberOfPartitions.ToString() : "", d2 != null ? d2.NumberOfPartitions.ToString() : "" });
            rows.Add(new object[] { "Range Type", d1 != null ? d1.RangeType.ToString() : "", d2 != null ? d2.RangeType.ToString() : "" });
            rows.Add(new object[] { "Range Values", d1 != null ? Common.ObjectArrayToString(d1.RangeValues) : "", d2 != null ? Common.ObjectArrayToString(d2.RangeValues) : "" });
            rows.Add(new object[] { "Create Date", d1 != null ? d1.CreateDate.ToString() : "", d2 != null ? d2.CreateDate.ToString() : "" });
            rows.Add(new object[] { "Parameters", d1 != null ? PartitionFunctionParametersArrayToString(d1.PartitionFunctionParameters) : "", d2 != null ? PartitionFunctionParametersArrayToString(d2.PartitionFunctionParameters) : "" });
        }

        /// <summary>
        /// Overload that uses the default separator " ,", a space followed by a comma. For
        /// parameters p1 and p2 it returns "p1 ,p2".
        /// </summary>
        static public string PartitionFunctionParametersArrayToString(PartitionFunctionParameterCollection sc) { return PartitionFunctionParametersArrayToString(sc, " ,"); }
        /// <summary>
        /// Appends each name followed by the separator, then cuts exactly one separator's length
        /// off the end. Example with " ,": p1 and p2 build "p1 ,p2 ," (eight characters), and
        /// removing two leaves "p1 ,p2". The cut happens only when the string is longer than the
        /// separator, so an empty collection returns an empty string. A single parameter with an
        /// empty name leaves the separator in place. A null collection makes the foreach throw
        /// NullReferenceException.
        /// </summary>
        static public string PartitionFunctionParametersArrayToString(PartitionFunctionParameterCollection sc, string separator)
        {
            string s = string.Empty;
            foreach (PartitionFunctionParameter f in sc)
                s += f.Name + separator;

            if (s.Length > separator.Length)
                s = s.Substring(0, s.Length - separator.Length);

            return s;
        }

        private static void FillAggregateFunctionsProperties(ref DataSet ds, object ob1, object ob2)
        {
            UserDefinedAggregate d1 = null; if (ob1 != null) d1 = (UserDefinedAggregate)ob1;
            UserDefinedAggregate d2 = null; if (ob2 != null) d2 = (UserDefinedAggregate)ob2;

            DataRowCollection rows = ds.Tables[0].Rows;
            rows.Add(new object[] { "(Name)", d1 != null ? d1.Name : "", d2 != null ? d2.Name : "" });
            rows.Add(new object[] { "Schema", d1 != null ? d1.Schema.ToString() : "", d2 != null ? d2.Schema.ToString() : "" });
            if (!Options.Options.IsCLRDisabled)
            {
                rows.Add(new object[] { "Assembly Name", d1 != null ? d1.AssemblyName.ToString() : "", d2 != null ? d2.AssemblyName.ToString() : "" });
                rows.Add(new object[] { "Class Name", d1 != null ? d1.ClassName : "", d2 != null ? d2.ClassName : "" });
            }

            rows.Add(new object[] { "Data Type", d1 != null ? d1.DataType.Name : "", d2 != null ? d2.DataType.Name : "" });
            rows.Add(new object[] { "Data Type Numeric Precision", d1 != null ? d1.DataType.NumericPrecision.ToString() : "", d2 != null ? d2.DataType.NumericPrecision.ToString() : "" });
            rows.Add(new object[] { "Data Type Numeric Scale", d1 != null ? d1.DataType.NumericScale.ToString() : "", d2 != null ? d2.DataType.NumericScale.ToString() : "" });
            rows.Add(new object[] { "Data Type Maximum Length", d1 != null ? d1.DataType.MaximumLength.ToString() : "", d2 != null ? d2.DataType.MaximumLength.ToString() : "" });
            rows.Add(new object[] { "Sql Data Type", d1 != null ? d1.DataType.SqlDataType.ToString() : "", d2 != null ? d2.DataType.SqlDataType.ToString() : "" });
            rows.Add(new object[] { "Data Type Schema", d1 != null ? d1.DataType.Schema : "", d2 != null ? d2.DataType.Schema : "" });
            rows.Add(new object[] { "Create Date", d1 != null ? d1.CreateDate.ToString() : "", d2 != null ? d2.CreateDate.ToString() : "" });
            rows.Add(new object[] { "Date Last Modified ", d1 != null ? d1.DateLastModified.ToString() : "", d2 != null ? d2.DateLastModified.ToString() : "" });
        }

        /// <summary>
        /// Joins the names of an assembly's files with the given separator, cutting the final
        /// separator the same way as PartitionFunctionParametersArrayToString. It reads
        /// sa.SqlAssemblyFiles without a null test, so the caller must pass a non-null assembly.
        /// </summary>
        static public string AssemblyFiles(SqlAssembly sa, string separator)
        {
            string s = string.Empty;
            foreach (SqlAssemblyFile f in sa.SqlAssemblyFiles)
                s += f.Name + separator;

            if (s.Length > separator.Length)
                s = s.Substring(0, s.Length - separator.Length);

            return s;
        }

        /// <summary>
        /// With CLR enabled the file list appears twice. Assembly Files is built by
        /// PartitionSqlAssemblyFilesToString, and SqlAssembly Files by AssemblyFiles, and both join
        /// the same collection with a newline, so the two cells hold the same text. With CLR
        /// disabled the grid shows only the name and the SqlAssembly Files row.
        /// </summary>
        private static void FillAssemblyProperties(ref DataSet ds, object ob1, object ob2)
        {
            SqlAssembly d1 = null; if (ob1 != null) d1 = (SqlAssembly)ob1;
            SqlAssembly d2 = null; if (ob2 != null) d2 = (SqlAssembly)ob2;

            DataRowCollection rows = ds.Tables[0].Rows;
            rows.Add(new object[] { "(Name)", d1 != null ? d1.Name.ToString() : "", d2 != null ? d2.Name.ToString() : "" });
            if (!Options.Options.IsCLRDisabled)
            {
                rows.Add(new object[] { "Version", d1 != null ? d1.Version.ToString() : "", d2 != null ? d2.Version.ToString() : "" });
                rows.Add(new object[] { "Owner", d1 != null ? d1.Owner : "", d2 != null ? d2.Owner : "" });
                rows.Add(new object[] { "Visible", d1 != null ? d1.IsVisible.ToString() : "", d2 != null ? d2.IsVisible.ToString() : "" });
                rows.Add(new object[] { "Culture", d1 != null ? d1.Culture : "", d2 != null ? d2.Culture : "" });
                rows.Add(new object[] { "Security Level", d1 != null ? d1.AssemblySecurityLevel.ToString() : "", d2 != null ? d2.AssemblySecurityLevel.ToString() : "" });
                rows.Add(new object[] { "Assembly Files", d1 != null ? PartitionSqlAssemblyFilesToString(d1.SqlAssemblyFiles) : "", d2 != null ? PartitionSqlAssemblyFilesToString(d2.SqlAssemblyFiles) : "" });
                rows.Add(new object[] { "Create Date", d1 != null ? d1.CreateDate.ToString() : "", d2 != null ? d2.CreateDate.ToString() : "" });
            }
            
            // The d1 and d2 tests are what keep AssemblyFiles from reading a null assembly. A
            // missing side gets an empty string here and again in the row below.
            string d1FileStr = d1 != null ? AssemblyFiles(d1, "\n") : "";
            string d2FileStr = d2 != null ? AssemblyFiles(d2, "\n") : "";
           
            rows.Add(new object[] { "SqlAssembly Files", d1 != null ? d1FileStr : "", d2 != null ? d2FileStr : "" });
        }

        /// <summary>
        /// Same join as AssemblyFiles, but it takes the file collection directly and the separator
        /// is fixed to a newline. Example: files f1 and f2 build "f1\nf2\n", and removing one
        /// character gives "f1\nf2", which a grid cell can show on two lines.
        /// </summary>
        public static string PartitionSqlAssemblyFilesToString(SqlAssemblyFileCollection coll)
        {
            string s = string.Empty;
            string separator = "\n";
            foreach (SqlAssemblyFile f in coll)
                s += f.Name + separator;

            if (s.Length > separator.Length)
                s = s.Substring(0, s.Length - separator.Length);

            return s;
        }

        /// <summary>
        /// User-defined CLR type rows. The assembly and class name rows depend on the CLR option.
        /// </summary>
        private static void FillUserDataTypesProperties(ref DataSet ds, object ob1, object ob2)
        {
            // IsBinaryOrdered, IsComVisible, IsFixedLength and IsNullable are booleans shown as
            // True or False. UserDefinedTypeFormat shows its enum member name.
            UserDefinedType d1 = null; if (ob1 != null) d1 = (UserDefinedType)ob1;
            UserDefinedType d2 = null; if (ob2 != null) d2 = (UserDefinedType)ob2;

            DataRowCollection rows = ds.Tables[0].Rows;
            rows.Add(new object[] { "(Name)", d1 != null ? d1.Name.ToString() : "", d2 != null ? d2.Name.ToString() : "" });
            // With CLR disabled, a user-defined type shows no assembly and class name rows.
            if (!Options.Options.IsCLRDisabled)
            {
                rows.Add(new object[] { "Assembly Name", d1 != null ? d1.AssemblyName : "", d2 != null ? d2.AssemblyName : "" });
                rows.Add(new object[] { "Class Name", d1 != null ? d1.ClassName : "", d2 != null ? d2.ClassName : "" });
            }
            rows.Add(new object[] { "Collation", d1 != null ? d1.Collation : "", d2 != null ? d2.Collation : "" });
            rows.Add(new object[] { "Binary Ordered", d1 != null ? d1.IsBinaryOrdered.ToString() : "", d2 != null ? d2.IsBinaryOrdered.ToString() : "" });
            rows.Add(new object[] { "Com Visible", d1 != null ? d1.IsComVisible.ToString() : "", d2 != null ? d2.IsComVisible.ToString() : "" });
            rows.Add(new object[] { "Fixed Length", d1 != null ? d1.IsFixedLength.ToString() : "", d2 != null ? d2.IsFixedLength.ToString() : "" });
            rows.Add(new object[] { "Nullable", d1 != null ? d1.IsNullable.ToString() : "", d2 != null ? d2.IsNullable.ToString() : "" });
            rows.Add(new object[] { "Max Length", d1 != null ? d1.MaxLength.ToString() : "", d2 != null ? d2.MaxLength.ToString() : "" });
            rows.Add(new object[] { "Numeric Precision", d1 != null ? d1.NumericPrecision.ToString() : "", d2 != null ? d2.NumericPrecision.ToString() : "" });
            rows.Add(new object[] { "Numeric Scale", d1 != null ? d1.NumericScale.ToString() : "", d2 != null ? d2.NumericScale.ToString() : "" });
            rows.Add(new object[] { "Schema", d1 != null ? d1.Schema.ToString() : "", d2 != null ? d2.Schema.ToString() : "" });
            rows.Add(new object[] { "UserDefinedTypeFormat", d1 != null ? d1.UserDefinedTypeFormat.ToString() : "", d2 != null ? d2.UserDefinedTypeFormat.ToString() : "" });
        }

        /// <summary>
        /// Adds five rows. The Text row holds the whole schema text of the collection in one cell,
        /// so a difference anywhere in the schemas shows up as a difference in that single row.
        /// </summary>
        private static void FillXMLSchemaCollectionProperties(ref DataSet ds, object ob1, object ob2)
        {
            XmlSchemaCollection d1 = null; if (ob1 != null) d1 = (XmlSchemaCollection)ob1;
            XmlSchemaCollection d2 = null; if (ob2 != null) d2 = (XmlSchemaCollection)ob2;

            DataRowCollection rows = ds.Tables[0].Rows;
            rows.Add(new object[] { "(Name)", d1 != null ? d1.Name.ToString() : "", d2 != null ? d2.Name.ToString() : "" });
            rows.Add(new object[] { "Schema", d1 != null ? d1.Schema.ToString() : "", d2 != null ? d2.Schema.ToString() : "" });
            rows.Add(new object[] { "Text", d1 != null ? d1.Text : "", d2 != null ? d2.Text : "" });
            rows.Add(new object[] { "Create Date", d1 != null ? d1.CreateDate.ToString() : "", d2 != null ? d2.CreateDate.ToString() : "" });
            rows.Add(new object[] { "Last Modified", d1 != null ? d1.DateLastModified.ToString() : "", d2 != null ? d2.DateLastModified.ToString() : "" });
        }

        /// <summary>
        /// View rows: the properties that EngineViews compares. The text itself is in the SQL pane.
        /// </summary>
        private static void FillViewProperties(ref DataSet ds, object ob1, object ob2)
        {
            // View is written fully qualified because System.Windows.Forms, which is also
            // imported, has a type named View as well, so the short name would be ambiguous.
            Microsoft.SqlServer.Management.Smo.View d1 = null; if (ob1 != null) d1 = (Microsoft.SqlServer.Management.Smo.View)ob1;
            Microsoft.SqlServer.Management.Smo.View d2 = null; if (ob2 != null) d2 = (Microsoft.SqlServer.Management.Smo.View)ob2;

            DataRowCollection rows = ds.Tables[0].Rows;
            rows.Add(new object[] { "(Name)", d1 != null ? d1.Name.ToString() : "", d2 != null ? d2.Name.ToString() : "" });
            rows.Add(new object[] { "Schema", d1 != null ? d1.Schema.ToString() : "", d2 != null ? d2.Schema.ToString() : "" });
            rows.Add(new object[] { "Ansi Nulls Status", d1 != null ? d1.AnsiNullsStatus.ToString() : "", d2 != null ? d2.AnsiNullsStatus.ToString() : "" });
            rows.Add(new object[] { "Quoted Identifier Status", d1 != null ? d1.QuotedIdentifierStatus.ToString() : "", d2 != null ? d2.QuotedIdentifierStatus.ToString() : "" });
            rows.Add(new object[] { "Is Encrypted", d1 != null ? d1.IsEncrypted.ToString() : "", d2 != null ? d2.IsEncrypted.ToString() : "" });
            rows.Add(new object[] { "Is Indexable", d1 != null ? d1.IsIndexable.ToString() : "", d2 != null ? d2.IsIndexable.ToString() : "" });
            rows.Add(new object[] { "Text Mode", d1 != null ? d1.TextMode.ToString() : "", d2 != null ? d2.TextMode.ToString() : "" });
            // The header and body of the definition are placed in separate rows, so a change in
            // the CREATE VIEW header can be told apart from a change in the body.
            rows.Add(new object[] { "Text Header", d1 != null ? d1.TextHeader : "", d2 != null ? d2.TextHeader : "" });
            rows.Add(new object[] { "Text Body", d1 != null ? d1.TextBody : "", d2 != null ? d2.TextBody : "" });
            rows.Add(new object[] { "Create Date", d1 != null ? d1.CreateDate.ToString() : "", d2 != null ? d2.CreateDate.ToString() : "" });
            rows.Add(new object[] { "Last Modified", d1 != null ? d1.DateLastModified.ToString() : "", d2 != null ? d2.DateLastModified.ToString() : "" });
        }

        /// <summary>
        /// Adds nine rows. The start and expiration dates pass through DateTime.ToString, so their
        /// format follows the current culture of the running process.
        /// </summary>
        private static void FillCertificateProperties(ref DataSet ds, object ob1, object ob2)
        {
            Certificate d1 = null; if (ob1 != null) d1 = (Certificate)ob1;
            Certificate d2 = null; if (ob2 != null) d2 = (Certificate)ob2;

            DataRowCollection rows = ds.Tables[0].Rows;
            rows.Add(new object[] { "(Name)", d1 != null ? d1.Name.ToString() : "", d2 != null ? d2.Name.ToString() : "" });
            rows.Add(new object[] { "Active For Dialog", d1 != null ? d1.ActiveForServiceBrokerDialog.ToString() : "", d2 != null ? d2.ActiveForServiceBrokerDialog.ToString() : "" });
            rows.Add(new object[] { "Owner", d1 != null ? d1.Owner : "", d2 != null ? d2.Owner : "" });
            rows.Add(new object[] { "Private Key Encryption Type", d1 != null ? d1.PrivateKeyEncryptionType.ToString() : "", d2 != null ? d2.PrivateKeyEncryptionType.ToString() : "" });
            rows.Add(new object[] { "Issuer", d1 != null ? d1.Issuer.ToString() : "", d2 != null ? d2.Issuer.ToString() : "" });
            rows.Add(new object[] { "Start Date", d1 != null ? d1.StartDate.ToString() : "", d2 != null ? d2.StartDate.ToString() : "" });
            rows.Add(new object[] { "Expiration Date", d1 != null ? d1.ExpirationDate.ToString() : "", d2 != null ? d2.ExpirationDate.ToString() : "" });
            rows.Add(new object[] { "Subject", d1 != null ? d1.Subject.ToString() : "", d2 != null ? d2.Subject.ToString() : "" });
            rows.Add(new object[] { "Serial", d1 != null ? d1.Serial : "", d2 != null ? d2.Serial : "" });
        }

        /// <summary>
        /// Adds four rows, or five when the Key Encryption Algorithm row is included.
        /// </summary>
        private static void FillAsymmetricKeyProperties(ref DataSet ds, object ob1, object ob2)
        {
            AsymmetricKey d1 = null; if (ob1 != null) d1 = (AsymmetricKey)ob1;
            AsymmetricKey d2 = null; if (ob2 != null) d2 = (AsymmetricKey)ob2;

            DataRowCollection rows = ds.Tables[0].Rows;
            rows.Add(new object[] { "(Name)", d1 != null ? d1.Name.ToString() : "", d2 != null ? d2.Name.ToString() : "" });
            rows.Add(new object[] { "Owner", d1 != null ? d1.Owner : "", d2 != null ? d2.Owner : "" });
            rows.Add(new object[] { "Private Key Encryption Type", d1 != null ? d1.PrivateKeyEncryptionType.ToString() : "", d2 != null ? d2.PrivateKeyEncryptionType.ToString() : "" });
            // Whether that row appears is decided by one key: the left key when it exists,
            // otherwise the right one. Example: if the left key has PrivateKeyEncryptionType
            // NoKey, the row is skipped even when the right key has a private key. If only the
            // right key exists, its own type decides.
            AsymmetricKey keyWithType = d1 != null ? d1 : d2;
            if (keyWithType != null && keyWithType.PrivateKeyEncryptionType != PrivateKeyEncryptionType.NoKey)
                rows.Add(new object[] { "Key Encryption Algorithm", d1 != null ? d1.KeyEncryptionAlgorithm.ToString() : "", d2 != null ? d2.KeyEncryptionAlgorithm.ToString() : "" });
            rows.Add(new object[] { "Key Length", d1 != null ? d1.KeyLength.ToString() : "", d2 != null ? d2.KeyLength.ToString() : "" });
        }

        /// <summary>
        /// Adds seven rows. The key GUID passes through Guid.ToString, and the algorithm shows its
        /// enum member name.
        /// </summary>
        private static void FillSymmetricKeyProperties(ref DataSet ds, object ob1, object ob2)
        {
            SymmetricKey d1 = null; if (ob1 != null) d1 = (SymmetricKey)ob1;
            SymmetricKey d2 = null; if (ob2 != null) d2 = (SymmetricKey)ob2;

            DataRowCollection rows = ds.Tables[0].Rows;
            rows.Add(new object[] { "(Name)", d1 != null ? d1.Name.ToString() : "", d2 != null ? d2.Name.ToString() : "" });
            rows.Add(new object[] { "Owner", d1 != null ? d1.Owner : "", d2 != null ? d2.Owner : "" });
            rows.Add(new object[] { "Encryption Algorithm", d1 != null ? d1.EncryptionAlgorithm.ToString() : "", d2 != null ? d2.EncryptionAlgorithm.ToString() : "" });
            rows.Add(new object[] { "Key Length", d1 != null ? d1.KeyLength.ToString() : "", d2 != null ? d2.KeyLength.ToString() : "" });
            rows.Add(new object[] { "Key Guid", d1 != null ? d1.KeyGuid.ToString() : "", d2 != null ? d2.KeyGuid.ToString() : "" });
            rows.Add(new object[] { "Create Date", d1 != null ? d1.CreateDate.ToString() : "", d2 != null ? d2.CreateDate.ToString() : "" });
            rows.Add(new object[] { "Last Modified", d1 != null ? d1.DateLastModified.ToString() : "", d2 != null ? d2.DateLastModified.ToString() : "" });
        }

        /// <summary>
        /// Adds the name and ANSI nulls status, the three CLR rows only when CLR is enabled, then
        /// 17 rows that are always added. Delete, Insert and Update are booleans, and each is
        /// followed by its order row, which shows the enum member name of DeleteOrder, InsertOrder
        /// or UpdateOrder.
        /// </summary>
        private static void FillTriggerProperties(ref DataSet ds, object ob1, object ob2)
        {
            Trigger d1 = null; if (ob1 != null) d1 = (Trigger)ob1;
            Trigger d2 = null; if (ob2 != null) d2 = (Trigger)ob2;

            DataRowCollection rows = ds.Tables[0].Rows;
            rows.Add(new object[] { "(Name)", d1 != null ? d1.Name.ToString() : "", d2 != null ? d2.Name.ToString() : "" });
            rows.Add(new object[] { "Ansi Nulls", d1 != null ? d1.AnsiNullsStatus.ToString() : "", d2 != null ? d2.AnsiNullsStatus.ToString() : "" });
            if (!Options.Options.IsCLRDisabled)
            {
                rows.Add(new object[] { "Assembly Name", d1 != null ? d1.AssemblyName : "", d2 != null ? d2.AssemblyName : "" });
                rows.Add(new object[] { "Class Name", d1 != null ? d1.ClassName : "", d2 != null ? d2.ClassName : "" });
                rows.Add(new object[] { "MethodName", d1 != null ? d1.MethodName.ToString() : "", d2 != null ? d2.MethodName.ToString() : "" });
            }

            rows.Add(new object[] { "Create Date", d1 != null ? d1.CreateDate.ToString() : "", d2 != null ? d2.CreateDate.ToString() : "" });
            rows.Add(new object[] { "Last Date Modified", d1 != null ? d1.DateLastModified.ToString() : "", d2 != null ? d2.DateLastModified.ToString() : "" });
            rows.Add(new object[] { "Delete", d1 != null ? d1.Delete.ToString() : "", d2 != null ? d2.Delete.ToString() : "" });
            rows.Add(new object[] { "Delete Order", d1 != null ? d1.DeleteOrder.ToString() : "", d2 != null ? d2.DeleteOrder.ToString() : "" });
            rows.Add(new object[] { "Insert", d1 != null ? d1.Insert.ToString() : "", d2 != null ? d2.Insert.ToString() : "" });
            rows.Add(new object[] { "Insert Order", d1 != null ? d1.InsertOrder.ToString() : "", d2 != null ? d2.InsertOrder.ToString() : "" });
            rows.Add(new object[] { "Update", d1 != null ? d1.Update.ToString() : "", d2 != null ? d2.Update.ToString() : "" });
            rows.Add(new object[] { "Update Order", d1 != null ? d1.UpdateOrder.ToString() : "", d2 != null ? d2.UpdateOrder.ToString() : "" });
            rows.Add(new object[] { "Instead Of", d1 != null ? d1.InsteadOf.ToString() : "", d2 != null ? d2.InsteadOf.ToString() : "" });
            rows.Add(new object[] { "Execution Context", d1 != null ? d1.ExecutionContext.ToString() : "", d2 != null ? d2.ExecutionContext.ToString() : "" });
            rows.Add(new object[] { "Execution Context Principal", d1 != null ? d1.ExecutionContextPrincipal.ToString() : "", d2 != null ? d2.ExecutionContextPrincipal.ToString() : "" });
            rows.Add(new object[] { "Implementation Type", d1 != null ? d1.ImplementationType.ToString() : "", d2 != null ? d2.ImplementationType.ToString() : "" });
            rows.Add(new object[] { "Enabled", d1 != null ? d1.IsEnabled.ToString() : "", d2 != null ? d2.IsEnabled.ToString() : "" });
            rows.Add(new object[] { "Encrypted", d1 != null ? d1.IsEncrypted.ToString() : "", d2 != null ? d2.IsEncrypted.ToString() : "" });
            rows.Add(new object[] { "Not For Replication", d1 != null ? d1.NotForReplication.ToString() : "", d2 != null ? d2.NotForReplication.ToString() : "" });
            rows.Add(new object[] { "Quoted Identifier", d1 != null ? d1.QuotedIdentifierStatus.ToString() : "", d2 != null ? d2.QuotedIdentifierStatus.ToString() : "" });
            rows.Add(new object[] { "Text Mode", d1 != null ? d1.TextMode.ToString() : "", d2 != null ? d2.TextMode.ToString() : "" });
        }

        /// <summary>
        /// Adds the same kinds of rows as for a table trigger, with Body Start Index and Execution
        /// Context User in place of the statement flags and order rows. The CLR rows are again
        /// gated by the CLR option.
        /// </summary>
        private static void FillDDLTriggerProperties(ref DataSet ds, object ob1, object ob2)
        {
            DatabaseDdlTrigger d1 = null; if (ob1 != null) d1 = (DatabaseDdlTrigger)ob1;
            DatabaseDdlTrigger d2 = null; if (ob2 != null) d2 = (DatabaseDdlTrigger)ob2;

            DataRowCollection rows = ds.Tables[0].Rows;
            rows.Add(new object[] { "(Name)", d1 != null ? d1.Name.ToString() : "", d2 != null ? d2.Name.ToString() : "" });
            rows.Add(new object[] { "Ansi Nulls", d1 != null ? d1.AnsiNullsStatus.ToString() : "", d2 != null ? d2.AnsiNullsStatus.ToString() : "" });
            if (!Options.Options.IsCLRDisabled)
            {
                rows.Add(new object[] { "Assembly Name", d1 != null ? d1.AssemblyName : "", d2 != null ? d2.AssemblyName : "" });
                rows.Add(new object[] { "Class Name", d1 != null ? d1.ClassName : "", d2 != null ? d2.ClassName : "" });
                rows.Add(new object[] { "Method Name", d1 != null ? d1.MethodName.ToString() : "", d2 != null ? d2.MethodName.ToString() : "" });
            }

            rows.Add(new object[] { "Body Start Index", d1 != null ? d1.BodyStartIndex.ToString() : "", d2 != null ? d2.BodyStartIndex.ToString() : "" });
            rows.Add(new object[] { "Create Date", d1 != null ? d1.CreateDate.ToString() : "", d2 != null ? d2.CreateDate.ToString() : "" });
            rows.Add(new object[] { "Last Modified", d1 != null ? d1.DateLastModified.ToString() : "", d2 != null ? d2.DateLastModified.ToString() : "" });
            rows.Add(new object[] { "Execution Context", d1 != null ? d1.ExecutionContext.ToString() : "", d2 != null ? d2.ExecutionContext.ToString() : "" });
            rows.Add(new object[] { "Execution Context User", d1 != null ? d1.ExecutionContextUser.ToString() : "", d2 != null ? d2.ExecutionContextUser.ToString() : "" });
            rows.Add(new object[] { "Implementation Type", d1 != null ? d1.ImplementationType.ToString() : "", d2 != null ? d2.ImplementationType.ToString() : "" });
            rows.Add(new object[] { "Enabled", d1 != null ? d1.IsEnabled.ToString() : "", d2 != null ? d2.IsEnabled.ToString() : "" });
            rows.Add(new object[] { "Encrypted", d1 != null ? d1.IsEncrypted.ToString() : "", d2 != null ? d2.IsEncrypted.ToString() : "" });
            rows.Add(new object[] { "Not For Replication", d1 != null ? d1.NotForReplication.ToString() : "", d2 != null ? d2.NotForReplication.ToString() : "" });
            rows.Add(new object[] { "Quoted Identifier", d1 != null ? d1.QuotedIdentifierStatus.ToString() : "", d2 != null ? d2.QuotedIdentifierStatus.ToString() : "" });
            rows.Add(new object[] { "Text Mode", d1 != null ? d1.TextMode.ToString() : "", d2 != null ? d2.TextMode.ToString() : "" });
            // Only the number of events in DdlTriggerEvents is shown. The row therefore compares
            // how many events each trigger handles, not which events they are.
            rows.Add(new object[] { "Number Of Elements", d1 != null ? d1.DdlTriggerEvents.NumberOfElements.ToString() : "", d2 != null ? d2.DdlTriggerEvents.NumberOfElements.ToString() : "" });
        }
    }
}
