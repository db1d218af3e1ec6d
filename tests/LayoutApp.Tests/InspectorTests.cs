using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Dorviza.InspectorManagement;
using layout;
using Xunit;
using static LayoutApp.Tests.Harness;

namespace LayoutApp.Tests
{
	/// <summary>The inspectors, opened from the main window's Window menu on a document of the engine stand-in.</summary>
	public unsafe class InspectorTests : IDisposable
	{
		readonly MainForm m_main;
		readonly string m_userScrapbooks = AppFoldersMgr.ScrapbookFolders[0];
		/// <summary>The user's scrapbook folder while a test runs: a new, empty one.</summary>
		readonly string m_scrapbooks = Path.Combine(Path.GetTempPath(), "scrapbooks-" + Guid.NewGuid());

		public InspectorTests()
		{
			AppFoldersMgr.ScrapbookFolders[0] = m_scrapbooks;
			m_main = new MainForm();
			m_main.Show();
			Application.DoEvents();
		}

		public void Dispose()
		{
			m_main.Close();
			m_main.Dispose();
			AppFoldersMgr.ScrapbookFolders[0] = m_userScrapbooks;
			if (Directory.Exists(m_scrapbooks))
				Directory.Delete(m_scrapbooks, true);
		}

		/// <summary>Opens the inspector from the Window menu (restoring it, if it is minimized) and gives its control.</summary>
		T Open<T>(string key, string name) where T : Control
		{
			ucInspector inspector = m_main.GetInspectorAnyTray(key);
			if (inspector == null)
				WindowMenuItem(m_main, key).PerformClick();
			m_main.GetInspectorAnyTray(key).IsMinimized = false;
			Application.DoEvents();
			return Find<T>(key, name);
		}

		T Find<T>(string key, string name) where T : Control
		{
			return (T)m_main.GetInspectorAnyTray(key).panBody.Controls.Find(name, true).Single();
		}

		/// <summary>
		/// The default tray holds the inspectors of DefaultInspectors.xml that have forms, in its
		/// order and minimized as it says; the Window menu hides and shows each, keeping its state.
		/// </summary>
		[Fact]
		public void WindowMenuShowsAndHidesEachInspectorOfTheDefaultTray()
		{
			InspectorFactory factory = Get<InspectorFactory>(m_main, "m_inspectorFactory");
			string[] keys = factory.GetDefaultConfig().GetElementsByTagName("inspector").Cast<System.Xml.XmlElement>()
				.Select(e => e.GetAttribute("key")).Where(factory.GetInspectorKeys().Contains).ToArray();
			Assert.Equal(new[] { "scaledDrawing", "linearDimension", "skpModel", "scrapbooks", "instructor" }, keys.Except(new[] { "colors" }));
			ucInspectorTray tray = m_main.GetInspectorAnyTray("scaledDrawing").ParentTray;
			Assert.Equal(keys, tray.Controls.Cast<ucInspector>().OrderBy(i => i.Top).Select(i => i.Key));
			Assert.False(m_main.GetInspectorAnyTray("scaledDrawing").IsMinimized);
			Assert.True(m_main.GetInspectorAnyTray("instructor").IsMinimized);
			Assert.Null(WindowMenuItem(m_main, "pages"));
			foreach (string key in keys)
			{
				ucInspector inspector = m_main.GetInspectorAnyTray(key);
				WindowMenuItem(m_main, key).PerformClick();
				Assert.Null(m_main.GetInspectorAnyTray(key));
				WindowMenuItem(m_main, key).PerformClick();
				Assert.Same(inspector, m_main.GetInspectorAnyTray(key));
				Assert.False(inspector.IsMinimized);
			}
			m_main.RunCommand(ToolKey.kWindowDefaultInspectorTray);
			Assert.False(tray.Visible);
			WindowMenuItem(m_main, "scrapbooks").PerformClick();
			Assert.True(tray.Visible);
			m_main.RunCommand(ToolKey.kWindowNewInspectorTray);
			WindowMenuItem(m_main, "instructor").PerformClick();
			WindowMenuItem(m_main, "instructor").PerformClick();
			Assert.NotSame(tray, m_main.GetInspectorAnyTray("instructor").ParentTray);
			m_main.RunCommand(ToolKey.kViewRestoreDefaultLayout);
			Assert.Equal(keys, m_main.GetInspectorAnyTray("instructor").ParentTray.Controls.Cast<ucInspector>().OrderBy(i => i.Top).Select(i => i.Key));
		}

		/// <summary>
		/// The scale inspector sets the units, format and scale of the active view's selection and
		/// makes it a scaled drawing; another document's view shows its own, the first keeps its.
		/// </summary>
		[Fact]
		public void ScaleInspectorChangesTheActiveViewsScaleSettings()
		{
			ComboBox units = Open<ComboBox>("scaledDrawing", "unitsCombo");
			Find<ComboBox>("scaledDrawing", "unitsFormatCombo").SelectedIndex = 2;
			Find<ComboBox>("scaledDrawing", "scaleCombo").SelectedIndex = 3;
			units.SelectedIndex = 4;
			Button make = Find<Button>("scaledDrawing", "makeScaledDrawing");
			make.PerformClick();
			ScaleUIController* scale = &NativeGlobals.ActiveViewController->scale;
			Assert.Equal(new[] { 4, 2, 3, 1 }, new[] { scale->units, scale->format, scale->scale, scale->scaled });
			Assert.False(make.Enabled);

			DocForm first = m_main.GetActiveDocForm();
			Assert.True(m_main.OpenFile(Path.Combine(Module1.GetSystemScrapbookFolder(), "Basic Shapes.layout"), null, MainForm.kOpenFile_Template));
			Assert.Equal(0, units.SelectedIndex);
			Assert.True(make.Enabled);
			first.Activate();
			Application.DoEvents();
			Assert.Equal(4, units.SelectedIndex);
			Assert.False(make.Enabled);
		}

		/// <summary>A new scale list refills the scale inspector's list; the selection keeps its scale.</summary>
		[Fact]
		public void ScaleListChangeKeepsTheSelectedScale()
		{
			ComboBox scales = Open<ComboBox>("scaledDrawing", "scaleCombo");
			scales.SelectedIndex = 2;
			Module1.Scales.Add("1:1000");
			try
			{
				Module1.PostNotification(Module1.GetNotificationCenter(), Module1.ScalesChangedNotification, null);
				Assert.Equal("1:1000", scales.Items[scales.Items.Count - 1]);
				Assert.Equal(2, NativeGlobals.ActiveViewController->scale.scale);
				Assert.Equal(2, scales.SelectedIndex);
			}
			finally
			{
				Module1.Scales.Remove("1:1000");
			}
		}

		ComboBox DimensionCombo(string name)
		{
			return Find<ComboBox>("linearDimension", name);
		}

		/// <summary>
		/// Each control of the dimension inspector sets the dimension style: every change makes
		/// the inspector show the style again, so a control that did not set it goes back.
		/// </summary>
		[Fact]
		public void DimensionInspectorSetsEachAttribute()
		{
			Open<Panel>("linearDimension", "contentPanel");
			string[] combos = { "leaderStyleCMB", "lengthUnitsCMB", "lengthUnitsFormatCMB", "lengthPrecisionCMB", "angleUnitsCMB", "anglePrecisionCMB", "scaleValuesCMB", "endOffsetType" };
			int[] values = { 3, 2, 0, 1, 1, 3, 4, 1 };
			for (int i = 0; i < combos.Length; i++)
				DimensionCombo(combos[i]).SelectedIndex = values[i];
			Find<CheckBox>("linearDimension", "displayUnitsCheckBox").Checked = false;
			Find<CheckBox>("linearDimension", "displayDashesCheckBox").Checked = true;
			Find<CheckBox>("linearDimension", "autoScaleCheckBox").Checked = true;
			Find<RadioButton>("linearDimension", "belowButton").Checked = true;
			Find<RadioButton>("linearDimension", "perpendicularButton").Checked = true;
			TextBox endLength = Find<TextBox>("linearDimension", "endOffsetLength");
			endLength.Text = "5";
			Call(InspectorForm(m_main, "linearDimension"), "endOffsetLength_KeyDown", endLength, new KeyEventArgs(Keys.Enter));
			WindowMenuItem(m_main, "linearDimension").PerformClick();
			WindowMenuItem(m_main, "linearDimension").PerformClick();

			Assert.Equal(values, combos.Select(name => DimensionCombo(name).SelectedIndex));
			Assert.Equal(new[] { false, true, true, true, true }, new[] { "displayUnitsCheckBox", "displayDashesCheckBox", "autoScaleCheckBox" }
				.Select(name => Find<CheckBox>("linearDimension", name).Checked)
				.Concat(new[] { "belowButton", "perpendicularButton" }.Select(name => Find<RadioButton>("linearDimension", name).Checked)));
			Assert.False(DimensionCombo("scaleValuesCMB").Enabled);
			Assert.Equal("5.0 mm", endLength.Text);
			Assert.Equal("3.2 mm", Find<TextBox>("linearDimension", "startOffsetLength").Text);
		}

		/// <summary>
		/// Linked offsets: linking gives the end the start's type and length; a type or length set
		/// at one end then goes to both; text that is not a length is replaced by the offset.
		/// </summary>
		[Fact]
		public void LinkedDimensionOffsetsFollowEachOther()
		{
			Open<Panel>("linearDimension", "contentPanel");
			ComboBox startType = DimensionCombo("startOffsetType"), endType = DimensionCombo("endOffsetType");
			TextBox start = Find<TextBox>("linearDimension", "startOffsetLength"), end = Find<TextBox>("linearDimension", "endOffsetLength");
			startType.SelectedIndex = 1;
			start.Text = "0.5";
			Call(InspectorForm(m_main, "linearDimension"), "startOffsetLength_KeyDown", start, new KeyEventArgs(Keys.Enter));
			Assert.Equal(0, endType.SelectedIndex);
			Assert.Equal("0.13\"", end.Text);

			Find<Button>("linearDimension", "offsetChainButton").PerformClick();
			Assert.Equal(1, endType.SelectedIndex);
			Assert.Equal("0.50\"", end.Text);

			endType.SelectedIndex = 0;
			end.Text = "0.25";
			Call(InspectorForm(m_main, "linearDimension"), "endOffsetLength_KeyDown", end, new KeyEventArgs(Keys.Enter));
			Assert.Equal(0, startType.SelectedIndex);
			Assert.Equal("0.25\"", start.Text);

			start.Text = "wide";
			Call(InspectorForm(m_main, "linearDimension"), "startOffsetLength_KeyDown", start, new KeyEventArgs(Keys.Enter));
			Assert.Equal("0.25\"", start.Text);
		}

		/// <summary>
		/// A new document has no 3D model: the inspector shows none. The sample document's model
		/// view shows; its settings are saved with it, in the file's one record of the view, and
		/// come back when the file is opened. A blank document after it shows no scenes.
		/// </summary>
		[Fact]
		public void ModelViewIsKeptInTheDocument()
		{
			Label file = Open<Label>("skpModel", "fileNameLabel");
			Assert.Equal("", file.Text);
			Assert.False(Find<CheckBox>("skpModel", "orthoCB").Enabled);
			Assert.True(m_main.OpenFile(Sample, null, MainForm.kOpenFile_Template));
			Assert.Equal("House.skp", file.Text);
			Find<CheckBox>("skpModel", "orthoCB").Checked = true;
			Directory.CreateDirectory(m_scrapbooks);
			string saved = m_main.GetActiveDocForm().GetDocument()->Model.Path = Path.Combine(m_scrapbooks, "House.layout");
			m_main.RunCommand(ToolKey.kFileSave);
			Assert.Single(File.ReadAllLines(saved), line => line.StartsWith("model ") || line.StartsWith("shape "));
			Assert.True(m_main.OpenFile(saved, null, MainForm.kOpenFile_Template));
			Assert.True(Find<CheckBox>("skpModel", "orthoCB").Checked);
			Assert.Equal(7, Find<ListView>("skpModel", "tagsListView").Items.Count);
			m_main.OpenSelection(OpenFileType.templateFileType, new System.Collections.ArrayList { "" });
			ComboBox scenes = Find<ComboBox>("skpModel", "sceneList");
			Assert.True(scenes.Items.Count == 0 && scenes.Text == "");
		}

		/// <summary>
		/// The 3D model inspector shows the model selected in the view and sets each of its
		/// settings; the model's shape on the page shows them, at once with auto-render, else
		/// when Render is clicked. Reopened, the inspector shows them again.
		/// </summary>
		[Fact]
		public void ModelInspectorSetsTheModelsSettings()
		{
			m_main.OpenFile(Sample, null, MainForm.kOpenFile_Template);
			Open<Label>("skpModel", "fileNameLabel");
			SkpModel model = Module1.GetSelectedModel(NativeGlobals.ActiveViewController)->Model;
			Assert.Contains(model.Entity, NativeGlobals.ActiveViewController->page.Model.Entities);
			Assert.Equal("House.skp", Find<Label>("skpModel", "fileNameLabel").Text);

			Find<ComboBox>("skpModel", "sceneList").SelectedIndex = 2;
			Find<ComboBox>("skpModel", "standardViewsCB").SelectedIndex = 1;
			Find<CheckBox>("skpModel", "orthoCB").Checked = true;
			ComboBox scale = Find<ComboBox>("skpModel", "scaleValues");
			Assert.True(scale.Enabled);
			scale.SelectedIndex = 3;
			Find<CheckBox>("skpModel", "constantSizeCB").Checked = true;
			Find<CheckBox>("skpModel", "shadowsCB").Checked = true;
			Find<DateTimePicker>("skpModel", "timePicker").Value = new DateTime(2002, 1, 1, 9, 15, 0);
			Find<DateTimePicker>("skpModel", "datePicker").Value = new DateTime(2002, 6, 21);
			Find<CheckBox>("skpModel", "fogCB").Checked = true;
			Find<CheckBox>("skpModel", "overrideFogColorCB").Checked = true;
			ComboBox width = Find<ComboBox>("skpModel", "dashWidthCMB");
			width.Text = "2.5";
			SKPLayoutSettings settings = Get<SKPLayoutSettings>(InspectorForm(m_main, "skpModel"), "m_pSKPLayoutSettings");
			Call(settings, "dashWidthCMB_Validated", width, EventArgs.Empty);
			Find<ComboBox>("skpModel", "dashScaleCMB").SelectedIndex = 4;
			Assert.Equal(new object[] { 2, 1, true, "1:10", true, true, new DateTime(2002, 6, 21, 9, 15, 0), true, true, 2.5, 5.0 },
				new object[] { model.Scene, model.StandardView, model.Ortho, model.Scale, model.ConstantSize, model.Shadows, model.ShadowTime, model.Fog, model.OverrideFogColor, model.DashWidth, model.DashScale });
			Assert.StartsWith("House.skp\nScene 3, Top, orthographic 1:10, constant size\nVector, lines 2.5 x 5\nShadows Jun 21 09:15\nFog", model.Entity.Text);

			Call(settings, "autoUpdate_Click", null, EventArgs.Empty);
			Assert.False(Find<CheckBox>("skpModel", "autoRenderCB").Checked);
			Find<Button>("skpModel", "lockButton").PerformClick();
			Assert.True(model.Locked);
			Assert.False(Find<CheckBox>("skpModel", "orthoCB").Enabled);
			Button render = Find<Button>("skpModel", "applyButton");
			Assert.True(render.Enabled);
			Assert.DoesNotContain("Raster", model.Entity.Text);
			Call(settings, "rasterToolStripMenuItem_Click", null, EventArgs.Empty);
			Assert.DoesNotContain("Raster", model.Entity.Text);
			render.PerformClick();
			Assert.Contains("Raster", model.Entity.Text);
			Assert.False(render.Enabled);
			Call(settings, "autoUpdate_Click", null, EventArgs.Empty);

			Find<Button>("skpModel", "resetEffectsButton").PerformClick();
			Assert.False(model.Shadows || model.Fog);
			Assert.True(model.Ortho);
			WindowMenuItem(m_main, "skpModel").PerformClick();
			WindowMenuItem(m_main, "skpModel").PerformClick();
			Assert.Equal("1:10", Find<ComboBox>("skpModel", "scaleValues").Text);
			Assert.Equal("Raster", Find<Button>("skpModel", "vectorPopupMenuButton").Text);
			Find<Button>("skpModel", "resetAllButton").PerformClick();
			Assert.False(model.Ortho);
			Assert.Equal(0, model.RenderMode);
		}
	
		/// <summary>
		/// The tag list shows the model's tags under their folders; the visibility box and the
		/// line style editor change the tags (the editor all selected ones), and Reset gives back
		/// the model's own.
		/// </summary>
		[Fact]
		public void TagListChangesTheModelsTags()
		{
			m_main.OpenFile(Sample, null, MainForm.kOpenFile_Template);
			ListView tags = Open<ListView>("skpModel", "tagsListView");
			SkpModel model = Module1.GetSelectedModel(NativeGlobals.ActiveViewController)->Model;
			Assert.Equal(new[] { "Untagged", "Walls", "Exterior", "Interior", "Roof", "Hidden lines", "Furniture" }, tags.Items.Cast<TagTreeListItem>().Select(i => i.GetName()));
			SKPTagSettings settings = Get<SKPTagSettings>(Get<SKPLayoutSettings>(InspectorForm(m_main, "skpModel"), "m_pSKPLayoutSettings"), "m_pSKPTagSettings");

			Call(settings, "ToggleTagVisibility", tags.Items[1]);
			Assert.False(model.Tags.Children[1].Children[0].Visible);
			Assert.DoesNotContain("Exterior", model.Entity.Text);

			tags.Items[4].Selected = tags.Items[6].Selected = true;
			Call(settings, "tagsListView_MouseDown", tags, new MouseEventArgs(MouseButtons.Left, 1, tags.Items[4].Bounds.X + 30, tags.Items[4].Bounds.Y + 2, 0));
			Assert.Equal(2, Get<System.Collections.IList>(settings, "m_editItems").Count);
			Call(settings, "ShowEditForm", new DashPattern { style = 3 }, 2.0, 1.5, System.Drawing.Color.Black);
			SKPTagEditLineForm editor = Get<SKPTagEditLineForm>(settings, "m_skpTagEditLineForm");
			editor.GetContentPanel().Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
			Assert.Equal(new[] { 3, 1, 3 }, model.Tags.Children.Skip(2).Select(t => t.Stipple.style));
			Assert.Equal(2, model.Tags.Children[4].Width);

			Call(settings, "resetTagsMenuItem_Click", Get<ToolStripMenuItem>(settings, "resetVisibilityMenuItem"), EventArgs.Empty);
			Assert.True(model.Tags.Children[1].Children[0].Visible);
			Assert.Equal(3, model.Tags.Children[4].Stipple.style);
			Call(settings, "resetTagsMenuItem_Click", Get<ToolStripMenuItem>(settings, "resetAllMenuItem"), EventArgs.Empty);
			Assert.Equal(2, model.Tags.Children[4].Stipple.style);
		}

		/// <summary>
		/// A click on the Name column sorts the tags by name, folders first and the tags in a
		/// folder too; a second click reverses the order, and the order is kept in the preferences.
		/// Another column keeps the order: visibility (descending) puts the hidden tag last, then
		/// first; line style (ascending) puts the tag of the highest dash style last, then first.
		/// </summary>
		[Fact]
		public void TagListSortsByEachColumn()
		{
			m_main.OpenFile(Sample, null, MainForm.kOpenFile_Template);
			ListView tags = Open<ListView>("skpModel", "tagsListView");
			SKPTagSettings settings = Get<SKPTagSettings>(Get<SKPLayoutSettings>(InspectorForm(m_main, "skpModel"), "m_pSKPLayoutSettings"), "m_pSKPTagSettings");
			Call(settings, "tagsListView_ColumnClick", tags, new ColumnClickEventArgs(1));
			Assert.Equal(new[] { "Walls", "Exterior", "Interior", "Furniture", "Hidden lines", "Roof", "Untagged" }, tags.Items.Cast<TagTreeListItem>().Select(i => i.GetName()));
			Call(settings, "tagsListView_ColumnClick", tags, new ColumnClickEventArgs(1));
			Assert.Equal(new[] { "Walls", "Interior", "Exterior", "Untagged", "Roof", "Hidden lines", "Furniture" }, tags.Items.Cast<TagTreeListItem>().Select(i => i.GetName()));
			Assert.Equal(new object[] { 1, (int)SortOrder.Descending }, new[] { Preferences.s_values[PreferenceConstants.TagSortColumnInt], Preferences.s_values[PreferenceConstants.TagSortOrderInt] });
			Func<int, string[]> sortBy = column =>
			{
				Call(settings, "tagsListView_ColumnClick", tags, new ColumnClickEventArgs(column));
				return tags.Items.Cast<TagTreeListItem>().Select(i => i.GetName()).ToArray();
			};
			Assert.Equal("Hidden lines", sortBy(0)[6]);
			Assert.Equal("Hidden lines", sortBy(0)[3]);
			Assert.Equal("Furniture", sortBy(2)[6]);
			Assert.Equal("Furniture", sortBy(2)[3]);
			Preferences.s_values.Remove(PreferenceConstants.TagSortColumnInt);
			Preferences.s_values.Remove(PreferenceConstants.TagSortOrderInt);
		}

		/// <summary>
		/// The scrapbooks inspector lists the program's scrapbooks, each followed by its further
		/// pages, and shows the chosen page; the page buttons step through the pages and stop at
		/// the first and last.
		/// </summary>
		[Fact]
		public void ScrapbooksInspectorStepsThroughThePages()
		{
			ComboBox list = Open<ComboBox>("scrapbooks", "palettesCmbBox");
			Assert.Equal(new[] { "Basic Shapes", "1", "2", "Title Blocks" }, list.Items.Cast<object>().Select(i => i.ToString()));
			ScrapbookPageDisplayPanel page = Get<ScrapbookPageDisplayPanel>(InspectorForm(m_main, "scrapbooks"), "m_pagePanelP");
			Button previous = Find<Button>("scrapbooks", "decreasePageButton"), next = Find<Button>("scrapbooks", "increasePageButton");
			Assert.Equal("Boxes", page.GetPage()->Model.Name);
			Assert.False(previous.Enabled);
			next.PerformClick();
			next.PerformClick();
			Assert.Equal("Frames", page.GetPage()->Model.Name);
			Assert.False(next.Enabled);
			previous.PerformClick();
			Assert.Equal("Labels", page.GetPage()->Model.Name);
			Assert.True(previous.Enabled && next.Enabled);
			list.SelectedIndex = 3;
			Assert.Equal("Title block", page.GetPage()->Model.Name);
			Assert.False(previous.Enabled || next.Enabled);
		}

		/// <summary>
		/// A scrapbook file dropped onto the page is copied into the user's scrapbook folder and
		/// shown; Edit opens it as a document; the dropper button toggles the dropper mode.
		/// </summary>
		[Fact]
		public void ScrapbookDropEditAndDropper()
		{
			string dropped = Path.Combine(Path.GetTempPath(), "Dropped " + Guid.NewGuid() + ".layout");
			File.WriteAllText(dropped, "page Dropped page\nshape 1 1 2 2 New\n");
			try
			{
				ComboBox list = Open<ComboBox>("scrapbooks", "palettesCmbBox");
				ScrapbookPageDisplayPanel page = Get<ScrapbookPageDisplayPanel>(InspectorForm(m_main, "scrapbooks"), "m_pagePanelP");
				DataObject data = new DataObject(DataFormats.FileDrop, new[] { dropped });
				page.scrapbookPageDisplayPanel_DragDrop(page, new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
				Assert.True(File.Exists(Path.Combine(m_scrapbooks, Path.GetFileName(dropped))));
				Assert.Equal("Dropped page", page.GetPage()->Model.Name);
				Assert.Equal(Path.GetFileNameWithoutExtension(dropped), list.SelectedItem.ToString());

				Find<Button>("scrapbooks", "editBtn").PerformClick();
				Assert.Equal(Path.Combine(m_scrapbooks, Path.GetFileName(dropped)), m_main.GetActiveDocForm().GetDocument()->Model.Path);

				Find<Button>("scrapbooks", "dropperBtn").PerformClick();
				Assert.True(page.getDropperMode());
			}
			finally
			{
				File.Delete(dropped);
			}
		}
	}
}
