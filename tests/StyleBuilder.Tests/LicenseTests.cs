using System.IO;
using System.Reflection;
using style_maker;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace StyleBuilder.Tests
{
	public class LicenseTests
	{
		private static object Field(object o, string name)
		{
			return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
		}

		[Fact]
		public unsafe void RefusedLicenceFileStopsTheStartAndNamesTheFile()
		{
			string folder = Path.GetTempPath();
			StyleMakerLicense license = new StyleMakerLicense();

			Assert.False(license.InitLicenseFromLicenseFile(folder, null));
			// status 0 makes the box say "Error finding/using license file <path>"
			Assert.Equal(0, Field(license, "license_status_"));
			Assert.Equal(Path.Combine(folder, "StyleBuilder.lf"), Field(license, "license_file_path_"));
			Assert.Equal(0, Field(license, "license_file_handle_"));
		}
	}
}
