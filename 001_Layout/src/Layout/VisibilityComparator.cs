/*
 * Keeps, from its constructor, whether this IComparer sorts ascending; the flag arrives marshalled
 * as a one-byte boolean.
 */
using System.Runtime.InteropServices;

namespace layout
{
	internal partial class VisibilityComparator : System.Collections.IComparer
	{
        public VisibilityComparator( 
            [MarshalAs(UnmanagedType.U1)]
            bool sort_ascending)
		{
            sort_ascending_ = sort_ascending;
		}

        private bool sort_ascending_;
	}
}
