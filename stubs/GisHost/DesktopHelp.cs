// Stand-in for the GIS host's add-in helper library (DesktopHelp, DesktopHelp.ValidText,
// GeoSystemSupport, GeoSpatialAnalysis): message dispatch to the host view, message boxes,
// logging, the help button and the validating text box. The host itself can't be had.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using GeoStarCore;

namespace GeoSystemSupport
{
    /// <summary>Deep copy of a host object.</summary>
    public interface IClone { object Clone(); }
}

namespace GeoSpatialAnalysis
{
    /// <summary>The spatial-analysis library: imported by the plug-in, none of it is called.</summary>
    public static class SpatialAnalysisLibrary { }
}

namespace DesktopHelp
{
    public class CDesktopHelp
    {
        public GeoStarCore.IApplication m_App;
        public string AddInName { get; private set; }

        public CDesktopHelp(GeoStarCore.IApplication app, string addInName) { m_App = app; AddInName = addInName; }

        /// <summary>A path relative to the folder of the running program; '\' works as a separator.</summary>
        public static string ExeAbsoluteFile(string relative)
        {
            return Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, relative.Replace('\\', Path.DirectorySeparatorChar)));
        }

        /// <summary>Hands a request to the host view and returns its reply.</summary>
        public object SendMessage(GeoStarDesktop6.geoEventType type, string to, object value)
        {
            return ((HostApplication)m_App).View.Handle(type, value);
        }

        public DialogResult MsgBox(string text, string caption) { return MsgBox(text, caption, MessageBoxButtons.OK, geoMsgBoxType.MesDefault); }
        public DialogResult MsgBox(string text, string caption, MessageBoxButtons buttons, geoMsgBoxType type)
        {
            return MessageBox.Show(text, caption, buttons);
        }

        public void Log(Exception ex) { Console.Error.WriteLine(AddInName + ": " + ex); }
        public void LogString(geoLogType type, string text, string where) { Console.Error.WriteLine(AddInName + ": " + type + " " + text + " " + where); }

        /// <summary>Configured text for a key; this host configures none, so the default.</summary>
        public T ReadValue<T>(string key, T defaultValue) { return defaultValue; }
    }

    /// <summary>The small help button of a page: shows which help topic belongs to it.</summary>
    public class CCHMHelpControl : Button
    {
        public CCHMHelpControl(CDesktopHelp help, int helpId)
        {
            Text = "?";
            Size = new Size(20, 20);
            Font = new Font(FontFamily.GenericSansSerif, 7f);
            Padding = Padding.Empty;
            Anchor = AnchorStyles.Top | AnchorStyles.Right;
            ParentChanged += (s, e) => { if (Parent != null) { Location = new Point(Parent.ClientSize.Width - 22, 2); BringToFront(); } };
            Click += (s, e) => help.MsgBox("帮助主题 " + helpId, help.AddInName);
        }
    }
}

namespace DesktopHelp.ValidText
{
    /// <summary>Keeps a text box to its rule: "Valid_Double_Enable_Empty" accepts a number or nothing.</summary>
    public class CValidTextBox
    {
        string m_last;
        public CValidTextBox(CDesktopHelp help, TextBox box, string rule)
        {
            m_last = box.Text;
            box.TextChanged += (s, e) =>
            {
                double d;
                if (box.Text == "" || box.Text == "-" || double.TryParse(box.Text, out d)) m_last = box.Text;
                else box.Text = m_last;
            };
        }
    }
}
