/*
 * Describes one table column by its name, tooltip, numeric type and width, and serves them through
 * the TableColumnDef accessor methods. SetWidth is the only setter method. The constructor turns
 * editing and sizing off, and those two flags change only through their public fields.
 */
using System.Runtime.InteropServices;
using System.Data.OleDb;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using dorviza.tableui;
using System.Runtime.Serialization.Formatters.Soap;

namespace layout
{
  public class LayersFormColumnDef : TableColumnDef
  {
    public string m_colName;
    public string m_toolTip;
    public int    m_colType;
    public int    m_colWidth;
    public bool   m_canEdit;
    public bool   m_canSize;

    public LayersFormColumnDef(string colName, string toolTip, int colType, int colWidth)
    {
      m_colName = colName;
      m_toolTip = toolTip;
      m_colType = colType;
      m_colWidth = colWidth;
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
    /// The stored int is cast to unsigned, so a colType of -1 given to the constructor comes back
    /// as 4294967295.
    /// </summary>
    public virtual uint GetType()
    {
      return (uint) m_colType;
    }

    // This method always return kTextAlign_Left.
    public virtual int GetTextAlign()
    {
      return (int) TableColumnDef.kTextAlign_Left;
    }

    /// <summary>
    /// MarshalAs U1 passes the bool to native callers as a single byte; CanSize below does the
    /// same.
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
  }/* end of class LayersFormColumnDef */
}
