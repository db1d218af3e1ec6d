// Stand-in for the native layout engine's side of the inspectors: the notifications it posts when
// the active view controller or its selection changes (including making a scaled drawing), when the scale list or a 3D model changes and
// when rendering stops; and the names of its length units, formats, angle units, leader styles
// and dimension offset types.
using System;
using System.Windows.Forms;
using layout;

namespace layout
{
	public static partial class PreferenceConstants
	{
		/// <summary>The 3D model inspector's tag list: the column it is sorted by, and the order.</summary>
		public const int TagSortColumnInt = 20;
		public const int TagSortOrderInt = 21;
	}
}

internal static unsafe partial class Module1
{
	/// <summary>Posted before and after the active view controller, or its selection, changes.</summary>
	internal static readonly dorviza.NotificationId* PageViewControllerWillChangeNotification = dorviza.NotificationId.New("PageViewControllerWillChange");
	internal static readonly dorviza.NotificationId* PageViewControllerChangedNotification = dorviza.NotificationId.New("PageViewControllerChanged");
	/// <summary>Posted when the application's list of scales changes.</summary>
	internal static readonly dorviza.NotificationId* ScalesChangedNotification = dorviza.NotificationId.New("ScalesChanged");

	/// <summary>Indexes of UnitsInfo.units and UnitsInfo.format.</summary>
	internal static readonly string[] LengthUnitNames = { "Inches", "Feet", "Millimeters", "Centimeters", "Meters", "Points" };
	internal static readonly string[] LengthFormatNames = { "Decimal", "Architectural", "Engineering", "Fractional" };
	internal static readonly string[] AngleUnitNames = { "Degrees", "Radians" };
	internal static readonly string[] LeaderStyleNames = { "None", "Arrow", "Dot", "Slash" };
	internal static readonly string[] OffsetTypeNames = { "From shape", "Fixed length" };

	/// <summary>The view controller the user works in changes: observers hear before and after.</summary>
	internal static void SetActiveViewController(PageViewController* controller)
	{
		ChangePageViewController(delegate { NativeGlobals.ActiveViewController = controller; });
	}

	/// <summary>Makes the change, which observers hear of before and after.</summary>
	internal static void ChangePageViewController(Action change)
	{
		PostNotification(s_center, PageViewControllerWillChangeNotification, null);
		change();
		PostNotification(s_center, PageViewControllerChangedNotification, null);
	}

	/// <summary>Registers the handler for the notification until the control is disposed.</summary>
	internal static void ObserveWhileAlive(Control owner, dorviza.NotificationId* id, Action<object> handler)
	{
		IntPtr observer = (IntPtr)AddObserver(s_center, id, handler);
		owner.Disposed += delegate { RemoveObserver(s_center, (DotNetObserver*)observer); };
	}
}
