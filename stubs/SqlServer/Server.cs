// Stand-in for SQL Server and its SMO client library (stubs/): not Microsoft's SMO. A server is a
// folder on this machine; each NAME.xml in it is the database NAME.
using System;
using System.Collections.Specialized;
using System.IO;
using System.Xml.Linq;
using Microsoft.SqlServer.Management.Common;

namespace Microsoft.SqlServer.Management.Smo
{
    public class Server : SqlSmoObject
    {
        private readonly string folder;
        private DatabaseCollection databases;
        private Configuration configuration;

        public Server(string name)
        {
            folder = name;
            ConnectionContext = new ServerConnection(name);
        }

        public string Name { get { return folder; } }

        public ServerConnection ConnectionContext { get; private set; }

        /// <summary>
        /// Each NAME.xml in the folder, loaded on first use and kept across reconnects.
        /// </summary>
        public DatabaseCollection Databases
        {
            get
            {
                if (databases == null)
                {
                    ConnectionContext.Connect();
                    DatabaseCollection list = new DatabaseCollection();
                    foreach (string file in Directory.GetFiles(folder, "*.xml"))
                    {
                        if (Path.GetFileName(file).Equals("Server.xml", StringComparison.OrdinalIgnoreCase))
                            continue;
                        Database db = new Database(this);
                        db.Load(XDocument.Load(file).Root);
                        db.SetAttribute("Name", Path.GetFileNameWithoutExtension(file));
                        list.Add(db);
                    }
                    databases = list;
                }
                return databases;
            }
        }

        /// <summary>
        /// From the folder's optional Server.xml, &lt;Server IsSqlClrEnabled="1"/&gt;; 0 without it.
        /// </summary>
        public Configuration Configuration
        {
            get
            {
                if (configuration == null)
                {
                    ConnectionContext.Connect();
                    string file = Path.Combine(folder, "Server.xml");
                    XAttribute clr = File.Exists(file) ? XDocument.Load(file).Root.Attribute("IsSqlClrEnabled") : null;
                    configuration = new Configuration(clr == null ? 0 : int.Parse(clr.Value));
                }
                return configuration;
            }
        }

        /// <summary>
        /// Loading hint: every object is in memory already.
        /// </summary>
        public void SetDefaultInitFields(Type typeObject, bool allFields)
        {
        }

        public void SetDefaultInitFields(Type typeObject, StringCollection fields)
        {
        }
    }

    public class Configuration
    {
        internal Configuration(int clrEnabled)
        {
            IsSqlClrEnabled = new ConfigProperty(clrEnabled);
        }

        public ConfigProperty IsSqlClrEnabled { get; private set; }
    }

    public class ConfigProperty
    {
        internal ConfigProperty(int value)
        {
            ConfigValue = value;
        }

        public int ConfigValue { get; private set; }
    }
}

namespace Microsoft.SqlServer.Management.Common
{
    public class ServerConnection
    {
        private readonly string folder;

        public ServerConnection(string serverInstance)
        {
            folder = serverInstance;
        }

        public bool IsOpen { get; private set; }

        /// <summary>
        /// Fails when the server's folder does not exist.
        /// </summary>
        public void Connect()
        {
            if (!Directory.Exists(folder))
                throw new ConnectionFailureException("Failed to connect to server " + folder + ".");
            IsOpen = true;
        }

        public void Disconnect()
        {
            IsOpen = false;
        }
    }

    public class ConnectionFailureException : Exception
    {
        public ConnectionFailureException(string message) : base(message)
        {
        }
    }
}
