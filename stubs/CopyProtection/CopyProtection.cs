// Stand-in for the copy-protection library (pp_* calls) that holds the style builder's licence
// file. It always refuses: no licence file can be opened, read or written.
internal partial class Module1
{
	internal static int pp_lfopen(string filename, int flags, int type, string password, out int handle)
	{
		handle = 0;
		return 0;
	}

	internal static int pp_getvarnum(int handle, int varNo, out int value)
	{
		value = 0;
		return 0;
	}

	internal static int pp_getvarchar(int handle, int varNo, out string value)
	{
		value = "";
		return 0;
	}

	internal static int pp_getvardate(int handle, int varNo, out System.DateTime value)
	{
		value = new System.DateTime(0);
		return 0;
	}

	internal static int pp_setvarnum(int handle, int varNo, int value)
	{
		return 0;
	}

	internal static int pp_lfclose(int handle)
	{
		return 0;
	}
}
