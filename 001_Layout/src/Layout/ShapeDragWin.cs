/*
 * Carries a shape entity and a native mouse-offset point through Windows Forms drag and drop under
 * the format name "PinUpShape", and GetData returns the object itself when that format is asked
 * for. Dispose frees the offset block through NativeModule.
 */
namespace layout;

using System;
using System.Windows.Forms;




using Dorviza.InspectorManagement;

using layout;
using q;
using q.gui;

using dorviza.geometry;
using System.ComponentModel;

using q.xml;
using q.lang;

using zsys;
using System.Resources;
using System.ComponentModel;


unsafe internal class ShapeDragWin:  DataObject, IDisposable
{
    public   unsafe Entity* GetEntity()
    {
        return m_entityP;
    }

    public   unsafe point* GetMouseOffset()
    {
        return m_mouseOffsetP;
    }

 	// Get data back out
    public override   bool GetDataPresent(string format)
    {
        bool retval;

        // This is true only for the exact, case-sensitive "PinUpShape" name, and KeepAlive holds
        // this object until the comparison is done.
        retval =   DataFormatName.Equals(format);

        GC.KeepAlive(this);
        return retval;
    }

    public override object GetData(string format)
    {
        Object retval;

        if (DataFormatName.Equals(format))     
		{
            retval = this;
        }
        else     
		{
            retval = null;
        }

        return retval;
    }

    private unsafe Entity* m_entityP;
    private unsafe point* m_mouseOffsetP;
    public static string DataFormatName = "PinUpShape";

    private unsafe void ReleaseNative()
    {
        NativeModule.Delete(m_mouseOffsetP, 8UL);
    }

    /// <summary>
    /// Native memory is released only when disposing is true, which happens from Dispose(); a call
    /// with false does nothing.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
        {
            ReleaseNative();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
