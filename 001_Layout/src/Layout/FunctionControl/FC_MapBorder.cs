/*
 * Edits the border of a map frame element. The constructor copies the existing border's gap, line
 * symbol and spatial reference into fields and controls, or disables the inputs when the frame has
 * no border. The checkbox, the gap text and the symbol button raise PageChange when they change.
 * GetMapBorderInfo writes the state back. It removes the border when the box is unchecked;
 * otherwise it creates a border if none exists and sets the gap, symbol and spatial reference from
 * the fields.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GeoStarCore;

namespace Layout.FunctionControl
{
	/// <summary>
	/// FC_MapBorder 的摘要说明。
	/// </summary>
	public class FC_MapBorder : System.Windows.Forms.UserControl
	{
		/// <summary>
		///  变量
		/// </summary>
		private GeoStarCore.IElement m_Ele = null;
		/// <summary>
		/// Hold the border's symbol and spatial reference as read in the constructor or picked
		/// later; they stay null when the frame had no border, and GetMapBorderInfo assigns them
		/// unchanged.
		/// </summary>
		private GeoStarCore.ILineSymbol m_LineSym;
		private GeoStarCore.ISpatialReference m_pSR;
		/// <summary>
		/// Last gap value that parsed, used in place of empty or unparsable text.
		/// </summary>
		private double m_dfGap = 0;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox chkBorder;
		private System.Windows.Forms.Button cmdLineSym;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtGap;
		private System.Windows.Forms.Label label1;

		private System.EventHandler PageChangeEvent;
		private DesktopHelp.ValidText.CValidTextBox m_ValidText;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// 翻页事件
		/// </summary>
		public event System.EventHandler PageChange
		{
			add
			{
				PageChangeEvent += value;
			}
			remove
			{
				PageChangeEvent -= value;
			}
		}
		public FC_MapBorder(GeoStarCore.IElement pEle)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			//验证文本框
			m_ValidText = new DesktopHelp.ValidText.CValidTextBox(GeoStarDesktop6.CLayout.m_Help, txtGap, "Valid_Double_Enable_Empty");

			m_Ele = pEle;
			// pEle must implement IMapFrame; otherwise the `as` gives null and the next line
			// throws.
			GeoStarCore.IMapFrame pMapFrame = pEle as GeoStarCore.IMapFrame;
			GeoStarCore.IMapBorder pBor = pMapFrame.MapBorder;
			if (pBor != null)
			{
				pBor = pMapFrame.MapBorder;
				chkBorder.Checked = true;
				m_dfGap = pBor.Gap;
				txtGap.Text = pBor.Gap.ToString();
				m_LineSym = pBor.BorderSymbol;
				m_pSR = pBor.SpatialReference;
			}
			else
			{
				txtGap.Text = "0";
				txtGap.Enabled = false;
				cmdLineSym.Enabled = false;
				chkBorder.Checked = false;
			}
			this.Controls.Add(new DesktopHelp.CCHMHelpControl(GeoStarDesktop6.CLayout.m_Help, 121));
		}
		public void GetMapBorderInfo()
		{
			GeoStarCore.IMapFrame pMapFrame = m_Ele as GeoStarCore.IMapFrame;
			if (chkBorder.Checked == false)
			{
				pMapFrame.MapBorder = null;
				return;
			}
			if (txtGap.Text == "")
				txtGap.Text = m_dfGap.ToString();
			try
			{
				m_dfGap = Convert.ToDouble(txtGap.Text);
			}
			catch(Exception)
			{
				
			}
			// A border is created only when none exists, so an existing border object is updated
			// in place.
			if (pMapFrame.MapBorder == null)
				pMapFrame.MapBorder = new GeoMapBorderClass() as GeoMapBorder;
			pMapFrame.MapBorder.Gap = m_dfGap;
			pMapFrame.MapBorder.BorderSymbol = m_LineSym;
			pMapFrame.MapBorder.SpatialReference = m_pSR as SpatialReference;
		}

		private void cmdLineSym_Click(object sender, System.EventArgs e)
		{
			GeoStarCore.IGeoSymbolSelect pSymSel = new GeoStarCore.GeoSymbolSelectClass();
			// With no symbol set the picker opens on a new line symbol.
			if (m_LineSym == null)
				pSymSel.SetSymbolType(GeoStarCore.geoSYMBOLTYPE.geoSYMBOLTYPE_LINE);
			else
				pSymSel.AddSymbol(m_LineSym as GeoStarCore.ISymbol);
			bool bRes = false;
			pSymSel.SelectSymbol(0, out bRes);
			// bRes is true only when the user confirms the picker; the symbol at index 0 then
			// becomes the border symbol.
			if (bRes)
			{
				GeoStarCore.ISymbol pSym = null;
				pSymSel.GetSymbolAt(0, out pSym);
				m_LineSym = pSym as GeoStarCore.ILineSymbol;
				SendPageChange();
			}
		}

		/// <summary>
		/// Unchecking only disables the inputs; the fields keep their values, so checking again
		/// brings them back.
		/// </summary>
		private void chkBorder_CheckedChanged(object sender, System.EventArgs e)
		{
			txtGap.Enabled = chkBorder.Checked;
			cmdLineSym.Enabled = chkBorder.Checked;
			SendPageChange();
		}

		private void SendPageChange()
		{
			if (PageChangeEvent != null)
				PageChangeEvent(this, null);
		}

		private void txtGap_TextChanged(object sender, System.EventArgs e)
		{
			SendPageChange();
		}

		/// <summary>
		/// Lets through digits, backspace (char 8), '-' and '.', and marks every other key handled
		/// so it never reaches the box. The order of characters is not checked, so text such as
		/// "1-2" can be typed and later falls back to m_dfGap.
		/// </summary>
		private void txtGap_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if ((e.KeyChar >= '0' && e.KeyChar <= '9')||
				e.KeyChar==(char)8 || e.KeyChar == '-' || e.KeyChar=='.')
			{

			}
			else
				e.Handled = true;
			base.OnKeyPress(e);
		}
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region 组件设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.cmdLineSym = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.txtGap = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.chkBorder = new System.Windows.Forms.CheckBox();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.cmdLineSym);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.txtGap);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.chkBorder);
			this.groupBox1.Location = new System.Drawing.Point(3, 3);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(390, 119);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// cmdLineSym
			// 
			this.cmdLineSym.Location = new System.Drawing.Point(55, 68);
			this.cmdLineSym.Name = "cmdLineSym";
			this.cmdLineSym.Size = new System.Drawing.Size(70, 23);
			this.cmdLineSym.TabIndex = 5;
			this.cmdLineSym.Text = "符号";
			this.cmdLineSym.UseVisualStyleBackColor = true;
			this.cmdLineSym.Click += new System.EventHandler(this.cmdLineSym_Click);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(5, 73);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(35, 12);
			this.label3.TabIndex = 4;
			this.label3.Text = "图廓:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(175, 31);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(17, 12);
			this.label2.TabIndex = 3;
			this.label2.Text = "mm";
			// 
			// txtGap
			// 
			this.txtGap.Location = new System.Drawing.Point(55, 27);
			this.txtGap.Name = "txtGap";
			this.txtGap.Size = new System.Drawing.Size(100, 21);
			this.txtGap.TabIndex = 2;
			this.txtGap.TextChanged += new System.EventHandler(this.txtGap_TextChanged);
			this.txtGap.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtGap_KeyPress);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(5, 31);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(35, 12);
			this.label1.TabIndex = 1;
			this.label1.Text = "偏移:";
			// 
			// chkBorder
			// 
			this.chkBorder.AutoSize = true;
			this.chkBorder.Location = new System.Drawing.Point(18, 0);
			this.chkBorder.Name = "chkBorder";
			this.chkBorder.Size = new System.Drawing.Size(72, 16);
			this.chkBorder.TabIndex = 0;
			this.chkBorder.Text = "显示图廓";
			this.chkBorder.UseVisualStyleBackColor = true;
			this.chkBorder.CheckedChanged += new System.EventHandler(this.chkBorder_CheckedChanged);
			// 
			// FC_MapBorder
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBox1);
			this.Name = "FC_MapBorder";
			this.Size = new System.Drawing.Size(396, 255);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion


	}
}
