using System;
using System.Threading;
using System.Windows.Forms;

using DBCompare.Comparer;
using DBCompare.Controls;
using DBCompare.Engine;
using WeifenLuo.WinFormsUI.Docking;

namespace DBCompare
{
    /// <summary>
    /// The main window: a dock panel holding the paired tree as its document, and beside it the
    /// filter pane, the properties and the SQL of the selected row's two sides.
    /// </summary>
    public class Main : Form
    {
        public DlgTreeViewCommparer1 dlgTreeViewCommparer1;
        private DockPanel dockPanel;
        private MenuStrip menuStrip;
        private FilterObjects filterObjects;
        private CompareOption compareOption = new CompareOption();
        private mPropertyGrid propertyGrid;
        private TextBox txtSqlLeft, txtSqlRight;

        public Main()
        {
            this.Text = "DBCompare";
            this.ClientSize = new System.Drawing.Size(1000, 650);

            dockPanel = new DockPanel();
            dockPanel.Dock = DockStyle.Fill;
            dockPanel.Theme = new DockingTheme.PlainTheme();
            dockPanel.DocumentStyle = DocumentStyle.DockingWindow;

            menuStrip = new MenuStrip();
            ToolStripMenuItem compare = new ToolStripMenuItem("&Compare");
            compare.DropDownItems.Add("&New Comparison...", null, delegate { Compare(); });
            compare.DropDownItems.Add("&Options...", null, delegate { ShowOptions(); });
            menuStrip.Items.Add(compare);
            ToolStripMenuItem show = new ToolStripMenuItem("&Show");
            show.DropDownItems.Add("&All", null, delegate { SetFillter(enumMyFillter.Show_All); });
            show.DropDownItems.Add("Only &Orphans", null, delegate { SetFillter(enumMyFillter.Orhan); });
            show.DropDownItems.Add("Only &Differences", null, delegate { SetFillter(enumMyFillter.JustDiff); });
            show.DropDownItems.Add("Only &Equal", null, delegate { SetFillter(enumMyFillter.OnlyEqual); });
            menuStrip.Items.Add(show);
            ToolStripMenuItem help = new ToolStripMenuItem("&Help");
            help.DropDownItems.Add("&Register...", null, delegate { Register(); });
            menuStrip.Items.Add(help);

            this.Controls.Add(dockPanel);
            this.Controls.Add(menuStrip);
            this.MainMenuStrip = menuStrip;

            dlgTreeViewCommparer1 = new DlgTreeViewCommparer1();
            dlgTreeViewCommparer1.treeviewCommparer.onMyObjectSelect += new delegateonMyObjectSelect(ObjectSelected);
            dlgTreeViewCommparer1.Show(dockPanel, DockState.Document);

            filterObjects = new FilterObjects(this);
            filterObjects.Show(dockPanel, DockState.DockLeft);
            compareOption.Owner = this;
            compareOption.VisibleChanged += new EventHandler(compareOption_VisibleChanged);
            // Closing the dialog only hides it, so the one instance and its ticks are kept.
            compareOption.FormClosing += delegate (object sender, FormClosingEventArgs e)
            {
                if (e.CloseReason == CloseReason.UserClosing)
                {
                    e.Cancel = true;
                    compareOption.Hide();
                }
            };

            propertyGrid = new mPropertyGrid();
            propertyGrid.Dock = DockStyle.Fill;
            NewPane("Properties", propertyGrid).Show(dockPanel, DockState.DockRight);

            SplitContainer sql = new SplitContainer();
            sql.Dock = DockStyle.Fill;
            txtSqlLeft = NewSqlBox(sql.Panel1);
            txtSqlRight = NewSqlBox(sql.Panel2);
            NewPane("SQL", sql).Show(dockPanel, DockState.DockBottom);
            // Under Mono the auto-hide strip covers the whole panel; behind the dock windows it
            // leaves them visible.
            foreach (Control c in dockPanel.Controls)
                if (c is AutoHideStripBase)
                    c.SendToBack();
        }

        private static DockContent NewPane(string text, Control content)
        {
            DockContent pane = new DockContent();
            pane.Text = text;
            pane.TabText = text;
            pane.HideOnClose = true;
            pane.Controls.Add(content);
            return pane;
        }

        private static TextBox NewSqlBox(Control parent)
        {
            TextBox box = new TextBox();
            box.Multiline = true;
            box.ReadOnly = true;
            box.ScrollBars = ScrollBars.Both;
            box.WordWrap = false;
            box.Dock = DockStyle.Fill;
            parent.Controls.Add(box);
            return box;
        }

        /// <summary>
        /// Shows both sides of the selected row. A part of an object that exists on one side only
        /// has no partner row: the other side is then blank.
        /// </summary>
        private void ObjectSelected(myTreeNode left, myTreeNode right)
        {
            if (left == null)
                left = new myTreeNode("", enumTreeNodeType.emtpy);
            if (right == null)
                right = new myTreeNode("", enumTreeNodeType.emtpy);
            propertyGrid.myBindGrid(left, right);
            txtSqlLeft.Text = left.SqlText;
            txtSqlRight.Text = right.SqlText;
        }

        /// <summary>
        /// Each comparison fills a new tree, so nothing of an earlier one stays.
        /// </summary>
        private void NewTree()
        {
            TreeViewCommparer old = dlgTreeViewCommparer1.treeviewCommparer;
            TreeViewCommparer tree = new TreeViewCommparer();
            tree.Dock = DockStyle.Fill;
            tree.onMyObjectSelect += new delegateonMyObjectSelect(ObjectSelected);
            dlgTreeViewCommparer1.Controls.Remove(old);
            old.Dispose();
            dlgTreeViewCommparer1.Controls.Add(tree);
            dlgTreeViewCommparer1.treeviewCommparer = tree;
        }

        private void Compare()
        {
            DlgConnect dlg = new DlgConnect();
            if (dlg.ShowDialog(this) != DialogResult.OK)
                return;
            NewTree();
            EngineMain em = new EngineMain(dlg.Server1, dlg.Server2, dlg.Database1, dlg.Database2, dlgTreeViewCommparer1.treeviewCommparer);
            em.fo = filterObjects;
            try
            {
                em.FillTreeViewCommparer();
            }
            catch (Exception ex)
            {
                em.comparintProcessStatus.AddUnhandledError(ex);
            }
            // Under Mono the display serves one thread's message loop at a time, so the main
            // window waits here until the progress window, on its own thread, is closed.
            while (em.dlgProcess == null || !em.dlgProcess.IsDisposed)
                Thread.Sleep(50);
            filterObjects.disableFilterNodes();
        }

        /// <summary>
        /// The options dialog writes the options and hides itself when OK is clicked; the next
        /// comparison uses them, and the filter pane greys the kinds left out.
        /// </summary>
        private void ShowOptions()
        {
            compareOption.Show();
        }

        private void compareOption_VisibleChanged(object sender, EventArgs e)
        {
            if (!compareOption.Visible)
                filterObjects.disableFilterNodes();
        }

        private void Register()
        {
            if (new DlgRegister().ShowDialog(this) == DialogResult.OK)
                this.Text = Program.LicenceCheck();
        }

        private void SetFillter(enumMyFillter fillter)
        {
            dlgTreeViewCommparer1.treeviewCommparer.MyActiveFillter = fillter;
            dlgTreeViewCommparer1.treeviewCommparer.SetFillter();
        }
    }
}
