/*
 * Tests that drive a StyleMakerForm through undo and redo, preferences, every style setting in the
 * inspector, stroke sets in the design pane, image collections and model loading. Each test opens
 * its own form and disposes it with using. Dialogs raised by menu items are answered by handlers
 * passed to Click. After a change made through AppInterface, the tests call DoIdleTasks before
 * they read the views.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using StyleMaker;
using Xunit;
using static StyleBuilder.Tests.Harness;

namespace StyleBuilder.Tests
{
	public class EditAndCollectionJobTests
	{
		[Fact]
		public void UndoAndRedoFollowTheLastChange()
		{
			using (StyleMakerForm form = Open())
			{
				// Popping up the Edit menu refreshes its items; a fresh document has nothing to
				// undo.
				Popup(form, "menuEdit");
				Assert.False(Field<MenuItem>(form, "menuItemUndo").Enabled);
				// Checking Halo makes one undo step named "Change Halo", and Redo stays plain
				// while there is nothing to redo.
				Inspector<CheckBox>(form, "m_useHalo").Checked = true;
				Popup(form, "menuEdit");
				Assert.Equal("Undo Change Halo", Field<MenuItem>(form, "menuItemUndo").Text);
				Assert.Equal("Redo", Field<MenuItem>(form, "menuItemRedo").Text);

				// Undo clears the box and leaves nothing more to undo, and Redo now carries the
				// step's name.
				Click(form, "menuItemUndo");
				Assert.False(Inspector<CheckBox>(form, "m_useHalo").Checked);
				Popup(form, "menuEdit");
				Assert.False(Field<MenuItem>(form, "menuItemUndo").Enabled);
				Assert.Equal("Redo Change Halo", Field<MenuItem>(form, "menuItemRedo").Text);

				Click(form, "menuItemRedo");
				Assert.True(Inspector<CheckBox>(form, "m_useHalo").Checked);
			}
		}

		[Fact]
		public void PreferencesChangeStrokeWidthAndStrokesPerSet()
		{
			using (StyleMakerForm form = Open())
			{
				// Adds a set built with 60. In the preferences dialog, the first NumericUpDown in
				// control order is taken as the stroke width and the second as strokes per set.
				// After OK, the single set holds 3 strokes.
				form.AppInterface.AddStrokeSetToDocument(60);
				Click(form, "menuItemPreferences", f =>
				{
					var numbers = Controls(f).OfType<NumericUpDown>().ToList();
					numbers[0].Value = 24;
					numbers[1].Value = 3;
					f.DialogResult = DialogResult.OK;
				});
				Assert.Equal("24", Setting(form, "StkWidthTxt"));
				Assert.Equal(3, form.AppInterface.GetNumberOfStrokesPerSet());
				Assert.Equal(3, StrokeCount(form));
			}
		}

		[Fact]
		public void EachSettingChangesTheDocumentAndRedrawsThePreview()
		{
			using (StyleMakerForm form = Open())
			{
				// Each entry gives the inspector field, the value to enter (decimal for numeric
				// boxes) and the name expected in the undo text.
				var edits = new (string field, object value, string name)[]
				{
					("m_name", "Ink", "Style Name"), ("m_dropOut", 5m, "Drop-Out Length"), ("m_fadeOut", 3m, "Fade-Out Factor"),
					("m_useHalo", true, "Halo"), ("m_halo", 4m, "Halo Length"), ("m_useExtensions", true, "Extensions"),
					("m_extension", 9m, "Extension Length"), ("m_accented", true, "Accented Profiles"), ("m_profileWidth", 5m, "Profile Width"),
					("m_depthCue", true, "Depth Cueing"), ("m_depthLevels", 4m, "Depth Cue Levels"),
				};
				foreach (var edit in edits)
				{
					Bitmap before = Preview(form);
					Control control = Inspector<Control>(form, edit.field);
					// Reflection picks Checked for check boxes and Text for every other control,
					// so the value can be read back after the undo.
					var shown = control.GetType().GetProperty(control is CheckBox ? "Checked" : "Text");
					object old = shown.GetValue(control);
					// typed letter by letter over the text (the halo length's box holds 0), then the box is left
					control.Focus();
					// Text grows one prefix at a time; for example, "Ink" is entered as "I", "In",
					// then "Ink".
					if (control is CheckBox box)
						box.Checked = (bool)edit.value;
					else
						for (int i = 1; i <= edit.value.ToString().Length; i++)
							control.Text = edit.value.ToString().Substring(0, i);
					// Moving focus to the colour button leaves the edited box, which commits the
					// value. NotSame only checks that Preview returns a different bitmap object.
					Inspector<Button>(form, "m_color").Focus();
					Assert.Equal("Undo Change " + edit.name, form.AppInterface.UndoMenuText);
					Assert.NotSame(before, Preview(form));
					// the edit is one step to undo
					form.AppInterface.Undo();
					form.AppInterface.DoIdleTasks();
					// Undo must bring back the old value; Redo then reapplies it, so the later
					// edits build on this one.
					Assert.Equal(old, shown.GetValue(control));
					form.AppInterface.Redo();
					form.AppInterface.DoIdleTasks();
				}
				// the colour button: red strokes in the preview
				Inspector<Button>(form, "m_color").BackColor = Color.Red;
				Assert.Equal("Undo Change Stroke Color", form.AppInterface.UndoMenuText);
				Bitmap preview = Preview(form);
				// Walks every pixel as (i % width, i / width); for example, with width 100, i 250
				// is pixel (50, 2).
				Assert.Contains(Enumerable.Range(0, preview.Width * preview.Height).Select(i => preview.GetPixel(i % preview.Width, i / preview.Width)),
					c => c.R > 200 && c.G < 80 && c.B < 80);
			}
		}

		[Fact]
		public void StrokeSetsAreAddedErasedAndDeletedInTheDesignPane()
		{
			using (StyleMakerForm form = Open())
			{
				// With 2 strokes per set, adding a set at length 70 gives 2 strokes, and erasing
				// the selected second stroke leaves 1.
				form.AppInterface.ChangeNumberOfStrokesPerSet(2);
				Field<NumericUpDown>(form.StyleDesignPane, "m_length").Value = 70;
				Field<Button>(form.StyleDesignPane, "m_addSet").PerformClick();
				form.AppInterface.DoIdleTasks();
				Assert.Equal(2, StrokeCount(form));

				ListView strokes = Field<ListView>(form.StyleDesignPane, "m_strokes");
				strokes.Items[1].Selected = true;
				Field<Button>(form.StyleDesignPane, "m_eraseStroke").PerformClick();
				form.AppInterface.DoIdleTasks();
				Assert.Equal(1, StrokeCount(form));
				// the only set stays
				strokes.Items[0].Selected = true;
				// When only one set is left, Delete Set is disabled.
				Assert.False(Field<Button>(form.StyleDesignPane, "m_deleteSet").Enabled);
			}
		}

		[Fact]
		public void OpenCollectionTurnsAFolderOfImagesIntoACollection()
		{
			using (StyleMakerForm form = Open())
			{
				// Writes two images, 50 by 12 and 100 by 12, each white with a black 4-pixel line
				// across row 6.
				string folder = Path.Combine(Folder, "strokes");
				Directory.CreateDirectory(folder);
				for (int i = 0; i < 2; i++)
					using (Bitmap image = new Bitmap(50 + i * 50, 12))
					{
						using (Graphics g = Graphics.FromImage(image))
						{
							g.Clear(Color.White);
							g.DrawLine(new Pen(Color.Black, 4), 0, 6, image.Width, 6);
						}
						image.Save(Path.Combine(folder, i + ".png"));
					}
				int before = Collections(form).Count;
				Click(form, "menuItemOpenCollection", PickFolder(folder));
				Assert.Equal(before + 1, Collections(form).Count);
				// The new node is the one at index before, and its text is the folder name
				// followed by the image count.
				TreeNode node = Collections(form)[before];
				Assert.Equal("strokes (2)", node.Text);

				// the collection's menu adds its strokes to the style, then removes it
				Field<TreeView>(form.CollectionView, "m_tree").SelectedNode = node;
				// Node.Tag holds the collection's id. The first context menu item adds the 2
				// strokes, and removing the collection brings the count back.
				Field<TreeView>(form.CollectionView, "m_tree").ContextMenu.MenuItems[0].PerformClick();
				form.AppInterface.DoIdleTasks();
				Assert.Equal(2, StrokeCount(form));
				Assert.True(form.AppInterface.IsCollectionInUse((int)node.Tag));
				form.AppInterface.RemoveImageCollection((int)node.Tag);
				form.AppInterface.DoIdleTasks();
				Assert.Equal(before, Collections(form).Count);
			}
		}

		[Fact]
		public void CollectionFromStyleHoldsTheStyleStrokes()
		{
			using (StyleMakerForm form = Open())
			{
				string path = TempFile("strokes.style");
				// One set of 3 strokes is saved, so the collection made from the file is named
				// after it with a count of 3.
				form.AppInterface.ChangeNumberOfStrokesPerSet(3);
				form.AppInterface.AddStrokeSetToDocument(40);
				form.AppInterface.SaveStyleToFile(path);
				int before = Collections(form).Count;
				Click(form, "menuItemCollectionFromStyle", Pick(path));
				Assert.Equal("strokes (3)", Collections(form)[before].Text);
			}
		}

		[Fact]
		public void CollectionFromTemplateHoldsTheDrawnStrokes()
		{
			using (StyleMakerForm form = Open())
			{
				int before = Collections(form).Count;
				Click(form, "menuItemFromTemplate", Pick(FilledTemplate(form, false)));
				Assert.Equal("filled (3)", Collections(form)[before].Text);
			}
		}

		[Fact]
		public void LoadModelRedrawsThePreviewOrWarns()
		{
			using (StyleMakerForm form = Open())
			{
				string path = TempFile("line.skp");
				// Writes a small model of two vertices and one line. Loading it must draw at least
				// one unit, and at most half of what the starting model drew.
				File.WriteAllLines(path, new[] { "v 0 0 0", "v 1 0 0", "l 1 2" });
				int houseInk = Drawn(Preview(form));
				Click(form, "menuItemLoadModel", Pick(path));
				Assert.InRange(Drawn(Preview(form)), 1, houseInk / 2);

				// A file that is no model raises a message box as the second form seen.
				File.WriteAllText(path, "no model");
				var seen = Click(form, "menuItemLoadModel", Pick(path), Press(DialogResult.OK));
				Assert.Equal("MessageBoxForm", seen[1]);
			}
		}
	}
}
