namespace layout
{
    public partial class SKPTagSettings : System.Windows.Forms.Form
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel contentPanel;

        private System.Windows.Forms.ListView tagsListView;

        private System.Windows.Forms.Button collapseTagsButton;

        private System.Windows.Forms.Label tagsLabel;

        private System.Windows.Forms.Button resetTagsButton;

        private System.Windows.Forms.ImageList tagsImageList;

        private System.Windows.Forms.ColumnHeader visibilityColumn;

        private System.Windows.Forms.ColumnHeader nameColumn;

        private System.Windows.Forms.ColumnHeader dashesColumn;

        private System.Windows.Forms.Panel tagDivider;

        private System.Drawing.Bitmap expandedImage;

        private System.Drawing.Bitmap collapsedImage;

        private SKPTagEditLineForm m_skpTagEditLineForm;

        private System.Windows.Forms.ContextMenuStrip resetTagsButtonMenuStrip;

        private System.Windows.Forms.ToolStripMenuItem resetAllMenuItem;

        private System.Windows.Forms.ToolStripMenuItem resetVisibilityMenuItem;

        private System.Windows.Forms.ToolStripMenuItem resetDashesMenuItem;

        private System.Windows.Forms.Panel editDashPanel;

        private SKPLayoutSettings m_pSKPLayoutSettings;

        private bool m_collapsed;

        private bool m_configuringUI;

        private bool m_needs_ui_update;

        private bool m_resetTagsVisibleAtEdit;

        private int m_lastSortColumn;

        private System.Windows.Forms.SortOrder m_lastSortOrder;

        private unsafe std.ars* m_savedSelectedIndexes;

        private unsafe dorviza.draw2d.ImageRepGdiplus* m_folderExpandedImageRep;

        private unsafe dorviza.draw2d.ImageRepGdiplus* m_folderCollapsedImageRep;

        private TagTreeListItem m_rootTreeItem;

        private const int SM_CXVSCROLL = 2;

        public System.Windows.Forms.Panel GetContentPanel()
        {
            unsafe
            {
                return this.contentPanel;
            }
        }

        public void ReleaseResources()
        {
            if (this.m_skpTagEditLineForm != null)
            {
                ((System.IDisposable)(this.m_skpTagEditLineForm)).Dispose();
                this.m_skpTagEditLineForm = null;
            }

            unsafe
            {
                if (this.m_savedSelectedIndexes != default)
                {
                    Module1.DestroyArs(this.m_savedSelectedIndexes);
                    {
                        void* tso_ptr = this.m_savedSelectedIndexes;
                        Module1.delete(tso_ptr, 24UL);
                    }
                    this.m_savedSelectedIndexes = default;
                }
            }
        }

        public bool IsCollapsed()
        {
            unsafe
            {
                return this.m_collapsed;
            }
        }

        private void DisposeComponents()
        {
            if (this.components != null)
            {
                this.components.Dispose();
            }
            this.FreeResources();
        }

        private void FreeResources()
        {
            this.ReleaseResources();
        }

        private void tagsListView_VisibleChanged(object sender, System.EventArgs e)
        {
            if (this.Visible && this.m_needs_ui_update)
            {
                this.DeferedTagsListUpdate();
            }
        }

        private void tagsListView_DrawColumnHeader(object sender, System.Windows.Forms.DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
        }

        private void tagsListView_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (System.Windows.Forms.Control.ModifierKeys.HasFlag(System.Windows.Forms.Keys.Control) ||
                System.Windows.Forms.Control.ModifierKeys.HasFlag(System.Windows.Forms.Keys.Shift))
            {
                return;
            }

            System.Drawing.Point point = new System.Drawing.Point(e.X, e.Y);
            System.Windows.Forms.ListViewHitTestInfo hitInfo = this.tagsListView.HitTest(point);
            if (hitInfo == null || hitInfo.Item == null)
            {
                return;
            }

            TagTreeListItem item = (TagTreeListItem)hitInfo.Item;
            int column = hitInfo.Item.SubItems.IndexOf(hitInfo.SubItem);
            if (column == 0)
            {
                this.ToggleTagVisibility(item);
            }
            else if (column == 1)
            {
                if (item.IsFolder() && item.GetFolderImageRect().Contains(point))
                {
                    item.SetExpanded(!item.IsExpanded());
                    this.tagsListView.BeginUpdate();
                    this.PopulateTagsListView(false);
                    this.tagsListView.EndUpdate();
                }
            }
            else if (column == 2)
            {
                if (!item.IsFolder())
                {
                    this.ShowEditForm(item.GetStipple(), item.GetWidth(), item.GetScale(), item.GetColor());
                }
            }
        }

        private void tagsListView_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
        {
            if (this.m_lastSortOrder == System.Windows.Forms.SortOrder.None)
            {
                this.m_lastSortOrder = System.Windows.Forms.SortOrder.Ascending;
            }

            int column = e.Column;
            if (column != this.m_lastSortColumn)
            {
                this.tagsListView.Columns[this.m_lastSortColumn].ImageIndex = -1;
                this.tagsListView.Columns[this.m_lastSortColumn].TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
                this.m_lastSortColumn = column;
            }
            else
            {
                this.m_lastSortOrder = this.m_lastSortOrder == System.Windows.Forms.SortOrder.Ascending
                    ? System.Windows.Forms.SortOrder.Descending
                    : System.Windows.Forms.SortOrder.Ascending;
            }

            this.tagsListView.BeginUpdate();
            this.SortTagItems();
            this.PopulateTagsListView(false);
            this.tagsListView.EndUpdate();
            this.WriteSortPreferences();
        }

        private void contentPanel_VisibleChanged(object sender, System.EventArgs e)
        {
            if (this.tagsListView.Visible && this.m_needs_ui_update)
            {
                this.DeferedTagsListUpdate();
            }
        }

        private void contentPanel_Resize(object sender, System.EventArgs e)
        {
            if (Module1.TagListResizing)
            {
                return;
            }

            Module1.TagListResizing = true;
            if (this.m_collapsed)
            {
                this.contentPanel.Height = Module1.xgz;
                this.tagsListView.Height = 0;
            }
            else
            {
                this.tagsListView.Height = this.contentPanel.Height - Module1.xgy - Module1.xgz;
            }
            Module1.TagListResizing = false;

            if (this.tagsListView.Columns.Count > 0)
            {
                this.tagsListView.Columns[1].Width = this.tagsListView.Width - Module1.TagListFirstColumnWidth - Module1.TagListLastColumnWidth - Module1.GetSystemMetrics(SM_CXVSCROLL);
                this.tagsListView.Columns[0].Width = Module1.TagListFirstColumnWidth;
                this.tagsListView.Columns[2].Width = Module1.TagListLastColumnWidth;
            }
        }

        private void resetTagsButton_Click(object sender, System.EventArgs e)
        {
            this.resetTagsButtonMenuStrip.Show(this.resetTagsButton, new System.Drawing.Point(0, this.resetTagsButton.Height));
        }

        private int GetTagListHeight()
        {
            if (this.tagsListView.Items.Count > 0 && this.tagsListView.Items[0] != null)
            {
                return this.tagsListView.Items[0].Bounds.Height * 10;
            }
            return Module1.xgy + Module1.xgz;
        }

        private void InitListView(TagTreeListItem item_to_add)
        {
            if (item_to_add == null)
            {
                return;
            }

            this.tagsListView.Items.Add(item_to_add);
            if (item_to_add.IsExpanded())
            {
                ulong count = item_to_add.NumberOfChildren();
                for (ulong i = 0; i < count; i++)
                {
                    this.InitListView(item_to_add.ChildAtIndex((int)i));
                }
            }
        }

        private void ShowEditForm(DashPattern stipple, double width, double scale, System.Drawing.Color color)
        {
            this.tagsListView.Hide();
            this.m_resetTagsVisibleAtEdit = this.resetTagsButton.Visible;
            this.resetTagsButton.Hide();
            this.resetTagsButtonMenuStrip.Hide();
            this.editDashPanel.Focus();
            this.editDashPanel.Select();
            this.editDashPanel.Show();
            this.m_skpTagEditLineForm.SetTagData(stipple, width, scale, color);
        }

        private void SortTagItems()
        {
            System.Windows.Forms.SortOrder order = this.m_lastSortOrder;
            if (order == System.Windows.Forms.SortOrder.None)
            {
                return;
            }

            bool ascending;
            int imageIndex;
            if (order == System.Windows.Forms.SortOrder.Descending)
            {
                ascending = false;
                imageIndex = 3;
            }
            else
            {
                ascending = true;
                imageIndex = 2;
            }

            this.tagsListView.Columns[this.m_lastSortColumn].ImageIndex = imageIndex;
            if (this.m_rootTreeItem.NumberOfChildren() > 1UL)
            {
                Module1.SortTagTree(this.m_lastSortColumn, ascending, this.m_rootTreeItem);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        unsafe protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeComponents();
                }
                finally
                {
                    base.Dispose(true);
                }

            }
            else
            {
                try
                {
                    FreeResources();
                }
                finally
                {
                    base.Dispose(false);
                }    
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SKPTagSettings));
            this.contentPanel = new System.Windows.Forms.Panel();
            this.tagDivider = new System.Windows.Forms.Panel();
            this.tagsListView = new System.Windows.Forms.ListView();
            this.visibilityColumn = new System.Windows.Forms.ColumnHeader();
            this.nameColumn = new System.Windows.Forms.ColumnHeader();
            this.dashesColumn = new System.Windows.Forms.ColumnHeader();
            this.tagsImageList = new System.Windows.Forms.ImageList(this.components);
            this.tagsLabel = new System.Windows.Forms.Label();
            this.collapseTagsButton = new System.Windows.Forms.Button();
            this.resetTagsButton = new System.Windows.Forms.Button();
            this.editDashPanel = new System.Windows.Forms.Panel();
            this.resetTagsButtonMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.resetAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resetVisibilityMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resetDashesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contentPanel.SuspendLayout();
            this.resetTagsButtonMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // contentPanel
            // 
            this.contentPanel.Controls.Add(this.tagDivider);
            this.contentPanel.Controls.Add(this.tagsListView);
            this.contentPanel.Controls.Add(this.tagsLabel);
            this.contentPanel.Controls.Add(this.collapseTagsButton);
            this.contentPanel.Controls.Add(this.resetTagsButton);
            resources.ApplyResources(this.contentPanel, "contentPanel");
            this.contentPanel.Name = "contentPanel";
            this.contentPanel.VisibleChanged += new System.EventHandler(this.contentPanel_VisibleChanged);
            this.contentPanel.Resize += new System.EventHandler(this.contentPanel_Resize);
            // 
            // tagDivider
            // 
            resources.ApplyResources(this.tagDivider, "tagDivider");
            this.tagDivider.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(136)))), ((int)(((byte)(136)))));
            this.tagDivider.Name = "tagDivider";
            // 
            // tagsListView
            // 
            resources.ApplyResources(this.tagsListView, "tagsListView");
            this.tagsListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tagsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.visibilityColumn,
            this.nameColumn,
            this.dashesColumn});
            this.tagsListView.FullRowSelect = true;
            this.tagsListView.HideSelection = false;
            this.tagsListView.Name = "tagsListView";
            this.tagsListView.OwnerDraw = true;
            this.tagsListView.SmallImageList = this.tagsImageList;
            this.tagsListView.UseCompatibleStateImageBehavior = false;
            this.tagsListView.View = System.Windows.Forms.View.Details;
            this.tagsListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.tagsListView_ColumnClick);
            this.tagsListView.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.tagsListView_DrawColumnHeader);
            this.tagsListView.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.tagsListView_DrawSubItem);
            this.tagsListView.VisibleChanged += new System.EventHandler(this.tagsListView_VisibleChanged);
            this.tagsListView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tagsListView_MouseDown);
            this.tagsListView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tagsListView_MouseUp);
            // 
            // visibilityColumn
            // 
            resources.ApplyResources(this.visibilityColumn, "visibilityColumn");
            // 
            // nameColumn
            // 
            resources.ApplyResources(this.nameColumn, "nameColumn");
            // 
            // dashesColumn
            // 
            resources.ApplyResources(this.dashesColumn, "dashesColumn");
            // 
            // tagsImageList
            // 
            this.tagsImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            resources.ApplyResources(this.tagsImageList, "tagsImageList");
            this.tagsImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // tagsLabel
            // 
            resources.ApplyResources(this.tagsLabel, "tagsLabel");
            this.tagsLabel.Name = "tagsLabel";
            // 
            // collapseTagsButton
            // 
            resources.ApplyResources(this.collapseTagsButton, "collapseTagsButton");
            this.collapseTagsButton.BackColor = System.Drawing.Color.Transparent;
            this.collapseTagsButton.FlatAppearance.BorderSize = 0;
            this.collapseTagsButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.collapseTagsButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.collapseTagsButton.Name = "collapseTagsButton";
            this.collapseTagsButton.UseVisualStyleBackColor = false;
            this.collapseTagsButton.Click += new System.EventHandler(this.collapseTagsButton_Click);
            // 
            // resetTagsButton
            // 
            resources.ApplyResources(this.resetTagsButton, "resetTagsButton");
            this.resetTagsButton.Name = "resetTagsButton";
            this.resetTagsButton.UseVisualStyleBackColor = true;
            this.resetTagsButton.Click += new System.EventHandler(this.resetTagsButton_Click);
            // 
            // editDashPanel
            // 
            resources.ApplyResources(this.editDashPanel, "editDashPanel");
            this.editDashPanel.Name = "editDashPanel";
            // 
            // resetTagsButtonMenuStrip
            // 
            resources.ApplyResources(this.resetTagsButtonMenuStrip, "resetTagsButtonMenuStrip");
            this.resetTagsButtonMenuStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.resetTagsButtonMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.resetAllMenuItem,
            this.resetVisibilityMenuItem,
            this.resetDashesMenuItem});
            this.resetTagsButtonMenuStrip.Name = "resetTagsButtonMenuStrip";
            this.resetTagsButtonMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.resetTagsButtonMenuStrip.ShowImageMargin = false;
            // 
            // resetAllMenuItem
            // 
            this.resetAllMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.resetAllMenuItem, "resetAllMenuItem");
            this.resetAllMenuItem.Name = "resetAllMenuItem";
            this.resetAllMenuItem.Click += new System.EventHandler(this.resetTagsMenuItem_Click);
            // 
            // resetVisibilityMenuItem
            // 
            this.resetVisibilityMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.resetVisibilityMenuItem, "resetVisibilityMenuItem");
            this.resetVisibilityMenuItem.Name = "resetVisibilityMenuItem";
            this.resetVisibilityMenuItem.Click += new System.EventHandler(this.resetTagsMenuItem_Click);
            // 
            // resetDashesMenuItem
            // 
            this.resetDashesMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.resetDashesMenuItem, "resetDashesMenuItem");
            this.resetDashesMenuItem.Name = "resetDashesMenuItem";
            this.resetDashesMenuItem.Click += new System.EventHandler(this.resetTagsMenuItem_Click);
            // 
            // SKPTagSettings
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.contentPanel);
            this.Name = "SKPTagSettings";
            this.contentPanel.ResumeLayout(false);
            this.contentPanel.PerformLayout();
            this.resetTagsButtonMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }


        #endregion
    }
}
