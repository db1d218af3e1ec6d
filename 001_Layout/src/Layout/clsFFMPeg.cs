using Layout;
using Microsoft.VisualBasic;

namespace FFMPeg
{
    /// <summary>
    /// The streams and scripts that layouts name, read from config\Streams.txt, one per line:
    /// "type name", a tab, the command line, a tab, the window location "left,top,width,height".
    /// The type is one of cCode's FUNCTIONTYPE values. ActiveStream is one-based, 0 meaning none.
    /// </summary>
    public class clsFFMPeg
    {
        private string[] Streams;

        public int ActiveStream { get; set; }

        public clsFFMPeg()
        {
            Streams = Strings.Split(cCode.LoadFileStream("Streams.txt"), "\r\n");
        }

        /// <summary>
        /// Field n of the active stream; "" with no active stream or no such field.
        /// </summary>
        private string StreamField(int n)
        {
            try
            {
                return Strings.Split(Streams[ActiveStream - 1], "\t")[n];
            }
            catch
            {
                return "";
            }
        }

        public string StreamCommand
        {
            get
            {
                return StreamField(1);
            }
        }

        public string StreamLocation
        {
            get
            {
                return StreamField(2);
            }
        }

        /// <summary>
        /// As in ClsLayout.GetLayoutIndexByName only the text after the first space is compared, so
        /// "1 cam1" and "cam1" both find the stream "1 cam1". Gives the one-based number, or 0.
        /// </summary>
        public int GetStreamIndexbyName(string sName)
        {
            for (int i = 0; i <= Information.UBound(Streams); i++)
                if (string.Compare(NameOf(sName), NameOf(Strings.Split(Streams[i], "\t")[0]), false) == 0)
                    return i + 1;
            return 0;
        }

        private static string NameOf(string sItem)
        {
            return Strings.Mid(sItem, Strings.InStr(sItem, " ") + 1);
        }

        /// <summary>
        /// The "type name" entries of the given type, each followed by a comma.
        /// </summary>
        public string GetScriptItems(int nType)
        {
            string s = "";
            foreach (string sStream in Streams)
            {
                string sItem = Strings.Split(sStream, "\t")[0];
                if (Conversion.Val(sItem) == nType)
                    s = s + sItem + ",";
            }
            return s;
        }
    }
}
