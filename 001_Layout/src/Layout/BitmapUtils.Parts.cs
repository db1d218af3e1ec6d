using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace layout
{
    public partial class BitmapUtils
    {
        /// <summary>
        /// The bitmap of a GDI bitmap handle (null for none). A 32-bit bitmap comes back from GDI
        /// as 32bppRgb, which drops the alpha in its fourth byte: it is read again as ARGB.
        /// </summary>
        public static Bitmap LoadHbitmapAndFixPixelFormat(IntPtr hbitmap)
        {
            if (hbitmap == IntPtr.Zero)
                return null;
            Bitmap bitmap = Image.FromHbitmap(hbitmap);
            if (bitmap.PixelFormat != PixelFormat.Format32bppRgb)
                return bitmap;
            Rectangle rect = new Rectangle(Point.Empty, bitmap.Size);
            BitmapData data = bitmap.LockBits(rect, ImageLockMode.ReadOnly, PixelFormat.Format32bppRgb);
            try
            {
                using (Bitmap argb = new Bitmap(rect.Width, rect.Height, data.Stride, PixelFormat.Format32bppArgb, data.Scan0))
                    return new Bitmap(argb);
            }
            finally
            {
                bitmap.UnlockBits(data);
                bitmap.Dispose();
            }
        }

        /// <summary>A GDI bitmap of the named image of the application's resources, or zero.</summary>
        public static unsafe IntPtr GetResourceFileHbitmap(dorviza.utils.dorviza_ustring* resource_name)
        {
            Bitmap bitmap = ResourceManagerWrapper.resource_manager.GetObject(new string(resource_name->data())) as Bitmap;
            return bitmap == null ? IntPtr.Zero : bitmap.GetHbitmap();
        }

        /// <summary>The horizontal resolution of the screen.</summary>
        public static int GetDpiXPixelsPerInch()
        {
            using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
                return (int)g.DpiX;
        }
    }
}
