/*
 * Constructs the prompt form, whose controls InitializeComponent builds.
 */
namespace layout
{
	public partial class PromptLayerDeleteForm
	{
		public PromptLayerDeleteForm()
		{
			InitializeComponent();
		}
	}
}
