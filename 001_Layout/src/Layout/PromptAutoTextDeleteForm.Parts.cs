/*
 * Constructs the prompt form, building its controls through InitializeComponent.
 */
namespace layout
{
	public partial class PromptAutoTextDeleteForm
	{
		public PromptAutoTextDeleteForm()
		{
			InitializeComponent();
		}
	}
}
