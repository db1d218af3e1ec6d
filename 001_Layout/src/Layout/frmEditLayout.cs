/*
 * Lets the user edit one named layout held by a ClsLayout: its ordered item list, its description,
 * and the output scripts for its playlist and layout parts. On Load, DoInit finds or creates the
 * layout. ShowItems then fills the source list from play-type script items and the other layouts,
 * fills the item list from the layout, and through ShowOutput fills the two output lists. Edits
 * change the on-screen lists, and DoSave writes them back into lay and sets cCode.sParam to
 * "Update" for the caller. Whether Save is enabled is the unsaved-changes flag that FormClosing
 * checks. cCode.sParam is also the value passed to and from the child dialogs frmEditCommand and
 * frmOutputDesign.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using FFMPeg;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Parser;
using Play;

namespace Layout
{
    [DesignerGenerated()]
    public class frmEditLayout : Form
    {
        /// <summary>
        /// Holds designer components; Dispose releases it only when disposing is true.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Backing field for the bbnCancel property; the property setter, not this field, wires the
        /// Click handler.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("bbnCancel")]
        private Button _bbnCancel;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("bbnSave")]
        private Button _bbnSave;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("bbnDelete")]
        private Button _bbnDelete;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("GroupBox2")]
        private GroupBox _GroupBox2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("bbnExpand")]
        private Button _bbnExpand;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("bbnAdd")]
        private Button _bbnAdd;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("bbnDown")]
        private Button _bbnDown;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("bbnUp")]
        private Button _bbnUp;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("lbItems")]
        private ListBox _lbItems;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("GroupBox3")]
        private GroupBox _GroupBox3;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("lbSources")]
        private ListBox _lbSources;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("bbnLayout")]
        private Button _bbnLayout;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("gbStream")]
        private GroupBox _gbStream;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("gbLayout")]
        private GroupBox _gbLayout;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("lbOutputL")]
        private ListBox _lbOutputL;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("gbPlayList")]
        private GroupBox _gbPlayList;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("lbOutput")]
        private ListBox _lbOutput;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("GroupBox1")]
        private GroupBox _GroupBox1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("edtDesc")]
        private TextBox _edtDesc;
        /// <summary>
        /// Name of the layout being edited, set by the caller before the form loads; an empty value
        /// makes DoInit treat the edit as a new layout and prompt for a name.
        /// </summary>
        public string MyLayout;
        /// <summary>
        /// When true, DoInit hides the Edit Layout button so the layout designer cannot be opened.
        /// </summary>
        public bool bPlayList;

        private clsFFMPeg fx;
        private ClsParser cParse;
        private ClsLayout lay;
        private clsPlay cPlay;
        /// <summary>
        /// Comma-separated play-type script items from fx, read once in DoInit and split into
        /// lbSources by ShowItems.
        /// </summary>
        private string sInputs;
        /// <summary>
        /// Gate for lbItems_SelectedIndexChanged: false during setup and while Up/Down reorder the
        /// list, so those changes do not toggle the item buttons.
        /// </summary>
        private bool bProcessCtl;
        private int nLastItemSelected;
        /// <summary>
        /// Set only when DoInit had to prompt for a name, so it adds a new layout instead of
        /// looking up an existing one.
        /// </summary>
        private bool bNew;
        private const int OPTIONFILE = 1;
        private const int OPTIONFILES = 5;

        /// <summary>
        /// Disposes the designer container when called from Dispose(), and always lets the base
        /// Form finish disposal in the finally block.
        /// </summary>
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components is object)
                    components.Dispose();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Builds the controls. Save and all the item buttons start disabled. lbSources and
        /// lbOutput allow several selections, while lbOutputL keeps the default single selection.
        /// Controls are assigned through the properties, so the setters attach the event handlers
        /// here.
        /// </summary>
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            bbnCancel = new Button();
            bbnSave = new Button();
            bbnDelete = new Button();
            GroupBox2 = new GroupBox();
            GroupBox1 = new GroupBox();
            edtDesc = new TextBox();
            bbnExpand = new Button();
            bbnAdd = new Button();
            bbnDown = new Button();
            bbnUp = new Button();
            lbItems = new ListBox();
            GroupBox3 = new GroupBox();
            lbSources = new ListBox();
            bbnLayout = new Button();
            gbStream = new GroupBox();
            gbLayout = new GroupBox();
            lbOutputL = new ListBox();
            gbPlayList = new GroupBox();
            lbOutput = new ListBox();
            GroupBox2.SuspendLayout();
            GroupBox1.SuspendLayout();
            GroupBox3.SuspendLayout();
            gbStream.SuspendLayout();
            gbLayout.SuspendLayout();
            gbPlayList.SuspendLayout();
            SuspendLayout();
            // 
            // bbnCancel
            // 
            bbnCancel.Location = new Point(377, 284);
            bbnCancel.Name = "bbnCancel";
            bbnCancel.Size = new Size(62, 26);
            bbnCancel.TabIndex = 2;
            bbnCancel.Text = "Cancel";
            bbnCancel.UseVisualStyleBackColor = true;
            // 
            // bbnSave
            // 
            bbnSave.Enabled = false;
            bbnSave.Location = new Point(450, 284);
            bbnSave.Name = "bbnSave";
            bbnSave.Size = new Size(63, 26);
            bbnSave.TabIndex = 3;
            bbnSave.Text = "Save";
            bbnSave.UseVisualStyleBackColor = true;
            // 
            // bbnDelete
            // 
            bbnDelete.Enabled = false;
            bbnDelete.Location = new Point(306, 51);
            bbnDelete.Name = "bbnDelete";
            bbnDelete.Size = new Size(68, 26);
            bbnDelete.TabIndex = 7;
            bbnDelete.Text = "Delete";
            bbnDelete.UseVisualStyleBackColor = true;
            // 
            // GroupBox2
            // 
            GroupBox2.Controls.Add(GroupBox1);
            GroupBox2.Controls.Add(bbnExpand);
            GroupBox2.Controls.Add(bbnAdd);
            GroupBox2.Controls.Add(bbnDown);
            GroupBox2.Controls.Add(bbnUp);
            GroupBox2.Controls.Add(lbItems);
            GroupBox2.Controls.Add(bbnDelete);
            GroupBox2.Location = new Point(144, 0);
            GroupBox2.Name = "GroupBox2";
            GroupBox2.Size = new Size(378, 278);
            GroupBox2.TabIndex = 14;
            GroupBox2.TabStop = false;
            GroupBox2.Text = "Items";
            // 
            // GroupBox1
            // 
            GroupBox1.Controls.Add(edtDesc);
            GroupBox1.Location = new Point(6, 185);
            GroupBox1.Name = "GroupBox1";
            GroupBox1.Size = new Size(363, 82);
            GroupBox1.TabIndex = 17;
            GroupBox1.TabStop = false;
            GroupBox1.Text = "Description";
            // 
            // edtDesc
            // 
            edtDesc.Location = new Point(6, 19);
            edtDesc.Multiline = true;
            edtDesc.Name = "edtDesc";
            edtDesc.Size = new Size(351, 57);
            edtDesc.TabIndex = 0;
            // 
            // bbnExpand
            // 
            bbnExpand.Enabled = false;
            bbnExpand.Location = new Point(306, 83);
            bbnExpand.Name = "bbnExpand";
            bbnExpand.Size = new Size(68, 26);
            bbnExpand.TabIndex = 16;
            bbnExpand.Text = "Expand";
            bbnExpand.UseVisualStyleBackColor = true;
            // 
            // bbnAdd
            // 
            bbnAdd.Enabled = false;
            bbnAdd.Location = new Point(306, 19);
            bbnAdd.Name = "bbnAdd";
            bbnAdd.Size = new Size(68, 26);
            bbnAdd.TabIndex = 14;
            bbnAdd.Text = "Insert";
            bbnAdd.UseVisualStyleBackColor = true;
            // 
            // bbnDown
            // 
            bbnDown.Enabled = false;
            bbnDown.Location = new Point(306, 147);
            bbnDown.Name = "bbnDown";
            bbnDown.Size = new Size(68, 26);
            bbnDown.TabIndex = 10;
            bbnDown.Text = "Down";
            bbnDown.UseVisualStyleBackColor = true;
            // 
            // bbnUp
            // 
            bbnUp.Enabled = false;
            bbnUp.Location = new Point(306, 115);
            bbnUp.Name = "bbnUp";
            bbnUp.Size = new Size(68, 26);
            bbnUp.TabIndex = 9;
            bbnUp.Text = "Up";
            bbnUp.UseVisualStyleBackColor = true;
            // 
            // lbItems
            // 
            lbItems.FormattingEnabled = true;
            lbItems.HorizontalScrollbar = true;
            lbItems.Location = new Point(6, 19);
            lbItems.Name = "lbItems";
            lbItems.Size = new Size(294, 160);
            lbItems.TabIndex = 6;
            // 
            // GroupBox3
            // 
            GroupBox3.Controls.Add(lbSources);
            GroupBox3.Location = new Point(2, 0);
            GroupBox3.Name = "GroupBox3";
            GroupBox3.Size = new Size(136, 303);
            GroupBox3.TabIndex = 15;
            GroupBox3.TabStop = false;
            GroupBox3.Text = "Scripts/Playlists";
            // 
            // lbSources
            // 
            lbSources.FormattingEnabled = true;
            lbSources.Location = new Point(6, 16);
            lbSources.Name = "lbSources";
            lbSources.SelectionMode = SelectionMode.MultiSimple;
            lbSources.Size = new Size(120, 277);
            lbSources.TabIndex = 11;
            // 
            // bbnLayout
            // 
            bbnLayout.Location = new Point(144, 284);
            bbnLayout.Name = "bbnLayout";
            bbnLayout.Size = new Size(132, 26);
            bbnLayout.TabIndex = 16;
            bbnLayout.Text = "Edit Layout";
            bbnLayout.UseVisualStyleBackColor = true;
            // 
            // gbStream
            // 
            gbStream.Controls.Add(gbLayout);
            gbStream.Controls.Add(gbPlayList);
            gbStream.Location = new Point(524, 12);
            gbStream.Name = "gbStream";
            gbStream.Size = new Size(161, 298);
            gbStream.TabIndex = 149;
            gbStream.TabStop = false;
            gbStream.Text = "Output Scripts";
            // 
            // gbLayout
            // 
            gbLayout.Controls.Add(lbOutputL);
            gbLayout.Location = new Point(7, 164);
            gbLayout.Name = "gbLayout";
            gbLayout.Size = new Size(148, 139);
            gbLayout.TabIndex = 154;
            gbLayout.TabStop = false;
            gbLayout.Text = "LayOut";
            // 
            // lbOutputL
            // 
            lbOutputL.Cursor = Cursors.IBeam;
            lbOutputL.FormattingEnabled = true;
            lbOutputL.Location = new Point(9, 19);
            lbOutputL.Name = "lbOutputL";
            lbOutputL.Size = new Size(133, 108);
            lbOutputL.TabIndex = 153;
            // 
            // gbPlayList
            // 
            gbPlayList.Controls.Add(lbOutput);
            gbPlayList.Location = new Point(6, 19);
            gbPlayList.Name = "gbPlayList";
            gbPlayList.Size = new Size(148, 139);
            gbPlayList.TabIndex = 153;
            gbPlayList.TabStop = false;
            gbPlayList.Text = "PlayList";
            // 
            // lbOutput
            // 
            lbOutput.Cursor = Cursors.IBeam;
            lbOutput.FormattingEnabled = true;
            lbOutput.Location = new Point(9, 19);
            lbOutput.Name = "lbOutput";
            lbOutput.SelectionMode = SelectionMode.MultiSimple;
            lbOutput.Size = new Size(133, 108);
            lbOutput.TabIndex = 153;
            // 
            // frmEditLayout
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(681, 315);
            Controls.Add(bbnLayout);
            Controls.Add(GroupBox3);
            Controls.Add(bbnCancel);
            Controls.Add(GroupBox2);
            Controls.Add(bbnSave);
            Controls.Add(gbStream);
            Name = "frmEditLayout";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Form3";
            GroupBox2.ResumeLayout(false);
            GroupBox1.ResumeLayout(false);
            GroupBox1.PerformLayout();
            GroupBox3.ResumeLayout(false);
            gbStream.ResumeLayout(false);
            gbLayout.ResumeLayout(false);
            gbPlayList.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// Each assignment detaches bbnCancel_Click from the old button and attaches it to the new
        /// one, so the handler never fires twice or stays on a replaced control. The setters of the
        /// other button, list and text box properties follow the same pattern; the group box
        /// setters only store the value.
        /// </summary>
        internal virtual Button bbnCancel
        {
            get
            {
                return _bbnCancel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_Click = bbnCancel_Click;
                if (_bbnCancel is object)
                {
                    _bbnCancel.Click -= value_Click;
                }

                _bbnCancel = value;
                if (_bbnCancel is object)
                {
                    _bbnCancel.Click += value_Click;
                }
            }
        }

        internal virtual Button bbnSave
        {
            get
            {
                return _bbnSave;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_Click = bbnSave_Click;
                if (_bbnSave is object)
                {
                    _bbnSave.Click -= value_Click;
                }

                _bbnSave = value;
                if (_bbnSave is object)
                {
                    _bbnSave.Click += value_Click;
                }
            }
        }

        internal virtual Button bbnDelete
        {
            get
            {
                return _bbnDelete;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_Click = bbnDelete_Click;
                if (_bbnDelete is object)
                {
                    _bbnDelete.Click -= value_Click;
                }

                _bbnDelete = value;
                if (_bbnDelete is object)
                {
                    _bbnDelete.Click += value_Click;
                }
            }
        }

        internal virtual GroupBox GroupBox2
        {
            get
            {
                return _GroupBox2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _GroupBox2 = value;
            }
        }

        internal virtual Button bbnExpand
        {
            get
            {
                return _bbnExpand;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_Click = bbnExpand_Click;
                if (_bbnExpand is object)
                {
                    _bbnExpand.Click -= value_Click;
                }

                _bbnExpand = value;
                if (_bbnExpand is object)
                {
                    _bbnExpand.Click += value_Click;
                }
            }
        }

        internal virtual Button bbnAdd
        {
            get
            {
                return _bbnAdd;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_Click = bbnAdd_Click;
                if (_bbnAdd is object)
                {
                    _bbnAdd.Click -= value_Click;
                }

                _bbnAdd = value;
                if (_bbnAdd is object)
                {
                    _bbnAdd.Click += value_Click;
                }
            }
        }

        internal virtual Button bbnDown
        {
            get
            {
                return _bbnDown;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_Click = bbnDown_Click;
                if (_bbnDown is object)
                {
                    _bbnDown.Click -= value_Click;
                }

                _bbnDown = value;
                if (_bbnDown is object)
                {
                    _bbnDown.Click += value_Click;
                }
            }
        }

        internal virtual Button bbnUp
        {
            get
            {
                return _bbnUp;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_Click = bbnUp_Click;
                if (_bbnUp is object)
                {
                    _bbnUp.Click -= value_Click;
                }

                _bbnUp = value;
                if (_bbnUp is object)
                {
                    _bbnUp.Click += value_Click;
                }
            }
        }

        internal virtual ListBox lbItems
        {
            get
            {
                return _lbItems;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_SelectedIndexChanged = lbItems_SelectedIndexChanged;
                if (_lbItems is object)
                {
                    _lbItems.SelectedIndexChanged -= value_SelectedIndexChanged;
                }

                _lbItems = value;
                if (_lbItems is object)
                {
                    _lbItems.SelectedIndexChanged += value_SelectedIndexChanged;
                }
            }
        }

        internal virtual GroupBox GroupBox3
        {
            get
            {
                return _GroupBox3;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _GroupBox3 = value;
            }
        }

        internal virtual ListBox lbSources
        {
            get
            {
                return _lbSources;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_SelectedIndexChanged = lbSources_SelectedIndexChanged;
                if (_lbSources is object)
                {
                    _lbSources.SelectedIndexChanged -= value_SelectedIndexChanged;
                }

                _lbSources = value;
                if (_lbSources is object)
                {
                    _lbSources.SelectedIndexChanged += value_SelectedIndexChanged;
                }
            }
        }

        internal virtual Button bbnLayout
        {
            get
            {
                return _bbnLayout;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_Click = bbnLayout_Click;
                if (_bbnLayout is object)
                {
                    _bbnLayout.Click -= value_Click;
                }

                _bbnLayout = value;
                if (_bbnLayout is object)
                {
                    _bbnLayout.Click += value_Click;
                }
            }
        }

        internal virtual GroupBox gbStream
        {
            get
            {
                return _gbStream;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _gbStream = value;
            }
        }

        internal virtual GroupBox gbLayout
        {
            get
            {
                return _gbLayout;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _gbLayout = value;
            }
        }

        internal virtual ListBox lbOutputL
        {
            get
            {
                return _lbOutputL;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_SelectedIndexChanged = lbOutputL_SelectedIndexChanged;
                if (_lbOutputL is object)
                {
                    _lbOutputL.SelectedIndexChanged -= value_SelectedIndexChanged;
                }

                _lbOutputL = value;
                if (_lbOutputL is object)
                {
                    _lbOutputL.SelectedIndexChanged += value_SelectedIndexChanged;
                }
            }
        }

        internal virtual GroupBox gbPlayList
        {
            get
            {
                return _gbPlayList;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _gbPlayList = value;
            }
        }

        internal virtual ListBox lbOutput
        {
            get
            {
                return _lbOutput;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_SelectedIndexChanged = lbOutput_SelectedIndexChanged;
                if (_lbOutput is object)
                {
                    _lbOutput.SelectedIndexChanged -= value_SelectedIndexChanged;
                }

                _lbOutput = value;
                if (_lbOutput is object)
                {
                    _lbOutput.SelectedIndexChanged += value_SelectedIndexChanged;
                }
            }
        }

        internal virtual GroupBox GroupBox1
        {
            get
            {
                return _GroupBox1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _GroupBox1 = value;
            }
        }

        internal virtual TextBox edtDesc
        {
            get
            {
                return _edtDesc;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_TextChanged = edtDesc_TextChanged;
                if (_edtDesc is object)
                {
                    _edtDesc.TextChanged -= value_TextChanged;
                }

                _edtDesc = value;
                if (_edtDesc is object)
                {
                    _edtDesc.TextChanged += value_TextChanged;
                }
            }
        }

        /// <summary>
        /// Load and FormClosing are hooked before the controls are built. Because DoInit runs on
        /// Load, the caller must set MyLayout and bPlayList between construction and showing the
        /// form.
        /// </summary>
        public frmEditLayout(ClsLayout layin, clsFFMPeg fxin, ClsParser cParseIn, clsPlay cPlayin)
        {
            Load += frmLayout_Load;
            FormClosing += frmEditLayout_FormClosing;
            InitializeComponent();
            lay = layin;
            fx = fxin;
            cParse = cParseIn;
            cPlay = cPlayin;
        }

        /// <summary>
        /// Prepares the form when it loads. It clears cCode.sParam so a caller that finds it still
        /// empty knows nothing was saved, then resolves or creates the layout and fills the lists.
        /// </summary>
        private void DoInit()
        {
            cCode.sParam = "";
            if (Operators.CompareString(MyLayout, "", false) == 0)
            {
                bNew = true;
                // An empty answer from the input box leads to DoExit.
                MyLayout = Interaction.InputBox("Enter Name for new item.", "New Item.");
                if (Operators.CompareString(MyLayout, "", false) == 0)
                    DoExit();
            }

            Text = MyLayout + " Items";
            // Only play-type script items are loaded as sources here; ShowOutput separately loads
            // the output-type items.
            sInputs = fx.GetScriptItems(cCode.FUNCTIONTYPEPLAY);
            if (!bNew)
                lay.ActiveLayout = lay.GetLayoutIndexByName(MyLayout);
            else
            {
                lay.AddLayout(MyLayout);
            }

            // Save is disabled and bProcessCtl set only after ShowItems. Filling the description
            // and selecting output entries fire TextChanged and SelectedIndexChanged, which would
            // otherwise enable Save on an unchanged form.
            ShowItems();
            bbnLayout.Visible = !bPlayList;
            bbnSave.Enabled = false;
            bProcessCtl = true;
        }

        private void DoExit()
        {
            Close();
        }

        /// <summary>
        /// Rebuilds the source list, item list, description and output lists from sInputs and the
        /// active layout in lay.
        /// </summary>
        private void ShowItems()
        {
            lbSources.Items.Clear();
            int i;
            string[] sArray;
            string sTest;
            if (Operators.CompareString(sInputs, "", false) != 0)
            {
                sArray = Strings.Split(sInputs, ",");
                // The loop stops one short of the last split element. For "a,b," the split gives
                // "a", "b" and "", and only a and b are added.
                int loopTo = checked(Information.UBound(sArray, 1) - 1);
                for (i = 0; i <= loopTo; i++)
                    lbSources.Items.Add(sArray[i]);
            }

            sTest = lay.GetLayouts();

            // Every layout except the one being edited is offered as a source, so a layout is
            // never listed as an item source for itself.
            if (Operators.CompareString(sTest, "", false) != 0)
            {
                sArray = Strings.Split(sTest, ",");
                int loopTo1 = Information.UBound(sArray, 1);
                for (i = 0; i <= loopTo1; i++)
                {
                    if (Operators.CompareString(MyLayout, sArray[i], false) != 0)
                        lbSources.Items.Add(sArray[i]);
                }
            }

            if (lbSources.Items.Count > 0)
                lbSources.SelectedItem = 0;
            // Layout items are shown with the directory under the current folder plus
            // cCode.MediaDir stripped off by cPlay. A null array leaves the item list empty.
            sArray = lay.GetLayoutItems();

            lbItems.Items.Clear();
            if (sArray != null)
            {
                int loopTo2 = Information.UBound(sArray, 1);
                for (i = 0; i <= loopTo2; i++)
                    lbItems.Items.Add(cPlay.StripFileDirectory(FileSystem.CurDir() + cCode.MediaDir, sArray[i]));
            }

            edtDesc.Text = lay.LayOutDescription;

            ShowOutput();
        }

        /// <summary>
        /// Selects entries in lb from a comma-separated list of names. An empty list selects the
        /// "None" entry that ShowOutput adds first to both output lists.
        /// </summary>
        private void SetSelectedItems(ListBox lb, string sItem)
        {
            string[] sArray;
            if (Operators.CompareString(sItem, "", false) == 0)
                lb.SelectedItems.Add("None");
            else
            {
                sArray = Strings.Split(sItem, ",");
                int loopTo = Information.UBound(sArray, 1);
                for (int i = 0; i <= loopTo; i++)
                    lb.SelectedItems.Add(sArray[i]);
            }
        }

        /// <summary>
        /// Fills both output lists with "None" followed by the output-type script names, then
        /// selects the ones stored in lay.LayOutItemscript.
        /// </summary>
        private void ShowOutput()
        {
            lbOutput.Items.Clear();
            lbOutput.Items.Add("None");
            lbOutputL.Items.Clear();
            lbOutputL.Items.Add("None");
            string[] sArray;
            string[] sa;
            string sa1;
            int pos;
            string sp, sl, s;
            sa = Strings.Split(fx.GetScriptItems(cCode.FUNCTIONTYPEOUTPUT), ",");

            int loopTo = Information.UBound(sa, 1);
            for (int i = 0; i <= loopTo; i++)
            {
                if (Operators.CompareString(sa[i], "", false) != 0)
                {
                    // Each entry is split on spaces and its second word is used as the name. For
                    // "x name" the list shows "name".
                    sa1 = sa[i];
                    sArray = Strings.Split(sa1, " ");
                    lbOutput.Items.Add(sArray[1]);
                    lbOutputL.Items.Add(sArray[1]);
                }
            }

            // The stored script has the form playlist-outputs;layout-outputs, with ';' separating
            // the two comma lists.
            s = lay.LayOutItemscript;

            // InStr is 1-based. For "a,b;c", pos is 4, sp becomes "a,b" and sl becomes "c". A
            // trailing ';' as in "a;" gives sl "", and a string without ';' goes wholly to sp.
            pos = Strings.InStr(s, ";");
            if (pos > 0)
            {
                sp = Strings.Mid(s, 1, pos - 1);
                if (Operators.CompareString(Strings.Mid(s, Strings.Len(s), 1), ";", false) == 0)
                    sl = "";
                else
                {
                    sl = Strings.Mid(s, pos + 1);
                }
            }
            else
            {
                sp = s;
                sl = "";
            }

            SetSelectedItems(lbOutput, sp);
            SetSelectedItems(lbOutputL, sl);
            // The layout output group is hidden when lay reports the layout is a playlist.
            // DoLayout can show it again.
            gbLayout.Visible = !lay.IstLayoutPlayList();
        }

        /// <summary>
        /// Copies every selected source into lbItems and also appends it, comma-separated, to
        /// lay.LayOutItems right away.
        /// </summary>
        private void DoAdditems()
        {
            string sItem;
            int i;
            int loopTo = checked(lbSources.SelectedItems.Count - 1);
            for (i = 0; i <= loopTo; i++)
            {
                sItem = Conversions.ToString(lbSources.SelectedItems[i]);
                // An item is inserted before the selected row only when a row with index above
                // zero is selected; otherwise it is appended at the end.
                if (lbItems.Items.Count > 0 & lbItems.SelectedIndex > 0)
                    lbItems.Items.Insert(lbItems.SelectedIndex, sItem);
                else
                {
                    lbItems.Items.Add(sItem);
                }

                if (Operators.CompareString(lay.LayOutItems, "", false) != 0)
                    lay.LayOutItems = lay.LayOutItems + ",";
                lay.LayOutItems = Conversions.ToString(Operators.AddObject(lay.LayOutItems, lbSources.SelectedItems[i]));
                bbnSave.Enabled = true;
            }
        }

        /// <summary>
        /// Removes only the on-screen entry. lay is updated when DoSave rebuilds the item string
        /// from lbItems.
        /// </summary>
        private void DoDeleteitems()
        {
            lbItems.Items.Remove(lbItems.SelectedItem);
            bbnSave.Enabled = true;
        }

        /// <summary>
        /// Opens frmEditCommand for each selected item. A non-empty cCode.sParam after the dialog
        /// closes replaces that item's text and marks the form changed.
        /// </summary>
        private void DoExpand()
        {
            frmEditCommand frm;
            int i;
            string sItem;
            int loopTo = checked(lbItems.SelectedIndices.Count - 1);
            for (i = 0; i <= loopTo; i++)
            {
                sItem = Conversions.ToString(lbItems.SelectedItems[i]);
                frm = new frmEditCommand(sItem, fx, cParse);
                frm.ShowDialog();
                if (Operators.CompareString(cCode.sParam, "", false) != 0)
                {
                    lbItems.Items[lbItems.SelectedIndices[i]] = cCode.sParam;
                    bbnSave.Enabled = true;
                }

                frm.Dispose();
            }
        }

        /// <summary>
        /// Joins the selected entries of lb with commas and drops the trailing comma. For "a" and
        /// "b" it builds "a,b," and returns "a,b"; with nothing selected it returns "".
        /// </summary>
        private string GetSelecteditems(ListBox lb)
        {
            string s;
            int i;
            s = "";
            int loopTo = checked(lb.SelectedItems.Count - 1);
            for (i = 0; i <= loopTo; i++)
                s = Conversions.ToString(Operators.AddObject(Operators.AddObject(s, lb.SelectedItems[i]), ","));
            if (Operators.CompareString(s, "", false) != 0)
                s = Strings.Mid(s, 1, checked(Strings.Len(s) - 1));
            return s;
        }

        /// <summary>
        /// Rebuilds the "playlist;layout" script string read by ShowOutput. The ';' part is added
        /// only when the layout list has a selection, so "a" and "" give "a", and "a" and "c" give
        /// "a;c".
        /// </summary>
        private string GetLayoutitems()
        {
            string s, sl;
            s = GetSelecteditems(lbOutput);
            sl = GetSelecteditems(lbOutputL);
            string getLayoutitemsRet = s;
            if (Operators.CompareString(sl, "", false) != 0)
                getLayoutitemsRet = getLayoutitemsRet + ";" + sl;
            return getLayoutitemsRet;
        }

        /// <summary>
        /// Makes the named layout active again, then stores the items, output scripts and
        /// description into lay.
        /// </summary>
        private void DoSave()
        {
            lay.ActiveLayout = lay.GetLayoutIndexByName(MyLayout);
            string s = "";
            int i;
            int loopTo = checked(lbItems.Items.Count - 1);
            for (i = 0; i <= loopTo; i++)
                s = Conversions.ToString(Operators.AddObject(Operators.AddObject(s, lbItems.Items[i]), ","));
            // Items are joined with trailing commas and the last character is cut. Math.Max keeps
            // the length at 0 for an empty list, where Len("") - 1 would be -1, so an empty item
            // string is stored.
            lay.SetLayoutItems(Strings.Mid(s, 1, Math.Max(Strings.Len(s) - 1, 0)), lay.LayOutItemLocation);
            lay.LayOutItemscript = GetLayoutitems();
            lay.LayOutDescription = edtDesc.Text;
            // "Update" tells the caller that a save took place. Save is disabled before DoExit so
            // FormClosing does not ask about losing changes.
            cCode.sParam = "Update";
            bbnSave.Enabled = false;
            DoExit();
        }

        /// <summary>
        /// Hides this form while frmOutputDesign edits the active layout, placing the designer
        /// relative to this form's right edge.
        /// </summary>
        private void DoLayout()
        {
            frmOutputDesign frm = new frmOutputDesign(fx, cParse, checked(Left + Width - 140), Top);
            // The active layout index is passed through cCode.sParam. Conversion.Str puts a
            // leading space before non-negative numbers, so 3 becomes " 3".
            cCode.sParam = Conversion.Str(lay.ActiveLayout);
            Visible = false;
            frm.lay = lay;
            frm.ShowDialog();
            Visible = true;
            // sParam is non-empty going into the dialog, so the layout group stays as it was only
            // if the dialog clears sParam.
            if (Operators.CompareString(cCode.sParam, "", false) != 0)
            {
                gbLayout.Visible = true;
                bbnSave.Enabled = true;
            }

            frm = null;
        }

        /// <summary>
        /// Up, Down, Delete and Expand all need a selected item, so they are enabled or disabled
        /// together.
        /// </summary>
        private void DoSetItemButtons(bool b)
        {
            bbnUp.Enabled = b;
            bbnDown.Enabled = b;
            bbnDelete.Enabled = b;
            bbnExpand.Enabled = b;
        }

        private void bbnCancel_Click(object sender, EventArgs e)
        {
            DoExit();
        }

        private void frmLayout_Load(object sender, EventArgs e)
        {
            DoInit();
        }

        private void bbnSave_Click(object sender, EventArgs e)
        {
            DoSave();
        }

        /// <summary>
        /// Ignored while bProcessCtl is false, which covers loading and the Up/Down reorders.
        /// </summary>
        private void lbItems_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (bProcessCtl)
                DoSetItemButtons(lbItems.SelectedItems.Count > 0);
        }

        /// <summary>
        /// Insert is available whenever at least one source is selected in the multi-select source
        /// list.
        /// </summary>
        private void lbSources_SelectedIndexChanged(object sender, EventArgs e)
        {
            bbnAdd.Enabled = lbSources.SelectedItems.Count > 0;
        }

        private void bbnAdd_Click(object sender, EventArgs e)
        {
            DoAdditems();
        }

        private void bbnDelete_Click(object sender, EventArgs e)
        {
            DoDeleteitems();
        }

        private void bbnUp_Click(object sender, EventArgs e)
        {
            // The handler is suppressed while lay reorders lbItems, and Save is enabled afterward
            // because the order has changed.
            bProcessCtl = false;
            lay.ListBoxitemsUp(lbItems);
            bProcessCtl = true;
            bbnSave.Enabled = true;
        }

        private void bbnDown_Click(object sender, EventArgs e)
        {
            bProcessCtl = false;
            lay.ListBoxitemsDn(lbItems);
            bProcessCtl = true;
            bbnSave.Enabled = true;
        }

        /// <summary>
        /// An enabled Save button means unsaved changes. Answering No to the prompt cancels the
        /// close, whether it came from Cancel, DoExit or the window frame.
        /// </summary>
        private void frmEditLayout_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (bbnSave.Enabled)
            {
                if (cParse.MyMsgBox("Do You wish to Exit and Lose Changes?", "User Message", MessageBoxButtons.YesNo) == DialogResult.No)
                    e.Cancel = true;
            }
        }

        private void bbnLayout_Click(object sender, EventArgs e)
        {
            DoLayout();
        }

        private void bbnExpand_Click(object sender, EventArgs e)
        {
            DoExpand();
        }

        /// <summary>
        /// Any change of selection in either output list counts as an unsaved change.
        /// </summary>
        private void lbOutput_SelectedIndexChanged(object sender, EventArgs e)
        {
            bbnSave.Enabled = true;
        }

        private void lbOutputL_SelectedIndexChanged(object sender, EventArgs e)
        {
            bbnSave.Enabled = true;
        }

        /// <summary>
        /// Any text change in the description counts as an unsaved change, including the one made
        /// by ShowItems before DoInit disables Save.
        /// </summary>
        private void edtDesc_TextChanged(object sender, EventArgs e)
        {
            bbnSave.Enabled = true;
        }
    }
}
