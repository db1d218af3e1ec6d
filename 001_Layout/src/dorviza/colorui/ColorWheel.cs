/*
 * Paints a hue and saturation disc at the current brightness into a cached bitmap, then draws a
 * ring marker at the polar point given by Hue and Saturation. Holding the left button and pressing
 * or dragging turns the pointer position back into hue and saturation, then raises ColorChange.
 * The cached bitmap is dropped when the size or the brightness changes, and the next paint
 * rebuilds it. OnPaint, BuildWheelImage and TrackMouse all measure from the control's centre with
 * the same Radius, so the marker and the mouse mapping line up with the drawn disc.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace dorviza.colorui
{
	/// <summary>
	/// A hue and saturation wheel at a brightness: the angle is the hue in degrees (0 at the
	/// right, counter-clockwise), the distance from the centre the saturation. Only the mouse raises
	/// ColorChange; setting the properties in code does not.
	/// </summary>
	public partial class ColorWheel : UserControl
	{
		private double m_hue;
		private double m_saturation;
		private double m_brightness = 1.0;
		/// <summary>The drawn wheel, rebuilt when the size or the brightness changes.</summary>
		private Bitmap m_wheelImage;

		public event EventHandler ColorChange;

		public ColorWheel()
		{
			// ResizeRedraw repaints the whole control after a resize, and double buffering keeps
			// the moving marker from flickering.
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
		}

		public double Hue
		{
			get { return m_hue; }
			// Hue and Saturation are not clamped here; the marker is placed with cos and sin, so a
			// saturation above 1 draws it past the rim.
			set { m_hue = value; Invalidate(); }
		}

		public double Saturation
		{
			get { return m_saturation; }
			set { m_saturation = value; Invalidate(); }
		}

		public double Brightness
		{
			get { return m_brightness; }
			set
			{
				// The cached disc is freed only when the value really changes, so setting the same
				// brightness again keeps the bitmap.
				if (m_brightness != value)
					FreeWheelImage();
				m_brightness = value;
				Invalidate();
			}
		}

		private double Radius
		{
			// Half the smaller side minus one pixel, and never below 1, so the divisions by Radius
			// never divide by zero. For example, 200x150 gives 150 / 2 - 1 = 74.
			get { return Math.Max(1, Math.Min(Width, Height) / 2 - 1); }
		}

		private void FreeWheelImage()
		{
			if (m_wheelImage != null)
			{
				m_wheelImage.Dispose();
				m_wheelImage = null;
			}
		}

		private Bitmap BuildWheelImage()
		{
			// Clamped to 1 because the Bitmap constructor needs a positive size.
			int width = Math.Max(1, Width), height = Math.Max(1, Height);
			double cx = width / 2.0, cy = height / 2.0, radius = Radius;
			int[] pixels = new int[width * height];
			for (int y = 0; y < height; y++)
			{
				for (int x = 0; x < width; x++)
				{
					// Measures from the pixel's centre (+0.5). The y axis is flipped so dy grows
					// upward, which makes Atan2 count counter-clockwise from the right.
					double dx = x + 0.5 - cx, dy = cy - y - 0.5;
					double distance = Math.Sqrt(dx * dx + dy * dy) / radius;
					// Pixels outside the disc keep the array's 0, which is fully transparent in
					// 32bpp ARGB.
					if (distance <= 1.0)
					{
						double hue = Math.Atan2(dy, dx) * 180.0 / Math.PI;
						if (hue < 0.0)
							hue += 360.0;
						pixels[y * width + x] = Module1.HSVToRGB(hue, distance, m_brightness, 255).ToArgb();
					}
				}
			}
			Bitmap bitmap = new Bitmap(width, height, PixelFormat.Format32bppArgb);
			// Rows are copied one at a time at Scan0 + y * Stride because the stride can be wider
			// than width * 4 bytes.
			BitmapData data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
			for (int y = 0; y < height; y++)
				Marshal.Copy(pixels, y * width, data.Scan0 + y * data.Stride, width);
			bitmap.UnlockBits(data);
			return bitmap;
		}

		protected override void OnResize(EventArgs e)
		{
			// The bitmap is dropped before the base call, so the repaint that ResizeRedraw
			// triggers rebuilds it at the new size.
			FreeWheelImage();
			base.OnResize(e);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			if (m_wheelImage == null)
				m_wheelImage = BuildWheelImage();
			// The bitmap is exactly the control's size, so it is drawn unscaled at the origin.
			e.Graphics.DrawImageUnscaled(m_wheelImage, 0, 0);
			// Example: hue 90 and saturation 0.5 in a 200x150 control (radius 74) give distance
			// 37, so the marker centre is x = 100, y = 75 - 37 = 38.
			double angle = m_hue * Math.PI / 180.0, distance = m_saturation * Radius;
			int x = (int)Math.Round(Width / 2.0 + Math.Cos(angle) * distance);
			int y = (int)Math.Round(Height / 2.0 - Math.Sin(angle) * distance);
			// A black ring around a white one keeps the marker visible on any colour.
			e.Graphics.DrawEllipse(Pens.Black, x - 4, y - 4, 8, 8);
			e.Graphics.DrawEllipse(Pens.White, x - 3, y - 3, 6, 6);
			base.OnPaint(e);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Button == MouseButtons.Left)
				TrackMouse(e.Location);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (e.Button == MouseButtons.Left)
				TrackMouse(e.Location);
		}

		/// <summary>Takes the hue and saturation at the point; past the rim the saturation is 1.</summary>
		private void TrackMouse(Point p)
		{
			double dx = p.X - Width / 2.0, dy = Height / 2.0 - p.Y;
			double hue = Math.Atan2(dy, dx) * 180.0 / Math.PI;
			m_hue = hue < 0.0 ? hue + 360.0 : hue;
			// Atan2 returns -180..180, which is shifted to 0..360. The centre point itself gives
			// hue 0. Clicks beyond the rim are clamped to full saturation.
			m_saturation = Math.Min(1.0, Math.Sqrt(dx * dx + dy * dy) / Radius);
			Invalidate();
			// The fields are updated before the event fires, so handlers read the new Hue and
			// Saturation.
			if (ColorChange != null)
				ColorChange(this, EventArgs.Empty);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				FreeWheelImage();
			base.Dispose(disposing);
		}
	}
}
