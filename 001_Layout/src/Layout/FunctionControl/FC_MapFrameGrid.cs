/*
 * Manages the grids of a map frame element through a list. The constructor copies each grid from
 * the element's IMapGrids into m_vArr and its name into lstGrids, so index i in both refers to the
 * same grid. The new and delete buttons edit both lists together and raise PageChange. The
 * properties button opens a dialog on the selected grid. GetMapFrameGridInfo replaces the
 * element's grids with the contents of m_vArr, so edits reach the element only when it is called.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using GeoStarCore;

namespace Layout.FunctionControl
{
	/// <summary>
	/// FC_MapFrameGrid 的摘要说明。
	/// </summary>
	public class FC_MapFrameGrid : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.GroupBox groupBox1;
		/// <summary>
		///  变量
		/// </summary>
		private GeoStarCore.IElement m_Ele = null;
		/// <summary>
		/// Runs parallel to lstGrids.Items; every add or remove must touch both at the same index,
		/// or the selected name will point at the wrong grid.
		/// </summary>
		private ArrayList m_vArr = null;
		/// <summary>
		/// Passed to the grid creation dialog.
		/// </summary>
		private GeoStarCore.IMapFrame m_MapFrame = null;

		private System.EventHandler PageChangeEvent;
		private System.Windows.Forms.Button cmdGridProp;
		private System.Windows.Forms.Button cmdDelGrid;
		private System.Windows.Forms.Button cmdNewGrid;
		private System.Windows.Forms.ListBox lstGrids;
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
		public FC_MapFrameGrid(GeoStarCore.IElement pEle)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			m_vArr = new ArrayList();
			// Errors from the casts or grid reads are logged, not thrown, and grids read before
			// the failure stay listed; the early return for zero grids also skips adding the help
			// control.
			try
			{
				m_Ele = pEle;
				m_MapFrame = pEle as IMapFrame;
				IMapGrids pMapGrids = pEle as GeoStarCore.IMapGrids;
				GeoStarCore.IMapGrid pGrid = null;
				// With no grids, delete and properties stay disabled until a new grid is created.
				if (pMapGrids.Count == 0)
				{
					cmdDelGrid.Enabled = false;
					cmdGridProp.Enabled = false;
					return;
				}
				for (int i = 0; i < pMapGrids.Count; i++)
				{
					pGrid = pMapGrids.get_MapGrid(i);
					m_vArr.Add(pGrid);
					this.lstGrids.Items.Add(pGrid.Name);
				}
			}
			catch (Exception e)
			{
                GeoStarDesktop6.CLayout.m_Help.Log(e);
			}
			this.Controls.Add(new DesktopHelp.CCHMHelpControl(GeoStarDesktop6.CLayout.m_Help, 122));
		}

		private void cmdNewGrid_Click(object sender, System.EventArgs e)
		{
			Layout.Forms.CreateMapGrid pGridCrt = new Layout.Forms.CreateMapGrid();
			pGridCrt.SetMapFrame(m_MapFrame);
            // Only OK adds the new grid to both lists; cancelling changes nothing and raises no
            // PageChange.
            if (pGridCrt.ShowDialog() == DialogResult.OK)
            {
                GeoStarCore.IMapGrid pNewGrid = pGridCrt.GetMapGrid();
                m_vArr.Add(pNewGrid);
                lstGrids.Items.Add(pNewGrid.Name);
                cmdDelGrid.Enabled = true;
                cmdGridProp.Enabled = true;
                SendPageChange();
            }
			
		}

		private void cmdDelGrid_Click(object sender, System.EventArgs e)
		{
			if (lstGrids.SelectedItem == null)
			{
				GeoStarDesktop6.CLayout.m_Help.MsgBox("请先选择格网!", "提示");
				return;
			}
			if (MessageBox.Show("是否删除" + lstGrids.SelectedItem.ToString(), "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
			{
				// SelectedIndex gives the same position in m_vArr because the two lists are kept
				// parallel.
				int index = this.lstGrids.SelectedIndex;
				m_vArr.RemoveAt(index);
				this.lstGrids.Items.RemoveAt(index);
                if (lstGrids.Items.Count == 0)
                {
                    cmdDelGrid.Enabled = false;
                    cmdGridProp.Enabled = false;
                }
			}
            // PageChange is raised even when the delete prompt is cancelled.
            SendPageChange();
		}

		private void cmdGridProp_Click(object sender, System.EventArgs e)
		{
			if (lstGrids.SelectedItem == null)
			{
				GeoStarDesktop6.CLayout.m_Help.MsgBox("请先选择格网!", "提示");
				return;
			}
			// The grid object itself goes to the Property dialog in a one-item ArrayList, and no
			// PageChange is raised afterwards.
			object o = m_vArr[lstGrids.SelectedIndex];
			ArrayList arrObj = new ArrayList();
			arrObj.Add(o);
			Layout.Forms.Property frm = new Layout.Forms.Property(GeoStarDesktop6.CLayout.ElementType.Graticul, arrObj);
			frm.ShowDialog();
		}

		public void GetMapFrameGridInfo()
		{
			IMapGrids pGrids = m_Ele as IMapGrids;
			// Clears the element's grids and re-adds them in list order, so deleted grids are
			// dropped and the element's order follows m_vArr.
			pGrids.ClearMapGrids();
			foreach (IMapGrid pGrid in m_vArr)
			{
				pGrids.AddMapGrid(pGrid);
			}
		}

		private void SendPageChange()
		{
			if (PageChangeEvent != null)
				PageChangeEvent(this, null);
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
			this.cmdGridProp = new System.Windows.Forms.Button();
			this.cmdDelGrid = new System.Windows.Forms.Button();
			this.cmdNewGrid = new System.Windows.Forms.Button();
			this.lstGrids = new System.Windows.Forms.ListBox();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.cmdGridProp);
			this.groupBox1.Controls.Add(this.cmdDelGrid);
			this.groupBox1.Controls.Add(this.cmdNewGrid);
			this.groupBox1.Controls.Add(this.lstGrids);
			this.groupBox1.Location = new System.Drawing.Point(3, 3);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(390, 249);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// cmdGridProp
			// 
			this.cmdGridProp.Location = new System.Drawing.Point(312, 90);
			this.cmdGridProp.Name = "cmdGridProp";
			this.cmdGridProp.Size = new System.Drawing.Size(70, 23);
			this.cmdGridProp.TabIndex = 3;
			this.cmdGridProp.Text = "属性";
			this.cmdGridProp.UseVisualStyleBackColor = true;
			this.cmdGridProp.Click += new System.EventHandler(this.cmdGridProp_Click);
			// 
			// cmdDelGrid
			// 
			this.cmdDelGrid.Location = new System.Drawing.Point(312, 51);
			this.cmdDelGrid.Name = "cmdDelGrid";
			this.cmdDelGrid.Size = new System.Drawing.Size(70, 23);
			this.cmdDelGrid.TabIndex = 2;
			this.cmdDelGrid.Text = "删除";
			this.cmdDelGrid.UseVisualStyleBackColor = true;
			this.cmdDelGrid.Click += new System.EventHandler(this.cmdDelGrid_Click);
			// 
			// cmdNewGrid
			// 
			this.cmdNewGrid.Location = new System.Drawing.Point(312, 12);
			this.cmdNewGrid.Name = "cmdNewGrid";
			this.cmdNewGrid.Size = new System.Drawing.Size(70, 23);
			this.cmdNewGrid.TabIndex = 1;
			this.cmdNewGrid.Text = "新建";
			this.cmdNewGrid.UseVisualStyleBackColor = true;
			this.cmdNewGrid.Click += new System.EventHandler(this.cmdNewGrid_Click);
			// 
			// lstGrids
			// 
			this.lstGrids.FormattingEnabled = true;
			this.lstGrids.ItemHeight = 12;
			this.lstGrids.Location = new System.Drawing.Point(6, 12);
			this.lstGrids.Name = "lstGrids";
			this.lstGrids.Size = new System.Drawing.Size(297, 232);
			this.lstGrids.TabIndex = 0;
			// 
			// FC_MapFrameGrid
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBox1);
			this.Name = "FC_MapFrameGrid";
			this.Size = new System.Drawing.Size(396, 255);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

	}
}
