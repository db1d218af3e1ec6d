/*
 * Constructing the form builds its designer-made controls through InitializeComponent.
 */
namespace layout
{
	public partial class ShareLayerForm
	{
		public ShareLayerForm()
		{
			InitializeComponent();
		}
	}
}
