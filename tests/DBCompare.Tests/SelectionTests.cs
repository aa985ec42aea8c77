/*
 * Checks selection in the paired trees, the property grid bound to it, and the mirroring of
 * expanding and collapsing between tv1 and tv2. Show places the tree and an mPropertyGrid in a
 * shown form and wires onMyObjectSelect to myBindGrid. RedNames then reads the grid's private gv1
 * and records, for each property name, whether its name cell is red. Further tests pin the row
 * layout that GetPropertyDataSet builds for each node type, with left values in column 1 and right
 * values in column 2.
 */
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using DBCompare.Controls;
using DBCompare.Engine;
using Xunit;

namespace DBCompare.Tests
{
    public class SelectionTests
    {
        /// <summary>
        /// Same Customer as Left except for a lower-case collation name and no primary key index;
        /// it has no Orders table and no views.
        /// </summary>
        private const string CaseOnlyRight = @"<Database Name=""Shop"">
  <Table Schema=""dbo"" Name=""Customer"">
    <Column Name=""Id"" Nullable=""False"" Identity=""True""><DataType Name=""int"" SqlDataType=""Int""/></Column>
    <Column Name=""Name"" Nullable=""True"" Collation=""latin1_general_ci_as""><DataType Name=""nvarchar"" SqlDataType=""NVarChar"" MaximumLength=""50""/></Column>
  </Table>
</Database>";

        /// <summary>
        /// The paired tree and the property grid in a shown window, the grid bound to the tree's
        /// selection as Main binds it.
        /// </summary>
        private static mPropertyGrid Show(TreeViewCommparer tree)
        {
            mPropertyGrid grid = new mPropertyGrid();
            // Each selection hands both paired nodes, left then right, to the grid.
            tree.onMyObjectSelect += delegate (myTreeNode l, myTreeNode r) { grid.myBindGrid(l, r); };
            Form form = new Form();
            form.ClientSize = new Size(900, 600);
            tree.Dock = DockStyle.Left;
            tree.Width = 600;
            grid.Dock = DockStyle.Fill;
            // The grid is added before the left-docked tree, so the tree takes its 600 pixels and
            // the grid fills the rest.
            form.Controls.Add(grid);
            form.Controls.Add(tree);
            form.Show();
            // Handles and layout are created before any test sets a selection.
            Application.DoEvents();
            return grid;
        }

        private static Dictionary<string, bool> RedNames(mPropertyGrid grid)
        {
            DataGridView gv = (DataGridView)typeof(mPropertyGrid).GetField("gv1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(grid);
            Dictionary<string, bool> red = new Dictionary<string, bool>();
            foreach (DataGridViewRow row in gv.Rows)
                if (row.Cells[0].Value != null)
                    red[row.Cells[0].Value.ToString()] = row.Cells[0].Style.ForeColor == Color.Red;
            return red;
        }

        private static myTreeNode Column(TreeViewCommparer tree, string table, string column)
        {
            myTreeNode t = Comparison.Child(tree.tnTables1, table);
            // The first child of a table row is its columns folder.
            return Comparison.Child((myTreeNode)t.Nodes[0], column);
        }

        [Fact]
        public void SelectingARowShowsBothSidesWithDifferingNamesRed()
        {
            TreeViewCommparer tree = Comparison.Run(Comparison.Left, Comparison.Right);
            mPropertyGrid grid = Show(tree);

            myTreeNode name = Column(tree, "dbo.Customer", "Name");
            // The selection is made on the right tree; the left tree follows to the paired node,
            // and the grid shows both sides.
            tree.tv2.SelectedNode = name.EquivalentNode;
            Assert.Same(name, tree.tv1.SelectedNode);
            Dictionary<string, bool> red = RedNames(grid);
            Assert.True(red["Collation"]);
            Assert.False(red["Data Type"]);
            Assert.False(red["Allow Nulls"]);

            // A table on one side only: its values, and nothing red.
            tree.tv1.SelectedNode = Comparison.Child(tree.tnTables1, "dbo.Orders");
            red = RedNames(grid);
            Assert.True(red.ContainsKey("Replicated"));
            Assert.DoesNotContain(true, red.Values);
        }

        [Fact]
        public void CaseSensitiveOptionDecidesWhetherCaseOnlyDifferencesAreRed()
        {
            TreeViewCommparer tree = Comparison.Run(Comparison.Left, CaseOnlyRight);
            mPropertyGrid grid = Show(tree);
            myTreeNode name = Column(tree, "dbo.Customer", "Name");
            try
            {
                tree.tv1.SelectedNode = name;
                // The collations differ only in letter case, which is not red while CaseSensitive
                // is off.
                Assert.False(RedNames(grid)["Collation"]);

                Options.Options.CaseSensitive = true;
                // The grid is bound again by hand so the new option takes effect; the finally
                // block resets the shared static option.
                grid.myBindGrid(name.EquivalentNode, name);
                Assert.True(RedNames(grid)["Collation"]);
            }
            finally
            {
                Options.Options.CaseSensitive = false;
            }
        }

        [Fact]
        public void PropertyRowsFollowTheNodeType()
        {
            TreeViewCommparer tree = Comparison.Run(Comparison.Left, Comparison.Right);
            myTreeNode customer = Comparison.Child(tree.tnTables1, "dbo.Customer");
            myTreeNode column = Column(tree, "dbo.Customer", "Name");
            myTreeNode index = (myTreeNode)Comparison.Child(customer, "Indexes (1)").Nodes[0];
            myTreeNode view = Comparison.Child(tree.tnViews1, "Customers");

            // Each type has its own fixed row order, for example Collation is the third row for a
            // column and Text Body the ninth for a view.
            Assert.Equal("Collation", Rows(column)[2][0]);
            Assert.Equal("Fill Factor", Rows(index)[2][0]);
            Assert.Equal("Replicated", Rows(customer)[4][0]);
            Assert.Equal("Text Body", Rows(view)[8][0]);

            // An empty placeholder opposite leaves that side blank.
            myTreeNode orders = Comparison.Child(tree.tnTables1, "dbo.Orders");
            DataRowCollection rows = EngineProperties.GetPropertyDataSet(orders, orders.EquivalentNode).Tables[0].Rows;
            // Column 1 holds the left values, with the table name without its schema; every
            // right-side cell is an empty string.
            Assert.Equal("Orders", rows[0][1]);
            foreach (DataRow r in rows)
                Assert.Equal("", r[2]);
        }

        private static DataRowCollection Rows(myTreeNode left)
        {
            return EngineProperties.GetPropertyDataSet(left, left.EquivalentNode).Tables[0].Rows;
        }

        [Fact]
        public void ExpandingOrCollapsingOneSideFollowsOnTheOther()
        {
            TreeViewCommparer tree = Comparison.Run(Comparison.Left, Comparison.Right);
            Show(tree);
            myTreeNode customer = Comparison.Child(tree.tnTables1, "dbo.Customer");
            // Expanding the right Tables node expands the left one, expanding a left table expands
            // its partner, and collapsing works the same way.
            tree.tnTables2.Expand();
            Assert.True(tree.tnTables1.IsExpanded);
            customer.Expand();
            Assert.True(customer.EquivalentNode.IsExpanded);
            tree.tnTables1.Collapse();
            Assert.False(tree.tnTables2.IsExpanded);
        }
    }
}
