/*
 * Shows a topmost, fixed dialog with a message and two buttons. Upgrade closes it with
 * DialogResult.OK and answers Enter; snooze closes it with Cancel and answers Escape. A caller
 * showing it modally reads the choice from the result. Texts and layout come from the form's
 * resources.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace layout
{
	public class UpdateNotification  : System.Windows.Forms.Form
	{
        public UpdateNotification()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public unsafe void SetMessage(
			dorviza.utils.dorviza_ustring* message)
		{
			// The pointer from data() is read as UTF-16 characters up to the first null, so
			// message must be non-null and its buffer null-terminated.
			messageLabel.Text =
				new string(
					(char *) message->data());
		}

		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.Label messageLabel;
		private System.Windows.Forms.Button upgrade;
		private System.Windows.Forms.Button snooze;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
					components = null;
				}
			}
			base.Dispose(disposing);
		}

#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = 
				new System.ComponentModel.ComponentResourceManager(
					typeof(UpdateNotification));

			this.mainMenu1 = new System.Windows.Forms.MainMenu(
				this.components);
			this.messageLabel = new System.Windows.Forms.Label();
			this.upgrade = new System.Windows.Forms.Button();
			this.snooze = new System.Windows.Forms.Button();

			this.SuspendLayout();
			resources.ApplyResources(
				this.messageLabel,
				"messageLabel");
			this.messageLabel.Name = "messageLabel";
			// 
			// upgrade
			// 
			this.upgrade.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(
				this.upgrade,
				"upgrade");
			this.upgrade.Name = "upgrade";
			this.upgrade.UseVisualStyleBackColor = true;

			// 
			// snooze
			// 
			this.snooze.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(
				this.snooze,
				"snooze");
			this.snooze.Name = "snooze";
			this.snooze.UseVisualStyleBackColor = true;
			// 
			// UpdateNotification
			// 
			this.AcceptButton = this.upgrade;
			resources.ApplyResources(
				this,
				"$this");
			this.CancelButton = this.snooze;
			this.ControlBox = false;
			this.Controls.Add(this.snooze);
			this.Controls.Add(this.upgrade);
			this.Controls.Add(this.messageLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "UpdateNotification";

			this.ShowInTaskbar = false;
			// Keep this dialog on top
			this.TopMost = true;
			this.ResumeLayout(false);
		}
#endregion
	}
}
