using System.Drawing;
using System.Windows.Forms;

namespace layout
{
	public partial class AppPreferencesForm
	{
		/// <summary>The pane list (in the k*PaneIndex order), the pane host and the Close button.</summary>
		private void InitializeComponent()
		{
			subFormLB = new ListBox();
			dialogPanel = new Panel();
			closeBtn = new Button();
			SuspendLayout();

			subFormLB.Items.AddRange(new object[] { "Applications", "Backup", "Folders", "General", "Performance", "Presentation", "Scales", "Shortcuts", "Startup" });
			subFormLB.IntegralHeight = false;
			subFormLB.Location = new Point(12, 12);
			subFormLB.Name = "subFormLB";
			subFormLB.Size = new Size(130, 380);
			subFormLB.SelectedIndexChanged += subFormLB_SelectedIndexChanged;

			dialogPanel.Location = new Point(150, 12);
			dialogPanel.Name = "dialogPanel";
			dialogPanel.Size = new Size(440, 380);

			closeBtn.Location = new Point(505, 402);
			closeBtn.Name = "closeBtn";
			closeBtn.Size = new Size(85, 26);
			closeBtn.Text = "Close";
			closeBtn.Click += closeBtn_Click;

			ClientSize = new Size(602, 440);
			Controls.Add(subFormLB);
			Controls.Add(dialogPanel);
			Controls.Add(closeBtn);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "AppPreferencesForm";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Preferences";
			Load += AppPreferencesForm_Load;
			Closing += AppPreferencesForm_Closing;
			ResumeLayout(false);
		}
	}
}
