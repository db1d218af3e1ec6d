/*
 * Inspector page for a placed model: the partial class builds render, camera and effects sections
 * of WinForms controls, wires their events, and sizes the hosting "skpModel" inspector to fit
 * them. Button and menu handlers mostly forward to static LayoutGlobals calls, such as rendering,
 * relinking and updating the model reference. AdjustFormHeight runs SetPanelMinimumHeight before
 * setting the inspector's height, and both read the main form through m_pSKPAttribsForm. Whether
 * the tag settings are collapsed decides the minimum height and whether a content resize re-sums
 * the table height.
 */
namespace layout
{
	using Dorviza.InspectorManagement;
	using dorviza.colorui;
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	public partial class SKPLayoutSettings : BaseInspectorForm
	{
		public void AdjustFormHeight()
		{
			// The early return also guards SetPanelMinimumHeight, which calls GetMainForm without
			// its own null check.
			if (m_pSKPAttribsForm == null || m_pSKPAttribsForm.GetMainForm() == null)
			{
				return;
			}

			SetPanelMinimumHeight();
			MainForm mainForm = m_pSKPAttribsForm.GetMainForm();
			ucInspector inspector = mainForm.GetInspectorAnyTray("skpModel");
			if (inspector == null)
			{
				return;
			}

			// A minimized inspector gets the fixed collapsed height; otherwise its height is the
			// chrome plus all five section panels, and the table is sized to the panels alone.
			if (inspector.IsMinimized)
			{
				inspector.Height = LayoutGlobals.InspectorCollapsedHeight;
			}
			else
			{
				int panelsHeight = renderPanel.Height + cameraPanel.Height + effectsPanel.Height + stylesPanel.Height + tagsPanel.Height;
				inspector.Height = LayoutGlobals.InspectorChromeHeight + panelsHeight;
				tableLayoutPanel1.Height = panelsHeight;
			}

			if (inspector.ParentTray != null)
			{
				// Repaints the tray so it reflects the new inspector height.
				inspector.ParentTray.Invalidate();
			}
		}

		/// <summary>
		/// Does nothing until a model reference is stored; the object argument is not read, and the
		/// stored reference goes to the other overload.
		/// </summary>
		public unsafe void PopulateScaleValues(object obj)
		{
			if (m_skpModelRef != null)
			{
				PopulateScaleValues(m_skpModelRef);
			}
		}

		public virtual Panel GetContentPanel()
		{
			return contentPanel;
		}

		/// <summary>
		/// Hides the marquee progress bar when rendering ends and refreshes the auto-render button
		/// state.
		/// </summary>
		public void OnStopRender(object objArg)
		{
			renderingProgress.Visible = false;
			SetAutoButtonState();
		}

		public void OnAutoUpdateChanged(object objArg)
		{
			SetAutoButtonState();
		}

		/// <summary>
		/// Each sub-settings object is released only if it was created.
		/// </summary>
		public void ReleaseResources()
		{
			if (m_pSKPStyleSettings != null)
			{
				m_pSKPStyleSettings.ReleaseResources();
			}
			if (m_pSKPTagSettings != null)
			{
				m_pSKPTagSettings.ReleaseResources();
			}
		}

		public Color GetHighlightColor()
		{
			return m_highlightColor;
		}

		/// <summary>
		/// Example: panels 100+80+60+40 = 280, chrome 30, collapsed tags 24 gives a minimum height
		/// of 334; expanded tags use ExpandedTagsMinHeight instead.
		/// </summary>
		private void SetPanelMinimumHeight()
		{
			MainForm mainForm = m_pSKPAttribsForm.GetMainForm();
			ucInspector inspector = mainForm.GetInspectorAnyTray("skpModel");
			if (inspector == null)
			{
				return;
			}

			int tagsHeight;
			if (m_pSKPTagSettings != null && !m_pSKPTagSettings.IsCollapsed())
			{
				tagsHeight = LayoutGlobals.ExpandedTagsMinHeight;
			}
			else
			{
				tagsHeight = LayoutGlobals.InspectorCollapsedHeight;
			}

			int panelsHeight = renderPanel.Height + cameraPanel.Height + effectsPanel.Height + stylesPanel.Height;
			inspector.MinHeight = panelsHeight + LayoutGlobals.InspectorChromeHeight + tagsHeight;
		}

		/// <summary>
		/// Creates every control, suspends layout on each container while children are added, and
		/// applies localized resources for position, size and text. The date and time pickers share
		/// one ValueChanged handler, and the vector menu is owned by components so that Dispose
		/// releases it.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(SKPLayoutSettings));
			contentPanel = new Panel();
			tableLayoutPanel1 = new TableLayoutPanel();
			renderPanel = new Panel();
			viewportDivider = new Panel();
			sceneLabel = new Label();
			lineScaleLabel = new Label();
			viewportLabel = new Label();
			applyButton = new Button();
			dashWidthCMB = new ComboBox();
			lockButton = new Button();
			autoRenderCB = new CheckBox();
			dashScaleCMB = new ComboBox();
			vectorPopupMenuButton = new Button();
			sceneList = new ComboBox();
			renderingProgress = new ProgressBar();
			resetAllButton = new Button();
			cameraPanel = new Panel();
			cameraDivider = new Panel();
			cameraLabel = new Label();
			constantSizeCB = new CheckBox();
			standardViewsLabel = new Label();
			orthoCB = new CheckBox();
			standardViewsCB = new ComboBox();
			collapseCameraButton = new Button();
			scaleValues = new ComboBox();
			resetCameraButton = new Button();
			effectsPanel = new Panel();
			effectsDivider = new Panel();
			effectsLabel = new Label();
			shadowsCB = new CheckBox();
			fogCB = new CheckBox();
			datePicker = new DateTimePicker();
			timePicker = new DateTimePicker();
			fogColorPanel = new ColorPanel();
			overrideFogColorCB = new CheckBox();
			collapseEffectsButton = new Button();
			resetEffectsButton = new Button();
			updateButton = new Button();
			relinkButton = new Button();
			fileNameLabel = new Label();
			stylesPanel = new Panel();
			tagsPanel = new Panel();
			vectorModeMenuStrip = new ContextMenuStrip(components);
			vectorToolStripMenuItem = new ToolStripMenuItem();
			rasterToolStripMenuItem = new ToolStripMenuItem();
			hybridToolStripMenuItem = new ToolStripMenuItem();
			contentPanel.SuspendLayout();
			tableLayoutPanel1.SuspendLayout();
			renderPanel.SuspendLayout();
			cameraPanel.SuspendLayout();
			effectsPanel.SuspendLayout();
			vectorModeMenuStrip.SuspendLayout();
			SuspendLayout();

			// contentPanel
			contentPanel.Controls.Add(tableLayoutPanel1);
			contentPanel.Controls.Add(updateButton);
			contentPanel.Controls.Add(relinkButton);
			contentPanel.Controls.Add(fileNameLabel);
			contentPanel.Resize += new EventHandler(contentPanel_Resize);
			resources.ApplyResources(contentPanel, "contentPanel");
			contentPanel.Name = "contentPanel";

			// tableLayoutPanel1
			resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
			tableLayoutPanel1.Controls.Add(renderPanel, 0, 0);
			tableLayoutPanel1.Controls.Add(cameraPanel, 0, 1);
			tableLayoutPanel1.Controls.Add(effectsPanel, 0, 2);
			tableLayoutPanel1.Name = "tableLayoutPanel1";

			// renderPanel
			resources.ApplyResources(renderPanel, "renderPanel");
			renderPanel.Controls.Add(viewportDivider);
			renderPanel.Controls.Add(sceneLabel);
			renderPanel.Controls.Add(lineScaleLabel);
			renderPanel.Controls.Add(viewportLabel);
			renderPanel.Controls.Add(applyButton);
			renderPanel.Controls.Add(dashWidthCMB);
			renderPanel.Controls.Add(lockButton);
			renderPanel.Controls.Add(autoRenderCB);
			renderPanel.Controls.Add(dashScaleCMB);
			renderPanel.Controls.Add(vectorPopupMenuButton);
			renderPanel.Controls.Add(sceneList);
			renderPanel.Controls.Add(renderingProgress);
			renderPanel.Controls.Add(resetAllButton);
			renderPanel.Name = "renderPanel";

			// viewportDivider
			resources.ApplyResources(viewportDivider, "viewportDivider");
			viewportDivider.BackColor = Color.FromArgb(136, 136, 136);
			viewportDivider.Name = "viewportDivider";

			// sceneLabel
			resources.ApplyResources(sceneLabel, "sceneLabel");
			sceneLabel.Name = "sceneLabel";

			// lineScaleLabel
			resources.ApplyResources(lineScaleLabel, "lineScaleLabel");
			lineScaleLabel.Name = "lineScaleLabel";

			// viewportLabel
			resources.ApplyResources(viewportLabel, "viewportLabel");
			viewportLabel.Name = "viewportLabel";

			// applyButton
			resources.ApplyResources(applyButton, "applyButton");
			applyButton.Name = "applyButton";
			applyButton.Click += new EventHandler(OnApplyButton_Click);

			// dashWidthCMB
			resources.ApplyResources(dashWidthCMB, "dashWidthCMB");
			dashWidthCMB.FormattingEnabled = true;
			dashWidthCMB.Name = "dashWidthCMB";
			dashWidthCMB.SelectedIndexChanged += new EventHandler(dashWidthCMB_SelectedIndexChanged);
			dashWidthCMB.MouseWheel += new MouseEventHandler(listControl_OnMouseWheel);
			dashWidthCMB.KeyPress += new KeyPressEventHandler(dashWidthCMB_KeyPress);
			dashWidthCMB.Validating += new CancelEventHandler(dashWidthCMB_Validating);
			dashWidthCMB.Validated += new EventHandler(dashWidthCMB_Validated);

			// lockButton
			resources.ApplyResources(lockButton, "lockButton");
			lockButton.Name = "lockButton";
			lockButton.UseVisualStyleBackColor = true;
			lockButton.Click += new EventHandler(lockButton_Click);

			// autoRenderCB
			resources.ApplyResources(autoRenderCB, "autoRenderCB");
			autoRenderCB.Name = "autoRenderCB";
			autoRenderCB.UseVisualStyleBackColor = true;
			autoRenderCB.Click += new EventHandler(autoUpdate_Click);

			// dashScaleCMB
			resources.ApplyResources(dashScaleCMB, "dashScaleCMB");
			dashScaleCMB.FormattingEnabled = true;
			dashScaleCMB.Name = "dashScaleCMB";
			dashScaleCMB.SelectedIndexChanged += new EventHandler(dashScaleCMB_SelectedIndexChanged);
			dashScaleCMB.MouseWheel += new MouseEventHandler(listControl_OnMouseWheel);
			dashScaleCMB.KeyPress += new KeyPressEventHandler(dashScaleCMB_KeyPress);
			dashScaleCMB.Validating += new CancelEventHandler(dashScaleCMB_Validating);

			// vectorPopupMenuButton
			resources.ApplyResources(vectorPopupMenuButton, "vectorPopupMenuButton");
			vectorPopupMenuButton.Name = "vectorPopupMenuButton";
			vectorPopupMenuButton.UseVisualStyleBackColor = true;
			vectorPopupMenuButton.Click += new EventHandler(vectorPopupMenuButton_Click);

			// sceneList
			resources.ApplyResources(sceneList, "sceneList");
			sceneList.Name = "sceneList";
			sceneList.DropDown += new EventHandler(sceneList_DropDown);
			sceneList.SelectedIndexChanged += new EventHandler(sceneList_SelectedIndexChanged);
			sceneList.MouseWheel += new MouseEventHandler(listControl_OnMouseWheel);

			// renderingProgress
			resources.ApplyResources(renderingProgress, "renderingProgress");
			renderingProgress.Name = "renderingProgress";
			renderingProgress.Style = ProgressBarStyle.Marquee;

			// resetAllButton
			resources.ApplyResources(resetAllButton, "resetAllButton");
			resetAllButton.Name = "resetAllButton";
			resetAllButton.UseVisualStyleBackColor = true;
			resetAllButton.Click += new EventHandler(resetAllButton_Click);

			// cameraPanel
			resources.ApplyResources(cameraPanel, "cameraPanel");
			cameraPanel.Controls.Add(cameraDivider);
			cameraPanel.Controls.Add(cameraLabel);
			cameraPanel.Controls.Add(constantSizeCB);
			cameraPanel.Controls.Add(standardViewsLabel);
			cameraPanel.Controls.Add(orthoCB);
			cameraPanel.Controls.Add(standardViewsCB);
			cameraPanel.Controls.Add(collapseCameraButton);
			cameraPanel.Controls.Add(scaleValues);
			cameraPanel.Controls.Add(resetCameraButton);
			cameraPanel.Name = "cameraPanel";

			// cameraDivider
			resources.ApplyResources(cameraDivider, "cameraDivider");
			cameraDivider.BackColor = Color.FromArgb(136, 136, 136);
			cameraDivider.Name = "cameraDivider";

			// cameraLabel
			resources.ApplyResources(cameraLabel, "cameraLabel");
			cameraLabel.Name = "cameraLabel";

			// constantSizeCB
			resources.ApplyResources(constantSizeCB, "constantSizeCB");
			constantSizeCB.Name = "constantSizeCB";
			constantSizeCB.UseVisualStyleBackColor = true;
			constantSizeCB.CheckedChanged += new EventHandler(constantSizeCB_CheckedChanged);

			// standardViewsLabel
			resources.ApplyResources(standardViewsLabel, "standardViewsLabel");
			standardViewsLabel.Name = "standardViewsLabel";

			// orthoCB
			resources.ApplyResources(orthoCB, "orthoCB");
			orthoCB.Name = "orthoCB";
			orthoCB.UseVisualStyleBackColor = true;
			orthoCB.CheckedChanged += new EventHandler(orthoCB_CheckedChanged);

			// standardViewsCB
			resources.ApplyResources(standardViewsCB, "standardViewsCB");
			standardViewsCB.Items.AddRange(new object[]
			{
				resources.GetString("standardViewsCB.Items"),
				resources.GetString("standardViewsCB.Items1"),
				resources.GetString("standardViewsCB.Items2"),
				resources.GetString("standardViewsCB.Items3"),
				resources.GetString("standardViewsCB.Items4"),
				resources.GetString("standardViewsCB.Items5"),
				resources.GetString("standardViewsCB.Items6"),
				resources.GetString("standardViewsCB.Items7"),
				resources.GetString("standardViewsCB.Items8")
			});
			standardViewsCB.Name = "standardViewsCB";
			standardViewsCB.SelectedIndexChanged += new EventHandler(standardViewsCB_SelectedIndexChanged);
			standardViewsCB.MouseWheel += new MouseEventHandler(listControl_OnMouseWheel);

			// collapseCameraButton
			resources.ApplyResources(collapseCameraButton, "collapseCameraButton");
			collapseCameraButton.BackColor = Color.Transparent;
			collapseCameraButton.FlatAppearance.BorderSize = 0;
			collapseCameraButton.FlatAppearance.MouseDownBackColor = Color.Transparent;
			collapseCameraButton.FlatAppearance.MouseOverBackColor = Color.Transparent;
			collapseCameraButton.Name = "collapseCameraButton";
			collapseCameraButton.UseVisualStyleBackColor = false;
			collapseCameraButton.Click += new EventHandler(collapseCameraButton_Click);

			// scaleValues
			resources.ApplyResources(scaleValues, "scaleValues");
			scaleValues.FormattingEnabled = true;
			scaleValues.Name = "scaleValues";
			scaleValues.SelectedIndexChanged += new EventHandler(scaleValues_SelectedIndexChanged);
			scaleValues.MouseWheel += new MouseEventHandler(listControl_OnMouseWheel);
			scaleValues.KeyPress += new KeyPressEventHandler(scaleValues_OnKeyPress);
			scaleValues.LostFocus += new EventHandler(scaleValues_LostFocus);

			// resetCameraButton
			resources.ApplyResources(resetCameraButton, "resetCameraButton");
			resetCameraButton.Name = "resetCameraButton";
			resetCameraButton.UseVisualStyleBackColor = true;
			resetCameraButton.Click += new EventHandler(resetCameraButton_Click);

			// effectsPanel
			resources.ApplyResources(effectsPanel, "effectsPanel");
			effectsPanel.Controls.Add(effectsDivider);
			effectsPanel.Controls.Add(effectsLabel);
			effectsPanel.Controls.Add(shadowsCB);
			effectsPanel.Controls.Add(fogCB);
			effectsPanel.Controls.Add(datePicker);
			effectsPanel.Controls.Add(timePicker);
			effectsPanel.Controls.Add(fogColorPanel);
			effectsPanel.Controls.Add(overrideFogColorCB);
			effectsPanel.Controls.Add(collapseEffectsButton);
			effectsPanel.Controls.Add(resetEffectsButton);
			effectsPanel.Name = "effectsPanel";

			// effectsDivider
			resources.ApplyResources(effectsDivider, "effectsDivider");
			effectsDivider.BackColor = Color.FromArgb(136, 136, 136);
			effectsDivider.Name = "effectsDivider";

			// effectsLabel
			resources.ApplyResources(effectsLabel, "effectsLabel");
			effectsLabel.Name = "effectsLabel";

			// shadowsCB
			resources.ApplyResources(shadowsCB, "shadowsCB");
			shadowsCB.Name = "shadowsCB";
			shadowsCB.UseVisualStyleBackColor = true;
			shadowsCB.CheckedChanged += new EventHandler(shadowsCB_CheckedChanged);
			shadowsCB.MouseWheel += new MouseEventHandler(listControl_OnMouseWheel);

			// fogCB
			resources.ApplyResources(fogCB, "fogCB");
			fogCB.Name = "fogCB";
			fogCB.UseVisualStyleBackColor = true;
			fogCB.CheckedChanged += new EventHandler(fogCB_CheckedChanged);

			// datePicker
			resources.ApplyResources(datePicker, "datePicker");
			datePicker.Format = DateTimePickerFormat.Custom;
			datePicker.MaxDate = new DateTime(2002, 12, 31, 0, 0, 0, 0);
			datePicker.MinDate = new DateTime(2002, 1, 1, 0, 0, 0, 0);
			datePicker.Name = "datePicker";
			datePicker.ShowUpDown = true;
			datePicker.Value = new DateTime(2002, 1, 1, 0, 0, 0, 0);
			datePicker.ValueChanged += new EventHandler(datePicker_ValueChanged);

			// timePicker
			resources.ApplyResources(timePicker, "timePicker");
			timePicker.Format = DateTimePickerFormat.Custom;
			timePicker.MaxDate = new DateTime(2002, 12, 31, 0, 0, 0, 0);
			timePicker.MinDate = new DateTime(2002, 1, 1, 0, 0, 0, 0);
			timePicker.Name = "timePicker";
			timePicker.ShowUpDown = true;
			timePicker.Value = new DateTime(2002, 12, 31, 0, 0, 0, 0);
			timePicker.ValueChanged += new EventHandler(datePicker_ValueChanged);

			// fogColorPanel
			fogColorPanel.AllowDrop = true;
			resources.ApplyResources(fogColorPanel, "fogColorPanel");
			fogColorPanel.ForeColor = Color.White;
			fogColorPanel.Label = "";
			fogColorPanel.LabelColor = SystemColors.ControlText;
			fogColorPanel.Name = "fogColorPanel";
			fogColorPanel.ShowAlpha = true;
			fogColorPanel.Deactivated += new EventHandler(fogColorPanel_Deactivated);
			fogColorPanel.Activated += new EventHandler(fogColorPanel_Activated);
			fogColorPanel.ColorChange += new EventHandler(fogColorPanel_ColorChange);

			// overrideFogColorCB
			resources.ApplyResources(overrideFogColorCB, "overrideFogColorCB");
			overrideFogColorCB.Name = "overrideFogColorCB";
			overrideFogColorCB.CheckedChanged += new EventHandler(overrideFogColorCB_CheckedChanged);

			// collapseEffectsButton
			resources.ApplyResources(collapseEffectsButton, "collapseEffectsButton");
			collapseEffectsButton.BackColor = Color.Transparent;
			collapseEffectsButton.FlatAppearance.BorderSize = 0;
			collapseEffectsButton.FlatAppearance.MouseDownBackColor = Color.Transparent;
			collapseEffectsButton.FlatAppearance.MouseOverBackColor = Color.Transparent;
			collapseEffectsButton.Name = "collapseEffectsButton";
			collapseEffectsButton.UseVisualStyleBackColor = false;
			collapseEffectsButton.Click += new EventHandler(collapseEffectsButton_Click);

			// resetEffectsButton
			resources.ApplyResources(resetEffectsButton, "resetEffectsButton");
			resetEffectsButton.Name = "resetEffectsButton";
			resetEffectsButton.UseVisualStyleBackColor = true;
			resetEffectsButton.Click += new EventHandler(resetEffectsButton_Click);

			// updateButton
			resources.ApplyResources(updateButton, "updateButton");
			updateButton.Name = "updateButton";
			updateButton.UseVisualStyleBackColor = true;
			updateButton.Click += new EventHandler(updateButton_Click);

			// relinkButton
			resources.ApplyResources(relinkButton, "relinkButton");
			relinkButton.Name = "relinkButton";
			relinkButton.UseVisualStyleBackColor = true;
			relinkButton.Click += new EventHandler(relinkButton_Click);

			// fileNameLabel
			resources.ApplyResources(fileNameLabel, "fileNameLabel");
			fileNameLabel.Name = "fileNameLabel";

			// stylesPanel
			resources.ApplyResources(stylesPanel, "stylesPanel");
			stylesPanel.Name = "stylesPanel";

			// tagsPanel
			resources.ApplyResources(tagsPanel, "tagsPanel");
			tagsPanel.Name = "tagsPanel";

			// vectorModeMenuStrip
			vectorModeMenuStrip.ImageScalingSize = new Size(24, 24);
			vectorModeMenuStrip.Items.AddRange(new ToolStripItem[]
			{
				vectorToolStripMenuItem,
				rasterToolStripMenuItem,
				hybridToolStripMenuItem
			});
			vectorModeMenuStrip.Name = "vectorModeMenuStrip";
			vectorModeMenuStrip.RenderMode = ToolStripRenderMode.System;
			resources.ApplyResources(vectorModeMenuStrip, "vectorModeMenuStrip");

			// vectorToolStripMenuItem
			vectorToolStripMenuItem.Name = "vectorToolStripMenuItem";
			resources.ApplyResources(vectorToolStripMenuItem, "vectorToolStripMenuItem");
			vectorToolStripMenuItem.Click += new EventHandler(vectorToolStripMenuItem_Click);

			// rasterToolStripMenuItem
			rasterToolStripMenuItem.Name = "rasterToolStripMenuItem";
			resources.ApplyResources(rasterToolStripMenuItem, "rasterToolStripMenuItem");
			rasterToolStripMenuItem.Click += new EventHandler(rasterToolStripMenuItem_Click);

			// hybridToolStripMenuItem
			hybridToolStripMenuItem.Name = "hybridToolStripMenuItem";
			resources.ApplyResources(hybridToolStripMenuItem, "hybridToolStripMenuItem");
			hybridToolStripMenuItem.Click += new EventHandler(hybridToolStripMenuItem_Click);

			// SKPLayoutSettings
			resources.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(contentPanel);
			Name = "SKPLayoutSettings";
			contentPanel.ResumeLayout(false);
			tableLayoutPanel1.ResumeLayout(false);
			renderPanel.ResumeLayout(false);
			renderPanel.PerformLayout();
			cameraPanel.ResumeLayout(false);
			cameraPanel.PerformLayout();
			effectsPanel.ResumeLayout(false);
			effectsPanel.PerformLayout();
			vectorModeMenuStrip.ResumeLayout(false);
			ResumeLayout(false);
		}

		private void contentPanel_Resize(object sender, EventArgs e)
		{
			// Only when the tags section is collapsed is the table height re-summed from all five
			// panels.
			if (m_pSKPTagSettings != null && m_pSKPTagSettings.IsCollapsed())
			{
				tableLayoutPanel1.Height = renderPanel.Height + cameraPanel.Height + effectsPanel.Height + stylesPanel.Height + tagsPanel.Height;
			}
		}

		private void addScaleBtn_Click(object sender, EventArgs e)
		{
			m_pSKPAttribsForm.GetMainForm().StartAppPreferencesForm(6);
		}

		private void sceneList_DropDown(object sender, EventArgs e)
		{
			// Example: width 200, item text measuring 300 and 800 pixels, and more items than
			// MaxDropDownItems with a 17-pixel scroll bar gives 317 and 817, so the result is 817,
			// capped at 650.
			int maxWidth = Math.Max(650, sceneList.Width);
			int width = sceneList.Width;
			Graphics graphics = sceneList.CreateGraphics();
			Font font = sceneList.Font;
			int scrollBarWidth = 0;
			if (sceneList.Items.Count > sceneList.MaxDropDownItems)
			{
				scrollBarWidth = SystemInformation.VerticalScrollBarWidth;
			}

			foreach (string item in sceneList.Items)
			{
				int itemWidth = (int)graphics.MeasureString(item, font).Width + scrollBarWidth;
				width = Math.Max(width, itemWidth);
			}

			sceneList.DropDownWidth = Math.Min(width, maxWidth);
		}

		private unsafe void relinkButton_Click(object sender, EventArgs e)
		{
			PageViewController* pageViewController = LayoutGlobals.CurrentPageViewController;
			// Relinks only when a page view controller is current.
			if (pageViewController != null)
			{
				LayoutGlobals.RelinkModel(pageViewController);
			}
		}

		private void updateButton_Click(object sender, EventArgs e)
		{
			LayoutGlobals.UpdateModelReference();
		}

		private void OnApplyButton_Click(object sender, EventArgs e)
		{
			LayoutGlobals.RenderModels(true, true);
		}

		private void dashWidthCMB_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Escape (27) restores the text saved in m_oldDashWidth; Enter commits through the
			// Validated handler. Both mark the key handled.
			if (e.KeyChar == (char)27)
			{
				dashWidthCMB.Text = m_oldDashWidth;
				e.Handled = true;
			}
			else if (e.KeyChar == '\r')
			{
				dashWidthCMB_Validated(sender, EventArgs.Empty);
				e.Handled = true;
			}
		}

		private void dashScaleCMB_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)27)
			{
				// m_NoSync is raised only while the previous scale text is put back.
				m_NoSync = true;
				dashScaleCMB.Text = m_oldDashScale;
				m_NoSync = false;
				e.Handled = true;
			}
			else if (e.KeyChar == '\r')
			{
				// Enter runs validation directly with a fresh, non-cancelled argument.
				dashScaleCMB_Validating(this, new CancelEventArgs());
				e.Handled = true;
			}
		}

		private void autoUpdate_Click(object sender, EventArgs e)
		{
			// Skipped while m_ConfiguringUI is true; otherwise flips the global auto-render flag
			// and updates the button.
			if (!m_ConfiguringUI)
			{
				LayoutGlobals.SetAutoRender(!LayoutGlobals.GetAutoRender());
				SetAutoButtonState();
				m_ConfiguringUI = false;
			}
		}

		private void vectorPopupMenuButton_Click(object sender, EventArgs e)
		{
			// Opens the render-mode menu just below the button, aligned to its left edge.
			vectorModeMenuStrip.Show(vectorPopupMenuButton, new Point(0, vectorPopupMenuButton.Height));
		}

		protected override void Dispose(bool disposing)
		{
			// The managed container is disposed only on an explicit dispose, not from a finalizer.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private Bitmap expandedImage;

		private Bitmap collapsedImage;

		private Bitmap lockOnImage;

		private Bitmap lockOffImage;

		private SKPAttribsForm m_pSKPAttribsForm;

		private SKPStyleSettings m_pSKPStyleSettings;

		private SKPTagSettings m_pSKPTagSettings;

		private Bitmap relinkImage;

		/// <summary>
		/// Set while the UI is being configured so that the auto-render click handler does nothing.
		/// </summary>
		private bool m_ConfiguringUI;

		private unsafe PageViewController* m_pageViewController;

		private unsafe SkpModelRef* m_skpModelRef;

		private bool m_cameraPanelCollapsed;

		private bool m_effectsPanelCollapsed;

		private bool m_inSetDashWidthText;

		private bool m_inSetDashScaleText;

		private bool m_NoSync;

		/// <summary>
		/// Last committed dash width text, restored when Escape is pressed.
		/// </summary>
		private string m_oldDashWidth;

		/// <summary>
		/// Last committed dash scale text, restored when Escape is pressed.
		/// </summary>
		private string m_oldDashScale;

		private float m_currentDashWidth;

		private float m_currentDashScale;

		private Color m_highlightColor;

		private Label sceneLabel;

		private Panel viewportDivider;

		private ContextMenuStrip vectorModeMenuStrip;

		private ToolStripMenuItem vectorToolStripMenuItem;

		private ToolStripMenuItem rasterToolStripMenuItem;

		private ToolStripMenuItem hybridToolStripMenuItem;

		private Panel cameraDivider;

		private Panel effectsDivider;

		private Bitmap updateImage;

		private Label dashesLbl;

		private ComboBox sceneList;

		private Button updateButton;

		private Button relinkButton;

		private Button resetAllButton;

		private Label fileNameLabel;

		private Panel effectsPanel;

		private Panel stylesPanel;

		private Panel tagsPanel;

		private CheckBox shadowsCB;

		private CheckBox fogCB;

		private DateTimePicker datePicker;

		private DateTimePicker timePicker;

		private CheckBox overrideFogColorCB;

		private Button collapseEffectsButton;

		private Button resetEffectsButton;

		private Panel cameraPanel;

		private CheckBox constantSizeCB;

		private Label standardViewsLabel;

		private CheckBox orthoCB;

		private ComboBox standardViewsCB;

		private Button collapseCameraButton;

		private ComboBox scaleValues;

		private Button resetCameraButton;

		private Panel renderPanel;

		private Button applyButton;

		private Label lineScaleLabel;

		private ComboBox dashWidthCMB;

		private ComboBox dashScaleCMB;

		private CheckBox autoRenderCB;

		private Button vectorPopupMenuButton;

		private ProgressBar renderingProgress;

		private Button lockButton;

		private Label cameraLabel;

		private Label effectsLabel;

		private Label viewportLabel;

		private TableLayoutPanel tableLayoutPanel1;

		private ColorPanel fogColorPanel;

		private Panel contentPanel;

		private IContainer components;
	}
}
