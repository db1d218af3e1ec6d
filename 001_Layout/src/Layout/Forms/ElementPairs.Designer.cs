namespace Layout.Forms
{
    partial class ElementPairs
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
            this.Number = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SourceName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SourcePosition = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TargetName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TargetPosition = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RelationType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RelationDistance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IDOK = new System.Windows.Forms.Button();
            this.IDCancel = new System.Windows.Forms.Button();
            this.IDAdd = new System.Windows.Forms.Button();
            this.IDEdit = new System.Windows.Forms.Button();
            this.IDDelete = new System.Windows.Forms.Button();
            this.IDClear = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Number,
            this.SourceName,
            this.SourcePosition,
            this.TargetName,
            this.TargetPosition,
            this.RelationType,
            this.RelationDistance});
            this.dataGridView1.Location = new System.Drawing.Point(12, 33);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(676, 388);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseDoubleClick);
            // 
            // Number
            // 
            this.Number.HeaderText = "编号";
            this.Number.Name = "Number";
            this.Number.ReadOnly = true;
            this.Number.Width = 40;
            // 
            // SourceName
            // 
            this.SourceName.HeaderText = "源元素名称";
            this.SourceName.Name = "SourceName";
            this.SourceName.ReadOnly = true;
            this.SourceName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.SourceName.Width = 90;
            // 
            // SourcePosition
            // 
            this.SourcePosition.HeaderText = "源元素定位位置";
            this.SourcePosition.Name = "SourcePosition";
            this.SourcePosition.ReadOnly = true;
            this.SourcePosition.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.SourcePosition.Width = 120;
            // 
            // TargetName
            // 
            this.TargetName.HeaderText = "目的元素名称";
            this.TargetName.Name = "TargetName";
            this.TargetName.ReadOnly = true;
            this.TargetName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.TargetName.Width = 110;
            // 
            // TargetPosition
            // 
            this.TargetPosition.HeaderText = "目的元素定位位置";
            this.TargetPosition.Name = "TargetPosition";
            this.TargetPosition.ReadOnly = true;
            this.TargetPosition.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.TargetPosition.Width = 130;
            // 
            // RelationType
            // 
            this.RelationType.HeaderText = "关系类型";
            this.RelationType.Name = "RelationType";
            this.RelationType.ReadOnly = true;
            this.RelationType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // RelationDistance
            // 
            this.RelationDistance.HeaderText = "相对距离";
            this.RelationDistance.Name = "RelationDistance";
            this.RelationDistance.ReadOnly = true;
            // 
            // IDOK
            // 
            this.IDOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.IDOK.Location = new System.Drawing.Point(694, 365);
            this.IDOK.Name = "IDOK";
            this.IDOK.Size = new System.Drawing.Size(70, 23);
            this.IDOK.TabIndex = 1;
            this.IDOK.Text = "确定";
            this.IDOK.UseVisualStyleBackColor = true;
            this.IDOK.Click += new System.EventHandler(this.IDOK_Click);
            // 
            // IDCancel
            // 
            this.IDCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.IDCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.IDCancel.Location = new System.Drawing.Point(694, 394);
            this.IDCancel.Name = "IDCancel";
            this.IDCancel.Size = new System.Drawing.Size(70, 23);
            this.IDCancel.TabIndex = 2;
            this.IDCancel.Text = "取消";
            this.IDCancel.UseVisualStyleBackColor = true;
            // 
            // IDAdd
            // 
            this.IDAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.IDAdd.Location = new System.Drawing.Point(694, 31);
            this.IDAdd.Name = "IDAdd";
            this.IDAdd.Size = new System.Drawing.Size(70, 23);
            this.IDAdd.TabIndex = 3;
            this.IDAdd.Text = "增加";
            this.IDAdd.UseVisualStyleBackColor = true;
            this.IDAdd.Click += new System.EventHandler(this.IDAdd_Click);
            // 
            // IDEdit
            // 
            this.IDEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.IDEdit.Location = new System.Drawing.Point(694, 65);
            this.IDEdit.Name = "IDEdit";
            this.IDEdit.Size = new System.Drawing.Size(70, 23);
            this.IDEdit.TabIndex = 4;
            this.IDEdit.Text = "修改";
            this.IDEdit.UseVisualStyleBackColor = true;
            this.IDEdit.Click += new System.EventHandler(this.IDEdit_Click);
            // 
            // IDDelete
            // 
            this.IDDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.IDDelete.Location = new System.Drawing.Point(694, 98);
            this.IDDelete.Name = "IDDelete";
            this.IDDelete.Size = new System.Drawing.Size(70, 23);
            this.IDDelete.TabIndex = 5;
            this.IDDelete.Text = "删除";
            this.IDDelete.UseVisualStyleBackColor = true;
            this.IDDelete.Click += new System.EventHandler(this.IDDelete_Click);
            // 
            // IDClear
            // 
            this.IDClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.IDClear.Location = new System.Drawing.Point(694, 133);
            this.IDClear.Name = "IDClear";
            this.IDClear.Size = new System.Drawing.Size(70, 23);
            this.IDClear.TabIndex = 6;
            this.IDClear.Text = "清除所有";
            this.IDClear.UseVisualStyleBackColor = true;
            this.IDClear.Click += new System.EventHandler(this.IDClear_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(257, 12);
            this.label1.TabIndex = 7;
            this.label1.Text = "向模板关系集合中添加删除自定义元素位置关系";
            // 
            // ElementPairs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(776, 433);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.IDClear);
            this.Controls.Add(this.IDDelete);
            this.Controls.Add(this.IDEdit);
            this.Controls.Add(this.IDAdd);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.IDCancel);
            this.Controls.Add(this.IDOK);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ElementPairs";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "模板元素位置关系";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button IDOK;
        private System.Windows.Forms.Button IDCancel;
        private System.Windows.Forms.Button IDAdd;
        private System.Windows.Forms.Button IDEdit;
        private System.Windows.Forms.Button IDDelete;
        private System.Windows.Forms.Button IDClear;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Number;
        private System.Windows.Forms.DataGridViewTextBoxColumn SourceName;
        private System.Windows.Forms.DataGridViewTextBoxColumn SourcePosition;
        private System.Windows.Forms.DataGridViewTextBoxColumn TargetName;
        private System.Windows.Forms.DataGridViewTextBoxColumn TargetPosition;
        private System.Windows.Forms.DataGridViewTextBoxColumn RelationType;
        private System.Windows.Forms.DataGridViewTextBoxColumn RelationDistance;
    }
}
