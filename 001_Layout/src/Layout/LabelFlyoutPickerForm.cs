/*
 * A small tool window for picking an item, with entities listed on the left and the data items of
 * the selected entity shown as tiles on the right. It places itself beside a given editor
 * rectangle. It closes when it loses activation, on a double-click of one item, or on Escape or
 * Return. Its size and splitter position are stored in static fields when it closes. The size
 * handlers share ignore_size_changed_ and is_loaded_: they do nothing before Load, and their own
 * resizing does not set them off again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

namespace layout {
	public partial class LabelFlyoutPickerForm : Form {
		/// <summary>
		/// GWL_STYLE reads the window style through GetWindowLongW, WS_VSCROLL is the style bit
		/// present while a vertical scroll bar shows, and SB_HORZ picks the horizontal bar for
		/// ShowScrollBar.
		/// </summary>
		private const int GWL_STYLE = -16;
		private const int WS_VSCROLL = 0x00200000;
		private const int SB_HORZ = 0;

		private unsafe TextEditorLabelFlyoutWin* flyout_ = null;
		private bool is_populating_ = false;	// true iff is listview is being populated via code (used to avoid calling other functions when ignored)
		private bool is_loaded_ = false;
		/// <summary>
		/// Set while code changes list contents, tile sizes or column widths, and during closing,
		/// so SizeChanged handlers fired by those changes return at once.
		/// </summary>
		private bool ignore_size_changed_ = false;
		private bool is_closing_ = false;
		/// <summary>
		/// Set only by form resizes after Load, so the size is stored on close only if it changed
		/// after loading.
		/// </summary>
		private bool should_save_size_ = false;

		/// <summary>
		/// Static, so the values outlive each form. A splitter distance of 0 means nothing is
		/// stored yet, and Load then widens the splitter to fit label3.
		/// </summary>
		static private Size s_last_size_ = new Size(0, 0);
		static private int s_last_splitter_distance = 0;

		public unsafe LabelFlyoutPickerForm() {
			// If InitializeComponent throws, the half-built form is disposed before the exception
			// goes on.
			bool initialized = false;
			try {
				InitializeComponent();
				initialized = true;
			}
			finally {
				if (!initialized)
					base.Dispose(true);
			}
		}
		/// <summary>
		/// Places the form 5 px below the editor or, failing that, above it, clamped to the screen.
		/// Example: screen 0 to 1000, editor 100 to 200, height 900: below gives 205, overflowing;
		/// alt_y is -805, height_below is 795, and 900 + (-805) &lt;= 795, so the form shrinks to
		/// 795 and sits at 205.
		/// </summary>
		public void SetLocation(Rectangle editor_screen_bounds, bool right_aligned) {
			// Position form if it fits on screen.
			Rectangle screen_bounds = Screen.FromControl(Application.OpenForms[0]).Bounds;
			if (Size.Width > screen_bounds.Width)
				Size = new Size(screen_bounds.Width, Size.Height);

			int new_x;
			if (right_aligned)
				new_x = editor_screen_bounds.Right - Size.Width;
			else
				new_x = editor_screen_bounds.Left;
			if (new_x < screen_bounds.Left)
				new_x = screen_bounds.Left;
			else if (new_x + Size.Width > screen_bounds.Right)
				new_x = screen_bounds.Right - Size.Width;

			int new_y = editor_screen_bounds.Bottom + 5;
			if (new_y < screen_bounds.Top)
				new_y = screen_bounds.Top;
			else if (new_y + Size.Height > screen_bounds.Bottom) {
				int alt_y = editor_screen_bounds.Top - 5 - Size.Height;
				int height_below = screen_bounds.Bottom - new_y;
				int height_above = alt_y - screen_bounds.Top;
				if (Size.Height + height_above <= height_below) {
					// We fit when aligned with window edge.
					Size = new Size(Size.Width, height_below);
					new_y = screen_bounds.Bottom - this.Size.Height;
				}
				else {
					new_y = alt_y;
					if (alt_y < screen_bounds.Top) {
						// Doesn't fit above or below. Extend into emergency area above editor.
						Size = new Size(Size.Width, Size.Height + alt_y - screen_bounds.Top);
						new_y = screen_bounds.Top;
					}
				}
			}
			this.Location = new Point(new_x, new_y);
		}

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing) {
			if (disposing) {
				// The finally makes base.Dispose(true) run even if disposing the components
				// throws.
				try {
					NonSEH_Dispose();
				}
				finally {
					base.Dispose(true);
				}
			}
			else
				base.Dispose(false);
		}
		private void NonSEH_Dispose() {
			if (components != null) {
				components.Dispose();
			}
			GC.KeepAlive(this);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Shares is_closing_ with Deactivate so Close runs at most once.
		/// </summary>
		private void SafeClose() {
			// Guarantee we close at most once.
			if (is_closing_)
				return;

			is_closing_ = true;
			ignore_size_changed_ = true;
			Close();
		}

		private void LabelFlyoutPickerForm_Deactivate(object sender, System.EventArgs e) {
			if (is_closing_)
				return;
			// Guarantee we close at most once.
			is_closing_ = true;
			ignore_size_changed_ = true;
			Close();
		}

		private void LabelFlyoutPickerForm_Load(object sender, System.EventArgs e) {
			// Adjust other controls here to align them with the entityListView
			int splitter_change = label3.PreferredHeight - 13;
			if (splitter_change > 0) {
				Point loc = entityListView.Location;
				Size size = entityListView.Size;
				loc.Y += splitter_change;
				size.Height -= splitter_change;
				entityListView.Location = loc;
				entityListView.Size = size;
				loc = dataListView.Location;
				size = dataListView.Size;
				loc.Y += splitter_change;
				size.Height -= splitter_change;
				dataListView.Location = loc;
				dataListView.Size = size;
			}

			if (s_last_splitter_distance == 0) {
				int desired_splitter_pos = label3.PreferredWidth + 2;
				if (splitContainer.SplitterDistance < desired_splitter_pos) {
					splitContainer.SplitterDistance = desired_splitter_pos;
				}
			}

			ActiveControl = dataListView;

			if (entityListView.SelectedItems.Count > 0) {
				entityListView.FocusedItem = entityListView.SelectedItems[0];
			}
			if (dataListView.SelectedItems.Count > 0) {
				dataListView.FocusedItem = dataListView.SelectedItems[0];
			}

			// Set before calling the size handlers directly, since they return early while it is
			// false.
			is_loaded_ = true;
			// In case controls are autosized, call functions that ensure the best view of their
			// data is active.
			entityListView_SizeChanged(entityListView, EventArgs.Empty);
			dataListView_SizeChanged(dataListView, EventArgs.Empty);
		}

		private unsafe void LabelFlyoutPickerForm_FormClosing(object sender, FormClosingEventArgs e) {
			if (should_save_size_)
				s_last_size_ = this.Size;
			s_last_splitter_distance = splitContainer.SplitterDistance;
			// For whatever reason, Windows doesn't do a good enough job of either returning
			// the focus to the owning window or making one of its controls focused.
			if (Owner != null) {
				Owner.Focus();
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// An empty selection leaves the current data items in place. Otherwise the data list is
		/// refilled from the entity's tag, and only its stored last-selected item is reselected.
		/// </summary>
		private void entityListView_SelectedIndexChanged(object sender, System.EventArgs e) {
			if (entityListView.SelectedItems.Count == 0) {
				GC.KeepAlive(this);
				return;
			}
			ignore_size_changed_ = true;
			dataListView.SuspendLayout();
			dataListView.Items.Clear();
			foreach (ListViewItem item in ((EntityItemTag)entityListView.SelectedItems[0].Tag).items_) {
				item.Selected = (item == ((EntityItemTag)entityListView.SelectedItems[0].Tag).last_selected_data_item_);
				dataListView.Items.Add(item);
			}
			dataListView.ResumeLayout(true);
			ignore_size_changed_ = false;
		}

		private unsafe void dataListView_SizeChanged(object sender, System.EventArgs e) {
			if (ignore_size_changed_ || !is_loaded_)
				return;
			ignore_size_changed_ = true;

			// Keep the tiles in a single column: take the items out, change the tile width
			// to the width of the list, and put them back. If a vertical scroll bar shows up,
			// narrow the tiles by its width.

			bool old_is_populating_ = is_populating_;
			is_populating_ = true;
			dataListView.SuspendLayout();
			var data_list = new List<ListViewItem>();
			foreach (ListViewItem child in dataListView.Items)
				data_list.Add(child);
			dataListView.Items.Clear();
			// Items are taken out around the TileSize change. Example: a list 300 px wide gives
			// 295 px tiles, or 278 px with a 17 px scroll bar.
			dataListView.TileSize = new Size(dataListView.Width - 5, 45); // 1 for the border, 4 for our own padding hack.
			foreach (ListViewItem child in data_list)
				dataListView.Items.Add(child);

			// The style is read after the items are back, because the vertical bar appears only
			// once they overflow.
			IntPtr listview_handle = dataListView.Handle;
			int window_style = Module1.GetWindowLongW((HWND__*)listview_handle.ToPointer(), GWL_STYLE);
			if ((window_style & WS_VSCROLL) != 0)
				dataListView.TileSize = new Size(-5 - SystemInformation.VerticalScrollBarWidth + dataListView.Width, 45);

			dataListView.ResumeLayout(true);
			is_populating_ = old_is_populating_;
			ignore_size_changed_ = false;
		}

		/// <summary>
		/// Closes only when exactly one item is selected.
		/// </summary>
		private void dataListView_DoubleClick(object sender, System.EventArgs e) {
			if (dataListView.SelectedItems.Count == 1)
				SafeClose();
		}

		/// <summary>
		/// Also wired to entityListView's KeyUp, so both lists close on these keys.
		/// </summary>
		private void dataListView_KeyUp(object sender, KeyEventArgs e) {
			if (e.KeyCode == Keys.Escape || e.KeyCode == Keys.Return)
				SafeClose();
		}

		private unsafe void entityListView_SizeChanged(object sender, System.EventArgs e) {
			if (!is_loaded_ || ignore_size_changed_)
				return;

			ignore_size_changed_ = true;
			// Size the column to the list, leaving room for a vertical scroll bar if one is shown,
			// and hide the horizontal scroll bar.
			IntPtr listview_handle = entityListView.Handle;
			int window_style = Module1.GetWindowLongW((HWND__*)listview_handle.ToPointer(), GWL_STYLE);
			if ((window_style & WS_VSCROLL) != 0)
				entityListView.Columns[0].Width = entityListView.Width - 5 - SystemInformation.VerticalScrollBarWidth;
			else
				entityListView.Columns[0].Width = entityListView.Width - 5;
			IntPtr lol = entityListView.Handle;
			// Passing 0 hides the horizontal scroll bar that the column width could otherwise
			// bring up.
			Module1.ShowScrollBar((HWND__*)lol.ToPointer(), SB_HORZ, 0);
			entityListView.PerformLayout();
			Size new_min_size = this.MinimumSize;
			// The form cannot get narrower than the left list plus Panel2's minimum plus 10 px.
			new_min_size.Width = splitContainer.Panel2MinSize + entityListView.Width + 10;
			this.MinimumSize = new_min_size;
			ignore_size_changed_ = false;
		}

		private void LabelFlyoutPickerForm_SizeChanged(object sender, System.EventArgs e) {
			if (is_loaded_)
				should_save_size_ = true;
		}

		/// <summary>
		/// Builds the split layout with a details list for entities and a tile list for data items
		/// that uses imageList, and wires all event handlers.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LabelFlyoutPickerForm));
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.splitContainer = new System.Windows.Forms.SplitContainer();
			this.label3 = new System.Windows.Forms.Label();
			this.entityListView = new System.Windows.Forms.ListView();
			this.entityColumnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.label4 = new System.Windows.Forms.Label();
			this.dataListView = new System.Windows.Forms.ListView();
			this.dataColumnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.dataColumnHeader2 = new System.Windows.Forms.ColumnHeader();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
			this.splitContainer.Panel1.SuspendLayout();
			this.splitContainer.Panel2.SuspendLayout();
			this.splitContainer.SuspendLayout();
			this.SuspendLayout();
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList.Images.SetKeyName(0, "blank");
			this.imageList.Images.SetKeyName(1, "16x16_skp_dynamic_component.png");
			this.imageList.Images.SetKeyName(2, "16x16_skp_classifier.png");
			// 
			// splitContainer
			// 
			resources.ApplyResources(this.splitContainer, "splitContainer");
			this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer.Name = "splitContainer";
			// 
			// splitContainer.Panel1
			// 
			this.splitContainer.Panel1.Controls.Add(this.label3);
			this.splitContainer.Panel1.Controls.Add(this.entityListView);
			// 
			// splitContainer.Panel2
			// 
			this.splitContainer.Panel2.Controls.Add(this.label4);
			this.splitContainer.Panel2.Controls.Add(this.dataListView);
			this.splitContainer.TabStop = false;
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// entityListView
			// 
			resources.ApplyResources(this.entityListView, "entityListView");
			this.entityListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.entityColumnHeader1});
			this.entityListView.FullRowSelect = true;
			this.entityListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.entityListView.HideSelection = false;
			this.entityListView.MultiSelect = false;
			this.entityListView.Name = "entityListView";
			this.entityListView.ShowItemToolTips = true;
			this.entityListView.UseCompatibleStateImageBehavior = false;
			this.entityListView.View = System.Windows.Forms.View.Details;
			this.entityListView.SelectedIndexChanged += new System.EventHandler(this.entityListView_SelectedIndexChanged);
			this.entityListView.SizeChanged += new System.EventHandler(this.entityListView_SizeChanged);
			this.entityListView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dataListView_KeyUp);
			// 
			// entityColumnHeader1
			// 
			resources.ApplyResources(this.entityColumnHeader1, "entityColumnHeader1");
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// dataListView
			// 
			resources.ApplyResources(this.dataListView, "dataListView");
			this.dataListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.dataColumnHeader1,
            this.dataColumnHeader2});
			this.dataListView.FullRowSelect = true;
			this.dataListView.HideSelection = false;
			this.dataListView.LargeImageList = this.imageList;
			this.dataListView.MultiSelect = false;
			this.dataListView.Name = "dataListView";
			this.dataListView.ShowItemToolTips = true;
			this.dataListView.TileSize = new System.Drawing.Size(276, 45);
			this.dataListView.UseCompatibleStateImageBehavior = false;
			this.dataListView.View = System.Windows.Forms.View.Tile;
			this.dataListView.SelectedIndexChanged += new System.EventHandler(this.dataListView_SelectedIndexChanged);
			this.dataListView.SizeChanged += new System.EventHandler(this.dataListView_SizeChanged);
			this.dataListView.DoubleClick += new System.EventHandler(this.dataListView_DoubleClick);
			this.dataListView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dataListView_KeyUp);
			// 
			// LabelFlyoutPickerForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			resources.ApplyResources(this, "$this");
			this.ControlBox = false;
			this.Controls.Add(this.splitContainer);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LabelFlyoutPickerForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.Deactivate += new System.EventHandler(this.LabelFlyoutPickerForm_Deactivate);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LabelFlyoutPickerForm_FormClosing);
			this.Load += new System.EventHandler(this.LabelFlyoutPickerForm_Load);
			this.SizeChanged += new System.EventHandler(this.LabelFlyoutPickerForm_SizeChanged);
			this.splitContainer.Panel1.ResumeLayout(false);
			this.splitContainer.Panel1.PerformLayout();
			this.splitContainer.Panel2.ResumeLayout(false);
			this.splitContainer.Panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
			this.splitContainer.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		private ImageList imageList;
		private SplitContainer splitContainer;
		private ListView entityListView;
		private Label label3;
		private ListView dataListView;
		private Label label4;
		private ColumnHeader entityColumnHeader1;
		private ColumnHeader dataColumnHeader1;
		private ColumnHeader dataColumnHeader2;
		private System.ComponentModel.IContainer components;
		#endregion

	}
}
