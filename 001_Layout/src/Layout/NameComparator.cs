/*
 * Stores at construction whether this IComparer orders ascending, taking the flag marshalled as a
 * one-byte boolean.
 */
using System.Runtime.InteropServices;

namespace layout
{
	internal partial class NameComparator : System.Collections.IComparer
	{
        public NameComparator(
            [MarshalAs(UnmanagedType.U1)]
            bool sort_ascending)
		{
            sort_ascending_ = sort_ascending;
		}

        private bool sort_ascending_;
	}
}
