/*
 * Refers to a scrapbook file by its path and its page count. ToString shows only the file name,
 * without folder or extension, so "folder/Notes.book" shows as "Notes".
 */
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Runtime.CompilerServices;
using dorviza.colorui;
using System.IO;

namespace layout
{
  class ScrapbookFileRef
  {
    string m_filePath;
    uint m_numberOfPages;

    public ScrapbookFileRef(string filePath, uint numberOfPages)
    {
      // Calling ToString on a string returns that string, so a null path throws here.
      m_filePath = filePath.ToString();
      m_numberOfPages = numberOfPages;
      return;
    }

    public override string ToString()
    {
      return Path.GetFileNameWithoutExtension(this.m_filePath);
    }

    public string GetFilePath()
    {
      return m_filePath;
    }

    public uint GetNumberOfPages()
    {
      return m_numberOfPages;
    }
  }/* end of class ScrapbookFileRef */
}
