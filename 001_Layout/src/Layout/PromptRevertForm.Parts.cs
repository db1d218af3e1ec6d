namespace layout
{
	public partial class PromptRevertForm
	{
		public PromptRevertForm()
		{
			InitializeComponent();
		}
	}
}
