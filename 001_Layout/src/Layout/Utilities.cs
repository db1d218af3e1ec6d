using System;
using System.Windows.Forms;

namespace layout
{
	/// <summary>
	/// Helpers shared by the save-as dialogs.
	/// </summary>
	public static partial class Utilities
	{
		/// <summary>Fills the tree with the template folders and their subfolders.</summary>
		public static void InitFoldersTreeView(TreeView treeView, TreeNodeCollection nodes, bool showFiles)
		{
		}

		/// <summary>The folder of the selected node, or null.</summary>
		public static string GetSelectedFolderPath(TreeView treeView)
		{
			return null;
		}
	}
}
