/*
 * Tests that drive StyleMakerForm's File menu: the start state, New with its save prompt, Save As
 * and Save, loading a style back, a file that is no style, and generating and loading templates,
 * ending with Exit. Dialogs are answered by the handlers passed to Click, in the order given.
 * Click returns the names of the forms seen, and the tests check their count and their positions.
 */
using System.IO;
using System.Windows.Forms;
using StyleMaker;
using Xunit;
using static StyleBuilder.Tests.Harness;

namespace StyleBuilder.Tests
{
	public class FileJobTests
	{
		[Fact]
		public void StartOpensBlankDocumentAndDrawsTheModel()
		{
			using (StyleMakerForm form = Open())
			{
				// A fresh form must show Untitled and clean, with more than 100 drawn in the
				// preview.
				Assert.Equal("Untitled", form.AppInterface.GetDocumentTitle());
				Assert.False(form.AppInterface.GetDocumentIsDirtyState());
				Assert.True(Drawn(Preview(form)) > 100);
			}
		}

		[Fact]
		public void NewAsksToSaveAChangedStyle()
		{
			using (StyleMakerForm form = Open())
			{
				form.AppInterface.AddStrokeSetToDocument(80);
				// A changed document makes New show exactly one message box. Answering No discards
				// the change, leaving the document clean, with no undo and no strokes.
				Assert.Equal(new[] { "MessageBoxForm" }, Click(form, "menuItemNew", Press(DialogResult.No)));
				Assert.False(form.AppInterface.GetDocumentIsDirtyState());
				Assert.False(form.AppInterface.CanUndo());
				Assert.Equal(0, StrokeCount(form));
			}
		}

		[Fact]
		public void SaveAsThenSaveWriteTheStyleFile()
		{
			using (StyleMakerForm form = Open())
			{
				string path = TempFile("saved.style");
				// Save As writes the file, clears the dirty state and takes the title from the
				// file name without its extension.
				Inspector<CheckBox>(form, "m_useHalo").Checked = true;
				Click(form, "menuItemSaveStyleAs", Pick(path));
				Assert.True(File.Exists(path));
				Assert.False(form.AppInterface.GetDocumentIsDirtyState());
				Assert.Equal("saved", form.AppInterface.GetDocumentTitle());

				// A later edit enables Save. Save then shows no dialog and writes the new halo
				// length to the same file.
				Inspector<NumericUpDown>(form, "m_halo").Value = 9;
				Popup(form, "menuFile");
				Assert.True(Field<MenuItem>(form, "menuItemSaveStyle").Enabled);
				Assert.Empty(Click(form, "menuItemSaveStyle"));
				Assert.Contains("HaloLength=\"9\"", File.ReadAllText(path));
				Assert.False(form.AppInterface.GetDocumentIsDirtyState());
			}
		}

		[Fact]
		public void OpenStyleBringsBackItsSettingsAndStrokes()
		{
			using (StyleMakerForm form = Open())
			{
				string path = TempFile("round.style");
				form.AppInterface.ChangeNumberOfStrokesPerSet(2);
				form.AppInterface.AddStrokeSetToDocument(40);
				form.AppInterface.AddStrokeSetToDocument(90);
				// the name is taken when its box is left
				Inspector<TextBox>(form, "m_name").Focus();
				Inspector<TextBox>(form, "m_name").Text = "Pencil";
				Inspector<CheckBox>(form, "m_depthCue").Focus();
				Inspector<CheckBox>(form, "m_depthCue").Checked = true;
				Inspector<NumericUpDown>(form, "m_fadeOut").Value = 2.5m;
				form.AppInterface.SaveStyleToFile(path);
				// The blank document shows "--" as its name, so the values checked after loading
				// come from the file; 2 sets of 2 strokes give 4.
				form.AppInterface.CreateNewBlankDocument();
				form.AppInterface.DoIdleTasks();
				Assert.Equal("--", Setting(form, "StyleName"));

				Click(form, "menuItemLoadStyle", Pick(path));
				Assert.Equal("Pencil", Setting(form, "StyleName"));
				Assert.Equal(true, Setting(form, "DepthCueing"));
				Assert.Equal(2.5m, Setting(form, "StkFadeOutFactor"));
				Assert.Equal(4, StrokeCount(form));
				Assert.Equal(path, form.AppInterface.GetDocumentFilename());
				Assert.False(form.AppInterface.GetDocumentIsDirtyState());
			}
		}

		[Fact]
		public void OpenStyleThatIsNoStyleGivesBlankDocumentAndTellsTheUser()
		{
			using (StyleMakerForm form = Open())
			{
				string path = TempFile("bad.style");
				File.WriteAllText(path, "not a style");
				form.AppInterface.AddStrokeSetToDocument(80);
				// The changed document adds the save prompt, answered No, so three forms are seen,
				// the third being the message box. Loading fails, and the result is a blank
				// Untitled document.
				var seen = Click(form, "menuItemLoadStyle", Pick(path), Press(DialogResult.No), Press(DialogResult.OK));
				Assert.Equal(3, seen.Count);
				Assert.Equal("MessageBoxForm", seen[2]);
				Assert.Equal("Untitled", form.AppInterface.GetDocumentTitle());
				Assert.Equal(0, StrokeCount(form));
			}
		}

		[Fact]
		public void GenerateTemplateWritesTheTemplateImage()
		{
			using (StyleMakerForm form = Open())
			{
				string path = TempFile("template.png");
				// The first handler calls OnSaveClick on the template dialog, and the second picks
				// the path to write to.
				Click(form, "menuItemGenTemplate", f => Call(f, "OnSaveClick", null, null), Pick(path));
				// an empty template reads back: a collection without strokes
				int before = Collections(form).Count;
				Assert.True(form.AppInterface.OpenTemplateAsCollection(path));
				form.AppInterface.DoIdleTasks();
				Assert.Equal("template (0)", Collections(form)[before].Text);
			}
		}

		[Fact]
		public void OpenTemplateMakesAStyleOfTheDrawnStrokes()
		{
			using (StyleMakerForm form = Open())
			{
				Click(form, "menuItemLoadTemplate", Pick(FilledTemplate(form, false)));
				// only the first row of boxes was drawn into: one set of three strokes
				Assert.Equal(3, StrokeCount(form));
				Assert.Equal(3, form.AppInterface.GetNumberOfStrokesPerSet());

				// A template filled with the flag set to true gives a message box and no strokes.
				var seen = Click(form, "menuItemLoadTemplate", Pick(FilledTemplate(form, true)), Press(DialogResult.OK));
				Assert.Equal("MessageBoxForm", seen[1]);
				Assert.Equal(0, StrokeCount(form));
			}
		}

		[Fact]
		public void ExitAsksToSaveKeepsTheWindowOnCancelAndYesSaves()
		{
			// The form is not wrapped in using because Exit disposes it. The config file is
			// deleted first so the test can show that Exit writes it again.
			StyleMakerForm form = Open();
			string path = TempFile("exit.style");
			File.Delete(Path.Combine(Folder, "StyleBuilder", "StyleBuilderConfig.xml"));
			form.AppInterface.SaveStyleToFile(path);
			form.AppInterface.AddStrokeSetToDocument(80);
			// Cancel keeps the window open. Yes saves the changed style to its file, which then
			// contains a stroke element, and closes the window.
			Click(form, "menuItemExit", Press(DialogResult.Cancel));
			Assert.False(form.IsDisposed);

			Click(form, "menuItemExit", Press(DialogResult.Yes));
			Assert.True(form.IsDisposed);
			Assert.Contains("<stroke", File.ReadAllText(path));
			Assert.True(File.Exists(Path.Combine(Folder, "StyleBuilder", "StyleBuilderConfig.xml")));
		}
	}
}
