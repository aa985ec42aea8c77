// Stand-in for SQL Server and its SMO client library (stubs/): not Microsoft's SMO. Each class is
// the SMO type of its name with the members the program reads; each property reads the attribute
// of its name, each collection holds the child elements of its item type.
using System;
using System.Collections.Specialized;

namespace Microsoft.SqlServer.Management.Smo
{
    /// <summary>
    /// Every property in these classes has only a getter, unlike SMO, where many of them, such as
    /// Column.Nullable or Index.FillFactor, can also be set.
    /// </summary>
    public class DatabaseOptions : SqlSmoObject
    {
        public bool AnsiNullDefault { get { return Get<bool>(); } }
        public bool AnsiNullsEnabled { get { return Get<bool>(); } }
        public bool AnsiPaddingEnabled { get { return Get<bool>(); } }
        public bool AnsiWarningsEnabled { get { return Get<bool>(); } }
        public bool ArithmeticAbortEnabled { get { return Get<bool>(); } }
        public bool AutoClose { get { return Get<bool>(); } }
        public bool AutoCreateStatistics { get { return Get<bool>(); } }
        public bool AutoShrink { get { return Get<bool>(); } }
        public bool AutoUpdateStatistics { get { return Get<bool>(); } }
        public bool AutoUpdateStatisticsAsync { get { return Get<bool>(); } }
        public bool CloseCursorsOnCommitEnabled { get { return Get<bool>(); } }
        public bool ConcatenateNullYieldsNull { get { return Get<bool>(); } }
        public bool DatabaseOwnershipChaining { get { return Get<bool>(); } }
        public bool DateCorrelationOptimization { get { return Get<bool>(); } }
        public bool IsParameterizationForced { get { return Get<bool>(); } }
        public bool LocalCursorsDefault { get { return Get<bool>(); } }
        public bool NumericRoundAbortEnabled { get { return Get<bool>(); } }
        public bool QuotedIdentifiersEnabled { get { return Get<bool>(); } }
        public bool ReadOnly { get { return Get<bool>(); } }
        public bool RecursiveTriggersEnabled { get { return Get<bool>(); } }
        public bool Trustworthy { get { return Get<bool>(); } }
        public PageVerify PageVerify { get { return Get<PageVerify>(); } }
        /// <summary>
        /// Gives a new, empty collection on each read, unlike SMO, where Properties lists the
        /// object's properties with their values.
        /// </summary>
        public PropertyCollection Properties { get { return new PropertyCollection(); } }
        public RecoveryModel RecoveryModel { get { return Get<RecoveryModel>(); } }
        public SnapshotIsolationState SnapshotIsolationState { get { return Get<SnapshotIsolationState>(); } }
        /// <summary>
        /// Read from the file like any other property, whereas in SMO State follows the object's
        /// own lifecycle and is Existing for an object read from a server.
        /// </summary>
        public SqlSmoState State { get { return Get<SqlSmoState>(); } }
    }

    public class Table : ScriptSchemaObjectBase
    {
        public ColumnCollection Columns { get { return GetCollection<ColumnCollection>(); } }
        public IndexCollection Indexes { get { return GetCollection<IndexCollection>(); } }
        public ForeignKeyCollection ForeignKeys { get { return GetCollection<ForeignKeyCollection>(); } }
        public TriggerCollection Triggers { get { return GetCollection<TriggerCollection>(); } }
        public StatisticCollection Statistics { get { return GetCollection<StatisticCollection>(); } }
        public string FileGroup { get { return Get<string>(); } }
        public bool IsIndexable { get { return Get<bool>(); } }
        public bool IsPartitioned { get { return Get<bool>(); } }
        public string PartitionScheme { get { return Get<string>(); } }
        public bool Replicated { get { return Get<bool>(); } }
        public string TextFileGroup { get { return Get<string>(); } }
    }

    public class Column : NamedSmoObject
    {
        public DataType DataType { get { return GetObject<DataType>(); } }
        public bool Nullable { get { return Get<bool>(); } }
        public bool AnsiPaddingStatus { get { return Get<bool>(); } }
        public string Collation { get { return Get<string>(); } }
        public bool Computed { get { return Get<bool>(); } }
        public string ComputedText { get { return Get<string>(); } }
        public string Default { get { return Get<string>(); } }
        public DefaultConstraint DefaultConstraint { get { return GetObject<DefaultConstraint>(); } }
        public string DefaultSchema { get { return Get<string>(); } }
        public bool Identity { get { return Get<bool>(); } }
        public long IdentityIncrement { get { return Get<long>(); } }
        public long IdentitySeed { get { return Get<long>(); } }
        public bool IsFullTextIndexed { get { return Get<bool>(); } }
        public bool IsPersisted { get { return Get<bool>(); } }
        public bool NotForReplication { get { return Get<bool>(); } }
        public bool RowGuidCol { get { return Get<bool>(); } }
        public string Rule { get { return Get<string>(); } }
        public string RuleSchema { get { return Get<string>(); } }
    }

    public class DataType : SqlSmoObject
    {
        public override string ToString()
        {
            return MaximumLength > 0 ? Name + "(" + MaximumLength + ")" : Name;
        }

        public string Name { get { return Get<string>(); } }
        public int MaximumLength { get { return Get<int>(); } }
        public int NumericPrecision { get { return Get<int>(); } }
        public int NumericScale { get { return Get<int>(); } }
        public string Schema { get { return Get<string>(); } }
        public SqlDataType SqlDataType { get { return Get<SqlDataType>(); } }
        public XmlDocumentConstraint XmlDocumentConstraint { get { return Get<XmlDocumentConstraint>(); } }
    }

    public class DefaultConstraint : NamedSmoObject
    {
        public string Text { get { return Get<string>(); } }
    }

    public class Index : NamedSmoObject
    {
        public IndexedColumnCollection IndexedColumns { get { return GetCollection<IndexedColumnCollection>(); } }
        public bool CompactLargeObjects { get { return Get<bool>(); } }
        public bool DisallowPageLocks { get { return Get<bool>(); } }
        public bool DisallowRowLocks { get { return Get<bool>(); } }
        public string FileGroup { get { return Get<string>(); } }
        public byte FillFactor { get { return Get<byte>(); } }
        public bool IgnoreDuplicateKeys { get { return Get<bool>(); } }
        public IndexKeyType IndexKeyType { get { return Get<IndexKeyType>(); } }
        public bool IsClustered { get { return Get<bool>(); } }
        public bool IsDisabled { get { return Get<bool>(); } }
        public bool IsFullTextKey { get { return Get<bool>(); } }
        public bool IsIndexOnComputed { get { return Get<bool>(); } }
        public bool IsPartitioned { get { return Get<bool>(); } }
        public bool IsUnique { get { return Get<bool>(); } }
        public bool IsXmlIndex { get { return Get<bool>(); } }
        public int MaximumDegreeOfParallelism { get { return Get<int>(); } }
        public bool NoAutomaticRecomputation { get { return Get<bool>(); } }
        public bool OnlineIndexOperation { get { return Get<bool>(); } }
        public bool PadIndex { get { return Get<bool>(); } }
        public string PartitionScheme { get { return Get<string>(); } }
        public bool SortInTempdb { get { return Get<bool>(); } }
        public double SpaceUsed { get { return Get<double>(); } }
    }

    public class IndexedColumn : NamedSmoObject
    {
        public bool Descending { get { return Get<bool>(); } }
    }

    public class ForeignKey : NamedSmoObject
    {
        public ForeignKeyColumnCollection Columns { get { return GetCollection<ForeignKeyColumnCollection>(); } }
        public ForeignKeyAction DeleteAction { get { return Get<ForeignKeyAction>(); } }
        public ForeignKeyAction UpdateAction { get { return Get<ForeignKeyAction>(); } }
        public bool IsChecked { get { return Get<bool>(); } }
        public bool IsEnabled { get { return Get<bool>(); } }
        public bool NotForReplication { get { return Get<bool>(); } }
        public string ReferencedKey { get { return Get<string>(); } }
        public string ReferencedTable { get { return Get<string>(); } }
        public string ReferencedTableSchema { get { return Get<string>(); } }
        public string ScriptReferencedTable { get { return Get<string>(); } }
        public string ScriptReferencedTableSchema { get { return Get<string>(); } }
    }

    public class ForeignKeyColumn : NamedSmoObject
    {
        public string ReferencedColumn { get { return Get<string>(); } }
    }

    public class Trigger : NamedSmoObject
    {
        public string TextBody { get { return Get<string>(); } }
        public string TextHeader { get { return Get<string>(); } }
        public bool TextMode { get { return Get<bool>(); } }
        public string AssemblyName { get { return Get<string>(); } }
        public string ClassName { get { return Get<string>(); } }
        public string MethodName { get { return Get<string>(); } }
        public DateTime CreateDate { get { return Get<DateTime>(); } }
        public DateTime DateLastModified { get { return Get<DateTime>(); } }
        public bool AnsiNullsStatus { get { return Get<bool>(); } }
        public bool Delete { get { return Get<bool>(); } }
        public ActivationOrder DeleteOrder { get { return Get<ActivationOrder>(); } }
        public ExecutionContext ExecutionContext { get { return Get<ExecutionContext>(); } }
        public string ExecutionContextPrincipal { get { return Get<string>(); } }
        public ImplementationType ImplementationType { get { return Get<ImplementationType>(); } }
        public bool Insert { get { return Get<bool>(); } }
        public ActivationOrder InsertOrder { get { return Get<ActivationOrder>(); } }
        public bool InsteadOf { get { return Get<bool>(); } }
        public bool IsEnabled { get { return Get<bool>(); } }
        public bool IsEncrypted { get { return Get<bool>(); } }
        public bool NotForReplication { get { return Get<bool>(); } }
        public bool QuotedIdentifierStatus { get { return Get<bool>(); } }
        public bool Update { get { return Get<bool>(); } }
        public ActivationOrder UpdateOrder { get { return Get<ActivationOrder>(); } }
    }

    public class Statistic : NamedSmoObject
    {
        public string FileGroup { get { return Get<string>(); } }
        public bool IsAutoCreated { get { return Get<bool>(); } }
        public bool IsFromIndexCreation { get { return Get<bool>(); } }
        public bool NoAutomaticRecomputation { get { return Get<bool>(); } }
    }

    public class View : ScriptSchemaObjectBase
    {
        public string TextBody { get { return Get<string>(); } }
        public string TextHeader { get { return Get<string>(); } }
        public bool TextMode { get { return Get<bool>(); } }
        public DateTime CreateDate { get { return Get<DateTime>(); } }
        public DateTime DateLastModified { get { return Get<DateTime>(); } }
        public bool AnsiNullsStatus { get { return Get<bool>(); } }
        public bool IsEncrypted { get { return Get<bool>(); } }
        public bool IsIndexable { get { return Get<bool>(); } }
        public bool IsSystemObject { get { return Get<bool>(); } }
        public bool QuotedIdentifierStatus { get { return Get<bool>(); } }
    }

    public class StoredProcedure : ScriptSchemaObjectBase
    {
        public string TextBody { get { return Get<string>(); } }
        public string TextHeader { get { return Get<string>(); } }
        public bool TextMode { get { return Get<bool>(); } }
        public string AssemblyName { get { return Get<string>(); } }
        public string ClassName { get { return Get<string>(); } }
        public string MethodName { get { return Get<string>(); } }
        public DateTime CreateDate { get { return Get<DateTime>(); } }
        public DateTime DateLastModified { get { return Get<DateTime>(); } }
        public StoredProcedureParameterCollection Parameters { get { return GetCollection<StoredProcedureParameterCollection>(); } }
        public bool AnsiNullsStatus { get { return Get<bool>(); } }
        public ExecutionContext ExecutionContext { get { return Get<ExecutionContext>(); } }
        public string ExecutionContextPrincipal { get { return Get<string>(); } }
        public bool ForReplication { get { return Get<bool>(); } }
        public ImplementationType ImplementationType { get { return Get<ImplementationType>(); } }
        public bool IsEncrypted { get { return Get<bool>(); } }
        public bool IsSystemObject { get { return Get<bool>(); } }
        public bool QuotedIdentifierStatus { get { return Get<bool>(); } }
        public bool Recompile { get { return Get<bool>(); } }
        public bool Startup { get { return Get<bool>(); } }
    }

    public class StoredProcedureParameter : NamedSmoObject
    {
        public DataType DataType { get { return GetObject<DataType>(); } }
        public string DefaultValue { get { return Get<string>(); } }
        public bool IsOutputParameter { get { return Get<bool>(); } }
    }

    public class UserDefinedFunction : ScriptSchemaObjectBase
    {
        public string TextBody { get { return Get<string>(); } }
        public string TextHeader { get { return Get<string>(); } }
        public bool TextMode { get { return Get<bool>(); } }
        public string AssemblyName { get { return Get<string>(); } }
        public string ClassName { get { return Get<string>(); } }
        public string MethodName { get { return Get<string>(); } }
        public DateTime CreateDate { get { return Get<DateTime>(); } }
        public DateTime DateLastModified { get { return Get<DateTime>(); } }
        public UserDefinedFunctionParameterCollection Parameters { get { return GetCollection<UserDefinedFunctionParameterCollection>(); } }
        public DataType DataType { get { return GetObject<DataType>(); } }
        public bool AnsiNullsStatus { get { return Get<bool>(); } }
        public ExecutionContext ExecutionContext { get { return Get<ExecutionContext>(); } }
        public string ExecutionContextPrincipal { get { return Get<string>(); } }
        public UserDefinedFunctionType FunctionType { get { return Get<UserDefinedFunctionType>(); } }
        public ImplementationType ImplementationType { get { return Get<ImplementationType>(); } }
        public bool IsEncrypted { get { return Get<bool>(); } }
        public bool IsSystemObject { get { return Get<bool>(); } }
        public bool QuotedIdentifierStatus { get { return Get<bool>(); } }
        public bool ReturnsNullOnNullInput { get { return Get<bool>(); } }
        public string TableVariableName { get { return Get<string>(); } }
    }

    public class UserDefinedFunctionParameter : NamedSmoObject
    {
        public DataType DataType { get { return GetObject<DataType>(); } }
        public string DefaultValue { get { return Get<string>(); } }
    }

    public class User : NamedSmoObject
    {
        public DateTime CreateDate { get { return Get<DateTime>(); } }
        public DateTime DateLastModified { get { return Get<DateTime>(); } }
        public string AsymmetricKey { get { return Get<string>(); } }
        public string Certificate { get { return Get<string>(); } }
        public string DefaultSchema { get { return Get<string>(); } }
        public string Login { get { return Get<string>(); } }
        public LoginType LoginType { get { return Get<LoginType>(); } }
    }

    public class DatabaseRole : NamedSmoObject
    {
        public DateTime CreateDate { get { return Get<DateTime>(); } }
        public DateTime DateLastModified { get { return Get<DateTime>(); } }
        public bool IsFixedRole { get { return Get<bool>(); } }
        public string Owner { get { return Get<string>(); } }
    }

    public class Schema : NamedSmoObject
    {
        public string Owner { get { return Get<string>(); } }
    }

    public class Rule : ScriptSchemaObjectBase
    {
        public string TextBody { get { return Get<string>(); } }
        public string TextHeader { get { return Get<string>(); } }
        public bool TextMode { get { return Get<bool>(); } }
        public DateTime CreateDate { get { return Get<DateTime>(); } }
        public DateTime DateLastModified { get { return Get<DateTime>(); } }
    }

    public class Default : ScriptSchemaObjectBase
    {
        public string TextBody { get { return Get<string>(); } }
        public string TextHeader { get { return Get<string>(); } }
        public bool TextMode { get { return Get<bool>(); } }
        public DateTime CreateDate { get { return Get<DateTime>(); } }
    }

    public class FullTextCatalog : NamedSmoObject
    {
        public string FileGroup { get { return Get<string>(); } }
        public bool IsAccentSensitive { get { return Get<bool>(); } }
        public bool IsDefault { get { return Get<bool>(); } }
        public int ItemCount { get { return Get<int>(); } }
        public string Owner { get { return Get<string>(); } }
        public DateTime PopulationCompletionDate { get { return Get<DateTime>(); } }
        public CatalogPopulationStatus PopulationStatus { get { return Get<CatalogPopulationStatus>(); } }
    }

    public class UserDefinedDataType : ScriptSchemaObjectBase
    {
        public bool AllowIdentity { get { return Get<bool>(); } }
        public string Collation { get { return Get<string>(); } }
        public string Default { get { return Get<string>(); } }
        public string DefaultSchema { get { return Get<string>(); } }
        public int Length { get { return Get<int>(); } }
        public int MaxLength { get { return Get<int>(); } }
        public bool Nullable { get { return Get<bool>(); } }
        public int NumericPrecision { get { return Get<int>(); } }
        public int NumericScale { get { return Get<int>(); } }
        public string Rule { get { return Get<string>(); } }
        public string RuleSchema { get { return Get<string>(); } }
        public string SystemType { get { return Get<string>(); } }
        public bool VariableLength { get { return Get<bool>(); } }
    }

    public class Synonym : ScriptSchemaObjectBase
    {
        public DateTime CreateDate { get { return Get<DateTime>(); } }
        public DateTime DateLastModified { get { return Get<DateTime>(); } }
        public string BaseDatabase { get { return Get<string>(); } }
        public string BaseObject { get { return Get<string>(); } }
        public string BaseSchema { get { return Get<string>(); } }
        public string BaseServer { get { return Get<string>(); } }
    }

    public class PartitionFunction : NamedSmoObject
    {
        public PartitionFunctionParameterCollection PartitionFunctionParameters { get { return GetCollection<PartitionFunctionParameterCollection>(); } }
        public DateTime CreateDate { get { return Get<DateTime>(); } }
        public int NumberOfPartitions { get { return Get<int>(); } }
        public RangeType RangeType { get { return Get<RangeType>(); } }
        public object[] RangeValues { get { return Get<object[]>(); } }
    }

    public class PartitionFunctionParameter : NamedSmoObject
    {
    }

    public class PartitionScheme : NamedSmoObject
    {
        public StringCollection FileGroups { get { return Get<StringCollection>(); } }
        public string PartitionFunction { get { return Get<string>(); } }
    }

    public class UserDefinedAggregate : ScriptSchemaObjectBase
    {
        public DateTime CreateDate { get { return Get<DateTime>(); } }
        public DateTime DateLastModified { get { return Get<DateTime>(); } }
        public UserDefinedAggregateParameterCollection Parameters { get { return GetCollection<UserDefinedAggregateParameterCollection>(); } }
        public string AssemblyName { get { return Get<string>(); } }
        public string ClassName { get { return Get<string>(); } }
        public DataType DataType { get { return GetObject<DataType>(); } }
    }

    public class UserDefinedAggregateParameter : NamedSmoObject
    {
        public DataType DataType { get { return GetObject<DataType>(); } }
    }

    public class SqlAssembly : NamedSmoObject
    {
        public SqlAssemblyFileCollection SqlAssemblyFiles { get { return GetCollection<SqlAssemblyFileCollection>(); } }
        public AssemblySecurityLevel AssemblySecurityLevel { get { return Get<AssemblySecurityLevel>(); } }
        public DateTime CreateDate { get { return Get<DateTime>(); } }
        public string Culture { get { return Get<string>(); } }
        public bool IsVisible { get { return Get<bool>(); } }
        public string Owner { get { return Get<string>(); } }
        public Version Version { get { return Get<Version>(); } }
    }

    public class SqlAssemblyFile : NamedSmoObject
    {
    }

    public class UserDefinedType : ScriptSchemaObjectBase
    {
        public string AssemblyName { get { return Get<string>(); } }
        public string ClassName { get { return Get<string>(); } }
        public string Collation { get { return Get<string>(); } }
        public bool IsBinaryOrdered { get { return Get<bool>(); } }
        public bool IsComVisible { get { return Get<bool>(); } }
        public bool IsFixedLength { get { return Get<bool>(); } }
        public bool IsNullable { get { return Get<bool>(); } }
        public int MaxLength { get { return Get<int>(); } }
        public int NumericPrecision { get { return Get<int>(); } }
        public int NumericScale { get { return Get<int>(); } }
        public UserDefinedTypeFormat UserDefinedTypeFormat { get { return Get<UserDefinedTypeFormat>(); } }
    }

    public class XmlSchemaCollection : ScriptSchemaObjectBase
    {
        public DateTime CreateDate { get { return Get<DateTime>(); } }
        public DateTime DateLastModified { get { return Get<DateTime>(); } }
        public string Text { get { return Get<string>(); } }
    }

    public class Certificate : NamedSmoObject
    {
        public bool ActiveForServiceBrokerDialog { get { return Get<bool>(); } }
        public DateTime ExpirationDate { get { return Get<DateTime>(); } }
        public string Issuer { get { return Get<string>(); } }
        public string Owner { get { return Get<string>(); } }
        public PrivateKeyEncryptionType PrivateKeyEncryptionType { get { return Get<PrivateKeyEncryptionType>(); } }
        public string Serial { get { return Get<string>(); } }
        public DateTime StartDate { get { return Get<DateTime>(); } }
        public string Subject { get { return Get<string>(); } }
    }

    public class AsymmetricKey : NamedSmoObject
    {
        public AsymmetricKeyEncryptionAlgorithm KeyEncryptionAlgorithm { get { return Get<AsymmetricKeyEncryptionAlgorithm>(); } }
        public int KeyLength { get { return Get<int>(); } }
        public string Owner { get { return Get<string>(); } }
        public PrivateKeyEncryptionType PrivateKeyEncryptionType { get { return Get<PrivateKeyEncryptionType>(); } }
    }

    public class SymmetricKey : NamedSmoObject
    {
        public DateTime CreateDate { get { return Get<DateTime>(); } }
        public DateTime DateLastModified { get { return Get<DateTime>(); } }
        public SymmetricKeyEncryptionAlgorithm EncryptionAlgorithm { get { return Get<SymmetricKeyEncryptionAlgorithm>(); } }
        public Guid KeyGuid { get { return Get<Guid>(); } }
        public int KeyLength { get { return Get<int>(); } }
        public string Owner { get { return Get<string>(); } }
    }

    public class DatabaseDdlTrigger : NamedSmoObject
    {
        public string TextBody { get { return Get<string>(); } }
        public string TextHeader { get { return Get<string>(); } }
        public bool TextMode { get { return Get<bool>(); } }
        public string AssemblyName { get { return Get<string>(); } }
        public string ClassName { get { return Get<string>(); } }
        public string MethodName { get { return Get<string>(); } }
        public DateTime CreateDate { get { return Get<DateTime>(); } }
        public DateTime DateLastModified { get { return Get<DateTime>(); } }
        public bool AnsiNullsStatus { get { return Get<bool>(); } }
        public int BodyStartIndex { get { return Get<int>(); } }
        public DatabaseDdlTriggerEventSet DdlTriggerEvents { get { return new DatabaseDdlTriggerEventSet(Get<string>()); } }
        public DatabaseDdlTriggerExecutionContext ExecutionContext { get { return Get<DatabaseDdlTriggerExecutionContext>(); } }
        public string ExecutionContextUser { get { return Get<string>(); } }
        public ImplementationType ImplementationType { get { return Get<ImplementationType>(); } }
        public bool IsEnabled { get { return Get<bool>(); } }
        public bool IsEncrypted { get { return Get<bool>(); } }
        public bool NotForReplication { get { return Get<bool>(); } }
        public bool QuotedIdentifierStatus { get { return Get<bool>(); } }
    }
}
