/*
 * Declares an empty message-filter class and a fixed dialog that warns about the operating system
 * version, with its text and layout taken from the form's resources.
 */
using System;
using System.Resources;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;




public partial class QtMessageFilter : IMessageFilter
{
    public QtMessageFilter()
    {
    }
}

namespace layout
{
public partial class OSVersionWarnForm : Form
{
    private Label warning_label;
    private LinkLabel requirements_link;
    private Button ok_button;
    private Container components;

    void DisposeComponents()
    {
        if (components != null)
        {
            components.Dispose();
        }
    }




    private void InitializeComponent()
    {
        ComponentResourceManager resources = 
            new ComponentResourceManager(typeof(OSVersionWarnForm));
        this.ok_button = new System.Windows.Forms.Button();
        this.warning_label = new System.Windows.Forms.Label();
        this.requirements_link = new System.Windows.Forms.LinkLabel();
        this.SuspendLayout();

        //                                                      
        // ok_button                                            
        //                                                      
        resources.ApplyResources(this.ok_button, "ok_button");
        this.ok_button.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.ok_button.Name = "ok_button";
        this.ok_button.UseVisualStyleBackColor = true;


        //                                                      
        // warning_label                                        
        //                                                      
        resources.ApplyResources(this.warning_label, "warning_label");
        this.warning_label.Name = "warning_label";


        //                                                      
        // requirements_link                                    
        //                                                      
        resources.ApplyResources(this.requirements_link, "requirements_link");
        this.requirements_link.Name = "requirements_link";
        this.requirements_link.TabStop = true;
        this.requirements_link.Click += new System.EventHandler(RequirementsLabelClicked);


        //                                                      
        // OSVersionWarnForm                                    
        //                                                      
        this.AcceptButton = this.ok_button;
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        this.CancelButton = this.ok_button;
        this.ControlBox = false;
        this.Controls.Add(this.requirements_link);
        this.Controls.Add(this.warning_label);
        this.Controls.Add(this.ok_button);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "OSVersionWarnForm";
        this.ShowInTaskbar = false;
        this.ResumeLayout(false);
    }

    /// <summary>
    /// The try/finally makes base.Dispose run even if disposing the component container throws.
    /// </summary>
    [HandleProcessCorruptedStateExceptions()]
    protected override void Dispose(bool disposing)
    {
        try
        {
            if (disposing)
            {
                DisposeComponents();
            }
        }
        finally
        {
            base.Dispose(disposing);
        }
    }
}
}
