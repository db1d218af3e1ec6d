// Stand-in for the native layout engine's opaque types: the C++ classes that the layout app only
// holds pointers to (unmanaged structs here, so that `T*` compiles and runs), the Win32 handle
// types, and the namespaces that are imported but hold nothing the app calls.
namespace layout
{
	public struct SkpStyleProperties { }
	public partial struct TextEditorLabelFlyoutWin { }
	public struct ScrapbookPaletteWin { }
	public struct ImagePattern { }
	public struct ImagePatternFolder { }
	public struct ImageFileReference { }
	public struct point { public float x, y; }

	/// <summary>A line's dash pattern, passed by value.</summary>
	public struct DashPattern { public int style; }
}

public struct HICON__ { public int unused; }
public struct HWND__ { public int unused; }
public struct HDC__ { public int unused; }
public struct tagLOGFONTW { public int lfHeight; }

namespace dorviza
{
	public struct Dictionary { }
}

namespace dorviza.units
{
	public struct LengthInfo { }
}

namespace dorviza.RTF
{
	public struct FontFamilyItemWin { }
	public struct FontFaceItemWin { }
}

namespace dorviza.draw2d
{
	public struct ImageRepGdiplus { }
}

namespace dorviza.ui
{
	public struct ContextMenuHandler { }

	/// <summary>A reference-counted engine command.</summary>
	public partial struct Command
	{
		public int refs;
		public void AddRef() { refs++; }
	}
}

namespace common_skia
{
	public struct CanvasSkia { }
	public struct AngleContextWrapper { }
}

namespace Rensario
{
	public struct SchemeHandler { }
	public enum eWelcomeInitPage { eWITP_SYSTEM_WELCOME, SignIn }
	public enum eWelcomeResult { None, NewDocument, NewFromTemplate }
}

namespace std
{
	public struct apw { }
	public struct atu { }
	public struct atv { }
	public struct bii { }
	public struct cln { }
	public struct bty { }
	public struct buk { }
	public struct ars { }
	public struct any { }
}

namespace q { }
namespace q.gui { }
namespace q.xml { }
namespace q.lang { }
namespace q.io { }
namespace q.util { }
namespace q.util.zip { }
namespace zsys { }
namespace BugSplatRc.BugSplatDotNet { }
namespace Dorviza.BasicControls { }
namespace dorviza.geometry { }
