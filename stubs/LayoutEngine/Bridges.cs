// Stand-in for the bridge classes between the layout app and the native engine: the dimension
// style controller and its UI wrapper (CSWrapperLayoutUI), the engine's globals (NativeGlobals,
// LayoutGlobals), the native allocator (NativeModule) and the web engine (WebEngineModule, WebView).
using System;
using System.Runtime.InteropServices;
using common_skia;
using dorviza.webengine;

namespace layout
{
	/// <summary>The dimension style of the selection, held as plain fields.</summary>
	public struct DimensionStyleController
	{
		public enum CheckBoxState { kUnchecked, kIndeterminate, kChecked }

		public int scaleIndex, lengthPrecision, anglePrecision, leaderStyle;
		public int startOffsetType, endOffsetType, verticalAlignment, rotationAlignment;
		public double startOffsetLength, endOffsetLength;
		public CheckBoxState displayUnits, displayDashes, autoScale;
		public byte hasShapes, editableLengthFormat;
	}

	public static unsafe class CSWrapperLayoutUI
	{
		static DimensionStyleController.CheckBoxState State(bool on)
		{
			return on ? DimensionStyleController.CheckBoxState.kChecked : DimensionStyleController.CheckBoxState.kUnchecked;
		}

		public static int GetScaleIndex(DimensionStyleController* c) { return c->scaleIndex; }
		public static void SetScaleIndex(DimensionStyleController* c, int i) { c->scaleIndex = i; }
		public static bool HasEditableLengthFormat(DimensionStyleController* c) { return c->editableLengthFormat != 0; }
		public static bool SupportsDisplayUnits(DimensionStyleController* c) { return c->editableLengthFormat != 0; }
		public static bool SupportsDisplayDashes(DimensionStyleController* c) { return c->editableLengthFormat != 0; }
		public static bool HasShapes(DimensionStyleController* c) { return c->hasShapes != 0; }
		public static DimensionStyleController.CheckBoxState GetDisplayUnitsState(DimensionStyleController* c) { return c->displayUnits; }
		public static DimensionStyleController.CheckBoxState GetDisplayDashesState(DimensionStyleController* c) { return c->displayDashes; }
		public static DimensionStyleController.CheckBoxState GetAutoScaleState(DimensionStyleController* c) { return c->autoScale; }
		public static void SetLengthPrecision(DimensionStyleController* c, int i) { c->lengthPrecision = i; }
		public static void SetAnglePrecision(DimensionStyleController* c, int i) { c->anglePrecision = i; }
		public static void SetLeaderStyle(DimensionStyleController* c, int i) { c->leaderStyle = i; }
		public static void SetStartOffsetType(DimensionStyleController* c, int i) { c->startOffsetType = i; }
		public static void SetEndOffsetType(DimensionStyleController* c, int i) { c->endOffsetType = i; }
		public static int GetStartOffsetType(DimensionStyleController* c, bool fromSelection) { return c->startOffsetType; }
		public static double GetStartOffsetLength(DimensionStyleController* c, bool fromSelection) { return c->startOffsetLength; }
		public static double GetEndOffsetLength(DimensionStyleController* c, bool fromSelection) { return c->endOffsetLength; }
		public static void SetStartOffsetLength(DimensionStyleController* c, double length) { c->startOffsetLength = length; }
		public static void SetEndOffsetLength(DimensionStyleController* c, double length) { c->endOffsetLength = length; }
		public static void SetVerticalAlignment(DimensionStyleController* c, int i) { c->verticalAlignment = i; }
		public static void SetRotationAlignment(DimensionStyleController* c, int i) { c->rotationAlignment = i; }
		public static void SetAutoScale(DimensionStyleController* c, bool on) { c->autoScale = State(on); }
		public static void SetDisplayUnits(DimensionStyleController* c, bool on) { c->displayUnits = State(on); }
		public static void SetDisplayDashes(DimensionStyleController* c, bool on) { c->displayDashes = State(on); }
	}

	public static unsafe class NativeGlobals
	{
		/// <summary>The controller of the active document window's view, or null.</summary>
		public static PageViewController* ActiveViewController;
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

		/// <summary>3D model rendering: the stand-in has no renderer, so these only redraw.</summary>
		public static void RelinkModel(PageViewController* controller) { controller->Redraw(false, false); }
		public static void UpdateModelReference() { RenderModels(false, false); }
		public static void RenderModels(bool page, bool now)
		{
			if (CurrentPageViewController != null)
				CurrentPageViewController->Redraw(now, page);
		}
		public static bool GetAutoRender() { return s_autoRender; }
		public static void SetAutoRender(bool on) { s_autoRender = on; }
	}

	public static unsafe class NativeModule
	{
		public static void* New(ulong size) { return Module1.@new(size); }
		public static void Delete(void* p, ulong size) { Module1.delete(p, size); }
		public static CanvasSkia* ConstructCanvasSkia(CanvasSkia* memory) { return memory; }
	}

	/// <summary>The web engine: the stand-in shows no pages.</summary>
	public static unsafe class WebEngineModule
	{
		public static void webgine_destroy_module(WebView* view) { }
		public static void webgine_OnWindowSizeChanged(WebView* view, int x, int y, int width, int height) { }
	}
}

namespace dorviza.webengine
{
	public unsafe struct WebView
	{
		public int x, y, width, height;

		public static void WebViewSetLocation(WebView* view, int x, int y, int width, int height)
		{
			view->x = x; view->y = y; view->width = width; view->height = height;
		}
	}
}
