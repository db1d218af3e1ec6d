/*
 * Builds a message dialog with a borderless RichTextBox on the control colour, a picture, a
 * don't-show-again check box, and OK/Cancel buttons that return DialogResult.OK or Cancel. Enter
 * and Esc also reach those two buttons, and with ControlBox off, the buttons are the way to close
 * the dialog.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace layout {
  #pragma warning disable
  public partial class DontShowAgainForm : Form {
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
      ComponentResourceManager resources = new ComponentResourceManager(typeof(DontShowAgainForm));
      this.dontShowAgainCB = new CheckBox();
      this.ok_button_ = new Button();
      this.infoTB = new RichTextBox();
      this.cancel_button_ = new Button();
      this.picture_box_ = new PictureBox();
      ((ISupportInitialize)(this.picture_box_)).BeginInit();
      this.SuspendLayout();
      // 
      // dontShowAgainCB
      // 
      resources.ApplyResources(this.dontShowAgainCB, "dontShowAgainCB");
      this.dontShowAgainCB.Name = "dontShowAgainCB";
      this.dontShowAgainCB.UseVisualStyleBackColor = true;
      // 
      // ok_button_
      // 
      resources.ApplyResources(this.ok_button_, "ok_button_");
      this.ok_button_.DialogResult = DialogResult.OK;
      this.ok_button_.Name = "ok_button_";
      this.ok_button_.UseVisualStyleBackColor = true;
      // 
      // infoTB
      // 
      resources.ApplyResources(this.infoTB, "infoTB");
      (this.infoTB).BackColor = SystemColors.Control;
      this.infoTB.BorderStyle = BorderStyle.None;
      this.infoTB.Name = "infoTB";
      // 
      // cancel_button_
      // 
      resources.ApplyResources(this.cancel_button_, "cancel_button_");
      this.cancel_button_.DialogResult = DialogResult.Cancel;
      this.cancel_button_.Name = "cancel_button_";
      this.cancel_button_.UseVisualStyleBackColor = true;
      // 
      // picture_box_
      // 
      resources.ApplyResources(this.picture_box_, "picture_box_");
      this.picture_box_.Name = "picture_box_";
      this.picture_box_.TabStop = false;
      // 
      // DontShowAgainForm
      // 
      this.AcceptButton = this.ok_button_;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = AutoScaleMode.Font;
      this.CancelButton = this.cancel_button_;
      this.ControlBox = false;
      this.Controls.Add(this.picture_box_);
      this.Controls.Add(this.cancel_button_);
      this.Controls.Add(this.infoTB);
      this.Controls.Add(this.ok_button_);
      this.Controls.Add(this.dontShowAgainCB);
      this.Name = "DontShowAgainForm";
      this.ShowInTaskbar = false;
      ((ISupportInitialize)(this.picture_box_)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    /// <summary>
    /// These fields are public so the caller can fill infoTB and read dontShowAgainCB after
    /// ShowDialog.
    /// </summary>
    public CheckBox dontShowAgainCB;
    public Button ok_button_;
    public RichTextBox infoTB;
    public Button cancel_button_;
    public PictureBox picture_box_;
  }
}
