namespace FenteRa
{
    partial class DynamicEdit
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
            this.components = new System.ComponentModel.Container();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.修改土层ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.孔点信息ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.取消ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.修改土层ToolStripMenuItem,
            this.孔点信息ToolStripMenuItem,
            this.取消ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(125, 70);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // 修改土层ToolStripMenuItem
            // 
            this.修改土层ToolStripMenuItem.Name = "修改土层ToolStripMenuItem";
            this.修改土层ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.修改土层ToolStripMenuItem.Text = "修改土层";
            this.修改土层ToolStripMenuItem.Click += new System.EventHandler(this.修改土层ToolStripMenuItem_Click);
            // 
            // 孔点信息ToolStripMenuItem
            // 
            this.孔点信息ToolStripMenuItem.Name = "孔点信息ToolStripMenuItem";
            this.孔点信息ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.孔点信息ToolStripMenuItem.Text = "孔点信息";
            this.孔点信息ToolStripMenuItem.Click += new System.EventHandler(this.孔点信息ToolStripMenuItem_Click);
            // 
            // 取消ToolStripMenuItem
            // 
            this.取消ToolStripMenuItem.Name = "取消ToolStripMenuItem";
            this.取消ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.取消ToolStripMenuItem.Text = "取消";
            // 
            // DynamicEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ClientSize = new System.Drawing.Size(1184, 762);
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Name = "DynamicEdit";
            this.Text = "DynamicEdit";
            this.Load += new System.EventHandler(this.DynamicEdit_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.DynamicEdit_Paint);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DynamicEdit_MouseClick);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DynamicEdit_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.DynamicEdit_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DynamicEdit_MouseUp);
            this.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.DynamicEdit_MouseWheel);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 修改土层ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 孔点信息ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 取消ToolStripMenuItem;
    }
}
