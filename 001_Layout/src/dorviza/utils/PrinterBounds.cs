/*
 * Measures a printer's page through a measurement Graphics. GDI device capabilities give the
 * printable size, the physical page size and the top-left offsets in device pixels, and the
 * constructor converts these to hundredths of an inch. The right and bottom hard margins are found
 * by subtraction. Bounds is then set to the printable rectangle, rotated for landscape according
 * to the printer's landscape angle.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Runtime.InteropServices;

namespace dorviza.utils
{
    /// <summary>
    /// This class handles all of the hardMargin calculations to determine the page perimeter
    /// and the non-printable hard margins.
    /// </summary>
    public class PrinterBounds
    {
        /// <summary>
        /// These are GetDeviceCaps index values from the Win32 GDI headers.
        /// </summary>
        private const int HORZRES = 8;
        private const int VERTRES = 10;
        private const int PHYSICALWIDTH = 110;
        private const int PHYSICALHEIGHT = 111;
        private const int PHYSICALOFFSETX = 112;
        private const int PHYSICALOFFSETY = 113;

        public Rectangle Bounds;        // perimeter of where we can draw - the printable page
        public int       HardMarginLeft;
        public int       HardMarginTop;
        public int       PhysicalWidth;
        public int       PhysicalHeight;
        public int       HardMarginBottom;
        public int       HardMarginRight;

        public int VerticalSize;
        public int HorizontalSize;

        unsafe public PrinterBounds(PrinterSettings printerSettings, [MarshalAs(UnmanagedType.U1)] bool isLandscape)
        {
            // http://msdn.microsoft.com/library/default.asp?url=/library/en-us/winui/winui/windowsuserinterface/windowing/printing/preview.asp
            // hard margin info
            Graphics g = CreateMeasurementGraphics(printerSettings);
            // GetHdc locks the Graphics until ReleaseHdc, so every device query happens between
            // the two calls.
            HDC__* hdc = (HDC__*)(void*)g.GetHdc();
            HardMarginLeft = GetDeviceCaps(hdc, PHYSICALOFFSETX);
            HardMarginTop = GetDeviceCaps(hdc, PHYSICALOFFSETY);

            HorizontalSize = GetDeviceCaps(hdc, HORZRES);
            VerticalSize = GetDeviceCaps(hdc, VERTRES);

            PhysicalWidth = GetDeviceCaps(hdc, PHYSICALWIDTH);
            PhysicalHeight = GetDeviceCaps(hdc, PHYSICALHEIGHT);
            
            g.ReleaseHdc((IntPtr)hdc);

            // Device pixels become hundredths of an inch, the unit System.Drawing printing uses.
            // For example, an offset of 50 px at 600 DPI gives 50 * 100 / 600 = 8 after
            // truncation.
            HardMarginLeft = (int)(this.HardMarginLeft * 100.0 / g.DpiX);
            HardMarginTop = (int)(this.HardMarginTop * 100.0 / g.DpiY);
            VerticalSize = (int)(this.VerticalSize * 100.0 / g.DpiY);
            HorizontalSize = (int)(this.HorizontalSize * 100.0 / g.DpiX);
            PhysicalWidth = (int)(this.PhysicalWidth * 100.0 / g.DpiX);
            PhysicalHeight = (int)(this.PhysicalHeight * 100.0 / g.DpiY);
            g.Dispose();
            
            // The right margin is the physical width minus the printable width and the left
            // margin, e.g. 850 - 800 - 25 = 25; the bottom margin is found the same way.
            HardMarginRight = PhysicalWidth - HorizontalSize - HardMarginLeft;
            HardMarginBottom = PhysicalHeight - HardMarginTop - VerticalSize;

            // In landscape, width and height swap, and the LandscapeAngle decides which portrait
            // margins become left and top. Portrait, or any other angle, keeps the margins as
            // measured.
            if (isLandscape && printerSettings.LandscapeAngle == 90)
            {
                Bounds = new Rectangle(HardMarginBottom, HardMarginLeft, VerticalSize, HorizontalSize);
            }
            else if (isLandscape && printerSettings.LandscapeAngle == 270)
            {
                Bounds = new Rectangle(HardMarginTop, HardMarginRight, VerticalSize, HorizontalSize);
            }
            else
            {
                Bounds = new Rectangle(HardMarginLeft, HardMarginTop, HorizontalSize, VerticalSize);
            }
        }
    }
}
