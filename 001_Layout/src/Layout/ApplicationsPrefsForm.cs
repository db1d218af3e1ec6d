/*
 * Lays out three editor rows (text, image, table), each made of a caption label, a sunken Fixed3D
 * filename label and a button wired to textButton_Click, imageButton_Click or tableButton_Click.
 * Positions and captions come from the form's resources. All nine controls sit in
 * applicationPrefsContentPanel, which GetContentPanel hands out so a caller can host the rows in
 * another container.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace layout {
  #pragma warning disable
  public partial class ApplicationsPrefsForm : Form {
    public Panel GetContentPanel() {
      return this.applicationPrefsContentPanel;
    }

    //Form overrides dispose to clean up the component list.
    [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected override void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
      try {
        if (disposing) {
          this.DisposeComponents();
        }
      } finally {
        // This runs in finally, so the base form is disposed even if releasing components throws.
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
      var resources = new ComponentResourceManager(typeof(ApplicationsPrefsForm));
      this.text_editor_filename = new System.Windows.Forms.Label();
      this.image_editor_filename = new System.Windows.Forms.Label();
      this.textButton = new System.Windows.Forms.Button();
      this.imageButton = new System.Windows.Forms.Button();
      this.imageEditorLbl = new System.Windows.Forms.Label();
      this.textEditorLbl = new System.Windows.Forms.Label();
      this.applicationPrefsContentPanel = new System.Windows.Forms.Panel();
      this.tableEditorLbl = new System.Windows.Forms.Label();
      this.table_editor_filename = new System.Windows.Forms.Label();
      this.tableButton = new System.Windows.Forms.Button();
      this.applicationPrefsContentPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // text_editor_filename
      // 
      resources.ApplyResources(this.text_editor_filename, "text_editor_filename");
      this.text_editor_filename.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.text_editor_filename.Name = "text_editor_filename";
      // 
      // image_editor_filename
      // 
      resources.ApplyResources(this.image_editor_filename, "image_editor_filename");
      this.image_editor_filename.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.image_editor_filename.Name = "image_editor_filename";
      // 
      // textButton
      // 
      resources.ApplyResources(this.textButton, "textButton");
      this.textButton.Name = "textButton";
      this.textButton.Click += this.textButton_Click;
      // 
      // imageButton
      // 
      resources.ApplyResources(this.imageButton, "imageButton");
      this.imageButton.Name = "imageButton";
      this.imageButton.Click += this.imageButton_Click;
      // 
      // imageEditorLbl
      // 
      resources.ApplyResources(this.imageEditorLbl, "imageEditorLbl");
      this.imageEditorLbl.Name = "imageEditorLbl";
      // 
      // textEditorLbl
      // 
      resources.ApplyResources(this.textEditorLbl, "textEditorLbl");
      this.textEditorLbl.Name = "textEditorLbl";
      // 
      // applicationPrefsContentPanel
      // 
      this.applicationPrefsContentPanel.Controls.Add(this.tableEditorLbl);
      this.applicationPrefsContentPanel.Controls.Add(this.table_editor_filename);
      this.applicationPrefsContentPanel.Controls.Add(this.tableButton);
      this.applicationPrefsContentPanel.Controls.Add(this.textEditorLbl);
      this.applicationPrefsContentPanel.Controls.Add(this.imageEditorLbl);
      this.applicationPrefsContentPanel.Controls.Add(this.imageButton);
      this.applicationPrefsContentPanel.Controls.Add(this.text_editor_filename);
      this.applicationPrefsContentPanel.Controls.Add(this.image_editor_filename);
      this.applicationPrefsContentPanel.Controls.Add(this.textButton);
      resources.ApplyResources(this.applicationPrefsContentPanel, "applicationPrefsContentPanel");
      this.applicationPrefsContentPanel.Name = "applicationPrefsContentPanel";
      // 
      // tableEditorLbl
      // 
      resources.ApplyResources(this.tableEditorLbl, "tableEditorLbl");
      this.tableEditorLbl.Name = "tableEditorLbl";
      // 
      // table_editor_filename
      // 
      resources.ApplyResources(this.table_editor_filename, "table_editor_filename");
      this.table_editor_filename.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.table_editor_filename.Name = "table_editor_filename";
      // 
      // tableButton
      // 
      resources.ApplyResources(this.tableButton, "tableButton");
      this.tableButton.Name = "tableButton";
      this.tableButton.Click += this.tableButton_Click;
      // 
      // ApplicationsPrefsForm
      // 
      resources.ApplyResources(this, "$this");
      this.Controls.Add(this.applicationPrefsContentPanel);
      this.Name = "ApplicationsPrefsForm";
      this.applicationPrefsContentPanel.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    private Label text_editor_filename;
    private Label image_editor_filename;
    private Label table_editor_filename;
    private Button textButton;
    private Button imageButton;
    private Button tableButton;
    private Label imageEditorLbl;
    private Panel applicationPrefsContentPanel;
    private Label textEditorLbl;
    private Label tableEditorLbl;
  }
}
