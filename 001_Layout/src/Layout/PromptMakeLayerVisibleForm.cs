/*
 * Dialog-styled prompt with an OK button, a cancel button, an icon and three labels, whose text
 * and layout come from the form's resources. OK returns DialogResult.OK, while the cancel button
 * and Escape return DialogResult.No rather than Cancel. Dispose frees the designer components
 * before it disposes the base form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Soap;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Infragistics.Win.UltraWinToolbars;
using System.Data.OleDb;
using System.Security.Cryptography;
using System.Resources;
using Infragistics.Win;

namespace layout
{
  public class PromptMakeLayerVisibleForm
   : Form
  {
    private Button okBtn;
    private Button cancelBtn;
    private PictureBox appIconPictBox;
    private Label label1;
    private Label label2;
    private Label label3;
    private Container components;

    public PromptMakeLayerVisibleForm()
      : base()
    {
      // If InitializeComponent throws, the flag stays false, and the finally block disposes the
      // half-built form before the exception propagates.
      bool initialized = false;
      try
      {
        this.InitializeComponent();
        initialized = true;
      }
      finally
      {
        if (!initialized)
        {
          base.Dispose(true);
        }
      }
      return;
    }

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        try
        {
          // FreeFields runs inside try, so base.Dispose(true) still runs if freeing the components
          // throws.
          this.FreeFields();
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
      {
        base.Dispose(false);
      }
      return;
    }

    private void FreeFields()
    {
      if (this.components != null)
        this.components.Dispose();
      GC.KeepAlive(this);
      return;
    }

    private void InitializeComponent()
    {
      ComponentResourceManager resources =
       new ComponentResourceManager(typeof(PromptMakeLayerVisibleForm));
      this.okBtn = new Button();
      this.cancelBtn = new Button();
      this.appIconPictBox = new PictureBox();
      this.label1 = new Label();
      this.label2 = new Label();
      this.label3 = new Label();
      ((ISupportInitialize) this.appIconPictBox).BeginInit();
      this.SuspendLayout();
      resources.ApplyResources(this.okBtn, "okBtn");
      this.okBtn.DialogResult = DialogResult.OK;
      this.okBtn.Name = "okBtn";
      this.okBtn.UseVisualStyleBackColor = true;
      resources.ApplyResources(this.cancelBtn, "cancelBtn");
      this.cancelBtn.DialogResult = DialogResult.No;
      this.cancelBtn.Name = "cancelBtn";
      this.cancelBtn.UseVisualStyleBackColor = true;
      resources.ApplyResources(this.appIconPictBox, "appIconPictBox");
      this.appIconPictBox.Name = "appIconPictBox";
      this.appIconPictBox.TabStop = false;
      resources.ApplyResources(this.label1, "label1");
      this.label1.Name = "label1";
      resources.ApplyResources(this.label2, "label2");
      this.label2.Name = "label2";
      resources.ApplyResources(this.label3, "label3");
      this.label3.Name = "label3";
      this.AcceptButton = this.okBtn;
      this.CancelButton = this.cancelBtn;
      resources.ApplyResources(this, "$this");
      this.ControlBox = false;
      this.Controls.Add(this.label3);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.okBtn);
      this.Controls.Add(this.cancelBtn);
      this.Controls.Add(this.appIconPictBox);
      this.FormBorderStyle = FormBorderStyle.FixedDialog;
      this.Name = "PromptMakeLayerVisibleForm";
      this.ShowInTaskbar = false;
      this.SizeGripStyle = SizeGripStyle.Hide;
      ((ISupportInitialize) this.appIconPictBox).EndInit();
      this.ResumeLayout(false);
    }/* end of method InitializeComponent */
  }/* end of class PromptMakeLayerVisibleForm */
}
