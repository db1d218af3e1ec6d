using System.Drawing;

namespace layout
{
	partial class TagTreeListItem
	{
		private bool expanded_ = true;

		/// <summary>
		/// The item of a tag or folder (with the items of all below it) under the given parent, one
		/// level deeper; the root item (no parent) stands for the model and is not listed. Its
		/// sub-items are the Visibility, Name and Line columns.
		/// </summary>
		public unsafe TagTreeListItem(TagOverrides* overrides, TagTreeListItem parent) : base("")
		{
			tag_overrides_ = overrides;
			parent_ = parent;
			level_ = parent == null ? -1 : parent.level_ + 1;
			SubItems.Add(overrides->Tag.Name);
			SubItems.Add("");
			if (overrides->Tag.Children != null)
				foreach (SkpTag child in overrides->Tag.Children)
					AddChild(new TagTreeListItem(child.Overrides, this));
		}

		private unsafe SkpTag Tag
		{
			get { return tag_overrides_->Tag; }
		}

		public bool IsFolder()
		{
			return Tag.IsFolder;
		}

		public bool IsExpanded()
		{
			return expanded_;
		}

		public void SetExpanded(bool expanded)
		{
			expanded_ = expanded;
		}

		public bool GetVisible()
		{
			return Tag.Visible;
		}

		public DashPattern GetStipple()
		{
			return Tag.Stipple;
		}

		public double GetWidth()
		{
			return Tag.Width;
		}

		public double GetScale()
		{
			return Tag.Scale;
		}

		public Color GetColor()
		{
			return Tag.Color;
		}

		/// <summary>Where the folder's expand box was last drawn.</summary>
		public void SetFolderImageRect(Rectangle rect)
		{
			folder_image_rect_ = rect;
		}
	}
}
