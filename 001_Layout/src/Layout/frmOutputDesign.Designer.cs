using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace Layout
{
    [DesignerGenerated()]
    public partial class frmOutputDesign : Form
    {
        // Form overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components is object)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            MenuStrip1 = new MenuStrip();
            ReorderToolStriptItem = new ToolStripMenuItem();
            AutoSizeToolStripMenuItem = new ToolStripMenuItem();
            SaveToolStripMenuItem = new ToolStripMenuItem();
            DoneToolStripMenuItem = new ToolStripMenuItem();
            MenuStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // MenuStrip1
            // 
            MenuStrip1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            MenuStrip1.AutoSize = false;
            MenuStrip1.Dock = DockStyle.None;
            MenuStrip1.Items.AddRange(new ToolStripItem[] { ReorderToolStriptItem, AutoSizeToolStripMenuItem, SaveToolStripMenuItem, DoneToolStripMenuItem });
            MenuStrip1.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
            MenuStrip1.Location = new Point(1451, 9);
            MenuStrip1.Name = "MenuStrip1";
            MenuStrip1.Size = new Size(147, 85);
            MenuStrip1.Stretch = false;
            MenuStrip1.TabIndex = 0;
            MenuStrip1.Text = "MenuStrip1";
            // 
            // ReorderToolStriptItem
            // 
            ReorderToolStriptItem.Font = new Font("Segoe UI", 9.0f, FontStyle.Bold, GraphicsUnit.Point, Conversions.ToByte(0));
            ReorderToolStriptItem.Name = "ReorderToolStriptItem";
            ReorderToolStriptItem.Size = new Size(140, 19);
            ReorderToolStriptItem.Text = "AutoOrder";
            ReorderToolStriptItem.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // AutoSizeToolStripMenuItem
            // 
            AutoSizeToolStripMenuItem.AutoSize = false;
            AutoSizeToolStripMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            AutoSizeToolStripMenuItem.Font = new Font("Segoe UI", 9.0f, FontStyle.Bold, GraphicsUnit.Point, Conversions.ToByte(0));
            AutoSizeToolStripMenuItem.Name = "AutoSizeToolStripMenuItem";
            AutoSizeToolStripMenuItem.ShortcutKeyDisplayString = "";
            AutoSizeToolStripMenuItem.Size = new Size(130, 19);
            AutoSizeToolStripMenuItem.Text = "Restore";
            AutoSizeToolStripMenuItem.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // SaveToolStripMenuItem
            // 
            SaveToolStripMenuItem.AutoSize = false;
            SaveToolStripMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            SaveToolStripMenuItem.Font = new Font("Segoe UI", 9.0f, FontStyle.Bold, GraphicsUnit.Point, Conversions.ToByte(0));
            SaveToolStripMenuItem.Name = "SaveToolStripMenuItem";
            SaveToolStripMenuItem.ShortcutKeyDisplayString = "S";
            SaveToolStripMenuItem.Size = new Size(130, 19);
            SaveToolStripMenuItem.Text = "Save";
            SaveToolStripMenuItem.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // DoneToolStripMenuItem
            // 
            DoneToolStripMenuItem.AutoSize = false;
            DoneToolStripMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            DoneToolStripMenuItem.Font = new Font("Segoe UI", 9.0f, FontStyle.Bold, GraphicsUnit.Point, Conversions.ToByte(0));
            DoneToolStripMenuItem.Name = "DoneToolStripMenuItem";
            DoneToolStripMenuItem.ShortcutKeyDisplayString = "D";
            DoneToolStripMenuItem.Size = new Size(130, 19);
            DoneToolStripMenuItem.Text = "Done";
            DoneToolStripMenuItem.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // frmOutputDesign
            // 
            AutoScaleDimensions = new SizeF(6.0f, 13.0f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1584, 881);
            ControlBox = false;
            Controls.Add(MenuStrip1);
            FormBorderStyle = FormBorderStyle.None;
            ImeMode = ImeMode.On;
            IsMdiContainer = true;
            Location = new Point(1, 1);
            MainMenuStrip = MenuStrip1;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmOutputDesign";
            StartPosition = FormStartPosition.Manual;
            WindowState = FormWindowState.Maximized;
            MenuStrip1.ResumeLayout(false);
            MenuStrip1.PerformLayout();
            ResumeLayout(false);
        }

        internal virtual MenuStrip MenuStrip1 { get; set; }

        internal virtual ToolStripMenuItem SaveToolStripMenuItem
        {
            get
            {
                return _SaveToolStripMenuItem;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_Click = new EventHandler(SaveToolStripMenuItem_Click);
                if (_SaveToolStripMenuItem is object)
                {
                    _SaveToolStripMenuItem.Click -= value_Click;
                }

                _SaveToolStripMenuItem = value;
                if (_SaveToolStripMenuItem is object)
                {
                    _SaveToolStripMenuItem.Click += value_Click;
                }
            }
        }

        private ToolStripMenuItem _SaveToolStripMenuItem;

        internal virtual ToolStripMenuItem DoneToolStripMenuItem
        {
            get
            {
                return _DoneToolStripMenuItem;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_Click = new EventHandler(DoneToolStripMenuItem_Click);
                if (_DoneToolStripMenuItem is object)
                {
                    _DoneToolStripMenuItem.Click -= value_Click;
                }

                _DoneToolStripMenuItem = value;
                if (_DoneToolStripMenuItem is object)
                {
                    _DoneToolStripMenuItem.Click += value_Click;
                }
            }
        }

        private ToolStripMenuItem _DoneToolStripMenuItem;

        internal virtual ToolStripMenuItem AutoSizeToolStripMenuItem
        {
            get
            {
                return _AutoSizeToolStripMenuItem;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_Click = new EventHandler(AutoSizeToolStripMenuItem_Click);
                if (_AutoSizeToolStripMenuItem is object)
                {
                    _AutoSizeToolStripMenuItem.Click -= value_Click;
                }

                _AutoSizeToolStripMenuItem = value;
                if (_AutoSizeToolStripMenuItem is object)
                {
                    _AutoSizeToolStripMenuItem.Click += value_Click;
                }
            }
        }

        private ToolStripMenuItem _AutoSizeToolStripMenuItem;

        internal virtual ToolStripMenuItem ReorderToolStriptItem
        {
            get
            {
                return _ReorderToolStriptItem;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_Click = new EventHandler(ReorderToolStriptItem_Click);
                if (_ReorderToolStriptItem is object)
                {
                    _ReorderToolStriptItem.Click -= value_Click;
                }

                _ReorderToolStriptItem = value;
                if (_ReorderToolStriptItem is object)
                {
                    _ReorderToolStriptItem.Click += value_Click;
                }
            }
        }

        private ToolStripMenuItem _ReorderToolStriptItem;
    }
}
