/*
 * Lets the user choose which map layers a legend element shows, and in what order. The constructor
 * gets the current map through the help object's message call and lists its display layers in
 * lsbAll, keyed by name in m_Dic. It preselects in lsbSel the layers that already have legend
 * items. The buttons edit lsbSel and raise PageChange after each change. The legend itself changes
 * only when GetLegendLayerInfo is called, which rebuilds its items from the names in lsbSel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using GeoStarCore;

namespace Layout.FunctionControl
{
	/// <summary>
	/// FC_LegendLayerSelect 的摘要说明。
	/// </summary>
	public class FC_LegendLayerSelect : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.GroupBox groupBox1;
		/// <summary>
		///  变量
		/// </summary>
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button cmdBackAll;
		private System.Windows.Forms.Button cmdBack;
		private System.Windows.Forms.Button cmdToAll;
		private System.Windows.Forms.Button cmdTo;
		public System.Windows.Forms.ListBox lsbSel;
		public System.Windows.Forms.ListBox lsbAll;
		private System.Windows.Forms.Button cmdDown;
		private System.Windows.Forms.Button cmdUp;
		/// <summary>
		/// Maps each listed layer name to its layer object; it is filled only by the constructor,
		/// and GetLegendLayerInfo looks up every lsbSel entry here, so each string in lsbSel must
		/// be a key.
		/// </summary>
		private Dictionary<string, Object> m_Dic = new Dictionary<string, object>();

		/// <summary>
		/// Backing delegate for PageChange, invoked only through SendPageChange.
		/// </summary>
		private System.EventHandler PageChangeEvent;
		/// <summary>
		/// Must be an IMapSurroundFrame whose MapSurround is an IGeoLegend, because both the
		/// constructor and GetLegendLayerInfo cast it directly and would throw otherwise.
		/// </summary>
		private GeoStarCore.IElement m_Ele = null;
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
		public FC_LegendLayerSelect(GeoStarCore.IElement pEle)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			m_Ele = pEle;
			GeoStarCore.IMapSurroundFrame pMapSurround = (GeoStarCore.IMapSurroundFrame)pEle;
			GeoStarCore.IGeoLegend pLegend = (GeoStarCore.IGeoLegend)(pMapSurround.MapSurround);

			GeoStarCore.IMap pMap = GeoStarDesktop6.CLayout.m_Help.SendMessage((GeoStarDesktop6.geoEventType)(int)GeoStarCore.enumGeoMessage.Geo_WM_GET_PREDEFINE, "View", null) as GeoStarCore.IMap;
			System.Collections.ArrayList lstLayer = CommonFun.GetAllLayerFormMap(pMap);
			// With no layers the constructor returns here, so both lists stay empty and the help
			// control added at the end is never created.
			if (lstLayer.Count < 1)
				return;
			System.Collections.ArrayList pLayerList = new System.Collections.ArrayList();
			ILayer pLayer = null;
			IDisplayLayer pDisLayer = null;
			for (int i = 0; i < lstLayer.Count; i++)
			{
				pLayer = lstLayer[i] as GeoStarCore.ILayer;
				pDisLayer = pLayer as GeoStarCore.IDisplayLayer;
				if (pDisLayer == null)
					continue;
				// Layer names are the dictionary keys, so a later display layer with an already
				// listed name is skipped.
				if (m_Dic.ContainsKey(pLayer.Name))
					continue;
				pLayerList.Add(pLayer);
				m_Dic.Add(pLayer.Name, pLayer);
				lsbAll.Items.Add(pLayer.Name);
			}
			lstLayer.Clear();
			GeoStarCore.IGeoLegendItem pGeoLegendItem = null;
			// Legend items are matched to layers by reference; the Contains check keeps a layer
			// that owns several items from being listed twice, and lsbSel follows the order of the
			// legend items.
			for (int i = 0; i < pLegend.ItemCount; i++)
			{
				pGeoLegendItem = pLegend.get_LegendItem(i);
				for (int j = 0; j < pLayerList.Count; j++)
				{
					pLayer = pLayerList[j] as GeoStarCore.ILayer;
					if (pLayer == pGeoLegendItem.Layer && !lsbSel.Items.Contains(pLayer.Name))
					{
						lsbSel.Items.Add(pLayer.Name);
					}
				}
			}
			this.Controls.Add(new DesktopHelp.CCHMHelpControl(GeoStarDesktop6.CLayout.m_Help, 120));
		}

		/// <summary>
		/// Clears every legend item, then walks lsbSel top to bottom and adds one item per renderer
		/// of each layer, so lsbSel's order becomes the legend's order; layers that are not
		/// IFeatureLayer give a null pDisLyr and are skipped.
		/// </summary>
		public void GetLegendLayerInfo()
		{
			GeoStarCore.IMapSurroundFrame pMapSurround = (GeoStarCore.IMapSurroundFrame)m_Ele;
			GeoStarCore.IGeoLegend pLegend = (GeoStarCore.IGeoLegend)(pMapSurround.MapSurround);
			pLegend.ClearItems();
			Dictionary<string, Object> dic = m_Dic;
			GeoStarCore.IFeatureLayer pFLyr = null;
			GeoStarCore.IDisplayLayer pDisLyr = null;
			GeoStarCore.IFeatureRenderer pFRend = null;
			GeoStarCore.IGeoLegendInfo pLedInfo = null;
			GeoStarCore.IGeoLegendItem pLegItem = null;
			foreach (Object obj in this.lsbSel.Items)
			{
				pFLyr = dic[obj.ToString()] as GeoStarCore.IFeatureLayer;
				pDisLyr = pFLyr as GeoStarCore.IDisplayLayer;
				if (pDisLyr != null)
				{
					for (int i = 0; i < pDisLyr.RendererCount; i++)
					{
						pFRend = pDisLyr.get_Renderer(i) as GeoStarCore.IFeatureRenderer;
						pLedInfo = pFRend as GeoStarCore.IGeoLegendInfo;
						// Each item comes from the renderer's IGeoLegendInfo, and its layer, name
						// and title text are all set to this layer before it is added.
						pLegItem = pLedInfo.LegendItem;
						pLegItem.Layer = pFLyr;
						pLegItem.Name = pFLyr.Name;
						pLegItem.LayernameSymbol.Text = pFLyr.Name;
						pLegend.AddItem(pLegItem as GeoStarCore.GeoLegendItem);
					}
				}
			}
			pLegend.LegendColumns = pLegend.LegendColumns; //重算大小
		}

		/// <summary>
		/// Copies the highlighted names into lsbSel, skipping names already there; lsbAll is never
		/// changed, so a layer can be added again after being removed.
		/// </summary>
		private void cmdTo_Click(object sender, System.EventArgs e)
		{
			foreach (Object obj in this.lsbAll.SelectedItems)
			{
				if (!this.lsbSel.Items.Contains(obj))
					this.lsbSel.Items.Add(obj);
			}
			SendPageChange();
		}

		private void cmdToAll_Click(object sender, System.EventArgs e)
		{
			foreach (Object obj in this.lsbAll.Items)
			{
				if (!this.lsbSel.Items.Contains(obj))
					this.lsbSel.Items.Add(obj);
			}
			SendPageChange();
		}

		/// <summary>
		/// The selection is copied to alst first, because removing items while enumerating
		/// SelectedItems would change the collection being walked.
		/// </summary>
		private void cmdBack_Click(object sender, System.EventArgs e)
		{
			ArrayList alst = new ArrayList();
			foreach (Object obj in this.lsbSel.SelectedItems)
			{
				alst.Add(obj);
			}
			foreach (Object obj in alst)
			{
				this.lsbSel.Items.Remove(obj);
			}
			SendPageChange();
		}

		private void cmdBackAll_Click(object sender, System.EventArgs e)
		{
			this.lsbSel.Items.Clear();
			SendPageChange();
		}

		/// <summary>
		/// Moves each selected item up one place, taking them in selection order; an item already
		/// at index 0 stays put.
		/// </summary>
		private void cmdUp_Click(object sender, System.EventArgs e)
		{
			ArrayList alst = new ArrayList();
			foreach (Object obj in this.lsbSel.SelectedItems)
			{
				alst.Add(obj);
			}
			// Example: with A,B,C and B,C selected, B goes from 1 to 0 giving B,A,C, then C goes
			// from 2 to 1 giving B,C,A; re-adding to SelectedItems restores the highlight that
			// Remove cleared.
			int s;
			foreach (Object obj in alst)
			{
				s = lsbSel.Items.IndexOf(obj);
				if (s > 0)
				{
					lsbSel.Items.Remove(obj);
					lsbSel.Items.Insert(s - 1, obj);
					this.lsbSel.SelectedItems.Add(obj);
				}
			}
			SendPageChange();
		}

		/// <summary>
		/// Records each selected item's old index, removes all of them, then reinserts each at old
		/// index + 1, or at the old index when that is now past the end. Example: A,B,C with A
		/// selected gives preSel [0]; B,C remain, 0 &lt; 2, so A is inserted at 1, giving B,A,C.
		/// With C selected, preSel is [2] and 2 &lt; 2 fails, so C is inserted back at 2 and stays
		/// last.
		/// </summary>
		private void cmdDown_Click(object sender, System.EventArgs e)
		{
			ArrayList alst = new ArrayList();
			foreach (Object obj in this.lsbSel.SelectedItems)
			{
				alst.Add(obj);
			}
			int[] preSel = new int[alst.Count];
			for (int i = 0; i < alst.Count; i++)
			{
				preSel[i] = lsbSel.Items.IndexOf(alst[i]);
			}
			foreach (Object obj in alst)
			{
				lsbSel.Items.Remove(obj);
			}
			for (int i = 0; i < alst.Count; i++)
			{
				if (preSel[i] < lsbSel.Items.Count)
					lsbSel.Items.Insert(preSel[i] + 1, alst[i]);
				else
					lsbSel.Items.Insert(preSel[i], alst[i]);
				this.lsbSel.SelectedItems.Add(alst[i]);
			}
			SendPageChange();
		}

		/// <summary>
		/// Raises PageChange with null EventArgs; it does nothing when no handler is attached.
		/// </summary>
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
			this.cmdDown = new System.Windows.Forms.Button();
			this.cmdUp = new System.Windows.Forms.Button();
			this.cmdBackAll = new System.Windows.Forms.Button();
			this.cmdBack = new System.Windows.Forms.Button();
			this.cmdToAll = new System.Windows.Forms.Button();
			this.cmdTo = new System.Windows.Forms.Button();
			this.lsbSel = new System.Windows.Forms.ListBox();
			this.lsbAll = new System.Windows.Forms.ListBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.cmdDown);
			this.groupBox1.Controls.Add(this.cmdUp);
			this.groupBox1.Controls.Add(this.cmdBackAll);
			this.groupBox1.Controls.Add(this.cmdBack);
			this.groupBox1.Controls.Add(this.cmdToAll);
			this.groupBox1.Controls.Add(this.cmdTo);
			this.groupBox1.Controls.Add(this.lsbSel);
			this.groupBox1.Controls.Add(this.lsbAll);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Location = new System.Drawing.Point(3, 15);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(390, 211);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// cmdDown
			// 
			this.cmdDown.Location = new System.Drawing.Point(335, 68);
			this.cmdDown.Name = "cmdDown";
			this.cmdDown.Size = new System.Drawing.Size(50, 23);
			this.cmdDown.TabIndex = 9;
			this.cmdDown.Text = "下移";
			this.cmdDown.UseVisualStyleBackColor = true;
			this.cmdDown.Click += new System.EventHandler(this.cmdDown_Click);
			// 
			// cmdUp
			// 
			this.cmdUp.Location = new System.Drawing.Point(335, 35);
			this.cmdUp.Name = "cmdUp";
			this.cmdUp.Size = new System.Drawing.Size(50, 23);
			this.cmdUp.TabIndex = 8;
			this.cmdUp.Text = "上移";
			this.cmdUp.UseVisualStyleBackColor = true;
			this.cmdUp.Click += new System.EventHandler(this.cmdUp_Click);
			// 
			// cmdBackAll
			// 
			this.cmdBackAll.Location = new System.Drawing.Point(141, 171);
			this.cmdBackAll.Name = "cmdBackAll";
			this.cmdBackAll.Size = new System.Drawing.Size(50, 23);
			this.cmdBackAll.TabIndex = 7;
			this.cmdBackAll.Text = "<<";
			this.cmdBackAll.UseVisualStyleBackColor = true;
			this.cmdBackAll.Click += new System.EventHandler(this.cmdBackAll_Click);
			// 
			// cmdBack
			// 
			this.cmdBack.Location = new System.Drawing.Point(141, 138);
			this.cmdBack.Name = "cmdBack";
			this.cmdBack.Size = new System.Drawing.Size(50, 23);
			this.cmdBack.TabIndex = 6;
			this.cmdBack.Text = "<";
			this.cmdBack.UseVisualStyleBackColor = true;
			this.cmdBack.Click += new System.EventHandler(this.cmdBack_Click);
			// 
			// cmdToAll
			// 
			this.cmdToAll.Location = new System.Drawing.Point(142, 68);
			this.cmdToAll.Name = "cmdToAll";
			this.cmdToAll.Size = new System.Drawing.Size(50, 23);
			this.cmdToAll.TabIndex = 5;
			this.cmdToAll.Text = ">>";
			this.cmdToAll.UseVisualStyleBackColor = true;
			this.cmdToAll.Click += new System.EventHandler(this.cmdToAll_Click);
			// 
			// cmdTo
			// 
			this.cmdTo.Location = new System.Drawing.Point(141, 35);
			this.cmdTo.Name = "cmdTo";
			this.cmdTo.Size = new System.Drawing.Size(50, 23);
			this.cmdTo.TabIndex = 4;
			this.cmdTo.Text = ">";
			this.cmdTo.UseVisualStyleBackColor = true;
			this.cmdTo.Click += new System.EventHandler(this.cmdTo_Click);
			// 
			// lsbSel
			// 
			this.lsbSel.FormattingEnabled = true;
			this.lsbSel.ItemHeight = 12;
			this.lsbSel.Location = new System.Drawing.Point(199, 35);
			this.lsbSel.Name = "lsbSel";
			this.lsbSel.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.lsbSel.Size = new System.Drawing.Size(128, 160);
			this.lsbSel.TabIndex = 3;
			// 
			// lsbAll
			// 
			this.lsbAll.FormattingEnabled = true;
			this.lsbAll.ItemHeight = 12;
			this.lsbAll.Location = new System.Drawing.Point(5, 35);
			this.lsbAll.Name = "lsbAll";
			this.lsbAll.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.lsbAll.Size = new System.Drawing.Size(128, 160);
			this.lsbAll.TabIndex = 2;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(199, 16);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(59, 12);
			this.label2.TabIndex = 1;
			this.label2.Text = "选择图层:";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(5, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(59, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "当前图层:";
			// 
			// FC_LegendLayerSelect
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBox1);
			this.Name = "FC_LegendLayerSelect";
			this.Size = new System.Drawing.Size(396, 255);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

	}
}
