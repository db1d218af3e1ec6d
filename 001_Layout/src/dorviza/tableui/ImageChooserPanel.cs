/*
 * Lays the images out row by row in a grid of fixed cells. Each cell has a centred, shrink-to-fit
 * thumbnail, an optional shadow, a border and a caption, and selected cells are filled with
 * HilightColor. IndexAt maps a point to an image index and serves both click selection and tooltip
 * tracking. Images, Captions and ToolTips are matched by index, and an index without a caption or
 * tooltip simply shows none. Setting NumCols, NumRows or CellSize resizes the control to the grid.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;

namespace dorviza.tableui
{
	/// <summary>
	/// A grid of thumbnails with captions and tooltips; one or several can be selected. The panel
	/// takes the size of NumCols by NumRows cells, so its parent scrolls it.
	/// </summary>
	public partial class ImageChooserPanel : UserControl
	{
		/// <summary>
		/// Height kept free at the bottom of each cell for the caption.
		/// </summary>
		const int kCaptionHeight = 20;
		/// <summary>
		/// Offset of the drop shadow, down and to the right, in pixels.
		/// </summary>
		const int kShadow = 4;

		private StringCollection m_captions = new StringCollection();
		private StringCollection m_toolTips = new StringCollection();
		/// <summary>
		/// Holds boxed ints; Contains and Remove compare them by value, so toggling works.
		/// </summary>
		private ArrayList m_selectedIndices = new ArrayList();
		private int m_numCols = 1, m_numRows = 1;
		private Size m_cellSize = new Size(160, 160);
		private ToolTip m_toolTip = new ToolTip();
		/// <summary>
		/// The index the tooltip was last set for; -1 is the empty area.
		/// </summary>
		private int m_toolTipIndex = -1;

		public ImageChooserPanel()
		{
			DoubleBuffered = true;
		}

		public ArrayList Images { get; set; }
		public string ToolTipTitle { get; set; }
		public bool MultiSelect { get; set; }
		public bool DropShadow { get; set; }
		public Color HilightColor { get; set; }
		public Color ThumbBorderColor { get; set; }

		public StringCollection Captions
		{
			get { return m_captions; }
			// Null becomes an empty collection, so painting and tooltips never need a null check.
			set { m_captions = value ?? new StringCollection(); }
		}

		public StringCollection ToolTips
		{
			get { return m_toolTips; }
			set { m_toolTips = value ?? new StringCollection(); }
		}

		/// <summary>The indexes of the selected images, in the order they were picked.</summary>
		public ArrayList SelectedIndices
		{
			get { return m_selectedIndices; }
			set { m_selectedIndices = value ?? new ArrayList(); Invalidate(); }
		}

		/// <summary>The first selected image, or -1; setting an index outside the images selects none.</summary>
		public int SelectedIndex
		{
			get { return m_selectedIndices.Count > 0 ? Convert.ToInt32(m_selectedIndices[0]) : -1; }
			set
			{
				m_selectedIndices.Clear();
				// With no Images, nothing can be selected.
				if (value >= 0 && Images != null && value < Images.Count)
					m_selectedIndices.Add(value);
				Invalidate();
			}
		}

		public int NumCols
		{
			get { return m_numCols; }
			set { m_numCols = value; FitToCells(); }
		}

		public int NumRows
		{
			get { return m_numRows; }
			set { m_numRows = value; FitToCells(); }
		}

		public Size CellSize
		{
			get { return m_cellSize; }
			set { m_cellSize = value; FitToCells(); }
		}

		private void FitToCells()
		{
			// Example: 3 columns, 2 rows and 160x160 cells give a 480x320 control.
			Size = new Size(m_numCols * m_cellSize.Width, m_numRows * m_cellSize.Height);
			Invalidate();
		}

		/// <summary>The image under the point, or -1.</summary>
		private int IndexAt(Point p)
		{
			// Example with 160x160 cells and 3 columns: point (350, 170) gives col 2, row 1, index
			// 5. The sign checks are needed because integer division truncates -5 / 160 to 0. The
			// column check stops points right of the grid from wrapping into the next row.
			int col = p.X / m_cellSize.Width, row = p.Y / m_cellSize.Height;
			int index = row * m_numCols + col;
			return Images == null || p.X < 0 || p.Y < 0 || col >= m_numCols || index >= Images.Count ? -1 : index;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (Images == null)
				return;
			Graphics g = e.Graphics;
			for (int i = 0; i < Images.Count; i++)
			{
				// Row-major placement: with 3 columns, image 4 sits at column 1, row 1, which is
				// (160, 160).
				Rectangle cell = new Rectangle(i % m_numCols * m_cellSize.Width, i / m_numCols * m_cellSize.Height, m_cellSize.Width, m_cellSize.Height);
				if (m_selectedIndices.Contains(i))
					using (Brush hilight = new SolidBrush(HilightColor))
						g.FillRectangle(hilight, Rectangle.Inflate(cell, -2, -2));
				Image image = (Image)Images[i];
				// The thumbnail area is inset 10 px at each side and 8 px at top and bottom, with
				// the caption strip removed; a 160x160 cell leaves 140x116.
				Rectangle room = new Rectangle(cell.X + 10, cell.Y + 8, cell.Width - 20, cell.Height - 16 - kCaptionHeight);
				// The scale is capped at 1, so small images are never enlarged. A 280x200 image
				// gets min(0.5, 0.58) = 0.5, which draws it at 140x100, centred 8 px down.
				float scale = Math.Min(1f, Math.Min((float)room.Width / image.Width, (float)room.Height / image.Height));
				Size size = new Size((int)(image.Width * scale), (int)(image.Height * scale));
				Rectangle thumb = new Rectangle(room.X + (room.Width - size.Width) / 2, room.Y + (room.Height - size.Height) / 2, size.Width, size.Height);
				// The shadow is painted first, so the image covers all of it except the offset
				// strip.
				if (DropShadow)
					g.FillRectangle(Brushes.DimGray, thumb.X + kShadow, thumb.Y + kShadow, thumb.Width, thumb.Height);
				g.DrawImage(image, thumb);
				using (Pen border = new Pen(ThumbBorderColor))
					g.DrawRectangle(border, thumb);
				if (i < m_captions.Count)
				{
					Rectangle caption = new Rectangle(cell.X + 2, cell.Bottom - 8 - kCaptionHeight, cell.Width - 4, kCaptionHeight);
					TextRenderer.DrawText(g, m_captions[i], Font, caption, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.EndEllipsis);
				}
			}
		}

		/// <summary>
		/// A click selects the image under the mouse; with MultiSelect, Ctrl adds it to the
		/// selection or takes it out.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			Focus();
			int index = IndexAt(e.Location);
			if (index < 0)
				return;
			// Ctrl with MultiSelect toggles the one index; a plain click goes through
			// SelectedIndex, which replaces the whole selection.
			if (MultiSelect && (ModifierKeys & Keys.Control) != 0)
			{
				if (m_selectedIndices.Contains(index))
					m_selectedIndices.Remove(index);
				else
					m_selectedIndices.Add(index);
				Invalidate();
			}
			else
				SelectedIndex = index;
		}

		/// <summary>The tooltip of the image under the mouse, under ToolTipTitle.</summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			int index = IndexAt(e.Location);
			// Returning while the pointer stays over the same cell keeps the tooltip from being
			// reset on every move.
			if (index == m_toolTipIndex)
				return;
			m_toolTipIndex = index;
			m_toolTip.ToolTipTitle = ToolTipTitle ?? "";
			// Null clears the tooltip for the empty area and for images without tooltip text.
			m_toolTip.SetToolTip(this, index >= 0 && index < m_toolTips.Count ? m_toolTips[index] : null);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				m_toolTip.Dispose();
			base.Dispose(disposing);
		}
	}
}
