// Stand-in for SQL Server and its SMO client library (stubs/): not Microsoft's SMO. A database is
// one NAME.xml file of a server folder, root <Database>, one child element per object.
using System;

namespace Microsoft.SqlServer.Management.Smo
{
    public class Database : NamedSmoObject
    {
        /// <summary>
        /// Only code in this assembly can create a database here, unlike SMO, whose Database has
        /// public constructors such as Database(Server, string).
        /// </summary>
        internal Database(Server parent)
        {
            Parent = parent;
        }

        /// <summary>
        /// Set only by the constructor, unlike SMO, where Parent can also be assigned a Server.
        /// </summary>
        public Server Parent { get; private set; }

        /// <summary>
        /// Every database has its options: without a DatabaseOptions element each reads as its
        /// default.
        /// </summary>
        public DatabaseOptions DatabaseOptions { get { return GetObject<DatabaseOptions>() ?? new DatabaseOptions(); } }
        public TableCollection Tables { get { return GetCollection<TableCollection>(); } }
        public ViewCollection Views { get { return GetCollection<ViewCollection>(); } }
        public StoredProcedureCollection StoredProcedures { get { return GetCollection<StoredProcedureCollection>(); } }
        public UserDefinedFunctionCollection UserDefinedFunctions { get { return GetCollection<UserDefinedFunctionCollection>(); } }
        public UserCollection Users { get { return GetCollection<UserCollection>(); } }
        public DatabaseRoleCollection Roles { get { return GetCollection<DatabaseRoleCollection>(); } }
        public SchemaCollection Schemas { get { return GetCollection<SchemaCollection>(); } }
        public RuleCollection Rules { get { return GetCollection<RuleCollection>(); } }
        public DefaultCollection Defaults { get { return GetCollection<DefaultCollection>(); } }
        public FullTextCatalogCollection FullTextCatalogs { get { return GetCollection<FullTextCatalogCollection>(); } }
        public UserDefinedDataTypeCollection UserDefinedDataTypes { get { return GetCollection<UserDefinedDataTypeCollection>(); } }
        public SynonymCollection Synonyms { get { return GetCollection<SynonymCollection>(); } }
        public PartitionFunctionCollection PartitionFunctions { get { return GetCollection<PartitionFunctionCollection>(); } }
        public PartitionSchemeCollection PartitionSchemes { get { return GetCollection<PartitionSchemeCollection>(); } }
        public UserDefinedAggregateCollection UserDefinedAggregates { get { return GetCollection<UserDefinedAggregateCollection>(); } }
        public SqlAssemblyCollection Assemblies { get { return GetCollection<SqlAssemblyCollection>(); } }
        public UserDefinedTypeCollection UserDefinedTypes { get { return GetCollection<UserDefinedTypeCollection>(); } }
        public XmlSchemaCollectionCollection XmlSchemaCollections { get { return GetCollection<XmlSchemaCollectionCollection>(); } }
        public CertificateCollection Certificates { get { return GetCollection<CertificateCollection>(); } }
        public AsymmetricKeyCollection AsymmetricKeys { get { return GetCollection<AsymmetricKeyCollection>(); } }
        public SymmetricKeyCollection SymmetricKeys { get { return GetCollection<SymmetricKeyCollection>(); } }
        public DatabaseDdlTriggerCollection Triggers { get { return GetCollection<DatabaseDdlTriggerCollection>(); } }

        /// <summary>
        /// Loading hint: every object is in memory already.
        /// </summary>
        public void PrefetchObjects(Type objectType)
        {
        }
    }

    public class DatabaseCollection : SmoCollectionBase<Database> { }
    public class TableCollection : SmoCollectionBase<Table> { }
    public class ColumnCollection : SmoCollectionBase<Column> { }
    public class IndexCollection : SmoCollectionBase<Index> { }
    public class IndexedColumnCollection : SmoCollectionBase<IndexedColumn> { }
    public class ForeignKeyCollection : SmoCollectionBase<ForeignKey> { }
    public class ForeignKeyColumnCollection : SmoCollectionBase<ForeignKeyColumn> { }
    public class TriggerCollection : SmoCollectionBase<Trigger> { }
    public class StatisticCollection : SmoCollectionBase<Statistic> { }
    public class ViewCollection : SmoCollectionBase<View> { }
    public class StoredProcedureCollection : SmoCollectionBase<StoredProcedure> { }
    public class StoredProcedureParameterCollection : SmoCollectionBase<StoredProcedureParameter> { }
    public class UserDefinedFunctionCollection : SmoCollectionBase<UserDefinedFunction> { }
    public class UserDefinedFunctionParameterCollection : SmoCollectionBase<UserDefinedFunctionParameter> { }
    public class UserCollection : SmoCollectionBase<User> { }
    public class DatabaseRoleCollection : SmoCollectionBase<DatabaseRole> { }
    public class SchemaCollection : SmoCollectionBase<Schema> { }
    public class RuleCollection : SmoCollectionBase<Rule> { }
    public class DefaultCollection : SmoCollectionBase<Default> { }
    public class FullTextCatalogCollection : SmoCollectionBase<FullTextCatalog> { }
    public class UserDefinedDataTypeCollection : SmoCollectionBase<UserDefinedDataType> { }
    public class SynonymCollection : SmoCollectionBase<Synonym> { }
    public class PartitionFunctionCollection : SmoCollectionBase<PartitionFunction> { }
    public class PartitionFunctionParameterCollection : SmoCollectionBase<PartitionFunctionParameter> { }
    public class PartitionSchemeCollection : SmoCollectionBase<PartitionScheme> { }
    public class UserDefinedAggregateCollection : SmoCollectionBase<UserDefinedAggregate> { }
    public class UserDefinedAggregateParameterCollection : SmoCollectionBase<UserDefinedAggregateParameter> { }
    public class SqlAssemblyCollection : SmoCollectionBase<SqlAssembly> { }
    public class SqlAssemblyFileCollection : SmoCollectionBase<SqlAssemblyFile> { }
    public class UserDefinedTypeCollection : SmoCollectionBase<UserDefinedType> { }
    public class XmlSchemaCollectionCollection : SmoCollectionBase<XmlSchemaCollection> { }
    public class CertificateCollection : SmoCollectionBase<Certificate> { }
    public class AsymmetricKeyCollection : SmoCollectionBase<AsymmetricKey> { }
    public class SymmetricKeyCollection : SmoCollectionBase<SymmetricKey> { }
    public class DatabaseDdlTriggerCollection : SmoCollectionBase<DatabaseDdlTrigger> { }
}
