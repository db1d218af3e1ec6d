/*
 * Drives the layout editor's windows through their modal loops and checks what they store. Each
 * test gets its own temporary folder holding a copy of the build's config files, and that folder
 * becomes the current directory, so the program reads and writes the copy. Drive hands one step
 * per timer tick to whichever form is on top. The tests then assert on the saved Layouts.txt or on
 * the ClsLayout fields. The Answers parser stands in for the user at each message box and file
 * picker and records what was asked.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FFMPeg;
using Layout;
using Parser;
using Play;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MediaLayoutTests
{
    // Answers the message boxes and file pickers as a user would.
    class Answers : ClsParser
    {
        /// <summary>
        /// Every message box gets this reply; ClosingWithUnsavedChangesAsksFirst switches it from
        /// No to Yes partway through its step.
        /// </summary>
        public DialogResult Reply = DialogResult.Yes;
        public string Files = "";
        public List<string> Asked = new List<string>();
        /// <summary>
        /// Each prompt text and each picker call (as "files" plus the multiple flag) is added to
        /// Asked in call order, so a test can assert the exact questions, e.g. { "files False" }.
        /// </summary>
        public override DialogResult MyMsgBox(string sText, string sCaption, MessageBoxButtons buttons) { Asked.Add(sText); return Reply; }
        protected override string GetFiles(bool bMultiple) { Asked.Add("files " + bMultiple); return Files; }
    }

    /// <summary>
    /// xUnit makes a new instance for each test, so each test gets a fresh folder named by a new
    /// GUID.
    /// </summary>
    readonly string dir = Path.Combine(Path.GetTempPath(), "medialayout-" + Guid.NewGuid().ToString("N"));
    readonly Answers answers = new Answers();
    string Saved => File.ReadAllText(Path.Combine(dir, "config", "Layouts.txt"));

    public MediaLayoutTests()
    {
        Directory.CreateDirectory(Path.Combine(dir, "config"));
        foreach (string f in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config")))
            File.Copy(f, Path.Combine(dir, "config", Path.GetFileName(f)));
        // This is set after the copy, so relative paths such as config/Layouts.txt resolve inside
        // dir.
        Environment.CurrentDirectory = dir;
    }

    // Runs start inside its modal loop; each tick hands the next step the topmost visible form.
    // After a failure, or with no step left, the forms still open are disposed.
    static void Drive(Action start, params Action<Form>[] steps)
    {
        var queue = new Queue<Action<Form>>(steps);
        Exception failed = null;
        var t = new Timer { Interval = 300 };
        t.Tick += (s, e) =>
        {
            // The last visible form that is not an MDI child counts as the topmost, so designer
            // child windows are skipped and steps get the designer itself.
            Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible && !x.IsMdiChild);
            if (f == null)
                return;
            // A form still showing with no step left would hang the run, so it becomes the
            // failure. Later ticks then dispose the open forms one by one until start's modal loop
            // ends.
            if (failed == null && queue.Count == 0)
                failed = new Exception(f.Text + " left open");
            if (failed != null)
            {
                f.Dispose();
                return;
            }
            Action<Form> step = queue.Dequeue();
            // BeginInvoke runs the step after this tick handler returns, so a step that opens a
            // modal form does not block the timer. Only the first exception is kept.
            f.BeginInvoke((Action)(() =>
            {
                try { step(f); }
                catch (Exception ex) { failed = failed ?? ex; }
            }));
        };
        t.Start();
        start();
        // Capture keeps the original stack trace when the failure is rethrown on the test thread.
        t.Dispose();
        if (failed != null)
            System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(failed).Throw();
    }

    ClsLayout Edit(string name, params Action<Form>[] steps)
    {
        var lay = new ClsLayout(new clsFFMPeg(), answers, new clsPlay());
        Drive(() => lay.EditLayout(false, name), steps);
        return lay;
    }

    static frmEditLayout E(Form f) => (frmEditLayout)f;

    [Fact]
    public void StartLoadsEditsAndSavesLayout()
    {
        Drive(() => Program.Main(new[] { "Wall" }), f =>
        {
            Assert.Equal(new object[] { "1 camera", "1 clip" }, E(f).lbItems.Items.Cast<object>());
            Assert.Equal("Camera and clip side by side", E(f).edtDesc.Text);
            E(f).lbOutput.SetSelected(0, false);
            E(f).lbOutput.SetSelected(1, true);
            Assert.True(E(f).bbnSave.Enabled);
            E(f).edtDesc.Text = "Front";
            E(f).bbnSave.PerformClick();
        });
        // The fields of a record are separated by "$$". The Wall record is rewritten with the
        // description Front, and the Loop record follows after a CRLF.
        Assert.StartsWith("Wall$$100,50,600,400$$1-1-640-360,641-1-640-360$$1 camera,1 clip$$record;record$$Front$$\r\nLoop$$", Saved);
    }

    [Fact]
    public void StartAddsNewLayoutWithInsertedItem()
    {
        // "Nowhere" is not a stored layout, so the first form asks for a name. The designer then
        // opens with no windows, because the new layout has no items yet.
        Drive(() => Program.Main(new[] { "Nowhere" }),
            f => { f.Controls.OfType<TextBox>().Single().Text = "Night"; f.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick(); },
            f => E(f).bbnLayout.PerformClick(),
            f => { Assert.Empty(f.MdiChildren); ((frmOutputDesign)f).DoneToolStripMenuItem.PerformClick(); },
            f => { E(f).lbSources.SetSelected(0, true); E(f).bbnAdd.PerformClick(); },
            f => E(f).bbnSave.PerformClick());
        Assert.EndsWith("\r\nNight$$$$$$1 camera$$None;None$$$$\r", Saved);
    }

    [Fact]
    public void DeleteRemovesSelectedItemEvenAfterAnInsert()
    {
        ClsLayout lay = Edit("Wall", f =>
        {
            E(f).lbItems.SelectedIndex = 0;
            E(f).bbnDelete.PerformClick();
            E(f).lbSources.SetSelected(2, true);
            E(f).bbnAdd.PerformClick();
            E(f).bbnSave.PerformClick();
        });
        // Deleting 1 camera leaves 1 clip, and source 2, Loop, is added after it.
        Assert.Equal("1 clip,Loop", lay.LayOutItems);
    }

    [Fact]
    public void DownAndUpMoveSelectedItem()
    {
        ClsLayout lay = Edit("Wall", f =>
        {
            E(f).lbItems.SelectedIndex = 0;
            E(f).bbnDown.PerformClick();
            Assert.Equal(new object[] { "1 clip", "1 camera" }, E(f).lbItems.Items.Cast<object>());
            E(f).bbnUp.PerformClick();
            // Trace: Down gives clip, camera with camera still selected. The first Up puts camera
            // first. The second Up finds it at the top and changes nothing. The last Down gives
            // clip, camera again.
            E(f).bbnUp.PerformClick();
            E(f).bbnDown.PerformClick();
            E(f).bbnSave.PerformClick();
        });
        Assert.Equal("1 clip,1 camera", lay.LayOutItems);
    }

    [Fact]
    public void ExpandEditsStreamCommandWithChosenFile()
    {
        answers.Files = "/m/a.mp4";
        ClsLayout lay = Edit("Wall",
            f => { E(f).lbItems.SelectedIndex = 1; E(f).bbnExpand.PerformClick(); },
            f =>
            {
                var c = (frmEditCommand)f;
                Assert.Equal("Processing Updates for clip", c.Text);
                Assert.Equal("ffplay -loop 0 $FILE", c.edtCmd.Text);
                c.bbnFiles.PerformClick();
                // Files replaces $FILE with the picked path. All then expands $MEDIA and $CONFIG
                // to the Media and config folders under the current directory.
                c.edtCmd.Text += " -i $MEDIA -c $CONFIG";
                c.bbnAll.PerformClick();
                c.bbnSave.PerformClick();
            },
            f => E(f).bbnSave.PerformClick());
        Assert.Equal("1 camera,clip\tffplay -loop 0 /m/a.mp4 -i " + Path.Combine(dir, "Media") + " -c " + Path.Combine(dir, "config"), lay.LayOutItems);
        // The item is stored as its name, a tab, then the command. The only thing asked was the
        // single-file picker; no message box came up.
        Assert.Equal(new[] { "files False" }, answers.Asked);
    }

    [Fact]
    public void DesignerSavesWindowPositions()
    {
        string loc = null;
        ClsLayout lay = Edit("Wall",
            f => E(f).bbnLayout.PerformClick(),
            f =>
            {
                MenuStrip menu = ((frmOutputDesign)f).MenuStrip1;
                foreach (ToolStripItem item in menu.Items)
                {
                    System.Drawing.Rectangle r = menu.RectangleToScreen(item.Bounds);
                    Assert.True(Screen.FromControl(f).WorkingArea.Contains(r.X + r.Width / 2, r.Y + r.Height / 2), item.Text);
                }
                Form clip = f.MdiChildren.Single(c => c.Text == "1 clip");
                // The stored item location 641-1-640-360 becomes the child window's bounds.
                Assert.Equal(new System.Drawing.Rectangle(641, 1, 640, 360), clip.Bounds);
                clip.Location = new System.Drawing.Point(700, 5);
                loc = f.Left + "," + f.Top + "," + f.Width + "," + f.Height;
                ((frmOutputDesign)f).SaveToolStripMenuItem.PerformClick();
            },
            f => E(f).bbnSave.PerformClick());
        // Only the moved clip's entry changes. The designer's own bounds are stored as
        // left,top,width,height.
        Assert.Equal("1-1-640-360,700-5-640-360", lay.LayOutItemLocation);
        Assert.Equal(loc, lay.LayOutLocation);
    }

    [Fact]
    public void DesignerRestoreReopensStoredWindows()
    {
        Form designer = null;
        Edit("Wall",
            f => E(f).bbnLayout.PerformClick(),
            f =>
            {
                designer = f;
                f.MdiChildren[1].Left = 900;
                ((frmOutputDesign)f).AutoSizeToolStripMenuItem.PerformClick();
                // The children are back at their stored lefts, 1 and 641, which undoes the move to
                // 900.
                Assert.Equal(new[] { 1, 641 }, f.MdiChildren.Select(c => c.Left).OrderBy(x => x));
                ((frmOutputDesign)f).DoneToolStripMenuItem.PerformClick();
            },
            f => E(f).bbnCancel.PerformClick());
        Assert.Empty(designer.MdiChildren);
        // The reset question, answered Yes, is the only one asked; Cancel on the unchanged editor
        // asked nothing.
        Assert.Equal(new[] { "Do you wish to Reset All Windows to Default Positions?" }, answers.Asked);
    }

    [Fact]
    public void ClosingWithUnsavedChangesAsksFirst()
    {
        answers.Reply = DialogResult.No;
        string result = null;
        var lay = new ClsLayout(new clsFFMPeg(), answers, new clsPlay());
        Drive(() => result = lay.EditLayout(false, "Wall"), f =>
        {
            E(f).edtDesc.Text = "changed";
            E(f).bbnCancel.PerformClick();
            // The No reply keeps the editor open; the second Cancel, answered Yes, closes it.
            Assert.True(f.Visible);
            answers.Reply = DialogResult.Yes;
            E(f).bbnCancel.PerformClick();
        });
        // A cancelled edit returns an empty string, after one question for each Cancel.
        Assert.Equal("", result);
        Assert.Equal(2, answers.Asked.Count);
    }
}
