/*
 * Shows the document's strokes as thumbnails in one list, each item tagged with its stroke length
 * and its index within its set, and turns the toolbar's add, delete and erase clicks into calls on
 * the controller's AppInterface. UIManager rebuilds the list in three steps:
 * BeginUpdateStrokeSets, then AddStrokeSet once per set, then EndUpdateStrokeSets.
 * BeginUpdateStrokeSets clears the old items and images, and EndUpdateStrokeSets re-evaluates the
 * buttons. SetAppController must have been called before any toolbar button is clicked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace StyleBuilderUI
{
	/// <summary>
	/// The style's stroke sets, one group of strokes for each stroke length. Sets are added by
	/// length and deleted, single strokes erased.
	/// </summary>
	public class StyleDesignPane : UserControl
	{
		private ApplicationController m_controller;
		private ListView m_strokes = new ListView();
		private ImageList m_images = new ImageList();
		private NumericUpDown m_length = new NumericUpDown();
		private Button m_addSet = new Button(), m_deleteSet = new Button(), m_eraseStroke = new Button();

		public StyleDesignPane()
		{
			// AddStrokeSet passes this size to the thumbnail maker, so every item's image is 96 by
			// 24 pixels.
			m_images.ImageSize = new Size(96, 24);
			m_images.ColorDepth = ColorDepth.Depth32Bit;
			m_strokes.LargeImageList = m_images;
			m_strokes.MultiSelect = false;
			m_strokes.HideSelection = false;
			m_strokes.Dock = DockStyle.Fill;
			// With MultiSelect off, at most one item is selected, and that is the item
			// SelectedStroke reads; each selection change re-evaluates the buttons.
			m_strokes.SelectedIndexChanged += (s, e) => EnableButtons();
			// A minimum of 1 keeps added sets from having length 0, which EnableButtons would take
			// as no selection.
			m_length.Maximum = 2000;
			m_length.Minimum = 1;
			m_length.Value = 100;
			m_length.Width = 60;
			m_addSet.Text = Module1.gm("Add Set");
			m_deleteSet.Text = Module1.gm("Delete Set");
			m_eraseStroke.Text = Module1.gm("Erase Stroke");
			m_addSet.Click += (s, e) => m_controller.AppInterface.AddStrokeSetToDocument((int)m_length.Value);
			// Delete and erase act on the selected item's tag. EnableButtons keeps both disabled
			// while nothing is selected, when SelectedStroke would give (0, 0).
			m_deleteSet.Click += (s, e) => m_controller.AppInterface.DeleteSet(SelectedStroke.X);
			m_eraseStroke.Click += (s, e) => m_controller.AppInterface.EraseStroke(SelectedStroke.X, SelectedStroke.Y);
			FlowLayoutPanel bar = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
			// The label comes first so it sits left of the length box in the flowing bar; buttons
			// size to their translated text.
			foreach (Control c in new Control[] { new Label { Text = Module1.gm("Stroke length"), AutoSize = true, Anchor = AnchorStyles.Left }, m_length, m_addSet, m_deleteSet, m_eraseStroke })
			{
				if (c is Button)
					((Button)c).AutoSize = true;
				bar.Controls.Add(c);
			}
			// The list is added before the bar because a docked control added later is docked
			// first, so the bar takes the top and the list fills the rest.
			Controls.Add(m_strokes);
			Controls.Add(bar);
			EnableButtons();
		}

		public void SetAppController(ApplicationController controller)
		{
			m_controller = controller;
		}

		// stroke length (X) and index in its set (Y) of the selected stroke; X is 0 if none
		public Point SelectedStroke
		{
			get { return m_strokes.SelectedItems.Count == 0 ? Point.Empty : (Point)m_strokes.SelectedItems[0].Tag; }
		}

		private void EnableButtons()
		{
			Point stroke = SelectedStroke;
			// Before SetAppController there is no controller, so both buttons stay disabled and
			// the && keeps the null controller from being used.
			bool selected = stroke.X != 0 && m_controller != null;
			m_deleteSet.Enabled = selected && m_controller.AppInterface.CanDeleteSet(stroke.X);
			m_eraseStroke.Enabled = selected && m_controller.AppInterface.CanEraseStroke(stroke.X, stroke.Y);
		}

		public void BeginUpdateStrokeSets()
		{
			m_strokes.BeginUpdate();
			// Items and images are cleared together because each item's image index counts from
			// the start of m_images.
			m_strokes.Items.Clear();
			m_images.Images.Clear();
		}

		public void AddStrokeSet(int strokeLength, Bitmap[] strokes)
		{
			for (int i = 0; i < strokes.Length; i++)
			{
				m_images.Images.Add(SMTreeView.Thumbnail(strokes[i], m_images.ImageSize));
				// For the third stroke of length 150 the item reads "150 #3", its image is the one
				// just added (the last index), and its tag is (150, 2).
				ListViewItem item = new ListViewItem(string.Format("{0} #{1}", strokeLength, i + 1), m_images.Images.Count - 1);
				item.Tag = new Point(strokeLength, i);
				m_strokes.Items.Add(item);
				// The passed bitmaps are disposed once their thumbnails exist, so the caller must
				// not use them afterwards.
				strokes[i].Dispose();
			}
		}

		public void EndUpdateStrokeSets()
		{
			m_strokes.EndUpdate();
			// The old selection went with the cleared items, so the buttons are re-evaluated after
			// the rebuild.
			EnableButtons();
		}
	}
}
