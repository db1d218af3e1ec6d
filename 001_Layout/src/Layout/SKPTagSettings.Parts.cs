using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace layout
{
    public partial class SKPTagSettings
    {
        private unsafe SkpModelRef* m_skpModelRef;
        /// <summary>The tags the line style editor applies to: the selection, if the click was in it.</summary>
        private List<TagTreeListItem> m_editItems = new List<TagTreeListItem>();
        private int m_expandedHeight;

        /// <summary>
        /// The tags section of the 3D model inspector; the sort column and order of the last
        /// session come from the preferences.
        /// </summary>
        public SKPTagSettings(SKPLayoutSettings layoutSettings)
        {
            m_pSKPLayoutSettings = layoutSettings;
            InitializeComponent();
            m_expandedHeight = contentPanel.Height;
            expandedImage = (Bitmap)collapseTagsButton.Image;
            if (expandedImage != null)
            {
                collapsedImage = (Bitmap)expandedImage.Clone();
                collapsedImage.RotateFlip(RotateFlipType.Rotate270FlipNone);
            }
            m_skpTagEditLineForm = new SKPTagEditLineForm();
            m_skpTagEditLineForm.Done += EndEdit;
            editDashPanel.Bounds = tagsListView.Bounds;
            editDashPanel.Controls.Add(m_skpTagEditLineForm.GetContentPanel());
            editDashPanel.Hide();
            contentPanel.Controls.Add(editDashPanel);
            object value;
            if (Preferences.s_values.TryGetValue(PreferenceConstants.TagSortColumnInt, out value))
                m_lastSortColumn = (int)value;
            if (Preferences.s_values.TryGetValue(PreferenceConstants.TagSortOrderInt, out value))
                m_lastSortOrder = (SortOrder)value;
        }

        /// <summary>Shows the tags of the model (none for null); a hidden list is filled when it shows.</summary>
        public unsafe void SetModel(SkpModelRef* model)
        {
            if (model == m_skpModelRef && m_rootTreeItem != null)
            {
                tagsListView.Invalidate();
                return;
            }
            m_skpModelRef = model;
            m_needs_ui_update = true;
            if (tagsListView.Visible)
                DeferedTagsListUpdate();
        }

        /// <summary>Builds the tag tree of the model, sorted as last chosen, and lists it.</summary>
        private unsafe void DeferedTagsListUpdate()
        {
            m_needs_ui_update = false;
            if (m_rootTreeItem != null)
                m_rootTreeItem.Dispose();
            m_rootTreeItem = m_skpModelRef == null ? null : new TagTreeListItem(m_skpModelRef->Model.Tags.Overrides, null);
            tagsListView.BeginUpdate();
            if (m_rootTreeItem != null)
                SortTagItems();
            PopulateTagsListView(true);
            tagsListView.EndUpdate();
        }

        private void WriteSortPreferences()
        {
            Preferences.setPreference(PreferenceConstants.TagSortColumnInt, m_lastSortColumn);
            Preferences.setPreference(PreferenceConstants.TagSortOrderInt, (int)m_lastSortOrder);
        }

        /// <summary>Lists the tree: each item, then the items below it while it is expanded.</summary>
        private void PopulateTagsListView(bool keepSelection)
        {
            HashSet<long> selected = new HashSet<long>();
            if (keepSelection)
                foreach (TagTreeListItem item in tagsListView.SelectedItems)
                    selected.Add(item.GetPid());
            tagsListView.Items.Clear();
            if (m_rootTreeItem == null)
                return;
            for (int i = 0; i < (int)m_rootTreeItem.NumberOfChildren(); i++)
                InitListView(m_rootTreeItem.ChildAtIndex(i));
            foreach (TagTreeListItem item in tagsListView.Items)
                item.Selected = selected.Contains(item.GetPid());
        }

        /// <summary>Shows or hides the tag; a folder's tags follow it.</summary>
        private unsafe void ToggleTagVisibility(TagTreeListItem item)
        {
            bool visible = !item.GetVisible();
            foreach (SkpTag tag in item.GetOverrides()->Tag.All())
                tag.Visible = visible;
            m_pSKPLayoutSettings.TagsChanged();
        }

        /// <summary>Collapses the section to its title bar, or expands it again.</summary>
        private void collapseTagsButton_Click(object sender, EventArgs e)
        {
            m_collapsed = !m_collapsed;
            collapseTagsButton.Image = m_collapsed ? collapsedImage : expandedImage;
            contentPanel.Height = m_collapsed ? Module1.xgz : m_expandedHeight;
            m_pSKPLayoutSettings.SetTagsHeight(contentPanel.Height);
        }

        /// <summary>Reset All, Reset Visibility or Reset Dashes: the tags take the model's own again.</summary>
        private unsafe void resetTagsMenuItem_Click(object sender, EventArgs e)
        {
            if (m_skpModelRef == null)
                return;
            m_skpModelRef->Model.Tags.Reset(sender != resetDashesMenuItem, sender != resetVisibilityMenuItem);
            m_pSKPLayoutSettings.TagsChanged();
        }

        /// <summary>Draws the visibility box, the indented name with a folder's expand box, and the line.</summary>
        private void tagsListView_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            TagTreeListItem item = (TagTreeListItem)e.Item;
            Rectangle bounds = e.Bounds;
            Graphics g = e.Graphics;
            using (Brush back = new SolidBrush(item.Selected ? m_pSKPLayoutSettings.GetHighlightColor() : tagsListView.BackColor))
                g.FillRectangle(back, bounds);
            int middle = bounds.Top + bounds.Height / 2;
            if (e.ColumnIndex == 0)
            {
                ControlPaint.DrawCheckBox(g, bounds.Left + (bounds.Width - 12) / 2, middle - 6, 12, 12, item.GetVisible() ? ButtonState.Checked | ButtonState.Flat : ButtonState.Flat);
            }
            else if (e.ColumnIndex == 1)
            {
                int x = bounds.Left + 2 + item.GetLevel() * 12;
                if (item.IsFolder())
                {
                    Rectangle box = new Rectangle(x, middle - 4, 8, 8);
                    g.DrawRectangle(Pens.Gray, box);
                    g.DrawLine(Pens.Black, box.Left + 2, middle, box.Right - 2, middle);
                    if (!item.IsExpanded())
                        g.DrawLine(Pens.Black, box.Left + 4, box.Top + 2, box.Left + 4, box.Bottom - 2);
                    item.SetFolderImageRect(Rectangle.Inflate(box, 2, 2));
                }
                TextRenderer.DrawText(g, item.GetName(), tagsListView.Font, new Rectangle(x + 12, bounds.Top, bounds.Right - x - 12, bounds.Height), tagsListView.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
            else if (!item.IsFolder())
            {
                using (Pen pen = new Pen(item.GetColor(), (float)Math.Max(1, item.GetWidth())))
                {
                    pen.DashStyle = (DashStyle)Math.Min(Math.Max(item.GetStipple().style, 0), 4);
                    g.DrawLine(pen, bounds.Left + 4, middle, bounds.Right - 4, middle);
                }
            }
        }

        /// <summary>Before the click changes the selection: a click in it edits the selected tags, else the clicked one.</summary>
        private void tagsListView_MouseDown(object sender, MouseEventArgs e)
        {
            m_editItems.Clear();
            ListViewItem hit = tagsListView.GetItemAt(e.X, e.Y);
            if (hit == null)
                return;
            if (hit.Selected)
            {
                foreach (TagTreeListItem item in tagsListView.SelectedItems)
                    if (!item.IsFolder())
                        m_editItems.Add(item);
            }
            else
                m_editItems.Add((TagTreeListItem)hit);
        }

        /// <summary>The line style editor closed: OK gives the tags being edited its line style.</summary>
        private unsafe void EndEdit(object sender, bool apply)
        {
            editDashPanel.Hide();
            tagsListView.Show();
            resetTagsButton.Visible = m_resetTagsVisibleAtEdit;
            if (!apply)
                return;
            foreach (TagTreeListItem item in m_editItems)
            {
                SkpTag tag = item.GetOverrides()->Tag;
                tag.Stipple = m_skpTagEditLineForm.GetStipple();
                tag.Width = m_skpTagEditLineForm.GetWidth();
                tag.Scale = m_skpTagEditLineForm.GetScale();
            }
            m_pSKPLayoutSettings.TagsChanged();
        }
    }
}
