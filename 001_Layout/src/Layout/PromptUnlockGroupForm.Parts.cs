/*
 * Constructs the prompt form, building its controls through InitializeComponent.
 */
namespace layout {
  public partial class PromptUnlockGroupForm {
    public PromptUnlockGroupForm() {
      InitializeComponent();
    }
  }
}
