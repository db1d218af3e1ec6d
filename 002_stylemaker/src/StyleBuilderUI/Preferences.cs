using System;
using System.Data;
using System.Windows.Forms;

namespace StyleBuilderUI
{
	/// <summary>
	/// The stroke settings that aren't in the settings pane: the stroke width (new strokes only,
	/// or the present strokes scaled too) and the number of strokes in each set.
	/// </summary>
	public class Preferences : Form
	{
		private NumericUpDown m_strokeWidth = new NumericUpDown { Minimum = 1, Maximum = 128 };
		private CheckBox m_scaleStrokes = new CheckBox { Text = Module1.gm("Scale the present strokes"), AutoSize = true };
		private NumericUpDown m_strokesPerSet = new NumericUpDown { Minimum = 1, Maximum = 100 };
		private decimal m_oldWidth, m_oldStrokesPerSet;

		public Preferences()
		{
			Text = Module1.gm("Preferences");
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Button ok = new Button { Text = Module1.gm("OK"), DialogResult = DialogResult.OK };
			Button cancel = new Button { Text = Module1.gm("Cancel"), DialogResult = DialogResult.Cancel };
			TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
			table.Controls.Add(new Label { Text = Module1.gm("Stroke width"), AutoSize = true });
			table.Controls.Add(m_strokeWidth);
			table.Controls.Add(new Label());
			table.Controls.Add(m_scaleStrokes);
			table.Controls.Add(new Label { Text = Module1.gm("Strokes per set"), AutoSize = true });
			table.Controls.Add(m_strokesPerSet);
			table.Controls.Add(ok);
			table.Controls.Add(cancel);
			Controls.Add(table);
			AcceptButton = ok;
			CancelButton = cancel;
			ClientSize = new System.Drawing.Size(320, 120);
		}

		public void Setup(IStyleMakerApp app)
		{
			DataTable settings = (DataTable)app.GetBindingDataSource();
			m_oldWidth = m_strokeWidth.Value = Math.Max(1, decimal.Parse((string)settings.Rows[0]["StkWidthTxt"]));
			m_oldStrokesPerSet = m_strokesPerSet.Value = Math.Max(1, app.GetNumberOfStrokesPerSet());
		}

		/// <summary>Hands the changed values to the application.</summary>
		public void ReadOut(IStyleMakerApp app)
		{
			if (m_strokeWidth.Value != m_oldWidth)
				app.ChangeDocumentStrokeWidth((uint)m_strokeWidth.Value, m_scaleStrokes.Checked);
			if (m_strokesPerSet.Value != m_oldStrokesPerSet)
				app.ChangeNumberOfStrokesPerSet((uint)m_strokesPerSet.Value);
		}
	}
}
