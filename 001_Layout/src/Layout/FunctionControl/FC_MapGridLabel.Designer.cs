namespace Layout.FunctionControl
{
    partial class FC_MapGridLabel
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
            this.label4 = new System.Windows.Forms.Label();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.Cmd_LabelFormat = new System.Windows.Forms.Button();
            this.Combo_LabelUnits = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.Cmd_LabelSymbol = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.Check_LabelRight = new System.Windows.Forms.CheckBox();
            this.Check_LabelLeft = new System.Windows.Forms.CheckBox();
            this.Check_LabelBottom = new System.Windows.Forms.CheckBox();
            this.Check_LabelTop = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.numericUpDown1);
            this.groupBox1.Controls.Add(this.Cmd_LabelFormat);
            this.groupBox1.Controls.Add(this.Combo_LabelUnits);
            this.groupBox1.Controls.Add(this.Cmd_LabelSymbol);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.Check_LabelRight);
            this.groupBox1.Controls.Add(this.Check_LabelLeft);
            this.groupBox1.Controls.Add(this.Check_LabelBottom);
            this.groupBox1.Controls.Add(this.Check_LabelTop);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(390, 135);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "格网注记";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(35, 92);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(83, 12);
            this.label4.TabIndex = 12;
            this.label4.Text = "注记表现类型:";
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Location = new System.Drawing.Point(133, 52);
            this.numericUpDown1.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(58, 21);
            this.numericUpDown1.TabIndex = 11;
            this.numericUpDown1.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
            // 
            // Cmd_LabelFormat
            // 
            this.Cmd_LabelFormat.Location = new System.Drawing.Point(285, 87);
            this.Cmd_LabelFormat.Name = "Cmd_LabelFormat";
            this.Cmd_LabelFormat.Size = new System.Drawing.Size(70, 23);
            this.Cmd_LabelFormat.TabIndex = 10;
            this.Cmd_LabelFormat.Text = "格式化...";
            this.Cmd_LabelFormat.UseVisualStyleBackColor = true;
            // 
            // Combo_LabelUnits
            // 
            this.Combo_LabelUnits.FormattingEnabled = true;
            this.Combo_LabelUnits.Location = new System.Drawing.Point(133, 88);
            this.Combo_LabelUnits.Name = "Combo_LabelUnits";
            this.Combo_LabelUnits.Size = new System.Drawing.Size(75, 20);
            this.Combo_LabelUnits.TabIndex = 9;
            this.Combo_LabelUnits.SelectedIndexChanged += new System.EventHandler(this.Combo_LabelUnits_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 92);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(125, 12);
            this.label3.TabIndex = 8;
            this.label3.Text = "注记内容表现的单位: ";
            this.label3.Visible = false;
            // 
            // Cmd_LabelSymbol
            // 
            this.Cmd_LabelSymbol.Location = new System.Drawing.Point(285, 51);
            this.Cmd_LabelSymbol.Name = "Cmd_LabelSymbol";
            this.Cmd_LabelSymbol.Size = new System.Drawing.Size(70, 23);
            this.Cmd_LabelSymbol.TabIndex = 7;
            this.Cmd_LabelSymbol.Text = "符号";
            this.Cmd_LabelSymbol.UseVisualStyleBackColor = true;
            this.Cmd_LabelSymbol.Click += new System.EventHandler(this.Cmd_LabelSymbol_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(206, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 6;
            this.label2.Text = "mm";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(37, 56);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "偏移: ";
            // 
            // Check_LabelRight
            // 
            this.Check_LabelRight.AutoSize = true;
            this.Check_LabelRight.Location = new System.Drawing.Point(313, 25);
            this.Check_LabelRight.Name = "Check_LabelRight";
            this.Check_LabelRight.Size = new System.Drawing.Size(36, 16);
            this.Check_LabelRight.TabIndex = 3;
            this.Check_LabelRight.Text = "右";
            this.Check_LabelRight.UseVisualStyleBackColor = true;
            this.Check_LabelRight.CheckedChanged += new System.EventHandler(this.Check_LabelRight_CheckedChanged);
            // 
            // Check_LabelLeft
            // 
            this.Check_LabelLeft.AutoSize = true;
            this.Check_LabelLeft.Location = new System.Drawing.Point(221, 25);
            this.Check_LabelLeft.Name = "Check_LabelLeft";
            this.Check_LabelLeft.Size = new System.Drawing.Size(36, 16);
            this.Check_LabelLeft.TabIndex = 2;
            this.Check_LabelLeft.Text = "左";
            this.Check_LabelLeft.UseVisualStyleBackColor = true;
            this.Check_LabelLeft.CheckedChanged += new System.EventHandler(this.Check_LabelLeft_CheckedChanged);
            // 
            // Check_LabelBottom
            // 
            this.Check_LabelBottom.AutoSize = true;
            this.Check_LabelBottom.Location = new System.Drawing.Point(129, 25);
            this.Check_LabelBottom.Name = "Check_LabelBottom";
            this.Check_LabelBottom.Size = new System.Drawing.Size(36, 16);
            this.Check_LabelBottom.TabIndex = 1;
            this.Check_LabelBottom.Text = "下";
            this.Check_LabelBottom.UseVisualStyleBackColor = true;
            this.Check_LabelBottom.CheckedChanged += new System.EventHandler(this.Check_LabelBottom_CheckedChanged);
            // 
            // Check_LabelTop
            // 
            this.Check_LabelTop.AutoSize = true;
            this.Check_LabelTop.Location = new System.Drawing.Point(37, 25);
            this.Check_LabelTop.Name = "Check_LabelTop";
            this.Check_LabelTop.Size = new System.Drawing.Size(36, 16);
            this.Check_LabelTop.TabIndex = 0;
            this.Check_LabelTop.Text = "上";
            this.Check_LabelTop.UseVisualStyleBackColor = true;
            this.Check_LabelTop.CheckedChanged += new System.EventHandler(this.Check_LabelTop_CheckedChanged);
            // 
            // FC_MapGridLabel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "FC_MapGridLabel";
            this.Size = new System.Drawing.Size(396, 255);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox Check_LabelRight;
        private System.Windows.Forms.CheckBox Check_LabelLeft;
        private System.Windows.Forms.CheckBox Check_LabelBottom;
        private System.Windows.Forms.CheckBox Check_LabelTop;
        private System.Windows.Forms.Button Cmd_LabelFormat;
        private System.Windows.Forms.ComboBox Combo_LabelUnits;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button Cmd_LabelSymbol;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.Label label4;
    }
}
