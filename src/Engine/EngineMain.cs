/*
 * Drives a schema comparison between two SQL Server databases read through SMO and shows the
 * result in a pair of side-by-side tree views. The constructor records both servers and databases,
 * attaches the databases to the root nodes and starts a progress thread that is handed this
 * instance. FillTreeViewCommparer then runs, in a fixed order, one engine class per object kind
 * that Options does not switch off. Each engine gets this instance, builds nodes for both sides
 * and pairs them, and the static LineUpNodes is what those engines call to align the paired
 * children row by row. Progress and errors flow through the shared comparintProcessStatus.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections.Specialized;
using System.Threading;

using DBCompare.Controls;
using DBCompare.Progress;
using DBCompare.Options;

using Microsoft.SqlServer.Management.Smo;

namespace DBCompare.Engine
{
    public class EngineMain
    {
        /// <summary>
        /// These are public so the per-kind engine classes, which receive this instance as Parent,
        /// can read the servers, databases, tree view and status object directly.
        /// </summary>
        public Server oSQLServer1;
        public Server oSQLServer2;
        public Database oDb1;
        public Database oDb2;
        public TreeViewCommparer tvCommparer;
        /// <summary>
        /// Created in the constructor before the progress thread starts. Engines queue messages and
        /// errors here and call IncProcessedObjects for each object they read.
        /// </summary>
        public PanellingProcessStatus comparintProcessStatus;
        public Progress.Progress dlgProcess;
        public FilterObjects fo;


        /// <summary>
        /// Runs Progress.StartCompareProcess with this EngineMain as its argument.
        /// </summary>
        private Thread ProgressThread;

        /// <summary>
        /// Takes the two servers, the database on each, and the tree view that will hold the
        /// result. Construction also starts the progress thread, so that thread is already running
        /// before FillTreeViewCommparer is called.
        /// </summary>
        public EngineMain(Server _oSQLServer1, Server _oSQLServer2, Database _db1, Database _db2, TreeViewCommparer _tvCommparer)
        {
            this.oSQLServer1 = _oSQLServer1;
            this.oSQLServer2 = _oSQLServer2;
            this.oDb1 = _db1;
            this.oDb2 = _db2;
            this.tvCommparer = _tvCommparer;
            // The root nodes carry the database objects, in the same way that each child node
            // carries its own SMO object.
            this.tvCommparer.tnDatabase1.smoObject = _db1;
            this.tvCommparer.tnDatabase2.smoObject = _db2;
            try
            {
                // CLR is treated as disabled when either server reports a configured value of 0,
                // so one server without CLR is enough to set the flag. If the configuration can't
                // be read, the exception is dropped and the flag keeps whatever value it already
                // had.
                Options.Options.IsCLRDisabled = (oSQLServer1.Configuration.IsSqlClrEnabled.ConfigValue == 0 || oSQLServer2.Configuration.IsSqlClrEnabled.ConfigValue == 0);
            }
            catch { }

            // The status object is built from this instance and must exist before the thread below
            // is started, because that thread is handed this same instance.
            comparintProcessStatus = new PanellingProcessStatus(this);
            ProgressThread = new Thread(new ParameterizedThreadStart(Progress.Progress.StartCompareProcess));
            // Highest priority favors the progress thread over the comparison work when both
            // compete for CPU.
            ProgressThread.Priority = ThreadPriority.Highest;
            ProgressThread.Start(this);

        }

        /// <summary>
        /// Runs the whole comparison synchronously on the calling thread. It labels the two roots,
        /// sets the progress total, processes each enabled object kind in turn, and finally rolls
        /// the differences up into both roots.
        /// </summary>
        public void FillTreeViewCommparer()
        {

            // Root labels read like "ServerA (Sales)".
            this.tvCommparer.tnDatabase1.Text = this.oSQLServer1.Name + " (" + this.oDb1.Name + ")";
            this.tvCommparer.tnDatabase2.Text = this.oSQLServer2.Name + " (" + this.oDb2.Name + ")";

            comparintProcessStatus.AddMessegeInQueue("Comparison started…");

            // The total is computed over both databases before any section runs. This matches the
            // engines, which count each object once per side; for example, 12 tables on one side
            // and 10 on the other add 22.
            comparintProcessStatus.TotalObjects = GetTotalObjects();

            

            // Every section below follows the same pattern: it is skipped when its Ignore option
            // is set, and otherwise it builds nodes for both databases and then pairs them. Each
            // section has its own try, so a failure queues one error carrying the exception
            // message and the next kind still runs.
            if (Options.Options.IgnoreTables == false)
            {
                try
                {
                    EngineTables ETs = new EngineTables(this);
                    ETs.CreateTableNodes();
                    ETs.FindEquivalentTableNodes(tvCommparer.tnTables1, tvCommparer.tnTables2);
                }
                catch (Exception ex)
                {
                    comparintProcessStatus.AddErrorInQueue("Error occurred while comparing Tables", ex.Message);
                }
            }
            if (Options.Options.IgnoreViews == false)
            {
                try
                {
                    EngineViews EVs = new EngineViews(this);
                    EVs.CreateNodes();
                    EVs.FindEquivalentNodes(tvCommparer.tnViews1, tvCommparer.tnViews2);
                }
                catch (Exception ex)
                {
                    comparintProcessStatus.AddErrorInQueue("Error occurred while comparing Views", ex.Message);
                }
            }
            if (Options.Options.IgnoreSP == false)
            {
                try {
                    EngineStoreProcedures ESPs = new EngineStoreProcedures(this);
                    ESPs.CreateSpNodes();
                    ESPs.FindEquivalentNodes(tvCommparer.tnStoreProcedures1, tvCommparer.tnStoreProcedures2);
                }
                catch (Exception ex)
                {
                    comparintProcessStatus.AddErrorInQueue("Error occurred while comparing Store Procedures", ex.Message);
                }
            }
            if (Options.Options.IgnoreFn == false)
            {
                try
                {
                    EngineFunctions EFns = new EngineFunctions(this);
                    EFns.CreateFnNodes();
                    EFns.FindEquivalentNodes(tvCommparer.tnFunctions1, tvCommparer.tnFunctions2);
                }
                catch (Exception ex)
                {
                    comparintProcessStatus.AddErrorInQueue("Error occurred while comparing Functions", ex.Message);
                }
            }
            if (Options.Options.IgnoreUsers == false)
            {
                try
                {
                    EngineUsers UEs = new EngineUsers(this);
                    UEs.CreateNodes();
                    UEs.FindEquivalentNodes(tvCommparer.tnUsers1, tvCommparer.tnUsers2);
                }
                catch (Exception ex)
                {
                    comparintProcessStatus.AddErrorInQueue("Error occurred while comparing Users", ex.Message);
                }
            }

            if (Options.Options.IgnoreRoles == false)
            {
                try
                {
                    EngineRoles ROLES = new EngineRoles(this);
                    ROLES.CreateNodes();
                    ROLES.FindEquivalentNodes(tvCommparer.tnRoles1, tvCommparer.tnRoles2);
                }
                catch (Exception ex)
                {
                    comparintProcessStatus.AddErrorInQueue("Error occurred while comparing Roles", ex.Message);
                }
            }
            if (Options.Options.IgnoreShemas == false)
            {
                try
                {
                    EngineSchemas SCHEMAS = new EngineSchemas(this);
                    SCHEMAS.CreateNodes();
                    SCHEMAS.FindEquivalentNodes(tvCommparer.tnSchemas1, tvCommparer.tnSchemas2);
                }
                catch (Exception ex)
                {
                    comparintProcessStatus.AddErrorInQueue("Error occurred while comparing Schemas", ex.Message);
                }
            }
            if (Options.Options.IgnoreRules == false)
            {
                try
                {
                    EngineRules RULES = new EngineRules(this);
                    RULES.CreateNodes();
                    RULES.FindEquivalentNodes(tvCommparer.tnRules1, tvCommparer.tnRules2);
                }
                catch (Exception ex)
                {
                    comparintProcessStatus.AddErrorInQueue("Error occurred while comparing Rules", ex.Message);
                }
            }
            if (Options.Options.IgnoreDefaults == false)
            {
                try
                {
                    EngineDefaults DEFAULTS = new EngineDefaults(this);
                    DEFAULTS.CreateNodes();
                    DEFAULTS.FindEquivalentNodes(tvCommparer.tnDefaults1, tvCommparer.tnDefaults2);
                }
                catch (Exception ex)
                {
                    comparintProcessStatus.AddErrorInQueue("Error occurred while comparing Defaults", ex.Message);
                }
            }
            if (Options.Options.IgnoreFillTextCatalogs == false)
            {
                try
                {
                    EngineFullTextCatalogs FILLTEXTCATALOGS = new EngineFullTextCatalogs(this);
                    FILLTEXTCATALOGS.CreateNodes();
                    FILLTEXTCATALOGS.FindEquivalentNodes(tvCommparer.tnFullTextCatalogs1, tvCommparer.tnFullTextCatalogs2);
                }

                catch (Exception ex)
                {
                    comparintProcessStatus.AddErrorInQueue("Error occurred while comparing Full Text Catalogs", ex.Message);
                }
            }
            if (Options.Options.IgnoreUserDefinedDataTypes == false)
            {
                try
                {
                    EngineUserDefinedDataTypes USERDEFINEDTYPES = new EngineUserDefinedDataTypes(this);
                    USERDEFINEDTYPES.CreateNodes();
                    USERDEFINEDTYPES.FindEquivalentNodes(tvCommparer.tnUserDefinedDataTypes1, tvCommparer.tnUserDefinedDataTypes2);
                }

                catch (Exception ex)
                {
                    comparintProcessStatus.AddErrorInQueue("Error occurred while comparing User Defined Data Types", ex.Message);
                }
            }

            if (Options.Options.IgnoreSynonyms == false)
            {
                try
                {
                    EngineSynonyms SYNONYMS = new EngineSynonyms(this);
                    SYNONYMS.CreateNodes();
                    SYNONYMS.FindEquivalentNodes(tvCommparer.tnSynonyms1, tvCommparer.tnSynonyms2);
                }

                catch (Exception ex)
                {
                    comparintProcessStatus.AddErrorInQueue("Error occurred while comparing Synonyms", ex.Message);
                }
            }

            if (Options.Options.IgnorePartitionFunctions == false)
            {
                try
                {
                    EnginePartitionFunctions part_fn = new EnginePartitionFunctions(this);
                    part_fn.CreateNodes();
                    part_fn.FindEquivalentNodes(tvCommparer.tnPartitionFunctions1,
                            tvCommparer.tnPartitionFunctions2);
                }
                catch (Exception ex)
                {
                    comparintProcessStatus.AddErrorInQueue("Error occurred while comparing Partition Functions", ex.Message);
                }
            }

            if (Options.Options.IgnorePatitionsSchemas == false)
            {
                try
                {
                    EnginePartitionsSchemas part_sch = new EnginePartitionsSchemas(this);
                    part_sch.CreateNodes();
                    part_sch.FindEquivalentNodes(tvCommparer.tnPartitionsSchemas1,
                            tvCommparer.tnPartitionsSchemas2);
                }
                catch (Exception ex)
                {
                    comparintProcessStatus.AddErrorInQueue("Error occurred while comparing Patition Schemas", ex.Message);
                }
            }

            if (Options.Options.IgnoreAggregateFunctions == false)
            {
                try
                {
                    EngineAggregateFunctions ags_fn = new EngineAggregateFunctions(this);
                    ags_fn.CreateNodes();
                    ags_fn.FindEquivalentNodes(tvCommparer.tnAggregateFunctions1,
                            tvCommparer.tnAggregateFunctions2);
                }
                catch (Exception ex)
                {
                    comparintProcessStatus.AddErrorInQueue("Error occurred while comparing Aggregate Functions", ex.Message);
                }
            }

            if (Options.Options.IgnoreAssemblies == false)
            {
                try
                {
                    EngineAssemblies assemblies = new EngineAssemblies(this);
                    assemblies.CreateNodes();
                    assemblies.FindEquivalentNodes(tvCommparer.tnAssemblies1,
                            tvCommparer.tnAssemblies2);
                }
                catch (Exception ex)
                {
                    comparintProcessStatus.AddErrorInQueue("Error occurred while comparing Assemblies", ex.Message);
                }
            }

            if (Options.Options.IgnoreUserDefinedTypes == false)
            {
                try
                {
                    EngineUserDataTypes user_tps = new EngineUserDataTypes(this);
                    user_tps.CreateNodes();
                    user_tps.FindEquivalentNodes(tvCommparer.tnUserDefinedTypes1,
                            tvCommparer.tnUserDefinedTypes2);
                }
                catch (Exception ex)
                {
                    comparintProcessStatus.AddErrorInQueue("Error occurred while comparing User Data Types", ex.Message);
                }
            }

            if (Options.Options.IgnoreXMLSchemaCollections == false)
            {
                try
                {
                    EngineXMLSchemaCollections xml_sc = new EngineXMLSchemaCollections(this);
                    xml_sc.CreateNodes();
                    xml_sc.FindEquivalentNodes(tvCommparer.tnXMLSchemaCollections1,
                            tvCommparer.tnXMLSchemaCollections2);
                }
                catch (Exception ex)
                {
                    comparintProcessStatus.AddErrorInQueue("Error occurred while comparing XML Schema Collections", ex.Message);
                }
            }

            if (Options.Options.IgnoreCertificates == false)
            {
                try
                {
                    EngineCertificates cert = new EngineCertificates(this);
                    cert.CreateNodes();
                    cert.FindEquivalentNodes(tvCommparer.tnCertificates1,
                            tvCommparer.tnCertificates2);
                }
                catch (Exception ex)
                {
                    comparintProcessStatus.AddErrorInQueue("Error occurred while comparing Certificates", ex.Message);
                }
            }

            if (Options.Options.IgnoreAsymmetricKey == false)
            {
                try
                {
                    EngineAsymmetricKeys asym_key = new EngineAsymmetricKeys(this);
                    asym_key.CreateNodes();
                    asym_key.FindEquivalentNodes(tvCommparer.tnAsymmetricKeys1,
                            tvCommparer.tnAsymmetricKeys2);
                }
                catch (Exception ex)
                {
                    comparintProcessStatus.AddErrorInQueue("Error occurred while comparing Asymmetric Keys", ex.Message);
                }
            }

            if (Options.Options.IgnoreSymmetricKey == false)
            {
                try
                {
                    EngineSymmetricKeys symm_key = new EngineSymmetricKeys(this);
                    symm_key.CreateNodes();
                    symm_key.FindEquivalentNodes(tvCommparer.tnSymmetricKeys1,
                            tvCommparer.tnSymmetricKeys2);
                }
                catch (Exception ex)
                {
                    comparintProcessStatus.AddErrorInQueue("Error occurred while comparing Symmetric Keys", ex.Message);
                }
            }

            // The DDL trigger option is handled by EngineTriggers, whose nodes go under the DDL
            // trigger branches.
            if (Options.Options.IgnoreDDLTriggers == false)
            {
                try
                {
                    EngineTriggers dtrgrs = new EngineTriggers(this);
                    dtrgrs.CreateNodes();
                    dtrgrs.FindEquivalentNodes(tvCommparer.tnDDLTriggers1,
                            tvCommparer.tnDDLTriggers2);
                }
                catch (Exception ex)
                {
                    comparintProcessStatus.AddErrorInQueue("Error occurred while comparing Triggers", ex.Message);
                }
            }

            // Nested differences are calculated only after every section has marked its nodes,
            // once for each root. If either calculation throws, an error is queued and
            // SetComparingComplite is never reached.
            try
            {
                comparintProcessStatus.AddMessegeInQueue("Creating Tree View ...");
                this.tvCommparer.tnDatabase1.CallculateNestedDifference();
                this.tvCommparer.tnDatabase2.CallculateNestedDifference();

                 
                this.comparintProcessStatus.SetComparingComplite();
            }
            catch (Exception ex)
            {
                comparintProcessStatus.AddErrorInQueue("Error occurred while calculating differences", ex.Message);
            }
        }

        /// <summary>
        /// Rebuilds the children of two parents so that row i on one side faces row i on the other.
        /// Matched side-1 nodes come first, each with its equivalent. Side-1 nodes without a match
        /// follow, each facing an empty placeholder. Last come side-2 nodes not yet present, each
        /// with an empty placeholder on side 1. Example: side 1 {A, B} and side 2 {B, C} with B
        /// matched give the rows B/B, A/empty, empty/C. Both parents end with the same child count.
        /// </summary>
        public static void LineUpNodes(myTreeNode tNodes1, myTreeNode tNodes2)
        {
            // Both lists are taken before any node is added back to the parents.
            List<myTreeNode> tpl1 = tNodes1.GetNodesList(true);
            List<myTreeNode> tpl2 = tNodes2.GetNodesList(true);

            List<myTreeNode> nr1 = new List<myTreeNode>();


            foreach (myTreeNode tn in tpl1)
            {
                // A node marked notExist, or one with no EquivalentNode, is deferred to nr1 so
                // that all matched pairs come first.
                if (tn.MyDifference != enumDifferenceType.notExist && tn.EquivalentNode != null)
                {
                    tNodes1.Nodes.Add(tn);
                    // Adding the equivalent at the same moment keeps the child indexes of both
                    // parents in step.
                    tNodes2.Nodes.Add(tn.EquivalentNode);
                }
                else
                    nr1.Add(tn);
            }

            // Each placeholder is built from the unmatched node itself through CreateEmptyNode,
            // which keeps the side-2 row count equal to side 1.
            foreach (myTreeNode tn1 in nr1)
            {
                myTreeNode tn2 = myTreeNode.CreateEmptyNode(tn1);
                tNodes1.Nodes.Add(tn1);
                tNodes2.Nodes.Add(tn2);
            }

            // Side-2 nodes that were already added as equivalents are found by myExistsInNodes and
            // skipped, so only nodes with no partner reach this branch.
            foreach (myTreeNode tn2 in tpl2)
            {
                if (!tn2.myExistsInNodes(tNodes2))
                {
                    myTreeNode tn1 = myTreeNode.CreateEmptyNode(tn2);
                    tNodes2.Nodes.Add(tn2);
                    tNodes1.Nodes.Add(tn1);

                }

            }
            
        }
        /// <summary>
        /// Drops and reopens both connections. Both disconnects happen before either connect, and
        /// no exception is caught here, so a failing Connect propagates to the caller.
        /// </summary>
        public void ReConect()
        {
            this.oSQLServer1.ConnectionContext.Disconnect();
            this.oSQLServer2.ConnectionContext.Disconnect();
            this.oSQLServer1.ConnectionContext.Connect();
            this.oSQLServer2.ConnectionContext.Connect();
        }

        /// <summary>
        /// Sums the item counts of the object collections in both databases to give the progress
        /// total. Counts are taken for every kind whether or not its Ignore option is set. Each
        /// addition has its own try, so a collection that can't be read adds nothing while the rest
        /// are still counted; for example, if Synonyms throws, the total is the sum of the other
        /// collections.
        /// </summary>
        private int GetTotalObjects()
        {
            int total_objecs = 0;
            StringCollection stCol = new StringCollection();
            stCol.Add("IsSystemObject");
            // SetDefaultInitFields on the owning Server tells SMO which properties to fetch when
            // these collections are loaded: all properties for stored procedures, and only
            // IsSystemObject for views.
            oDb1.Parent.SetDefaultInitFields(typeof(StoredProcedure), true);
            oDb2.Parent.SetDefaultInitFields(typeof(StoredProcedure), true);
            oDb1.Parent.SetDefaultInitFields(typeof(Microsoft.SqlServer.Management.Smo.View), stCol);
            oDb2.Parent.SetDefaultInitFields(typeof(Microsoft.SqlServer.Management.Smo.View), stCol);
			try {  total_objecs += this.oDb1.Tables.Count + this.oDb2.Tables.Count;}
			catch {} 
            try { total_objecs += this.oDb1.Views.Count + this.oDb2.Views.Count; }
            catch { } 
            try { total_objecs += this.oDb1.StoredProcedures.Count + this.oDb2.StoredProcedures.Count; }
            catch { } 
            try { total_objecs += this.oDb1.UserDefinedFunctions.Count + this.oDb2.UserDefinedFunctions.Count; }
            catch { } 
            try { total_objecs += this.oDb1.Users.Count + this.oDb2.Users.Count; }
            catch { } 
            try { total_objecs += this.oDb1.Roles.Count + this.oDb2.Roles.Count; }
            catch { } 
            try { total_objecs += this.oDb1.Schemas.Count + this.oDb2.Schemas.Count; }
            catch { } 
            try { total_objecs += this.oDb1.Defaults.Count + this.oDb2.Defaults.Count; }
            catch { } 
            try { total_objecs += this.oDb1.FullTextCatalogs.Count + this.oDb2.FullTextCatalogs.Count; }
            catch { } 
            try { total_objecs += this.oDb1.UserDefinedDataTypes.Count + this.oDb2.UserDefinedDataTypes.Count; }
            catch { } 
            try { total_objecs += this.oDb1.Synonyms.Count + this.oDb2.Synonyms.Count; }
            catch { } 
            try { total_objecs += this.oDb1.PartitionFunctions.Count + this.oDb2.PartitionFunctions.Count; }
            catch { }
            try { total_objecs += this.oDb1.PartitionSchemes.Count + this.oDb2.PartitionSchemes.Count; }
            catch { } 
            try { total_objecs += this.oDb1.UserDefinedAggregates.Count + this.oDb2.UserDefinedAggregates.Count; }
            catch { } 
            try { total_objecs += this.oDb1.Assemblies.Count + this.oDb2.Assemblies.Count; }
            catch { } 
            try { total_objecs += this.oDb1.UserDefinedTypes.Count + this.oDb2.UserDefinedTypes.Count; }
            catch { } 
            try { total_objecs += this.oDb1.XmlSchemaCollections.Count + this.oDb2.XmlSchemaCollections.Count; }
            catch { } 
            try { total_objecs += this.oDb1.Certificates.Count + this.oDb2.Certificates.Count; }
            catch { } 
            try { total_objecs += this.oDb1.AsymmetricKeys.Count + this.oDb2.AsymmetricKeys.Count; }
            catch { }
            try { total_objecs += this.oDb1.SymmetricKeys.Count + this.oDb2.SymmetricKeys.Count; }
            catch { }
            // Database.Triggers holds the database-level triggers, the kind that the DDL trigger
            // section compares.
            try { total_objecs += this.oDb1.Triggers.Count + this.oDb2.Triggers.Count; }
            catch { }
            
            // The result is zero if no collection could be read.
            return total_objecs;
        }

    }
}
