/*
 * A test form for zip operations. The designer code lays out buttons for choosing a relative
 * directory, zipping a file or directory, unzipping, and temp-directory actions, and wires each
 * button to a click handler. The chosen relative directory is held in m_relative_directory and
 * shown in a label.
 */
namespace layout;

using System;
using System.Drawing;
using System.ComponentModel;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using q;
using q.io;
using q.lang;
using q.util;
using q.util.zip;

public unsafe partial class ZipFileForm : Form
{
    protected String m_relative_directory;
    private System.Windows.Forms.GroupBox  groupBox1;
    private System.Windows.Forms.GroupBox  groupBox2;
    private System.Windows.Forms.Button RelDirButton;
    private System.Windows.Forms.Button ZipFileButton;
    private System.Windows.Forms.Button ZipDirButton;
    private System.Windows.Forms.Label RelativeDir;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label ZipFileName;
    private System.Windows.Forms.OpenFileDialog openFileDialog1;
    private System.Windows.Forms.Button UnZipButton;
    private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
    private System.Windows.Forms.Button TempDirBT;
    private System.Windows.Forms.Button TempNameBT;
    private System.Windows.Forms.Label TempTextLabel;

    private System.ComponentModel.Container components = null;

    public ZipFileForm()                     
    {
        // The flag turns true only after InitializeComponent returns. If that call throws, the
        // finally block disposes the half-built form before the exception leaves the constructor.
        bool initializing = false;
        try     
		{

			m_relative_directory = null;
            InitializeComponent();
        initializing = true;
    }
    finally     
	{
        if (!(initializing))     
		{
            base.Dispose(true);
        }
    }
}

	void DisposeComponents()    
	{
		if (components != null)    
		{
			components.Dispose();
		}
	}


	#region Windows Form Designer generated code
	/// <summary>
	/// Required method for Designer support - do not modify 
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		this.groupBox1 = new System.Windows.Forms.GroupBox();
		this.ZipFileName = new System.Windows.Forms.Label();
		this.label1 = new System.Windows.Forms.Label();
		this.RelativeDir = new System.Windows.Forms.Label();
		this.RelDirButton = new System.Windows.Forms.Button();
		this.ZipFileButton = new System.Windows.Forms.Button();
		this.ZipDirButton = new System.Windows.Forms.Button();
		this.groupBox2 = new System.Windows.Forms.GroupBox();
		this.UnZipButton = new System.Windows.Forms.Button();
		this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
		this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
		this.TempDirBT = new System.Windows.Forms.Button();
		this.TempNameBT = new System.Windows.Forms.Button();
		this.TempTextLabel = new System.Windows.Forms.Label();
		this.groupBox1.SuspendLayout();
		this.groupBox2.SuspendLayout();
		this.SuspendLayout();
		// 
		// groupBox1
		// 
		this.groupBox1.Controls.Add(this.ZipFileName);
		this.groupBox1.Controls.Add(this.label1);
		this.groupBox1.Controls.Add(this.RelativeDir);
		this.groupBox1.Controls.Add(this.RelDirButton);
		this.groupBox1.Controls.Add(this.ZipFileButton);
		this.groupBox1.Controls.Add(this.ZipDirButton);
		this.groupBox1.Location = new System.Drawing.Point(16, 16);
		this.groupBox1.Name = "groupBox1";
		this.groupBox1.Size = new System.Drawing.Size(416, 176);
		this.groupBox1.TabIndex = 0;
		this.groupBox1.TabStop = false;
		this.groupBox1.Text = "Zipping";
		// 
		// ZipFileName
		// 
		this.ZipFileName.Location = new System.Drawing.Point(144, 136);
		this.ZipFileName.Name = "ZipFileName";
		this.ZipFileName.Size = new System.Drawing.Size(256, 24);
		this.ZipFileName.TabIndex = 3;
		this.ZipFileName.Text = "Name of new zip file";
		this.ZipFileName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// label1
		// 
		this.label1.Font = new System.Drawing.Font("Arial Black", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		this.label1.Location = new System.Drawing.Point(32, 136);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(104, 23);
		this.label1.TabIndex = 2;
		this.label1.Text = "Created:";
		// 
		// RelativeDir
		// 
		this.RelativeDir.Location = new System.Drawing.Point(144, 24);
		this.RelativeDir.Name = "RelativeDir";
		this.RelativeDir.Size = new System.Drawing.Size(256, 24);
		this.RelativeDir.TabIndex = 1;
		this.RelativeDir.Text = "No relative directory";
		this.RelativeDir.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// RelDirButton
		// 
		this.RelDirButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.RelDirButton.Location = new System.Drawing.Point(32, 24);
		this.RelDirButton.Name = "RelDirButton";
		this.RelDirButton.Size = new System.Drawing.Size(104, 23);
		this.RelDirButton.TabIndex = 0;
		this.RelDirButton.Text = "Relative Directory";
		this.RelDirButton.Click += new System.EventHandler(this.RelDirButton_Click);
		// 
		// ZipFileButton
		// 
		this.ZipFileButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.ZipFileButton.Location = new System.Drawing.Point(32, 56);
		this.ZipFileButton.Name = "ZipFileButton";
		this.ZipFileButton.Size = new System.Drawing.Size(104, 23);
		this.ZipFileButton.TabIndex = 0;
		this.ZipFileButton.Text = "Zip File";
		this.ZipFileButton.Click += new System.EventHandler(this.ZipFileButton_Click);
		// 
		// ZipDirButton
		// 
		this.ZipDirButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.ZipDirButton.Location = new System.Drawing.Point(32, 88);
		this.ZipDirButton.Name = "ZipDirButton";
		this.ZipDirButton.Size = new System.Drawing.Size(104, 23);
		this.ZipDirButton.TabIndex = 0;
		this.ZipDirButton.Text = "Zip Directory";
		this.ZipDirButton.Click += new System.EventHandler(this.ZipDirButton_Click);
		// 
		// groupBox2
		// 
		this.groupBox2.Controls.Add(this.UnZipButton);
		this.groupBox2.Location = new System.Drawing.Point(16, 208);
		this.groupBox2.Name = "groupBox2";
		this.groupBox2.Size = new System.Drawing.Size(416, 80);
		this.groupBox2.TabIndex = 0;
		this.groupBox2.TabStop = false;
		this.groupBox2.Text = "UnZipping";
		// 
		// UnZipButton
		// 
		this.UnZipButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.UnZipButton.Location = new System.Drawing.Point(32, 32);
		this.UnZipButton.Name = "UnZipButton";
		this.UnZipButton.Size = new System.Drawing.Size(104, 23);
		this.UnZipButton.TabIndex = 0;
		this.UnZipButton.Text = "UnZip File";
		this.UnZipButton.Click += new System.EventHandler(this.UnZipButton_Click);
		// 
		// TempDirBT
		// 
		this.TempDirBT.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.TempDirBT.Location = new System.Drawing.Point(48, 320);
		this.TempDirBT.Name = "TempDirBT";
		this.TempDirBT.Size = new System.Drawing.Size(104, 23);
		this.TempDirBT.TabIndex = 1;
		this.TempDirBT.Text = "Temp Dir";
		this.TempDirBT.Click += new System.EventHandler(this.TempDirBT_Click);
		// 
		// TempNameBT
		// 
		this.TempNameBT.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.TempNameBT.Location = new System.Drawing.Point(192, 320);
		this.TempNameBT.Name = "TempNameBT";
		this.TempNameBT.Size = new System.Drawing.Size(120, 23);
		this.TempNameBT.TabIndex = 1;
		this.TempNameBT.Text = "Make New Temp Dir";
		this.TempNameBT.Click += new System.EventHandler(this.TempNameBT_Click);
		// 
		// TempTextLabel
		// 
		this.TempTextLabel.Location = new System.Drawing.Point(48, 360);
		this.TempTextLabel.Name = "TempTextLabel";
		this.TempTextLabel.Size = new System.Drawing.Size(328, 23);
		this.TempTextLabel.TabIndex = 2;
		// 
		// ZipFileForm
		// 
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.ClientSize = new System.Drawing.Size(446, 399);
		this.Controls.Add(this.TempTextLabel);
		this.Controls.Add(this.TempDirBT);
		this.Controls.Add(this.groupBox1);
		this.Controls.Add(this.groupBox2);
		this.Controls.Add(this.TempNameBT);
		this.Name = "ZipFileForm";
		this.Text = "Zip File Tester";
		this.groupBox1.ResumeLayout(false);
		this.groupBox2.ResumeLayout(false);
		this.ResumeLayout(false);
		this.PerformLayout();

	}
	#endregion
	void RelDirButton_Click(Object sender, EventArgs e)
	{
		// On Cancel, the earlier directory and its label text stay as they were.
		if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
		{
			String s = folderBrowserDialog1.SelectedPath;
			m_relative_directory = s;
			RelativeDir.Text = s;
		}

	}

	[HandleProcessCorruptedStateExceptions()]
	protected override void Dispose( bool disposing )
	{
		// The try/finally lets the Form base release its resources even if disposing the component
		// container throws.
		try
		{
			if( disposing )
			{
				DisposeComponents();
			}
		}
		finally
		{
			base.Dispose( disposing );
		}
	}


}
