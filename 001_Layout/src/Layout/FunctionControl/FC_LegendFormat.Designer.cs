namespace Layout.FunctionControl
{
    partial class FC_LegendFormat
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
            this.label1 = new System.Windows.Forms.Label();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.btnTitleSym = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.numColumns = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.txtEdge = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtItemGap = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtTitleGap = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtClassWidth = new System.Windows.Forms.TextBox();
            this.chkFixedRatio = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numColumns)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtTitle);
            this.groupBox1.Controls.Add(this.btnTitleSym);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(390, 55);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "标题";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "标题:";
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new System.Drawing.Point(60, 21);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(200, 21);
            this.txtTitle.TabIndex = 2;
            this.txtTitle.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // btnTitleSym
            // 
            this.btnTitleSym.Location = new System.Drawing.Point(290, 20);
            this.btnTitleSym.Name = "btnTitleSym";
            this.btnTitleSym.Size = new System.Drawing.Size(70, 23);
            this.btnTitleSym.TabIndex = 3;
            this.btnTitleSym.Text = "符号";
            this.btnTitleSym.UseVisualStyleBackColor = true;
            this.btnTitleSym.Click += new System.EventHandler(this.btnTitleSym_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.numColumns);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.txtEdge);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.txtItemGap);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.txtTitleGap);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.txtClassWidth);
            this.groupBox2.Controls.Add(this.chkFixedRatio);
            this.groupBox2.Location = new System.Drawing.Point(3, 63);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(390, 130);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "格式";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 12);
            this.label2.TabIndex = 5;
            this.label2.Text = "列数:";
            // 
            // numColumns
            // 
            this.numColumns.Location = new System.Drawing.Point(110, 23);
            this.numColumns.Name = "numColumns";
            this.numColumns.Size = new System.Drawing.Size(60, 21);
            this.numColumns.TabIndex = 6;
            this.numColumns.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numColumns.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numColumns.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numColumns.ValueChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(200, 27);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 12);
            this.label3.TabIndex = 7;
            this.label3.Text = "边距(mm):";
            // 
            // txtEdge
            // 
            this.txtEdge.Location = new System.Drawing.Point(290, 23);
            this.txtEdge.Name = "txtEdge";
            this.txtEdge.Size = new System.Drawing.Size(80, 21);
            this.txtEdge.TabIndex = 8;
            this.txtEdge.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 60);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(95, 12);
            this.label4.TabIndex = 9;
            this.label4.Text = "图例项间距(mm):";
            // 
            // txtItemGap
            // 
            this.txtItemGap.Location = new System.Drawing.Point(110, 56);
            this.txtItemGap.Name = "txtItemGap";
            this.txtItemGap.Size = new System.Drawing.Size(80, 21);
            this.txtItemGap.TabIndex = 10;
            this.txtItemGap.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(200, 60);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(83, 12);
            this.label5.TabIndex = 11;
            this.label5.Text = "标题间距(mm):";
            // 
            // txtTitleGap
            // 
            this.txtTitleGap.Location = new System.Drawing.Point(290, 56);
            this.txtTitleGap.Name = "txtTitleGap";
            this.txtTitleGap.Size = new System.Drawing.Size(80, 21);
            this.txtTitleGap.TabIndex = 12;
            this.txtTitleGap.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(15, 93);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(95, 12);
            this.label6.TabIndex = 13;
            this.label6.Text = "图例项宽度(mm):";
            // 
            // txtClassWidth
            // 
            this.txtClassWidth.Location = new System.Drawing.Point(110, 89);
            this.txtClassWidth.Name = "txtClassWidth";
            this.txtClassWidth.Size = new System.Drawing.Size(80, 21);
            this.txtClassWidth.TabIndex = 14;
            this.txtClassWidth.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // chkFixedRatio
            // 
            this.chkFixedRatio.AutoSize = true;
            this.chkFixedRatio.Location = new System.Drawing.Point(200, 92);
            this.chkFixedRatio.Name = "chkFixedRatio";
            this.chkFixedRatio.Size = new System.Drawing.Size(72, 16);
            this.chkFixedRatio.TabIndex = 15;
            this.chkFixedRatio.Text = "固定比例";
            this.chkFixedRatio.UseVisualStyleBackColor = true;
            this.chkFixedRatio.CheckedChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // FC_LegendFormat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "FC_LegendFormat";
            this.Size = new System.Drawing.Size(396, 255);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numColumns)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtTitle;
        private System.Windows.Forms.Button btnTitleSym;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numColumns;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtEdge;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtItemGap;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtTitleGap;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtClassWidth;
        private System.Windows.Forms.CheckBox chkFixedRatio;
    }
}
