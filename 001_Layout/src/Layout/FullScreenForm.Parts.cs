namespace layout
{
	unsafe public partial class FullScreenForm
	{
		public FullScreenForm(DotNetObserver* observer)
		{
			m_observer = observer;
			InitializeComponent();
		}

		private void DisposeManaged()
		{
		}
	}
}
