/*
 * Sorts a tag tree's children in place, one level at a time, then recurses so that every folder's
 * contents are sorted too. Each of the six comparisons first puts folders before tags through
 * CompareFoldersFirst. Only when both items are folders or both are tags does it fall back to a
 * column comparer from layout, built with the chosen direction. The type picks the column: 0 is
 * visibility, 1 is name and 2 is line style.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// The sort of the 3D model inspector's tag tree (moved from Module1.15.cs).
/// </summary>
internal partial class Module1
{
    /// <summary>
    /// Comparisons by CompareFoldersFirst take precedence; -2 from CompareFoldersFirst means it
    /// could not decide, and only then is the key-specific comparer used.
    /// </summary>
    internal static int CompareVisibilityAscending(layout.TagTreeListItem left, layout.TagTreeListItem right)
    {
        int order = CompareFoldersFirst(left, right);
        // -2 is a sentinel outside the usual -1, 0, 1 range, so any other value from
        // CompareFoldersFirst is returned unchanged.
        if (order != -2)
        {
            return order;
        }
        return CompareByVisibility(left, right, true);
    }

    /// <summary>
    /// Only the column order is reversed here; folders still come before tags, because
    /// CompareFoldersFirst ignores the direction.
    /// </summary>
    internal static int CompareVisibilityDescending(layout.TagTreeListItem left, layout.TagTreeListItem right)
    {
        int order = CompareFoldersFirst(left, right);
        if (order != -2)
        {
            return order;
        }
        return CompareByVisibility(left, right, false);
    }

    internal static int CompareNameAscending(layout.TagTreeListItem left, layout.TagTreeListItem right)
    {
        int order = CompareFoldersFirst(left, right);
        if (order != -2)
        {
            return order;
        }
        return CompareByName(left, right, true);
    }

    internal static int CompareNameDescending(layout.TagTreeListItem left, layout.TagTreeListItem right)
    {
        int order = CompareFoldersFirst(left, right);
        if (order != -2)
        {
            return order;
        }
        return CompareByName(left, right, false);
    }

    internal static int CompareLineStyleAscending(layout.TagTreeListItem left, layout.TagTreeListItem right)
    {
        int order = CompareFoldersFirst(left, right);
        if (order != -2)
        {
            return order;
        }
        return CompareByLineStyle(left, right, true);
    }

    internal static int CompareLineStyleDescending(layout.TagTreeListItem left, layout.TagTreeListItem right)
    {
        int order = CompareFoldersFirst(left, right);
        if (order != -2)
        {
            return order;
        }
        return CompareByLineStyle(left, right, false);
    }

    /// <summary>
    /// Sorts item's direct children, then each child's own children. A null GetChildren stops the
    /// recursion at that item.
    /// </summary>
    internal static void SortTagTree(int type, [MarshalAs(UnmanagedType.U1)] bool ascending, layout.TagTreeListItem item)
    {
        List<layout.TagTreeListItem> childrenList = item.GetChildren();
        if (childrenList != null)
        {
            // The switch picks one of the six Comparison delegates, and List.Sort reorders
            // childrenList in place.
            switch (type)
            {
            case 0:
                if (ascending)
                {
                    childrenList.Sort(new Comparison<layout.TagTreeListItem>(CompareVisibilityAscending));
                }
                else
                {
                    childrenList.Sort(new Comparison<layout.TagTreeListItem>(CompareVisibilityDescending));
                }
                break;
            case 1:
                if (ascending)
                {
                    childrenList.Sort(new Comparison<layout.TagTreeListItem>(CompareNameAscending));
                }
                else
                {
                    childrenList.Sort(new Comparison<layout.TagTreeListItem>(CompareNameDescending));
                }
                break;
            case 2:
                if (ascending)
                {
                    childrenList.Sort(new Comparison<layout.TagTreeListItem>(CompareLineStyleAscending));
                }
                else
                {
                    childrenList.Sort(new Comparison<layout.TagTreeListItem>(CompareLineStyleDescending));
                }
                break;
            // Any other type sorts by name ascending, whatever ascending says.
            default:
                childrenList.Sort(new Comparison<layout.TagTreeListItem>(CompareNameAscending));
                break;
            }
            // Recursion follows the newly sorted order; a child with no children list returns at
            // once.
            for (int index = 0; index < childrenList.Count; index++)
            {
                Module1.SortTagTree(type, ascending, childrenList[index]);
            }
        }
    }

    /// <summary>
    /// Folders come before tags; -2 when both are folders or both are tags.
    /// </summary>
    internal static int CompareFoldersFirst(layout.TagTreeListItem left, layout.TagTreeListItem right)
    {
        // Two folders or two tags tie here and return -2 so the column comparer decides. A folder
        // against a tag gives -1, and a tag against a folder gives 1.
        if (left.IsFolder() == right.IsFolder())
        {
            return -2;
        }
        return left.IsFolder() ? -1 : 1;
    }

    /// <summary>
    /// By visibility (column 0).
    /// </summary>
    internal static int CompareByVisibility(layout.TagTreeListItem left, layout.TagTreeListItem right, bool ascending)
    {
        // A new comparator is built for every comparison, with the direction passed in; it casts
        // both arguments back to TagTreeListItem.
        return new layout.VisibilityComparator(ascending).Compare(left, right);
    }

    /// <summary>
    /// By name (column 1).
    /// </summary>
    internal static int CompareByName(layout.TagTreeListItem left, layout.TagTreeListItem right, bool ascending)
    {
        // Like CompareByVisibility, this builds a fresh comparator per call with the given
        // direction.
        return new layout.NameComparator(ascending).Compare(left, right);
    }

    /// <summary>
    /// By line style (column 2).
    /// </summary>
    internal static int CompareByLineStyle(layout.TagTreeListItem left, layout.TagTreeListItem right, bool ascending)
    {
        return new layout.LineStyleComparator(ascending).Compare(left, right);
    }
}
