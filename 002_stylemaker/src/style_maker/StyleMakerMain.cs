/*
 * Starts the application and routes native UI events to managed code. wWinMain registers the
 * instance handle and initializes a StyleMakerContext. It runs the message loop only if
 * initialization succeeds, and returns 0 either way. OnUIMEvent turns the proxy's stored pointer
 * back into a GCHandle to reach its UIManager.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;

namespace style_maker {

internal static partial class StyleMakerMain {

[SuppressUnmanagedCodeSecurity]
public static unsafe partial void SetAppInstance(HINSTANCE__* hInstance);

public static string GetLocalizedString(string key) {
	return StyleBuilderUI.MLocalizer.TheLocalizer.LocalizedString(key);
}

[STAThread]
internal static unsafe int wWinMain(HINSTANCE__* hInstance, HINSTANCE__* hPrevInstance,
		ushort* lpCmdLine, int nCmdShow) {
	SetAppInstance(hInstance);
	StyleMakerContext context = new StyleMakerContext();
	if (context.Init(hInstance)) {
		Application.Run(context);
	}
	return 0;
}

// passes an event from the native proxy on to its managed UI manager
internal static unsafe void OnUIMEvent(UIManagerProxy* uimProxy, SMEvent* smEvent, bool* handled) {
	GCHandle handle = GCHandle.FromIntPtr(new IntPtr(uimProxy->uiManager));
	// When the handle has no target the event is dropped, and handled is left untouched.
	if (handle.Target != null) {
		((UIManager) handle.Target).ProcessEvent(smEvent, handled);
	}
}

} // StyleMakerMain

} // style_maker
