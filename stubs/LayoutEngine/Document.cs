// Stand-in for the native layout engine's document: an in-memory document of pages, layers and
// entities with text. The native types the app holds pointers to (Document, PageInfo, Page,
// Entity, PageViewController) are unmanaged structs; each Document keeps a handle to its managed
// DocumentModel, which holds the content (and, in memory that doesn't move, the document's page
// info and units, so that a model read from a file keeps them in the document opened on it).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace layout
{
	public class LayerModel
	{
		public string Name;
		public bool Visible = true, Locked;
		public LayerModel(string name) { Name = name; }
	}

	/// <summary>A shape on a page: its bounds in inches and its text (empty for a plain shape).</summary>
	public partial class EntityModel
	{
		public LayerModel Layer;
		public RectangleF Bounds;
		public string Text = "";
		public bool Locked;
	}

	public class PageModel
	{
		public string Name;
		public List<EntityModel> Entities = new List<EntityModel>();
		public PageModel(string name) { Name = name; }
	}

	/// <summary>The content of a document.</summary>
	public unsafe partial class DocumentModel
	{
		/// <summary>The native document's page info and units, which stay with the content.</summary>
		internal readonly PageInfo* PageInfoP = (PageInfo*)Marshal.AllocHGlobal(sizeof(PageInfo));
		internal readonly dorviza.utils.LengthInfo* LengthInfoP = (dorviza.utils.LengthInfo*)Marshal.AllocHGlobal(sizeof(dorviza.utils.LengthInfo));
		public string Path;
		public bool Modified;
		public SizeF PageSize = new SizeF(11f, 8.5f);
		public List<PageModel> Pages = new List<PageModel>();
		public List<LayerModel> Layers = new List<LayerModel>();
		public GridSettings Grid = new GridSettings();

		/// <summary>A new document has one page and one layer.</summary>
		public DocumentModel()
		{
			*PageInfoP = default(PageInfo);
			PageInfoP->SetFadeAmount(0.5f);
			*LengthInfoP = default(dorviza.utils.LengthInfo);
			LengthInfoP->info.precision = 2;
			Pages.Add(new PageModel("Page 1"));
			Layers.Add(new LayerModel("Default"));
		}

		public string Title
		{
			get { return Path == null ? "Untitled" : System.IO.Path.GetFileNameWithoutExtension(Path); }
		}
	}

	public struct PageInfo
	{
		private float fade_;
		private byte dim_;

		public float GetFadeAmount() { return fade_; }
		public void SetFadeAmount(float fade) { fade_ = fade; }
		public bool IsDimEnabled() { return dim_ != 0; }
		public void SetDimEnabled(bool dim) { dim_ = (byte)(dim ? 1 : 0); }
	}

	public unsafe struct Document
	{
		private IntPtr model_;

		/// <summary>A native document over the given content; freed by Delete.</summary>
		public static Document* New(DocumentModel model)
		{
			Document* doc = (Document*)Marshal.AllocHGlobal(sizeof(Document));
			doc->model_ = GCHandle.ToIntPtr(GCHandle.Alloc(model));
			return doc;
		}

		public static void Delete(Document* doc)
		{
			GCHandle.FromIntPtr(doc->model_).Free();
			Marshal.FreeHGlobal((IntPtr)doc);
		}

		public DocumentModel Model
		{
			get { return (DocumentModel)GCHandle.FromIntPtr(model_).Target; }
		}

		public PageInfo* GetPageInfo()
		{
			return Model.PageInfoP;
		}

		public void SetModified() { Model.Modified = true; }
	}

	/// <summary>A page of a document, by index.</summary>
	public unsafe struct Page
	{
		public Document* doc;
		public int index;

		public PageModel Model
		{
			get { return doc->Model.Pages[index]; }
		}
	}

	/// <summary>An entity of a page, by index.</summary>
	public unsafe struct Entity
	{
		public Page page;
		public int index;

		public EntityModel Model
		{
			get { return page.Model.Entities[index]; }
		}
	}

	/// <summary>
	/// The controller of one view of a document: the page it shows, its scale settings, and the
	/// control that draws it.
	/// </summary>
	public unsafe struct PageViewController
	{
		public Page page;
		public ScaleUIController scale;
		private IntPtr control_;

		public static PageViewController* New(Document* doc, Control control)
		{
			PageViewController* pvc = (PageViewController*)Marshal.AllocHGlobal(sizeof(PageViewController));
			*pvc = default(PageViewController);
			pvc->page.doc = doc;
			pvc->control_ = GCHandle.ToIntPtr(GCHandle.Alloc(control));
			return pvc;
		}

		public static void Delete(PageViewController* pvc)
		{
			GCHandle.FromIntPtr(pvc->control_).Free();
			Marshal.FreeHGlobal((IntPtr)pvc);
		}

		public Document* GetDocument() { return page.doc; }

		public Page* GetPage()
		{
			fixed (Page* p = &page) return p;
		}

		/// <summary>Shows the document's page at the index in the view's control.</summary>
		public void ShowPage(int index)
		{
			page.index = index;
			fixed (Page* p = &page) ((PagePanel)GCHandle.FromIntPtr(control_).Target).SetPage(p);
		}

		/// <summary>Repaints the view's control.</summary>
		public void Redraw(bool now, bool all)
		{
			Control c = (Control)GCHandle.FromIntPtr(control_).Target;
			c.Invalidate();
			if (now)
				c.Update();
		}
	}
}

internal static unsafe partial class Module1
{
	/// <summary>The number of pages of the document.</summary>
	internal static uint GetPageCount(layout.Document* doc)
	{
		return (uint)doc->Model.Pages.Count;
	}
}
