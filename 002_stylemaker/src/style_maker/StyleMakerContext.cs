/*
 * Starts the application: Init creates the main form, hooks its close events and checks the
 * license, and only if that check passes does it show the form and restore saved settings. Closing
 * saves the settings, and Closed ends the message loop.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace style_maker
{
	public class StyleMakerContext : ApplicationContext
    {
		public StyleMakerContext()
		{
		}

		public unsafe bool Init( HINSTANCE__* hInstance )
		{
			mainForm = new StyleMaker.StyleMakerForm();
			/// Form stuff
			mainForm.Closed += new System.EventHandler(OnFormClosed);
			mainForm.Closing += new CancelEventHandler(OnFormClosing);
			mainForm.Startup();
			
			///---------- LICENSING
			bool keepGoing;
			string exePath = mainForm.AppController.AppInterface.GetSketchExeUpPath();
			mainForm.License = new StyleMakerLicense();
			keepGoing = mainForm.License.InitLicenseFromLicenseFile(exePath, hInstance);
			mainForm.License.ShowLicenseStatusMessageBox();
			// On a rejected license the form is shut down without ever being shown, and Init
			// returns false.
			if( !keepGoing )
			{
				/// bad license file, exit
				mainForm.Shutdown();
				return false;
			}
			mainForm.Show();
			/// restore configuration 
			mainForm.RestoreApplicationConfiguration();
			mainForm.DoFinalSetup(Module1.GetCommandLineW());
			return true;
		}

		private void OnFormClosing(Object sender, CancelEventArgs e)
		{
			/// save preferences 
			mainForm.SaveApplicationConfiguration();
		}

		private void OnFormClosed(object sender, EventArgs e)
		{
			// ExitThread ends the message loop this ApplicationContext runs.
			ExitThread();
		}

		private StyleMaker.StyleMakerForm mainForm;
	}
}
