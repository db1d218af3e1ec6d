// the update prompt is the layout program's dialog
global using UpdateNotification = layout.UpdateNotification;

namespace StyleMaker
{
	using System;
	using System.Diagnostics;
	using System.Net;
	using System.Windows.Forms;
	using style_maker;

	public partial class StyleMakerForm
	{
		public static void HandleException(Exception ex)
		{
			HandleException(ex, null);
		}

		/// <summary>Writes the exception to the trace and tells the user.</summary>
		public static void HandleException(Exception ex, IWin32Window owner)
		{
			Trace.WriteLine(ex.ToString());
			MessageBox.Show(owner, ex.Message, AppConfig.AppLongName, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		/// <summary>Makes a collection of the stroke images in a folder the user picks.</summary>
		protected void DoOpenCollection()
		{
			try
			{
				// FolderBrowser's editor dialog has no implementation under Mono
				FolderBrowserDialog browser = new FolderBrowserDialog();
				browser.Description = Module1.gm("Choose a folder of stroke images");
				browser.ShowNewFolderButton = false;
				if (browser.ShowDialog(this) == DialogResult.OK
					&& !AppInterface.OpenFolderAsCollection(browser.SelectedPath))
				{
					MessageBox.Show(this, Module1.gm("The folder holds no images."), Module1.gm("File Open Error"),
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
			catch (System.Exception exc)
			{
				HandleException(exc);
			}
		}

		/// <summary>
		/// Reads the newest version's number from UIManager.UpdateUrl; kUpdate when it is above
		/// this program's. No answer counts as no update.
		/// </summary>
		protected UpdateResult CheckForUpdates(bool userRequested)
		{
			try
			{
				using (WebClient client = new WebClient())
				{
					Version newest = new Version(client.DownloadString(UIManager.UpdateUrl).Trim());
					return newest > GetType().Assembly.GetName().Version ? UpdateResult.kUpdate : UpdateResult.kNoUpdate;
				}
			}
			catch (Exception ex) when (ex is WebException || ex is FormatException || ex is ArgumentException || ex is OverflowException)
			{
				Trace.WriteLine(ex.Message);
				return UpdateResult.kNoUpdate;
			}
		}

		protected static void DoShellExecute(string url)
		{
			try
			{
				UIManager.ShellOpen(url);
			}
			catch (System.ComponentModel.Win32Exception exc)
			{
				HandleException(exc);
			}
		}

		/// <summary>A style file named on the command line is opened for preview.</summary>
		public unsafe void DoFinalSetup(ushort* commandLine)
		{
			string[] parts = new string((char*)commandLine).Split('"');
			for (int i = 0; i < parts.Length; i++)
			{
				// outside quotes a part holds several words
				foreach (string arg in i % 2 == 1 ? new[] { parts[i] } : parts[i].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
				{
					if (arg.EndsWith(".style", StringComparison.OrdinalIgnoreCase))
						DoPreviewStyle(arg);
				}
			}
		}
	}
}
