/*
 * Checks that bounds and preview split set on one form are saved when Exit closes it, through
 * Open's Closing handler, and restored on a second form.
 */
using System.Drawing;
using StyleMaker;
using Xunit;
using static StyleBuilder.Tests.Harness;

namespace StyleBuilder.Tests
{
	public class RuleTests
	{
		[Fact]
		public void SettingsAreSavedOnCloseAndRestoredOnStart()
		{
			StyleMakerForm form = Open();
			form.Bounds = new Rectangle(40, 30, 800, 560);
			form.PreviewSplitPosition = 150;
			Click(form, "menuItemExit");

			using (StyleMakerForm again = Open())
			{
				again.RestoreApplicationConfiguration();
				Assert.Equal(new Rectangle(40, 30, 800, 560), again.Bounds);
				Assert.Equal(150, again.PreviewSplitPosition);
			}
		}
	}
}
