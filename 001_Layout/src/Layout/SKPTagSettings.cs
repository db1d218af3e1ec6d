using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

namespace layout
{
    /// <summary>
    /// A saved location that holds styles.
    /// </summary>
    internal class StyleFavoriteLocation
    {
        private string m_path;

        public StyleFavoriteLocation(string path)
        {
            m_path = path;
        }

        public string GetPath()
        {
            return m_path;
        }
    }

    /// <summary>
    /// A single (flattened) list item in our &quot;Saved Styles&quot; list view.
    /// </summary>
    class StyleListViewItem : System.Windows.Forms.ListViewItem, System.IDisposable
    {

        private string m_path;
        private string m_name;
        /// <summary>
        /// The thumbnail is not disposed by this item.
        /// </summary>
        private System.Drawing.Image m_thumbnail = default;

        unsafe private SkpStyleProperties* m_styleProperties = default;

        public StyleListViewItem()
        {
        }

        public string GetPath()
        {
            return this.m_path;
        }

        public string GetName()
        {
            return this.m_name;
        }

        public System.Drawing.Image GetImage()
        {
            return this.m_thumbnail;
        }

        public unsafe SkpStyleProperties* GetStyleProperties()
        {
            return this.m_styleProperties;
        }

        public override string ToString()
        {
            return this.m_name;
        }

        #region IDisposable Members

        protected virtual void Dispose(bool disposing)
        {
        }

        /// <summary>
        /// Cleanup belongs in Dispose(bool), which does nothing for this type, so this call only
        /// suppresses finalization.
        /// </summary>
        public void Dispose()
        {
            // Do not change this code. Put cleanup code in Dispose(bool disposing) above.
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        #endregion
    }

    /// <summary>
    /// A single (flattened) list item made up of a directory that contains some number of 
    /// &quot;Saved Styles&quot; (.skpstyle files) that can be used as a source for Styles in our 
    /// Style manager.
    /// </summary>
    class DirectoryListViewItem : System.Windows.Forms.ListViewItem
    {
        private string m_path;
        private string m_name;

        /// <summary>
        /// Unlike StyleListViewItem, this item displays its full path rather than its name.
        /// </summary>
        public override string ToString()
        {
            return this.m_path;
        }

        public string GetPath()
        {
            return this.m_path;
        }

        public string GetName()
        {
            return this.m_name;
        }
    }

    /// <summary>
    /// A <code>System.Windows.Forms.ListViewItem</code> subclass for a tag that also forms 
    /// a tree structure.
    /// </summary>
    partial class TagTreeListItem : System.Windows.Forms.ListViewItem, System.IDisposable
    {
        private unsafe TagOverrides* tag_overrides_ = default;

        // Tree structure to provide some hierarchy for our SKPTagSettings
        // dialog UI.
        private int level_ = 0;
        /// <summary>
        /// This rectangle is hit-tested against mouse points in the Name column to toggle folder
        /// expansion. An empty rectangle never matches.
        /// </summary>
        private System.Drawing.Rectangle folder_image_rect_ = new System.Drawing.Rectangle(0, 0, 0, 0);

        private TagTreeListItem parent_ = null;
        private List<TagTreeListItem> children_ = null;

        /// <summary>
        /// Disposes the whole subtree depth-first, because each child's Dispose runs this same
        /// method. Afterwards NumberOfChildren() is 0 and AddChild starts a new list.
        /// </summary>
        private void DisposeChildren()
        {
            if (this.children_ != null)
            {
                int count = this.children_.Count;
                for (int i = 0; i < count; i++)
                {
                    TagTreeListItem child = this.children_[i];
                    if (child != null)
                        child.Dispose();
                    // Null slots are skipped above and each slot is cleared here, so a partly
                    // torn-down list holds no disposed items.
                    this.children_[i] = null;
                }

                this.children_.Clear();
                this.children_ = null;
            }
        }

        public unsafe long GetPid()
        {
            unsafe
            {
                // Reads the first 8 bytes of the overrides block as the pid; when no overrides are
                // attached the result is -1.
                return this.tag_overrides_ != default ? *(long*)this.tag_overrides_ : -1;
            }
        }

        public string GetName()
        {
            // Sub-item 1 is the Name column. Sub-item 0 is visibility and sub-item 2 is dashes,
            // matching the panel's column order.
            string name = this.SubItems[1].Text;
            GC.KeepAlive(this);
            return name;
        }

        public bool HasParent()
        {
            return this.parent_ != null;
        }

        public TagTreeListItem ChildAtIndex(int index)
        {
            unsafe
            {
                // The index is not range-checked here; callers must keep it below
                // NumberOfChildren(), or the List indexer throws.
                return this.children_ != default ? this.children_[(int)index] : default;
            }
        }

        public ulong NumberOfChildren()
        {
            unsafe
            {
                return this.children_ != default ? (ulong)this.children_.Count : (ulong)(0);
            }
        }

        public void AddChild(TagTreeListItem child)
        {
            unsafe
            {
                // The list is created on first use, so leaf items never allocate one and
                // GetChildren() returns null for them.
                if (this.children_ == null)
                    this.children_= new List<TagTreeListItem>();

                this.children_.Add(child);
            }
        }

        public List<TagTreeListItem> GetChildren()
        {
            unsafe
            {
                return this.children_;
            }
        }

        public int GetLevel()
        {
            unsafe
            {
                return this.level_;
            }
        }

        public unsafe TagOverrides* GetOverrides()
        {
            return this.tag_overrides_;
        }

        public System.Drawing.Rectangle GetFolderImageRect()
        {
            return this.folder_image_rect_;
        }

        #region IDisposable Members

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.DisposeChildren();
            }
        }

        /// <summary>
        /// Disposing a tree item recursively disposes all of its descendants, so dispose only the
        /// root of a tree.
        /// </summary>
        public void Dispose()
        {
            // Do not change this code. Put cleanup code in Dispose(bool disposing) above.
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        #endregion
    }

    /// <summary>
    /// Holds some meta data about a single font family member.
    /// </summary>
    internal class FontFamilyListItem
    {

        public unsafe dorviza.RTF.FontFamilyItemWin* m_familyItem;
        
        /// <summary>
        /// Create a new instance with the given family item.
        /// </summary>
        public unsafe FontFamilyListItem(dorviza.RTF.FontFamilyItemWin* familyItem)
        {
            m_familyItem = familyItem;
        }

        override public string ToString()
        {
            unsafe
            {
                string familyName = new string(Module1.GetFontFamilyName(this.m_familyItem));
                GC.KeepAlive(this);
                return familyName;
            }
        }

        public string GetFamilyName()
        {
            unsafe
            {
                string familyName = new string(Module1.GetFontFamilyName(this.m_familyItem));
                GC.KeepAlive(this);
                return familyName;
            }
        }

        public unsafe tagLOGFONTW* GetLogFont()
        {
            unsafe
            {
                // The returned pointer refers to native memory owned by the family item. It is
                // only valid while that item is alive.
                tagLOGFONTW* logFont = Module1.GetFontFamilyLogFont(this.m_familyItem);
                GC.KeepAlive(this);
                return logFont;
            }
        }

        unsafe public dorviza.RTF.FontFamilyItemWin* GetFamilyInfo()
        {
            return this.m_familyItem;
        }
    }

    /// <summary>
    /// Holds some meta data about a single font face in some family. A family can have any number of these.
    /// </summary>
    class FontFaceListItem
    {
        public unsafe dorviza.RTF.FontFaceItemWin* m_faceItem;

        public unsafe FontFaceListItem(dorviza.RTF.FontFaceItemWin* faceItem)
        {
            m_faceItem = faceItem;
        }

        override public string ToString()
        {
            unsafe
            {
                string faceName = new string(Module1.GetFontFaceName(this.m_faceItem));
                GC.KeepAlive(this);
                return faceName;
            }
        }

        unsafe public tagLOGFONTW* GetLogFont()
        {
            unsafe
            {
                // As with the family item, the LOGFONT pointer belongs to the native face item and
                // must not outlive it.
                tagLOGFONTW* logFont = Module1.GetFontFaceLogFont(this.m_faceItem);
                GC.KeepAlive(this);
                return logFont;
            }
        }

        public static FontStyle ToDotNETStyleFlags(uint pinupStyleFlags)
        {
            // Flags of 0 leave the style Regular.
            FontStyle style = FontStyle.Regular;

            // Bit 0x1 selects Bold and bit 0x2 adds Italic; other bits are ignored. For example,
            // 0x3 gives Bold | Italic and 0x4 gives Regular.
            style = (pinupStyleFlags & 0x1u) != 0x0 ? FontStyle.Bold : style;

            if ((pinupStyleFlags & 0x2u) != 0)
                style |= FontStyle.Italic;

            return style;
        }

        unsafe public dorviza.RTF.FontFaceItemWin* GetFaceItem()
        {
            return this.m_faceItem;
        }
    }

    /// <summary>
    /// Holds some meta data about a point size of some font face. A face can have any number of these.
    /// </summary>
    class FontSizeListItem
    {
        public int m_size;

        public FontSizeListItem(int size)
        {
            m_size = size;
        }
    }
}
