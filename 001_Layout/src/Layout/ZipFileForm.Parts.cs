using System;

namespace layout
{
	public unsafe partial class ZipFileForm
	{
		private void ZipFileButton_Click(object sender, EventArgs e)
		{
		}

		private void ZipDirButton_Click(object sender, EventArgs e)
		{
		}

		private void UnZipButton_Click(object sender, EventArgs e)
		{
		}

		private void TempDirBT_Click(object sender, EventArgs e)
		{
		}

		private void TempNameBT_Click(object sender, EventArgs e)
		{
		}
	}
}
