// Stand-in for the native layout engine's 3D models (its renderer and model reader are not
// rebuilt): a model reference holds the view of one model on a page - scene, standard view,
// camera, render mode, line settings, shadows, fog and the tags with their overrides - and
// "renders" it by writing those settings as the text of its shape on the page. The model view is
// part of the document (a "model" record of its file: the model's path, scenes and tags with it).
// There is no model file reader and no selection tool, so a view's selection is the selected 3D
// model of its page, or else the page's first.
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
		public readonly bool ModelVisible;
		public readonly DashPattern ModelStipple;
		public bool Visible;
		public DashPattern Stipple;
		public double Width = 1, Scale = 1;
		public Color Color = Color.Black;

		/// <summary>A tag with the given dash style, or a folder when it has children.</summary>
		public SkpTag(string name, bool visible, int dashStyle, params SkpTag[] children)
		{
			Name = name;
			Children = children.Length > 0 ? new List<SkpTag>(children) : null;
			Visible = ModelVisible = visible;
			Stipple.style = ModelStipple.style = dashStyle;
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
				Visible = ModelVisible;
			if (dashes)
			{
				Stipple = ModelStipple;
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

	public partial class EntityModel
	{
		/// <summary>The 3D model view this shape shows, or null.</summary>
		public SkpModel Model;
	}

	/// <summary>The view of one 3D model on a page: the model's file, scenes and tags, and the view's settings.</summary>
	public unsafe class SkpModel
	{
		public static readonly string[] StandardViewNames = { "Current", "Top", "Bottom", "Front", "Back", "Left", "Right", "Iso", "Last Saved" };
		public static readonly string[] RenderModeNames = { "Vector", "Raster", "Hybrid" };

		public readonly string Path;
		public readonly List<string> Scenes;
		public readonly SkpTag Tags;
		public readonly EntityModel Entity;
		public readonly SkpModelRef* Ref;

		public int Scene, StandardView, RenderMode;
		public bool Ortho, ConstantSize, Locked, Shadows, Fog, OverrideFogColor, NeedsRender;
		public string Scale;
		public double DashWidth, DashScale;
		public DateTime ShadowTime;
		public Color FogColor;

		public SkpModel(string path, List<string> scenes, SkpTag tags, EntityModel entity)
		{
			Path = path;
			Scenes = scenes;
			Tags = tags;
			Entity = entity;
			entity.Model = this;
			Ref = SkpModelRef.New(this);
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

		/// <summary>Reads the selected model's file again (the stand-in reads none: it renders the model) and redraws it.</summary>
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
				foreach (PageModel p in controller->page.doc->Model.Pages)
					if (!page || p == controller->page.Model)
						foreach (EntityModel e in p.Entities)
							e.Model?.Render();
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

	/// <summary>The 3D model selected in the view: the selected one of its page, else the page's first; null when it has none.</summary>
	internal static SkpModelRef* GetSelectedModel(PageViewController* controller)
	{
		EntityModel e = controller->page.Model.Entities.Where(x => x.Model != null).OrderBy(x => !x.Selected).FirstOrDefault();
		return e == null ? null : e.Model.Ref;
	}
}
