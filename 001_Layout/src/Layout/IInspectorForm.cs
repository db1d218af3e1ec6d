using System.Windows.Forms;

namespace layout
{
	/// <summary>
	/// A form whose content panel InspectorFactory moves into an inspector of a tray.
	/// </summary>
	public interface IInspectorForm
	{
		Panel GetContentPanel();
		void OnVisibilityChanged(bool visible, bool minimized);
	}
}
