/*
 * Lets a test drive code that opens modal dialogs. Answer pushes a queue of answers and starts a
 * 40 ms WinForms timer whose ticks also run while a dialog's own message loop is running. Each
 * newly visible modal form goes to the next answer of the innermost call. A dialog with no answer
 * left is recorded, cancelled and closed, and the call then fails. All, Find, Click and the ready
 * answers locate controls by a depth-first walk of the form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GisLayout.Tests
{
    /// <summary>Answers the modal dialogs an action opens, in order; an unexpected dialog is closed and fails the test.</summary>
    static class Dialogs
    {
        /// <summary>
        /// One entry per active Answer call: its pending answers and descriptions of unanswered
        /// dialogs. Every tick, from any call's timer, uses only the top entry.
        /// </summary>
        static readonly Stack<Tuple<Queue<Action<Form>>, List<string>>> s_open = new Stack<Tuple<Queue<Action<Form>>, List<string>>>();
        /// <summary>
        /// Forms already handled, so a dialog still open on a later tick is not answered twice; the
        /// set is never cleared.
        /// </summary>
        static readonly HashSet<Form> s_seen = new HashSet<Form>();

        /// <summary>Runs the action; the dialogs it opens get the answers (innermost call first).</summary>
        public static void Answer(Action action, params Action<Form>[] answers)
        {
            var mine = Tuple.Create(new Queue<Action<Form>>(answers), new List<string>());
            s_open.Push(mine);
            var timer = new Timer { Interval = 40 };
            timer.Tick += (s, e) =>
            {
                foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !s_seen.Contains(f)).ToList())
                {
                    var top = s_open.Peek();
                    s_seen.Add(f);
                    if (top.Item1.Count > 0) top.Item1.Dequeue()(f);
                    else { top.Item2.Add(f.Text + ": " + string.Join(" ", All(f).Select(c => c.Text))); f.DialogResult = DialogResult.Cancel; f.Close(); }
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); s_open.Pop(); }
            // Both checks run after the finally, so an unanswered dialog or an unused answer fails
            // the test even when the action itself returned normally.
            Assert.Empty(mine.Item2);
            Assert.Empty(mine.Item1);
        }

        public static IEnumerable<Control> All(Control c)
        {
            foreach (Control x in c.Controls)
            {
                yield return x;
                foreach (var y in All(x)) yield return y;
            }
        }
        public static T Find<T>(Form f, string name) where T : Control { return All(f).OfType<T>().First(c => c.Name == name); }
        /// <summary>Clicks the button showing this text.</summary>
        public static void Click(Form f, string text) { All(f).OfType<Button>().First(b => b.Text == text).PerformClick(); }
        public static readonly Action<Form> Ok = f => Click(f, "确定");
        public static readonly Action<Form> Yes = f => Click(f, "Yes");
        /// <summary>Answers a file dialog with this path.</summary>
        public static Action<Form> File(string path)
        {
            return f =>
            {
                All(f).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                ((IButtonControl)f.AcceptButton).PerformClick();
                All(f).OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
            };
        }
    }
}
