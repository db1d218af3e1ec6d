using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// The sort of the 3D model inspector's tag tree (moved from Module1.15.cs).
/// </summary>
internal partial class Module1
{
    /// <summary>
    /// Comparisons by amna take precedence; -2 from amna means it could not decide, and only then
    /// is the key-specific comparer used.
    /// </summary>
    internal static int amnc(layout.TagTreeListItem left, layout.TagTreeListItem right)
    {
        int order = amna(left, right);
        // -2 is a sentinel outside the usual -1, 0, 1 range, so any other value from amna is
        // returned unchanged.
        if (order != -2)
        {
            return order;
        }
        return amnb(left, right, true);
    }

    internal static int amnd(layout.TagTreeListItem left, layout.TagTreeListItem right)
    {
        int order = amna(left, right);
        if (order != -2)
        {
            return order;
        }
        return amnb(left, right, false);
    }

    internal static int amnf(layout.TagTreeListItem left, layout.TagTreeListItem right)
    {
        int order = amna(left, right);
        if (order != -2)
        {
            return order;
        }
        return amne(left, right, true);
    }

    internal static int amng(layout.TagTreeListItem left, layout.TagTreeListItem right)
    {
        int order = amna(left, right);
        if (order != -2)
        {
            return order;
        }
        return amne(left, right, false);
    }

    internal static int amni(layout.TagTreeListItem left, layout.TagTreeListItem right)
    {
        int order = amna(left, right);
        if (order != -2)
        {
            return order;
        }
        return amnh(left, right, true);
    }

    internal static int amnj(layout.TagTreeListItem left, layout.TagTreeListItem right)
    {
        int order = amna(left, right);
        if (order != -2)
        {
            return order;
        }
        return amnh(left, right, false);
    }

    /// <summary>
    /// Sorts the children of item by the key chosen by type and then recurses into every child, so
    /// the whole subtree below item is reordered.
    /// </summary>
    internal static void amnk(int type, [MarshalAs(UnmanagedType.U1)] bool ascending, layout.TagTreeListItem item)
    {
        List<layout.TagTreeListItem> childrenList = item.GetChildren();
        // A null child list marks a leaf; the recursion stops here without error.
        if (childrenList != null)
        {
            switch (type)
            {
            case 0:
                if (ascending)
                {
                    childrenList.Sort(new Comparison<layout.TagTreeListItem>(amnc));
                }
                else
                {
                    childrenList.Sort(new Comparison<layout.TagTreeListItem>(amnd));
                }
                break;
            case 1:
                if (ascending)
                {
                    childrenList.Sort(new Comparison<layout.TagTreeListItem>(amnf));
                }
                else
                {
                    childrenList.Sort(new Comparison<layout.TagTreeListItem>(amng));
                }
                break;
            case 2:
                if (ascending)
                {
                    childrenList.Sort(new Comparison<layout.TagTreeListItem>(amni));
                }
                else
                {
                    childrenList.Sort(new Comparison<layout.TagTreeListItem>(amnj));
                }
                break;
            // Any type other than 0, 1 or 2 falls back to the ascending comparer of case 1 and
            // ignores the ascending flag.
            default:
                childrenList.Sort(new Comparison<layout.TagTreeListItem>(amnf));
                break;
            }
            // Children are visited after the parent's list is sorted, so recursion follows the new
            // order; deep trees recurse once per level.
            for (int index = 0; index < childrenList.Count; index++)
            {
                Module1.amnk(type, ascending, childrenList[index]);
            }
        }
    }

    /// <summary>
    /// Folders come before tags; -2 when both are folders or both are tags.
    /// </summary>
    internal static int amna(layout.TagTreeListItem left, layout.TagTreeListItem right)
    {
        if (left.IsFolder() == right.IsFolder())
        {
            return -2;
        }
        return left.IsFolder() ? -1 : 1;
    }

    /// <summary>
    /// By visibility (column 0).
    /// </summary>
    internal static int amnb(layout.TagTreeListItem left, layout.TagTreeListItem right, bool ascending)
    {
        return new layout.VisibilityComparator(ascending).Compare(left, right);
    }

    /// <summary>
    /// By name (column 1).
    /// </summary>
    internal static int amne(layout.TagTreeListItem left, layout.TagTreeListItem right, bool ascending)
    {
        return new layout.NameComparator(ascending).Compare(left, right);
    }

    /// <summary>
    /// By line style (column 2).
    /// </summary>
    internal static int amnh(layout.TagTreeListItem left, layout.TagTreeListItem right, bool ascending)
    {
        return new layout.LineStyleComparator(ascending).Compare(left, right);
    }
}
