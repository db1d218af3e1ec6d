using System;
using System.IO;
using System.Windows.Forms;

namespace layout
{
	/// <summary>
	/// Helpers shared by the save-as dialogs.
	/// </summary>
	public static partial class Utilities
	{
		/// <summary>
		/// Fills the tree with the template folders and their subfolders, each a TemplateTreeNode;
		/// the first folder shows as "Default Templates". With expand, every node is opened.
		/// </summary>
		public static void InitFoldersTreeView(TreeView treeView, TreeNodeCollection nodes, bool expand)
		{
			for (int i = 0; i < AppFoldersMgr.TemplateFolders.Count; i++)
			{
				string folder = AppFoldersMgr.TemplateFolders[i];
				TemplateTreeNode node = new TemplateTreeNode(i == 0 ? Module1.Localize("Default Templates") : Path.GetFileName(folder), folder);
				AddSubfolders(node);
				nodes.Add(node);
			}
			if (expand)
				treeView.ExpandAll();
		}

		static void AddSubfolders(TemplateTreeNode node)
		{
			if (!Directory.Exists(node.GetPath()))
				return;
			string[] folders = Directory.GetDirectories(node.GetPath());
			Array.Sort(folders, StringComparer.CurrentCultureIgnoreCase);
			foreach (string folder in folders)
			{
				TemplateTreeNode child = new TemplateTreeNode(Path.GetFileName(folder), folder);
				AddSubfolders(child);
				node.Nodes.Add(child);
			}
		}

		/// <summary>The folder of the selected node, or null.</summary>
		public static string GetSelectedFolderPath(TreeView treeView)
		{
			return Module1.GetSelectedTemplatePath(treeView);
		}

		/// <summary>Whether the name can name a file: not blank, and no character a file name can't hold.</summary>
		public static bool IsValidFileName(string name)
		{
			return name.Trim().Length != 0 && name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
		}
	}
}
