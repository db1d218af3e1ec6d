using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace layout
{
    /// <summary>
    /// This form contains the shape file UI.
    /// 
    /// It is a floating window that contains a shape display panel, multiple buttons and a
    /// combo box. The combo box lists the shape files and their pages; selecting an entry loads
    /// that shape file (and page) into the display panel. Files dragged over the display panel
    /// are accepted as copies.
    /// 
    /// Specialized functions include the handling of the dropper mode, the editor, the page
    /// down, and page up buttons. The first toggles the dropper mode of the open
    /// <see cref="ScrapbookPageDisplayPanel">ScrapbookPageDisplayPanel</see>. The second opens the
    /// selected shape file for editing. The last two buttons step through the entries of the
    /// combo box.
    /// </summary>
    public partial class ScrapbooksForm : BaseInspectorForm, IInspectorForm
    {
        /// <summary>
        /// The contentPanel.
        /// </summary>
        private Panel contentPanel;

        /// <summary>
        /// The btnImages.
        /// </summary>
        private System.Windows.Forms.ImageList btnImages;

        /// <summary>
        /// The toolbarPanel.
        /// </summary>
        private Panel toolbarPanel;

        /// <summary>
        /// The editBtn.
        /// </summary>
        private Button editBtn;

        /// <summary>
        /// The dropperBtn.
        /// </summary>
        private Button dropperBtn;

        /// <summary>
        /// The palettesCmbBox.
        /// </summary>
        private ComboBox palettesCmbBox;

        /// <summary>
        /// The shapesDisplayPanel.
        /// </summary>
        private Panel shapesDisplayPanel;

        /// <summary>
        /// The decreasePageButton.
        /// </summary>
        private Button decreasePageButton;

        /// <summary>
        /// The increasePageButton.
        /// </summary>
        private Button increasePageButton;

        /// <summary>
        /// The m_pagePanelP.
        /// </summary>
        private ScrapbookPageDisplayPanel m_pagePanelP;

        /// <summary>
        /// The m_fileNames.
        /// </summary>
        private string[] m_fileNames;

        /// <summary>
        /// The m_lastLoadedPath.
        /// </summary>
        private string m_lastLoadedPath;

        /// <summary>
        /// The m_internalIndexChange.
        /// </summary>
        private bool m_internalIndexChange;

        /// <summary>
        /// The m_internalSizeChange.
        /// </summary>
        private bool m_internalSizeChange;

        /// <summary>
        /// The m_scrapbooksLoaded.
        /// </summary>
        private bool m_scrapbooksLoaded;

        /// <summary>
        /// The m_shapeDocP.
        /// </summary>
        private unsafe Document* m_shapeDocP;

        /// <summary>
        /// The m_loadedPageIndex.
        /// </summary>
        private int m_loadedPageIndex;

        /// <summary>
        /// The components.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Get Document Content Panel
        /// </summary>
        /// <returns> content panel</returns>
        public virtual Panel GetContentPanel()
        {
            return this.contentPanel;
        }

        /// <summary>
        /// Function to be called when shape form is docked/undocked.
        /// </summary>
        /// <MetaDataID>{b06c39dd-78cf-4f53-839e-84e006dd1c22}</MetaDataID>
        /// <param name="visible">Visibility parameter</param>
        /// <param name="minimized">Minimize status</param>
        public virtual void OnVisibilityChanged(bool visible, bool minimized)
        {
        }

        /// <summary>
        /// Relocate all child components
        /// </summary>
        /// <MetaDataID>{3677021c-f251-43e3-adf3-47fe0c2d1018}</MetaDataID>
        /// <param name="factor">Location Factor</param>
        /// <param name="specified">Bounds specified</param>
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            base.ScaleControl(factor, specified);
            // The owner-drawn combo box has a fixed item height that automatic scaling does not
            // adjust, so it is scaled by the same factor; rounding up keeps text from being
            // clipped, for example a height of 15 at a factor of 1.25 becomes 19.
            this.palettesCmbBox.ItemHeight = (int)System.Math.Ceiling((double)factor.Height * (double)this.palettesCmbBox.ItemHeight);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Reveals current Shape document pointer.
        /// </summary>
        /// <returns>Shape Document of current palette page</returns>
        /// <MetaDataID>{9fe2d7f4-3106-4bbb-aa2a-5c91f3d74821}</MetaDataID>
        public unsafe Document* GetShapeDocument()
        {
            // The pointer stays owned by this form; callers must not keep it past disposal, when
            // ReleaseUnmanagedResources runs.
            return this.m_shapeDocP;
        }

        /// <summary>
        /// Function for changing key flags
        /// </summary>
        /// <param name="keyFlags">New Key Flag State</param>
        /// <MetaDataID>{08c79dab-4029-4637-bc08-603a15f5ba15}</MetaDataID>
        public void OnFlagsChanged(ushort keyFlags)
        {
            // m_pagePanelP has to be assigned before key flags arrive, because it is dereferenced
            // here without a check.
            this.m_pagePanelP.OnFlagsChanged(keyFlags);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Retrieve last loaded file system path
        /// </summary>
        /// <returns>A full path of last loaded file</returns>
        /// <MetaDataID>{ac373022-b7ea-4223-9a1d-ac26cd639f2d}</MetaDataID>
        public string LastLoadedPath()
        {
            return this.m_lastLoadedPath;
        }

        /// <MetaDataID>{628f0975-460c-4fda-9fa0-8473817bd6a1}</MetaDataID>
        public void shapesDisplayPanel_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // Only file drops get the Copy effect; any other drag keeps its default effect, which
            // here means the panel does not accept it.
            if (e.Data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop))
            {
                e.Effect = System.Windows.Forms.DragDropEffects.Copy;
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Disposes the designer components and releases the unmanaged resources.
        /// </summary>
        private void DisposeComponents()
        {
            if (this.components != null)
            {
                this.components.Dispose();
            }
            // Unmanaged resources are released after the managed components on explicit disposal;
            // during finalization only the unmanaged release runs, since managed objects may
            // already be gone.
            this.ReleaseUnmanagedResources();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <MetaDataID>{815d9494-4df9-4f50-bb69-acc810635b85}</MetaDataID>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                #region Dispose Nested Objects

                try
                {
                    this.DisposeComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
                #endregion

                return;
            }
            // On the finalizer path the unmanaged document still has to be freed, and the finally
            // block makes sure the base form is finalized even if that fails.
            try
            {
                this.ReleaseUnmanagedResources();
            }
            finally
            {
                base.Dispose(false);
            }
        }

        /// <summary>
        /// SetPageButtonState
        /// </summary>
        /// <MetaDataID>{c56b5a84-d1ff-494d-9f9c-c864acb7a4f6}</MetaDataID>
        private unsafe void SetPageButtonState()
        {
            uint pageCount;
            // With no document loaded the page count is taken as 0, which disables both page
            // buttons.
            if (this.m_shapeDocP != null)
            {
                pageCount = Module1.GetPageCount(this.m_shapeDocP);
            }
            else
            {
                pageCount = 0u;
            }
            // A single-page document disables both buttons. With 5 pages, index 0 enables only the
            // next button, index 4 enables only the previous button, and indices 1 to 3 enable
            // both.
            this.decreasePageButton.Enabled = pageCount > 1u && this.m_loadedPageIndex != 0;
            this.increasePageButton.Enabled = pageCount > 1u && this.m_loadedPageIndex < (int)(pageCount - 1u);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Dropper Mode Button - Click
        /// </summary>
        /// <MetaDataID>{ab2dcaf6-82a9-44e7-8879-42a4596d50f2}</MetaDataID>
        /// <param name="sender">Object sender</param>
        /// <param name="e">Event Args e</param>
        private void dropperBtn_Click(object sender, System.EventArgs e)
        {
            // Toggles whatever mode the panel currently reports, so the button never holds a copy
            // of its own state.
            this.m_pagePanelP.setDropperMode(!this.m_pagePanelP.getDropperMode());
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Edit Bitmap Button - Click
        /// </summary>
        /// <MetaDataID>{fa8755c6-05b1-450e-a15a-b8c6faa3fa9b}</MetaDataID>
        /// <param name="sender">Object sender</param>
        /// <param name="e">Event Args e</param>
        private void editBtn_Click(object sender, System.EventArgs e)
        {
            ScrapbookFileRef selectedCbxItem = (ScrapbookFileRef)this.palettesCmbBox.SelectedItem;
            // SelectedItem is null when nothing is selected, and then the click does nothing.
            if (selectedCbxItem != null)
            {
                this.EditShapeFile(selectedCbxItem.GetFilePath());
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Decrease scrapbook page - Click
        /// </summary>
        /// <MetaDataID>{ede16eac-aa91-4ed9-9a1b-6063b4b3fde0}</MetaDataID>
        /// <param name="sender">Object sender</param>
        /// <param name="e">Event Args e</param>
        private void decreasePageButton_Click(object sender, System.EventArgs e)
        {
            // The list is rebuilt before stepping, so the step works on the current set of files
            // and pages. SelectedIndex is read after the rebuild, and index 0 or no selection (-1)
            // leaves the selection where it is.
            this.FillScrapbooksList();
            int count = this.palettesCmbBox.Items.Count;
            int index = this.palettesCmbBox.SelectedIndex;
            if (index > 0 && count > index - 1)
            {
                index = this.palettesCmbBox.SelectedIndex - 1;
                this.palettesCmbBox.SelectedIndex = index;
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Increase scrapbook page - Click
        /// </summary>
        /// <MetaDataID>{84f05e1a-5ce2-4d05-8f11-f7d37c607104}</MetaDataID>
        /// <param name="sender">Object sender</param>
        /// <param name="e">Event Args e</param>
        private void increasePageButton_Click(object sender, System.EventArgs e)
        {
            this.FillScrapbooksList();
            int count = this.palettesCmbBox.Items.Count;
            // Stepping forward stops at the last entry. With no selection (-1) this moves to the
            // first entry, as long as the list is not empty.
            if (count > this.palettesCmbBox.SelectedIndex + 1)
            {
                int nextIndex = this.palettesCmbBox.SelectedIndex + 1;
                this.palettesCmbBox.SelectedIndex = nextIndex;
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Selected index changed handler for palettes combo box
        /// </summary>
        /// <MetaDataID>{35943cd6-2c43-4aeb-b488-63164fe9cd6a}</MetaDataID>
        /// <param name="sender">Object sender</param>
        /// <param name="e">Event Args e</param>
        private void palettesCmbBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Changes made by the form itself set m_internalIndexChange so the file is not loaded
            // again, but the page buttons are still updated below.
            if (!this.m_internalIndexChange)
            {
                // SelectedItem is dereferenced with no null check, so this handler relies on a
                // selection existing whenever the index changes from outside the form.
                if (this.palettesCmbBox.SelectedItem.GetType() == typeof(ScrapbookFileRef))
                {
                    ScrapbookFileRef fileRef = (ScrapbookFileRef)this.palettesCmbBox.SelectedItem;
                    this.LoadShapeFile(fileRef.GetFilePath());
                }
                else
                {
                    // A page entry loads its file first and then selects the page in it; reversing
                    // the order would select the page in the previously loaded document.
                    if (this.palettesCmbBox.SelectedItem.GetType() == typeof(ScrapbookPageRef))
                    {
                        ScrapbookPageRef pageRef = (ScrapbookPageRef)this.palettesCmbBox.SelectedItem;
                        this.LoadShapeFile(pageRef.GetFilePath());
                        this.LoadShapeFilePage(pageRef.GetPageIndex());
                    }
                }
            }
            this.SetPageButtonState();
        }

        /// <summary>
        /// Refreshes scrapbooks list
        /// </summary>
        /// <MetaDataID>{1c978404-e776-49bf-8045-00c1734bac9a}</MetaDataID>
        /// <param name="sender">Object sender</param>
        /// <param name="e">Event Args e</param>
        private void palettesCmbBox_DropDown(object sender, System.EventArgs e)
        {
            // The list is rebuilt each time it opens, so shape files added or removed since the
            // last opening are shown.
            this.FillScrapbooksList();
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        /// <MetaDataID>{f1477aa6-3598-4581-9da6-957db0491c68}</MetaDataID>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScrapbooksForm));
            this.btnImages = new System.Windows.Forms.ImageList(this.components);
            this.toolbarPanel = new System.Windows.Forms.Panel();
            this.increasePageButton = new System.Windows.Forms.Button();
            this.decreasePageButton = new System.Windows.Forms.Button();
            this.palettesCmbBox = new System.Windows.Forms.ComboBox();
            this.editBtn = new System.Windows.Forms.Button();
            this.dropperBtn = new System.Windows.Forms.Button();
            this.shapesDisplayPanel = new System.Windows.Forms.Panel();
            this.contentPanel = new System.Windows.Forms.Panel();
            this.toolbarPanel.SuspendLayout();
            this.shapesDisplayPanel.SuspendLayout();
            this.contentPanel.SuspendLayout();
            this.SuspendLayout();

            //   
            // btnImages
            //   
            this.btnImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("btnImages.ImageStream")));
            this.btnImages.TransparentColor = System.Drawing.Color.Transparent;
            this.btnImages.Images.SetKeyName(0, "");
            this.btnImages.Images.SetKeyName(1, "");
            this.btnImages.Images.SetKeyName(2, "");

            //   
            // toolbarPanel
            //   
            this.toolbarPanel.BackColor = System.Drawing.SystemColors.Control;
            this.toolbarPanel.Controls.Add(this.increasePageButton);
            this.toolbarPanel.Controls.Add(this.decreasePageButton);
            this.toolbarPanel.Controls.Add(this.palettesCmbBox);
            this.toolbarPanel.Controls.Add(this.editBtn);
            resources.ApplyResources(this.toolbarPanel, "toolbarPanel");
            this.toolbarPanel.Name = "toolbarPanel";

            //   
            // increasePageButton
            //   
            resources.ApplyResources(this.increasePageButton, "increasePageButton");
            this.increasePageButton.BackColor = System.Drawing.SystemColors.Control;
            this.increasePageButton.ForeColor = System.Drawing.SystemColors.Control;
            this.increasePageButton.Name = "increasePageButton";
            this.increasePageButton.UseVisualStyleBackColor = false;
            this.increasePageButton.Click += new System.EventHandler(this.increasePageButton_Click);

            //   
            // decreasePageButton
            //   
            resources.ApplyResources(this.decreasePageButton, "decreasePageButton");
            this.decreasePageButton.BackColor = System.Drawing.SystemColors.Control;
            this.decreasePageButton.ForeColor = System.Drawing.SystemColors.Control;
            this.decreasePageButton.Name = "decreasePageButton";
            this.decreasePageButton.UseVisualStyleBackColor = false;
            this.decreasePageButton.Click += new System.EventHandler(this.decreasePageButton_Click);

            //   
            // palettesCmbBox
            //   
            resources.ApplyResources(this.palettesCmbBox, "palettesCmbBox");
            this.palettesCmbBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.palettesCmbBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.palettesCmbBox.Name = "palettesCmbBox";
            this.palettesCmbBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.palettesCmbBox_DrawItem);
            this.palettesCmbBox.DropDown += new System.EventHandler(this.palettesCmbBox_DropDown);
            this.palettesCmbBox.SelectedIndexChanged += new System.EventHandler(this.palettesCmbBox_SelectedIndexChanged);
            this.palettesCmbBox.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.listControl_OnMouseWheel);
            //   
            // editBtn
            //   
            resources.ApplyResources(this.editBtn, "editBtn");
            this.editBtn.Name = "editBtn";
            this.editBtn.Click += new System.EventHandler(this.editBtn_Click);

            //   
            // dropperBtn
            //   
            this.dropperBtn.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.dropperBtn, "dropperBtn");
            this.dropperBtn.ImageList = this.btnImages;
            this.dropperBtn.Name = "dropperBtn";
            this.dropperBtn.UseVisualStyleBackColor = false;
            this.dropperBtn.Click += new System.EventHandler(this.dropperBtn_Click);

            //   
            // shapesDisplayPanel
            //   
            this.shapesDisplayPanel.AllowDrop = true;
            this.shapesDisplayPanel.BackColor = System.Drawing.Color.White;
            this.shapesDisplayPanel.Controls.Add(this.dropperBtn);
            resources.ApplyResources(this.shapesDisplayPanel, "shapesDisplayPanel");
            this.shapesDisplayPanel.Name = "shapesDisplayPanel";

            //   
            // contentPanel
            //   
            this.contentPanel.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.contentPanel.Controls.Add(this.shapesDisplayPanel);
            this.contentPanel.Controls.Add(this.toolbarPanel);
            resources.ApplyResources(this.contentPanel, "contentPanel");
            this.contentPanel.Name = "contentPanel";

            //   
            // ScrapbooksForm
            //   
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.contentPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ScrapbooksForm";
            this.ShowInTaskbar = false;
            this.toolbarPanel.ResumeLayout(false);
            this.shapesDisplayPanel.ResumeLayout(false);
            this.contentPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
