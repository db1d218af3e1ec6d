using System.Drawing;
using System.Windows.Forms;

namespace layout
{
  partial class LabelFlyoutPickerWrapper
  {
    /// <summary>
    /// Shows the flyout's picker at the mouse over the owner; the picker closes when it loses the
    /// focus, and the flyout is freed when it has closed.
    /// </summary>
    public unsafe LabelFlyoutPickerWrapper(TextEditorLabelFlyoutWin* flyout, Form owner)
    {
      flyout_ = flyout;
      picker_form_ = new LabelFlyoutPickerForm();
      picker_form_.SetFlyout(flyout);
      picker_form_.FormClosed += delegate { picker_form_ = null; Module1.DeleteLabelFlyout(flyout_); };
      picker_form_.Show(owner);
      picker_form_.SetLocation(new Rectangle(Cursor.Position, Size.Empty), false);
    }
  }
}
