using System.Drawing;

namespace layout
{
	partial class TagTreeListItem
	{
		public bool IsFolder()
		{
			return false;
		}

		public bool IsExpanded()
		{
			return false;
		}

		public void SetExpanded(bool expanded)
		{
		}

		public DashPattern GetStipple()
		{
			return default(DashPattern);
		}

		public double GetWidth()
		{
			return 0;
		}

		public double GetScale()
		{
			return 0;
		}

		public Color GetColor()
		{
			return Color.Empty;
		}
	}
}
