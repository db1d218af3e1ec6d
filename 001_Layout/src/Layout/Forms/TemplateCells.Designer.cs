namespace Layout.Forms
{
    partial class TemplateCells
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
            this.IDAdd = new System.Windows.Forms.Button();
            this.IDDelete = new System.Windows.Forms.Button();
            this.IDOK = new System.Windows.Forms.Button();
            this.IDCancel = new System.Windows.Forms.Button();
            this.CellElement = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.CellName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CellTag = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.CellContent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(233, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "模板分格区：应用模板时要填写内容的元素";
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CellElement,
            this.CellName,
            this.CellTag,
            this.CellContent});
            this.dataGridView1.Location = new System.Drawing.Point(12, 30);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(576, 250);
            this.dataGridView1.TabIndex = 1;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 23;
            // 
            // IDAdd
            // 
            this.IDAdd.Location = new System.Drawing.Point(12, 292);
            this.IDAdd.Name = "IDAdd";
            this.IDAdd.Size = new System.Drawing.Size(70, 23);
            this.IDAdd.TabIndex = 2;
            this.IDAdd.Text = "增加";
            this.IDAdd.UseVisualStyleBackColor = true;
            this.IDAdd.Click += new System.EventHandler(this.IDAdd_Click);
            // 
            // IDDelete
            // 
            this.IDDelete.Location = new System.Drawing.Point(92, 292);
            this.IDDelete.Name = "IDDelete";
            this.IDDelete.Size = new System.Drawing.Size(70, 23);
            this.IDDelete.TabIndex = 3;
            this.IDDelete.Text = "删除";
            this.IDDelete.UseVisualStyleBackColor = true;
            this.IDDelete.Click += new System.EventHandler(this.IDDelete_Click);
            // 
            // IDOK
            // 
            this.IDOK.Location = new System.Drawing.Point(438, 292);
            this.IDOK.Name = "IDOK";
            this.IDOK.Size = new System.Drawing.Size(70, 23);
            this.IDOK.TabIndex = 4;
            this.IDOK.Text = "确定";
            this.IDOK.UseVisualStyleBackColor = true;
            this.IDOK.Click += new System.EventHandler(this.IDOK_Click);
            // 
            // IDCancel
            // 
            this.IDCancel.Location = new System.Drawing.Point(518, 292);
            this.IDCancel.Name = "IDCancel";
            this.IDCancel.Size = new System.Drawing.Size(70, 23);
            this.IDCancel.TabIndex = 5;
            this.IDCancel.Text = "取消";
            this.IDCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.IDCancel.UseVisualStyleBackColor = true;
            // 
            // CellElement
            // 
            this.CellElement.HeaderText = "元素";
            this.CellElement.Name = "CellElement";
            this.CellElement.Width = 150;
            // 
            // CellName
            // 
            this.CellName.HeaderText = "名称";
            this.CellName.Name = "CellName";
            this.CellName.Width = 120;
            // 
            // CellTag
            // 
            this.CellTag.HeaderText = "标记";
            this.CellTag.Name = "CellTag";
            this.CellTag.Width = 120;
            // 
            // CellContent
            // 
            this.CellContent.HeaderText = "缺省内容";
            this.CellContent.Name = "CellContent";
            this.CellContent.Width = 180;
            // 
            // TemplateCells
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 330);
            this.Controls.Add(this.IDCancel);
            this.Controls.Add(this.IDOK);
            this.Controls.Add(this.IDDelete);
            this.Controls.Add(this.IDAdd);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.label1);
            this.CancelButton = this.IDCancel;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TemplateCells";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "模板分格区";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button IDAdd;
        private System.Windows.Forms.Button IDDelete;
        private System.Windows.Forms.Button IDOK;
        private System.Windows.Forms.Button IDCancel;
        private System.Windows.Forms.DataGridViewComboBoxColumn CellElement;
        private System.Windows.Forms.DataGridViewTextBoxColumn CellName;
        private System.Windows.Forms.DataGridViewComboBoxColumn CellTag;
        private System.Windows.Forms.DataGridViewTextBoxColumn CellContent;
    }
}
