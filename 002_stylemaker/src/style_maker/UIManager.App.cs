/*
 * Connects the form's controls to the native style engine. The static CB callbacks write a
 * control's value into the current document's style, and the RefreshUI methods read style values
 * back into the bound controls. The On handlers rebuild the collection view, the stroke sets and
 * the preview. It also keeps application settings in an XML file under the user's application data
 * and replaces the current document when a style or template is opened. It turns image files and
 * folders into stroke collections and releases the engine's event proxy and document on shutdown.
 * SetupAppEnvironment must run before the configuration is saved or restored.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace style_maker
{
	public partial class UIManager
	{
		/// <summary>
		/// Until SetupAppEnvironment runs, ConfigFilePath is the bare file name, relative to the
		/// current directory.
		/// </summary>
		private static string s_settingsFolder = "";

		/// <summary>Where the help topics are (topic.html below it).</summary>
		public static string HelpUrl = "http://localhost/stylebuilder/help/";

		/// <summary>A text file that holds the number of the newest version.</summary>
		public static string UpdateUrl = "http://localhost/stylebuilder/version.txt";

		/// <summary>The program that opens web pages; empty: the system's.</summary>
		public static string Browser = "";

		public static void ShellOpen(string url)
		{
			// With no browser set, Process.Start hands the URL to the shell; otherwise the named
			// program is started directly with the URL as its argument text.
			if (Browser.Length == 0)
				Process.Start(url);
			else
				Process.Start(new ProcessStartInfo(Browser, url) { UseShellExecute = false });
		}

		/// <summary>
		/// The user's settings go into a folder of the application's name below the user's
		/// application data.
		/// </summary>
		public static void SetupAppEnvironment(string appShortName)
		{
			// The folder is the short name below the roaming application data; CreateDirectory
			// does nothing when it already exists.
			s_settingsFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), appShortName);
			Directory.CreateDirectory(s_settingsFolder);
		}

		private static string ConfigFilePath
		{
			get { return Path.Combine(s_settingsFolder, AppConfig.AppConfigFileName); }
		}

		// ---------------------------------------------------------------
		// "callback" methods for UI controls: the value goes into the document
		// ---------------------------------------------------------------
		private static unsafe void SetStyleValue(Object sender, StyleParam param, Object val)
		{
			Module1.SMStyle_Set(((UIManager)sender).DocMgr, param, Convert.ToDouble(val));
		}

		/// <summary>
		/// Each callback ignores its tag and differs from the others only in the StyleParam it
		/// passes.
		/// </summary>
		public static void CBUpdateDropOutLength(Object sender, Object val, String tag) { SetStyleValue(sender, StyleParam.DropOutLength, val); }
		public static void CBUpdateFadeOutFactor(Object sender, Object val, String tag) { SetStyleValue(sender, StyleParam.FadeOutFactor, val); }
		public static void CBUpdateUseHalo(Object sender, Object val, String tag) { SetStyleValue(sender, StyleParam.UseHalo, val); }
		public static void CBUpdateHaloLength(Object sender, Object val, String tag) { SetStyleValue(sender, StyleParam.HaloLength, val); }
		public static void CBUpdateUseExtensions(Object sender, Object val, String tag) { SetStyleValue(sender, StyleParam.UseExtensions, val); }
		public static void CBUpdateExtensionLength(Object sender, Object val, String tag) { SetStyleValue(sender, StyleParam.ExtensionLength, val); }
		public static void CBUpdateAccentedProfiles(Object sender, Object val, String tag) { SetStyleValue(sender, StyleParam.AccentedProfiles, val); }
		public static void CBUpdateProfileWidth(Object sender, Object val, String tag) { SetStyleValue(sender, StyleParam.ProfileWidth, val); }
		public static void CBUpdateDepthCueing(Object sender, Object val, String tag) { SetStyleValue(sender, StyleParam.DepthCueing, val); }
		public static void CBUpdateDepthCueLevels(Object sender, Object val, String tag) { SetStyleValue(sender, StyleParam.DepthCueLevels, val); }

		public static unsafe void CBUpdateStrokeColor(Object sender, Object val, String tag)
		{
			// COLORREF: red in the low byte
			Color c = (Color)val;
			// Red 255, green 128 and blue 0 give 0x0080FF; alpha is dropped.
			Module1.SMStyle_SetColor(((UIManager)sender).DocMgr, (uint)(c.R | c.G << 8 | c.B << 16));
		}

		public static unsafe void CBUpdateStyleName(Object sender, Object val, String tag)
		{
			std.wstring name;
			ManagedCppWrapper.CopyToWString((string)val, &name);
			Module1.SMStyle_SetName(((UIManager)sender).DocMgr, &name);
		}

		// ---------------------------------------------------------------
		// engine -> UI
		// ---------------------------------------------------------------
		private unsafe double StyleValue(StyleParam param)
		{
			return Module1.SMStyle_Get(DocMgr, param);
		}

		protected void RefreshUIBasicStrokeInfo()
		{
			// Lengths and factors become decimal, flags become bool by comparison with 0, widths
			// are truncated to int (2.7 gives 2), and the stroke width is shown as text.
			BindingUpdateUI("StkDropOutLength", (decimal)StyleValue(StyleParam.DropOutLength), true);
			BindingUpdateUI("StkFadeOutFactor", (decimal)StyleValue(StyleParam.FadeOutFactor), true);
			BindingUpdateUI("AccentedProfiles", StyleValue(StyleParam.AccentedProfiles) != 0, true);
			BindingUpdateUI("ProfileWidth", (int)StyleValue(StyleParam.ProfileWidth), true);
			BindingUpdateUI("StkWidthTxt", StyleValue(StyleParam.StrokeWidth).ToString(), true);
		}

		protected void RefreshUIStrokeHaloInfo()
		{
			BindingUpdateUI("UseHalo", StyleValue(StyleParam.UseHalo) != 0, true);
			BindingUpdateUI("HaloLength", (int)StyleValue(StyleParam.HaloLength), true);
		}

		protected void RefreshUIStrokeExtensionInfo()
		{
			BindingUpdateUI("UseExtensions", StyleValue(StyleParam.UseExtensions) != 0, true);
			BindingUpdateUI("ExtensionLength", (int)StyleValue(StyleParam.ExtensionLength), true);
		}

		protected void RefreshUIStrokeDepthCueInfo()
		{
			BindingUpdateUI("DepthCueing", StyleValue(StyleParam.DepthCueing) != 0, true);
			BindingUpdateUI("DepthCueLevels", (int)StyleValue(StyleParam.DepthCueLevels), true);
		}

		protected unsafe void RefreshUIStyleName()
		{
			byte* name = (byte*)Module1.SMStyle_GetName(DocMgr);
			BindingUpdateUI("StyleName", new String(WideStringChars(name)), true);
		}

		// the design pane shows the document's stroke sets
		protected unsafe void RefreshStrokeSets()
		{
			DocumentManager* pDocMgr = DocMgr;
			for (int set = 0; set < Module1.SMDocument_GetSetCount(pDocMgr); set++)
			{
				// Each set's strokes become managed bitmaps here; AddStrokeSet disposes them once
				// their thumbnails are made, so none are kept.
				Bitmap[] strokes = new Bitmap[Module1.SMDocument_GetStrokeCount(pDocMgr, set)];
				for (uint i = 0; i < strokes.Length; i++)
					strokes[i] = ManagedCppWrapper.ToBitmap(Module1.SMDocument_GetStroke(pDocMgr, set, i));
				// The pane tags every item of this set with this length and the stroke's index.
				m_owner.StyleDesignPane.AddStrokeSet(Module1.SMDocument_GetSetLength(pDocMgr, set), strokes);
			}
		}

		protected unsafe void UpdateStylePreview()
		{
			if (m_previewPane != null)
				m_previewPane.RenderStyle(DocMgr);
		}

		// ---------------------------------------------------------------
		// application events
		// ---------------------------------------------------------------
		protected void OnNewStyleDocument()
		{
			RefreshAllUIStrokeInfo();
			m_owner.CollectionView.RefreshAllCollectionsUI();
			UpdateStylePreview();
		}

		protected void OnUpdateStrokeUsage()
		{
			m_owner.CollectionView.RefreshAllCollectionsUI();
		}

		protected void OnUpdateStrokeSets()
		{
			// Begin clears the pane and suspends its drawing, so RefreshStrokeSets only appends.
			// End draws the list and re-evaluates the buttons before the preview is rendered
			// again.
			m_owner.StyleDesignPane.BeginUpdateStrokeSets();
			RefreshStrokeSets();
			m_owner.StyleDesignPane.EndUpdateStrokeSets();
			UpdateStylePreview();
		}

		protected void OnAddStrokeCollection(int collectionId)
		{
			m_owner.CollectionView.AddCollectionUI(collectionId);
		}

		// ---------------------------------------------------------------
		// application
		// ---------------------------------------------------------------
		public unsafe void ShutDown()
		{
			// The proxy is first removed as the engine's event receiver, so no event reaches it
			// during teardown. Next the GCHandle that kept this object reachable from native code
			// is freed, and last the proxy itself is deleted.
			UIManagerProxy* proxy = Module1.SMProxy_Of(this);
			if (proxy != null)
			{
				Module1.SMApp_SetEventReceiver(Module1.SMApp_Get(), (global::EventHandler*)proxy, false);
				System.Runtime.InteropServices.GCHandle.FromIntPtr(new IntPtr(proxy->uiManager)).Free();
				Module1.delete(proxy);
			}
			// The document is released even when no proxy was found. The id is then set to 0, the
			// value ReplaceDocument rejects as a new document.
			Module1.SMApp_ReleaseDocument(Module1.SMApp_Get(), m_documentId);
			m_documentId = 0;
		}

		/// <summary>
		/// Keeps the window's place and size, the preview's split and the web settings.
		/// </summary>
		public void SaveApplicationConfiguration()
		{
			// When the window is maximized or minimized, RestoreBounds gives its normal-state
			// place and size, so those are what get saved.
			Rectangle bounds = m_owner.WindowState == FormWindowState.Normal ? m_owner.Bounds : m_owner.RestoreBounds;
			XmlDocument xml = new XmlDocument();
			XmlElement root = xml.CreateElement("StyleBuilderConfig");
			xml.AppendChild(root);
			// The rectangle is written in the invariant culture, such as "10, 20, 800, 600", so it
			// reads back the same under any locale.
			root.SetAttribute("Bounds", new RectangleConverter().ConvertToInvariantString(bounds));
			root.SetAttribute("Maximized", (m_owner.WindowState == FormWindowState.Maximized).ToString());
			root.SetAttribute("PreviewSplitPosition", m_owner.PreviewSplitPosition.ToString());
			root.SetAttribute("HelpUrl", HelpUrl);
			root.SetAttribute("UpdateUrl", UpdateUrl);
			root.SetAttribute("Browser", Browser);
			// Save overwrites any earlier file and throws when the settings folder does not exist.
			xml.Save(ConfigFilePath);
		}

		public void RestoreApplicationConfiguration()
		{
			// With no file the defaults stay. A missing or malformed attribute makes the parsing
			// below throw, after any earlier settings have already been applied.
			if (!File.Exists(ConfigFilePath))
				return;
			XmlDocument xml = new XmlDocument();
			xml.Load(ConfigFilePath);
			XmlElement root = xml.DocumentElement;
			m_owner.Bounds = (Rectangle)new RectangleConverter().ConvertFromInvariantString(root.GetAttribute("Bounds"));
			// The bounds are set before maximizing so the window restores to the saved size.
			if (bool.Parse(root.GetAttribute("Maximized")))
				m_owner.WindowState = FormWindowState.Maximized;
			m_owner.PreviewSplitPosition = int.Parse(root.GetAttribute("PreviewSplitPosition"));
			HelpUrl = root.GetAttribute("HelpUrl");
			UpdateUrl = root.GetAttribute("UpdateUrl");
			Browser = root.GetAttribute("Browser");
		}

		/// <summary>The folder above the program's folder, where the licence file is.</summary>
		public string GetSketchExeUpPath()
		{
			// A startup path of C:\Apps\SB\bin gives C:\Apps\SB. A trailing separator is trimmed
			// first, so a path that ends in one still yields its parent.
			return Path.GetDirectoryName(Path.GetFullPath(Application.StartupPath).TrimEnd(Path.DirectorySeparatorChar));
		}

		// replaces the document by a new one
		private unsafe bool ReplaceDocument(int documentId)
		{
			// An id of 0 means the engine read nothing, and the current document is then kept.
			if (documentId == 0)
				return false;
			Module1.SMApp_ReleaseDocument(Module1.SMApp_Get(), m_documentId);
			m_documentId = documentId;
			return true;
		}

		public unsafe bool NewDocumentFromStyleFile(string filename)
		{
			return ReplaceDocument(Module1.SMStyle_Read(Module1.SMApp_Get(), filename));
		}

		public unsafe bool OpenStyleAsCollection(string filename)
		{
			return Module1.SMStyle_ReadAsCollection(Module1.SMApp_GetCollectionManager(Module1.SMApp_Get()), filename) != 0;
		}

		// an image file as the engine's bitmap; null if it is no image
		private static unsafe SMBitmap* LoadImage(string filename)
		{
			Bitmap bitmap;
			try
			{
				// Only ArgumentException is caught and read as "not an image"; other exception
				// types reach the caller.
				bitmap = new Bitmap(filename);
			}
			catch (ArgumentException)
			{
				return null;
			}
			using (bitmap)
			{
				// The engine's bitmap is allocated on the native heap and filled from the managed
				// one, which is disposed on return. The native block is not freed here.
				SMBitmap* smBmp = (SMBitmap*)Module1.@new((uint)sizeof(SMBitmap));
				ManagedCppWrapper.FromBitmap(bitmap, smBmp);
				return smBmp;
			}
		}

		private unsafe int OpenTemplate(string filename)
		{
			SMBitmap* image = LoadImage(filename);
			if (image == null)
				return 0;
			// The file name without its extension is passed along with the image, so sketch.png
			// passes sketch.
			return Module1.SMTemplate_Read(Module1.SMApp_GetCollectionManager(Module1.SMApp_Get()), image, Path.GetFileNameWithoutExtension(filename));
		}

		public bool NewDocumentFromTemplate(string filename)
		{
			// A 0 from OpenTemplate means the file was no image or the engine read nothing from
			// it, and then no document is made.
			int collectionId = OpenTemplate(filename);
			if (collectionId == 0)
				return false;
			NewDocumentFromCollection(collectionId);
			return true;
		}

		public bool OpenTemplateAsCollection(string filename)
		{
			return OpenTemplate(filename) != 0;
		}

		/// <summary>The images of a folder (dark strokes on light paper) as a collection.</summary>
		public unsafe bool OpenFolderAsCollection(string folder)
		{
			string[] extensions = { ".png", ".bmp", ".tif", ".tiff", ".jpg", ".gif" };
			// Only files directly in the folder count, matched by extension in any letter case
			// (A.PNG counts), sorted by full path. Files that fail to load drop out, so the method
			// reports false when nothing matches or nothing loads.
			var images = Directory.GetFiles(folder).Where(f => extensions.Contains(Path.GetExtension(f).ToLowerInvariant()))
				.OrderBy(f => f).Select(f => (IntPtr)LoadImage(f)).Where(p => p != IntPtr.Zero).ToList();
			if (images.Count == 0)
				return false;
			// The collection is named after the folder's last part; trimming the separator first
			// means C:\strokes\ gives strokes.
			Module1.SMCollection_Add(Module1.SMApp_GetCollectionManager(Module1.SMApp_Get()), Path.GetFileName(folder.TrimEnd(Path.DirectorySeparatorChar)), images, true, true);
			return true;
		}

		/// <summary>Writes a template image (PNG) with boxes for the strokes of each length.</summary>
		public unsafe void GenerateTemplate(string filename, uint strokesPerSet, int[] strokeLengths)
		{
			// The engine builds the template image from the document for the given stroke count
			// and lengths, and the managed bitmap is saved as PNG and then disposed.
			using (Bitmap bitmap = ManagedCppWrapper.ToBitmap(Module1.SMTemplate_Make(DocMgr, strokesPerSet, strokeLengths)))
				bitmap.Save(filename, System.Drawing.Imaging.ImageFormat.Png);
		}

		public unsafe string GetCollectionName(int collectionId)
		{
			ImageCollection* pColn = Module1.SMCollection_Find(Module1.SMApp_GetCollectionManager(Module1.SMApp_Get()), collectionId);
			// An unknown id gives an empty name rather than throwing.
			return (pColn != null) ? Module1.SMCollection_GetName(pColn) : "";
		}

		public unsafe Bitmap GetCollectionImage(int collectionId, int index)
		{
			return ManagedCppWrapper.ToBitmap(Module1.SMCollection_GetImage(Module1.SMCollection_Find(Module1.SMApp_GetCollectionManager(Module1.SMApp_Get()), collectionId), (uint)index));
		}

		public unsafe bool IsCollectionInUse(int collectionId)
		{
			ImageCollection* pColn = Module1.SMCollection_Find(Module1.SMApp_GetCollectionManager(Module1.SMApp_Get()), collectionId);
			// An unknown id counts as not in use.
			return pColn != null && Module1.SMCollection_IsUsed(pColn, DocMgr);
		}

		/// <summary>Opens a help topic (HELP_CENTER, FEEDBACK, ...) in the browser.</summary>
		public void OpenUrl(string topic)
		{
			try
			{
				// Topic HELP_CENTER opens HelpUrl followed by help_center.html, so HelpUrl needs
				// its trailing slash.
				ShellOpen(HelpUrl + topic.ToLowerInvariant() + ".html");
			}
			catch (System.ComponentModel.Win32Exception ex)
			{
				// Only a failure to start the browser is shown to the user; other exceptions reach
				// the caller.
				StyleMaker.StyleMakerForm.HandleException(ex, m_owner);
			}
		}
	}
}
