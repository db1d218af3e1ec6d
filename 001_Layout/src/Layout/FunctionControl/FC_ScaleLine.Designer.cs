namespace Layout.FunctionControl
{
	partial class FC_ScaleLine
	{
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region 组件设计器生成的代码

		/// <summary> 
		/// 设计器支持所需的方法 - 不要
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.ScaleType = new System.Windows.Forms.ComboBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.BottomLineSym = new System.Windows.Forms.Button();
			this.TopLineSym = new System.Windows.Forms.Button();
			this.LineSymbol = new System.Windows.Forms.Button();
			this.textLevelFilled = new System.Windows.Forms.TextBox();
			this.textZeroPos = new System.Windows.Forms.TextBox();
			this.textLevel = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label10 = new System.Windows.Forms.Label();
			this.MarkEnd = new System.Windows.Forms.TextBox();
			this.MarkBegin = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.checkBox2 = new System.Windows.Forms.CheckBox();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.MarkHight = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.MarkDistance = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.CbbLevel = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.ScaleType2 = new System.Windows.Forms.TextBox();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(8, 17);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(71, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "比例尺类型:";
			// 
			// ScaleType
			// 
			this.ScaleType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ScaleType.FormattingEnabled = true;
			this.ScaleType.Items.AddRange(new object[] {
            "简单",
            "复杂有充填"});
			this.ScaleType.Location = new System.Drawing.Point(94, 12);
			this.ScaleType.Name = "ScaleType";
			this.ScaleType.Size = new System.Drawing.Size(169, 20);
			this.ScaleType.TabIndex = 1;
			this.ScaleType.SelectedIndexChanged += new System.EventHandler(this.ScaleType_SelectedIndexChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.BottomLineSym);
			this.groupBox1.Controls.Add(this.TopLineSym);
			this.groupBox1.Controls.Add(this.LineSymbol);
			this.groupBox1.Controls.Add(this.textLevelFilled);
			this.groupBox1.Controls.Add(this.textZeroPos);
			this.groupBox1.Controls.Add(this.textLevel);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Location = new System.Drawing.Point(3, 38);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(390, 100);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			// 
			// BottomLineSym
			// 
			this.BottomLineSym.Location = new System.Drawing.Point(306, 69);
			this.BottomLineSym.Name = "BottomLineSym";
			this.BottomLineSym.Size = new System.Drawing.Size(70, 23);
			this.BottomLineSym.TabIndex = 8;
			this.BottomLineSym.Text = "底线符号";
			this.BottomLineSym.UseVisualStyleBackColor = true;
			this.BottomLineSym.Click += new System.EventHandler(this.BottomLineSym_Click);
			// 
			// TopLineSym
			// 
			this.TopLineSym.Location = new System.Drawing.Point(306, 13);
			this.TopLineSym.Name = "TopLineSym";
			this.TopLineSym.Size = new System.Drawing.Size(70, 23);
			this.TopLineSym.TabIndex = 7;
			this.TopLineSym.Text = "上线符号";
			this.TopLineSym.UseVisualStyleBackColor = true;
			this.TopLineSym.Click += new System.EventHandler(this.TopLineSym_Click);
			// 
			// LineSymbol
			// 
			this.LineSymbol.Location = new System.Drawing.Point(306, 41);
			this.LineSymbol.Name = "LineSymbol";
			this.LineSymbol.Size = new System.Drawing.Size(70, 23);
			this.LineSymbol.TabIndex = 6;
			this.LineSymbol.Text = "线条符号";
			this.LineSymbol.UseVisualStyleBackColor = true;
			this.LineSymbol.Click += new System.EventHandler(this.LineSymbol_Click);
			// 
			// textLevelFilled
			// 
			this.textLevelFilled.Location = new System.Drawing.Point(91, 70);
			this.textLevelFilled.Name = "textLevelFilled";
			this.textLevelFilled.Size = new System.Drawing.Size(156, 21);
			this.textLevelFilled.TabIndex = 5;
			this.textLevelFilled.TextChanged += new System.EventHandler(this.textLevelFilled_TextChanged);
			this.textLevelFilled.Leave += new System.EventHandler(this.textLevelFilled_Leave);
			this.textLevelFilled.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox3_KeyPress);
			// 
			// textZeroPos
			// 
			this.textZeroPos.Location = new System.Drawing.Point(91, 42);
			this.textZeroPos.Name = "textZeroPos";
			this.textZeroPos.Size = new System.Drawing.Size(156, 21);
			this.textZeroPos.TabIndex = 4;
			this.textZeroPos.TextChanged += new System.EventHandler(this.textZeroPos_TextChanged);
			this.textZeroPos.Leave += new System.EventHandler(this.textZeroPos_Leave);
			this.textZeroPos.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox2_KeyPress);
			// 
			// textLevel
			// 
			this.textLevel.Location = new System.Drawing.Point(91, 14);
			this.textLevel.Name = "textLevel";
			this.textLevel.ReadOnly = true;
			this.textLevel.Size = new System.Drawing.Size(156, 21);
			this.textLevel.TabIndex = 3;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(5, 74);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(47, 12);
			this.label4.TabIndex = 2;
			this.label4.Text = "充填层:";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(5, 46);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(71, 12);
			this.label3.TabIndex = 1;
			this.label3.Text = "零点的位置:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(5, 18);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(71, 12);
			this.label2.TabIndex = 0;
			this.label2.Text = "刻划分层数:";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.label10);
			this.groupBox2.Controls.Add(this.MarkEnd);
			this.groupBox2.Controls.Add(this.MarkBegin);
			this.groupBox2.Controls.Add(this.label9);
			this.groupBox2.Controls.Add(this.checkBox2);
			this.groupBox2.Controls.Add(this.checkBox1);
			this.groupBox2.Controls.Add(this.MarkHight);
			this.groupBox2.Controls.Add(this.label8);
			this.groupBox2.Controls.Add(this.MarkDistance);
			this.groupBox2.Controls.Add(this.label7);
			this.groupBox2.Controls.Add(this.label6);
			this.groupBox2.Controls.Add(this.CbbLevel);
			this.groupBox2.Controls.Add(this.label5);
			this.groupBox2.Location = new System.Drawing.Point(3, 144);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(390, 106);
			this.groupBox2.TabIndex = 3;
			this.groupBox2.TabStop = false;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(194, 33);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(47, 12);
			this.label10.TabIndex = 12;
			this.label10.Text = "到(mm):";
			// 
			// MarkEnd
			// 
			this.MarkEnd.Location = new System.Drawing.Point(284, 29);
			this.MarkEnd.Name = "MarkEnd";
			this.MarkEnd.Size = new System.Drawing.Size(92, 21);
			this.MarkEnd.TabIndex = 11;
			this.MarkEnd.TextChanged += new System.EventHandler(this.MarkEnd_TextChanged);
			this.MarkEnd.Leave += new System.EventHandler(this.MarkEnd_Leave);
			this.MarkEnd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MarkEnd_KeyPress);
			// 
			// MarkBegin
			// 
			this.MarkBegin.Location = new System.Drawing.Point(95, 29);
			this.MarkBegin.Name = "MarkBegin";
			this.MarkBegin.Size = new System.Drawing.Size(92, 21);
			this.MarkBegin.TabIndex = 10;
			this.MarkBegin.TextChanged += new System.EventHandler(this.MarkBegin_TextChanged);
			this.MarkBegin.Leave += new System.EventHandler(this.MarkBegin_Leave);
			this.MarkBegin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MarkBegin_KeyPress);
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(5, 33);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(71, 12);
			this.label9.TabIndex = 9;
			this.label9.Text = "刻划从(mm):";
			// 
			// checkBox2
			// 
			this.checkBox2.AutoSize = true;
			this.checkBox2.Location = new System.Drawing.Point(207, 83);
			this.checkBox2.Name = "checkBox2";
			this.checkBox2.Size = new System.Drawing.Size(132, 16);
			this.checkBox2.TabIndex = 8;
			this.checkBox2.Text = "是否显示零后的标注";
			this.checkBox2.UseVisualStyleBackColor = true;
			this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
			// 
			// checkBox1
			// 
			this.checkBox1.AutoSize = true;
			this.checkBox1.Location = new System.Drawing.Point(5, 83);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(132, 16);
			this.checkBox1.TabIndex = 7;
			this.checkBox1.Text = "是否显示零前的标注";
			this.checkBox1.UseVisualStyleBackColor = true;
			this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
			// 
			// MarkHight
			// 
			this.MarkHight.Location = new System.Drawing.Point(284, 54);
			this.MarkHight.Name = "MarkHight";
			this.MarkHight.Size = new System.Drawing.Size(92, 21);
			this.MarkHight.TabIndex = 6;
			this.MarkHight.TextChanged += new System.EventHandler(this.MarkHight_TextChanged);
			this.MarkHight.Leave += new System.EventHandler(this.MarkHight_Leave);
			this.MarkHight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MarkHight_KeyPress);
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(194, 58);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(83, 12);
			this.label8.TabIndex = 5;
			this.label8.Text = "刻度高度(mm):";
			// 
			// MarkDistance
			// 
			this.MarkDistance.Location = new System.Drawing.Point(95, 54);
			this.MarkDistance.MaxLength = 1000;
			this.MarkDistance.Name = "MarkDistance";
			this.MarkDistance.Size = new System.Drawing.Size(92, 21);
			this.MarkDistance.TabIndex = 4;
			this.MarkDistance.TextChanged += new System.EventHandler(this.MarkDistance_TextChanged);
			this.MarkDistance.Leave += new System.EventHandler(this.MarkDistance_Leave);
			this.MarkDistance.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MarkDistance_KeyPress);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(5, 58);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(83, 12);
			this.label7.TabIndex = 3;
			this.label7.Text = "间隔大小(mm):";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(76, 4);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(41, 12);
			this.label6.TabIndex = 2;
			this.label6.Text = "层属性";
			// 
			// CbbLevel
			// 
			this.CbbLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CbbLevel.FormattingEnabled = true;
			this.CbbLevel.Items.AddRange(new object[] {
            "1",
            "2",
            "3"});
			this.CbbLevel.Location = new System.Drawing.Point(28, 1);
			this.CbbLevel.Name = "CbbLevel";
			this.CbbLevel.Size = new System.Drawing.Size(48, 20);
			this.CbbLevel.TabIndex = 1;
			this.CbbLevel.SelectedIndexChanged += new System.EventHandler(this.CbbLevel_SelectedIndexChanged);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(14, 4);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(17, 12);
			this.label5.TabIndex = 0;
			this.label5.Text = "第";
			// 
			// ScaleType2
			// 
			this.ScaleType2.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ScaleType2.Location = new System.Drawing.Point(94, 11);
			this.ScaleType2.Name = "ScaleType2";
			this.ScaleType2.ReadOnly = true;
			this.ScaleType2.Size = new System.Drawing.Size(169, 21);
			this.ScaleType2.TabIndex = 4;
			// 
			// FC_ScaleLine
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.ScaleType2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.ScaleType);
			this.Controls.Add(this.groupBox1);
			this.Name = "FC_ScaleLine";
			this.Size = new System.Drawing.Size(396, 255);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox ScaleType;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Button LineSymbol;
		private System.Windows.Forms.TextBox textLevelFilled;
		private System.Windows.Forms.TextBox textZeroPos;
		private System.Windows.Forms.TextBox textLevel;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox MarkHight;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox MarkDistance;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.ComboBox CbbLevel;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.CheckBox checkBox2;
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.Button BottomLineSym;
		private System.Windows.Forms.Button TopLineSym;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox MarkEnd;
		private System.Windows.Forms.TextBox MarkBegin;
		private System.Windows.Forms.Label label9;
		#endregion

		private System.Windows.Forms.TextBox ScaleType2;
	}
}
