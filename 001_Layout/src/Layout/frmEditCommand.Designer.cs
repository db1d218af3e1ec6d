namespace Layout {
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class frmEditCommand : Form {
        private IContainer components;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("GroupBox1")]
        private GroupBox _GroupBox1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("edtCmd")]
        private TextBox _edtCmd;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("bbnReset")]
        private Button _bbnReset;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("bbnFiles")]
        private Button _bbnFiles;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("bbnAll")]
        private Button _bbnAll;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("bbnCancel")]
        private Button _bbnCancel;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("bbnSave")]
        private Button _bbnSave;

        // Form overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing) {
            try {
                if (disposing && components != null) {
                    components.Dispose();
                }
            } finally {
                base.Dispose(disposing);
            }
        }

        // NOTE: The following procedure is required by the Windows Forms Designer
        // It can be modified using the Windows Forms Designer.  
        // Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent() {
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.edtCmd = new System.Windows.Forms.TextBox();
            this.bbnReset = new System.Windows.Forms.Button();
            this.bbnFiles = new System.Windows.Forms.Button();
            this.bbnAll = new System.Windows.Forms.Button();
            this.bbnCancel = new System.Windows.Forms.Button();
            this.bbnSave = new System.Windows.Forms.Button();
            this.GroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // GroupBox1
            // 
            this.GroupBox1.Controls.Add(this.edtCmd);
            this.GroupBox1.Location = new System.Drawing.Point(3, 3);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new System.Drawing.Size(369, 163);
            this.GroupBox1.TabIndex = 0;
            this.GroupBox1.TabStop = false;
            this.GroupBox1.Text = "Command";
            // 
            // edtCmd
            // 
            this.edtCmd.Location = new System.Drawing.Point(9, 19);
            this.edtCmd.Multiline = true;
            this.edtCmd.Name = "edtCmd";
            this.edtCmd.Size = new System.Drawing.Size(346, 128);
            this.edtCmd.TabIndex = 0;
            // 
            // bbnReset
            // 
            this.bbnReset.Location = new System.Drawing.Point(378, 12);
            this.bbnReset.Name = "bbnReset";
            this.bbnReset.Size = new System.Drawing.Size(75, 23);
            this.bbnReset.TabIndex = 1;
            this.bbnReset.Text = "Reset";
            this.bbnReset.UseVisualStyleBackColor = true;
            // 
            // bbnFiles
            // 
            this.bbnFiles.Location = new System.Drawing.Point(378, 41);
            this.bbnFiles.Name = "bbnFiles";
            this.bbnFiles.Size = new System.Drawing.Size(75, 23);
            this.bbnFiles.TabIndex = 2;
            this.bbnFiles.Text = "Set Files";
            this.bbnFiles.UseVisualStyleBackColor = true;
            // 
            // bbnAll
            // 
            this.bbnAll.Location = new System.Drawing.Point(378, 70);
            this.bbnAll.Name = "bbnAll";
            this.bbnAll.Size = new System.Drawing.Size(75, 23);
            this.bbnAll.TabIndex = 3;
            this.bbnAll.Text = "Set All";
            this.bbnAll.UseVisualStyleBackColor = true;
            // 
            // bbnCancel
            // 
            this.bbnCancel.Location = new System.Drawing.Point(378, 108);
            this.bbnCancel.Name = "bbnCancel";
            this.bbnCancel.Size = new System.Drawing.Size(75, 23);
            this.bbnCancel.TabIndex = 4;
            this.bbnCancel.Text = "Cancel";
            this.bbnCancel.UseVisualStyleBackColor = true;
            // 
            // bbnSave
            // 
            this.bbnSave.Location = new System.Drawing.Point(378, 137);
            this.bbnSave.Name = "bbnSave";
            this.bbnSave.Size = new System.Drawing.Size(75, 23);
            this.bbnSave.TabIndex = 5;
            this.bbnSave.Text = "Save";
            this.bbnSave.UseVisualStyleBackColor = true;
            // 
            // frmEditCommand
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(461, 174);
            this.Controls.Add(this.bbnSave);
            this.Controls.Add(this.bbnCancel);
            this.Controls.Add(this.bbnAll);
            this.Controls.Add(this.bbnFiles);
            this.Controls.Add(this.bbnReset);
            this.Controls.Add(this.GroupBox1);
            this.Name = "frmEditCommand";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Form2";
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        internal virtual GroupBox GroupBox1 {
            get {
                return this._GroupBox1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._GroupBox1 = value;
            }
        }
        internal virtual TextBox edtCmd {
            get {
                return this._edtCmd;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                System.EventHandler value1 = new System.EventHandler(edtCmd_TextChanged);
                if (this._edtCmd != null) {
                    this._edtCmd.TextChanged -= value1;
                }
                this._edtCmd = value;
                if (this._edtCmd != null) {
                    this._edtCmd.TextChanged += value1;
                }
            }
        }

        internal virtual Button bbnReset {
            get {
                return this._bbnReset;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                System.EventHandler value1 = new System.EventHandler(bbnReset_Click);
                if (this._bbnReset != null) {
                    this._bbnReset.Click -= value1;
                }
                this._bbnReset = value;
                if (this._bbnReset != null) {
                    this._bbnReset.Click += value1;
                }
            }
        }

        internal virtual Button bbnFiles {
            get {
                return this._bbnFiles;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                System.EventHandler value1 = new System.EventHandler(bbnFiles_Click);
                if (this._bbnFiles != null) {
                    this._bbnFiles.Click -= value1;
                }
                this._bbnFiles = value;
                if (this._bbnFiles != null) {
                    this._bbnFiles.Click += value1;
                }
            }
        }

        internal virtual Button bbnAll {
            get {
                return this._bbnAll;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                System.EventHandler value1 = new System.EventHandler(bbnAll_Click);
                if (this._bbnAll != null) {
                    this._bbnAll.Click -= value1;
                }
                this._bbnAll = value;
                if (this._bbnAll != null) {
                    this._bbnAll.Click += value1;
                }
            }
        }

        internal virtual Button bbnCancel {
            get {
                return this._bbnCancel;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                System.EventHandler value1 = new System.EventHandler(bbnCancel_Click);
                if (this._bbnCancel != null) {
                    this._bbnCancel.Click -= value1;
                }
                this._bbnCancel = value;
                if (this._bbnCancel != null) {
                    this._bbnCancel.Click += value1;
                }
            }
        }

        internal virtual Button bbnSave {
            get {
                return this._bbnSave;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                System.EventHandler value1 = new System.EventHandler(bbnSave_Click);
                if (this._bbnSave != null) {
                    this._bbnSave.Click -= value1;
                }
                this._bbnSave = value;
                if (this._bbnSave != null) {
                    this._bbnSave.Click += value1;
                }
            }
        }
    }
}
