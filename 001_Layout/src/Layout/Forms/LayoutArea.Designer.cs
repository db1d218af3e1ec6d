namespace Layout.Forms
{
    partial class LayoutArea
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
            this.cmbScale = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtMapCode = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.IDOK = new System.Windows.Forms.Button();
            this.IDCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "比例尺:";
            // 
            // cmbScale
            // 
            this.cmbScale.Location = new System.Drawing.Point(90, 18);
            this.cmbScale.Name = "cmbScale";
            this.cmbScale.Size = new System.Drawing.Size(200, 20);
            this.cmbScale.TabIndex = 1;
            this.cmbScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbScale.FormattingEnabled = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 57);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "图号:";
            // 
            // txtMapCode
            // 
            this.txtMapCode.Location = new System.Drawing.Point(90, 53);
            this.txtMapCode.Name = "txtMapCode";
            this.txtMapCode.Size = new System.Drawing.Size(200, 21);
            this.txtMapCode.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 85);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(179, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "标准分幅编号，如 J50G002033；";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 102);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(161, 12);
            this.label4.TabIndex = 5;
            this.label4.Text = "1:500～1:2000 为数字编号。";
            // 
            // IDOK
            // 
            this.IDOK.Location = new System.Drawing.Point(150, 130);
            this.IDOK.Name = "IDOK";
            this.IDOK.Size = new System.Drawing.Size(70, 23);
            this.IDOK.TabIndex = 6;
            this.IDOK.Text = "确定";
            this.IDOK.UseVisualStyleBackColor = true;
            this.IDOK.Click += new System.EventHandler(this.IDOK_Click);
            // 
            // IDCancel
            // 
            this.IDCancel.Location = new System.Drawing.Point(230, 130);
            this.IDCancel.Name = "IDCancel";
            this.IDCancel.Size = new System.Drawing.Size(70, 23);
            this.IDCancel.TabIndex = 7;
            this.IDCancel.Text = "取消";
            this.IDCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.IDCancel.UseVisualStyleBackColor = true;
            // 
            // LayoutArea
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 165);
            this.Controls.Add(this.IDCancel);
            this.Controls.Add(this.IDOK);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtMapCode);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbScale);
            this.Controls.Add(this.label1);
            this.AcceptButton = this.IDOK;
            this.CancelButton = this.IDCancel;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LayoutArea";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "基本比例尺制图";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbScale;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtMapCode;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button IDOK;
        private System.Windows.Forms.Button IDCancel;
    }
}
