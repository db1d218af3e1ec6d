/*
 * Shows three folder lists from the application folders manager (templates, scrapbooks and pattern
 * fills) in list boxes, and keeps them in step with it. Adding writes to the manager's list, then
 * refills that box and updates its buttons. Removing a scrapbook folder deletes the box item and
 * the manager entry at the same index. This relies on the box and list orders matching.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using static global::Module1;

namespace layout {
    public partial class FoldersPrefsForm {
        /// <summary>Fills the list box with the folders, in their order.</summary>
        private static void FillFoldersList(ListBox listBox, List<string> folders) {
            // Cleared first, so that refilling does not duplicate entries.
            listBox.Items.Clear();
            // Copies the strings, so later list changes show only after the next refill.
            listBox.Items.AddRange(folders.ToArray());
        }

        private void InitTemplateFoldersList() {
            FillFoldersList(templateFoldersLB, AppFoldersMgr.TemplateFolders);
            InitTemplateFoldersBtns();
        }

        private void InitScrapbookFoldersList() {
            FillFoldersList(scrapbooksFoldersLB, AppFoldersMgr.ScrapbookFolders);
            InitScrapbookFoldersBtns();
        }

        private void InitPatternFillFoldersList() {
            FillFoldersList(patternFillFoldersLB, AppFoldersMgr.PatternFillFolders);
            InitPatternFillFoldersBtns();
        }

        /// <summary>Asks for a folder and adds it to the list; false when none was chosen.</summary>
        private bool AddFolder(List<string> folders) {
            // The dialog's owner is the form that holds contentPanel; Cancel leaves the list
            // untouched.
            if (folderBrowserDialog.ShowDialog(contentPanel.FindForm()) != DialogResult.OK)
                return false;
            folders.Add(folderBrowserDialog.SelectedPath);
            return true;
        }

        private void addTemplateFolderBtn_Click(object sender, EventArgs e) {
            // The box is refilled only when a folder was actually added.
            if (AddFolder(AppFoldersMgr.TemplateFolders))
                InitTemplateFoldersList();
        }

        private void addScrapbookFolderBtn_Click(object sender, EventArgs e) {
            if (AddFolder(AppFoldersMgr.ScrapbookFolders))
                InitScrapbookFoldersList();
        }

        private void addPatternFillFolderBtn_Click(object sender, EventArgs e) {
            if (AddFolder(AppFoldersMgr.PatternFillFolders))
                InitPatternFillFoldersList();
        }

        private void removeScrapbookFolderBtn_Click(object sender, EventArgs e) {
            int iItem = scrapbooksFoldersLB.SelectedIndex;
            // -1 means no folder is selected.
            if (iItem == -1)
                return;

            // The same index removes the manager's entry, so both orders must agree; the box is
            // not refilled.
            scrapbooksFoldersLB.Items.RemoveAt(iItem);
            RemoveScrapbookFolder(GetAppFoldersMgr(), iItem);

            InitScrapbookFoldersBtns();
        }
    }
}
