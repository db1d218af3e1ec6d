/// <summary>
/// The welcome window's sizes by start page (moved from Module1.12.cs).
/// </summary>
internal partial class Module1
{
	/// <summary>
	/// All start pages share one minimum size, 660 by 440.
	/// </summary>
	internal static int GetWelcomeMinWidth(Rensario.eWelcomeInitPage page)
	{
		return 660;
	}

	internal static int GetWelcomeMinHeight(Rensario.eWelcomeInitPage page)
	{
		return 440;
	}

	/// <summary>
	/// The sign-in page opens at its minimum height of 440; every other page opens 640 high.
	/// </summary>
	internal static int GetWelcomeHeight(Rensario.eWelcomeInitPage page)
	{
		int height;
		if (page != Rensario.eWelcomeInitPage.SignIn)
		{
			height = 640;
		}
		else
		{
			height = 440;
		}
		return height;
	}

	/// <summary>
	/// The sign-in page is 850 wide and all others 960, both above the minimum of 660.
	/// </summary>
	internal static int GetWelcomeWidth(Rensario.eWelcomeInitPage page)
	{
		int width;
		if (page != Rensario.eWelcomeInitPage.SignIn)
		{
			width = 960;
		}
		else
		{
			width = 850;
		}
		return width;
	}
}
