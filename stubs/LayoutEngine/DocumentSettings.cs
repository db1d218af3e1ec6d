// Stand-in for the native layout engine's document settings and text edits that the document
// setup and text spacing screens use: a document's rendering options, the selection and the
// paragraph spacing of its entities, and the step that marks a document changed and redraws it.
using System.Collections.Generic;
using layout;

namespace layout
{
	/// <summary>
	/// Quality of viewports and images while editing and in output (0 low, 1 medium, 2 high);
	/// RenderMode (0 raster, 1 vector) is used for every model when OverrideRenderMode is set.
	/// </summary>
	public class RenderingSettings
	{
		public int ViewportEditQuality = 1, ImageEditQuality = 1, ViewportOutputQuality = 2, ImageOutputQuality = 2;
		public bool OverrideRenderMode;
		public int RenderMode;
	}

	public partial class DocumentModel
	{
		public RenderingSettings Rendering = new RenderingSettings();
	}

	/// <summary>
	/// Line spacing of a text: kind 0 single, 1 one and a half, 2 double, 3 fixed (fixedPoints);
	/// space before and after its paragraphs, in points.
	/// </summary>
	public struct TextSpacing
	{
		public int kind;
		public float fixedPoints, before, after;
	}

	public partial class EntityModel
	{
		public bool Selected;
		public TextSpacing Spacing;
	}
}

internal static unsafe partial class Module1
{
	/// <summary>Redraws the active view when it shows the document.</summary>
	internal static void RedrawDocument(Document* doc)
	{
		PageViewController* view = NativeGlobals.ActiveViewController;
		if (view != null && view->GetDocument() == doc)
			view->Redraw(false, false);
	}

	/// <summary>Marks the document changed and redraws it.</summary>
	internal static void DocumentChanged(Document* doc)
	{
		doc->SetModified();
		RedrawDocument(doc);
	}

	/// <summary>The selected entities with text on the view's page.</summary>
	static List<EntityModel> SelectedText(PageViewController* view)
	{
		return view->page.Model.Entities.FindAll(e => e.Selected && e.Text.Length > 0);
	}

	/// <summary>The spacing of the first selected text; false (and default spacing) when none is selected.</summary>
	internal static bool GetSelectionTextSpacing(PageViewController* view, TextSpacing* spacing)
	{
		List<EntityModel> texts = SelectedText(view);
		*spacing = texts.Count > 0 ? texts[0].Spacing : default(TextSpacing);
		return texts.Count > 0;
	}

	/// <summary>Gives every selected text the spacing.</summary>
	internal static void SetSelectionTextSpacing(PageViewController* view, TextSpacing* spacing)
	{
		foreach (EntityModel e in SelectedText(view))
			e.Spacing = *spacing;
		DocumentChanged(view->GetDocument());
	}
}
