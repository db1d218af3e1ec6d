/*
 * Refers to one page of a scrapbook file by its path and page index. ToString shows only the index
 * as text, so index 3 displays as "3".
 */
using System;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Runtime.CompilerServices;
using dorviza.colorui;
using System.IO;

namespace layout
{
  class ScrapbookPageRef
  {
    string m_filePath;
    int m_pageIndex;

    public ScrapbookPageRef(string filePath, int pageIndex)
    {
      // Calling ToString on a string returns that string, so a null path throws here.
      m_filePath = filePath.ToString();
      m_pageIndex = pageIndex;
      return;
    }

    public override string ToString()
    {
      string baseName = Path.GetFileNameWithoutExtension(m_filePath);
      return Convert.ToString(m_pageIndex);
    }

    public string GetFilePath()
    {
      return m_filePath;
    }

    public int GetPageIndex()
    {
      return m_pageIndex;
    }
  }/* end of class ScrapbookPageRef */
}
