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
			LayOut(this, Module1.gm("Preferences"), new Button { Text = Module1.gm("OK"), DialogResult = DialogResult.OK },
				new Label { Text = Module1.gm("Stroke width"), AutoSize = true }, m_strokeWidth, new Label(), m_scaleStrokes,
				new Label { Text = Module1.gm("Strokes per set"), AutoSize = true }, m_strokesPerSet);
		}

		// a fixed dialog: the controls in two columns, then the accept and Cancel buttons
		internal static void LayOut(Form dialog, string title, Button accept, params Control[] controls)
		{
			dialog.Text = title;
			dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
			dialog.MaximizeBox = dialog.MinimizeBox = dialog.ShowInTaskbar = false;
			dialog.StartPosition = FormStartPosition.CenterParent;
			Button cancel = new Button { Text = Module1.gm("Cancel"), DialogResult = DialogResult.Cancel };
			TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
			table.Controls.AddRange(controls);
			table.Controls.Add(accept);
			table.Controls.Add(cancel);
			dialog.Controls.Add(table);
			dialog.AcceptButton = accept;
			dialog.CancelButton = cancel;
			dialog.ClientSize = new System.Drawing.Size(320, 30 * (controls.Length / 2 + 1));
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
