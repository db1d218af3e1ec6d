// Stand-in for the native layout engine's text search: it finds a string in the text of a
// document's entities (the selected ones, those of the shown page, or all), selects a match
// (showing its page) and replaces matches. The matches come in a vector laid out as the native
// one: a 24-byte block holding the first, last and end pointers of 16-byte FindTextData elements.
using System;
using System.Collections.Generic;
using layout;

namespace layout
{
	/// <summary>A match: the page and entity indices, and the matched range of the entity's text.</summary>
	public struct FindTextData
	{
		public int page, entity, start, length;
	}
}

internal static unsafe partial class Module1
{
	/// <summary>The match at the position (moved from Module1.ContentInsert.cs).</summary>
	internal static FindTextData* GetFindTextDataAt(std.bii* vector, ulong _Pos) => (FindTextData*)((long)(_Pos * 16UL) + *(long*)vector);

	internal static ulong BiiSize(std.bii* vector)
	{
		return (ulong)(((long*)vector)[1] - ((long*)vector)[0]) / 16;
	}

	/// <summary>Frees the matches.</summary>
	internal static void FreeBiiElements(std.bii* vector)
	{
		delete(*(void**)vector, BiiSize(vector) * 16);
		((long*)vector)[0] = ((long*)vector)[1] = ((long*)vector)[2] = 0;
	}

	/// <summary>Bit 0 of the flags also frees the 24-byte vector (moved from Module1.FormHandles.cs).</summary>
	internal static void* DeleteBii(std.bii* vector, uint flags)
	{
		FreeBiiElements(vector);
		if ((flags & 1u) != 0u)
		{
			delete(vector, 24ul);
		}
		return vector;
	}

	/// <summary>
	/// Every match of the text in the entities of the context, in page and entity order; a whole
	/// word has no letter, digit or underscore next to it; locked entities and those of locked
	/// layers are passed over when skipLocked is set.
	/// </summary>
	internal static std.bii* FindText(Document* doc, FindContext context, string text, bool matchCase, bool wholeWord, bool skipLocked)
	{
		List<FindTextData> found = new List<FindTextData>();
		PageViewController* view = NativeGlobals.ActiveViewController;
		int shownPage = view != null && view->GetDocument() == doc ? view->page.index : 0;
		StringComparison comparison = matchCase ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
		List<PageModel> pages = doc->Model.Pages;
		for (int p = 0; p < pages.Count; p++)
		{
			if (context == FindContext.kFindInPage && p != shownPage)
				continue;
			for (int i = 0; i < pages[p].Entities.Count; i++)
			{
				EntityModel e = pages[p].Entities[i];
				if (text.Length == 0 || (context == FindContext.kFindInSelection && !e.Selected) || (skipLocked && (e.Locked || (e.Layer != null && e.Layer.Locked))))
					continue;
				for (int at = e.Text.IndexOf(text, comparison); at >= 0; at = e.Text.IndexOf(text, at + 1, comparison))
					if (!wholeWord || (!IsWordChar(e.Text, at - 1) && !IsWordChar(e.Text, at + text.Length)))
					{
						found.Add(new FindTextData { page = p, entity = i, start = at, length = text.Length });
						at += text.Length - 1;
					}
			}
		}
		long* vector = (long*)@new(24);
		FindTextData* first = found.Count == 0 ? null : (FindTextData*)@new((ulong)found.Count * 16);
		for (int k = 0; k < found.Count; k++)
			first[k] = found[k];
		vector[0] = (long)first;
		vector[1] = vector[2] = (long)(first + found.Count);
		return (std.bii*)vector;
	}

	static bool IsWordChar(string text, int index)
	{
		return index >= 0 && index < text.Length && (char.IsLetterOrDigit(text[index]) || text[index] == '_');
	}

	/// <summary>
	/// Selects the match's entity alone, on its page in the active view when that shows the
	/// document; the observers of the selection hear of it.
	/// </summary>
	internal static void SelectFoundText(Document* doc, FindTextData* match)
	{
		List<PageModel> pages = doc->Model.Pages;
		FindTextData found = *match;
		PageViewController* view = NativeGlobals.ActiveViewController;
		ChangePageViewController(delegate
		{
			if (view != null && view->GetDocument() == doc)
				view->ShowPage(found.page);
			for (int p = 0; p < pages.Count; p++)
				for (int i = 0; i < pages[p].Entities.Count; i++)
					pages[p].Entities[i].Selected = p == found.page && i == found.entity;
		});
		RedrawDocument(doc);
	}

	/// <summary>
	/// Puts the replacement in place of the match at the index and takes the match out of the
	/// vector; the later matches in the same text move with the change of length.
	/// </summary>
	internal static void ReplaceFoundText(Document* doc, std.bii* vector, ulong index, string replacement)
	{
		FindTextData match = *GetFindTextDataAt(vector, index);
		EntityModel e = doc->Model.Pages[match.page].Entities[match.entity];
		e.Text = e.Text.Substring(0, match.start) + replacement + e.Text.Substring(match.start + match.length);
		for (ulong i = index + 1; i < BiiSize(vector); i++)
		{
			FindTextData* next = GetFindTextDataAt(vector, i);
			if (next->page == match.page && next->entity == match.entity)
				next->start += replacement.Length - match.length;
			*GetFindTextDataAt(vector, i - 1) = *next;
		}
		((long*)vector)[1] -= 16;
		DocumentChanged(doc);
	}
}
