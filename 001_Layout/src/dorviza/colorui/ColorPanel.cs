using System;
using System.Drawing;
using System.Windows.Forms;

namespace dorviza.colorui
{
	/// <summary>
	/// A colour well: shows its colour (ForeColor) and, while activated, takes the colours the
	/// colour inspector picks. One panel at a time is the active one.
	/// </summary>
	public partial class ColorPanel : UserControl
	{
		public event EventHandler Activated;
		public event EventHandler Deactivated;
		public event EventHandler ColorChange;

		/// <summary>The activated panel, or null.</summary>
		public static ColorPanel ActiveColorPanel { get; private set; }

		public string Label { get; set; }
		public Color LabelColor { get; set; }
		public bool ShowAlpha { get; set; }

		/// <summary>Stops being the active panel.</summary>
		public void Deactivate()
		{
			if (ActiveColorPanel == this)
			{
				ActiveColorPanel = null;
				if (Deactivated != null)
					Deactivated(this, EventArgs.Empty);
			}
		}
	}
}
