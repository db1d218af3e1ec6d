/*
 * Checks that loading the licence from the temp folder fails, leaving status and handle at zero
 * while recording the StyleBuilder.lf path. The assembly attribute runs tests one at a time, since
 * classes share static settings and one temp folder.
 */
using System.IO;
using style_maker;
using Xunit;
using static StyleBuilder.Tests.Harness;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace StyleBuilder.Tests
{
	public class LicenseTests
	{
		[Fact]
		public unsafe void RefusedLicenceFileStopsTheStartAndNamesTheFile()
		{
			string folder = Path.GetTempPath();
			StyleMakerLicense license = new StyleMakerLicense();

			Assert.False(license.InitLicenseFromLicenseFile(folder, null));
			// status 0 makes the box say "Error finding/using license file <path>"
			Assert.Equal(0, Field<int>(license, "license_status_"));
			Assert.Equal(Path.Combine(folder, "StyleBuilder.lf"), Field<string>(license, "license_file_path_"));
			Assert.Equal(0, Field<int>(license, "license_file_handle_"));
		}
	}
}
