/*
 * Checks the database comparison from both ends. Comparison.Run takes two database descriptions in
 * XML and returns a TreeViewCommparer whose left and right trees of myTreeNode carry difference
 * marks and face each other row by row. Other tests cover the pieces underneath: how a node's mark
 * is raised by AddDifference, how CallculateNestedDifference passes a mark up to every folder, how
 * EngineMain.LineUpNodes orders pairs and orphans, how the recent-server list is saved, and how
 * Common.IsStringsEqual treats whitespace.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using DBCompare.Controls;
using DBCompare.Engine;
using Xunit;

namespace DBCompare.Tests
{
    public class CompareTests
    {
        [Fact]
        public void ComparisonMarksAndLinesUpBothTrees()
        {
            TreeViewCommparer tree = Comparison.Run(Comparison.Left, Comparison.Right);

            myTreeNode customer1 = Comparison.Child(tree.tnTables1, "dbo.Customer");
            myTreeNode orders1 = Comparison.Child(tree.tnTables1, "dbo.Orders");
            Assert.Equal(enumDifferenceType.Different, customer1.MyDifference);
            Assert.Equal(enumDifferenceType.notExist, orders1.MyDifference);
            // A table found only on the left is paired with an emtpy placeholder node, so every
            // left row still has a counterpart.
            Assert.Equal(enumTreeNodeType.emtpy, orders1.EquivalentNode.myType);

            // A folder's text ends with its child count, so the columns folder of a two-column
            // table reads "Columns (2)".
            myTreeNode columns1 = Comparison.Child(customer1, "Columns (2)");
            Assert.Equal(enumDifferenceType.equal, Comparison.Child(columns1, "Id").MyDifference);
            Assert.Equal(enumDifferenceType.Different, Comparison.Child(columns1, "Name").MyDifference);
            Assert.Equal(enumDifferenceType.Different, Comparison.Child(tree.tnViews1, "Customers").MyDifference);
            Assert.Equal(enumDifferenceType.equal, Comparison.Child(tree.tnViews1, "Same").MyDifference);
            // The Tables folder holds one Different child and one notExist child, so the two marks
            // combine into DifferentAndNotExests, as in AddDifferenceOnlyRaisesTheMark.
            Assert.Equal(enumDifferenceType.DifferentAndNotExests, tree.tnTables1.MyDifference);

            // Row n of the left tree faces row n of the right tree.
            foreach (myTreeNode folder in new myTreeNode[] { tree.tnTables1, tree.tnViews1, columns1 })
            {
                // Equal child counts, plus each child's EquivalentNode sitting at the same index
                // on the other side, are what let the two trees be drawn side by side.
                Assert.Equal(folder.Nodes.Count, folder.EquivalentNode.Nodes.Count);
                for (int i = 0; i < folder.Nodes.Count; i++)
                    Assert.Same(folder.EquivalentNode.Nodes[i], ((myTreeNode)folder.Nodes[i]).EquivalentNode);
            }
        }

        /// <summary>
        /// {0} fills the column's content after its DataType (a default constraint or nothing), and
        /// {1} fills the trigger's comma-separated event list.
        /// </summary>
        private const string Parts = @"<Database Name=""Shop"">
  <Table Schema=""dbo"" Name=""T"">
    <Column Name=""Total""><DataType Name=""int"" SqlDataType=""Int""/>{0}</Column>
  </Table>
  <DatabaseDdlTrigger Name=""ddlAudit"" DdlTriggerEvents=""{1}""/>
</Database>";

        [Fact]
        public void ADefaultOnOneSideOnlyOrOtherTriggerEventsAreDifferences()
        {
            // The left side has the DF_Total default and CreateTable,DropTable; the right side has
            // no default and CreateTable,AlterTable. So both the column and the trigger are
            // expected to be Different.
            TreeViewCommparer tree = Comparison.Run(
                string.Format(Parts, @"<DefaultConstraint Name=""DF_Total"" Text=""(0)""/>", "CreateTable,DropTable"),
                string.Format(Parts, "", "CreateTable,AlterTable"));
            // Nodes[0] is table T, and its Nodes[0] is the columns folder. This relies on the
            // order in which a table's child folders are built.
            myTreeNode columns = (myTreeNode)tree.tnTables1.Nodes[0].Nodes[0];
            Assert.Equal(enumDifferenceType.Different, Comparison.Child(columns, "Total").MyDifference);
            Assert.Equal(enumDifferenceType.Different, ((myTreeNode)tree.tnDDLTriggers1.Nodes[0]).MyDifference);

            // The same two events in a different order are expected to compare as equal.
            tree = Comparison.Run(string.Format(Parts, "", "DropTable,CreateTable"), string.Format(Parts, "", "CreateTable,DropTable"));
            Assert.Equal(enumDifferenceType.equal, ((myTreeNode)tree.tnDDLTriggers1.Nodes[0]).MyDifference);
        }

        /// <summary>
        /// {0} fills flag attributes and {1} fills number attributes, so the word "unreadable"
        /// cannot be parsed as either. The test expects each such pair to be marked Different
        /// rather than stopping the comparison.
        /// </summary>
        private const string Unreadable = @"<Database Name=""Shop"">
  <View Schema=""dbo"" Name=""V"" IsEncrypted=""{0}""/>
  <StoredProcedure Schema=""dbo"" Name=""P"" Recompile=""{0}""/>
  <User Name=""U"" LoginType=""{1}""/>
  <DatabaseRole Name=""Ro"" IsFixedRole=""{0}""/>
  <AsymmetricKey Name=""AK"" KeyLength=""{1}""/>
  <SymmetricKey Name=""SK"" KeyLength=""{1}""/>
  <Certificate Name=""C"" ActiveForServiceBrokerDialog=""{0}""/>
</Database>";

        [Fact]
        public void APairWithAPropertyThatCannotBeReadIsDifferent()
        {
            // {0} is a flag and {1} a number: readable on the left, unreadable on the right.
            TreeViewCommparer tree = Comparison.Run(string.Format(Unreadable, "True", "10"), string.Format(Unreadable, "unreadable", "unreadable"), true);
            // Each folder holds a single object at Nodes[0]; kind.Text names the folder if its
            // assertion fails.
            foreach (myTreeNode kind in new myTreeNode[] { tree.tnViews1, tree.tnStoreProcedures1, tree.tnUsers1, tree.tnRoles1,
                tree.tnAsymmetricKeys1, tree.tnSymmetricKeys1, tree.tnCertificates1 })
                Assert.True(((myTreeNode)kind.Nodes[0]).MyDifference == enumDifferenceType.Different, kind.Text);
        }

        [Fact]
        public void ARecentListLongerThanTheSettingsSlotsIsSaved()
        {
            // The current six slots are read first so the finally block can put the user's real
            // settings back after the test writes to them.
            List<string> saved = Common.ReadRecentList("RecentServer", 6);
            List<string> servers = new List<string> { "s1", "s2", "s3", "s4", "s5", "s6", "s7" };
            try
            {
                // Seven servers against six slots: the first six are expected back and s7 is
                // dropped.
                Common.WriteRecentList(servers, "RecentServer");
                Assert.Equal(servers.GetRange(0, 6), Common.ReadRecentList("RecentServer", 6));
            }
            finally
            {
                Properties.Settings settings = new Properties.Settings();
                // Slots are numbered from 1. Any slot past the length of the old list is cleared
                // to "".
                for (int i = 1; i <= 6; i++)
                    settings["RecentServer" + i] = i <= saved.Count ? saved[i - 1] : "";
                settings.Save();
            }
        }

        [Fact]
        public void AddDifferenceOnlyRaisesTheMark()
        {
            myTreeNode n = new myTreeNode("n", enumTreeNodeType.Table);
            // Adding equal leaves the mark at none. Adding Different and then notExist gives
            // DifferentAndNotExests, and a later Different does not lower it.
            n.AddDifference(enumDifferenceType.equal);
            Assert.Equal(enumDifferenceType.none, n.MyDifference);
            n.AddDifference(enumDifferenceType.Different);
            n.AddDifference(enumDifferenceType.notExist);
            Assert.Equal(enumDifferenceType.DifferentAndNotExests, n.MyDifference);
            n.AddDifference(enumDifferenceType.Different);
            Assert.Equal(enumDifferenceType.DifferentAndNotExests, n.MyDifference);

            myTreeNode m = new myTreeNode("m", enumTreeNodeType.Table);
            m.AddDifference(enumDifferenceType.notExist);
            m.AddDifference(enumDifferenceType.Different);
            // The reverse order, notExist then Different, reaches the same combined mark.
            Assert.Equal(enumDifferenceType.DifferentAndNotExests, m.MyDifference);
        }

        [Fact]
        public void NestedDifferenceReachesEveryFolderAbove()
        {
            myTreeNode root = new myTreeNode("root", enumTreeNodeType.Database);
            myTreeNode folder = new myTreeNode("Tables", enumTreeNodeType.Tables);
            myTreeNode table = new myTreeNode("t", enumTreeNodeType.Table);
            myTreeNode column = new myTreeNode("c", enumTreeNodeType.Column);
            myTreeNode same = new myTreeNode("s", enumTreeNodeType.Table);
            root.Nodes.Add(folder);
            folder.Nodes.Add(table);
            folder.Nodes.Add(same);
            table.Nodes.Add(column);
            table.MyDifference = enumDifferenceType.equal;
            same.MyDifference = enumDifferenceType.equal;
            column.MyDifference = enumDifferenceType.Different;

            // The Different column overrides the table's own equal mark and then the folder's,
            // while the sibling table with no differing children stays equal.
            Assert.Equal(enumDifferenceType.Different, root.CallculateNestedDifference());
            Assert.Equal(enumDifferenceType.Different, folder.MyDifference);
            Assert.Equal(enumDifferenceType.Different, table.MyDifference);
            Assert.Equal(enumDifferenceType.equal, same.MyDifference);
        }

        [Fact]
        public void LineUpNodesPutsPairsFirstThenOrphansOppositeEmptyRows()
        {
            myTreeNode left = new myTreeNode("L", enumTreeNodeType.Tables);
            myTreeNode right = new myTreeNode("R", enumTreeNodeType.Tables);
            myTreeNode onlyLeft = new myTreeNode("a", enumTreeNodeType.Table);
            myTreeNode pair1 = new myTreeNode("b", enumTreeNodeType.Table);
            myTreeNode onlyRight = new myTreeNode("c", enumTreeNodeType.Table);
            myTreeNode pair2 = new myTreeNode("b", enumTreeNodeType.Table);
            left.Nodes.Add(onlyLeft);
            left.Nodes.Add(pair1);
            right.Nodes.Add(onlyRight);
            right.Nodes.Add(pair2);
            onlyLeft.MyDifference = enumDifferenceType.notExist;
            onlyRight.MyDifference = enumDifferenceType.notExist;
            pair1.EquivalentNode = pair2;
            pair1.MyDifference = enumDifferenceType.equal;

            // Trace: left [a notExist, b paired] and right [c notExist, b]. The result is left [b,
            // a, empty] and right [b, empty, c]: pairs come first, then left orphans opposite new
            // empty rows, then right orphans opposite new empty rows on the left.
            EngineMain.LineUpNodes(left, right);

            Assert.Equal(new TreeNode[] { pair1, onlyLeft, left.Nodes[2] }, Nodes(left));
            Assert.Equal(new TreeNode[] { pair2, right.Nodes[1], onlyRight }, Nodes(right));
            Assert.Equal(enumTreeNodeType.emtpy, ((myTreeNode)right.Nodes[1]).myType);
            // Each inserted placeholder points back through EquivalentNode to the orphan it faces.
            Assert.Same(onlyLeft, ((myTreeNode)right.Nodes[1]).EquivalentNode);
            Assert.Same(onlyRight, ((myTreeNode)left.Nodes[2]).EquivalentNode);
        }

        private static TreeNode[] Nodes(TreeNode n)
        {
            // Copying the children into an array lets Assert.Equal compare them in order, element
            // by element.
            TreeNode[] a = new TreeNode[n.Nodes.Count];
            n.Nodes.CopyTo(a, 0);
            return a;
        }

        [Fact]
        public void StringsDifferingOnlyInWhitespaceAreEqual()
        {
            // A double space, \r\n against \r, and a trailing space are all ignored. A difference
            // in letter case or in any other character still counts.
            Assert.True(Common.IsStringsEqual("SELECT  a\r\nFROM t ", "SELECT a\rFROM t"));
            Assert.False(Common.IsStringsEqual("select a", "SELECT a"));
            Assert.False(Common.IsStringsEqual("SELECT a", "SELECT b"));
        }
    }
}
