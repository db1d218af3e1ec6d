using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace layout
{
	public partial class SKPLayoutSettings
	{
		private int m_cameraPanelHeight;
		private int m_effectsPanelHeight;

		/// <summary>
		/// The sections of the 3D model inspector, with the tags section below them; it follows
		/// the engine's render, auto-render and scale list notifications.
		/// </summary>
		public unsafe SKPLayoutSettings(SKPAttribsForm attribsForm)
		{
			m_pSKPAttribsForm = attribsForm;
			InitializeComponent();
			m_highlightColor = SystemColors.Highlight;
			expandedImage = (Bitmap)collapseCameraButton.Image;
			if (expandedImage != null)
			{
				collapsedImage = (Bitmap)expandedImage.Clone();
				collapsedImage.RotateFlip(RotateFlipType.Rotate270FlipNone);
			}
			m_cameraPanelHeight = cameraPanel.Height;
			m_effectsPanelHeight = effectsPanel.Height;
			renderingProgress.Visible = false;
			foreach (string value in new[] { "0.5", "1", "2", "3", "5" })
			{
				dashWidthCMB.Items.Add(value);
				dashScaleCMB.Items.Add(value);
			}
			m_pSKPTagSettings = new SKPTagSettings(this);
			Panel tagsContent = m_pSKPTagSettings.GetContentPanel();
			tagsContent.Location = Point.Empty;
			tagsPanel.Controls.Add(tagsContent);
			tagsPanel.Height = tagsContent.Height;
			tableLayoutPanel1.Controls.Add(tagsPanel, 0, 3);
			Module1.ObserveWhileAlive(this, Module1.RenderStoppedNotification, OnStopRender);
			Module1.ObserveWhileAlive(this, Module1.AutoRenderChangedNotification, OnAutoUpdateChanged);
			Module1.ObserveWhileAlive(this, Module1.ScalesChangedNotification, PopulateScaleValues);
			SetModel(null, null);
		}

		/// <summary>
		/// Shows the settings of the model on the view (the controls are disabled without one);
		/// the controls do not write back meanwhile.
		/// </summary>
		public unsafe void SetModel(PageViewController* pageViewController, SkpModelRef* modelRef)
		{
			m_pageViewController = pageViewController;
			m_skpModelRef = modelRef;
			m_ConfiguringUI = true;
			contentPanel.Enabled = modelRef != null;
			m_pSKPTagSettings.SetModel(modelRef);
			if (modelRef != null)
			{
				SkpModel model = modelRef->Model;
				fileNameLabel.Text = model.Path;
				if (!SameItems(sceneList, model.Scenes))
				{
					sceneList.Items.Clear();
					sceneList.Items.AddRange(model.Scenes.ToArray());
				}
				sceneList.SelectedIndex = model.Scene;
				standardViewsCB.SelectedIndex = model.StandardView;
				orthoCB.Checked = model.Ortho;
				constantSizeCB.Checked = model.ConstantSize;
				PopulateScaleValues(modelRef);
				scaleValues.Enabled = model.Ortho && !model.Locked;
				foreach (Control control in new Control[] { sceneList, standardViewsCB, orthoCB, constantSizeCB, resetCameraButton })
					control.Enabled = !model.Locked;
				lockButton.BackColor = model.Locked ? m_highlightColor : SystemColors.Control;
				ToolStripMenuItem[] modes = { vectorToolStripMenuItem, rasterToolStripMenuItem, hybridToolStripMenuItem };
				for (int i = 0; i < modes.Length; i++)
					modes[i].Checked = i == model.RenderMode;
				vectorPopupMenuButton.Text = modes[model.RenderMode].Text;
				m_currentDashWidth = (float)model.DashWidth;
				m_currentDashScale = (float)model.DashScale;
				m_inSetDashWidthText = m_inSetDashScaleText = true;
				dashWidthCMB.Text = m_oldDashWidth = model.DashWidth.ToString(CultureInfo.CurrentCulture);
				dashScaleCMB.Text = m_oldDashScale = model.DashScale.ToString(CultureInfo.CurrentCulture);
				m_inSetDashWidthText = m_inSetDashScaleText = false;
				shadowsCB.Checked = model.Shadows;
				datePicker.Value = model.ShadowTime.Date;
				timePicker.Value = model.ShadowTime;
				datePicker.Enabled = timePicker.Enabled = model.Shadows;
				fogCB.Checked = model.Fog;
				overrideFogColorCB.Checked = model.OverrideFogColor;
				overrideFogColorCB.Enabled = model.Fog;
				fogColorPanel.ForeColor = model.FogColor;
				fogColorPanel.Enabled = model.Fog && model.OverrideFogColor;
			}
			else
			{
				fileNameLabel.Text = "";
				sceneList.Items.Clear();
				sceneList.Text = "";
			}
			m_ConfiguringUI = false;
			SetAutoButtonState();
		}

		/// <summary>
		/// A control changed a setting of the model: the model takes it (rendering at once with
		/// auto-render on), its view redraws and the controls show the new state.
		/// </summary>
		private unsafe void Apply(Action<SkpModel> change)
		{
			if (m_ConfiguringUI || m_skpModelRef == null)
				return;
			change(m_skpModelRef->Model);
			m_skpModelRef->Model.Changed();
			m_pageViewController->Redraw(false, true);
			SetModel(m_pageViewController, m_skpModelRef);
		}

		/// <summary>The tags section changed a tag's visibility or line style.</summary>
		public void TagsChanged()
		{
			Apply(delegate { });
		}

		/// <summary>The tags section was collapsed or expanded.</summary>
		public void SetTagsHeight(int height)
		{
			tagsPanel.Height = height;
			AdjustFormHeight();
		}

		/// <summary>Auto shows whether models render as they change; Render is there for a model that waits.</summary>
		private unsafe void SetAutoButtonState()
		{
			m_ConfiguringUI = true;
			autoRenderCB.Checked = LayoutGlobals.GetAutoRender();
			applyButton.Enabled = m_skpModelRef != null && m_skpModelRef->Model.NeedsRender;
			m_ConfiguringUI = false;
		}

		/// <summary>The scale list, showing the model's scale (which may be one typed in).</summary>
		private unsafe void PopulateScaleValues(SkpModelRef* modelRef)
		{
			bool configuring = m_ConfiguringUI;
			m_ConfiguringUI = true;
			if (!SameItems(scaleValues, Module1.Scales))
			{
				scaleValues.Items.Clear();
				foreach (string scale in Module1.Scales)
					scaleValues.Items.Add(new ScaleListItem(scale, ParseScale(scale)));
			}
			scaleValues.Text = modelRef->Model.Scale;
			m_ConfiguringUI = configuring;
		}

		/// <summary>Whether the list shows these entries already (it is not refilled from its own events).</summary>
		private static bool SameItems(ComboBox combo, System.Collections.Generic.IList<string> entries)
		{
			bool same = combo.Items.Count == entries.Count;
			for (int i = 0; same && i < entries.Count; i++)
				same = combo.Items[i].ToString() == entries[i];
			return same;
		}

		/// <summary>"paper:model" as paper / model; 0 when the text is not such a scale.</summary>
		private static float ParseScale(string text)
		{
			string[] parts = text.Split(':');
			float paper, model;
			if (parts.Length == 2 && float.TryParse(parts[0], out paper) && float.TryParse(parts[1], out model) && paper > 0 && model > 0)
				return paper / model;
			return 0;
		}

		/// <summary>The typed scale becomes the model's; text that is not a scale is replaced by the model's.</summary>
		private unsafe void CommitTypedScale()
		{
			if (m_ConfiguringUI || m_skpModelRef == null || scaleValues.Text == m_skpModelRef->Model.Scale)
				return;
			string text = scaleValues.Text.Replace(" ", "");
			if (ParseScale(text) > 0)
				Apply(m => m.Scale = text);
			else
				SetModel(m_pageViewController, m_skpModelRef);
		}

		/// <summary>Collapses a section to its title bar, or expands it again.</summary>
		private void ToggleSection(Panel panel, Button button, ref bool collapsed, int expandedHeight)
		{
			collapsed = !collapsed;
			button.Image = collapsed ? collapsedImage : expandedImage;
			panel.Height = collapsed ? LayoutGlobals.InspectorCollapsedHeight + 4 : expandedHeight;
			AdjustFormHeight();
		}

		private void collapseCameraButton_Click(object sender, EventArgs e)
		{
			ToggleSection(cameraPanel, collapseCameraButton, ref m_cameraPanelCollapsed, m_cameraPanelHeight);
		}

		private void collapseEffectsButton_Click(object sender, EventArgs e)
		{
			ToggleSection(effectsPanel, collapseEffectsButton, ref m_effectsPanelCollapsed, m_effectsPanelHeight);
		}

		private void constantSizeCB_CheckedChanged(object sender, EventArgs e)
		{
			Apply(m => m.ConstantSize = constantSizeCB.Checked);
		}

		/// <summary>A positive number, or NaN.</summary>
		private static double ParseDash(string text)
		{
			double value;
			return double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out value) && value > 0 ? value : double.NaN;
		}

		private void dashScaleCMB_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!m_inSetDashScaleText && dashScaleCMB.SelectedIndex >= 0)
				Apply(m => m.DashScale = ParseDash((string)dashScaleCMB.SelectedItem));
		}

		private void dashWidthCMB_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!m_inSetDashWidthText && dashWidthCMB.SelectedIndex >= 0)
				Apply(m => m.DashWidth = ParseDash((string)dashWidthCMB.SelectedItem));
		}

		/// <summary>Text that is not a positive number goes back to the width it had.</summary>
		private void dashWidthCMB_Validating(object sender, CancelEventArgs e)
		{
			if (double.IsNaN(ParseDash(dashWidthCMB.Text)))
				dashWidthCMB.Text = m_oldDashWidth;
		}

		private void dashWidthCMB_Validated(object sender, EventArgs e)
		{
			double width = ParseDash(dashWidthCMB.Text);
			if (!double.IsNaN(width) && width != m_currentDashWidth)
				Apply(m => m.DashWidth = width);
		}

		/// <summary>A positive number becomes the dash scale; other text goes back to the scale it had.</summary>
		private void dashScaleCMB_Validating(object sender, CancelEventArgs e)
		{
			double scale = ParseDash(dashScaleCMB.Text);
			if (double.IsNaN(scale))
			{
				m_NoSync = true;
				dashScaleCMB.Text = m_oldDashScale;
				m_NoSync = false;
			}
			else if (scale != m_currentDashScale)
				Apply(m => m.DashScale = scale);
		}

		/// <summary>The shadows' date comes from the date picker, their time of day from the time picker.</summary>
		private void datePicker_ValueChanged(object sender, EventArgs e)
		{
			Apply(m => m.ShadowTime = datePicker.Value.Date + timePicker.Value.TimeOfDay);
		}

		private void fogCB_CheckedChanged(object sender, EventArgs e)
		{
			Apply(m => m.Fog = fogCB.Checked);
		}

		/// <summary>The colour well takes the colour inspector's colours, so the inspector is shown.</summary>
		private void fogColorPanel_Activated(object sender, EventArgs e)
		{
			m_pSKPAttribsForm.GetMainForm().ShowInspector("colors");
		}

		private void fogColorPanel_ColorChange(object sender, EventArgs e)
		{
			Apply(m => m.FogColor = fogColorPanel.ForeColor);
		}

		/// <summary>The colour was applied as it changed.</summary>
		private void fogColorPanel_Deactivated(object sender, EventArgs e)
		{
		}

		private void vectorToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Apply(m => m.RenderMode = 0);
		}

		private void rasterToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Apply(m => m.RenderMode = 1);
		}

		private void hybridToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Apply(m => m.RenderMode = 2);
		}

		/// <summary>A locked model keeps its camera: the camera settings are disabled.</summary>
		private void lockButton_Click(object sender, EventArgs e)
		{
			Apply(m => m.Locked = !m.Locked);
		}

		private void orthoCB_CheckedChanged(object sender, EventArgs e)
		{
			Apply(m => m.Ortho = orthoCB.Checked);
		}

		private void overrideFogColorCB_CheckedChanged(object sender, EventArgs e)
		{
			Apply(m => m.OverrideFogColor = overrideFogColorCB.Checked);
		}

		private void resetAllButton_Click(object sender, EventArgs e)
		{
			Apply(m => m.ResetAll());
		}

		private void resetCameraButton_Click(object sender, EventArgs e)
		{
			Apply(m => m.ResetCamera());
		}

		private void resetEffectsButton_Click(object sender, EventArgs e)
		{
			Apply(m => m.ResetEffects());
		}

		private void scaleValues_LostFocus(object sender, EventArgs e)
		{
			CommitTypedScale();
		}

		private void scaleValues_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (scaleValues.SelectedIndex >= 0)
				Apply(m => m.Scale = scaleValues.SelectedItem.ToString());
		}

		/// <summary>Enter takes the typed scale, Escape brings back the model's.</summary>
		private unsafe void scaleValues_OnKeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				CommitTypedScale();
				e.Handled = true;
			}
			else if (e.KeyChar == (char)27 && m_skpModelRef != null)
			{
				SetModel(m_pageViewController, m_skpModelRef);
				e.Handled = true;
			}
		}

		private void sceneList_SelectedIndexChanged(object sender, EventArgs e)
		{
			Apply(m => m.Scene = sceneList.SelectedIndex);
		}

		private void shadowsCB_CheckedChanged(object sender, EventArgs e)
		{
			Apply(m => m.Shadows = shadowsCB.Checked);
		}

		private void standardViewsCB_SelectedIndexChanged(object sender, EventArgs e)
		{
			Apply(m => m.StandardView = standardViewsCB.SelectedIndex);
		}
	}
}
