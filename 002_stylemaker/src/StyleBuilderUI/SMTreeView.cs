/*
 * Shows each image collection as a top-level node tagged with its int id, with child nodes
 * numbered from 1 for its images. The images use 64x16 thumbnails cached in the ImageList under
 * "id:index" keys. Init must run before any refresh or menu command, because App reads through the
 * controller. The context menu acts on SelectedCollection, and OnMenuPopup sets which commands are
 * enabled from the application's answers each time the menu opens.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace StyleBuilderUI
{
	/// <summary>
	/// The stroke collections, one node each with its images below it. A collection the
	/// current style uses is shown in bold. Its menu adds it to the style, starts a style from
	/// it, stops its use or removes it.
	/// </summary>
	public class SMTreeView : UserControl
	{
		private ApplicationController m_controller;
		private TreeView m_tree = new TreeView();
		private ImageList m_images = new ImageList();
		/// <summary>
		/// Kept as fields so OnMenuPopup can enable or disable them.
		/// </summary>
		private MenuItem m_addToStyle, m_newStyle, m_stopUsing, m_remove;

		public SMTreeView()
		{
			m_images.ImageSize = new Size(64, 16);
			m_images.ColorDepth = ColorDepth.Depth32Bit;
			m_tree.ImageList = m_images;
			m_tree.Dock = DockStyle.Fill;
			m_tree.HideSelection = false;
			// Selecting the clicked node with any button makes the context menu act on the node
			// under the mouse.
			m_tree.NodeMouseClick += (s, e) => m_tree.SelectedNode = e.Node;
			m_addToStyle = new MenuItem(Module1.gm("Add to Style"), (s, e) => App.AddEntireCollectionToDocument(SelectedCollection));
			m_newStyle = new MenuItem(Module1.gm("New Style from Collection"), (s, e) => App.NewDocumentFromCollection(SelectedCollection));
			m_stopUsing = new MenuItem(Module1.gm("Stop Using in Style"), (s, e) => App.DisassociateCollectionFromDocument(SelectedCollection));
			m_remove = new MenuItem(Module1.gm("Remove Collection"), (s, e) => App.RemoveImageCollection(SelectedCollection));
			m_tree.ContextMenu = new ContextMenu(new[] { m_addToStyle, m_newStyle, m_stopUsing, m_remove });
			m_tree.ContextMenu.Popup += OnMenuPopup;
			Controls.Add(m_tree);
		}

		private IStyleMakerApp App
		{
			// Null until Init has been called.
			get { return m_controller.AppInterface; }
		}

		public void Init(ApplicationController controller)
		{
			m_controller = controller;
		}

		// the collection of the selected node or of its image, 0 if none
		public int SelectedCollection
		{
			get
			{
				TreeNode node = m_tree.SelectedNode;
				if (node != null && node.Parent != null)
					node = node.Parent;
				// Only top-level nodes carry a Tag, so an image node is first replaced by its
				// parent.
				return node == null ? 0 : (int)node.Tag;
			}
		}

		private unsafe void OnMenuPopup(object sender, EventArgs e)
		{
			int id = SelectedCollection;
			// Both start false, so with nothing selected Remove stays disabled.
			bool canRemove = false, canModify = false;
			if (id != 0)
				App.GetCollectionInfo(id, &canRemove, &canModify);
			m_addToStyle.Enabled = m_newStyle.Enabled = id != 0;
			m_stopUsing.Enabled = id != 0 && App.IsCollectionInUse(id);
			m_remove.Enabled = canRemove;
		}

		private TreeNode FindNode(int collectionId)
		{
			// Only top-level nodes are searched, and the first match is returned.
			foreach (TreeNode node in m_tree.Nodes)
				if ((int)node.Tag == collectionId)
					return node;
			return null;
		}

		public void AddCollectionUI(int collectionId)
		{
			// The node is added empty, and RefreshCollectionUI fills in its text and children.
			m_tree.Nodes.Add(new TreeNode { Tag = collectionId });
			RefreshCollectionUI(collectionId);
		}

		public void RemoveCollectionUI(int collectionId)
		{
			TreeNode node = FindNode(collectionId);
			if (node != null)
				node.Remove();
		}

		public void RefreshCollectionUI(int collectionId)
		{
			TreeNode node = FindNode(collectionId);
			if (node == null)
				return;
			int count = App.GetCollectionImageCount(collectionId);
			node.Text = string.Format("{0} ({1})", App.GetCollectionName(collectionId), count);
			// A null NodeFont falls back to the tree's own font.
			node.NodeFont = App.IsCollectionInUse(collectionId) ? new Font(m_tree.Font, FontStyle.Bold) : null;
			// Child nodes are rebuilt on every refresh.
			node.Nodes.Clear();
			for (int i = 0; i < count; i++)
			{
				string key = collectionId + ":" + i;
				// A key already in the list is not fetched again, so each id and index keeps the
				// first thumbnail made for it.
				if (!m_images.Images.ContainsKey(key))
					using (Bitmap image = App.GetCollectionImage(collectionId, i))
						m_images.Images.Add(key, Thumbnail(image, m_images.ImageSize));
				node.Nodes.Add(new TreeNode { Text = (i + 1).ToString(), ImageKey = key, SelectedImageKey = key });
			}
		}

		public void RefreshAllCollectionsUI()
		{
			foreach (TreeNode node in m_tree.Nodes)
				RefreshCollectionUI((int)node.Tag);
		}

		// the image scaled into the size, keeping its shape, on white
		public static Bitmap Thumbnail(Image image, Size size)
		{
			Bitmap thumb = new Bitmap(size.Width, size.Height);
			// Example: a 200x100 image in 64x16 gets min(0.32, 0.16) = 0.16, so it is drawn at
			// 32x16, 16 px from the left.
			float scale = Math.Min(size.Width / (float)image.Width, size.Height / (float)image.Height);
			using (Graphics g = Graphics.FromImage(thumb))
			{
				// White fills the bands the shape-keeping scale leaves empty.
				g.Clear(Color.White);
				g.DrawImage(image, (size.Width - image.Width * scale) / 2, (size.Height - image.Height * scale) / 2, image.Width * scale, image.Height * scale);
			}
			return thumb;
		}
	}
}
