// Stand-in for the native layout engine's scales: the application's list of drawing scales and
// the scale controller of a view (the scaled-drawing settings of its selection).
using System.Collections.Generic;
using layout;

namespace layout
{
	/// <summary>Indexes into the scale list, the length formats and the length units.</summary>
	public struct ScaleUIController
	{
		public int scale, format, units;
		public byte scaled;
	}
}

internal static unsafe partial class Module1
{
	/// <summary>The application's scales, as "paper = model" text.</summary>
	internal static readonly List<string> Scales = new List<string> { "1:1", "1:2", "1:5", "1:10", "1:20", "1:50", "1:100" };

	/// <summary>The controller of the active view, or null.</summary>
	internal static PageViewController* ActiveViewController
	{
		get { return NativeGlobals.ActiveViewController; }
	}

	internal static ScaleUIController* GetScaleUIController(PageViewController* controller)
	{
		return &controller->scale;
	}

	/// <summary>The selection changed / will change.</summary>
	internal static void ScaleUISelectionChanged(ScaleUIController* controller) { }
	internal static void ScaleUISelectionWillChange(ScaleUIController* controller) { }

	/// <summary>Whether the selection can be made a scaled drawing.</summary>
	internal static bool CanMakeScaledDrawing(ScaleUIController* controller) { return controller->scaled == 0; }

	internal static void MakeScaledDrawing(ScaleUIController* controller) { ChangePageViewController(delegate { controller->scaled = 1; }); }

	internal static int GetSelectedScaleIndex(ScaleUIController* controller) { return controller->scale; }
	internal static int GetSelectedLengthFormatIndex(ScaleUIController* controller) { return controller->format; }
	internal static int GetSelectedLengthUnitsIndex(ScaleUIController* controller) { return controller->units; }
	internal static void SetSelectedScaleIndex(ScaleUIController* controller, int index) { controller->scale = index; }
	internal static void SetSelectedLengthFormatIndex(ScaleUIController* controller, int index) { controller->format = index; }
	internal static void SetSelectedLengthUnitsIndex(ScaleUIController* controller, int index) { controller->units = index; }
}
