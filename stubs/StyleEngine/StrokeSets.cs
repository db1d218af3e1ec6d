// Stand-in for the native style engine (continued): the stroke sets of a style document and the
// stroke collections. A stroke is a packed 32-bit SMBitmap of ink (black, coverage in alpha)
// whose width is its length and whose height is the stroke width.
using System;
using System.Collections.Generic;
using System.Linq;

internal unsafe partial class Module1
{
	static SMBitmap* NewBitmap(int width, int height)
	{
		SMBitmap* b = (SMBitmap*)@new((uint)sizeof(SMBitmap));
		b->width = width;
		b->height = height;
		b->bmp = @new((uint)(width * height * 4));
		return b;
	}

	// a straight stroke whose ends taper; the variant shifts the taper
	static IntPtr LineStroke(int length, int width, int variant)
	{
		SMBitmap* b = NewBitmap(Math.Max(length, 1), Math.Max(width, 1));
		uint* px = (uint*)b->bmp;
		double taper = 0.1 + 0.05 * (variant % 4);
		for (int x = 0; x < b->width; x++)
		{
			double t = Math.Min(x, b->width - 1 - x) / (taper * b->width);
			double half = b->height / 2.0 * Math.Min(1.0, 0.3 + t);
			for (int y = 0; y < b->height; y++)
				if (Math.Abs(y + 0.5 - b->height / 2.0) <= half)
					px[y * b->width + x] = 0xFF000000;
		}
		return (IntPtr)b;
	}

	// the same stroke, resampled to another width
	static IntPtr ScaleStroke(IntPtr stroke, int width)
	{
		SMBitmap* src = (SMBitmap*)stroke;
		SMBitmap* b = NewBitmap(src->width, Math.Max(width, 1));
		for (int y = 0; y < b->height; y++)
			for (int x = 0; x < b->width; x++)
				((uint*)b->bmp)[y * b->width + x] = ((uint*)src->bmp)[y * src->height / b->height * src->width + x];
		return (IntPtr)b;
	}

	// turns an image of dark strokes on light paper into ink
	static void ToInk(SMBitmap* b)
	{
		uint* px = (uint*)b->bmp;
		for (int i = 0; i < b->width * b->height; i++)
		{
			uint c = px[i];
			uint lum = (((c >> 16) & 0xFF) * 30 + ((c >> 8) & 0xFF) * 59 + (c & 0xFF) * 11) / 100;
			px[i] = (255 - lum) << 24;
		}
	}

	static void AddStrokes(StyleState state, IEnumerable<IntPtr> strokes)
	{
		foreach (IntPtr stroke in strokes)
		{
			int length = ((SMBitmap*)stroke)->width;
			if (!state.sets.ContainsKey(length))
				state.sets.Add(length, new List<IntPtr>());
			state.sets[length].Add(stroke);
			state.strokesPerSet = Math.Max(state.strokesPerSet, (uint)state.sets[length].Count);
		}
	}

	static int StrokeWidth(StyleState state)
	{
		return (int)state.values[(int)StyleParam.StrokeWidth];
	}

	internal static int SMDocument_GetSetCount(DocumentManager* mgr)
	{
		return Doc(mgr).state.sets.Count;
	}

	internal static uint SMDocument_GetStrokeCount(DocumentManager* mgr, int setIndex)
	{
		return (uint)Doc(mgr).state.sets.ElementAt(setIndex).Value.Count;
	}

	internal static int SMDocument_GetSetLength(DocumentManager* mgr, int setIndex)
	{
		return Doc(mgr).state.sets.ElementAt(setIndex).Key;
	}

	internal static SMBitmap* SMDocument_GetStroke(DocumentManager* mgr, int setIndex, uint strokeIndex)
	{
		return (SMBitmap*)Doc(mgr).state.sets.ElementAt(setIndex).Value[(int)strokeIndex];
	}

	internal static void SMDocument_DeleteSet(DocumentManager* mgr, int strokeLength)
	{
		if (Doc(mgr).state.sets.ContainsKey(strokeLength))
			Change(mgr, gm("Delete Stroke Set"), s => s.sets.Remove(strokeLength), 102);
	}

	// a new set of straight strokes in the current width
	internal static void SMDocument_AddSet(DocumentManager* mgr, int strokeLength)
	{
		if (strokeLength > 0 && !Doc(mgr).state.sets.ContainsKey(strokeLength))
			Change(mgr, gm("Add Stroke Set"), s =>
			{
				var strokes = new List<IntPtr>();
				for (int i = 0; i < Math.Max(s.strokesPerSet, 1u); i++)
					strokes.Add(LineStroke(strokeLength, StrokeWidth(s), i));
				s.sets.Add(strokeLength, strokes);
			}, 102);
	}

	internal static bool SMDocument_CanEraseStroke(DocumentManager* mgr, int strokeLength, int strokeId)
	{
		List<IntPtr> set;
		return Doc(mgr).state.sets.TryGetValue(strokeLength, out set) && strokeId >= 0 && strokeId < set.Count && set.Count > 1;
	}

	internal static void SMDocument_EraseStroke(DocumentManager* mgr, int strokeLength, int strokeId)
	{
		if (SMDocument_CanEraseStroke(mgr, strokeLength, strokeId))
			Change(mgr, gm("Erase Stroke"), s => s.sets[strokeLength].RemoveAt(strokeId), 102, 101);
	}

	internal static void SMDocument_SetStrokeWidth(DocumentManager* mgr, uint width, AdjustStrokeWidthMode mode)
	{
		Change(mgr, gm("Change Stroke Width"), s =>
		{
			s.values[(int)StyleParam.StrokeWidth] = width;
			if (mode == AdjustStrokeWidthMode.ASWM_ScaleExisting)
				foreach (var set in s.sets.Values)
					for (int i = 0; i < set.Count; i++)
						set[i] = ScaleStroke(set[i], (int)width);
		}, 103, 102);
	}

	// cuts longer sets, repeats the strokes of shorter ones
	internal static void SMDocument_SetStrokesPerSet(DocumentManager* mgr, uint numStrokes)
	{
		if (numStrokes > 0 && Doc(mgr).state.strokesPerSet != numStrokes)
			Change(mgr, gm("Change Strokes per Set"), s =>
			{
				s.strokesPerSet = numStrokes;
				foreach (var set in s.sets.Values)
				{
					if (set.Count > numStrokes)
						set.RemoveRange((int)numStrokes, set.Count - (int)numStrokes);
					for (int i = 0; set.Count < numStrokes; i++)
						set.Add(set[i]);
				}
			}, 102);
	}

	// ---- collections

	static StrokeCollection Collection(int id)
	{
		return s_collections.FirstOrDefault(c => c.id == id);
	}

	// a new collection of the images; toInk: they are dark strokes on light paper
	internal static int SMCollection_Add(ImageCollectionManager* mgr, string name, IEnumerable<IntPtr> images, bool canModify, bool toInk)
	{
		StrokeCollection c = new StrokeCollection { id = s_nextId++, name = name, canModify = canModify };
		c.native = (ImageCollection*)@new((uint)sizeof(ImageCollection));
		c.native->id = c.id;
		foreach (IntPtr image in images)
		{
			if (toInk)
				ToInk((SMBitmap*)image);
			c.images.Add(image);
		}
		s_collections.Add(c);
		Post(500, c.id);
		return c.id;
	}

	internal static ImageCollectionManager* SMApp_GetCollectionManager(SMApp* app)
	{
		return s_collectionManager;
	}

	internal static int SMCollection_GetCount(ImageCollectionManager* mgr)
	{
		return s_collections.Count;
	}

	internal static string SMCollection_GetName(ImageCollection* collection)
	{
		return Collection(collection->id).name;
	}

	internal static SMBitmap* SMCollection_GetImage(ImageCollection* collection, uint index)
	{
		return (SMBitmap*)Collection(collection->id).images[(int)index];
	}

	internal static bool SMCollection_IsUsed(ImageCollection* collection, DocumentManager* mgr)
	{
		return Doc(mgr).collections.Contains(collection->id);
	}

	internal static void SMCollection_Remove(ImageCollectionManager* mgr, int id)
	{
		StrokeCollection c = Collection(id);
		if (c == null)
			return;
		SMCollection_Disassociate(mgr, id);
		s_collections.Remove(c);
		Post(501, id);
	}

	internal static void SMCollection_Disassociate(ImageCollectionManager* mgr, int id)
	{
		foreach (StyleDocument doc in s_documents.Values)
			doc.collections.Remove(id);
		Post(101);
	}

	internal static ImageCollection* SMCollection_Find(ImageCollectionManager* mgr, int id)
	{
		StrokeCollection c = Collection(id);
		return c == null ? null : c.native;
	}

	internal static uint SMCollection_GetImageCount(ImageCollection* collection)
	{
		return (uint)Collection(collection->id).images.Count;
	}

	internal static void SMCollection_SetTags(ImageCollectionManager* mgr, int id, int tags)
	{
		Collection(id).tags = tags;
		Post(502, id);
	}

	internal static int SMCollection_GetTags(ImageCollectionManager* mgr, int id)
	{
		return Collection(id).tags;
	}

	internal static void SMCollection_GetInfo(ImageCollectionManager* mgr, int id, bool* canModify, bool* canRemove)
	{
		StrokeCollection c = Collection(id);
		*canModify = c != null && c.canModify;
		*canRemove = c != null;
	}

	// the whole collection, grouped by stroke length, goes into the document
	internal static void SMApp_AddCollectionToDocument(SMApp* app, int collectionId, int docId)
	{
		StrokeCollection c = Collection(collectionId);
		DocumentManager* mgr = SMApp_GetDocument(app, docId);
		if (c == null || mgr == null)
			return;
		Doc(mgr).collections.Add(collectionId);
		Change(mgr, gm("Add Collection"), s => AddStrokes(s, c.images), 102, 101);
	}

	internal static int SMApp_NewDocumentFromCollection(SMApp* app, int collectionId)
	{
		StyleState state = new StyleState();
		StrokeCollection c = Collection(collectionId);
		if (c != null)
			AddStrokes(state, c.images);
		int id = NewDocument(state);
		if (c != null)
			s_documents[id].collections.Add(collectionId);
		return id;
	}
}
