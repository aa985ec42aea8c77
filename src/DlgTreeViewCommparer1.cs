/*
 * Dockable panel whose only visible content is a TreeViewCommparer filling the client area; hiding
 * on close keeps the same instance alive for reuse.
 */
using System.Windows.Forms;
using DBCompare.Controls;

namespace DBCompare
{
    public class DlgTreeViewCommparer1 : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        private System.ComponentModel.IContainer components;
        private TreeViewCommparer treeViewCommparer1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgTreeViewCommparer1));
            this.treeViewCommparer1 = new TreeViewCommparer();
            this.SuspendLayout();
            // 
            // treeViewCommparer1
            // 
            this.treeViewCommparer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewCommparer1.Location = new System.Drawing.Point(0, 0);
            this.treeViewCommparer1.Name = "treeViewCommparer1";
            this.treeViewCommparer1.Size = new System.Drawing.Size(570, 454);
            this.treeViewCommparer1.TabIndex = 5;
            // 
            // DlgTreeViewCommparer1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(570, 454);
            this.Controls.Add(this.treeViewCommparer1);
            this.HideOnClose = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DlgTreeViewCommparer1";
            this.TabText = "DlgTreeViewCommparer1";
            this.Text = "Database Tree";
            this.ResumeLayout(false);
        }

        public TreeViewCommparer treeviewCommparer = new TreeViewCommparer();

        public DlgTreeViewCommparer1()
        {
            InitializeComponent();

            // Re-points the public field at the control actually placed on the panel; the instance
            // from the field initializer is never added to Controls, so callers would otherwise
            // drive an invisible tree.
            treeviewCommparer = this.treeViewCommparer1;
        }
    }
}
