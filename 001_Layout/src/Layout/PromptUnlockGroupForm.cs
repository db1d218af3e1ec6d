/*
 * Builds a modal prompt whose three buttons report the choice through DialogResult: unlockBtn
 * gives Yes, ungroupBtn gives No and cancelBtn gives Cancel. Enter maps to Yes and Esc to Cancel,
 * and with ControlBox off there is no title-bar close.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace layout {
  #pragma warning disable
  public partial class PromptUnlockGroupForm : Form {
    //Form overrides dispose to clean up the component list.
    [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected override void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
      try {
        if (disposing) {
          this.DisposeComponents();
        }
      } finally {
        base.Dispose(disposing);
      }
    }

    private void DisposeComponents() {
      if (components != null) {
        components.Dispose();
      }
    }

    //Required by the Windows Form Designer
    private System.ComponentModel.Container components;

    //NOTE: The following procedure is required by the Windows Form Designer
    //It can be modified using the Windows Form Designer.  
    //Do not modify it using the code editor.
    private void InitializeComponent() {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(PromptUnlockGroupForm));
      this.unlockBtn = new Button();
      this.cancelBtn = new Button();
      this.promptLbl = new Label();
      this.messageLbl = new Label();
      this.pinupPictBox = new PictureBox();
      this.ungroupBtn = new Button();
      ((ISupportInitialize)(this.pinupPictBox)).BeginInit();
      this.SuspendLayout();
      // 
      // unlockBtn
      // 
      resources.ApplyResources(this.unlockBtn, "unlockBtn");
      this.unlockBtn.DialogResult = DialogResult.Yes;
      this.unlockBtn.Name = "unlockBtn";
      this.unlockBtn.UseVisualStyleBackColor = true;
      // 
      // cancelBtn
      // 
      this.cancelBtn.DialogResult = DialogResult.Cancel;
      resources.ApplyResources(this.cancelBtn, "cancelBtn");
      this.cancelBtn.Name = "cancelBtn";
      this.cancelBtn.UseVisualStyleBackColor = true;
      // 
      // promptLbl
      // 
      resources.ApplyResources(this.promptLbl, "promptLbl");
      this.promptLbl.Name = "promptLbl";
      // 
      // messageLbl
      // 
      resources.ApplyResources(this.messageLbl, "messageLbl");
      this.messageLbl.Name = "messageLbl";
      // 
      // pinupPictBox
      // 
      resources.ApplyResources(this.pinupPictBox, "pinupPictBox");
      this.pinupPictBox.Name = "pinupPictBox";
      this.pinupPictBox.TabStop = false;
      // 
      // ungroupBtn
      // 
      resources.ApplyResources(this.ungroupBtn, "ungroupBtn");
      this.ungroupBtn.DialogResult = DialogResult.No;
      this.ungroupBtn.Name = "ungroupBtn";
      this.ungroupBtn.UseVisualStyleBackColor = true;
      // 
      // PromptUnlockGroupForm
      // 
      AcceptButton = this.unlockBtn;
      resources.ApplyResources(this, "$this");
      CancelButton = this.cancelBtn;
      this.ControlBox = false;
      this.Controls.Add(this.ungroupBtn);
      this.Controls.Add(this.unlockBtn);
      this.Controls.Add(this.cancelBtn);
      this.Controls.Add(this.promptLbl);
      this.Controls.Add(this.messageLbl);
      this.Controls.Add(this.pinupPictBox);
      this.Name = "PromptUnlockGroupForm";
      this.ShowInTaskbar = false;
      this.SizeGripStyle = SizeGripStyle.Hide;
      ((ISupportInitialize)(this.pinupPictBox)).EndInit();
      this.ResumeLayout(false);
    }

    /// <summary>
    /// Text, images and placement for these controls come from the form's resources through
    /// ApplyResources.
    /// </summary>
    private PictureBox pinupPictBox;
    private Label messageLbl;
    private Label promptLbl;
    private Button unlockBtn;
    private Button ungroupBtn;
    private Button cancelBtn;
  }
}
