// Stand-in for SQL Server and its SMO client library (stubs/): not Microsoft's SMO. A server is a
// folder, each NAME.xml in it the database NAME; one generic loader turns the elements into the
// SMO types of the same name, and each property is a typed read of the attribute of its name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Xml.Linq;

namespace Microsoft.SqlServer.Management.Smo
{
    /// <summary>
    /// An object loaded from a database file: its attributes as text, its object properties and its
    /// collections.
    /// </summary>
    public abstract class SqlSmoObject
    {
        private readonly Dictionary<string, string> attributes = new Dictionary<string, string>();
        private readonly Dictionary<string, SqlSmoObject> objects = new Dictionary<string, SqlSmoObject>();
        private readonly Dictionary<string, SmoCollectionBase> collections = new Dictionary<string, SmoCollectionBase>();

        internal SqlSmoObject ParentObject;

        /// <summary>
        /// Reads the attribute of the property's name as its type; a property left out reads as
        /// the type's default, a string as "", a list as empty and a version as 0.0.0.0.
        /// </summary>
        protected T Get<T>([CallerMemberName] string name = null)
        {
            string text;
            Type t = typeof(T);
            if (!attributes.TryGetValue(name, out text))
                text = null;
            if (t == typeof(string))
                return (T)(object)(text ?? "");
            if (t == typeof(Version))
                return (T)(object)new Version(text ?? "0.0.0.0");
            if (t == typeof(object[]) || t == typeof(StringCollection))
            {
                // A list is written with commas between its items.
                string[] items = (text ?? "").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                if (t == typeof(object[]))
                    return (T)(object)items;
                StringCollection sc = new StringCollection();
                sc.AddRange(items);
                return (T)(object)sc;
            }
            if (text == null)
                return default(T);
            if (t.IsEnum)
                return (T)Enum.Parse(t, text, true);
            if (t == typeof(Guid))
                return (T)(object)new Guid(text);
            return (T)Convert.ChangeType(text, t, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// An object property: the child element of that type, or null when the file has none.
        /// </summary>
        protected T GetObject<T>([CallerMemberName] string name = null) where T : SqlSmoObject
        {
            SqlSmoObject o;
            objects.TryGetValue(name, out o);
            return (T)o;
        }

        protected C GetCollection<C>([CallerMemberName] string name = null) where C : SmoCollectionBase, new()
        {
            SmoCollectionBase c;
            if (!collections.TryGetValue(name, out c))
            {
                c = new C();
                collections[name] = c;
            }
            return (C)c;
        }

        /// <summary>
        /// Takes the element's attributes and makes each child element an object of the SMO type of
        /// its name, put in this object's collection of that type or its property of that type.
        /// </summary>
        internal void Load(XElement element)
        {
            foreach (XAttribute a in element.Attributes())
                attributes[a.Name.LocalName] = a.Value;
            foreach (XElement childElement in element.Elements())
            {
                Type type = typeof(SqlSmoObject).Assembly.GetType(typeof(SqlSmoObject).Namespace + "." + childElement.Name.LocalName);
                if (type == null || !typeof(SqlSmoObject).IsAssignableFrom(type))
                    throw new FormatException("Unknown object " + childElement.Name.LocalName + " in " + element.Name.LocalName + ".");
                SqlSmoObject child = (SqlSmoObject)Activator.CreateInstance(type, true);
                child.ParentObject = this;
                child.Load(childElement);
                Attach(child, type);
            }
        }

        private void Attach(SqlSmoObject child, Type type)
        {
            foreach (PropertyInfo p in GetType().GetProperties())
            {
                if (typeof(SmoCollectionBase).IsAssignableFrom(p.PropertyType))
                {
                    SmoCollectionBase c = (SmoCollectionBase)p.GetValue(this, null);
                    if (c.ItemType == type)
                    {
                        c.Add(child);
                        return;
                    }
                }
                else if (p.PropertyType == type)
                {
                    objects[p.Name] = child;
                    return;
                }
            }
            throw new FormatException(type.Name + " does not belong in " + GetType().Name + ".");
        }

        internal void SetAttribute(string name, string value)
        {
            attributes[name] = value;
        }

        /// <summary>
        /// Loading hint: every property is loaded with the object already.
        /// </summary>
        public void Initialize(bool allProperties)
        {
        }

        public StringCollection Script()
        {
            return Script(new ScriptingOptions());
        }

        /// <summary>
        /// The CREATE statement of the object, built from its kind, schema and name; a table lists
        /// its columns with their data types and NULL / NOT NULL.
        /// </summary>
        public StringCollection Script(ScriptingOptions options)
        {
            string kind;
            if (!ScriptKinds.TryGetValue(GetType().Name, out kind))
                throw new NotSupportedException(GetType().Name + " cannot be scripted.");
            StringBuilder sb = new StringBuilder("CREATE " + kind + " ");
            string schema = Get<string>("Schema");
            if (schema != "")
                sb.Append("[" + schema + "].");
            sb.Append("[" + Get<string>("Name") + "]");
            Table table = this as Table;
            if (table != null)
            {
                List<string> columns = new List<string>();
                foreach (Column c in table.Columns)
                    columns.Add("\t[" + c.Name + "] " + c.DataType.ToString() + (c.Nullable ? " NULL" : " NOT NULL"));
                sb.Append("(\r\n" + string.Join(",\r\n", columns.ToArray()) + "\r\n)");
            }
            StringCollection sc = new StringCollection();
            sc.Add(sb.ToString());
            return sc;
        }

        private static readonly Dictionary<string, string> ScriptKinds = new Dictionary<string, string>
        {
            { "Table", "TABLE" }, { "SqlAssembly", "ASSEMBLY" }, { "UserDefinedAggregate", "AGGREGATE" },
            { "PartitionScheme", "PARTITION SCHEME" }, { "PartitionFunction", "PARTITION FUNCTION" },
            { "FullTextCatalog", "FULLTEXT CATALOG" }, { "UserDefinedType", "TYPE" }, { "UserDefinedDataType", "TYPE" },
            { "Rule", "RULE" }, { "User", "USER" }, { "Schema", "SCHEMA" }, { "DatabaseRole", "ROLE" }, { "Synonym", "SYNONYM" },
        };
    }

    public class NamedSmoObject : SqlSmoObject
    {
        public string Name { get { return Get<string>(); } }
    }

    public class ScriptSchemaObjectBase : NamedSmoObject
    {
        public string Schema { get { return Get<string>(); } }
    }

    public class ScriptingOptions
    {
        public bool NoCollation { get; set; }
    }

    /// <summary>
    /// The objects of one type under one parent, by position or by name.
    /// </summary>
    public abstract class SmoCollectionBase : IEnumerable
    {
        internal readonly List<SqlSmoObject> Items = new List<SqlSmoObject>();

        internal abstract Type ItemType { get; }

        internal void Add(SqlSmoObject item)
        {
            Items.Add(item);
        }

        public int Count { get { return Items.Count; } }

        public bool Contains(string name)
        {
            return Find(name) != null;
        }

        internal SqlSmoObject Find(string name)
        {
            foreach (SqlSmoObject o in Items)
            {
                NamedSmoObject n = o as NamedSmoObject;
                if (n != null && n.Name == name)
                    return o;
            }
            return null;
        }

        public IEnumerator GetEnumerator()
        {
            return Items.GetEnumerator();
        }
    }

    public class SmoCollectionBase<T> : SmoCollectionBase where T : SqlSmoObject
    {
        internal override Type ItemType { get { return typeof(T); } }

        public T this[int index] { get { return (T)Items[index]; } }

        /// <summary>
        /// Null when no object has that name.
        /// </summary>
        public T this[string name] { get { return (T)Find(name); } }
    }
}
