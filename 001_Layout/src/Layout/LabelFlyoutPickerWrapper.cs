/*
 * Keeps a picker form next to a native flyout pointer; Close closes the form and clears the
 * reference, so a second call does nothing.
 */
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace layout
{
  partial class LabelFlyoutPickerWrapper
  {
    unsafe TextEditorLabelFlyoutWin* flyout_;
    LabelFlyoutPickerForm            picker_form_;

    public void Close()
    {
      if (this.picker_form_ != null)
      {
        this.picker_form_.Close();
        this.picker_form_ = null;
      }
      return;
    }
  }/* end of class LabelFlyoutPickerWrapper */
}
