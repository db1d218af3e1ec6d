/*
 * Shows one scrapbook page in a page-editing panel, scaled to fit. Setting a page or resizing the
 * panel recomputes the scale, and an undocked panel also recenters itself in its parent panel.
 * Drag-over and drop events are passed on to the owning scrapbook form, which handles them. A
 * dropper-mode flag is stored for other code to read, and the panel answers false when asked
 * whether to resize the pasteboard factor.
 */
using System;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Runtime.CompilerServices;
using dorviza.colorui;

namespace layout
{
  partial class ScrapbookPageDisplayPanel : PageEditPanel
  {
    System.Windows.Forms.Panel m_parentPanel;
    ScrapbooksForm             m_shapesFormP;
    bool                       m_tracking;
    bool                       m_dropperMode;
    System.Drawing.Point       m_mousePosition;
    /// <summary>
    /// Set while OnResize rescales, so a resize that arrives during that work is ignored instead of
    /// rescaling again.
    /// </summary>
    bool                       m_internalChange;


    unsafe ScrapbookPaletteWin* m_eventHandler;

    [return: MarshalAs(UnmanagedType.U1)]
    public bool getDropperMode()
    {
      bool mode = m_dropperMode;
      GC.KeepAlive(this);
      return mode;
    }

    public void setDropperMode([MarshalAs(UnmanagedType.U1)] bool mode)
    {
      m_dropperMode = mode;
      return;
    }

    public override unsafe void SetPage(Page* pageP)
    {
      base.SetPage(pageP);
      // The new page is fitted as soon as the base has stored it, without waiting for a resize.
      SetScale(CalcScale(true));
      return;
    }

    protected override unsafe void OnResize(EventArgs e)
    {
      // Before any page is set there is nothing to scale, so resizes are ignored until then.
      if (base.GetPage() != null && !m_internalChange)
      {
        m_internalChange = true;
        SetScale(CalcScale(true));
        if (this.Dock == DockStyle.None)
        {
          CenterInPanel(m_parentPanel);
        }
        m_internalChange = false;
      }
      return;
    }

    public void scrapbookPageDisplayPanel_DragDrop(
     System.Object sender,
     DragEventArgs e)
    {
      m_shapesFormP.shapesDisplayPanel_DragDrop(this, e);
      return;
    }/* end of method scrapbookPageDisplayPanel_DragDrop */

    public void scrapbookPageDisplayPanel_DragOver(
     System.Object sender,
     DragEventArgs e)
    {
      m_shapesFormP.shapesDisplayPanel_DragOver(this, e);
      return;
    }/* end of method scrapbookPageDisplayPanel_DragOver */

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool ResizePasteboardFactor()
    {
      return false;
    }

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // FreeFields runs inside try, so base.Dispose(true) still runs if freeing the fields throws.
      if (disposing)
      {
        try
        {
          this.FreeFields();
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
      {
        base.Dispose(false);
      }
      return;
    }/* end of method Dispose */
  }/* end of class ScrapbookPageDisplayPanel */
}
