namespace DBCompare.Controls
{
    /// <summary>
    /// Kind of object or folder a tree node stands for.
    /// </summary>
    public enum enumTreeNodeType
    {
        none, emtpy, Database,
        Tables, Table, Columns, Column, Indexes, Index, ForeignKeys, ForeignKey, Triggers, Trigger, Statistics, Statistic,
        Views, View, StoreProcedures, StoreProcedure, Functions, Function, Users, User, Roles, Role, Schemas, Schema,
        Rules, Rule, Defaults, Default, FullTextCatalogs, FullTextCatalog, UserDefinedDataTypes, UserDefinedDataType,
        Synonyms, Synonym, PartitionFunctions, PartitionFunction, PartitionSchemes, PartitionScheme,
        AggregateFunctions, AggregateFunction, Assemblies, Assemblie, UserDefinedTypes, UserDefinedType,
        XMLSchemaCollections, XMLSchemaCollection, Certificates, Certificate, AsymmetricKeys, AsymmetricKey,
        SymmetricKeys, SymmetricKey, DDLTriggers, DDLTrigger
    }

    /// <summary>
    /// Comparison mark of a node: none until the engines have looked at it.
    /// </summary>
    public enum enumDifferenceType { none, equal, Different, notExist, DifferentAndNotExests }
}
