/*
 * ImageExportArguments carries the settings of one image export, read-only apart from Result, and
 * owns a native page range that Dispose frees. ImageExportMessageFilter, while registered as a
 * WinForms message filter, drops messages aimed at windows other than a given window and its
 * direct child controls until StopFiltering is called. Paint and cursor messages always go
 * through.
 */
#pragma warning disable 1591

using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace layout
{
    // Holds args for image export operations
    internal partial class ImageExportArguments : IDisposable
    {
        private String root_folder_;
        private String root_name_;
        private int image_type_;

        private float image_width_;
        private float image_height_;
        private float image_dpi_;

        /// <summary>
        /// Freed by Dispose(true) through DestroyPageSet and then delete. The Range getter returns
        /// this same pointer, so it is invalid after disposal.
        /// </summary>
        private unsafe std.cln* range_;

        /// <summary>
        /// Starts at 0 and is the only value with a public setter.
        /// </summary>
        private int result_ = 0;

        protected virtual void
        Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            unsafe
            {
                if (disposing)
                {
                    std.cln* temp_p0 = range_;
                    if (temp_p0 != null)
                    {
                        std.bty* temp_p1 = (std.bty*)temp_p0;
                        Module1.DestroyPageSet(temp_p1, (std.buk*)temp_p1);
                        Module1.delete(temp_p0, 16ul);
                    }
                }
            }
        }

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public String RootFolder
        {
            get { return this.root_folder_; }
        }

        public String RootName
        {
            get { return root_name_; }
        }

        public int ImageType
        {
            get { return this.image_type_; }
        }

        public float ImageWidth
        {
            get { return image_width_; }
        }

        public float ImageHeight
        {
            get { return image_height_; }
        }

        public float ImageDpi
        {
            get { return image_dpi_; }
        }

        public unsafe std.cln* Range
        {
            get { return range_; }
        }

        public int Result
        {
            get { return result_; }
            set { result_ = value; }
        }
    }

    internal class ImageExportMessageFilter : IMessageFilter
    {
        private IntPtr handle_;
        private bool should_filter_;

        /// <summary>
        /// Looks up the parent through WinForms rather than the Win32 API. A handle that is not a
        /// WinForms control, or a control with no parent, gives IntPtr.Zero.
        /// </summary>
        private static IntPtr GetParent(IntPtr hWnd)
        {
            Control control = Control.FromHandle(hWnd);
            return control == null || control.Parent == null ? IntPtr.Zero : control.Parent.Handle;
        }

        public ImageExportMessageFilter(System.IntPtr handle)
        {
            handle_ = handle;
            should_filter_ = true;
        }

        public void StopFiltering()
        {
            should_filter_ = false;
        }

        /// <summary>
        /// Returning true drops the message. A message to handle_, or to a control whose immediate
        /// parent is handle_, is passed. A message to a grandchild or to any other window is
        /// dropped while should_filter_ is true. After StopFiltering every message passes.
        /// </summary>
        public virtual unsafe bool PreFilterMessage(ref Message m)
        {
            // 15: WM_PAINT, 32: WM_SETCURSOR
            if (m.Msg == 15 || m.Msg == 32)
            {
		        return false;
	        }

	        if (m.HWnd != handle_ && GetParent(m.HWnd) != handle_) {
                return should_filter_;
	        }

	        return false;
        }
    }
}
