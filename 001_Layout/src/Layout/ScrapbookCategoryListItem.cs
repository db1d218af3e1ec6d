/*
 * Pairs a scrapbook folder path with an integer type. The static fields name three type values: 0
 * for user, 1 for system and 2 for added folders. The constructor does not check the type against
 * them.
 */
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Runtime.CompilerServices;
using dorviza.colorui;

namespace layout
{
  class ScrapbookCategoryListItem
  {
    /// <summary>
    /// These are static fields, not constants, so other code can reassign them.
    /// </summary>
    public static int UserScrapbookFolder       = 0;
    public static int SysScrapbookFolder        = 1;
    public static int AddedScrapbookFolder      = 2;

    public string     m_folderPath;
    public int        m_type;

    public ScrapbookCategoryListItem(string folderPath, int type)
    {
      m_folderPath = folderPath;
      m_type = type;
      return;
    }
  }/* end of class ScrapbookCategoryListItem */
}
