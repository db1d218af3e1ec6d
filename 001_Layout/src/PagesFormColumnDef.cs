/*
 * Column description for a pages table, holding the name, tooltip, numeric type, width and text
 * alignment, served through the TableColumnDef accessors. Width and alignment have setter methods.
 * The constructor turns the editing and sizing flags off, and they change only through their
 * public fields.
 */
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Data.OleDb;
using System.Runtime.CompilerServices;
using dorviza.tableui;
using System.Runtime.Serialization.Formatters.Soap;

public class PagesFormColumnDef : TableColumnDef
{
  public string m_colName;
  public string m_toolTip;
  public int    m_colType;
  public int    m_colWidth;
  public int    m_alignment;
  public bool   m_canEdit;
  public bool   m_canSize;

  public PagesFormColumnDef(string colName, string toolTip, int colType, int colWidth, int alignment)
  {
    m_colName = colName;
    m_toolTip = toolTip;
    m_colType = colType;
    m_colWidth = colWidth;
    m_alignment = alignment;
    m_canEdit = false;
    m_canSize = false;
    return;
  }

  public virtual string Name()
  {
    return m_colName;
  }

  public virtual string ToolTip()
  {
    return m_toolTip;
  }

  public virtual void SetWidth(int width)
  {
    m_colWidth = width;
    return;
  }

  public virtual int Width()
  {
    return m_colWidth;
  }

  /// <summary>
  /// The stored int is cast to unsigned, so a colType of -1 comes back as 4294967295.
  /// </summary>
  public virtual uint GetType()
  {
    return (uint) m_colType;
  }

  public virtual void SetTextAlign(int alignment)
  {
    m_alignment = alignment;
    return;
  }

  public virtual int GetTextAlign()
  {
    return m_alignment;
  }

  /// <summary>
  /// MarshalAs U1 passes the bool to native callers as a single byte; CanSize below does the same.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  public virtual bool CanEdit()
  {
    return m_canEdit;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public virtual bool CanSize()
  {
    return m_canSize;
  }
}/* end of class PagesFormColumnDef */
