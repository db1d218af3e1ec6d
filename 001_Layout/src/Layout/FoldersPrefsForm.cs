/*
 * Manages three folder lists, for templates, scrapbooks and pattern fills, each in its own panel
 * with a list box and add, remove and restore buttons. Each list is filled at construction, and
 * removals and restores act at once on the folders manager returned by GetAppFoldersMgr; SavePrefs
 * passes that manager and the preferences to SaveAppFolders. contentPanel_Resize stacks the three
 * panels, and OnFormLoaded runs it directly so they are placed without waiting for a Resize event.
 * A selection change re-evaluates whether the matching remove button is enabled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using static global::Module1;

namespace layout {
    public partial class FoldersPrefsForm : Form {
        private System.Windows.Forms.Panel contentPanel;
        private System.Windows.Forms.Panel scrapbooksFoldersPanel;
        private System.Windows.Forms.Button removeScrapbookFolderBtn;
        private System.Windows.Forms.Button addScrapbookFolderBtn;
        private System.Windows.Forms.ListBox scrapbooksFoldersLB;
        private System.Windows.Forms.Label scrapbooksLbl;
        private System.Windows.Forms.Panel templateFolderPanel;
        private System.Windows.Forms.Button removeTemplateFolderBtn;
        private System.Windows.Forms.Button addTemplateFolderBtn;
        private System.Windows.Forms.ListBox templateFoldersLB;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.Button restoreTemplatesBtn;
        private System.Windows.Forms.Button restoreScrapbookBtn;
        private System.Windows.Forms.Panel patternFillFoldersPanel;
        private System.Windows.Forms.Button restorePatternFillBtn;
        private System.Windows.Forms.Button removePatternFillFolderBtn;
        private System.Windows.Forms.Button addPatternFillFolderBtn;
        private System.Windows.Forms.ListBox patternFillFoldersLB;
        private System.Windows.Forms.Label patternFillLbl;
        private System.Windows.Forms.Label templatesLbl;

        public FoldersPrefsForm() {
            // If any list fails to load, the partly built form is disposed and the exception
            // rethrown.
            try {
                InitializeComponent();
                InitTemplateFoldersList();
                InitScrapbookFoldersList();
                InitPatternFillFoldersList();
            } catch {
                base.Dispose(true);
                throw;
            }
        }

        /// <summary>
        /// Gets the folders manager and the preferences and hands both to SaveAppFolders.
        /// </summary>
        public void SavePrefs() {
            AppFoldersMgr appFoldersMgr = GetAppFoldersMgr();
            Preferences preferences = GetPreferences();
            SaveAppFolders(appFoldersMgr, preferences);
            GC.KeepAlive(this);
        }

        public Panel GetContentPanel() {
            return contentPanel;
        }

        public void OnFormLoaded() {
            contentPanel_Resize(this, EventArgs.Empty);
        }

        private void DisposeComponents() {
            if (components != null) {
                components.Dispose();
            }
        }

        /// <summary>
        /// Splits the height into three panels with a 1-pixel outer margin and 2-pixel gaps; the
        /// last panel takes the remainder. For a 300x301 panel: width 298, height 301/3-2 = 98;
        /// templates at (1,1), scrapbooks at (1,101), pattern fills at (1,201) with height
        /// 301-201-1 = 99.
        /// </summary>
        private void contentPanel_Resize(object sender, System.EventArgs e) {
            Size panelSize = contentPanel.Size;
            int width = panelSize.Width - 2;
            int height = panelSize.Height / 3 - 2;

            templateFolderPanel.Location = new Point(1, 1);
            templateFolderPanel.Size = new Size(width, height);

            int top = height + 3;
            scrapbooksFoldersPanel.Location = new Point(1, top);
            scrapbooksFoldersPanel.Size = new Size(width, height);

            top += height + 2;
            int lastHeight = panelSize.Height - top - 1;
            patternFillFoldersPanel.Location = new Point(1, top);
            patternFillFoldersPanel.Size = new Size(width, lastHeight);
        }

        private void removeTemplateFolderBtn_Click(object sender, System.EventArgs e) {
            int iItem = templateFoldersLB.SelectedIndex;
            // -1 means no item is selected.
            if (iItem == -1) {
                return;
            }

            // The list box entry and the manager entry are removed at the same index, so both must
            // hold the folders in the same order.
            templateFoldersLB.Items.RemoveAt(iItem);
            RemoveTemplateFolder(GetAppFoldersMgr(), iItem);

            // Re-checks the remove button, which is disabled once a single folder remains.
            InitTemplateFoldersBtns();
        }

        private void removePatternFillFolderBtn_Click(object sender, System.EventArgs e) {
            int iItem = patternFillFoldersLB.SelectedIndex;
            if (iItem == -1) {
                return;
            }

            // Same index rule as the template list: list box and manager are removed at one
            // position.
            patternFillFoldersLB.Items.RemoveAt(iItem);
            RemovePatternFillFolder(GetAppFoldersMgr(), iItem);

            InitPatternFillFoldersBtns();
        }

        private void restoreScrapbookBtn_Click(object sender, System.EventArgs e) {
            // Shows a wait cursor while the defaults are restored and the list rebuilt, then puts
            // the previous cursor back.
            Cursor previousCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            RestoreDefaultScrapbookFolders(GetAppFoldersMgr());
            InitScrapbookFoldersList();
            Cursor.Current = previousCursor;
        }

        private void restoreTemplatesBtn_Click(object sender, System.EventArgs e) {
            Cursor previousCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            RestoreDefaultTemplateFolders(GetAppFoldersMgr());
            InitTemplateFoldersList();
            Cursor.Current = previousCursor;
        }

        private void restorePatternFillBtn_Click(object sender, System.EventArgs e) {
            Cursor previousCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            RestoreDefaultPatternFillFolders(GetAppFoldersMgr());
            InitPatternFillFoldersList();
            Cursor.Current = previousCursor;
        }

        private void templateFoldersLB_SelectedIndexChanged(object sender, System.EventArgs e) {
            InitTemplateFoldersBtns();
        }

        private void scrapbooksFoldersLB_SelectedIndexChanged(object sender, System.EventArgs e) {
            InitScrapbookFoldersBtns();
        }

        private void patternFillFoldersLB_SelectedIndexChanged(object sender, System.EventArgs e) {
            InitPatternFillFoldersBtns();
        }

        /// <summary>
        /// Enables removal only with a selection and at least two folders, so this button cannot
        /// empty the list.
        /// </summary>
        private void InitTemplateFoldersBtns() {
            removeTemplateFolderBtn.Enabled = templateFoldersLB.Items.Count > 1 && templateFoldersLB.SelectedItems.Count > 0;
        }

        private void InitScrapbookFoldersBtns() {
            removeScrapbookFolderBtn.Enabled = scrapbooksFoldersLB.Items.Count > 1 && scrapbooksFoldersLB.SelectedItems.Count > 0;
        }

        private void InitPatternFillFoldersBtns() {
            removePatternFillFolderBtn.Enabled = patternFillFoldersLB.Items.Count > 1 && patternFillFoldersLB.SelectedItems.Count > 0;
        }

        /// <summary>
        /// Appends the path to the template list box only; the folders manager is not changed here.
        /// </summary>
        private void AddTemplateCategoryFolder(string folderPath) {
            templateFoldersLB.Items.Add(folderPath);
        }
    }
}
