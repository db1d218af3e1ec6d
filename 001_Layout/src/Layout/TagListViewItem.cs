/*
 * Extends a list-view row with an id, a dash pattern, a width, a scale, a colour and a visibility
 * flag. Each value is exposed through a read-only getter, so code holding the row can read these
 * settings back without keeping a separate lookup.
 */
using System.Windows.Forms;

namespace layout
{
	internal class TagListViewItem : ListViewItem
	{
        public long GetPid()
        {
            return pid_;
        }

        public DashPattern GetStipple()
        {
            return stipple_;
        }

        public double GetWidth()
        {
            return width_;
        }

        public double GetScale()
        {
            return scale_;
        }

        public System.Drawing.Color GetColor()
        {
            return color_;
        }

        public bool GetVisible()
        {
            return visible_;
        }

        private long pid_;
        private DashPattern stipple_;
        private double width_;
        private double scale_;
        private System.Drawing.Color color_;
        private bool visible_;
	}
}
