/*
 * Lists scrapbook document files from the program's scrapbook folder and the user's scrapbook
 * folders in a combo box, with one entry for each file and one more for each of its further pages,
 * and shows a chosen page in a page panel that fills the display panel. LoadShapeFile opens a
 * document through Module1, and LoadShapeFilePage then hands the panel a Page that refers to it.
 * m_shapeDocP, m_lastLoadedPath and m_loadedPageIndex are shared: FillScrapbooksList reads the
 * last two to reselect the shown page after a refill, and ReleaseUnmanagedResources detaches the
 * panel before deleting the document. Dropped scrapbook files are copied into the first user
 * folder, the list is refilled and the copy is selected.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace layout
{
    public partial class ScrapbooksForm
    {
        private MainForm m_mainForm;

        /// <summary>The scrapbooks inspector, showing the first page of the first scrapbook.</summary>
        public ScrapbooksForm(MainForm mainForm)
        {
            m_mainForm = mainForm;
            InitializeComponent();
            m_pagePanelP = new ScrapbookPageDisplayPanel(this, shapesDisplayPanel);
            m_pagePanelP.Dock = DockStyle.Fill;
            m_pagePanelP.BackColor = shapesDisplayPanel.BackColor;
            shapesDisplayPanel.Controls.Add(m_pagePanelP);
            dropperBtn.BringToFront();
            // The display panel gets its own drop handlers; the page panel wires its own in its
            // constructor.
            shapesDisplayPanel.DragOver += shapesDisplayPanel_DragOver;
            shapesDisplayPanel.DragDrop += shapesDisplayPanel_DragDrop;
            // Index 0 is the first file's own entry, because each file's entry comes before its
            // page entries.
            FillScrapbooksList();
            if (palettesCmbBox.Items.Count > 0)
                palettesCmbBox.SelectedIndex = 0;
        }

        /// <summary>Opens the scrapbook as a document of its own, to edit it.</summary>
        private void EditShapeFile(string path)
        {
            m_mainForm.OpenFile(path, null, MainForm.kOpenFile_Normal);
        }

        /// <summary>Shows the scrapbook's first page; a file that cannot be read leaves the shown page.</summary>
        private unsafe void LoadShapeFile(string path)
        {
            // The document is reopened only for a new path or when none is held; the same path
            // just goes back to page 0.
            if (path != m_lastLoadedPath || m_shapeDocP == null)
            {
                // The new document is opened before the old one is released, so a failed open
                // returns with the old document and page still shown.
                Document* docP = Module1.OpenDocumentFile(path);
                if (docP == null)
                    return;
                ReleaseUnmanagedResources();
                m_shapeDocP = docP;
                m_lastLoadedPath = path;
            }
            LoadShapeFilePage(0);
        }

        private unsafe void LoadShapeFilePage(int pageIndex)
        {
            // An index at or past the page count leaves the shown page; for example, index 3 of a
            // 3-page document does nothing.
            if (m_shapeDocP == null || pageIndex >= (int)Module1.GetPageCount(m_shapeDocP))
                return;
            m_loadedPageIndex = pageIndex;
            // The Page names the held document and the index, and the panel receives its address.
            Page page;
            page.doc = m_shapeDocP;
            page.index = pageIndex;
            m_pagePanelP.SetPage(&page);
        }

        /// <summary>
        /// Lists the scrapbooks of the program's folder and the user's scrapbook folders, each
        /// followed by its further pages, and keeps the shown page selected.
        /// </summary>
        private void FillScrapbooksList()
        {
            List<string> files = new List<string>();
            // The program folder comes first, then each user folder in order; missing folders are
            // skipped and files are sorted by name ignoring case.
            foreach (string folder in new[] { Module1.GetSystemScrapbookFolder() }.Concat(AppFoldersMgr.ScrapbookFolders))
                if (Directory.Exists(folder))
                    files.AddRange(Directory.GetFiles(folder, "*" + Module1.DocumentFileExtension).OrderBy(f => f, StringComparer.CurrentCultureIgnoreCase));
            m_fileNames = files.ToArray();
            // The flag stays set for the whole rebuild, including the SelectedIndex assignments
            // below, and is cleared only after EndUpdate.
            m_internalIndexChange = true;
            palettesCmbBox.BeginUpdate();
            palettesCmbBox.Items.Clear();
            foreach (string file in m_fileNames)
            {
                uint pages = Module1.GetDocumentFilePageCount(file);
                // The entry matching m_lastLoadedPath and m_loadedPageIndex is selected, so the
                // shown page stays selected after a refill.
                if (file == m_lastLoadedPath && m_loadedPageIndex == 0)
                    palettesCmbBox.SelectedIndex = palettesCmbBox.Items.Add(new ScrapbookFileRef(file, pages));
                else
                    palettesCmbBox.Items.Add(new ScrapbookFileRef(file, pages));
                // A 3-page file adds page entries 1 and 2 after its file entry; a file with 0 or 1
                // page adds only the file entry.
                for (int i = 1; i < pages; i++)
                {
                    int index = palettesCmbBox.Items.Add(new ScrapbookPageRef(file, i));
                    if (file == m_lastLoadedPath && m_loadedPageIndex == i)
                        palettesCmbBox.SelectedIndex = index;
                }
            }
            palettesCmbBox.EndUpdate();
            m_internalIndexChange = false;
            m_scrapbooksLoaded = true;
        }

        private unsafe void ReleaseUnmanagedResources()
        {
            if (m_shapeDocP != null)
            {
                // The panel is detached from the page before the document it refers to is deleted;
                // this is skipped once the panel is disposed.
                if (!m_pagePanelP.IsDisposed)
                    m_pagePanelP.SetPage(null);
                Document.Delete(m_shapeDocP);
                // Clearing the pointer makes the next LoadShapeFile open the file again.
                m_shapeDocP = null;
            }
        }

        /// <summary>A scrapbook shows its name; its further pages show indented below it.</summary>
        private void palettesCmbBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                object item = palettesCmbBox.Items[e.Index];
                // Page entries are indented 16 in the drop-down; in the edit box they use 2 and
                // are prefixed with their file's name without extension.
                int indent = item is ScrapbookPageRef && (e.State & DrawItemState.ComboBoxEdit) == 0 ? 16 : 2;
                string text = item is ScrapbookPageRef && indent == 2 ? Path.GetFileNameWithoutExtension(((ScrapbookPageRef)item).GetFilePath()) + " " + item : item.ToString();
                Color color = (e.State & DrawItemState.Selected) != 0 ? SystemColors.HighlightText : palettesCmbBox.ForeColor;
                TextRenderer.DrawText(e.Graphics, text, e.Font, new Rectangle(e.Bounds.X + indent, e.Bounds.Y, e.Bounds.Width - indent, e.Bounds.Height), color, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
            e.DrawFocusRectangle();
        }

        /// <summary>Dropped scrapbook files are copied into the user's scrapbook folder; the last is shown.</summary>
        public void shapesDisplayPanel_DragDrop(object sender, DragEventArgs e)
        {
            // A drop without file data gives null and counts as no files.
            string[] files = e.Data.GetData(DataFormats.FileDrop) as string[];
            string shown = null;
            foreach (string file in files ?? new string[0])
                if (string.Equals(Path.GetExtension(file), Module1.DocumentFileExtension, StringComparison.OrdinalIgnoreCase))
                {
                    // The folder is created if missing, and an existing file of the same name is
                    // overwritten.
                    Directory.CreateDirectory(AppFoldersMgr.ScrapbookFolders[0]);
                    shown = Path.Combine(AppFoldersMgr.ScrapbookFolders[0], Path.GetFileName(file));
                    // A file dropped from that folder itself is not copied onto itself.
                    if (shown != file)
                        File.Copy(file, shown, true);
                }
            // When no dropped file has the document extension, nothing changes.
            if (shown == null)
                return;
            FillScrapbooksList();
            // The file entry of the last copied file is selected; without a match the refill's
            // selection stays.
            for (int i = 0; i < palettesCmbBox.Items.Count; i++)
                if (palettesCmbBox.Items[i] is ScrapbookFileRef && ((ScrapbookFileRef)palettesCmbBox.Items[i]).GetFilePath() == shown)
                    palettesCmbBox.SelectedIndex = i;
        }
    }
}
