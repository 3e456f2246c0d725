namespace FenteRa
{
    partial class LayerEditDlg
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
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.确定Button = new System.Windows.Forms.Button();
            this.取消Button = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(12, 12);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(283, 232);
            this.dataGridView1.TabIndex = 0;
            // 
            // 确定Button
            // 
            this.确定Button.Location = new System.Drawing.Point(139, 256);
            this.确定Button.Name = "确定Button";
            this.确定Button.Size = new System.Drawing.Size(75, 23);
            this.确定Button.TabIndex = 1;
            this.确定Button.Text = "确定";
            this.确定Button.UseVisualStyleBackColor = true;
            this.确定Button.Click += new System.EventHandler(this.确定Button_Click);
            // 
            // 取消Button
            // 
            this.取消Button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.取消Button.Location = new System.Drawing.Point(220, 256);
            this.取消Button.Name = "取消Button";
            this.取消Button.Size = new System.Drawing.Size(75, 23);
            this.取消Button.TabIndex = 2;
            this.取消Button.Text = "取消";
            this.取消Button.UseVisualStyleBackColor = true;
            // 
            // LayerEditDlg
            // 
            this.AcceptButton = this.确定Button;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.取消Button;
            this.ClientSize = new System.Drawing.Size(307, 291);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.确定Button);
            this.Controls.Add(this.取消Button);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LayerEditDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "修改土层";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }

        public System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button 确定Button;
        private System.Windows.Forms.Button 取消Button;
    }
}
