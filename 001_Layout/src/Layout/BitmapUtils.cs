using System.Drawing;
using dorviza.utils;

namespace layout
{
    public partial class BitmapUtils
    {
        /// <summary>
        /// a wrapper around GetResourceFileHbitmap that returns a managed Bitmap
        /// </summary>
        unsafe public static Bitmap LoadBitmapFromResource(dorviza_ustring* resource_name)
        {
            return LoadHbitmapAndFixPixelFormat(GetResourceFileHbitmap(resource_name));
        }

        /// <summary>
        /// Returns the scale WinForms should apply to sizes designed at 96 DPI; for example, 144
        /// DPI gives 1.5 and 120 DPI gives 1.25.
        /// </summary>
        public static float GetUIScaleForWinForms()
        {
            //in winforms, a DPI x of 96 == 1.0 (that's the only scaling winforms supports)
            var dpi_x = GetDpiXPixelsPerInch();
            return (float)dpi_x / 96;
        }
    }
}
