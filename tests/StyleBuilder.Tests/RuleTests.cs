using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using StyleMaker;
using style_maker;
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

		private static void SetField(object o, string name, object value)
		{
			o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(o, value);
		}

		[Fact]
		public void EvaluationTimeIsNotWrittenUnderAMinute()
		{
			StyleMakerLicense license = new StyleMakerLicense();
			SetField(license, "evaluation_minutes_remaining_", 100);
			SetField(license, "license_file_handle_", 1);
			// a write would fail with the refusing library and show a box
			Assert.Empty(Answer(() => Assert.True(license.UpdateEvalTime(false))));
			Assert.Equal(100, Field<int>(license, "evaluation_minutes_remaining_"));
		}

		[Fact]
		public void EvaluationTimeChargesAtMostFifteenMinutes()
		{
			StyleMakerLicense license = new StyleMakerLicense();
			SetField(license, "evaluation_minutes_remaining_", 100);
			SetField(license, "license_file_handle_", 1);
			SetField(license, "last_eval_update_time_", DateTime.Now.AddMinutes(-40));
			bool written = true;
			// the refusing library fails the write: the box says so and false comes back
			Assert.Equal(new[] { "MessageBoxForm" }, Answer(() => written = license.UpdateEvalTime(false), Press(DialogResult.OK)));
			Assert.False(written);
			Assert.Equal(85, Field<int>(license, "evaluation_minutes_remaining_"));
		}
	}
}
