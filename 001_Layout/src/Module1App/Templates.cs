using System;
using System.Windows.Forms;

/// <summary>
/// The template folders of the new-document and save-as-template dialogs (GetSelectedTemplatePath
/// moved from Module1.14.cs).
/// </summary>
internal partial class Module1
{
	/// <summary>
	/// Fills the tree with a TemplateTreeNode for each template folder and its subfolders.
	/// </summary>
	internal static void FillTemplateFoldersTree(TreeView treeView, TreeNodeCollection nodes, bool expand)
	{
		layout.Utilities.InitFoldersTreeView(treeView, nodes, expand);
	}

    internal static string GetSelectedTemplatePath(System.Windows.Forms.TreeView treeView)
    {
        System.Windows.Forms.TreeNode _selectedNode = treeView.SelectedNode;
        if (_selectedNode != null)
        {
            // This cast assumes every node in the tree is a TemplateTreeNode. With no selection
            // the result is null.
            return ((layout.TemplateTreeNode)_selectedNode).GetPath();
        }
        return null;
    }
}
