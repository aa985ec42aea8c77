/*
 * Checks how TreeViewCommparer filters rows on the Left/Right comparison. Kind flags on
 * MyActiveObjectFillter remove and later restore nodes in both trees, and difference filters set
 * through MyActiveFillter keep only rows of one kind of difference. Neither kind of filter takes
 * effect until SetFillter runs. The class also checks MassiveSetVisible on a bare MyTreeView, plus
 * the filter tree of FilterObjects, which is reached through its private treeViewFilter field. A
 * greyed entry in that tree cannot be ticked, and every mapped myFillter flag survives a write and
 * a read through it.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

using DBCompare.Comparer;
using DBCompare.Controls;
using Xunit;

namespace DBCompare.Tests
{
    public class FilterTests
    {
        /// <summary>
        /// Captions of the direct children in order, so whole levels of a tree can be compared as
        /// string lists.
        /// </summary>
        private static List<string> Texts(TreeNode parent)
        {
            List<string> texts = new List<string>();
            foreach (TreeNode n in parent.Nodes)
                texts.Add(n.Text);
            return texts;
        }

        [Fact]
        public void UntickedKindsAndTablePartsLeaveBothTreesAndComeBackInPlace()
        {
            TreeViewCommparer tree = Comparison.Run(Comparison.Left, Comparison.Right);
            myTreeNode customer1 = Comparison.Child(tree.tnTables1, "dbo.Customer");
            myTreeNode customer2 = customer1.EquivalentNode;
            // Snapshot taken before filtering, to prove later that the restored children come back
            // in the same order.
            List<string> before = Texts(customer1);

            tree.MyActiveObjectFillter.Views = false;
            tree.MyActiveObjectFillter.Indexes = false;
            tree.SetFillter();
            // Cast turns the non-generic node collection into IEnumerable<TreeNode> so xUnit can
            // search it for the node itself.
            Assert.DoesNotContain(tree.tnViews1, tree.tnDatabase1.Nodes.Cast());
            Assert.DoesNotContain(tree.tnViews2, tree.tnDatabase2.Nodes.Cast());
            Assert.DoesNotContain("Indexes (1)", Texts(customer1));
            Assert.DoesNotContain("Indexes (1)", Texts(customer2));

            tree.MyActiveObjectFillter.Views = true;
            tree.MyActiveObjectFillter.Indexes = true;
            tree.SetFillter();
            // Views comes back at index 1, right after Tables, rather than at the end of the
            // database node.
            Assert.Same(tree.tnViews1, tree.tnDatabase1.Nodes[1]);
            Assert.Same(tree.tnViews2, tree.tnDatabase2.Nodes[1]);
            Assert.Equal(before, Texts(customer1));
            // Both sides must have identical captions row by row so the two trees stay aligned.
            Assert.Equal(Texts(customer1), Texts(customer2));
        }

        [Fact]
        public void EachDifferenceFilterKeepsJustItsRowsInBothTrees()
        {
            TreeViewCommparer tree = Comparison.Run(Comparison.Left, Comparison.Right);

            // Orders is the only object present on one side only, so only Tables remains; its
            // caption keeps the unfiltered count of two.
            Apply(tree, enumMyFillter.Orhan);
            Assert.Equal(new[] { "Tables (2)" }, Texts(tree.tnDatabase1));
            Assert.Equal(new[] { "dbo.Orders" }, Texts(tree.tnTables1));
            // The empty row facing an orphan stays: a row stays when its partner matches.
            Assert.Equal(new[] { "" }, Texts(tree.tnTables2));

            // Customer (collation) and Customers (view body) differ; Orders is dropped as an
            // orphan and Same is dropped as equal.
            Apply(tree, enumMyFillter.JustDiff);
            Assert.Equal(new[] { "Tables (2)", "Views (2)" }, Texts(tree.tnDatabase1));
            Assert.Equal(new[] { "dbo.Customer" }, Texts(tree.tnTables1));
            Assert.Equal(new[] { "dbo.Customer" }, Texts(tree.tnTables2));
            Assert.Equal(new[] { "Customers" }, Texts(tree.tnViews2));

            // Only view Same matches, so the Tables node disappears from both databases because
            // every table differs or is an orphan.
            Apply(tree, enumMyFillter.OnlyEqual);
            Assert.Equal(new[] { "Views (2)" }, Texts(tree.tnDatabase1));
            Assert.Equal(new[] { "Views (2)" }, Texts(tree.tnDatabase2));
            Assert.Equal(new[] { "Same" }, Texts(tree.tnViews1));
            Assert.Equal(new[] { "Same" }, Texts(tree.tnViews2));

            // Show_All brings back both table rows and the right database node's 22 kind nodes.
            Apply(tree, enumMyFillter.Show_All);
            Assert.Equal(2, tree.tnTables1.Nodes.Count);
            Assert.Equal(22, tree.tnDatabase2.Nodes.Count);
        }

        [Fact]
        public void MassHidingHidesEveryAdjacentNodeOfTheKind()
        {
            // A standalone tree, with no comparison behind it, exercises hiding on its own.
            MyTreeView tv = new MyTreeView();
            myTreeNode tables = new myTreeNode("Tables", enumTreeNodeType.Tables);
            myTreeNode table = new myTreeNode("t", enumTreeNodeType.Table);
            tables.Nodes.Add(table);
            table.Nodes.Add(new myTreeNode("a", enumTreeNodeType.Indexes));
            table.Nodes.Add(new myTreeNode("b", enumTreeNodeType.Indexes));
            table.Nodes.Add(new myTreeNode("c", enumTreeNodeType.Triggers));

            // The two neighbouring Indexes nodes check that the second one is not skipped once the
            // first is gone, while the Triggers node stays.
            tv.MassiveSetVisible(tables, false, enumTreeNodeType.Indexes);
            Assert.Equal(new[] { "c" }, Texts(table));
        }

        private static void Apply(TreeViewCommparer tree, enumMyFillter fillter)
        {
            tree.MyActiveFillter = fillter;
            tree.SetFillter();
        }

        private static TreeView FilterTree(FilterObjects fo)
        {
            // Reads the dialog's private field by name, so renaming treeViewFilter makes GetField
            // return null and the cast fail.
            return (TreeView)typeof(FilterObjects).GetField("treeViewFilter", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(fo);
        }

        [Fact]
        public void AGreyedKindCannotBeTicked()
        {
            FilterObjects fo = new FilterObjects(new Main());
            TreeView tv = FilterTree(fo);
            try
            {
                // The option is static and shared, so the finally block resets it even when an
                // assert fails. With IgnoreViews set, the View entry is greyed out and refuses a
                // tick, while SP can still be unticked.
                Options.Options.IgnoreViews = true;
                fo.disableFilterNodes();
                Assert.False(tv.Nodes["View"].Checked);
                tv.Nodes["View"].Checked = true;
                Assert.False(tv.Nodes["View"].Checked);
                tv.Nodes["SP"].Checked = false;
                Assert.False(tv.Nodes["SP"].Checked);
            }
            finally
            {
                Options.Options.IgnoreViews = false;
            }
            // Once the option is cleared, calling disableFilterNodes again re-enables and re-ticks
            // View.
            fo.disableFilterNodes();
            Assert.True(tv.Nodes["View"].Checked);
        }

        [Fact]
        public void FilterFlagsRoundTripThroughTheFilterTree()
        {
            TreeView tv = FilterTree(new FilterObjects(new Main()));
            myFillter written = new myFillter();
            // Alternating true and false over the public fields makes a swap between two
            // neighbouring mappings visible.
            FieldInfo[] fields = typeof(myFillter).GetFields();
            // These fields have no entry in the filter tree, so they are left out of the
            // comparison.
            string[] unmapped = { "Contract", "EventNotification", "MessageType", "Queue", "Route", "Service", "ServiceBinding" };
            for (int i = 0; i < fields.Length; i++)
                fields[i].SetValue(written, i % 2 == 0);
            // FillTreeView turns the flags into ticks, and ReadValuesFromTreeView reads those
            // ticks back into a fresh myFillter.
            written.FillTreeView(ref tv);
            myFillter read = new myFillter();
            read.ReadValuesFromTreeView(ref tv);
            foreach (FieldInfo f in fields)
                if (System.Array.IndexOf(unmapped, f.Name) < 0)
                    Assert.True(f.GetValue(written).Equals(f.GetValue(read)), f.Name);
        }
    }

    /// <summary>
    /// TreeNodeCollection only implements the non-generic IEnumerable; this wrapper yields its
    /// nodes typed for generic asserts.
    /// </summary>
    internal static class NodesExtension
    {
        public static IEnumerable<TreeNode> Cast(this TreeNodeCollection nodes)
        {
            foreach (TreeNode n in nodes)
                yield return n;
        }
    }
}
