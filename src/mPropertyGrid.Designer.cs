namespace DBCompare
{
    namespace Controls
    {
        partial class mPropertyGrid
        {
            private System.ComponentModel.IContainer components = null;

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
                this.gv1 = new System.Windows.Forms.DataGridView();
                ((System.ComponentModel.ISupportInitialize)(this.gv1)).BeginInit();
                this.SuspendLayout();
                // 
                // gv1
                // 
                this.gv1.AllowUserToResizeRows = false;
                this.gv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                this.gv1.Dock = System.Windows.Forms.DockStyle.Fill;
                this.gv1.Location = new System.Drawing.Point(0, 0);
                this.gv1.Name = "gv1";
                this.gv1.ReadOnly = true;
                this.gv1.RowHeadersVisible = false;
                this.gv1.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
                this.gv1.RowTemplate.Height = 18;
                this.gv1.Size = new System.Drawing.Size(313, 390);
                this.gv1.TabIndex = 0;
                // 
                // mPropertyGrid
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.Controls.Add(this.gv1);
                this.Name = "mPropertyGrid";
                this.Size = new System.Drawing.Size(313, 390);
                ((System.ComponentModel.ISupportInitialize)(this.gv1)).EndInit();
                this.ResumeLayout(false);
            }

            private System.Windows.Forms.DataGridView gv1;
        }
    }
}
