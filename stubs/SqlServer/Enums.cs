// Stand-in for SQL Server and its SMO client library (stubs/): not Microsoft's SMO. The SMO enums
// that the program's properties have; a database file names their members as text.
using System;

namespace Microsoft.SqlServer.Management.Smo
{
    public enum SqlDataType
    {
        None, BigInt, Binary, Bit, Char, Date, DateTime, DateTime2, DateTimeOffset, Decimal, Float, Image, Int, Money,
        NChar, NText, Numeric, NVarChar, NVarCharMax, Real, SmallDateTime, SmallInt, SmallMoney, SysName, Text, Time,
        Timestamp, TinyInt, UniqueIdentifier, UserDefinedDataType, UserDefinedType, VarBinary, VarBinaryMax, VarChar,
        VarCharMax, Variant, Xml
    }

    public enum XmlDocumentConstraint { Default, Content, Document }
    public enum IndexKeyType { None, DriPrimaryKey, DriUniqueKey }
    public enum ForeignKeyAction { NoAction, Cascade, SetNull, SetDefault }
    public enum ActivationOrder { First, None, Last }
    public enum ExecutionContext { Caller, Owner, ExecuteAsUser }
    public enum DatabaseDdlTriggerExecutionContext { Caller, ExecuteAsUser }
    public enum ImplementationType { TransactSql, SqlClr }
    public enum UserDefinedFunctionType { Unknown, Scalar, Table, Inline }
    public enum LoginType { SqlLogin, WindowsUser, WindowsGroup, Certificate, AsymmetricKey }
    public enum CatalogPopulationStatus { Idle, CrawlinProgress, Paused, Throttled, Recovering, Shutdown, Incremental, UpdatingIndex }
    public enum RangeType { None, Left, Right }
    public enum AssemblySecurityLevel { Safe, External, Unrestricted }
    public enum UserDefinedTypeFormat { Native, UserDefined }
    public enum PrivateKeyEncryptionType { NoKey, MasterKey, Password }
    public enum AsymmetricKeyEncryptionAlgorithm { Rsa512, Rsa1024, Rsa2048 }
    public enum SymmetricKeyEncryptionAlgorithm { RC2, RC4, Des, TripleDes, DesX, Aes128, Aes192, Aes256 }
    public enum PageVerify { None, TornPageDetection, Checksum }
    public enum RecoveryModel { Simple, BulkLogged, Full }
    public enum SnapshotIsolationState { Disabled, Enabled, PendingOff, PendingOn }
    public enum SqlSmoState { Pending, Creating, Existing, ToBeDropped, Dropped }

    /// <summary>
    /// The events a database trigger fires on, named in its DdlTriggerEvents attribute with commas
    /// between them; a set, listed in one order whatever the order written.
    /// </summary>
    public class DatabaseDdlTriggerEventSet
    {
        private readonly string[] events;

        internal DatabaseDdlTriggerEventSet(string names)
        {
            events = names.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            Array.Sort(events, StringComparer.Ordinal);
        }

        public int NumberOfElements { get { return events.Length; } }

        public override string ToString()
        {
            return string.Join(", ", events);
        }
    }

    public class PropertyCollection
    {
    }
}
