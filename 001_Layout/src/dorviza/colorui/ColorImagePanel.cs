/*
 * Lets the user pick a colour from an image. The image is drawn, stretched over the background
 * colour, into a cached bitmap of the panel's size, and painting and picking both read that
 * bitmap, so the picked pixel is the one shown. The cache is dropped when the image or size
 * changes and rebuilt on the next paint or pick. A left press or drag stores the pixel under the
 * mouse and raises ColorChange.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace dorviza.colorui
{
	/// <summary>
	/// Shows an image stretched over the panel; pressing or dragging the mouse picks the colour
	/// shown under it (Color, ColorChange).
	/// </summary>
	public partial class ColorImagePanel : UserControl
	{
		public event EventHandler ColorChange;

		private Image m_image;
		private Color m_color = Color.White;
		/// <summary>The image as drawn at the panel's size; rebuilt when either changes.</summary>
		private Bitmap m_shown;

		public ColorImagePanel()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
		}

		public Image Image
		{
			get { return m_image; }
			set { m_image = value; FreeShown(); Invalidate(); }
		}

		/// <summary>The colour last picked.</summary>
		public Color Color
		{
			get { return m_color; }
		}

		private void FreeShown()
		{
			if (m_shown != null)
			{
				m_shown.Dispose();
				m_shown = null;
			}
		}

		private Bitmap Shown
		{
			get
			{
				if (m_shown == null)
				{
					// At least 1 by 1, since a Bitmap cannot be created with a zero width or
					// height, as when the panel is collapsed.
					m_shown = new Bitmap(Math.Max(1, Width), Math.Max(1, Height));
					using (Graphics g = Graphics.FromImage(m_shown))
					{
						g.Clear(BackColor);
						if (m_image != null)
							g.DrawImage(m_image, 0, 0, m_shown.Width, m_shown.Height);
					}
				}
				return m_shown;
			}
		}

		protected override void OnResize(EventArgs e)
		{
			FreeShown();
			base.OnResize(e);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			e.Graphics.DrawImageUnscaled(Shown, 0, 0);
			base.OnPaint(e);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Button == MouseButtons.Left)
				Pick(e.Location);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (e.Button == MouseButtons.Left)
				Pick(e.Location);
		}

		private void Pick(Point p)
		{
			Bitmap shown = Shown;
			// A drag can leave the panel, giving coordinates below 0 or past the bitmap; those
			// pick nothing.
			if (p.X < 0 || p.Y < 0 || p.X >= shown.Width || p.Y >= shown.Height)
				return;
			m_color = shown.GetPixel(p.X, p.Y);
			if (ColorChange != null)
				ColorChange(this, EventArgs.Empty);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				FreeShown();
			base.Dispose(disposing);
		}
	}
}
