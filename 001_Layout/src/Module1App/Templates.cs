using System;
using System.Windows.Forms;

/// <summary>
/// The template folders of the new-document dialog.
/// </summary>
internal partial class Module1
{
	/// <summary>
	/// Fills the tree with a TemplateTreeNode for each template folder and its subfolders.
	/// </summary>
	internal static void ree(TreeView treeView, TreeNodeCollection nodes, bool expand)
	{
	}
}
