using System;
using System.Drawing;
using System.Windows.Forms;

namespace dorviza.colorui
{
	/// <summary>
	/// Picks a colour from the screen: pressed, it tracks the colour under the mouse anywhere on
	/// the screen (ColorTrack); released, the colour under the pointer is selected (ColorSelect);
	/// Escape cancels (CancelTrack).
	/// </summary>
	public partial class ColorDropper : UserControl
	{
		public event EventHandler StartTrack;
		public event EventHandler ColorTrack;
		public event EventHandler ColorSelect;
		public event EventHandler CancelTrack;

		private Color m_color = Color.White;
		private bool m_tracking;

		public ColorDropper()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
		}

		/// <summary>The colour last tracked.</summary>
		public Color Color
		{
			get { return m_color; }
			set { m_color = value; Invalidate(); }
		}

		/// <summary>The colour of the screen pixel at the point (screen coordinates).</summary>
		private static Color ScreenColorAt(Point screenPoint)
		{
			using (Bitmap pixel = new Bitmap(1, 1))
			{
				using (Graphics g = Graphics.FromImage(pixel))
					g.CopyFromScreen(screenPoint, Point.Empty, new Size(1, 1));
				return pixel.GetPixel(0, 0);
			}
		}

		/// <summary>Draws a pipette over the colour last tracked.</summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			Rectangle box = new Rectangle(2, 2, Width - 5, Height - 5);
			using (SolidBrush brush = new SolidBrush(m_color))
				g.FillRectangle(brush, box);
			g.DrawRectangle(SystemPens.ControlDark, box);
			int w = Width, h = Height;
			using (Pen tube = new Pen(Color.Black, 3))
				g.DrawLine(tube, w / 4, h * 3 / 4, w * 2 / 3, h / 3);
			g.FillEllipse(Brushes.Black, w * 3 / 5, h / 5, w / 4, h / 4);
			base.OnPaint(e);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Button != MouseButtons.Left)
				return;
			Focus();
			Capture = true;
			m_tracking = true;
			if (StartTrack != null)
				StartTrack(this, EventArgs.Empty);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (!m_tracking)
				return;
			Color = ScreenColorAt(PointToScreen(e.Location));
			if (ColorTrack != null)
				ColorTrack(this, EventArgs.Empty);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (!m_tracking)
				return;
			m_tracking = false;
			// The pointer's own position: Mono's release event does not carry it.
			Color = ScreenColorAt(MousePosition);
			Capture = false;
			if (ColorSelect != null)
				ColorSelect(this, EventArgs.Empty);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.KeyCode == Keys.Escape)
				Cancel();
		}

		private void Cancel()
		{
			if (!m_tracking)
				return;
			m_tracking = false;
			Capture = false;
			if (CancelTrack != null)
				CancelTrack(this, EventArgs.Empty);
		}
	}
}
