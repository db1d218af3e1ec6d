// Stand-in for the native layout engine's text services: user-interface string lookup, the font
// family and face items of its font lists, and the metrics of the 3D model inspector's tag list.
internal static unsafe partial class Module1
{
	/// <summary>Localises a user-interface string.</summary>
	internal static string Localize(string text) { return text; }

	/// <summary>Set while the tag list lays itself out.</summary>
	internal static bool TagListResizing;

	/// <summary>Widths of the tag list's first and last columns; heights of its header and footer.</summary>
	internal static int TagListFirstColumnWidth = 24, TagListLastColumnWidth = 60, xgy = 20, xgz = 24;

	/// <summary>Font family and face items: names and fonts.</summary>
	internal static sbyte* GetFontFamilyName(dorviza.RTF.FontFamilyItemWin* item) { return null; }
	internal static sbyte* GetFontFaceName(dorviza.RTF.FontFaceItemWin* item) { return null; }
	internal static tagLOGFONTW* GetFontFamilyLogFont(dorviza.RTF.FontFamilyItemWin* item) { return null; }
	internal static tagLOGFONTW* GetFontFaceLogFont(dorviza.RTF.FontFaceItemWin* item) { return null; }
}
