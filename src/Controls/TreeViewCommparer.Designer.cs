namespace DBCompare.Controls
{
    partial class TreeViewCommparer
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TreeViewCommparer));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tv1 = new MyTreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tv2 = new MyTreeView();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tv1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tv2);
            this.splitContainer1.Size = new System.Drawing.Size(629, 535);
            this.splitContainer1.SplitterDistance = 297;
            this.splitContainer1.TabIndex = 0;
            // 
            // tv1
            // 
            this.tv1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tv1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.tv1.FullRowSelect = true;
            this.tv1.HideSelection = false;
            this.tv1.HotTracking = true;
            this.tv1.ImageIndex = 0;
            this.tv1.ImageList = this.imageList1;
            this.tv1.Location = new System.Drawing.Point(0, 0);
            this.tv1.Name = "tv1";
            this.tv1.SelectedImageIndex = 0;
            this.tv1.ShowLines = false;
            this.tv1.Size = new System.Drawing.Size(297, 535);
            this.tv1.TabIndex = 0;
            this.tv1.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.tv1_AfterCollapse);
            this.tv1.Scroll += new MyTreeView.ScrollEventHandler(this.tv1_Scroll);
            this.tv1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tv1_MouseDown);
            this.tv1.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.tv1_BeforeSelect);
            this.tv1.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.tv1_AfterExpand);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imageList1.ImageStream");
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "view.ico");
            this.imageList1.Images.SetKeyName(1, "column.ico");
            this.imageList1.Images.SetKeyName(2, "database.ico");
            this.imageList1.Images.SetKeyName(3, "folder.ico");
            this.imageList1.Images.SetKeyName(4, "index.ico");
            this.imageList1.Images.SetKeyName(5, "server.ico");
            this.imageList1.Images.SetKeyName(6, "statistics.ico");
            this.imageList1.Images.SetKeyName(7, "stored_procedure.ico");
            this.imageList1.Images.SetKeyName(8, "table.ico");
            this.imageList1.Images.SetKeyName(9, "trigger.ico");
            this.imageList1.Images.SetKeyName(10, "empty.ico");
            this.imageList1.Images.SetKeyName(11, "member.bmp");
            this.imageList1.Images.SetKeyName(12, "role.ico");
            this.imageList1.Images.SetKeyName(13, "security_schema.ico");
            this.imageList1.Images.SetKeyName(14, "database_schema.ico");
            this.imageList1.Images.SetKeyName(15, "rule.ico");
            this.imageList1.Images.SetKeyName(16, "default.ico");
            this.imageList1.Images.SetKeyName(17, "full_text_catalog.ico");
            this.imageList1.Images.SetKeyName(18, "system_data_type.ico");
            this.imageList1.Images.SetKeyName(19, "synonym.ico");
            this.imageList1.Images.SetKeyName(20, "partition_scheme.ico");
            this.imageList1.Images.SetKeyName(21, "partition_function.ico");
            this.imageList1.Images.SetKeyName(22, "assembly.ico");
            this.imageList1.Images.SetKeyName(23, "udf.ico");
            this.imageList1.Images.SetKeyName(24, "scalar_valued_function.ico");
            this.imageList1.Images.SetKeyName(25, "foreign_key.ico");
            this.imageList1.Images.SetKeyName(26, "symmetric_key.ico");
            this.imageList1.Images.SetKeyName(27, "asymmetric_key.ico");
            this.imageList1.Images.SetKeyName(28, "certificate.ico");
            this.imageList1.Images.SetKeyName(29, "database_trigger.ico");
            this.imageList1.Images.SetKeyName(30, "folderRed.ico");
            this.imageList1.Images.SetKeyName(31, "folderBlue.ico");
            this.imageList1.Images.SetKeyName(32, "folderBlueRed.ico");
            // 
            // tv2
            // 
            this.tv2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tv2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.tv2.FullRowSelect = true;
            this.tv2.HideSelection = false;
            this.tv2.HotTracking = true;
            this.tv2.ImageIndex = 0;
            this.tv2.ImageList = this.imageList1;
            this.tv2.Location = new System.Drawing.Point(0, 0);
            this.tv2.Name = "tv2";
            this.tv2.SelectedImageIndex = 0;
            this.tv2.ShowLines = false;
            this.tv2.Size = new System.Drawing.Size(328, 535);
            this.tv2.TabIndex = 1;
            this.tv2.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.tv2_AfterCollapse);
            this.tv2.Scroll += new MyTreeView.ScrollEventHandler(this.tv2_Scroll);
            this.tv2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tv2_MouseDown);
            this.tv2.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.tv2_BeforeSelect);
            this.tv2.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.tv2_AfterExpand);
            // 
            // TreeViewCommparer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "TreeViewCommparer";
            this.Size = new System.Drawing.Size(629, 535);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        public MyTreeView tv1;
        public MyTreeView tv2;
        private System.Windows.Forms.ImageList imageList1;
    }
}
