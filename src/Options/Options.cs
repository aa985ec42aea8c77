/*
 * Keeps one process-wide table of boolean compare options, holding one Option for each name in the
 * enum, all built by the static constructor before any member is first used. Each named property
 * reads or writes its entry through Get and Set, so every caller in the program shares the same
 * values, and a change is seen by the next read anywhere. The value each Option is built with
 * depends only on the spelling of its name: the column-order name and every name ending in
 * _CreateDate or _LastModifiedDate get true, and all others get false.
 */
using System.Collections.Generic;

namespace DBCompare.Options
{
    /// <summary>
    /// Names of the compare options.
    /// </summary>
    public enum enumOptionsNames
    {
        /// <summary>
        /// Every name here gets an entry in the table, so a new name needs only a matching property
        /// to be usable. Its starting flag follows from its spelling; for example, a name ending in
        /// _LastModifiedDate is built with true.
        /// </summary>
        IsCLRDisabled, CaseSensitive, IgnoreAggregateFunctions, IgnoreAggregateFunctions_CreateDate,
        IgnoreAggregateFunctions_LastModifiedDate, IgnoreAssemblies, IgnoreAssemblies_CreateDate,
        IgnoreAsymmetricKey, IgnoreCertificates, IgnoreCollumn_ANSI_PADDING,
        IgnoreCollumn_AllowNulls, IgnoreCollumn_Collation, IgnoreCollumn_IdentiyIncrement,
        IgnoreCollumn_IdentiySpeed, IgnoreCollumn_Not_For_Replication, IgnoreCollumn_Order,
        IgnoreColums, IgnoreDDLTriggers, IgnoreDDLTriggers_AllowNulls, IgnoreDDLTriggers_CreateDate,
        IgnoreDDLTriggers_LastModifiedDate, IgnoreDDLTriggers_Not_For_Replication,
        IgnoreDDLTriggers_QuotedIdentifierStatus, IgnoreDefaults, IgnoreDefaults_CreateDate,
        IgnoreFillSchemaProp_Name, IgnoreFillSchemaProp_Owner, IgnoreFillTextCatalogs,
        IgnoreFillTextIndexes, IgnoreFn, IgnoreFn_AllowNulls, IgnoreFn_CreateDate,
        IgnoreFn_LastModifiedDate, IgnoreForeignKey_DeleteAction, IgnoreForeignKey_IsChecked,
        IgnoreForeignKey_UpdateAction, IgnoreForenKyes, IgnoreIndexes, IgnoreIndexes_FileGroup,
        IgnoreIndexes_FillFactor, IgnorePartitionFunctions, IgnorePartitionFunctions_CreateDate,
        IgnorePatitionsSchemas, IgnoreRoles, IgnoreRoles_CreateDate, IgnoreRoles_LastModifiedDate,
        IgnoreRule_CreateDate, IgnoreRule_LastModifiedDate, IgnoreRules, IgnoreSP,
        IgnoreSP_AllowNulls, IgnoreSP_CreateDate, IgnoreSP_LastModifiedDate,
        IgnoreSP_Not_For_Replication, IgnoreShemas, IgnoreStatistics, IgnoreStatistics_Autocreated,
        IgnoreStatistics_FileGroup, IgnoreStatistics_IsIndexCreation, IgnoreStatistics_NoAutoRecomp,
        IgnoreSymmetricKey, IgnoreSymmetricKey_CreateDate, IgnoreSymmetricKey_LastModifiedDate,
        IgnoreSynonyms, IgnoreSynonyms_CreateDate, IgnoreSynonyms_LastModifiedDate, IgnoreTables,
        IgnoreTriggers, IgnoreTriggers_AllowNulls, IgnoreTriggers_CreateDate,
        IgnoreTriggers_LastModifiedDate, IgnoreTriggers_Not_For_Replication,
        IgnoreTriggers_QuotedIdentifierStatus, IgnoreUserDefinedDataTypes, IgnoreUserDefinedTypes,
        IgnoreUsers, IgnoreUsers_CreateDate, IgnoreUsers_LastModifiedDate, IgnoreView_AllowNulls,
        IgnoreView_CreateDate, IgnoreView_LastModifiedDate, IgnoreViews, IgnoreXMLSchemaCollections,
        IgnoreXMLSchemaCollections_CreateDate, IgnoreXMLSchemaCollections_LastModifiedDate
    }

    /// <summary>
    /// The compare options in force, each an Option keyed by its name. An Ignore... flag set to true
    /// leaves that object kind or property out of the comparison.
    /// </summary>
    public static class Options
    {
        /// <summary>
        /// Filled once with every defined enum value, so a lookup by any defined name finds an
        /// entry; an integer cast to the enum outside its values would throw KeyNotFoundException
        /// from the dictionary.
        /// </summary>
        private static Dictionary<enumOptionsNames, Option> values = new Dictionary<enumOptionsNames, Option>();

        /// <summary>
        /// Runs once, before the first property or method of the class is used, as the runtime
        /// guarantees for static constructors.
        /// </summary>
        static Options()
        {
            // Each value is stored through the indexer, so the table ends with exactly one entry
            // per distinct enum value.
            foreach (enumOptionsNames name in System.Enum.GetValues(typeof(enumOptionsNames)))
            {
                // The test reads the spelled name. IgnoreView_CreateDate ends with _CreateDate and
                // gets true; IgnoreView_AllowNulls gets false; IgnoreCollumn_Order gets true only
                // through its exact text.
                string s = name.ToString();
                // Column order is only paired when ignored, and two databases built apart never
                // share their create and modify dates.
                values[name] = new Option(name, s == "IgnoreCollumn_Order" || s.EndsWith("_CreateDate") || s.EndsWith("_LastModifiedDate"));
            }
        }

        /// <summary>
        /// Returns whatever ToBoolean reports for the stored Option.
        /// </summary>
        private static bool Get(enumOptionsNames name) { return values[name].ToBoolean(); }
        /// <summary>
        /// Passes the value to SetValue on the existing Option, so the entry is changed in place
        /// and the table never gets a new object.
        /// </summary>
        private static void Set(enumOptionsNames name, bool value) { values[name].SetValue(value); }

        /// <summary>
        /// Each property below is a thin pair over Get and Set with its own enum name. Property and
        /// name must match, because a mismatch would silently read or write another option.
        /// </summary>
        public static bool IsCLRDisabled { get { return Get(enumOptionsNames.IsCLRDisabled); } set { Set(enumOptionsNames.IsCLRDisabled, value); } }
        /// <summary>
        /// Not an Ignore flag, so the summary's meaning of true does not apply to it. It is built
        /// with false because its name has no date suffix and is not the column-order text.
        /// </summary>
        public static bool CaseSensitive { get { return Get(enumOptionsNames.CaseSensitive); } set { Set(enumOptionsNames.CaseSensitive, value); } }
        /// <summary>
        /// Kind-level flags like this one carry no suffix, so each is built with false.
        /// </summary>
        public static bool IgnoreAggregateFunctions { get { return Get(enumOptionsNames.IgnoreAggregateFunctions); } set { Set(enumOptionsNames.IgnoreAggregateFunctions, value); } }
        /// <summary>
        /// Ends with _CreateDate, so it is built with true, as is the _LastModifiedDate flag after
        /// it.
        /// </summary>
        public static bool IgnoreAggregateFunctions_CreateDate { get { return Get(enumOptionsNames.IgnoreAggregateFunctions_CreateDate); } set { Set(enumOptionsNames.IgnoreAggregateFunctions_CreateDate, value); } }
        public static bool IgnoreAggregateFunctions_LastModifiedDate { get { return Get(enumOptionsNames.IgnoreAggregateFunctions_LastModifiedDate); } set { Set(enumOptionsNames.IgnoreAggregateFunctions_LastModifiedDate, value); } }
        public static bool IgnoreAssemblies { get { return Get(enumOptionsNames.IgnoreAssemblies); } set { Set(enumOptionsNames.IgnoreAssemblies, value); } }
        /// <summary>
        /// Assemblies have only a create-date flag here; there is no name for their modify date in
        /// the enum.
        /// </summary>
        public static bool IgnoreAssemblies_CreateDate { get { return Get(enumOptionsNames.IgnoreAssemblies_CreateDate); } set { Set(enumOptionsNames.IgnoreAssemblies_CreateDate, value); } }
        public static bool IgnoreAsymmetricKey { get { return Get(enumOptionsNames.IgnoreAsymmetricKey); } set { Set(enumOptionsNames.IgnoreAsymmetricKey, value); } }
        public static bool IgnoreCertificates { get { return Get(enumOptionsNames.IgnoreCertificates); } set { Set(enumOptionsNames.IgnoreCertificates, value); } }
        /// <summary>
        /// Column sub-flags are built with false, except the order flag, whose full name is matched
        /// exactly.
        /// </summary>
        public static bool IgnoreCollumn_ANSI_PADDING { get { return Get(enumOptionsNames.IgnoreCollumn_ANSI_PADDING); } set { Set(enumOptionsNames.IgnoreCollumn_ANSI_PADDING, value); } }
        public static bool IgnoreCollumn_AllowNulls { get { return Get(enumOptionsNames.IgnoreCollumn_AllowNulls); } set { Set(enumOptionsNames.IgnoreCollumn_AllowNulls, value); } }
        public static bool IgnoreCollumn_Collation { get { return Get(enumOptionsNames.IgnoreCollumn_Collation); } set { Set(enumOptionsNames.IgnoreCollumn_Collation, value); } }
        public static bool IgnoreCollumn_IdentiyIncrement { get { return Get(enumOptionsNames.IgnoreCollumn_IdentiyIncrement); } set { Set(enumOptionsNames.IgnoreCollumn_IdentiyIncrement, value); } }
        public static bool IgnoreCollumn_IdentiySpeed { get { return Get(enumOptionsNames.IgnoreCollumn_IdentiySpeed); } set { Set(enumOptionsNames.IgnoreCollumn_IdentiySpeed, value); } }
        public static bool IgnoreCollumn_Not_For_Replication { get { return Get(enumOptionsNames.IgnoreCollumn_Not_For_Replication); } set { Set(enumOptionsNames.IgnoreCollumn_Not_For_Replication, value); } }
        /// <summary>
        /// The only name built with true by exact text rather than by suffix.
        /// </summary>
        public static bool IgnoreCollumn_Order { get { return Get(enumOptionsNames.IgnoreCollumn_Order); } set { Set(enumOptionsNames.IgnoreCollumn_Order, value); } }
        /// <summary>
        /// This kind flag is spelled without the IgnoreCollumn_ prefix of the column sub-flags, so
        /// a search by that prefix misses it.
        /// </summary>
        public static bool IgnoreColums { get { return Get(enumOptionsNames.IgnoreColums); } set { Set(enumOptionsNames.IgnoreColums, value); } }
        public static bool IgnoreDDLTriggers { get { return Get(enumOptionsNames.IgnoreDDLTriggers); } set { Set(enumOptionsNames.IgnoreDDLTriggers, value); } }
        /// <summary>
        /// The DDL trigger sub-flags other than the two dates are built with false: AllowNulls,
        /// Not_For_Replication and QuotedIdentifierStatus.
        /// </summary>
        public static bool IgnoreDDLTriggers_AllowNulls { get { return Get(enumOptionsNames.IgnoreDDLTriggers_AllowNulls); } set { Set(enumOptionsNames.IgnoreDDLTriggers_AllowNulls, value); } }
        public static bool IgnoreDDLTriggers_CreateDate { get { return Get(enumOptionsNames.IgnoreDDLTriggers_CreateDate); } set { Set(enumOptionsNames.IgnoreDDLTriggers_CreateDate, value); } }
        public static bool IgnoreDDLTriggers_LastModifiedDate { get { return Get(enumOptionsNames.IgnoreDDLTriggers_LastModifiedDate); } set { Set(enumOptionsNames.IgnoreDDLTriggers_LastModifiedDate, value); } }
        public static bool IgnoreDDLTriggers_Not_For_Replication { get { return Get(enumOptionsNames.IgnoreDDLTriggers_Not_For_Replication); } set { Set(enumOptionsNames.IgnoreDDLTriggers_Not_For_Replication, value); } }
        public static bool IgnoreDDLTriggers_QuotedIdentifierStatus { get { return Get(enumOptionsNames.IgnoreDDLTriggers_QuotedIdentifierStatus); } set { Set(enumOptionsNames.IgnoreDDLTriggers_QuotedIdentifierStatus, value); } }
        public static bool IgnoreDefaults { get { return Get(enumOptionsNames.IgnoreDefaults); } set { Set(enumOptionsNames.IgnoreDefaults, value); } }
        /// <summary>
        /// Defaults, like assemblies, have only a create-date flag, built with true.
        /// </summary>
        public static bool IgnoreDefaults_CreateDate { get { return Get(enumOptionsNames.IgnoreDefaults_CreateDate); } set { Set(enumOptionsNames.IgnoreDefaults_CreateDate, value); } }
        /// <summary>
        /// Both schema property flags are built with false, since neither name ends with a date
        /// suffix.
        /// </summary>
        public static bool IgnoreFillSchemaProp_Name { get { return Get(enumOptionsNames.IgnoreFillSchemaProp_Name); } set { Set(enumOptionsNames.IgnoreFillSchemaProp_Name, value); } }
        public static bool IgnoreFillSchemaProp_Owner { get { return Get(enumOptionsNames.IgnoreFillSchemaProp_Owner); } set { Set(enumOptionsNames.IgnoreFillSchemaProp_Owner, value); } }
        public static bool IgnoreFillTextCatalogs { get { return Get(enumOptionsNames.IgnoreFillTextCatalogs); } set { Set(enumOptionsNames.IgnoreFillTextCatalogs, value); } }
        public static bool IgnoreFillTextIndexes { get { return Get(enumOptionsNames.IgnoreFillTextIndexes); } set { Set(enumOptionsNames.IgnoreFillTextIndexes, value); } }
        /// <summary>
        /// The Fn date flags start true, while IgnoreFn and IgnoreFn_AllowNulls start false.
        /// </summary>
        public static bool IgnoreFn { get { return Get(enumOptionsNames.IgnoreFn); } set { Set(enumOptionsNames.IgnoreFn, value); } }
        public static bool IgnoreFn_AllowNulls { get { return Get(enumOptionsNames.IgnoreFn_AllowNulls); } set { Set(enumOptionsNames.IgnoreFn_AllowNulls, value); } }
        public static bool IgnoreFn_CreateDate { get { return Get(enumOptionsNames.IgnoreFn_CreateDate); } set { Set(enumOptionsNames.IgnoreFn_CreateDate, value); } }
        public static bool IgnoreFn_LastModifiedDate { get { return Get(enumOptionsNames.IgnoreFn_LastModifiedDate); } set { Set(enumOptionsNames.IgnoreFn_LastModifiedDate, value); } }
        /// <summary>
        /// The three foreign-key sub-flags and the kind flag below them are all built with false.
        /// </summary>
        public static bool IgnoreForeignKey_DeleteAction { get { return Get(enumOptionsNames.IgnoreForeignKey_DeleteAction); } set { Set(enumOptionsNames.IgnoreForeignKey_DeleteAction, value); } }
        public static bool IgnoreForeignKey_IsChecked { get { return Get(enumOptionsNames.IgnoreForeignKey_IsChecked); } set { Set(enumOptionsNames.IgnoreForeignKey_IsChecked, value); } }
        public static bool IgnoreForeignKey_UpdateAction { get { return Get(enumOptionsNames.IgnoreForeignKey_UpdateAction); } set { Set(enumOptionsNames.IgnoreForeignKey_UpdateAction, value); } }
        public static bool IgnoreForenKyes { get { return Get(enumOptionsNames.IgnoreForenKyes); } set { Set(enumOptionsNames.IgnoreForenKyes, value); } }
        public static bool IgnoreIndexes { get { return Get(enumOptionsNames.IgnoreIndexes); } set { Set(enumOptionsNames.IgnoreIndexes, value); } }
        /// <summary>
        /// The file-group and fill-factor flags for indexes are built with false, like the index
        /// kind flag itself.
        /// </summary>
        public static bool IgnoreIndexes_FileGroup { get { return Get(enumOptionsNames.IgnoreIndexes_FileGroup); } set { Set(enumOptionsNames.IgnoreIndexes_FileGroup, value); } }
        public static bool IgnoreIndexes_FillFactor { get { return Get(enumOptionsNames.IgnoreIndexes_FillFactor); } set { Set(enumOptionsNames.IgnoreIndexes_FillFactor, value); } }
        public static bool IgnorePartitionFunctions { get { return Get(enumOptionsNames.IgnorePartitionFunctions); } set { Set(enumOptionsNames.IgnorePartitionFunctions, value); } }
        /// <summary>
        /// Partition functions have only a create-date flag, built with true; the partition scheme
        /// kind flag after it starts false.
        /// </summary>
        public static bool IgnorePartitionFunctions_CreateDate { get { return Get(enumOptionsNames.IgnorePartitionFunctions_CreateDate); } set { Set(enumOptionsNames.IgnorePartitionFunctions_CreateDate, value); } }
        public static bool IgnorePatitionsSchemas { get { return Get(enumOptionsNames.IgnorePatitionsSchemas); } set { Set(enumOptionsNames.IgnorePatitionsSchemas, value); } }
        /// <summary>
        /// The two role date flags start true, and the role kind flag starts false.
        /// </summary>
        public static bool IgnoreRoles { get { return Get(enumOptionsNames.IgnoreRoles); } set { Set(enumOptionsNames.IgnoreRoles, value); } }
        public static bool IgnoreRoles_CreateDate { get { return Get(enumOptionsNames.IgnoreRoles_CreateDate); } set { Set(enumOptionsNames.IgnoreRoles_CreateDate, value); } }
        public static bool IgnoreRoles_LastModifiedDate { get { return Get(enumOptionsNames.IgnoreRoles_LastModifiedDate); } set { Set(enumOptionsNames.IgnoreRoles_LastModifiedDate, value); } }
        /// <summary>
        /// The rule date flags use the singular Rule while the kind flag is IgnoreRules. Only the
        /// suffix decides their start, so both date flags are built with true.
        /// </summary>
        public static bool IgnoreRule_CreateDate { get { return Get(enumOptionsNames.IgnoreRule_CreateDate); } set { Set(enumOptionsNames.IgnoreRule_CreateDate, value); } }
        public static bool IgnoreRule_LastModifiedDate { get { return Get(enumOptionsNames.IgnoreRule_LastModifiedDate); } set { Set(enumOptionsNames.IgnoreRule_LastModifiedDate, value); } }
        public static bool IgnoreRules { get { return Get(enumOptionsNames.IgnoreRules); } set { Set(enumOptionsNames.IgnoreRules, value); } }
        /// <summary>
        /// Of the SP flags, only the two date names start true; AllowNulls and Not_For_Replication
        /// start false.
        /// </summary>
        public static bool IgnoreSP { get { return Get(enumOptionsNames.IgnoreSP); } set { Set(enumOptionsNames.IgnoreSP, value); } }
        public static bool IgnoreSP_AllowNulls { get { return Get(enumOptionsNames.IgnoreSP_AllowNulls); } set { Set(enumOptionsNames.IgnoreSP_AllowNulls, value); } }
        public static bool IgnoreSP_CreateDate { get { return Get(enumOptionsNames.IgnoreSP_CreateDate); } set { Set(enumOptionsNames.IgnoreSP_CreateDate, value); } }
        public static bool IgnoreSP_LastModifiedDate { get { return Get(enumOptionsNames.IgnoreSP_LastModifiedDate); } set { Set(enumOptionsNames.IgnoreSP_LastModifiedDate, value); } }
        public static bool IgnoreSP_Not_For_Replication { get { return Get(enumOptionsNames.IgnoreSP_Not_For_Replication); } set { Set(enumOptionsNames.IgnoreSP_Not_For_Replication, value); } }
        public static bool IgnoreShemas { get { return Get(enumOptionsNames.IgnoreShemas); } set { Set(enumOptionsNames.IgnoreShemas, value); } }
        /// <summary>
        /// None of the statistics sub-flags ends with a date suffix, so every one of them is built
        /// with false.
        /// </summary>
        public static bool IgnoreStatistics { get { return Get(enumOptionsNames.IgnoreStatistics); } set { Set(enumOptionsNames.IgnoreStatistics, value); } }
        public static bool IgnoreStatistics_Autocreated { get { return Get(enumOptionsNames.IgnoreStatistics_Autocreated); } set { Set(enumOptionsNames.IgnoreStatistics_Autocreated, value); } }
        public static bool IgnoreStatistics_FileGroup { get { return Get(enumOptionsNames.IgnoreStatistics_FileGroup); } set { Set(enumOptionsNames.IgnoreStatistics_FileGroup, value); } }
        public static bool IgnoreStatistics_IsIndexCreation { get { return Get(enumOptionsNames.IgnoreStatistics_IsIndexCreation); } set { Set(enumOptionsNames.IgnoreStatistics_IsIndexCreation, value); } }
        public static bool IgnoreStatistics_NoAutoRecomp { get { return Get(enumOptionsNames.IgnoreStatistics_NoAutoRecomp); } set { Set(enumOptionsNames.IgnoreStatistics_NoAutoRecomp, value); } }
        /// <summary>
        /// The symmetric key kind flag starts false, and its two date flags start true; the
        /// asymmetric key has only a kind flag.
        /// </summary>
        public static bool IgnoreSymmetricKey { get { return Get(enumOptionsNames.IgnoreSymmetricKey); } set { Set(enumOptionsNames.IgnoreSymmetricKey, value); } }
        public static bool IgnoreSymmetricKey_CreateDate { get { return Get(enumOptionsNames.IgnoreSymmetricKey_CreateDate); } set { Set(enumOptionsNames.IgnoreSymmetricKey_CreateDate, value); } }
        public static bool IgnoreSymmetricKey_LastModifiedDate { get { return Get(enumOptionsNames.IgnoreSymmetricKey_LastModifiedDate); } set { Set(enumOptionsNames.IgnoreSymmetricKey_LastModifiedDate, value); } }
        /// <summary>
        /// Synonyms follow the same pattern: the kind flag starts false and both date flags start
        /// true.
        /// </summary>
        public static bool IgnoreSynonyms { get { return Get(enumOptionsNames.IgnoreSynonyms); } set { Set(enumOptionsNames.IgnoreSynonyms, value); } }
        public static bool IgnoreSynonyms_CreateDate { get { return Get(enumOptionsNames.IgnoreSynonyms_CreateDate); } set { Set(enumOptionsNames.IgnoreSynonyms_CreateDate, value); } }
        public static bool IgnoreSynonyms_LastModifiedDate { get { return Get(enumOptionsNames.IgnoreSynonyms_LastModifiedDate); } set { Set(enumOptionsNames.IgnoreSynonyms_LastModifiedDate, value); } }
        /// <summary>
        /// Tables have a kind flag only; their parts are governed by the column, index,
        /// foreign-key, trigger and statistics names.
        /// </summary>
        public static bool IgnoreTables { get { return Get(enumOptionsNames.IgnoreTables); } set { Set(enumOptionsNames.IgnoreTables, value); } }
        public static bool IgnoreTriggers { get { return Get(enumOptionsNames.IgnoreTriggers); } set { Set(enumOptionsNames.IgnoreTriggers, value); } }
        /// <summary>
        /// Trigger AllowNulls, Not_For_Replication and QuotedIdentifierStatus are built with false,
        /// and the two trigger dates with true.
        /// </summary>
        public static bool IgnoreTriggers_AllowNulls { get { return Get(enumOptionsNames.IgnoreTriggers_AllowNulls); } set { Set(enumOptionsNames.IgnoreTriggers_AllowNulls, value); } }
        public static bool IgnoreTriggers_CreateDate { get { return Get(enumOptionsNames.IgnoreTriggers_CreateDate); } set { Set(enumOptionsNames.IgnoreTriggers_CreateDate, value); } }
        public static bool IgnoreTriggers_LastModifiedDate { get { return Get(enumOptionsNames.IgnoreTriggers_LastModifiedDate); } set { Set(enumOptionsNames.IgnoreTriggers_LastModifiedDate, value); } }
        public static bool IgnoreTriggers_Not_For_Replication { get { return Get(enumOptionsNames.IgnoreTriggers_Not_For_Replication); } set { Set(enumOptionsNames.IgnoreTriggers_Not_For_Replication, value); } }
        public static bool IgnoreTriggers_QuotedIdentifierStatus { get { return Get(enumOptionsNames.IgnoreTriggers_QuotedIdentifierStatus); } set { Set(enumOptionsNames.IgnoreTriggers_QuotedIdentifierStatus, value); } }
        /// <summary>
        /// User-defined data types and user-defined types are separate names with separate entries,
        /// so setting one leaves the other unchanged.
        /// </summary>
        public static bool IgnoreUserDefinedDataTypes { get { return Get(enumOptionsNames.IgnoreUserDefinedDataTypes); } set { Set(enumOptionsNames.IgnoreUserDefinedDataTypes, value); } }
        public static bool IgnoreUserDefinedTypes { get { return Get(enumOptionsNames.IgnoreUserDefinedTypes); } set { Set(enumOptionsNames.IgnoreUserDefinedTypes, value); } }
        /// <summary>
        /// The user kind flag starts false, and its two date flags start true.
        /// </summary>
        public static bool IgnoreUsers { get { return Get(enumOptionsNames.IgnoreUsers); } set { Set(enumOptionsNames.IgnoreUsers, value); } }
        public static bool IgnoreUsers_CreateDate { get { return Get(enumOptionsNames.IgnoreUsers_CreateDate); } set { Set(enumOptionsNames.IgnoreUsers_CreateDate, value); } }
        public static bool IgnoreUsers_LastModifiedDate { get { return Get(enumOptionsNames.IgnoreUsers_LastModifiedDate); } set { Set(enumOptionsNames.IgnoreUsers_LastModifiedDate, value); } }
        /// <summary>
        /// The view AllowNulls flag starts false, and the view date flags after it start true.
        /// </summary>
        public static bool IgnoreView_AllowNulls { get { return Get(enumOptionsNames.IgnoreView_AllowNulls); } set { Set(enumOptionsNames.IgnoreView_AllowNulls, value); } }
        public static bool IgnoreView_CreateDate { get { return Get(enumOptionsNames.IgnoreView_CreateDate); } set { Set(enumOptionsNames.IgnoreView_CreateDate, value); } }
        public static bool IgnoreView_LastModifiedDate { get { return Get(enumOptionsNames.IgnoreView_LastModifiedDate); } set { Set(enumOptionsNames.IgnoreView_LastModifiedDate, value); } }
        public static bool IgnoreViews { get { return Get(enumOptionsNames.IgnoreViews); } set { Set(enumOptionsNames.IgnoreViews, value); } }
        /// <summary>
        /// The XML schema collection kind flag starts false, and its date flags start true.
        /// </summary>
        public static bool IgnoreXMLSchemaCollections { get { return Get(enumOptionsNames.IgnoreXMLSchemaCollections); } set { Set(enumOptionsNames.IgnoreXMLSchemaCollections, value); } }
        public static bool IgnoreXMLSchemaCollections_CreateDate { get { return Get(enumOptionsNames.IgnoreXMLSchemaCollections_CreateDate); } set { Set(enumOptionsNames.IgnoreXMLSchemaCollections_CreateDate, value); } }
        /// <summary>
        /// Every property here, like all those above it, reads an entry that the static constructor
        /// has already built.
        /// </summary>
        public static bool IgnoreXMLSchemaCollections_LastModifiedDate { get { return Get(enumOptionsNames.IgnoreXMLSchemaCollections_LastModifiedDate); } set { Set(enumOptionsNames.IgnoreXMLSchemaCollections_LastModifiedDate, value); } }
    }
}
