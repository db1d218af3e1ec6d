using System.ComponentModel;

namespace layout
{
	public partial class BackupPrefsForm
	{
		public void SavePrefs()
		{
		}

		private void periodEdt_Validating(object sender, CancelEventArgs e)
		{
		}
	}
}
