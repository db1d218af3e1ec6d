/*
 * Modal chooser with three tabs of thumbnail grids (templates from a folder tree, recent files and
 * recovered files), each backed by a file-name list whose indices match its image list. A tab's
 * grid is filled lazily: the first paint of its visible content panel subscribes an
 * Application.Idle handler, which unsubscribes itself, loads the files once and sets a done flag.
 * Choose, double-click or Open File copy the picked paths into m_selectionFileNames, set
 * m_selectionFileType and set DialogResult to OK, which closes the modal form. The caller then
 * reads the result through the Get methods. Resizing a scroll panel recomputes its grid's columns
 * and rows.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Microsoft.Win32;
using dorviza;
using dorviza.tableui;
using Debug = System.Diagnostics.Debug;

namespace layout {
    public partial class OpenTemplateForm : Form {
        public const Int32 kOpenMode_Normal = 0;
        public const Int32 kOpenMode_MRUFiles = 1;
        public const Int32 kOpenMode_SpecTemplate = 2;

        /// <summary>
        /// Returns the first chosen path, or null when the selection list is empty.
        /// </summary>
        public String GetSelectionFilename() {
            if (m_selectionFileNames.Count > 0)
                return m_selectionFileNames[0] as String;
            else
                return null;
        }

        /// <summary>
        /// Hands out the form's own list rather than a copy, so a later choice on this form changes
        /// what the caller holds.
        /// </summary>
        public ArrayList GetSelectionFilenames() {
            return this.m_selectionFileNames;
        }

        public OpenFileType GetSelectedFileType() {
            return m_selectionFileType;
        }

        /// <summary>
        /// The tree's row height is rescaled here by the same factor, rounded up. For example, at
        /// factor 1.3 the height of 16 becomes ceil(20.8) = 21, and at 1.5 it becomes 24.
        /// </summary>
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified) {
            base.ScaleControl(factor, specified);

            // we need to handle the templatesTreeView's ItemHeight explicitly, 
            // in case the DPI is large enough
            double itemHeight = (float)this.templatesTreeView.ItemHeight;

            this.templatesTreeView.ItemHeight =
                (Int32)Math.Ceiling(factor.Height * itemHeight);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Static, so it outlives each instance and the next opening of the dialog reselects the
        /// same tree node. It holds a TreeNode.FullPath. The initial value is the localized label
        /// that a root node's FullPath is expected to match.
        /// </summary>
        private static String s_LastSelectedPath = Module1.Localize("Default Templates");

        /// <summary>
        /// Picks the file-name list by the selected tab and maps each selected grid index into it.
        /// With nothing selected, no field changes and the dialog stays open.
        /// </summary>
        private void chooseBtn_Click(object sender, EventArgs e) {
            if (tabControl.TabPages[tabControl.SelectedIndex] == this.templatesTab) {
                ArrayList selectedIndices = this.templatesChooserPanel.SelectedIndices;
                if (selectedIndices.Count > 0) {
                    m_selectionFileType = OpenFileType.templateFileType;
                    m_selectionFileNames.Clear();
                    for (Int32 ii = 0; ii < selectedIndices.Count; ii++) {
                        m_selectionFileNames.Add(m_templatefileNames[Convert.ToInt32(selectedIndices[ii])]);
                    }
                    // Setting DialogResult on a modal form closes it. Only then does the caller
                    // read the selection.
                    this.DialogResult = DialogResult.OK;
                }
            }
            else if (tabControl.TabPages[tabControl.SelectedIndex] == this.filesTab)
            {
                ArrayList selectedIndices = this.recentFilesChooserPanel.SelectedIndices;
                if (selectedIndices.Count > 0) {
                    m_selectionFileType = OpenFileType.recentFileType;
                    m_selectionFileNames.Clear();
                    for (Int32 ii = 0; ii < selectedIndices.Count; ii++) {
                        m_selectionFileNames.Add(m_recentFileNames[Convert.ToInt32(selectedIndices[ii])]);
                    }
                    this.DialogResult = DialogResult.OK;
                }
            }
            else if(tabControl.TabPages[tabControl.SelectedIndex] == this.recoverTab)
            {
                ArrayList selectedIndices = this.recoveredFilesChooserPanel.SelectedIndices;
                if(selectedIndices.Count > 0) {
                    m_selectionFileType = OpenFileType.recoveredFileType;
                    m_selectionFileNames.Clear();
                    for (Int32 ii = 0; ii < selectedIndices.Count; ii++) {
                        m_selectionFileNames.Add(m_recoveredFileNames[Convert.ToInt32(selectedIndices[ii])]);
                    }
                    this.DialogResult = DialogResult.OK;
                }
            }
        }

        /// <summary>
        /// A file picked in the system dialog is reported with the same type as a recent-file pick,
        /// so the caller handles both the same way.
        /// </summary>
        private void openFileBtn_Click(object sender, EventArgs e) {
            OpenFileDialog fileChooser = new OpenFileDialog();
            fileChooser.Title = Module1.Localize("Open LayOut File");
            fileChooser.CheckFileExists = true;
            fileChooser.Filter = Module1.Localize("LayOut Files (*.layout)|*.layout|All Files (*.*)|*.*");

            if (fileChooser.ShowDialog(this) == DialogResult.OK) {
                SetSelectionFilename(fileChooser.FileName);
                m_selectionFileType = OpenFileType.recentFileType;
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Each selected recovered file is opened and offered Save As. Its document is closed (when
        /// the dialog is) only if the save succeeded, so a cancelled save leaves it open in the main
        /// form.
        /// </summary>
        private void saveAsButton_Click(object sender, EventArgs e) {
            // Unlike Choose, this sets no DialogResult, so the dialog stays open for further
            // picks.
            ArrayList selectedIndices = this.recoveredFilesChooserPanel.SelectedIndices;
            if (selectedIndices.Count > 0) {
                m_selectionFileNames.Clear();
                for (Int32 ii = 0; ii < selectedIndices.Count; ii++) {
                    String path = m_recoveredFileNames[Convert.ToInt32(selectedIndices[ii])];
                    // Relies on OpenFile making the opened document the active one, because the
                    // next line saves whichever DocForm is active.
                    if (m_mainForm.OpenFile(path, null, MainForm.kOpenFile_Recovered))
                    {
                        if (m_mainForm.GetActiveDocForm().SaveAsFile())
                        {
                            // Closed once this dialog is hidden: a window that it disables does not close.
                            DocForm saved = m_mainForm.GetActiveDocForm();
                            // The local copy gives each handler its own document. One handler is
                            // added per successful save.
                            VisibleChanged += delegate { saved.Close(); };
                        }
                    }
                }
                // Rereads the recovered list, resets the selection and enables or disables the
                // Save As and Delete buttons for the new count.
                UpdateRecoveredFilesPanel();
            }
        }

        /// <summary>
        /// Shared by all three grids. chooseBtn_Click decides by the selected tab, not by the
        /// sender.
        /// </summary>
        private void imageChooserPanel_DoubleClick(object sender, EventArgs e) {
            chooseBtn_Click(sender, e);
        }

        /// <summary>
        /// Templates use their own layout method because an empty template list gets a placeholder
        /// cell.
        /// </summary>
        private void templatesScrollPanel_Resize(object sender, EventArgs e) {
            CalcTemplatesImageGrid();
        }

        private void recentFilesScrollPanel_Resize(object sender, EventArgs e) {
            CalcImageGrid(this.recentFilesChooserPanel, this.recentFilesScrollPanel, this.m_recentFilesImageList);
        }

        private void recoveredFilesScrollPanel_Resize(object sender, EventArgs e) {
            CalcImageGrid(this.recoveredFilesChooserPanel, this.recoveredFilesScrollPanel, this.m_recoveredFilesImageList);
        }

        private void templatesTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Wait cursor while folders are scanned. The previous cursor is restored at the end.
            IntPtr oldCursor = Module1.SetCursor(Module1.LoadCursorW(0, 32514 /* IDC_WAIT */));

            // The images, file names, captions and tooltips are parallel lists and are cleared
            // together so that grid index i still maps to file name i.
            m_templatesImageList.Clear();
            m_templatefileNames.Clear();
            templatesChooserPanel.Captions.Clear();
            templatesChooserPanel.ToolTips.Clear();

            TemplateTreeNode tn = e.Node as TemplateTreeNode;
            String path = tn.GetPath();

            // Remembered for the next time this dialog is built. See GetLastSelectedNode.
            s_LastSelectedPath = tn.FullPath;
            // Recursive, so a category shows its own templates and those of every subfolder
            // beneath it.
            GetTemplates(path, true);

            CalcTemplatesImageGrid();

            // Preselects the first cell so that Choose works without a click. On an empty folder,
            // the layout call above has already added the blank placeholder.
            templatesChooserPanel.SelectedIndex = 0;
            templatesChooserPanel.Invalidate();	// kick off paint event with valid coordinates for painting

            Module1.SetCursor(oldCursor);
        }

        private void templateListPanel_Paint(object sender, PaintEventArgs e)
        {
            // Loading waits until this panel is actually painted, so a tab that is never opened
            // never scans its files. Idle runs after pending messages, so the panel appears before
            // the slow fill starts.
            if (templateListPanel.Visible && m_templatePanelInitDone == false) {
                Application.Idle += new EventHandler(Template_Idle);
            }
        }

        private void recentContentPanel_Paint(object sender, PaintEventArgs e)
        {
            if (recentContentPanel.Visible && m_MRUPanelInitDone == false) {
                Application.Idle += new EventHandler(Recent_Idle);
            }
        }

        private void recoveredContentPanel_Paint(object sender, PaintEventArgs e)
        {
            if (recoveredContentPanel.Visible && m_recoverPanelInitDone == false) {
                Application.Idle += new EventHandler(Recovered_Idle);
            }
        }

        private void OpenTemplateForm_Shown(object sender, EventArgs e) {
            if (this.m_showTOTD)
                m_mainForm.StartTOTDForm();
        }

        #region Idle Event Handlers

        /// <summary>
        /// Removes itself first, so each subscription runs once. The done flag makes any further
        /// queued run do nothing.
        /// </summary>
        private void Template_Idle(object sender, EventArgs e)
        {
            Application.Idle -= new EventHandler(Template_Idle);
            if (templateListPanel.Visible && m_templatePanelInitDone == false)
            {
                // BeginUpdate and EndUpdate keep the tree from redrawing for every node added.
                templatesTreeView.BeginUpdate();

                Module1.FillTemplateFoldersTree(this.templatesTreeView, templatesTreeView.Nodes, true);
                // Assigning SelectedNode raises AfterSelect, which loads that category's
                // templates. If no FullPath matches, null is assigned and no category is loaded
                // here.
                templatesTreeView.SelectedNode = GetLastSelectedNode(templatesTreeView.Nodes);

                templatesTreeView.EndUpdate();
                // Scrolling is done after EndUpdate, once the tree has its final layout.
                if (templatesTreeView.SelectedNode != null && !templatesTreeView.SelectedNode.IsVisible) {
                    templatesTreeView.SelectedNode.EnsureVisible();
                }

                templatesChooserPanel.Images = this.m_templatesImageList;
                templatesChooserPanel.ToolTipTitle = Module1.Localize("Description");
                templatesChooserPanel.SelectedIndex = 0;
                m_templatePanelInitDone = true;
            }
        }

        private void Recent_Idle(object sender, EventArgs e)
        {
            Application.Idle -= new EventHandler(Recent_Idle);
            if (recentContentPanel.Visible && m_MRUPanelInitDone == false) {
                // The grid is computed before Images is assigned, so the panel first draws with a
                // layout that fits the loaded count.
                GetMRUFiles();
                CalcImageGrid(this.recentFilesChooserPanel, this.recentFilesScrollPanel, this.m_recentFilesImageList);
                this.recentFilesChooserPanel.Images = this.m_recentFilesImageList;
                this.recentFilesChooserPanel.ToolTipTitle = Module1.Localize("Description");
                this.recentFilesChooserPanel.SelectedIndex = 0;
                this.m_MRUPanelInitDone = true;
            }
        }

        private void Recovered_Idle(object sender, EventArgs e)
        {
            Application.Idle -= new EventHandler(Recovered_Idle);
            if (recoveredContentPanel.Visible && m_recoverPanelInitDone == false) {
                // Loads the recovered list and lays out the grid, then attaches the image list.
                UpdateRecoveredFilesPanel();
                this.recoveredFilesChooserPanel.Images = this.m_recoveredFilesImageList;
                this.recoveredFilesChooserPanel.ToolTipTitle = Module1.Localize("Description");
                this.recoveredFilesChooserPanel.SelectedIndex = 0;
                this.m_recoverPanelInitDone = true;
            }
        }

        #endregion

        private void SetSelectionFilename(String fileName) {
            m_selectionFileNames.Clear();
            m_selectionFileNames.Add(fileName);
        }

        /// <summary>
        /// Copies element by element, so later changes to the caller's list do not reach the
        /// selection.
        /// </summary>
        private void SetSelectionFilenames(ArrayList fileNames) {
            m_selectionFileNames.Clear();
            for (int ii = 0; ii < fileNames.Count; ii++) {
                m_selectionFileNames.Add(fileNames[ii]);
            }
        }

        /// <summary>
        /// Walks depth first: a folder's files are added before those of its subfolders.
        /// GetFileImages appends to the template image and name lists and to the panel's captions
        /// and tooltips.
        /// </summary>
        private void GetTemplates(String categoryPath, bool recurse) {
            System.Collections.Specialized.StringCollection captions = templatesChooserPanel.Captions;
            System.Collections.Specialized.StringCollection toolTips = templatesChooserPanel.ToolTips;
            try {
                String[] fileArray = Directory.GetFiles(categoryPath);

                GetFileImages(fileArray, this.m_templatesImageList, m_templatefileNames, captions, toolTips, true);

                if (recurse) {
                    String[] categories = Directory.GetDirectories(categoryPath);

                    for (Int32 cc = 0; cc < categories.Length; cc++) {
                        GetTemplates(categories[cc], true);
                    }
                }
            }
            catch (DirectoryNotFoundException)
            {
            }
        }

        /// <summary>
        /// Depth-first, pre-order search for the first node whose FullPath equals
        /// s_LastSelectedPath. Returns null if there is none or if nodes is null.
        /// </summary>
        private TreeNode GetLastSelectedNode(TreeNodeCollection nodes) {
            TreeNode result = null;
            if (nodes != null) {
                int count = nodes.Count;
                for (Int32 i = 0; i < count; i++) {
                    // Prints every visited path in debug builds only.
                    Debug.WriteLine(nodes[i].FullPath);
                    if (nodes[i].FullPath.Equals(s_LastSelectedPath))
                    {
                        result = nodes[i];
                    }
                    else
                    {
                        // Searches children only when this node did not match. A non-null result
                        // from any depth ends the loop.
                        result = GetLastSelectedNode(nodes[i].Nodes);
                    }
                    if (result != null)
                    {
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the recovered-file count. SelectedIndex is set to 0 even when the count is 0.
        /// </summary>
        private int UpdateRecoveredFilesPanel() {
            int numRecovered = GetRecoveredFiles();
            CalcImageGrid(this.recoveredFilesChooserPanel, this.recoveredFilesScrollPanel, this.m_recoveredFilesImageList);
            this.recoveredFilesChooserPanel.SelectedIndex = 0;
            this.recoveredFilesChooserPanel.Invalidate();
            this.saveAsButton.Enabled = (numRecovered != 0);
            this.deleteButton.Enabled = (numRecovered != 0);
            return numRecovered;
        }

        /// <summary>
        /// Fits as many 160-pixel-wide cells per row as the scroll panel allows, with at least one.
        /// A zero cell width leaves the grid untouched.
        /// </summary>
        private void CalcTemplatesImageGrid() {
            Int32 designRows;
            Int32 designNumCols;
            Size cellSize = this.templatesChooserPanel.CellSize;
            Int32 cellWidth = cellSize.Width;

            if (cellWidth != 0)
            {
                int imageCount = m_templatesImageList.Count;
                if (imageCount != 0)
                {
                    designRows = 1;
                    // Example: a width of 500 with cell width 160 gives 3 columns. A width below
                    // 160 gives 0, which becomes 1.
                    int designColCount = this.templatesScrollPanel.Width / cellWidth;
                    if (designColCount == 0)
                    {
                        designColCount = 1;
                    }
                    designNumCols = designColCount;
                    // Fewer images than columns shrinks the grid to one row. For example, 2 images
                    // in 3 columns give a 2 by 1 grid.
                    if (designNumCols > imageCount)
                    {
                        designNumCols = imageCount;
                    }
                    else
                    {
                        // Ceiling division. For example, 7 images in 3 columns give 7/3 = 2, and
                        // since 6 < 7 the result is 3 rows.
                        designRows = imageCount / designColCount;
                        if (designColCount * designRows < imageCount)
                        {
                            designRows = designRows + 1;
                        }
                    }
                    this.templatesChooserPanel.NumCols = designNumCols;
                    this.templatesChooserPanel.NumRows = designRows;
                }
                else
                {
                    // An empty category gets one blank-document cell whose file name is empty, so
                    // choosing it yields an empty path. Only a caption is added, not a tooltip.
                    // The list then holds 1 image, so later calls use the branch above.
                    m_templatesImageList.Add(this.blankDocImage.Images[0]);
                    m_templatefileNames.Add("");
                    this.templatesChooserPanel.Captions.Add(Module1.Localize("<blank>"));
                    this.templatesChooserPanel.NumCols = 1;
                    this.templatesChooserPanel.NumRows = 1;
                }
            }
        }

        /// <summary>
        /// The same arithmetic as CalcTemplatesImageGrid, but an empty list or zero cell width
        /// leaves the previous NumCols and NumRows in place, and no placeholder is added.
        /// </summary>
        private void CalcImageGrid(ImageChooserPanel imageChooserPanel, Panel scrollPanel, ArrayList imageList) {
            Int32 designRows;
            Int32 designNumCols;
            int imageCount = imageList.Count;
            Size cellSize = imageChooserPanel.CellSize;
            Int32 cellWidth = cellSize.Width;

            if (imageCount != 0 && cellWidth != 0)
            {
                designRows = 1;
                int designColCount = scrollPanel.Width / cellWidth;
                if (designColCount == 0)
                {
                    designColCount = 1;
                }
                designNumCols = designColCount;
                if (designNumCols > imageCount)
                {
                    designNumCols = imageCount;
                }
                else
                {
                    designRows = imageCount / designColCount;
                    if (designColCount * designRows < imageCount)
                    {
                        designRows = designRows + 1;
                    }
                }
                imageChooserPanel.NumCols = designNumCols;
                imageChooserPanel.NumRows = designRows;
            }
        }

        #region InitializeComponent

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OpenTemplateForm));
            this.chooseBtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.blankDocImage = new System.Windows.Forms.ImageList(this.components);
            this.tabControl = new System.Windows.Forms.TabControl();
            this.templatesTab = new System.Windows.Forms.TabPage();
            this.templateListPanel = new System.Windows.Forms.Panel();
            this.templatesScrollPanel = new System.Windows.Forms.Panel();
            this.templatesChooserPanel = new dorviza.tableui.ImageChooserPanel();
            this.alwaysUseCB = new System.Windows.Forms.CheckBox();
            this.templateSpliter = new System.Windows.Forms.Splitter();
            this.templatesTreeView = new System.Windows.Forms.TreeView();
            this.filesTab = new System.Windows.Forms.TabPage();
            this.recentContentPanel = new System.Windows.Forms.Panel();
            this.recentFilesScrollPanel = new System.Windows.Forms.Panel();
            this.recentFilesChooserPanel = new dorviza.tableui.ImageChooserPanel();
            this.recoverTab = new System.Windows.Forms.TabPage();
            this.recoveredContentPanel = new System.Windows.Forms.Panel();
            this.recoveredFilesScrollPanel = new System.Windows.Forms.Panel();
            this.recoveredFilesChooserPanel = new dorviza.tableui.ImageChooserPanel();
            this.deleteButton = new System.Windows.Forms.Button();
            this.saveAsButton = new System.Windows.Forms.Button();
            this.openFileBtn = new System.Windows.Forms.Button();
            this.tabControl.SuspendLayout();
            this.templatesTab.SuspendLayout();
            this.templateListPanel.SuspendLayout();
            this.templatesScrollPanel.SuspendLayout();
            this.filesTab.SuspendLayout();
            this.recentContentPanel.SuspendLayout();
            this.recentFilesScrollPanel.SuspendLayout();
            this.recoverTab.SuspendLayout();
            this.recoveredContentPanel.SuspendLayout();
            this.recoveredFilesScrollPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // chooseBtn
            // 
            resources.ApplyResources(this.chooseBtn, "chooseBtn");
            this.chooseBtn.Name = "chooseBtn";
            this.chooseBtn.UseVisualStyleBackColor = true;
            this.chooseBtn.Click += new System.EventHandler(this.chooseBtn_Click);
            // 
            // cancelBtn
            // 
            resources.ApplyResources(this.cancelBtn, "cancelBtn");
            this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.UseVisualStyleBackColor = true;
            // 
            // blankDocImage
            // 
            this.blankDocImage.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("blankDocImage.ImageStream")));
            this.blankDocImage.TransparentColor = System.Drawing.Color.Transparent;
            this.blankDocImage.Images.SetKeyName(0, "");
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Controls.Add(this.templatesTab);
            this.tabControl.Controls.Add(this.filesTab);
            this.tabControl.Controls.Add(this.recoverTab);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // templatesTab
            // 
            this.templatesTab.Controls.Add(this.templateListPanel);
            this.templatesTab.Controls.Add(this.templateSpliter);
            this.templatesTab.Controls.Add(this.templatesTreeView);
            resources.ApplyResources(this.templatesTab, "templatesTab");
            this.templatesTab.Name = "templatesTab";
            this.templatesTab.UseVisualStyleBackColor = true;
            // 
            // templateListPanel
            // 
            this.templateListPanel.BackColor = System.Drawing.SystemColors.Window;
            this.templateListPanel.Controls.Add(this.templatesScrollPanel);
            this.templateListPanel.Controls.Add(this.alwaysUseCB);
            resources.ApplyResources(this.templateListPanel, "templateListPanel");
            this.templateListPanel.Name = "templateListPanel";
            this.templateListPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.templateListPanel_Paint);
            // 
            // templatesScrollPanel
            // 
            resources.ApplyResources(this.templatesScrollPanel, "templatesScrollPanel");
            this.templatesScrollPanel.BackColor = System.Drawing.Color.Silver;
            this.templatesScrollPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.templatesScrollPanel.Controls.Add(this.templatesChooserPanel);
            this.templatesScrollPanel.Name = "templatesScrollPanel";
            this.templatesScrollPanel.Resize += new System.EventHandler(this.templatesScrollPanel_Resize);
            // 
            // templatesChooserPanel
            // 
            this.templatesChooserPanel.BackColor = System.Drawing.Color.Silver;
            this.templatesChooserPanel.Captions = ((System.Collections.Specialized.StringCollection)(resources.GetObject("templatesChooserPanel.Captions")));
            this.templatesChooserPanel.CellSize = new System.Drawing.Size(160, 160);
            this.templatesChooserPanel.DropShadow = true;
            this.templatesChooserPanel.HilightColor = System.Drawing.Color.Yellow;
            this.templatesChooserPanel.Images = null;
            resources.ApplyResources(this.templatesChooserPanel, "templatesChooserPanel");
            this.templatesChooserPanel.MultiSelect = false;
            this.templatesChooserPanel.Name = "templatesChooserPanel";
            this.templatesChooserPanel.NumCols = 3;
            this.templatesChooserPanel.NumRows = 2;
            this.templatesChooserPanel.SelectedIndices = ((System.Collections.ArrayList)(resources.GetObject("templatesChooserPanel.SelectedIndices")));
            this.templatesChooserPanel.SelectedIndex = -1;
            this.templatesChooserPanel.ThumbBorderColor = System.Drawing.Color.Gray;
            this.templatesChooserPanel.ToolTips = ((System.Collections.Specialized.StringCollection)(resources.GetObject("templatesChooserPanel.ToolTips")));
            this.templatesChooserPanel.ToolTipTitle = "";
            this.templatesChooserPanel.DoubleClick += new System.EventHandler(this.imageChooserPanel_DoubleClick);
            // 
            // alwaysUseCB
            // 
            resources.ApplyResources(this.alwaysUseCB, "alwaysUseCB");
            this.alwaysUseCB.Name = "alwaysUseCB";
            this.alwaysUseCB.UseVisualStyleBackColor = true;
            // 
            // templateSpliter
            // 
            this.templateSpliter.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.templateSpliter, "templateSpliter");
            this.templateSpliter.Name = "templateSpliter";
            this.templateSpliter.TabStop = false;
            // 
            // templatesTreeView
            // 
            resources.ApplyResources(this.templatesTreeView, "templatesTreeView");
            this.templatesTreeView.HideSelection = false;
            this.templatesTreeView.ItemHeight = 16;
            this.templatesTreeView.Name = "templatesTreeView";
            this.templatesTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.templatesTreeView_AfterSelect);
            // 
            // filesTab
            // 
            this.filesTab.Controls.Add(this.recentContentPanel);
            resources.ApplyResources(this.filesTab, "filesTab");
            this.filesTab.Name = "filesTab";
            this.filesTab.UseVisualStyleBackColor = true;
            // 
            // recentContentPanel
            // 
            this.recentContentPanel.BackColor = System.Drawing.SystemColors.Window;
            this.recentContentPanel.Controls.Add(this.recentFilesScrollPanel);
            resources.ApplyResources(this.recentContentPanel, "recentContentPanel");
            this.recentContentPanel.Name = "recentContentPanel";
            this.recentContentPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.recentContentPanel_Paint);
            // 
            // recentFilesScrollPanel
            // 
            resources.ApplyResources(this.recentFilesScrollPanel, "recentFilesScrollPanel");
            this.recentFilesScrollPanel.BackColor = System.Drawing.Color.Silver;
            this.recentFilesScrollPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.recentFilesScrollPanel.Controls.Add(this.recentFilesChooserPanel);
            this.recentFilesScrollPanel.Name = "recentFilesScrollPanel";
            this.recentFilesScrollPanel.Resize += new System.EventHandler(this.recentFilesScrollPanel_Resize);
            // 
            // recentFilesChooserPanel
            // 
            this.recentFilesChooserPanel.BackColor = System.Drawing.Color.Silver;
            this.recentFilesChooserPanel.Captions = ((System.Collections.Specialized.StringCollection)(resources.GetObject("recentFilesChooserPanel.Captions")));
            this.recentFilesChooserPanel.CellSize = new System.Drawing.Size(160, 160);
            this.recentFilesChooserPanel.DropShadow = true;
            this.recentFilesChooserPanel.HilightColor = System.Drawing.Color.Yellow;
            this.recentFilesChooserPanel.Images = null;
            resources.ApplyResources(this.recentFilesChooserPanel, "recentFilesChooserPanel");
            this.recentFilesChooserPanel.MultiSelect = true;
            this.recentFilesChooserPanel.Name = "recentFilesChooserPanel";
            this.recentFilesChooserPanel.NumCols = 3;
            this.recentFilesChooserPanel.NumRows = 2;
            this.recentFilesChooserPanel.SelectedIndices = ((System.Collections.ArrayList)(resources.GetObject("recentFilesChooserPanel.SelectedIndices")));
            this.recentFilesChooserPanel.SelectedIndex = -1;
            this.recentFilesChooserPanel.ThumbBorderColor = System.Drawing.Color.Gray;
            this.recentFilesChooserPanel.ToolTips = ((System.Collections.Specialized.StringCollection)(resources.GetObject("recentFilesChooserPanel.ToolTips")));
            this.recentFilesChooserPanel.ToolTipTitle = "";
            this.recentFilesChooserPanel.DoubleClick += new System.EventHandler(this.imageChooserPanel_DoubleClick);
            // 
            // recoverTab
            // 
            this.recoverTab.Controls.Add(this.recoveredContentPanel);
            resources.ApplyResources(this.recoverTab, "recoverTab");
            this.recoverTab.Name = "recoverTab";
            this.recoverTab.UseVisualStyleBackColor = true;
            // 
            // recoveredContentPanel
            // 
            this.recoveredContentPanel.BackColor = System.Drawing.SystemColors.Window;
            this.recoveredContentPanel.Controls.Add(this.recoveredFilesScrollPanel);
            this.recoveredContentPanel.Controls.Add(this.deleteButton);
            this.recoveredContentPanel.Controls.Add(this.saveAsButton);
            resources.ApplyResources(this.recoveredContentPanel, "recoveredContentPanel");
            this.recoveredContentPanel.Name = "recoveredContentPanel";
            this.recoveredContentPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.recoveredContentPanel_Paint);
            // 
            // recoveredFilesScrollPanel
            // 
            resources.ApplyResources(this.recoveredFilesScrollPanel, "recoveredFilesScrollPanel");
            this.recoveredFilesScrollPanel.BackColor = System.Drawing.Color.Silver;
            this.recoveredFilesScrollPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.recoveredFilesScrollPanel.Controls.Add(this.recoveredFilesChooserPanel);
            this.recoveredFilesScrollPanel.Name = "recoveredFilesScrollPanel";
            this.recoveredFilesScrollPanel.Resize += new System.EventHandler(this.recoveredFilesScrollPanel_Resize);
            // 
            // recoveredFilesChooserPanel
            // 
            this.recoveredFilesChooserPanel.BackColor = System.Drawing.Color.Silver;
            this.recoveredFilesChooserPanel.Captions = ((System.Collections.Specialized.StringCollection)(resources.GetObject("recoveredFilesChooserPanel.Captions")));
            this.recoveredFilesChooserPanel.CellSize = new System.Drawing.Size(160, 160);
            this.recoveredFilesChooserPanel.DropShadow = true;
            this.recoveredFilesChooserPanel.HilightColor = System.Drawing.Color.Yellow;
            this.recoveredFilesChooserPanel.Images = null;
            resources.ApplyResources(this.recoveredFilesChooserPanel, "recoveredFilesChooserPanel");
            this.recoveredFilesChooserPanel.MultiSelect = true;
            this.recoveredFilesChooserPanel.Name = "recoveredFilesChooserPanel";
            this.recoveredFilesChooserPanel.NumCols = 3;
            this.recoveredFilesChooserPanel.NumRows = 2;
            this.recoveredFilesChooserPanel.SelectedIndices = ((System.Collections.ArrayList)(resources.GetObject("recoveredFilesChooserPanel.SelectedIndices")));
            this.recoveredFilesChooserPanel.SelectedIndex = -1;
            this.recoveredFilesChooserPanel.ThumbBorderColor = System.Drawing.Color.Gray;
            this.recoveredFilesChooserPanel.ToolTips = ((System.Collections.Specialized.StringCollection)(resources.GetObject("recoveredFilesChooserPanel.ToolTips")));
            this.recoveredFilesChooserPanel.ToolTipTitle = "";
            this.recoveredFilesChooserPanel.DoubleClick += new System.EventHandler(this.imageChooserPanel_DoubleClick);
            // 
            // deleteButton
            // 
            resources.ApplyResources(this.deleteButton, "deleteButton");
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.UseVisualStyleBackColor = true;
            this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
            // 
            // saveAsButton
            // 
            resources.ApplyResources(this.saveAsButton, "saveAsButton");
            this.saveAsButton.Name = "saveAsButton";
            this.saveAsButton.UseVisualStyleBackColor = true;
            this.saveAsButton.Click += new System.EventHandler(this.saveAsButton_Click);
            // 
            // openFileBtn
            // 
            resources.ApplyResources(this.openFileBtn, "openFileBtn");
            this.openFileBtn.Name = "openFileBtn";
            this.openFileBtn.UseVisualStyleBackColor = true;
            this.openFileBtn.Click += new System.EventHandler(this.openFileBtn_Click);
            // 
            // OpenTemplateForm
            // 
            this.AcceptButton = this.chooseBtn;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelBtn;
            this.ControlBox = false;
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.chooseBtn);
            this.Controls.Add(this.openFileBtn);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OpenTemplateForm";
            this.ShowInTaskbar = false;
            this.Closing += new System.ComponentModel.CancelEventHandler(this.OpenTemplateForm_Closing);
            this.Shown += new System.EventHandler(this.OpenTemplateForm_Shown);
            this.tabControl.ResumeLayout(false);
            this.templatesTab.ResumeLayout(false);
            this.templateListPanel.ResumeLayout(false);
            this.templatesScrollPanel.ResumeLayout(false);
            this.filesTab.ResumeLayout(false);
            this.recentContentPanel.ResumeLayout(false);
            this.recentFilesScrollPanel.ResumeLayout(false);
            this.recoverTab.ResumeLayout(false);
            this.recoveredContentPanel.ResumeLayout(false);
            this.recoveredFilesScrollPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
