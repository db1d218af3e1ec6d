using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace StyleBuilderUI
{
	/// <summary>
	/// One control for each setting of the style, bound to the application's one-row table of
	/// settings: a change goes to the table at once (a typed name or number when its box is left),
	/// and the table's changes show here.
	/// </summary>
	public class SettingsInspector : UserControl
	{
		private TextBox m_name = new TextBox();
		private Button m_color = new Button();
		private Label m_width = new Label();
		private NumericUpDown m_dropOut = Number(0, 1000, 1), m_fadeOut = Number(1, 10, 1);
		private CheckBox m_useHalo = new CheckBox(), m_useExtensions = new CheckBox(), m_accented = new CheckBox(), m_depthCue = new CheckBox();
		private NumericUpDown m_halo = Number(0, 100, 0), m_extension = Number(0, 100, 0), m_profileWidth = Number(1, 20, 0), m_depthLevels = Number(1, 10, 0);

		public SettingsInspector()
		{
			AutoScroll = true;
			m_fadeOut.Increment = 0.1m;
			m_color.Click += OnColorClick;
			m_useHalo.Text = Module1.gm("Halo");
			m_useExtensions.Text = Module1.gm("Extensions");
			m_accented.Text = Module1.gm("Accented profiles");
			m_depthCue.Text = Module1.gm("Depth cueing");
			Row(new Label { Text = Module1.gm("Style name") }, m_name);
			Row(new Label { Text = Module1.gm("Stroke color") }, m_color);
			Row(new Label { Text = Module1.gm("Stroke width") }, m_width);
			Row(new Label { Text = Module1.gm("Drop-out length") }, m_dropOut);
			Row(new Label { Text = Module1.gm("Fade-out factor") }, m_fadeOut);
			Row(m_useHalo, m_halo);
			Row(m_useExtensions, m_extension);
			Row(m_accented, m_profileWidth);
			Row(m_depthCue, m_depthLevels);
		}

		private static NumericUpDown Number(decimal min, decimal max, int decimals)
		{
			return new NumberBox { Minimum = min, Maximum = max, DecimalPlaces = decimals };
		}

		// Mono's box misses the first text typed after it wrote its own text again unchanged (0 over
		// 0): the text is taken as the value when the box is validated as it is left
		private class NumberBox : NumericUpDown
		{
			protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
			{
				ValidateEditText();
				base.OnValidating(e);
			}
		}

		// label and value side by side, below the rows before them
		private void Row(Control label, Control value)
		{
			int top = 8 + Controls.Count / 2 * 28;
			label.Location = new Point(8, top + 3);
			label.AutoSize = true;
			value.Location = new Point(150, top);
			value.Width = 120;
			Controls.Add(label);
			Controls.Add(value);
		}

		public void Init(ApplicationController controller)
		{
			DataTable settings = (DataTable)controller.AppInterface.GetBindingDataSource();
			m_name.DataBindings.Add("Text", settings, "StyleName", true, DataSourceUpdateMode.OnValidation);
			Bind(m_color, "BackColor", settings, "StkColor");
			Bind(m_width, "Text", settings, "StkWidthTxt");
			Bind(m_dropOut, "Value", settings, "StkDropOutLength");
			Bind(m_fadeOut, "Minimum", settings, "StkFadeOutMin");
			Bind(m_fadeOut, "Value", settings, "StkFadeOutFactor");
			Bind(m_useHalo, "Checked", settings, "UseHalo");
			Bind(m_halo, "Value", settings, "HaloLength");
			Bind(m_useExtensions, "Checked", settings, "UseExtensions");
			Bind(m_extension, "Value", settings, "ExtensionLength");
			Bind(m_accented, "Checked", settings, "AccentedProfiles");
			Bind(m_profileWidth, "Value", settings, "ProfileWidth");
			Bind(m_depthCue, "Checked", settings, "DepthCueing");
			Bind(m_depthLevels, "Value", settings, "DepthCueLevels");
		}

		private static void Bind(Control control, string property, DataTable settings, string tag)
		{
			control.DataBindings.Add(property, settings, tag, true, DataSourceUpdateMode.OnPropertyChanged);
		}

		private void OnColorClick(object sender, System.EventArgs e)
		{
			ColorDialog dlg = new ColorDialog();
			dlg.Color = m_color.BackColor;
			if (dlg.ShowDialog(this) == DialogResult.OK)
				m_color.BackColor = dlg.Color;
		}
	}
}
