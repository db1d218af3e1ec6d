// Stand-in for the native style engine behind Module1.*: the application object and its event
// queue, the style documents (settings, stroke sets, undo/redo, dirty state, file name) and the
// stroke collections. Events go back to the managed side through StyleMakerMain.OnUIMEvent.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

// the style settings that the engine keeps as numbers
public enum StyleParam { DropOutLength, FadeOutFactor, UseHalo, HaloLength, UseExtensions, ExtensionLength, AccentedProfiles, ProfileWidth, DepthCueing, DepthCueLevels, StrokeWidth, Count }

internal unsafe partial class Module1
{
	// what undo and redo swap: the settings and the stroke sets (stroke length -> strokes)
	internal class StyleState
	{
		public double[] values = { 0.0, 1.5, 0, 0, 0, 5, 0, 3, 0, 3, 16 };
		public uint color;
		public string name = "--";
		public uint strokesPerSet;
		public SortedDictionary<int, List<IntPtr>> sets = new SortedDictionary<int, List<IntPtr>>();

		public StyleState Clone()
		{
			StyleState s = (StyleState)MemberwiseClone();
			s.values = (double[])values.Clone();
			s.sets = new SortedDictionary<int, List<IntPtr>>();
			foreach (var set in sets)
				s.sets.Add(set.Key, new List<IntPtr>(set.Value));
			return s;
		}
	}

	internal class StyleDocument
	{
		public int id;
		public DocumentManager* mgr;
		public StyleState state = new StyleState();
		public Stack<KeyValuePair<string, StyleState>> undo = new Stack<KeyValuePair<string, StyleState>>();
		public Stack<KeyValuePair<string, StyleState>> redo = new Stack<KeyValuePair<string, StyleState>>();
		public bool dirty;
		public string fileName = "";
		public HashSet<int> collections = new HashSet<int>();
	}

	internal class StrokeCollection
	{
		public int id;
		public ImageCollection* native;
		public string name;
		public List<IntPtr> images = new List<IntPtr>();
		public int tags;
		public bool canModify;
	}

	static SMApp* s_app;
	static ImageCollectionManager* s_collectionManager;
	static readonly List<IntPtr> s_receivers = new List<IntPtr>();
	static readonly Dictionary<object, IntPtr> s_proxies = new Dictionary<object, IntPtr>();
	static readonly Queue<SMEvent> s_events = new Queue<SMEvent>();
	static readonly Dictionary<int, StyleDocument> s_documents = new Dictionary<int, StyleDocument>();
	static readonly List<StrokeCollection> s_collections = new List<StrokeCollection>();
	static readonly IntPtr[] s_strings = new IntPtr[16];
	static int s_nextString;
	static int s_nextId = 1;

	internal static void* @new(uint size)
	{
		byte* p = (byte*)Marshal.AllocHGlobal((int)size);
		// The new block is set to zero byte by byte in this stub, unlike C++ operator new, which
		// leaves the storage it returns uninitialized.
		for (uint i = 0; i < size; i++)
			p[i] = 0;
		return p;
	}

	internal static void delete(void* p)
	{
		Marshal.FreeHGlobal((IntPtr)p);
	}

	// ---- application and events

	internal static SMApp* SMApp_Get()
	{
		if (s_app == null)
		{
			s_app = (SMApp*)@new((uint)sizeof(SMApp));
			s_collectionManager = (ImageCollectionManager*)@new((uint)sizeof(ImageCollectionManager));
			StyleDocument none = new StyleDocument();
			none.mgr = (DocumentManager*)@new((uint)sizeof(DocumentManager));
			s_documents.Add(0, none);
		}
		return s_app;
	}

	internal static void SMApp_Start()
	{
		SMApp_Get();
	}

	internal static bool ny()
	{
		// no licence is ever valid here, so the engine runs in evaluation mode
		return true;
	}

	internal static void* SMApp_GetCursor(uint cursorId)
	{
		Cursor[] cursors = { Cursors.Default, Cursors.WaitCursor, Cursors.Hand, Cursors.Cross, Cursors.No };
		return (void*)cursors[cursorId < cursors.Length ? cursorId : 0].Handle;
	}

	internal static UIManagerProxy* SMProxy_Init(UIManagerProxy* self, style_maker.UIManager mgr)
	{
		self->uiManager = (long)GCHandle.ToIntPtr(GCHandle.Alloc(mgr));
		s_proxies[mgr] = (IntPtr)self;
		return self;
	}

	// the proxy that SMProxy_Init built for a manager, null if none
	internal static UIManagerProxy* SMProxy_Of(style_maker.UIManager mgr)
	{
		IntPtr p;
		return s_proxies.TryGetValue(mgr, out p) ? (UIManagerProxy*)p : null;
	}

	internal static void SMApp_SetEventReceiver(SMApp* app, EventHandler* receiver, bool add)
	{
		s_receivers.Remove((IntPtr)receiver);
		if (add)
			s_receivers.Add((IntPtr)receiver);
		else
			foreach (var proxy in s_proxies.Where(p => p.Value == (IntPtr)receiver).ToList())
				s_proxies.Remove(proxy.Key);
	}

	static void Post(int id, int collectionId = 0)
	{
		s_events.Enqueue(new SMEvent { id = id, collectionId = collectionId });
	}

	// delivers the queued events to every receiver
	internal static void SMApp_DispatchEvents(SMApp* app)
	{
		while (s_events.Count > 0)
		{
			SMEvent e = s_events.Dequeue();
			foreach (IntPtr receiver in s_receivers.ToArray())
			{
				bool handled = false;
				style_maker.StyleMakerMain.OnUIMEvent((UIManagerProxy*)receiver, &e, &handled);
			}
		}
	}

	// a native wide string that stays valid for the next 15 calls
	static std.wstring* Wide(string s)
	{
		std.wstring* w = (std.wstring*)s_strings[s_nextString];
		if (w == null)
			s_strings[s_nextString] = (IntPtr)(w = (std.wstring*)@new((uint)sizeof(std.wstring)));
		else
			delete(w->ptr);
		s_nextString = (s_nextString + 1) % s_strings.Length;
		fixed (char* chars = s)
			return style_maker.ManagedCppWrapper.AssignWString(w, (ushort*)chars);
	}

	// ---- documents

	static StyleDocument Doc(DocumentManager* mgr)
	{
		return s_documents[mgr->document];
	}

	internal static int NewDocument(StyleState state)
	{
		SMApp_Get();
		StyleDocument doc = new StyleDocument { id = s_nextId++, state = state };
		doc.mgr = (DocumentManager*)@new((uint)sizeof(DocumentManager));
		doc.mgr->document = doc.mgr->undoManager = doc.id;
		s_documents.Add(doc.id, doc);
		Post(100);
		return doc.id;
	}

	// records the undo step, then changes the document
	static void Change(DocumentManager* mgr, string operation, Action<StyleState> change, params int[] events)
	{
		StyleDocument doc = Doc(mgr);
		doc.undo.Push(new KeyValuePair<string, StyleState>(operation, doc.state.Clone()));
		doc.redo.Clear();
		change(doc.state);
		doc.dirty = true;
		foreach (int e in events)
			Post(e);
	}

	internal static int SMApp_NewDocument(SMApp* app)
	{
		return NewDocument(new StyleState());
	}

	internal static void SMApp_ReleaseDocument(SMApp* app, int docId)
	{
		StyleDocument doc;
		if (docId == 0 || !s_documents.TryGetValue(docId, out doc))
			return;
		s_documents.Remove(docId);
		delete(doc.mgr);
	}

	internal static DocumentManager* SMApp_GetDocument(SMApp* app, int docId)
	{
		StyleDocument doc;
		return s_documents.TryGetValue(docId, out doc) ? doc.mgr : null;
	}

	internal static bool SMDocument_IsDirty(int docHandle)
	{
		return s_documents[docHandle].dirty;
	}

	internal static std.wstring* SMDocument_GetTitle(int docHandle)
	{
		string file = s_documents[docHandle].fileName;
		return Wide(file.Length == 0 ? gm("Untitled") : System.IO.Path.GetFileNameWithoutExtension(file));
	}

	internal static std.wstring* SMDocument_GetFileName(DocumentManager* mgr)
	{
		return Wide(Doc(mgr).fileName);
	}

	internal static void SMDocument_ResetDirty(DocumentManager* mgr)
	{
		Doc(mgr).dirty = false;
	}

	internal static bool SMDocument_CanUndo(DocumentManager* mgr)
	{
		return Doc(mgr).undo.Count > 0;
	}

	internal static bool SMDocument_CanRedo(DocumentManager* mgr)
	{
		return Doc(mgr).redo.Count > 0;
	}

	static void Swap(StyleDocument doc, Stack<KeyValuePair<string, StyleState>> from, Stack<KeyValuePair<string, StyleState>> to)
	{
		var step = from.Pop();
		to.Push(new KeyValuePair<string, StyleState>(step.Key, doc.state));
		doc.state = step.Value;
		doc.dirty = true;
		Post(103);
		Post(102);
	}

	internal static void SMDocument_Undo(DocumentManager* mgr)
	{
		StyleDocument doc = Doc(mgr);
		if (doc.undo.Count > 0)
			Swap(doc, doc.undo, doc.redo);
	}

	internal static void SMDocument_Redo(DocumentManager* mgr)
	{
		StyleDocument doc = Doc(mgr);
		if (doc.redo.Count > 0)
			Swap(doc, doc.redo, doc.undo);
	}

	internal static std.wstring* SMDocument_GetUndoName(int undoManager)
	{
		var undo = s_documents[undoManager].undo;
		return Wide(undo.Count > 0 ? undo.Peek().Key : "");
	}

	internal static std.wstring* SMDocument_GetRedoName(int undoManager)
	{
		var redo = s_documents[undoManager].redo;
		return Wide(redo.Count > 0 ? redo.Peek().Key : "");
	}

	// ---- style settings

	internal static uint SMStyle_GetColor(DocumentManager* mgr)
	{
		return Doc(mgr).state.color;
	}

	internal static double SMStyle_Get(DocumentManager* mgr, StyleParam param)
	{
		return Doc(mgr).state.values[(int)param];
	}

	static readonly string[] s_paramNames = { "Drop-Out Length", "Fade-Out Factor", "Halo", "Halo Length", "Extensions",
		"Extension Length", "Accented Profiles", "Profile Width", "Depth Cueing", "Depth Cue Levels", "Stroke Width" };

	internal static void SMStyle_Set(DocumentManager* mgr, StyleParam param, double value)
	{
		if (Doc(mgr).state.values[(int)param] != value)
			Change(mgr, gm("Change " + s_paramNames[(int)param]), s => s.values[(int)param] = value);
	}

	internal static void SMStyle_SetColor(DocumentManager* mgr, uint color)
	{
		if (Doc(mgr).state.color != color)
			Change(mgr, gm("Change Stroke Color"), s => s.color = color);
	}

	internal static std.wstring* SMStyle_GetName(DocumentManager* mgr)
	{
		return Wide(Doc(mgr).state.name);
	}

	internal static void SMStyle_SetName(DocumentManager* mgr, std.wstring* name)
	{
		string text = new string(name->ptr);
		if (Doc(mgr).state.name != text)
			Change(mgr, gm("Change Style Name"), s => s.name = text, 104);
	}
}
