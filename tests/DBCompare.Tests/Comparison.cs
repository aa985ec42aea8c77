/*
 * Writes two XML database descriptions into fresh temporary folders, opens each folder as a Server
 * and lets EngineMain fill a TreeViewCommparer with the pairing of the two databases. Run then
 * waits on the progress window that EngineMain opens. It stops waiting when the window closes
 * itself, when it shows the error caption while errors are expected, or after 30 seconds. It
 * throws when the outcome does not match withErrors. Left and Right differ in a fixed set of spots
 * that the other test classes rely on, and Child finds rows by caption in the resulting trees.
 */
using System;
using System.IO;
using System.Threading;

using DBCompare.Controls;
using DBCompare.Engine;
using Microsoft.SqlServer.Management.Smo;
using Xunit;

// The options are static and the controls share one display: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DBCompare.Tests
{
    /// <summary>
    /// Two server folders with one database each, written by the test, compared through EngineMain
    /// on a TreeViewCommparer as Main joins them.
    /// </summary>
    public static class Comparison
    {
        /// <summary>
        /// Customer's Name column uses a case-insensitive collation here, Orders exists only on
        /// this side, view Customers selects two columns, and view Same has single spacing.
        /// </summary>
        public const string Left = @"<Database Name=""Shop"">
  <Table Schema=""dbo"" Name=""Customer"">
    <Column Name=""Id"" Nullable=""False"" Identity=""True""><DataType Name=""int"" SqlDataType=""Int""/></Column>
    <Column Name=""Name"" Nullable=""True"" Collation=""Latin1_General_CI_AS""><DataType Name=""nvarchar"" SqlDataType=""NVarChar"" MaximumLength=""50""/></Column>
    <Index Name=""PK_Customer"" IndexKeyType=""DriPrimaryKey"" IsClustered=""True""><IndexedColumn Name=""Id""/></Index>
  </Table>
  <Table Schema=""dbo"" Name=""Orders"">
    <Column Name=""Id"" Nullable=""False""><DataType Name=""int"" SqlDataType=""Int""/></Column>
  </Table>
  <View Schema=""dbo"" Name=""Customers"" TextMode=""True"" TextHeader=""CREATE VIEW dbo.Customers AS"" TextBody=""SELECT Id, Name FROM dbo.Customer""/>
  <View Schema=""dbo"" Name=""Same"" TextMode=""True"" TextHeader=""CREATE VIEW dbo.Same AS"" TextBody=""SELECT 1 AS One""/>
</Database>";

        /// <summary>
        /// Differs from Left in four spots: Name's collation is the case-sensitive one, there is no
        /// Orders table, Customers selects only Id, and Same has extra spaces that the OnlyEqual
        /// filter test still expects to compare equal.
        /// </summary>
        public const string Right = @"<Database Name=""Shop"">
  <Table Schema=""dbo"" Name=""Customer"">
    <Column Name=""Id"" Nullable=""False"" Identity=""True""><DataType Name=""int"" SqlDataType=""Int""/></Column>
    <Column Name=""Name"" Nullable=""True"" Collation=""Latin1_General_CS_AS""><DataType Name=""nvarchar"" SqlDataType=""NVarChar"" MaximumLength=""50""/></Column>
    <Index Name=""PK_Customer"" IndexKeyType=""DriPrimaryKey"" IsClustered=""True""><IndexedColumn Name=""Id""/></Index>
  </Table>
  <View Schema=""dbo"" Name=""Customers"" TextMode=""True"" TextHeader=""CREATE VIEW dbo.Customers AS"" TextBody=""SELECT Id FROM dbo.Customer""/>
  <View Schema=""dbo"" Name=""Same"" TextMode=""True"" TextHeader=""CREATE VIEW dbo.Same AS"" TextBody=""SELECT   1 AS One""/>
</Database>";

        /// <summary>
        /// Writes the two databases into new server folders and compares them; withErrors, the
        /// comparison has to show errors.
        /// </summary>
        public static TreeViewCommparer Run(string left, string right, bool withErrors = false)
        {
            // A new GUID folder on each call keeps two runs inside one test from reading each
            // other's files.
            string root = Path.Combine(Path.GetTempPath(), "dbcompare-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(root, "left"));
            Directory.CreateDirectory(Path.Combine(root, "right"));
            // Both sides use the same file name and Name attribute, Shop, which is the key looked
            // up in Databases below.
            File.WriteAllText(Path.Combine(root, "left", "Shop.xml"), left);
            File.WriteAllText(Path.Combine(root, "right", "Shop.xml"), right);
            Server s1 = new Server(Path.Combine(root, "left"));
            Server s2 = new Server(Path.Combine(root, "right"));
            TreeViewCommparer tree = new TreeViewCommparer();
            EngineMain em = new EngineMain(s1, s2, s1.Databases["Shop"], s2.Databases["Shop"], tree);
            // The tree may not be complete when this returns; it is only handed back after the
            // waiting loop below has seen the progress window finish.
            em.FillTreeViewCommparer();
            // The progress window closes itself once the comparison is complete; errors keep it
            // open.
            DateTime deadline = DateTime.Now.AddSeconds(30);
            // Keeps waiting while the window has not appeared yet or is still open. It stops early
            // once errors are expected and already shown, and it stops at the deadline in any
            // case.
            while ((em.dlgProcess == null || !em.dlgProcess.IsDisposed) && !(withErrors && ShowsErrors(em)) && DateTime.Now < deadline)
                Thread.Sleep(50);
            // The window is still open here when it showed errors or when the deadline passed; the
            // error case is accepted only when errors were expected.
            if (!em.dlgProcess.IsDisposed)
            {
                // Closing goes through Invoke because the form must be touched on the thread that
                // created it.
                em.dlgProcess.Invoke((System.Windows.Forms.MethodInvoker)em.dlgProcess.Close);
                if (!withErrors)
                    throw new Exception("The comparison did not complete without errors.");
            }
            else if (withErrors)
                throw new Exception("The comparison showed no errors.");
            return tree;
        }

        private static bool ShowsErrors(EngineMain em)
        {
            // Invoke needs a window handle, so the handle check comes first; the caption is read
            // on the window's own thread and has to match exactly.
            return em.dlgProcess != null && em.dlgProcess.IsHandleCreated &&
                (string)em.dlgProcess.Invoke((Func<string>)(() => em.dlgProcess.Text)) == "Comparison finished with errors";
        }

        /// <summary>
        /// Searches only direct children and returns the first whose caption matches, or null when
        /// none does.
        /// </summary>
        public static myTreeNode Child(myTreeNode parent, string text)
        {
            foreach (myTreeNode n in parent.Nodes)
                if (n.Text == text)
                    return n;
            return null;
        }
    }
}
