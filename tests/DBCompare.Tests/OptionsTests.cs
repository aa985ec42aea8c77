/*
 * Checks the static Options flags and the CompareOption dialog that edits them. The constructor
 * saves every public static Options property by name and Dispose writes them all back. xUnit
 * builds a new instance per test and disposes it afterwards, so each test may change flags freely.
 * The dialog's private fields and its btnOK_Click handler are reached through reflection, so a
 * test can tick nodes and save them without the dialog on screen. Kinds is a database template
 * with three placeholders; Db fills them so that two generated databases differ only in the spot a
 * test is about.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

using DBCompare.Controls;
using DBCompare.Engine;
using Xunit;

namespace DBCompare.Tests
{
    public class OptionsTests : IDisposable
    {
        /// <summary>
        /// {0} sets both type lengths, {1} sets the function's ReturnsNullOnNullInput, and {2} sets
        /// the day of the partition function's CreateDate. The XML holds no other braces, so
        /// string.Format can fill it.
        /// </summary>
        private const string Kinds = @"<Database Name=""Shop"">
  <Table Schema=""dbo"" Name=""T"">
    <Column Name=""Id""><DataType Name=""int"" SqlDataType=""Int""/></Column>
    <Trigger Name=""trT"" Insert=""True""/>
  </Table>
  <UserDefinedDataType Schema=""dbo"" Name=""Phone"" SystemType=""varchar"" Length=""{0}""/>
  <UserDefinedType Schema=""dbo"" Name=""Point"" AssemblyName=""Geo"" ClassName=""Point"" MaxLength=""{0}""/>
  <DatabaseDdlTrigger Name=""ddlAudit"" DdlTriggerEvents=""CreateTable"" IsEnabled=""True""/>
  <UserDefinedFunction Schema=""dbo"" Name=""F"" ImplementationType=""TransactSql"" ReturnsNullOnNullInput=""{1}""/>
  <PartitionFunction Name=""pf"" RangeType=""Left"" CreateDate=""2024-01-{2}""/>
</Database>";

        private static string Db(int length, bool nullOnNull, int day)
        {
            // The day is padded to two digits to keep the date valid, for example 1 becomes "01".
            // The bool is written as True or False.
            return string.Format(Kinds, length, nullOnNull, day.ToString("00"));
        }

        /// <summary>
        /// Flag casts every one of these properties to bool, so each public static property of
        /// Options has to be a bool.
        /// </summary>
        private static readonly string[] Flags = Array.ConvertAll(typeof(Options.Options).GetProperties(BindingFlags.Public | BindingFlags.Static), p => p.Name);
        private readonly Dictionary<string, bool> saved = new Dictionary<string, bool>();

        public OptionsTests()
        {
            foreach (string f in Flags)
                saved[f] = Flag(f);
        }

        public void Dispose()
        {
            foreach (KeyValuePair<string, bool> f in saved)
                SetFlag(f.Key, f.Value);
        }

        private static bool Flag(string name)
        {
            return (bool)typeof(Options.Options).GetProperty(name).GetValue(null, null);
        }

        private static void SetFlag(string name, bool value)
        {
            typeof(Options.Options).GetProperty(name).SetValue(null, value, null);
        }

        /// <summary>
        /// Reads a private instance field of the dialog by name and casts it to the expected
        /// control type.
        /// </summary>
        private static T Field<T>(CompareOption dialog, string name)
        {
            return (T)typeof(CompareOption).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
        }

        private static void ClickOK(CompareOption dialog)
        {
            // Calls the OK handler directly with a null sender, which saves the dialog's state
            // into Options.
            typeof(CompareOption).GetMethod("btnOK_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// Looks at top-level nodes only and returns null when no caption matches.
        /// </summary>
        private static TreeNode Kind(CompareOption dialog, string text)
        {
            foreach (TreeNode n in Field<TreeView>(dialog, "treeViewObjects").Nodes)
                if (n.Text == text)
                    return n;
            return null;
        }

        [Fact]
        public void TicksSavedWithOKDecideWhatTheNextComparisonMarks()
        {
            CompareOption dialog = new CompareOption();
            Kind(dialog, "Views").Checked = false;
            Field<CheckBox>(dialog, "cbCollation").Checked = false;
            // With Views unticked and collation unchecked, the next Run has no views, and the Name
            // column counts as equal despite the CI versus CS collation.
            ClickOK(dialog);

            TreeViewCommparer tree = Comparison.Run(Comparison.Left, Comparison.Right);
            Assert.Empty(tree.tnViews1.Nodes);
            myTreeNode columns = (myTreeNode)Comparison.Child(tree.tnTables1, "dbo.Customer").Nodes[0];
            Assert.Equal(enumDifferenceType.equal, Comparison.Child(columns, "Name").MyDifference);

            Kind(dialog, "Views").Checked = true;
            Field<CheckBox>(dialog, "cbCollation").Checked = true;
            // Ticking both again restores the two views, and the collation difference marks Name
            // as Different.
            ClickOK(dialog);

            tree = Comparison.Run(Comparison.Left, Comparison.Right);
            Assert.Equal(2, tree.tnViews1.Nodes.Count);
            columns = (myTreeNode)Comparison.Child(tree.tnTables1, "dbo.Customer").Nodes[0];
            Assert.Equal(enumDifferenceType.Different, Comparison.Child(columns, "Name").MyDifference);
        }

        [Fact]
        public void SelectingSynonymsShowsTheirPropertyPanel()
        {
            CompareOption dialog = new CompareOption();
            // The form is shown because a child control reports Visible as false while its form is
            // hidden.
            dialog.Show();
            try
            {
                Field<TreeView>(dialog, "treeViewObjects").SelectedNode = Kind(dialog, "Synonyms");
                Assert.True(Field<Panel>(dialog, "pnlSynonyms").Visible);
            }
            finally
            {
                dialog.Close();
            }
        }

        [Fact]
        public void EveryFlagRoundTripsThroughTheDialog()
        {
            // Alternating values, such as true for Flags[0] and false for Flags[1], are put
            // through a dialog and saved back; every flag must come back unchanged.
            for (int i = 0; i < Flags.Length; i++)
                SetFlag(Flags[i], i % 2 == 0);
            ClickOK(new CompareOption());
            for (int i = 0; i < Flags.Length; i++)
                Assert.True(Flag(Flags[i]) == (i % 2 == 0), Flags[i]);
        }

        [Fact]
        public void DataTypesAndTypesHaveEachTheirOwnFlag()
        {
            Options.Options.IgnoreUserDefinedDataTypes = true;
            // Both the data type and the type differ in length, 10 against 20, so each kind shows
            // a row unless its own flag hides it.
            TreeViewCommparer tree = Comparison.Run(Db(10, true, 1), Db(20, true, 1));
            Assert.Empty(tree.tnUserDefinedDataTypes1.Nodes);
            Assert.Single(tree.tnUserDefinedTypes1.Nodes);

            Options.Options.IgnoreUserDefinedDataTypes = false;
            Options.Options.IgnoreUserDefinedTypes = true;
            tree = Comparison.Run(Db(10, true, 1), Db(20, true, 1));
            Assert.Empty(tree.tnUserDefinedTypes1.Nodes);
            Assert.Single(tree.tnUserDefinedDataTypes1.Nodes);
        }

        [Fact]
        public void DatabaseTriggersAndTableTriggersHaveEachTheirOwnFlag()
        {
            // Table triggers are hidden while the database DDL trigger stays; the table-level node
            // is looked up as "Triggers(1)" with no space.
            Options.Options.IgnoreTriggers = true;
            TreeViewCommparer tree = Comparison.Run(Db(10, true, 1), Db(10, true, 1));
            Assert.Single(tree.tnDDLTriggers1.Nodes);
            Assert.Null(Comparison.Child((myTreeNode)tree.tnTables1.Nodes[0], "Triggers(1)"));

            Options.Options.IgnoreTriggers = false;
            Options.Options.IgnoreDDLTriggers = true;
            tree = Comparison.Run(Db(10, true, 1), Db(10, true, 1));
            Assert.Empty(tree.tnDDLTriggers1.Nodes);
            Assert.NotNull(Comparison.Child((myTreeNode)tree.tnTables1.Nodes[0], "Triggers(1)"));
        }

        [Fact]
        public void WithClrDisabledFunctionsAndTypesStillCompareTheirOtherProperties()
        {
            // The two functions differ only in ReturnsNullOnNullInput, so the function is still
            // Different while the type stays equal. IsCLRDisabled is expected to be set after this
            // run.
            TreeViewCommparer tree = Comparison.Run(Db(10, true, 1), Db(10, false, 1));
            Assert.True(Options.Options.IsCLRDisabled);
            Assert.Equal(enumDifferenceType.Different, ((myTreeNode)tree.tnFunctions1.Nodes[0]).MyDifference);
            Assert.Equal(enumDifferenceType.equal, ((myTreeNode)tree.tnUserDefinedTypes1.Nodes[0]).MyDifference);

            tree = Comparison.Run(Db(10, true, 1), Db(20, true, 1));
            myTreeNode type = (myTreeNode)tree.tnUserDefinedTypes1.Nodes[0];
            Assert.Equal(enumDifferenceType.Different, type.MyDifference);
            // Row 6 of a type's property table is Max Length, the property where lengths 10 and 20
            // differ.
            Assert.Equal("Max Length", EngineProperties.GetPropertyDataSet(type, type.EquivalentNode).Tables[0].Rows[6][0]);
        }

        [Fact]
        public void PartitionFunctionCreateDateFollowsItsOwnFlag()
        {
            // The creation days differ, 01 against 02, but the first assert relies on the
            // CreateDate flag starting out true, which makes them equal.
            TreeViewCommparer tree = Comparison.Run(Db(10, true, 1), Db(10, true, 2));
            Assert.Equal(enumDifferenceType.equal, ((myTreeNode)tree.tnPartitionFunctions1.Nodes[0]).MyDifference);

            // Clearing the flag makes the CreateDate difference count; Dispose puts the saved
            // value back.
            Options.Options.IgnorePartitionFunctions_CreateDate = false;
            tree = Comparison.Run(Db(10, true, 1), Db(10, true, 2));
            Assert.Equal(enumDifferenceType.Different, ((myTreeNode)tree.tnPartitionFunctions1.Nodes[0]).MyDifference);
        }
    }
}
