using System.Drawing;
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// The window pointer is not used; the main form closes its own welcome window.
	/// </summary>
	internal static unsafe void CloseWelcomeFilesWindow(layout.LOWelcomeFilesWin* window)
	{
		layout.MainForm.CloseWelcomeWindow();
	}

	/// <summary>
	/// Allocates a 208-byte block and builds the copy in it from source through akjx, returning it
	/// as the interface pointer, or null if allocation gave null.
	/// </summary>
	internal static unsafe dorviza.action_manager.IActionMD* CloneMessageAction(dorviza.action_manager.CMessageActionMD* source)
	{
		dorviza.action_manager.CMessageActionMD* copy = (dorviza.action_manager.CMessageActionMD*)@new(208ul);
		bool constructed = false;
		dorviza.action_manager.CMessageActionMD* result;
		try
		{
			result = copy != null ? akjx(copy, source) : null;
			constructed = true;
		}
		finally
		{
			// The flag is set only after akjx returns, so if it throws, the raw block is freed
			// here before the exception leaves and no half-built copy leaks.
			if (!constructed)
			{
				delete((void*)copy, 208ul);
			}
		}
		return (dorviza.action_manager.IActionMD*)result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsMessageActionType(dorviza.action_manager.CMessageActionMD* action, dorviza.action_manager.ActionType actionType)
	{
		// The action pointer is ignored; only the passed type decides the result.
		return actionType == dorviza.action_manager.ActionType.Message;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool MessageActionIsEnabled(dorviza.action_manager.CMessageActionMD* action)
	{
		// Returns true for any action, including null.
		return true;
	}

	/// <summary>
	/// Same allocate, construct and free-on-throw pattern as CloneMessageAction, with a 408-byte
	/// block built through akkf.
	/// </summary>
	internal static unsafe dorviza.action_manager.IActionMD* CloneChoiceAction(dorviza.action_manager.CChoiceActionMD* source)
	{
		dorviza.action_manager.CChoiceActionMD* copy = (dorviza.action_manager.CChoiceActionMD*)@new(408ul);
		bool constructed = false;
		dorviza.action_manager.CChoiceActionMD* result;
		try
		{
			result = copy != null ? akkf(copy, source) : null;
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)copy, 408ul);
			}
		}
		return (dorviza.action_manager.IActionMD*)result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsChoiceActionType(dorviza.action_manager.CChoiceActionMD* action, dorviza.action_manager.ActionType actionType)
	{
		return actionType == dorviza.action_manager.ActionType.Choice;
	}

	internal static common_licensing.LicenseManagerType GetLicenseManagerType()
	{
		return absn;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool GetLicenseFlag()
	{
		return absk;
	}

	internal static unsafe Image CreateImageFromPNGResource(dorviza.utils.dorviza_ustring* resourceName)
	{
		// The name goes through aqve first, and its result is handed to the bitmap loader.
		return layout.BitmapUtils.LoadHbitmapAndFixPixelFormat(aqve(resourceName));
	}
}
