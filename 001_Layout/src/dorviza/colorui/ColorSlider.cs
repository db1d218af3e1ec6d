using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace dorviza.colorui
{
	/// <summary>
	/// A slider over a colour ramp from MinColor to MaxColor (or the hues, at the given saturation
	/// and brightness). Min is at the left, or at the bottom when vertical. Only the mouse raises
	/// ValueChange; setting Value in code does not.
	/// </summary>
	public partial class ColorSlider : UserControl
	{
		/// <summary>Room at each end of the ramp for the thumb.</summary>
		private const int kInset = 4;

		private int m_min;
		private int m_max = 100;
		private int m_value;
		private Color m_minColor = Color.Black;
		private Color m_maxColor = Color.White;
		private double m_saturation = 1.0;
		private double m_brightness = 1.0;
		private bool m_hueSlider;
		private bool m_isHorizontal = true;
		private bool m_drawBackgroundImage;

		public event EventHandler ValueChange;

		public ColorSlider()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
		}

		public int Min
		{
			get { return m_min; }
			set { m_min = value; Invalidate(); }
		}

		public int Max
		{
			get { return m_max; }
			set { m_max = value; Invalidate(); }
		}

		/// <summary>Kept within Min and Max.</summary>
		public int Value
		{
			get { return m_value; }
			set { m_value = Math.Max(m_min, Math.Min(m_max, value)); Invalidate(); }
		}

		public Color MinColor
		{
			get { return m_minColor; }
			set { m_minColor = value; Invalidate(); }
		}

		public Color MaxColor
		{
			get { return m_maxColor; }
			set { m_maxColor = value; Invalidate(); }
		}

		/// <summary>Saturation of the hue ramp, 0 to 1.</summary>
		public double Saturation
		{
			get { return m_saturation; }
			set { m_saturation = value; Invalidate(); }
		}

		/// <summary>Brightness of the hue ramp, 0 to 1.</summary>
		public double Brightness
		{
			get { return m_brightness; }
			set { m_brightness = value; Invalidate(); }
		}

		/// <summary>Draws the hues from 0 to 360 degrees instead of MinColor to MaxColor.</summary>
		public bool HueSlider
		{
			get { return m_hueSlider; }
			set { m_hueSlider = value; Invalidate(); }
		}

		public bool IsHorizontal
		{
			get { return m_isHorizontal; }
			set { m_isHorizontal = value; Invalidate(); }
		}

		/// <summary>Draws a checkerboard under the ramp, so that transparent colours show.</summary>
		public bool DrawBackgoundImage
		{
			get { return m_drawBackgroundImage; }
			set { m_drawBackgroundImage = value; Invalidate(); }
		}

		/// <summary>The length of the ramp in pixels, less one.</summary>
		private int Span
		{
			get { return Math.Max(1, (m_isHorizontal ? Width : Height) - 2 * kInset - 1); }
		}

		/// <summary>The pixel of the ramp, along its axis, that shows the value.</summary>
		private int ValueToPixel(int value)
		{
			double t = m_max > m_min ? (double)(value - m_min) / (m_max - m_min) : 0.0;
			int offset = (int)Math.Round(t * Span);
			return m_isHorizontal ? kInset + offset : Height - 1 - kInset - offset;
		}

		private int PointToValue(Point p)
		{
			int offset = m_isHorizontal ? p.X - kInset : Height - 1 - kInset - p.Y;
			double t = Math.Max(0.0, Math.Min(1.0, (double)offset / Span));
			return m_min + (int)Math.Round(t * (m_max - m_min));
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			Rectangle ramp = m_isHorizontal
				? new Rectangle(kInset, 0, Span + 1, Height)
				: new Rectangle(0, kInset, Width, Span + 1);
			if (ramp.Width > 0 && ramp.Height > 0)
			{
				if (m_drawBackgroundImage)
				{
					using (HatchBrush checker = new HatchBrush(HatchStyle.LargeCheckerBoard, Color.LightGray, Color.White))
						g.FillRectangle(checker, ramp);
				}
				if (m_hueSlider)
				{
					for (int i = 0; i <= Span; i++)
					{
						using (Pen pen = new Pen(Module1.HSVToRGB(360.0 * i / (Span + 1), m_saturation, m_brightness, 255)))
						{
							if (m_isHorizontal)
								g.DrawLine(pen, ramp.Left + i, 0, ramp.Left + i, Height);
							else
								g.DrawLine(pen, 0, ramp.Bottom - 1 - i, Width, ramp.Bottom - 1 - i);
						}
					}
				}
				else
				{
					// The brush runs one pixel past each end so that its first and last columns
					// take the end colours.
					Rectangle brushRect = ramp;
					brushRect.Inflate(1, 1);
					using (LinearGradientBrush brush = new LinearGradientBrush(brushRect, m_minColor, m_maxColor, m_isHorizontal ? 0f : 270f))
						g.FillRectangle(brush, ramp);
				}
				g.DrawRectangle(SystemPens.ControlDark, ramp.X, ramp.Y, ramp.Width - 1, ramp.Height - 1);
			}
			int pos = ValueToPixel(m_value);
			Rectangle thumb = m_isHorizontal
				? new Rectangle(pos - 2, 0, 4, Height - 1)
				: new Rectangle(0, pos - 2, Width - 1, 4);
			g.DrawRectangle(Pens.Black, thumb);
			thumb.Inflate(-1, -1);
			g.DrawRectangle(Pens.White, thumb);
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

		private void TrackMouse(Point p)
		{
			int value = PointToValue(p);
			if (value != m_value)
			{
				Value = value;
				if (ValueChange != null)
					ValueChange(this, EventArgs.Empty);
			}
		}
	}
}
