/*
 * Builds a fixed-size dialog centred on its parent, entirely in code. It holds one label and an OK
 * button. Enter and Escape both press the OK button, which closes the dialog with OK.
 */
using System.Windows.Forms;

namespace StyleBuilderUI
{
	/// <summary>
	/// Tells the user that no newer version is available.
	/// </summary>
	public class UpdateCurrent : Form
	{
		public UpdateCurrent()
		{
			Text = style_maker.AppConfig.AppLongName;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new System.Drawing.Size(300, 90);
			Button ok = new Button { Text = Module1.gm("OK"), DialogResult = DialogResult.OK, Location = new System.Drawing.Point(210, 55) };
			Controls.Add(new Label { Text = Module1.gm("You have the newest version."), Location = new System.Drawing.Point(12, 15), AutoSize = true });
			Controls.Add(ok);
			AcceptButton = CancelButton = ok;
		}
	}
}
