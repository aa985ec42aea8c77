using System;
using System.Threading;
using System.Windows.Forms;

using DBCompare.Controls;
using DBCompare.Engine;
using WeifenLuo.WinFormsUI.Docking;

namespace DBCompare
{
    /// <summary>
    /// The main window: a dock panel holding the paired tree as its document.
    /// </summary>
    public class Main : Form
    {
        public DlgTreeViewCommparer1 dlgTreeViewCommparer1;
        private DockPanel dockPanel;
        private MenuStrip menuStrip;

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
            menuStrip.Items.Add(compare);

            this.Controls.Add(dockPanel);
            this.Controls.Add(menuStrip);
            this.MainMenuStrip = menuStrip;

            dlgTreeViewCommparer1 = new DlgTreeViewCommparer1();
            dlgTreeViewCommparer1.Show(dockPanel, DockState.Document);
            // Under Mono the auto-hide strip covers the whole panel; behind the dock windows it
            // leaves them visible.
            foreach (Control c in dockPanel.Controls)
                if (c is AutoHideStripBase)
                    c.SendToBack();
        }

        /// <summary>
        /// Each comparison fills a new tree, so nothing of an earlier one stays.
        /// </summary>
        private void NewTree()
        {
            TreeViewCommparer old = dlgTreeViewCommparer1.treeviewCommparer;
            TreeViewCommparer tree = new TreeViewCommparer();
            tree.Dock = DockStyle.Fill;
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
        }
    }
}
