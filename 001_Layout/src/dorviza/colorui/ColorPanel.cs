using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace dorviza.colorui
{
	/// <summary>
	/// A colour well: shows its colour (ForeColor) and, while activated, takes the colours the
	/// colour inspector picks. One panel at a time is the active one. A click activates it (or
	/// deactivates it again); its colour can be dragged away, and with AllowDrop a dragged colour
	/// can be dropped on it.
	/// </summary>
	public partial class ColorPanel : UserControl
	{
		public event EventHandler Activated;
		public event EventHandler Deactivated;
		/// <summary>ForeColor changed, by code, a drop or the colour inspector.</summary>
		public event EventHandler ColorChange;

		/// <summary>The active panel changed (to a panel or to none); the colour inspector follows it.</summary>
		internal static event EventHandler ActiveColorPanelChanged;

		/// <summary>The activated panel, or null.</summary>
		public static ColorPanel ActiveColorPanel { get; private set; }

		private string m_label = "";
		private Color m_labelColor = SystemColors.ControlText;
		private bool m_showAlpha;
		/// <summary>Where the left button went down, while it is down.</summary>
		private Point? m_mouseDownAt;

		public ColorPanel()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
		}

		public string Label
		{
			get { return m_label; }
			set { m_label = value; Invalidate(); }
		}

		public Color LabelColor
		{
			get { return m_labelColor; }
			set { m_labelColor = value; Invalidate(); }
		}

		/// <summary>Shows the colour's transparency over a checkerboard; otherwise it is drawn opaque.</summary>
		public bool ShowAlpha
		{
			get { return m_showAlpha; }
			set { m_showAlpha = value; Invalidate(); }
		}

		private bool IsActive
		{
			get { return ActiveColorPanel == this; }
		}

		/// <summary>Becomes the active panel; the one active before is deactivated first.</summary>
		private void Activate()
		{
			if (ActiveColorPanel == this)
				return;
			if (ActiveColorPanel != null)
				ActiveColorPanel.Deactivate();
			ActiveColorPanel = this;
			Invalidate();
			if (Activated != null)
				Activated(this, EventArgs.Empty);
			if (ActiveColorPanelChanged != null)
				ActiveColorPanelChanged(this, EventArgs.Empty);
		}

		/// <summary>Stops being the active panel.</summary>
		public void Deactivate()
		{
			if (ActiveColorPanel == this)
			{
				ActiveColorPanel = null;
				Invalidate();
				if (Deactivated != null)
					Deactivated(this, EventArgs.Empty);
				if (ActiveColorPanelChanged != null)
					ActiveColorPanelChanged(this, EventArgs.Empty);
			}
		}

		protected override void OnForeColorChanged(EventArgs e)
		{
			base.OnForeColorChanged(e);
			Invalidate();
			if (ColorChange != null)
				ColorChange(this, EventArgs.Empty);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			Rectangle well = new Rectangle(3, 3, Width - 6, Height - 6);
			if (well.Width > 0 && well.Height > 0)
			{
				if (m_showAlpha)
				{
					using (HatchBrush checker = new HatchBrush(HatchStyle.LargeCheckerBoard, Color.LightGray, Color.White))
						g.FillRectangle(checker, well);
				}
				using (SolidBrush brush = new SolidBrush(m_showAlpha ? ForeColor : Color.FromArgb(255, ForeColor)))
					g.FillRectangle(brush, well);
				if (!string.IsNullOrEmpty(m_label))
				{
					using (SolidBrush textBrush = new SolidBrush(m_labelColor))
						g.DrawString(m_label, Font, textBrush, well.X + 2, well.Y + 2);
				}
			}
			using (Pen border = new Pen(IsActive ? SystemColors.Highlight : SystemColors.ControlDark, IsActive ? 3 : 1))
				g.DrawRectangle(border, IsActive ? new Rectangle(1, 1, Width - 3, Height - 3) : new Rectangle(2, 2, Width - 5, Height - 5));
			base.OnPaint(e);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Button == MouseButtons.Left)
				m_mouseDownAt = e.Location;
		}

		/// <summary>Moving the pressed mouse past the drag distance drags the colour.</summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (m_mouseDownAt == null || e.Button != MouseButtons.Left)
				return;
			Size drag = SystemInformation.DragSize;
			Rectangle still = new Rectangle(m_mouseDownAt.Value.X - drag.Width / 2, m_mouseDownAt.Value.Y - drag.Height / 2, drag.Width, drag.Height);
			if (!still.Contains(e.Location))
			{
				m_mouseDownAt = null;
				DoDragDrop(new ColorDrag(this, ForeColor), DragDropEffects.Copy);
			}
		}

		/// <summary>A click (no drag) toggles the panel's activation.</summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (m_mouseDownAt == null)
				return;
			m_mouseDownAt = null;
			if (IsActive)
				Deactivate();
			else
				Activate();
		}

		/// <summary>The colour being dragged over the panel, unless it comes from this panel.</summary>
		private ColorDrag DraggedColor(DragEventArgs e)
		{
			ColorDrag drag = e.Data.GetData(ColorDrag.DataFormatName) as ColorDrag;
			return drag != null && drag.GetDrawSrc() != this ? drag : null;
		}

		protected override void OnDragEnter(DragEventArgs e)
		{
			base.OnDragEnter(e);
			e.Effect = DraggedColor(e) != null ? DragDropEffects.Copy : DragDropEffects.None;
		}

		protected override void OnDragOver(DragEventArgs e)
		{
			base.OnDragOver(e);
			e.Effect = DraggedColor(e) != null ? DragDropEffects.Copy : DragDropEffects.None;
		}

		/// <summary>A dropped colour becomes the panel's colour.</summary>
		protected override void OnDragDrop(DragEventArgs e)
		{
			base.OnDragDrop(e);
			ColorDrag drag = DraggedColor(e);
			if (drag != null)
				ForeColor = drag.GetColor();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				Deactivate();
			base.Dispose(disposing);
		}
	}
}
