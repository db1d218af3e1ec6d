using System;

namespace layout
{
	public unsafe partial class TextSpacingForm
	{
		public TextSpacingForm(PageViewController* pageViewController)
		{
			m_pageViewController = pageViewController;
			InitializeComponent();
		}

		private void okBtn_Click(object sender, EventArgs e)
		{
		}
	}
}
