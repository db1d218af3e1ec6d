using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace dorviza.colorui
{
	/// <summary>
	/// A grid of colour swatches, numColumns by numRows, filled row by row; a cell holds a colour
	/// or is empty (Color.Empty). A colour dropped on a cell goes into it; a click on a filled
	/// cell selects its colour, and dragging it drags the colour away.
	/// </summary>
	public partial class ColorTray : UserControl
	{
		public event EventHandler ColorSelected;
		/// <summary>A cell's colour changed.</summary>
		public event EventHandler ContentsChange;

		private int m_numColumns = 8;
		private int m_numRows = 1;
		private Color[] m_colors = new Color[8];
		private Color m_selectedColor = Color.Empty;
		/// <summary>The filled cell the left button went down on, while it is down; else -1.</summary>
		private int m_pressedCell = -1;
		private Point m_mouseDownAt;

		public ColorTray()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
		}

		public int numColumns
		{
			get { return m_numColumns; }
			set { m_numColumns = Math.Max(1, value); ResizeCells(); }
		}

		public int numRows
		{
			get { return m_numRows; }
			set { m_numRows = Math.Max(1, value); ResizeCells(); }
		}

		/// <summary>The colour last clicked.</summary>
		public Color SelectedColor
		{
			get { return m_selectedColor; }
		}

		public int CellCount
		{
			get { return m_colors.Length; }
		}

		public Color GetColor(int index)
		{
			return m_colors[index];
		}

		/// <summary>Puts a colour (or Color.Empty) into the cell and raises ContentsChange.</summary>
		public void SetColor(int index, Color color)
		{
			m_colors[index] = color;
			Invalidate();
			if (ContentsChange != null)
				ContentsChange(this, EventArgs.Empty);
		}

		private void ResizeCells()
		{
			Array.Resize(ref m_colors, m_numColumns * m_numRows);
			Invalidate();
		}

		private Size CellSize
		{
			get { return new Size(Math.Max(1, (Width - 1) / m_numColumns), Math.Max(1, (Height - 1) / m_numRows)); }
		}

		/// <summary>The cell under the point, or -1.</summary>
		private int CellAt(Point p)
		{
			Size cell = CellSize;
			int column = p.X / cell.Width, row = p.Y / cell.Height;
			if (p.X < 0 || p.Y < 0 || column >= m_numColumns || row >= m_numRows)
				return -1;
			return row * m_numColumns + column;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			Size cell = CellSize;
			using (HatchBrush checker = new HatchBrush(HatchStyle.SmallCheckerBoard, Color.LightGray, Color.White))
			{
				for (int i = 0; i < m_colors.Length; i++)
				{
					Rectangle r = new Rectangle(i % m_numColumns * cell.Width + 1, i / m_numColumns * cell.Height + 1, cell.Width - 2, cell.Height - 2);
					if (!m_colors[i].IsEmpty)
					{
						g.FillRectangle(checker, r);
						using (SolidBrush brush = new SolidBrush(m_colors[i]))
							g.FillRectangle(brush, r);
					}
					g.DrawRectangle(SystemPens.ControlDark, r.X - 1, r.Y - 1, r.Width + 1, r.Height + 1);
				}
			}
			base.OnPaint(e);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			int index = CellAt(e.Location);
			m_pressedCell = e.Button == MouseButtons.Left && index >= 0 && !m_colors[index].IsEmpty ? index : -1;
			m_mouseDownAt = e.Location;
		}

		/// <summary>Moving the pressed mouse past the drag distance drags the cell's colour.</summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (m_pressedCell < 0 || e.Button != MouseButtons.Left)
				return;
			Size drag = SystemInformation.DragSize;
			if (Math.Abs(e.X - m_mouseDownAt.X) > drag.Width / 2 || Math.Abs(e.Y - m_mouseDownAt.Y) > drag.Height / 2)
			{
				Color color = m_colors[m_pressedCell];
				m_pressedCell = -1;
				DoDragDrop(new ColorDrag(this, color), DragDropEffects.Copy);
			}
		}

		/// <summary>A click on a filled cell selects its colour.</summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (m_pressedCell < 0)
				return;
			m_selectedColor = m_colors[m_pressedCell];
			m_pressedCell = -1;
			if (ColorSelected != null)
				ColorSelected(this, EventArgs.Empty);
		}

		private ColorDrag DraggedColor(DragEventArgs e)
		{
			return e.Data.GetData(ColorDrag.DataFormatName) as ColorDrag;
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

		/// <summary>A colour dropped on a cell goes into that cell.</summary>
		protected override void OnDragDrop(DragEventArgs e)
		{
			base.OnDragDrop(e);
			ColorDrag drag = DraggedColor(e);
			int index = CellAt(PointToClient(new Point(e.X, e.Y)));
			if (drag != null && index >= 0)
				SetColor(index, drag.GetColor());
		}
	}
}
