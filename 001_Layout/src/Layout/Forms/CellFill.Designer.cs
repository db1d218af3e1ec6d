namespace Layout.Forms
{
    partial class CellFill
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
            this.label1 = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.IDOK = new System.Windows.Forms.Button();
            this.IDCancel = new System.Windows.Forms.Button();
            this.CellName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CellElement = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CellContent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(125, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "填写模板分格区的内容";
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CellName,
            this.CellElement,
            this.CellContent});
            this.dataGridView1.Location = new System.Drawing.Point(12, 30);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(476, 250);
            this.dataGridView1.TabIndex = 1;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 23;
            // 
            // IDOK
            // 
            this.IDOK.Location = new System.Drawing.Point(338, 292);
            this.IDOK.Name = "IDOK";
            this.IDOK.Size = new System.Drawing.Size(70, 23);
            this.IDOK.TabIndex = 2;
            this.IDOK.Text = "确定";
            this.IDOK.UseVisualStyleBackColor = true;
            this.IDOK.Click += new System.EventHandler(this.IDOK_Click);
            // 
            // IDCancel
            // 
            this.IDCancel.Location = new System.Drawing.Point(418, 292);
            this.IDCancel.Name = "IDCancel";
            this.IDCancel.Size = new System.Drawing.Size(70, 23);
            this.IDCancel.TabIndex = 3;
            this.IDCancel.Text = "取消";
            this.IDCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.IDCancel.UseVisualStyleBackColor = true;
            // 
            // CellName
            // 
            this.CellName.HeaderText = "名称";
            this.CellName.Name = "CellName";
            this.CellName.ReadOnly = true;
            this.CellName.Width = 120;
            // 
            // CellElement
            // 
            this.CellElement.HeaderText = "元素";
            this.CellElement.Name = "CellElement";
            this.CellElement.ReadOnly = true;
            this.CellElement.Width = 120;
            // 
            // CellContent
            // 
            this.CellContent.HeaderText = "内容";
            this.CellContent.Name = "CellContent";
            this.CellContent.Width = 230;
            // 
            // CellFill
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(500, 330);
            this.Controls.Add(this.IDCancel);
            this.Controls.Add(this.IDOK);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.label1);
            this.CancelButton = this.IDCancel;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CellFill";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "模板分格区内容";
            this.Load += new System.EventHandler(this.CellFill_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button IDOK;
        private System.Windows.Forms.Button IDCancel;
        private System.Windows.Forms.DataGridViewTextBoxColumn CellName;
        private System.Windows.Forms.DataGridViewTextBoxColumn CellElement;
        private System.Windows.Forms.DataGridViewTextBoxColumn CellContent;
    }
}
