/*
 * Drives the main window's document commands end to end. Each test gets a fresh window, reads the
 * active document through a raw pointer, runs a command, and works the dialog it opens through
 * named private controls and handlers. It then asserts on the document model. RunModal pairs a
 * command with a body acting on the dialog type it names, and Pane switches the setup dialog's
 * pane list before a pane form is read. Saved settings are checked by writing a temporary file and
 * opening it again as a second document.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using dorviza.colorui;
using layout;
using Xunit;
using static LayoutApp.Tests.Harness;

namespace LayoutApp.Tests
{
	/// <summary>
	/// Document setup (units, grid, rendering, groups), find and replace, text spacing, the label
	/// picker and full screen, each run from the main window's command.
	/// </summary>
	public unsafe class DocSetTests : IDisposable
	{
		/// <summary>
		/// xUnit makes a new instance per test, so every test starts with its own window and
		/// document.
		/// </summary>
		private readonly MainForm main = new MainForm();
		private readonly Document* doc;

		public DocSetTests()
		{
			main.Show();
			Application.DoEvents();
			// Read after Show and a DoEvents pass; the same pointer is used for the whole test.
			doc = main.GetActiveDocForm().GetDocument();
		}

		public void Dispose()
		{
			main.Dispose();
		}

		private EntityModel AddText(string text, bool locked = false)
		{
			// Added to the first page on the first layer at (1, 1), 2 wide and 1 high; tests that
			// need another place change Bounds afterwards.
			EntityModel e = new EntityModel { Text = text, Locked = locked, Bounds = new RectangleF(1, 1, 2, 1), Layer = doc->Model.Layers[0] };
			doc->Model.Pages[0].Entities.Add(e);
			return e;
		}

		private static T Pane<T>(DocInfoForm form, int pane, string field)
		{
			// The pane is selected in the list before its field is read, and every test reaches a
			// pane form through here.
			Get<ListBox>(form, "paneLB").SelectedIndex = pane;
			return Get<T>(form, field);
		}

		[Fact]
		public void DocumentSetupKeepsUnitsAndTellsListeners()
		{
			int posted = 0;
			// Counts units-changed notifications while the dialog runs; it is removed right after
			// the dialog, so later posts are not counted.
			DotNetObserver* observer = Module1.AddObserver(Module1.GetNotificationCenter(), Module1.UnitsChangedNotification, a => posted++);
			// Left open on a second document, it gives way to one on the active document.
			Assert.True(main.OpenFile(Sample, null, MainForm.kOpenFile_Template));
			main.RunCommand(ToolKey.kFileDocumentSetup);
			main.MdiChildren.OfType<DocForm>().First(d => d.GetDocument() == doc).Activate();
			RunModal<DocInfoForm>(main, ToolKey.kFileDocumentSetup, f =>
			{
				DocUnitsInfoForm units = Pane<DocUnitsInfoForm>(f, DocInfoForm.kUnitsPaneIndex, "m_unitsForm");
				// Indices 2, 2 and 1 are read back below as units, format and precision; these
				// three changes are expected to give three notifications.
				Get<ComboBox>(units, "unitsCMB").SelectedIndex = 2;
				Get<ComboBox>(units, "typeCMB").SelectedIndex = 2;
				Get<ComboBox>(units, "precisionCMB").SelectedIndex = 1;
			});
			Module1.RemoveObserver(Module1.GetNotificationCenter(), observer);
			dorviza.utils.UnitsInfo info = Module1.GetLengthInfo(doc)->info;
			Assert.Equal(new[] { 2, 2, 1 }, new[] { info.units, info.format, info.precision });
			Assert.Equal(3, posted);
			Assert.True(doc->Model.Modified);
		}

		[Fact]
		public void DocumentSetupKeepsTheGridSettings()
		{
			RunModal<DocInfoForm>(main, ToolKey.kFileDocumentSetup, f =>
			{
				GridForm grid = Pane<GridForm>(f, DocInfoForm.kGridPaneIndex, "m_gridForm");
				Get<CheckBox>(grid, "showgridCB").Checked = true;
				// Choosing points is expected to turn Lines off, the second value checked below.
				Get<RadioButton>(grid, "stylePointsRB").PerformClick();
				Get<CheckBox>(grid, "showMajorCheckBox").Checked = false;
				Get<CheckBox>(grid, "showMinorCheckBox").Checked = false;
				Get<NumericUpDown>(grid, "minorDivisionsSpinner").Value = 8;
				Get<CheckBox>(grid, "clipGridToMarginsCB").Checked = true;
				Get<CheckBox>(grid, "printGridCheckBox").Checked = true;
				Get<CheckBox>(grid, "gridOnTopCB").Checked = true;
				ColorPanel major = Get<ColorPanel>(grid, "majorColorPanel");
				// The colour panel is activated before its colour is set; once the dialog closes,
				// no panel is expected to be left active.
				Call(major, "Activate");
				major.ForeColor = Color.Red;
				TextBox spacing = Get<TextBox>(grid, "majorSpacingEdt");
				spacing.Text = "2";
				// A carriage return key press commits the typed spacing of 2, which the reopened
				// dialog shows as 2.00".
				Call(grid, "majorSpacingEdt_KeyPress", spacing, new KeyPressEventArgs('\r'));
			});
			GridSettings g = doc->Model.Grid;
			Assert.Equal(new[] { true, false, false, false, true, true, true }, new[] { g.Show, g.Lines, g.ShowMajor, g.ShowMinor, g.ClipToMargins, g.Print, g.OnTop });
			Assert.Equal(8, g.MinorDivisions);
			Assert.Equal(2.0, g.MajorSpacing);
			Assert.Equal(Color.Red.ToArgb(), g.MajorColor.ToArgb());
			Assert.Null(ColorPanel.ActiveColorPanel);
			RunModal<DocInfoForm>(main, ToolKey.kFileDocumentSetup, f =>
			{
				GridForm grid = Pane<GridForm>(f, DocInfoForm.kGridPaneIndex, "m_gridForm");
				Assert.Equal("2.00\"", Get<TextBox>(grid, "majorSpacingEdt").Text);
				Assert.True(Get<RadioButton>(grid, "stylePointsRB").Checked);
			});
		}

		[Fact]
		public void DocumentSetupKeepsTheRenderingSettings()
		{
			RunModal<DocInfoForm>(main, ToolKey.kFileDocumentSetup, f =>
			{
				RenderingInfoForm rendering = Pane<RenderingInfoForm>(f, DocInfoForm.kRenderingPaneIndex, "m_renderingForm");
				// Render mode stays disabled until the override box is clicked; OnClick is raised
				// directly, not through a mouse click.
				Assert.False(Get<ComboBox>(rendering, "renderModeComboBox").Enabled);
				Get<ComboBox>(rendering, "viewportEditQualityComboBox").SelectedIndex = 0;
				Get<ComboBox>(rendering, "imageEditQualityComboBox").SelectedIndex = 2;
				Get<ComboBox>(rendering, "viewportOutputQualityComboBox").SelectedIndex = 1;
				Get<ComboBox>(rendering, "imageOutputQualityComboBox").SelectedIndex = 0;
				Call(Get<CheckBox>(rendering, "renderOverrideCB"), "OnClick", EventArgs.Empty);
				Assert.True(Get<ComboBox>(rendering, "renderModeComboBox").Enabled);
				Get<ComboBox>(rendering, "renderModeComboBox").SelectedIndex = 1;
			});
			RenderingSettings r = doc->Model.Rendering;
			// Expected order: viewport edit, image edit, viewport output and image output quality,
			// then render mode.
			Assert.Equal(new[] { 0, 2, 1, 0, 1 }, new[] { r.ViewportEditQuality, r.ImageEditQuality, r.ViewportOutputQuality, r.ImageOutputQuality, r.RenderMode });
			Assert.True(r.OverrideRenderMode);
		}

		/// <summary>The units, grid, rendering, group fade and text spacing set are saved with the document and read back.</summary>
		[Fact]
		public void DocumentSettingsComeBackWhenTheSavedFileIsOpened()
		{
			// Selected so that the custom text spacing set below lands on this entity, whose
			// spacing is then read back from the reopened file.
			AddText("Title").Selected = true;
			RunModal<DocInfoForm>(main, ToolKey.kFileDocumentSetup, f =>
			{
				Get<ComboBox>(Pane<DocUnitsInfoForm>(f, DocInfoForm.kUnitsPaneIndex, "m_unitsForm"), "unitsCMB").SelectedIndex = 2;
				GridForm grid = Pane<GridForm>(f, DocInfoForm.kGridPaneIndex, "m_gridForm");
				Get<CheckBox>(grid, "showgridCB").Checked = true;
				Get<NumericUpDown>(grid, "minorDivisionsSpinner").Value = 8;
				Get<ComboBox>(Pane<RenderingInfoForm>(f, DocInfoForm.kRenderingPaneIndex, "m_renderingForm"), "imageOutputQualityComboBox").SelectedIndex = 0;
				Get<CheckBox>(Pane<GroupForm>(f, DocInfoForm.kGroupPaneIndex, "m_groupForm"), "dim_checkbox").Checked = true;
			});
			RunModal<TextSpacingForm>(main, ToolKey.kTextSpacingCustom, f =>
			{
				Get<NumericUpDown>(f, "beforeSpaceUpdown").Value = 6;
				Get<Button>(f, "okBtn").PerformClick();
			});
			// The document gets a temporary path before Save. The file is opened as a normal
			// document, which must be a different Document, and is deleted once read.
			string path = doc->Model.Path = System.IO.Path.GetTempFileName();
			main.RunCommand(ToolKey.kFileSave);
			Assert.True(main.OpenFile(path, null, MainForm.kOpenFile_Normal));
			Document* opened = main.GetActiveDocForm().GetDocument();
			System.IO.File.Delete(path);
			Assert.NotEqual((IntPtr)doc, (IntPtr)opened);
			Assert.Equal(2, Module1.GetLengthInfo(opened)->info.units);
			// Expected in order: grid shown, 8 minor divisions, image output quality 0, group fade
			// on, and a spacing before of 6 on the first entity.
			Assert.Equal(new object[] { true, 8, 0, true, 6f }, new object[] { opened->Model.Grid.Show, opened->Model.Grid.MinorDivisions,
				opened->Model.Rendering.ImageOutputQuality, opened->GetPageInfo()->IsDimEnabled(), opened->Model.Pages[0].Entities[0].Spacing.before });
		}

		[Fact]
		public void GroupEditCommandSetsTheFadeOfTheDocument()
		{
			// Setup is left open first, so the group edit command must reuse that same dialog and
			// switch it to the group pane.
			main.RunCommand(ToolKey.kFileDocumentSetup);
			DocInfoForm shown = main.OwnedForms.OfType<DocInfoForm>().Single();
			RunModal<DocInfoForm>(main, ToolKey.kViewGroupEditHideRestOfDocument, f =>
			{
				Assert.Same(shown, f);
				Assert.Equal(DocInfoForm.kGroupPaneIndex, Get<ListBox>(f, "paneLB").SelectedIndex);
				GroupForm group = Get<GroupForm>(f, "m_groupForm");
				Assert.False(doc->Model.Modified);
				Get<CheckBox>(group, "dim_checkbox").Checked = true;
				Get<TrackBar>(group, "dim_slider").Value = 75;
			});
			Assert.True(doc->GetPageInfo()->IsDimEnabled());
			// A slider value of 75 is expected to give a fade amount of 0.25.
			Assert.Equal(0.25f, doc->GetPageInfo()->GetFadeAmount());
		}

		/// <summary>Types the search text, presses the button and gives the result line.</summary>
		private static string Press(FindTextForm find, string button, string text)
		{
			// The search text is set on every press; repeating the same text steps through its
			// matches.
			Get<TextBox>(find, "searchText").Text = text;
			Get<Button>(find, button).PerformClick();
			return Get<Label>(find, "resultsText").Text;
		}

		private FindTextForm StartFind(string command)
		{
			main.RunCommand(command);
			// The find form is kept in a private field of the main window; closing it is expected
			// to clear that field.
			return Get<FindTextForm>(main, "m_findTextForm");
		}

		[Fact]
		public void FindAndReplaceWorkOverTheTextOfTheDocument()
		{
			EntityModel arrow = AddText("North arrow"), plan = AddText("Site plan, north side"), scale = AddText("Scale bar");
			FindTextForm find = StartFind(ToolKey.kTextFindInDocument);
			// Matching ignores case: "North arrow" and "north side" match, giving 2, and the
			// entity added first is selected first.
			Assert.Equal("1 of 2", Press(find, "nextButton", "north"));
			Assert.True(arrow.Selected && !plan.Selected);
			Assert.Equal("2 of 2", Press(find, "nextButton", "north"));
			Assert.True(plan.Selected && !arrow.Selected);
			Get<TextBox>(find, "replaceText").Text = "south";
			// Replace changes the current match in the plan and leaves one match. Replace All then
			// changes the arrow's capitalised North to the lowercase replacement text.
			Assert.Equal("1 of 1", Press(find, "replaceButton", "north"));
			Assert.Equal("Site plan, south side", plan.Text);
			Assert.Equal("1 replaced", Press(find, "replaceAllButton", "north"));
			Assert.Equal("south arrow", arrow.Text);
			Assert.Equal("No matches", Press(find, "nextButton", "compass"));
			// An empty search gives an empty result line, and text that never matched is left
			// alone.
			Assert.Equal("", Press(find, "nextButton", ""));
			Assert.Equal("Scale bar", scale.Text);
			find.Close();
			Assert.Null(Get<FindTextForm>(main, "m_findTextForm"));
		}

		[Fact]
		public void FindShowsThePageOfAMatchOnAnotherPage()
		{
			// A second page whose only entity matches, so finding it should move the page panel to
			// page index 1.
			doc->Model.Pages.Add(new PageModel("Details"));
			doc->Model.Pages[1].Entities.Add(new EntityModel { Text = "Legend", Layer = doc->Model.Layers[0] });
			FindTextForm find = StartFind(ToolKey.kTextFindInDocument);
			Assert.Equal("1 of 1", Press(find, "nextButton", "legend"));
			Assert.Equal(1, Get<PageEditPanel>(main.GetActiveDocForm(), "m_pagePanel").GetPage()->index);
		}

		[Fact]
		public void FindStepsForwardAndBackAndWraps()
		{
			// "one" occurs once in the first entity and twice in the second, giving 3 matches.
			// Previous from the start wraps to the last, and Next from the last wraps to the
			// first.
			AddText("one"); AddText("one two one");
			FindTextForm find = StartFind(ToolKey.kEditFind);
			Assert.Equal("3 of 3", Press(find, "previousButton", "one"));
			Assert.Equal("1 of 3", Press(find, "nextButton", "one"));
			Assert.Equal("2 of 3", Press(find, "nextButton", "one"));
			Assert.Equal("1 of 3", Press(find, "previousButton", "one"));
			Assert.Equal("3 of 3", Press(find, "previousButton", "one"));
		}

		[Fact]
		public void TextSpacingIsGivenToTheSelectedText()
		{
			EntityModel chosen = AddText("Title"), other = AddText("Body");
			chosen.Selected = true;
			RunModal<TextSpacingForm>(main, ToolKey.kTextSpacingCustom, f =>
			{
				Get<NumericUpDown>(f, "fixedLineSpaceAmntUpdown").Value = 14;
				// Typing a fixed amount also checks the fixed spacing option, which is stored as
				// spacing kind 3.
				Assert.True(Get<RadioButton>(f, "fixedSpacingRB").Checked);
				Get<NumericUpDown>(f, "beforeSpaceUpdown").Value = 6;
				Get<Button>(f, "okBtn").PerformClick();
			});
			Assert.Equal(3, chosen.Spacing.kind);
			Assert.Equal(new[] { 14f, 6f, 0f }, new[] { chosen.Spacing.fixedPoints, chosen.Spacing.before, chosen.Spacing.after });
			// The unselected entity keeps default spacing, and reopening the dialog shows the 14
			// kept from before.
			Assert.Equal(default(TextSpacing), other.Spacing);
			RunModal<TextSpacingForm>(main, ToolKey.kTextSpacingCustom, f => Assert.Equal(14, Get<NumericUpDown>(f, "fixedLineSpaceAmntUpdown").Value));
		}

		[Fact]
		public void LabelPickerMakesALabelOfThePickedDataAndRemembersItsSize()
		{
			AddText("North arrow");
			// Scale bar's right and bottom edges are 2.5 and 3.5. The label is expected 0.25
			// beyond each, at (2.75, 3.75), with its width of 1.5 as text.
			AddText("Scale bar").Bounds = new RectangleF(1, 3, 1.5f, 0.5f);
			main.RunCommand(ToolKey.kToolsLabel);
			LabelFlyoutPickerForm picker = Application.OpenForms.OfType<LabelFlyoutPickerForm>().Single();
			ListView entities = Get<ListView>(picker, "entityListView"), data = Get<ListView>(picker, "dataListView");
			Assert.Equal(new[] { "North arrow", "Scale bar" }, entities.Items.Cast<ListViewItem>().Select(i => i.Text));
			entities.Items[1].Selected = true;
			Assert.Equal("Scale bar", data.Items[0].Text);
			data.Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text == "Width").Selected = true;
			// The size and splitter position set here are expected back when the picker opens
			// again.
			picker.Size = new Size(520, 360);
			Get<SplitContainer>(picker, "splitContainer").SplitterDistance = 200;
			// Return released in the data list makes the label and disposes the picker.
			Call(picker, "dataListView_KeyUp", data, new KeyEventArgs(Keys.Return));
			Assert.True(picker.IsDisposed);
			EntityModel label = doc->Model.Pages[0].Entities[2];
			Assert.Equal("1.50\"", label.Text);
			Assert.Equal(new PointF(2.75f, 3.75f), label.Bounds.Location);
			main.RunCommand(ToolKey.kToolsLabel);
			picker = Application.OpenForms.OfType<LabelFlyoutPickerForm>().Single();
			Assert.Equal(new Size(520, 360), picker.Size);
			Assert.Equal(200, Get<SplitContainer>(picker, "splitContainer").SplitterDistance);
			picker.Close();
		}

		[Fact]
		public void FullScreenShowsThePageUntilEscape()
		{
			main.RunCommand(ToolKey.kViewFullScreen);
			FullScreenForm full = Application.OpenForms.OfType<FullScreenForm>().Single();
			Assert.Equal(Screen.PrimaryScreen.Bounds, full.Bounds);
			Assert.True(Get<FullScreenPagePanel>(full, "m_pagePanelP").GetPage()->doc == doc);
			// Escape sent through ProcessCmdKey is expected to dispose the full screen form.
			Call(full, "ProcessCmdKey", new Message(), Keys.Escape);
			Assert.True(full.IsDisposed);
		}

		/// <summary>A spacing that is no length above zero keeps the focus; Escape brings back the last good one.</summary>
		[Fact]
		public void GridSpacingIsValidatedAndEscapeReverts()
		{
			RunModal<DocInfoForm>(main, ToolKey.kFileDocumentSetup, f =>
			{
				GridForm grid = Pane<GridForm>(f, DocInfoForm.kGridPaneIndex, "m_gridForm");
				TextBox spacing = Get<TextBox>(grid, "majorSpacingEdt");
				// Each bad entry must set Cancel; the entry is passed as the assertion's message,
				// so a failure names it.
				foreach (string bad in new[] { "wide", "0", "-1" })
				{
					spacing.Text = bad;
					CancelEventArgs check = new CancelEventArgs();
					Call(grid, "majorSpacingEdt_Validating", spacing, check);
					Assert.True(check.Cancel, bad);
				}
				// Escape (character 27) restores 1.00", the spacing before any bad text; 5.08 cm
				// is then accepted and shown as 2.00", since 5.08 / 2.54 = 2 inches.
				Call(grid, "majorSpacingEdt_KeyPress", spacing, new KeyPressEventArgs((char)27));
				Assert.Equal("1.00\"", spacing.Text);
				spacing.Text = "5.08 cm";
				Call(grid, "majorSpacingEdt_KeyPress", spacing, new KeyPressEventArgs('\r'));
				Assert.Equal("2.00\"", spacing.Text);
			});
			Assert.Equal(2.0, doc->Model.Grid.MajorSpacing, 5);
		}

		/// <summary>The grid spacing shows in the units, format and precision picked in the units pane.</summary>
		[Fact]
		public void GridSpacingShowsInTheDocumentUnits()
		{
			// 14.25 inches shown with units 0, type 1 and quarter precision reads as 1 foot 2 1/4
			// inches, since 14.25 = 12 + 2.25.
			doc->Model.Grid.MajorSpacing = 14.25;
			RunModal<DocInfoForm>(main, ToolKey.kFileDocumentSetup, f =>
			{
				DocUnitsInfoForm unitsPane = Pane<DocUnitsInfoForm>(f, DocInfoForm.kUnitsPaneIndex, "m_unitsForm");
				Get<ComboBox>(unitsPane, "unitsCMB").SelectedIndex = 0;
				Get<ComboBox>(unitsPane, "typeCMB").SelectedIndex = 1;
				ComboBox precisions = Get<ComboBox>(unitsPane, "precisionCMB");
				precisions.SelectedIndex = 2;
				Assert.Equal("1/4", precisions.Text);
				GridForm grid = Pane<GridForm>(f, DocInfoForm.kGridPaneIndex, "m_gridForm");
				Assert.Equal("1' 2 1/4\"", Get<TextBox>(grid, "majorSpacingEdt").Text);
			});
		}
	}
}
