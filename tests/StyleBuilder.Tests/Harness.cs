using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using StyleMaker;

namespace StyleBuilder.Tests
{
	/// <summary>
	/// Builds the main window as StyleMakerContext does behind the licence check, and answers
	/// the modal dialogs that the jobs open (a timer in their message loop).
	/// </summary>
	public static class Harness
	{
		public static readonly string Folder = Path.Combine(Path.GetTempPath(), "StyleBuilderTests");
		public static readonly string ModelPath = Path.Combine(Path.GetDirectoryName(new Uri(typeof(Harness).Assembly.CodeBase).LocalPath), "DefaultModel.skp");

		static Harness()
		{
			Directory.CreateDirectory(Folder);
			// the user's settings go into this folder
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Folder);
		}

		public static StyleMakerForm Open()
		{
			StyleMakerForm form = new StyleMakerForm();
			form.Closing += (s, e) => form.SaveApplicationConfiguration();
			form.Startup();
			// the default model isn't beside the test host: Load asks for it
			Answer(() => { form.Show(); Application.DoEvents(); }, Pick(ModelPath));
			form.Activate();
			form.AppInterface.DoIdleTasks();
			return form;
		}

		public static T Field<T>(object o, string name)
		{
			return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
		}

		public static object Call(object o, string name, params object[] args)
		{
			return o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).Invoke(o, args);
		}

		// a menu item of the main window, as the user picks it
		public static List<string> Click(StyleMakerForm form, string menuItem, params Action<Form>[] answers)
		{
			var seen = Answer(() => Field<MenuItem>(form, menuItem).PerformClick(), answers);
			form.AppInterface?.DoIdleTasks();
			return seen;
		}

		public static void Popup(StyleMakerForm form, string menu)
		{
			Call(Field<MenuItem>(form, menu), "OnPopup", EventArgs.Empty);
		}

		/// <summary>
		/// Runs the action; each modal dialog it opens gets the next answer. Returns the types
		/// of the dialogs seen.
		/// </summary>
		public static List<string> Answer(Action action, params Action<Form>[] answers)
		{
			var seen = new List<string>();
			var handled = new HashSet<Form>();
			Timer timer = new Timer { Interval = 100 };
			timer.Tick += (s, e) =>
			{
				foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
					if (f.Modal && f.Visible && handled.Add(f))
					{
						seen.Add(f.GetType().Name);
						Action<Form> answer = seen.Count <= answers.Length ? answers[seen.Count - 1] : Press(DialogResult.Cancel);
						f.BeginInvoke(new Action(() => answer(f)));
					}
			};
			timer.Start();
			try
			{
				action();
			}
			finally
			{
				timer.Dispose();
			}
			return seen;
		}

		public static Action<Form> Press(DialogResult result)
		{
			return f => f.DialogResult = result;
		}

		// types the path into a file dialog and presses its Open or Save button
		public static Action<Form> Pick(string path)
		{
			return f =>
			{
				Controls(f).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
				Controls(f).OfType<Button>().First(b => b.Text.Contains("Open") || b.Text.Contains("Save")).PerformClick();
			};
		}

		// expands a folder dialog's tree down to the folder, selects it and presses OK
		public static Action<Form> PickFolder(string path)
		{
			return f =>
			{
				TreeView tree = Controls(f).OfType<TreeView>().First();
				TreeNode node;
				while ((node = Nodes(tree.Nodes).LastOrDefault(n => n.Tag is string tag && !n.IsExpanded
					&& (tag == "MyComputer://" || (path + "/").StartsWith(tag.TrimEnd('/') + "/")))) != null)
					node.Expand();
				tree.SelectedNode = Nodes(tree.Nodes).First(n => path.Equals(n.Tag));
				Controls(f).OfType<Button>().First(b => b.Text == "OK").PerformClick();
			};
		}

		static IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes)
		{
			foreach (TreeNode node in nodes)
			{
				yield return node;
				foreach (TreeNode child in Nodes(node.Nodes))
					yield return child;
			}
		}

		public static IEnumerable<Control> Controls(Control c)
		{
			foreach (Control child in c.Controls)
			{
				yield return child;
				foreach (Control grandChild in Controls(child))
					yield return grandChild;
			}
		}

		public static string TempFile(string name)
		{
			string path = Path.Combine(Folder, name);
			File.Delete(path);
			return path;
		}

		public static Bitmap Preview(StyleMakerForm form)
		{
			return Field<Bitmap>(Field<object>(form, "stylePreviewPane"), "m_preview");
		}

		// dark pixels of an image (every second one in each direction)
		public static int Drawn(Bitmap image)
		{
			int n = 0;
			for (int y = 0; y < image.Height; y += 2)
				for (int x = 0; x < image.Width; x += 2)
					if (image.GetPixel(x, y).GetBrightness() < 0.5f)
						n++;
			return n;
		}

		public static int StrokeCount(StyleMakerForm form)
		{
			return Field<ListView>(form.StyleDesignPane, "m_strokes").Items.Count;
		}

		public static TreeNodeCollection Collections(StyleMakerForm form)
		{
			return Field<TreeView>(form.CollectionView, "m_tree").Nodes;
		}

		public static object Setting(StyleMakerForm form, string tag)
		{
			return ((System.Data.DataTable)form.AppInterface.GetBindingDataSource()).Rows[0][tag];
		}

		public static T Inspector<T>(StyleMakerForm form, string field)
		{
			Field<TabControl>(form, "tabControl1").SelectedIndex = 1;
			Application.DoEvents();
			return Field<T>(Field<object>(form, "m_settingsInspector1"), field);
		}

		// a filled-in template: a dark line through the first row of boxes
		public static string FilledTemplate(StyleMakerForm form, bool spoilCode)
		{
			string path = TempFile(spoilCode ? "spoilt.png" : "filled.png");
			form.AppInterface.GenerateTemplate(path, 3, new[] { 60, 120 });
			Bitmap copy;
			using (Bitmap image = new Bitmap(path))
				copy = new Bitmap(image);
			using (Graphics g = Graphics.FromImage(copy))
			{
				g.FillRectangle(Brushes.Black, 0, 40, copy.Width, 2);
				if (spoilCode)
					g.FillRectangle(Brushes.Black, 0, 16, copy.Width, 8);
			}
			copy.Save(path);
			copy.Dispose();
			return path;
		}
	}
}
