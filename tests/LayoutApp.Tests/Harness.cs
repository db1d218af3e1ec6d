using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using layout;

namespace LayoutApp.Tests
{
	/// <summary>
	/// Reaches the forms' own fields and methods, and answers the dialogs that the jobs open (from
	/// a timer, so a modal dialog's own loop runs the answer).
	/// </summary>
	public static class Harness
	{
		/// <summary>The sample document beside the program, with its one 3D model view.</summary>
		public static readonly string Sample = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Samples", "House.layout");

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

		/// <summary>
		/// Runs the command; when its dialog T shows (modal, or left open by the command), acts on
		/// it and closes it.
		/// </summary>
		public static void RunModal<T>(MainForm main, string command, Action<T> act) where T : Form
		{
			Exception error = null;
			bool done = false;
			WhenShown<T>(f => true, form =>
			{
				done = true;
				try { act(form); }
				catch (Exception e)
				{
					error = e;
					form.AutoValidate = AutoValidate.Disable;
				}
				if (form.Visible)
					form.Close();
			});
			main.RunCommand(command);
			for (int i = 0; !done && i < 100; i++)
			{
				System.Threading.Thread.Sleep(20);
				Application.DoEvents();
			}
			if (error != null)
				throw new Exception(typeof(T).Name, error);
		}

		/// <summary>Once a file dialog shows, types the path into it and presses its Open or Save button.</summary>
		public static void PickFile(string path)
		{
			Func<Form, Button> pick = f => f.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "Open" || b.Text == "Save");
			Func<Form, ComboBox> name = f => f.Controls.OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
			WhenShown<Form>(f => pick(f) != null && name(f) != null, dialog =>
			{
				name(dialog).Text = path;
				pick(dialog).PerformClick();
			});
		}

		public static unsafe DocumentModel ActiveModel(MainForm main)
		{
			return main.GetActiveDocForm().GetDocument()->Model;
		}

		/// <summary>The Window menu's item that shows or hides the inspector.</summary>
		public static MenuItem WindowMenuItem(MainForm main, string key)
		{
			MenuItem windowMenu = (MenuItem)main.GetCommandItems()[ToolKey.kWindowNewInspectorTray].Parent;
			return windowMenu.MenuItems.Cast<MenuItem>().SingleOrDefault(item => key.Equals(item.Tag));
		}

		/// <summary>The form whose content panel the inspector shows.</summary>
		public static IInspectorForm InspectorForm(MainForm main, string key)
		{
			return Get<InspectorFactory>(main, "m_inspectorFactory").GetIInspectorForm(key);
		}
	}
}
