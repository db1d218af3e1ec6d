/*
 * Tree node for templates that carries a path. The three constants name the node kinds: user 0,
 * system 1 and normal 2.
 */
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Soap;
using System.Runtime.CompilerServices;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Runtime.ExceptionServices;
using dorviza.colorui;
using System.Drawing.Drawing2D;
using Infragistics.Win.UltraWinTabControl;

namespace layout
{
  internal partial class TemplateTreeNode : TreeNode
  {
    public const int kNodeType_User   = 0;
    public const int kNodeType_System = 1;
    public const int kNodeType_Normal = 2;

    /// <summary>
    /// GetPath returns this value as stored, which is null until it is assigned.
    /// </summary>
    string m_path;

    public string GetPath()
    {
      return m_path;
    }
  }/* end of class TemplateTreeNode */
}
