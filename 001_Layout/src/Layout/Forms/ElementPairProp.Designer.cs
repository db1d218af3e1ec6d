namespace Layout.Forms
{
    partial class ElementPairProp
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
            this.label2 = new System.Windows.Forms.Label();
            this.CBFormEle = new System.Windows.Forms.ComboBox();
            this.CBToEle = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.CBFormPositon = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.CBToPosition = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.CBRelation = new System.Windows.Forms.ComboBox();
            this.textDis = new System.Windows.Forms.TextBox();
            this.IDOK = new System.Windows.Forms.Button();
            this.IDCANCEL = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "名称:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 30);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "名称:";
            // 
            // CBFormEle
            // 
            this.CBFormEle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBFormEle.FormattingEnabled = true;
            this.CBFormEle.Location = new System.Drawing.Point(65, 26);
            this.CBFormEle.Name = "CBFormEle";
            this.CBFormEle.Size = new System.Drawing.Size(155, 20);
            this.CBFormEle.TabIndex = 2;
            this.CBFormEle.SelectionChangeCommitted += new System.EventHandler(this.CBFormEle_SelectionChangeCommitted);
            // 
            // CBToEle
            // 
            this.CBToEle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBToEle.FormattingEnabled = true;
            this.CBToEle.Location = new System.Drawing.Point(65, 27);
            this.CBToEle.Name = "CBToEle";
            this.CBToEle.Size = new System.Drawing.Size(155, 20);
            this.CBToEle.TabIndex = 3;
            this.CBToEle.SelectionChangeCommitted += new System.EventHandler(this.CBToEle_SelectionChangeCommitted);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(246, 29);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "定位位置:";
            // 
            // CBFormPositon
            // 
            this.CBFormPositon.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBFormPositon.FormattingEnabled = true;
            this.CBFormPositon.Location = new System.Drawing.Point(311, 26);
            this.CBFormPositon.Name = "CBFormPositon";
            this.CBFormPositon.Size = new System.Drawing.Size(155, 20);
            this.CBFormPositon.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(245, 30);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "定位位置:";
            // 
            // CBToPosition
            // 
            this.CBToPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBToPosition.FormattingEnabled = true;
            this.CBToPosition.Location = new System.Drawing.Point(311, 27);
            this.CBToPosition.Name = "CBToPosition";
            this.CBToPosition.Size = new System.Drawing.Size(155, 20);
            this.CBToPosition.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(18, 28);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 12);
            this.label5.TabIndex = 8;
            this.label5.Text = "类型:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(246, 28);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(59, 12);
            this.label6.TabIndex = 9;
            this.label6.Text = "相对距离:";
            // 
            // CBRelation
            // 
            this.CBRelation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBRelation.FormattingEnabled = true;
            this.CBRelation.Location = new System.Drawing.Point(59, 25);
            this.CBRelation.Name = "CBRelation";
            this.CBRelation.Size = new System.Drawing.Size(161, 20);
            this.CBRelation.TabIndex = 10;
            // 
            // textDis
            // 
            this.textDis.Location = new System.Drawing.Point(311, 25);
            this.textDis.MaxLength = 12;
            this.textDis.Name = "textDis";
            this.textDis.Size = new System.Drawing.Size(155, 21);
            this.textDis.TabIndex = 11;
            this.textDis.Leave += new System.EventHandler(this.textDis_Leave);
            this.textDis.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textDis_KeyPress);
            // 
            // IDOK
            // 
            this.IDOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.IDOK.Location = new System.Drawing.Point(337, 225);
            this.IDOK.Name = "IDOK";
            this.IDOK.Size = new System.Drawing.Size(70, 23);
            this.IDOK.TabIndex = 13;
            this.IDOK.Text = "确定";
            this.IDOK.UseVisualStyleBackColor = true;
            this.IDOK.Click += new System.EventHandler(this.IDOK_Click);
            // 
            // IDCANCEL
            // 
            this.IDCANCEL.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.IDCANCEL.Location = new System.Drawing.Point(428, 225);
            this.IDCANCEL.Name = "IDCANCEL";
            this.IDCANCEL.Size = new System.Drawing.Size(70, 23);
            this.IDCANCEL.TabIndex = 14;
            this.IDCANCEL.Text = "取消";
            this.IDCANCEL.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.CBFormEle);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.CBFormPositon);
            this.groupBox2.Location = new System.Drawing.Point(12, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(486, 65);
            this.groupBox2.TabIndex = 15;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "源元素信息";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.CBToEle);
            this.groupBox3.Controls.Add(this.CBToPosition);
            this.groupBox3.Location = new System.Drawing.Point(12, 83);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(486, 65);
            this.groupBox3.TabIndex = 16;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "目的元素信息";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.label6);
            this.groupBox4.Controls.Add(this.CBRelation);
            this.groupBox4.Controls.Add(this.textDis);
            this.groupBox4.Location = new System.Drawing.Point(12, 154);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(486, 65);
            this.groupBox4.TabIndex = 17;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "关系类型";
            // 
            // ElementPairProp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(515, 256);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.IDCANCEL);
            this.Controls.Add(this.IDOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ElementPairProp";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "元素位置关系";
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox CBFormEle;
        private System.Windows.Forms.ComboBox CBToEle;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox CBFormPositon;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox CBToPosition;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox CBRelation;
        private System.Windows.Forms.TextBox textDis;
        private System.Windows.Forms.Button IDOK;
        private System.Windows.Forms.Button IDCANCEL;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
    }
}
