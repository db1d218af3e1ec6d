using System;
using System.Linq;
using System.Windows.Forms;

namespace StyleBuilderUI
{
	/// <summary>
	/// Writes a template image: for each stroke length a row of boxes to draw strokes into.
	/// The filled-in template is opened again as a style or a collection.
	/// </summary>
	public class DlgGenerateTemplate : Form
	{
		private ApplicationController m_controller;
		private NumericUpDown m_strokesPerSet = new NumericUpDown { Minimum = 1, Maximum = 20, Value = 4 };
		private TextBox m_lengths = new TextBox { Text = "50, 100, 200", Width = 160 };

		public DlgGenerateTemplate(ApplicationController controller)
		{
			m_controller = controller;
			if (controller.AppInterface.GetNumberOfStrokesPerSet() > 0)
				m_strokesPerSet.Value = Math.Min(controller.AppInterface.GetNumberOfStrokesPerSet(), 20);
			Button save = new Button { Text = Module1.gm("Save...") };
			save.Click += OnSaveClick;
			Preferences.LayOut(this, Module1.gm("Generate Template"), save,
				new Label { Text = Module1.gm("Strokes per length"), AutoSize = true }, m_strokesPerSet,
				new Label { Text = Module1.gm("Stroke lengths"), AutoSize = true }, m_lengths);
		}

		/// <summary>Writes the template to the file; false if the lengths can't be read.</summary>
		public bool SaveTemplate(string filename)
		{
			int[] lengths;
			try
			{
				lengths = m_lengths.Text.Split(new[] { ',', ' ', ';' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToArray();
			}
			catch (Exception e) when (e is FormatException || e is OverflowException)
			{
				return false;
			}
			if (lengths.Length == 0 || lengths.Any(l => l <= 0))
				return false;
			m_controller.AppInterface.GenerateTemplate(filename, (uint)m_strokesPerSet.Value, lengths);
			return true;
		}

		private void OnSaveClick(object sender, EventArgs e)
		{
			SaveFileDialog dlg = new SaveFileDialog();
			dlg.Filter = Module1.gm("Template Image Files(*.png)|*.png");
			if (dlg.ShowDialog(this) != DialogResult.OK)
				return;
			if (SaveTemplate(dlg.FileName))
				DialogResult = DialogResult.OK;
			else
				MessageBox.Show(this, Module1.gm("Enter the stroke lengths as whole numbers, such as 50, 100, 200."), Text);
		}
	}
}
