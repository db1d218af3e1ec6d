using System;
using System.Drawing;

namespace layout
{
	public partial class ColorForm
	{
		public ColorForm()
		{
			InitializeComponent();
		}

		private void DeferedLoadImageChooserImage()
		{
		}

		private void FillColorList()
		{
		}

		private void LoadColorTray()
		{
		}

		private void SaveColorTray()
		{
		}

		private void SetWheelSlidersBackground(Color color)
		{
		}

		private void SyncColor(Color color, uint syncFlags)
		{
		}

		private void alphaValueTextBox_Validated(object sender, EventArgs e)
		{
		}

		private void chooseImageBtn_Click(object sender, EventArgs e)
		{
		}

		private void resetImageBtn_Click(object sender, EventArgs e)
		{
		}
	}
}
