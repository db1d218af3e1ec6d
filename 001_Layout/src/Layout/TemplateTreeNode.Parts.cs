namespace layout
{
  internal partial class TemplateTreeNode
  {
    /// <summary>A node showing the text, for the template folder at the path.</summary>
    public TemplateTreeNode(string text, string path) : base(text)
    {
      m_path = path;
    }
  }
}
