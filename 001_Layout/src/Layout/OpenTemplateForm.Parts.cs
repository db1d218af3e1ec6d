using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;

namespace layout {
    public partial class OpenTemplateForm {
        /// <summary>Width of the file thumbnails, in pixels.</summary>
        const int kThumbnailWidth = 128;

        /// <summary>
        /// The dialog opens on the recent files in kOpenMode_MRUFiles, else on the templates; the
        /// "always start with this template" box shows whether File > New has a default template.
        /// </summary>
        public OpenTemplateForm(MainForm mainForm, int openMode, bool showTOTD) {
            m_mainForm = mainForm;
            m_openMode = openMode;
            m_showTOTD = showTOTD;
            m_selectionFileNames = new ArrayList();
            m_templatefileNames = new StringCollection();
            m_templatesImageList = new ArrayList();
            m_recentFileNames = new StringCollection();
            m_recentFilesImageList = new ArrayList();
            m_recoveredFileNames = new StringCollection();
            m_recoveredFilesImageList = new ArrayList();
            InitializeComponent();
            alwaysUseCB.Checked = DocumentFile.DefaultTemplate != null;
            if (openMode == kOpenMode_MRUFiles)
                tabControl.SelectedTab = filesTab;
        }

        /// <summary>
        /// Adds each document file with its first page as thumbnail, its name as caption and its path
        /// as tooltip. A template folder may hold other files: only its document files are taken, in
        /// name order. A file that can't be read shows the blank document image.
        /// </summary>
        private void GetFileImages(string[] files, ArrayList images, StringCollection fileNames, StringCollection captions, StringCollection toolTips, bool templates) {
            if (templates)
                Array.Sort(files, StringComparer.CurrentCultureIgnoreCase);
            foreach (string file in files) {
                if (templates && !file.EndsWith(Module1.DocumentFileExtension, StringComparison.OrdinalIgnoreCase))
                    continue;
                images.Add(Module1.GetFileThumbnail(file, kThumbnailWidth) ?? blankDocImage.Images[0]);
                fileNames.Add(file);
                captions.Add(Path.GetFileNameWithoutExtension(file));
                toolTips.Add(file);
            }
        }

        /// <summary>The recent files that still exist, newest first.</summary>
        private void GetMRUFiles() {
            string[] files = DocumentFile.GetRecentFiles().Where(File.Exists).ToArray();
            GetFileImages(files, m_recentFilesImageList, m_recentFileNames, recentFilesChooserPanel.Captions, recentFilesChooserPanel.ToolTips, false);
        }

        /// <summary>Lists the recovered documents anew; returns how many there are.</summary>
        private int GetRecoveredFiles() {
            m_recoveredFilesImageList.Clear();
            m_recoveredFileNames.Clear();
            recoveredFilesChooserPanel.Captions.Clear();
            recoveredFilesChooserPanel.ToolTips.Clear();
            string folder = DocumentFile.RecoveredFolder;
            string[] files = Directory.Exists(folder) ? Directory.GetFiles(folder, "*" + Module1.DocumentFileExtension) : new string[0];
            GetFileImages(files, m_recoveredFilesImageList, m_recoveredFileNames, recoveredFilesChooserPanel.Captions, recoveredFilesChooserPanel.ToolTips, false);
            return m_recoveredFileNames.Count;
        }

        /// <summary>
        /// A template opened with the box checked becomes the one File > New starts from; opened with
        /// it cleared, File > New asks again.
        /// </summary>
        private void OpenTemplateForm_Closing(object sender, CancelEventArgs e) {
            if (DialogResult == System.Windows.Forms.DialogResult.OK && m_selectionFileType == OpenFileType.templateFileType)
                DocumentFile.DefaultTemplate = alwaysUseCB.Checked && GetSelectionFilename().Length != 0 ? GetSelectionFilename() : null;
        }

        /// <summary>Deletes the selected recovered files.</summary>
        private void deleteButton_Click(object sender, EventArgs e) {
            foreach (object index in recoveredFilesChooserPanel.SelectedIndices)
                File.Delete(m_recoveredFileNames[Convert.ToInt32(index)]);
            UpdateRecoveredFilesPanel();
        }

        /// <summary>Each tab fills itself when first shown (its panel's Paint).</summary>
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e) {
        }
    }
}
