namespace Layout.Forms
{
    partial class CreateMapGrid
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdoGraticule = new System.Windows.Forms.RadioButton();
            this.rdoMeasured = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.IDOK = new System.Windows.Forms.Button();
            this.IDCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdoGraticule);
            this.groupBox1.Controls.Add(this.rdoMeasured);
            this.groupBox1.Location = new System.Drawing.Point(12, 26);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(276, 50);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "格网类型";
            // 
            // rdoGraticule
            // 
            this.rdoGraticule.AutoSize = true;
            this.rdoGraticule.Location = new System.Drawing.Point(20, 20);
            this.rdoGraticule.Name = "rdoGraticule";
            this.rdoGraticule.Size = new System.Drawing.Size(59, 16);
            this.rdoGraticule.TabIndex = 1;
            this.rdoGraticule.Text = "经纬网";
            this.rdoGraticule.Checked = true;
            this.rdoGraticule.TabStop = true;
            this.rdoGraticule.UseVisualStyleBackColor = true;
            this.rdoGraticule.CheckedChanged += new System.EventHandler(this.rdo_CheckedChanged);
            // 
            // rdoMeasured
            // 
            this.rdoMeasured.AutoSize = true;
            this.rdoMeasured.Location = new System.Drawing.Point(140, 20);
            this.rdoMeasured.Name = "rdoMeasured";
            this.rdoMeasured.Size = new System.Drawing.Size(59, 16);
            this.rdoMeasured.TabIndex = 2;
            this.rdoMeasured.Text = "公里网";
            this.rdoMeasured.UseVisualStyleBackColor = true;
            this.rdoMeasured.CheckedChanged += new System.EventHandler(this.rdo_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 94);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "名称:";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(70, 90);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(200, 21);
            this.txtName.TabIndex = 4;
            // 
            // IDOK
            // 
            this.IDOK.Location = new System.Drawing.Point(130, 129);
            this.IDOK.Name = "IDOK";
            this.IDOK.Size = new System.Drawing.Size(70, 23);
            this.IDOK.TabIndex = 5;
            this.IDOK.Text = "确定";
            this.IDOK.UseVisualStyleBackColor = true;
            this.IDOK.Click += new System.EventHandler(this.IDOK_Click);
            // 
            // IDCancel
            // 
            this.IDCancel.Location = new System.Drawing.Point(210, 129);
            this.IDCancel.Name = "IDCancel";
            this.IDCancel.Size = new System.Drawing.Size(70, 23);
            this.IDCancel.TabIndex = 6;
            this.IDCancel.Text = "取消";
            this.IDCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.IDCancel.UseVisualStyleBackColor = true;
            // 
            // CreateMapGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 164);
            this.Controls.Add(this.IDCancel);
            this.Controls.Add(this.IDOK);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox1);
            this.AcceptButton = this.IDOK;
            this.CancelButton = this.IDCancel;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CreateMapGrid";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "新建格网";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rdoGraticule;
        private System.Windows.Forms.RadioButton rdoMeasured;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Button IDOK;
        private System.Windows.Forms.Button IDCancel;
    }
}
