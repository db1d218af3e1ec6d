using System;
using System.Drawing;
using System.Windows.Forms;

namespace layout
{
	/// <summary>
	/// The line style editor of the 3D model inspector's tag list: its content panel takes the
	/// list's place while a tag's dash pattern, width and scale are edited; OK or Cancel ends the
	/// edit (Done, with true for OK).
	/// </summary>
	public partial class SKPTagEditLineForm : Form
	{
		private Panel contentPanel = new Panel();
		private ComboBox dashCMB = new ComboBox();
		private NumericUpDown widthNUD = new NumericUpDown();
		private NumericUpDown scaleNUD = new NumericUpDown();
		private Button okBtn = new Button();
		private Button cancelBtn = new Button();

		public event EventHandler<bool> Done;

		public SKPTagEditLineForm()
		{
			dashCMB.DropDownStyle = ComboBoxStyle.DropDownList;
			dashCMB.Items.AddRange(new object[] { "Solid", "Dash", "Dot", "Dash dot", "Dash dot dot" });
			dashCMB.SetBounds(4, 4, 120, 22);
			foreach (NumericUpDown box in new[] { widthNUD, scaleNUD })
			{
				box.DecimalPlaces = 2;
				box.Minimum = 0.01m;
				box.Maximum = 100;
				box.Increment = 0.25m;
			}
			widthNUD.SetBounds(128, 4, 64, 22);
			scaleNUD.SetBounds(196, 4, 64, 22);
			okBtn.Text = "OK";
			okBtn.SetBounds(128, 32, 64, 24);
			okBtn.Click += delegate { Done?.Invoke(this, true); };
			cancelBtn.Text = "Cancel";
			cancelBtn.SetBounds(196, 32, 64, 24);
			cancelBtn.Click += delegate { Done?.Invoke(this, false); };
			contentPanel.Dock = DockStyle.Fill;
			contentPanel.Controls.AddRange(new Control[] { dashCMB, widthNUD, scaleNUD, okBtn, cancelBtn });
			Controls.Add(contentPanel);
		}

		public Panel GetContentPanel()
		{
			return contentPanel;
		}

		/// <summary>Shows the tag's dash pattern, width, scale and colour.</summary>
		public void SetTagData(DashPattern stipple, double width, double scale, Color color)
		{
			dashCMB.SelectedIndex = Math.Min(Math.Max(stipple.style, 0), dashCMB.Items.Count - 1);
			dashCMB.ForeColor = color;
			widthNUD.Value = Math.Min(Math.Max((decimal)width, widthNUD.Minimum), widthNUD.Maximum);
			scaleNUD.Value = Math.Min(Math.Max((decimal)scale, scaleNUD.Minimum), scaleNUD.Maximum);
		}

		public DashPattern GetStipple()
		{
			DashPattern stipple;
			stipple.style = dashCMB.SelectedIndex;
			return stipple;
		}

		public double GetWidth()
		{
			return (double)widthNUD.Value;
		}

		public double GetScale()
		{
			return (double)scaleNUD.Value;
		}
	}
}
