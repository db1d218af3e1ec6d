// Stand-in for the native layout engine's preferences store: application preferences by key
// (Preferences, PreferenceConstants, the Module1 accessors the preference panes call) and the
// folders the application searches for templates, scrapbooks and pattern fills (AppFoldersMgr).
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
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
	}

	/// <summary>The preference values, shared by every Preferences handle.</summary>
	public unsafe struct Preferences
	{
		internal int unused;
		internal static readonly Dictionary<int, object> s_values = new Dictionary<int, object>
		{
			{ PreferenceConstants.BackupBeforeSaveBool, true },
			{ PreferenceConstants.AutorecoverOnOpenBool, true },
			{ PreferenceConstants.AutorecoverOnOpenTimerInterval, 600 },
			{ PreferenceConstants.AutoCheckForUpdatesBool, true },
			{ PreferenceConstants.EditSkpModelsBool, false },
			{ PreferenceConstants.PanSpeedFloat, 1.0f },
		};
		internal static Preferences* s_prefs = (Preferences*)Marshal.AllocHGlobal(sizeof(Preferences));

		public static bool getPreferenceBoolean(int key) { return (bool)s_values[key]; }
		public static int getPreferenceInt(int key) { return (int)s_values[key]; }
		public static float getPreferenceFloat(int key) { return (float)s_values[key]; }
		public static void setPreference(int key, object value) { s_values[key] = value; }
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
		/// <summary>Stores the preferences.</summary>
		public static void SavePrefs(layout.Preferences* prefs) { }
	}
}

internal static unsafe partial class Module1
{
	internal static Preferences* appu() { return Preferences.s_prefs; }
	internal static Preferences GetPreferences() { return *Preferences.s_prefs; }

	internal static bool aphy() { return Preferences.getPreferenceBoolean(PreferenceConstants.AutoCheckForUpdatesBool); }
	internal static void aphz(bool on) { Preferences.setPreference(PreferenceConstants.AutoCheckForUpdatesBool, on); }
	internal static void aqry(Preferences* prefs, bool on) { Preferences.setPreference(PreferenceConstants.EditSkpModelsBool, on); }
	internal static float aqru(Preferences* prefs) { return Preferences.getPreferenceFloat(PreferenceConstants.PanSpeedFloat); }
	internal static void aqrv(Preferences* prefs, float speed) { Preferences.setPreference(PreferenceConstants.PanSpeedFloat, speed); }

	internal static AppFoldersMgr GetAppFoldersMgr() { return default(AppFoldersMgr); }
	internal static void SaveAppFolders(AppFoldersMgr mgr, Preferences prefs) { }
	internal static void RemoveTemplateFolder(AppFoldersMgr mgr, int index) { AppFoldersMgr.TemplateFolders.RemoveAt(index); }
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
