// Stand-in for the native layout engine's dimension style bridge: the controller of the dimension
// style of the selection (DimensionStyleController, plain fields) and its UI wrapper
// (CSWrapperLayoutUI). Every change posts DimensionStyleChangedNotification, as the engine does
// when the selection's dimensions change.
using System;
using layout;

namespace layout
{
	/// <summary>The dimension style of the selection, held as plain fields.</summary>
	public struct DimensionStyleController
	{
		public enum CheckBoxState { kUnchecked, kIndeterminate, kChecked }

		public int scaleIndex, lengthPrecision, anglePrecision, leaderStyle;
		public int startOffsetType, endOffsetType, verticalAlignment, rotationAlignment;
		public int lengthUnits, lengthFormat, angleUnits;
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

		static void Changed()
		{
			Module1.PostNotification(Module1.GetNotificationCenter(), Module1.DimensionStyleChangedNotification, null);
		}

		/// <summary>A controller with the engine's default dimension style; freed by DeleteController.</summary>
		public static DimensionStyleController* NewController()
		{
			DimensionStyleController* c = (DimensionStyleController*)Module1.@new((ulong)sizeof(DimensionStyleController));
			*c = default(DimensionStyleController);
			c->hasShapes = c->editableLengthFormat = 1;
			c->lengthPrecision = 2;
			c->displayUnits = DimensionStyleController.CheckBoxState.kChecked;
			c->startOffsetLength = c->endOffsetLength = 0.125;
			c->leaderStyle = c->verticalAlignment = 1;
			c->rotationAlignment = 2;
			return c;
		}

		public static void DeleteController(DimensionStyleController* c) { Module1.delete(c, (ulong)sizeof(DimensionStyleController)); }

		public static int GetScaleIndex(DimensionStyleController* c) { return c->scaleIndex; }
		public static void SetScaleIndex(DimensionStyleController* c, int i) { c->scaleIndex = i; Changed(); }
		public static bool HasEditableLengthFormat(DimensionStyleController* c) { return c->editableLengthFormat != 0; }
		public static bool SupportsDisplayUnits(DimensionStyleController* c) { return c->editableLengthFormat != 0; }
		public static bool SupportsDisplayDashes(DimensionStyleController* c) { return c->editableLengthFormat != 0; }
		public static bool HasShapes(DimensionStyleController* c) { return c->hasShapes != 0; }
		public static DimensionStyleController.CheckBoxState GetDisplayUnitsState(DimensionStyleController* c) { return c->displayUnits; }
		public static DimensionStyleController.CheckBoxState GetDisplayDashesState(DimensionStyleController* c) { return c->displayDashes; }
		public static DimensionStyleController.CheckBoxState GetAutoScaleState(DimensionStyleController* c) { return c->autoScale; }
		public static int GetLengthUnits(DimensionStyleController* c) { return c->lengthUnits; }
		public static void SetLengthUnits(DimensionStyleController* c, int i) { c->lengthUnits = i; Changed(); }
		public static int GetLengthFormat(DimensionStyleController* c) { return c->lengthFormat; }
		public static void SetLengthFormat(DimensionStyleController* c, int i) { c->lengthFormat = i; Changed(); }
		public static int GetLengthPrecision(DimensionStyleController* c) { return c->lengthPrecision; }
		public static void SetLengthPrecision(DimensionStyleController* c, int i) { c->lengthPrecision = i; Changed(); }
		public static int GetAngleUnits(DimensionStyleController* c) { return c->angleUnits; }
		public static void SetAngleUnits(DimensionStyleController* c, int i) { c->angleUnits = i; Changed(); }
		public static int GetAnglePrecision(DimensionStyleController* c) { return c->anglePrecision; }
		public static void SetAnglePrecision(DimensionStyleController* c, int i) { c->anglePrecision = i; Changed(); }
		public static int GetLeaderStyle(DimensionStyleController* c) { return c->leaderStyle; }
		public static void SetLeaderStyle(DimensionStyleController* c, int i) { c->leaderStyle = i; Changed(); }
		public static int GetStartOffsetType(DimensionStyleController* c, bool fromSelection) { return c->startOffsetType; }
		public static void SetStartOffsetType(DimensionStyleController* c, int i) { c->startOffsetType = i; Changed(); }
		public static int GetEndOffsetType(DimensionStyleController* c, bool fromSelection) { return c->endOffsetType; }
		public static void SetEndOffsetType(DimensionStyleController* c, int i) { c->endOffsetType = i; Changed(); }
		public static double GetStartOffsetLength(DimensionStyleController* c, bool fromSelection) { return c->startOffsetLength; }
		public static void SetStartOffsetLength(DimensionStyleController* c, double length) { c->startOffsetLength = length; Changed(); }
		public static double GetEndOffsetLength(DimensionStyleController* c, bool fromSelection) { return c->endOffsetLength; }
		public static void SetEndOffsetLength(DimensionStyleController* c, double length) { c->endOffsetLength = length; Changed(); }
		public static int GetVerticalAlignment(DimensionStyleController* c) { return c->verticalAlignment; }
		public static void SetVerticalAlignment(DimensionStyleController* c, int i) { c->verticalAlignment = i; Changed(); }
		public static int GetRotationAlignment(DimensionStyleController* c) { return c->rotationAlignment; }
		public static void SetRotationAlignment(DimensionStyleController* c, int i) { c->rotationAlignment = i; Changed(); }
		public static void SetAutoScale(DimensionStyleController* c, bool on) { c->autoScale = State(on); Changed(); }
		public static void SetDisplayUnits(DimensionStyleController* c, bool on) { c->displayUnits = State(on); Changed(); }
		public static void SetDisplayDashes(DimensionStyleController* c, bool on) { c->displayDashes = State(on); Changed(); }

		/// <summary>The units, format and precision the dimension's lengths are shown in.</summary>
		public static dorviza.utils.UnitsInfo GetLengthUnitsInfo(DimensionStyleController* c)
		{
			dorviza.utils.UnitsInfo info;
			info.units = c->lengthUnits;
			info.format = c->lengthFormat;
			info.precision = c->lengthPrecision;
			return info;
		}
	}
}

internal static unsafe partial class Module1
{
	internal static readonly dorviza.NotificationId* DimensionStyleChangedNotification = dorviza.NotificationId.New("DimensionStyleChanged");
}
