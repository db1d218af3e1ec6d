/*
 * Only builds the form's controls through InitializeComponent.
 */
namespace layout {
  public partial class DontShowAgainForm {
    public DontShowAgainForm() {
      InitializeComponent();
    }
  }
}
