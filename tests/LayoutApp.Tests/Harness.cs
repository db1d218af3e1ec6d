using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace LayoutApp.Tests
{
	/// <summary>
	/// Reaches the forms' own fields and methods, and answers the dialogs that the jobs open (from
	/// a timer, so a modal dialog's own loop runs the answer).
	/// </summary>
	public static class Harness
	{
		public static T Get<T>(object o, string field)
		{
			return (T)o.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
		}

		public static void Set(object o, string field, object value)
		{
			o.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(o, value);
		}

		public static object Call(object o, string method, params object[] args)
		{
			return o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);
		}

		/// <summary>Once a shown form of type T is ready, acts on it.</summary>
		public static void WhenShown<T>(Func<T, bool> ready, Action<T> act) where T : Form
		{
			Timer timer = new Timer { Interval = 50 };
			timer.Tick += delegate
			{
				T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && ready(f));
				if (form == null)
					return;
				timer.Dispose();
				act(form);
			};
			timer.Start();
		}

		/// <summary>Once a file dialog shows, types the path into it and presses its Open or Save button.</summary>
		public static void PickFile(string path)
		{
			Func<Form, Button> pick = f => f.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "Open" || b.Text == "Save");
			WhenShown<Form>(f => pick(f) != null, dialog =>
			{
				dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
				pick(dialog).PerformClick();
			});
		}
	}
}
