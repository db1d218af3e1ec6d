// Stand-in for the native layout engine's preferences store: application preferences by key
// (Preferences, PreferenceConstants, the Module1 accessors the preference panes call) and the
// folders the application searches for templates, scrapbooks and pattern fills (AppFoldersMgr),
// kept in a preferences file so that a restart shows what was saved.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters.Soap;
using layout;

namespace layout
{
	public static partial class PreferenceConstants
	{
		public const int BackupBeforeSaveBool = 1;
		public const int AutorecoverOnOpenBool = 2;
		/// <summary>In seconds.</summary>
		public const int AutorecoverOnOpenTimerInterval = 3;
		public const int AutoCheckForUpdatesBool = 4;
		public const int EditSkpModelsBool = 5;
		public const int PanSpeedFloat = 6;
		/// <summary>The programs that edit text, images and tables (paths).</summary>
		public const int TextEditorString = 7;
		public const int ImageEditorString = 8;
		public const int TableEditorString = 9;
		/// <summary>Highlight colours (ARGB) of shared, non-shared and locked entities.</summary>
		public const int SharedColorInt = 10;
		public const int NonsharedColorInt = 11;
		public const int LockedEntityColorInt = 12;
		/// <summary>Presentations show on: 0 the primary screen, 1 the secondary screen, 2 the current window.</summary>
		public const int PresentationModeInt = 13;
		public const int ShowAllScalesBool = 14;
		/// <summary>Command key to Shortcut.</summary>
		public const int ShortcutsTable = 15;
		/// <summary>The lists below are the live lists of Module1 and AppFoldersMgr.</summary>
		public const int ScalesList = 16;
		public const int TemplateFoldersList = 17;
		public const int ScrapbookFoldersList = 18;
		public const int PatternFillFoldersList = 19;
		/// <summary>The template File > New starts from (a path), or null.</summary>
		public const int DefaultTemplateString = 22;
	}

	/// <summary>The preference values, shared by every Preferences handle.</summary>
	public unsafe struct Preferences
	{
		internal int unused;
		internal static readonly Dictionary<int, object> s_defaults = new Dictionary<int, object>
		{
			{ PreferenceConstants.BackupBeforeSaveBool, true },
			{ PreferenceConstants.AutorecoverOnOpenBool, true },
			{ PreferenceConstants.AutorecoverOnOpenTimerInterval, 600 },
			{ PreferenceConstants.AutoCheckForUpdatesBool, true },
			{ PreferenceConstants.EditSkpModelsBool, false },
			{ PreferenceConstants.PanSpeedFloat, 1.0f },
			{ PreferenceConstants.TextEditorString, "" },
			{ PreferenceConstants.ImageEditorString, "" },
			{ PreferenceConstants.TableEditorString, "" },
			{ PreferenceConstants.SharedColorInt, unchecked((int)0xFF00A0FF) },
			{ PreferenceConstants.NonsharedColorInt, unchecked((int)0xFFFF8000) },
			{ PreferenceConstants.LockedEntityColorInt, unchecked((int)0xFFFF0000) },
			{ PreferenceConstants.PresentationModeInt, 0 },
			{ PreferenceConstants.ShowAllScalesBool, false },
			{ PreferenceConstants.ShortcutsTable, new Hashtable() },
			{ PreferenceConstants.ScalesList, Module1.Scales },
			{ PreferenceConstants.TemplateFoldersList, AppFoldersMgr.TemplateFolders },
			{ PreferenceConstants.ScrapbookFoldersList, AppFoldersMgr.ScrapbookFolders },
			{ PreferenceConstants.PatternFillFoldersList, AppFoldersMgr.PatternFillFolders },
			{ PreferenceConstants.DefaultTemplateString, null },
		};
		internal static readonly Dictionary<int, object> s_values = new Dictionary<int, object>(s_defaults);
		internal static Preferences* s_prefs = (Preferences*)Marshal.AllocHGlobal(sizeof(Preferences));
		/// <summary>The preferences file.</summary>
		internal static string s_file = Path.Combine(AppFoldersMgr.s_root, "Preferences.xml");

		static Preferences() { Load(); }

		public static bool getPreferenceBoolean(int key) { return (bool)s_values[key]; }
		public static int getPreferenceInt(int key) { return (int)s_values[key]; }
		public static float getPreferenceFloat(int key) { return (float)s_values[key]; }
		public static string getPreferenceString(int key) { return (string)s_values[key]; }
		public static object getDefault(int key) { return s_defaults[key]; }
		public static void setPreference(int key, object value) { s_values[key] = value; }
		internal static Hashtable Shortcuts { get { return (Hashtable)s_values[PreferenceConstants.ShortcutsTable]; } }

		/// <summary>Reads the preferences file, if there is one; lists are refilled in place.</summary>
		internal static void Load()
		{
			if (!File.Exists(s_file))
				return;
			using (FileStream file = File.OpenRead(s_file))
				foreach (DictionaryEntry e in (Hashtable)new SoapFormatter().Deserialize(file))
				{
					object value;
					s_values.TryGetValue((int)e.Key, out value);
					List<string> list = value as List<string>;
					if (list == null)
						s_values[(int)e.Key] = e.Value;
					else
					{
						list.Clear();
						list.AddRange((string[])e.Value);
					}
				}
		}

		/// <summary>Writes every preference to the preferences file.</summary>
		internal static void Save()
		{
			Hashtable table = new Hashtable();
			foreach (KeyValuePair<int, object> p in s_values)
				table[p.Key] = p.Value is List<string> ? ((List<string>)p.Value).ToArray() : p.Value;
			Directory.CreateDirectory(Path.GetDirectoryName(s_file));
			using (FileStream file = File.Create(s_file))
				new SoapFormatter().Serialize(file, table);
		}
	}

	/// <summary>The folder lists; each starts with its default folder.</summary>
	public struct AppFoldersMgr
	{
		internal static readonly string s_root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Layout");
		public static readonly List<string> TemplateFolders = new List<string> { Path.Combine(s_root, "Templates") };
		public static readonly List<string> ScrapbookFolders = new List<string> { Path.Combine(s_root, "Scrapbooks") };
		public static readonly List<string> PatternFillFolders = new List<string> { Path.Combine(s_root, "Pattern Fills") };
	}

	public static unsafe class Globals
	{
		public static Preferences* Prefs
		{
			get { return Preferences.s_prefs; }
		}
	}
}

namespace layout.utils
{
	public static unsafe class Preferences
	{
		/// <summary>Writes the preferences to their file.</summary>
		public static void SavePrefs(layout.Preferences* prefs) { layout.Preferences.Save(); }
	}
}

internal static unsafe partial class Module1
{
	internal static Preferences* GetPreferencesPointer() { return Preferences.s_prefs; }
	internal static Preferences GetPreferences() { return *Preferences.s_prefs; }

	internal static bool GetAutoCheckForUpdates() { return Preferences.getPreferenceBoolean(PreferenceConstants.AutoCheckForUpdatesBool); }
	internal static readonly dorviza.NotificationId* AutoUpdateChangedNotification = dorviza.NotificationId.New("AutoUpdateChanged");

	internal static void SetAutoCheckForUpdates(bool on)
	{
		if (GetAutoCheckForUpdates() == on)
			return;
		Preferences.setPreference(PreferenceConstants.AutoCheckForUpdatesBool, on);
		PostNotification(GetNotificationCenter(), AutoUpdateChangedNotification, null);
	}
	internal static void SetEditSkpModels(Preferences* prefs, bool on) { Preferences.setPreference(PreferenceConstants.EditSkpModelsBool, on); }
	internal static float GetPanSpeed(Preferences* prefs) { return Preferences.getPreferenceFloat(PreferenceConstants.PanSpeedFloat); }
	internal static void SetPanSpeed(Preferences* prefs, float speed) { Preferences.setPreference(PreferenceConstants.PanSpeedFloat, speed); }

	internal static AppFoldersMgr GetAppFoldersMgr() { return default(AppFoldersMgr); }
	internal static void SaveAppFolders(AppFoldersMgr mgr, Preferences prefs) { }
	internal static void RemoveTemplateFolder(AppFoldersMgr mgr, int index) { AppFoldersMgr.TemplateFolders.RemoveAt(index); }
	internal static void RemoveScrapbookFolder(AppFoldersMgr mgr, int index) { AppFoldersMgr.ScrapbookFolders.RemoveAt(index); }
	internal static void RemovePatternFillFolder(AppFoldersMgr mgr, int index) { AppFoldersMgr.PatternFillFolders.RemoveAt(index); }
	internal static void RestoreDefaultTemplateFolders(AppFoldersMgr mgr) { Restore(AppFoldersMgr.TemplateFolders, "Templates"); }
	internal static void RestoreDefaultScrapbookFolders(AppFoldersMgr mgr) { Restore(AppFoldersMgr.ScrapbookFolders, "Scrapbooks"); }
	internal static void RestoreDefaultPatternFillFolders(AppFoldersMgr mgr) { Restore(AppFoldersMgr.PatternFillFolders, "Pattern Fills"); }

	static void Restore(List<string> folders, string name)
	{
		folders.Clear();
		folders.Add(Path.Combine(AppFoldersMgr.s_root, name));
	}
}
