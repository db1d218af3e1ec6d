// Stand-in for the native layout engine's 3D models (its renderer and model reader are not
// rebuilt): a model reference holds the view of one model on a page - scene, standard view,
// camera, render mode, line settings, shadows, fog and the tags with their overrides - and
// "renders" it by writing those settings as the text of its shape on the page. There is no model
// file reader and no selection tool, so a view's selection is the 3D model of its page, which the
// stand-in places there (a small fixed model) the first time the view is asked for it.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using layout;

namespace layout
{
	/// <summary>The view's overrides of a tag: pid first (TagTreeListItem.GetPid reads it), then the tag.</summary>
	public struct TagOverrides
	{
		public long pid;
		private IntPtr tag_;

		public static unsafe TagOverrides* New(long pid, SkpTag tag)
		{
			TagOverrides* o = (TagOverrides*)Marshal.AllocHGlobal(sizeof(TagOverrides));
			o->pid = pid;
			o->tag_ = GCHandle.ToIntPtr(GCHandle.Alloc(tag));
			return o;
		}

		public SkpTag Tag
		{
			get { return (SkpTag)GCHandle.FromIntPtr(tag_).Target; }
		}
	}

	/// <summary>A tag or tag folder of a model: the model's visibility and line style, and the view's.</summary>
	public unsafe class SkpTag
	{
		static long s_nextPid;

		public readonly string Name;
		public readonly List<SkpTag> Children;
		public readonly TagOverrides* Overrides;
		readonly bool m_modelVisible;
		readonly DashPattern m_modelStipple;
		public bool Visible;
		public DashPattern Stipple;
		public double Width = 1, Scale = 1;
		public Color Color = Color.Black;

		/// <summary>A tag with the given dash style, or a folder when it has children.</summary>
		public SkpTag(string name, bool visible, int dashStyle, params SkpTag[] children)
		{
			Name = name;
			Children = children.Length > 0 ? new List<SkpTag>(children) : null;
			Visible = m_modelVisible = visible;
			Stipple.style = m_modelStipple.style = dashStyle;
			Overrides = TagOverrides.New(++s_nextPid, this);
		}

		public bool IsFolder
		{
			get { return Children != null; }
		}

		/// <summary>Gives this tag and those below it the model's visibility and/or line style again.</summary>
		public void Reset(bool visibility, bool dashes)
		{
			if (visibility)
				Visible = m_modelVisible;
			if (dashes)
			{
				Stipple = m_modelStipple;
				Width = Scale = 1;
			}
			if (Children != null)
				foreach (SkpTag child in Children)
					child.Reset(visibility, dashes);
		}

		public IEnumerable<SkpTag> All()
		{
			return new[] { this }.Concat(Children == null ? Enumerable.Empty<SkpTag>() : Children.SelectMany(c => c.All()));
		}
	}

	/// <summary>The view of one 3D model on a page.</summary>
	public class SkpModel
	{
		public static readonly string[] StandardViewNames = { "Current", "Top", "Bottom", "Front", "Back", "Left", "Right", "Iso", "Last Saved" };
		public static readonly string[] RenderModeNames = { "Vector", "Raster", "Hybrid" };

		public string Path = "House.skp";
		public readonly List<string> Scenes = new List<string> { "Scene 1", "Scene 2", "Scene 3" };
		public readonly SkpTag Tags = new SkpTag("", true, 0,
			new SkpTag("Untagged", true, 0),
			new SkpTag("Walls", true, 0, new SkpTag("Exterior", true, 0), new SkpTag("Interior", true, 0)),
			new SkpTag("Roof", true, 0),
			new SkpTag("Hidden lines", false, 1),
			new SkpTag("Furniture", true, 2));
		public readonly EntityModel Entity = new EntityModel { Bounds = new RectangleF(1, 1, 4.5f, 2.5f) };

		public int Scene, StandardView, RenderMode;
		public bool Ortho, ConstantSize, Locked, Shadows, Fog, OverrideFogColor, NeedsRender;
		public string Scale;
		public double DashWidth, DashScale;
		public DateTime ShadowTime;
		public Color FogColor;

		public SkpModel()
		{
			ResetAll();
			Render();
		}

		public void ResetCamera()
		{
			Scene = StandardView = 0;
			Ortho = ConstantSize = false;
			Scale = "1:100";
		}

		public void ResetEffects()
		{
			Shadows = Fog = OverrideFogColor = false;
			ShadowTime = new DateTime(2002, 11, 8, 13, 30, 0);
			FogColor = Color.White;
		}

		public void ResetAll()
		{
			ResetCamera();
			ResetEffects();
			RenderMode = 0;
			DashWidth = DashScale = 1;
			Tags.Reset(true, true);
		}

		/// <summary>A setting changed: with auto-render on the model renders at once, else when asked.</summary>
		public void Changed()
		{
			NeedsRender = true;
			if (LayoutGlobals.GetAutoRender())
				Render();
		}

		/// <summary>Shows the model's settings on its shape.</summary>
		public void Render()
		{
			Entity.Text = Path + "\n" + Scenes[Scene] + ", " + StandardViewNames[StandardView]
				+ (Ortho ? ", orthographic " + Scale : ", perspective") + (ConstantSize ? ", constant size" : "")
				+ "\n" + RenderModeNames[RenderMode] + ", lines " + DashWidth + " x " + DashScale
				+ (Shadows ? "\nShadows " + ShadowTime.ToString("MMM d HH:mm") : "") + (Fog ? "\nFog " + (OverrideFogColor ? FogColor.Name : "") : "")
				+ "\nTags: " + string.Join(", ", Tags.All().Where(t => !t.IsFolder && t.Visible).Select(t => t.Name + (t.Stipple.style != 0 ? " (dashed)" : "")));
			NeedsRender = false;
		}
	}

	/// <summary>The engine's reference to a model placed on a page.</summary>
	public struct SkpModelRef
	{
		private IntPtr model_;

		public static unsafe SkpModelRef* New(SkpModel model)
		{
			SkpModelRef* r = (SkpModelRef*)Marshal.AllocHGlobal(sizeof(SkpModelRef));
			r->model_ = GCHandle.ToIntPtr(GCHandle.Alloc(model));
			return r;
		}

		public SkpModel Model
		{
			get { return (SkpModel)GCHandle.FromIntPtr(model_).Target; }
		}
	}

	public static unsafe class LayoutGlobals
	{
		public const int InspectorCollapsedHeight = 20;
		public const int InspectorChromeHeight = 24;
		public const int ExpandedTagsMinHeight = 120;

		static bool s_autoRender = true;

		public static PageViewController* CurrentPageViewController
		{
			get { return NativeGlobals.ActiveViewController; }
		}

		/// <summary>Reads the selected model's file again (the stand-in's model is fixed) and redraws it.</summary>
		public static void RelinkModel(PageViewController* controller)
		{
			SkpModelRef* model = Module1.GetSelectedModel(controller);
			model->Model.Render();
			controller->Redraw(false, false);
			Module1.PostNotification(Module1.GetNotificationCenter(), Module1.ModelChangedNotification, null);
		}

		public static void UpdateModelReference()
		{
			if (CurrentPageViewController != null)
				RelinkModel(CurrentPageViewController);
		}

		/// <summary>Renders the models of the current page (or document) that wait for it.</summary>
		public static void RenderModels(bool page, bool now)
		{
			PageViewController* controller = CurrentPageViewController;
			if (controller != null)
			{
				foreach (KeyValuePair<PageModel, IntPtr> m in Module1.s_models)
					if (page ? m.Key == controller->page.Model : controller->page.doc->Model.Pages.Contains(m.Key))
						((SkpModelRef*)m.Value)->Model.Render();
				controller->Redraw(now, page);
			}
			Module1.PostNotification(Module1.GetNotificationCenter(), Module1.RenderStoppedNotification, null);
		}

		public static bool GetAutoRender() { return s_autoRender; }

		public static void SetAutoRender(bool on)
		{
			s_autoRender = on;
			Module1.PostNotification(Module1.GetNotificationCenter(), Module1.AutoRenderChangedNotification, null);
		}
	}
}

internal static unsafe partial class Module1
{
	internal static readonly dorviza.NotificationId* ModelChangedNotification = dorviza.NotificationId.New("ModelChanged");
	internal static readonly dorviza.NotificationId* RenderStoppedNotification = dorviza.NotificationId.New("RenderStopped");
	internal static readonly dorviza.NotificationId* AutoRenderChangedNotification = dorviza.NotificationId.New("AutoRenderChanged");

	internal static readonly Dictionary<PageModel, IntPtr> s_models = new Dictionary<PageModel, IntPtr>();

	/// <summary>The 3D model selected in the view: its page's model, placed there on first use.</summary>
	internal static SkpModelRef* GetSelectedModel(PageViewController* controller)
	{
		PageModel page = controller->page.Model;
		IntPtr model;
		if (!s_models.TryGetValue(page, out model))
		{
			SkpModel skp = new SkpModel();
			page.Entities.Add(skp.Entity);
			model = (IntPtr)SkpModelRef.New(skp);
			s_models.Add(page, model);
			controller->Redraw(false, true);
		}
		return (SkpModelRef*)model;
	}
}
