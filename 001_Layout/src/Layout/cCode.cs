/*
 * Shared helpers for the layout code: converting between "x,y,height,width" text and a point plus
 * size, reading and writing text files under the config folder of the current directory, wrapping
 * an open-file dialog, and keeping a small table of update flags. It also holds numeric code
 * constants, a shared string slot and Windows API imports.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace Layout
{
    internal static class cCode
    {
        /// <summary>
        /// Holds both the parsed point and size and the text they came from.
        /// </summary>
        public struct LocationSet
        {
            public string sLocation;
            public Point pLoc;
            public Size pSize;
        }

        /// <summary>
        /// Parses "x,y,height,width": "10,20,480,640" gives point (10,20), height 480 and width
        /// 640. Val reads only a leading number, so a non-numeric part becomes 0, fewer than four
        /// parts throws, and a value outside int range throws OverflowException from the checked
        /// cast.
        /// </summary>
        public static LocationSet Convertlocationtostr(string sData)
        {
            LocationSet location = default(LocationSet);
            string[] si = Strings.Split(sData, ",");

            location.pLoc.X = checked((int)Math.Round(Conversion.Val(si[0])));
            location.pLoc.Y = checked((int)Math.Round(Conversion.Val(si[1])));
            location.pSize.Height = checked((int)Math.Round(Conversion.Val(si[2])));
            location.pSize.Width = checked((int)Math.Round(Conversion.Val(si[3])));
            location.sLocation = sData;

            return location;
        }

        /// <summary>
        /// Builds the text Convertlocationtostr reads, in the same x, y, height, width order; Str
        /// puts a leading space before non-negative numbers, which Trim removes.
        /// </summary>
        public static string ConvertLocationtoString(Point p, Size sz)
        {
            return Strings.Trim(Conversion.Str(p.X)) + "," + Strings.Trim(Conversion.Str(p.Y)) + "," + Strings.Trim(Conversion.Str(sz.Height)) + "," + Strings.Trim(Conversion.Str(sz.Width));
        }

        /// <summary>
        /// Returns "" when the dialog is cancelled, the chosen path for single selection, or the
        /// chosen paths joined by ";" when bMultiple is true.
        /// </summary>
        public static string GetFileName(bool bMultiple, string sFile, string sDef, string sFilter, string sTitle = "")
        {
            string sRet;
            OpenFileDialog dlg = new OpenFileDialog();

            int i;
            string s;

            sRet = "";
            dlg.AddExtension = true;
            dlg.CheckFileExists = true;
            dlg.CheckPathExists = true;

            dlg.DefaultExt = sDef;
            dlg.Filter = sFilter;

            dlg.Multiselect = bMultiple;
            dlg.FileName = sFile;
            if (!string.IsNullOrEmpty(sTitle)) dlg.Title = sTitle;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                if (bMultiple)
                {
                    s = "";
                    for (i = 0; i <= Information.UBound(dlg.FileNames, 1); i++)
                    {
                        s = s + dlg.FileNames[i] + ";";
                    }
                    if (s != "") s = Strings.Mid(s, 1, Strings.Len(s) - 1);
                }
                else
                {
                    s = dlg.FileName;
                }

                sRet = s;
            }

            return sRet;
        }

        //   UpdateType = false, no update, otherwise update
        private static bool[] DataTypeUpdated = new bool[7];

        /// <summary>
        /// Shared result slot; ClsLayout.EditLayout returns its value after the editor dialog
        /// closes.
        /// </summary>
        public static string sParam;

        public struct ProcessExData
        {
            public bool bFound;
            public string sTitle;
            public Process p;
            public int hWnd;
        }

        public struct ParameterType
        {
            public string Name;
            public string Group;
            public string Parameter;
            public string Desc;
        }

        public struct UserStringType
        {
            public string Name;
            public string sType;
        }
        //==========================================
        // Parameter information
        public const int PARAMETER = 0;
        public const int FFMPEG = 1;
        public const int USERSTRING = 2;
        public const int PLAYLIST = 3;
        public const int LAYOUTTYPE = 4;
        public const int SOURCE = 5;
        //==========================================
        public static string InputID;
        //  Players
        public const int UCActive = 0;
        public const int UCFull = 1;
        public const int UCRewind = 2;
        //  Layout Type
        public const int INPUTCAMERA = 1;
        public const int INPUTIMAGEFILE = 2;
        public const int INPUTVIDEOFILE = 3;
        public const int INPUTURL = 4;
        public const int INPUTLAN = 5;
        public const int INPUTWINDOW = 6;
        public const int INPUTFFPLAY = 7;
        public const int INPUTAUDIOFILE = 8;

        public const int DISPLAYLOCAL = 1;
        public const int DISPLAYIMAGEFILE = 2;
        public const int DISPLAYBROWSER = 3;
        public const int DISPLAYWEBEYE = 4;
        public const int DISPLAYSSH = 5;
        public const int DISPLAYMMPLAYER = 6;
        public const int DISPLAYWINDOW = 7;
        public const int DISPLAYFFPLAY = 8;
        //  Select Range of Read
        public const int FUNCTIONTYPEALL = 0;
        public const int FUNCTIONTYPEPLAY = 1;
        public const int FUNCTIONTYPEPROCESS = 2;
        public const int FUNCTIONTYPEOUTPUT = 3;

        // File Locations
        public const string MediaDir = "\\Media";
        public const string ConfigDir = "\\Config";

        /// <summary>
        /// Reported by noDataTypes and matching the six flags ClearDataTypeUpdate resets.
        /// </summary>
        private const int nUpdateTypes = 6;

        [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll", EntryPoint = "ShowWindow")]
        public static extern int ShowWindow(IntPtr hWnd, int Msg);

        /// <summary>
        /// Resets flags 0 to 5; the array has seven slots, so flag 6 keeps its value.
        /// </summary>
        public static void ClearDataTypeUpdate()
        {
            int i;

            for (i = 0; i <= 5; i++)
            {
                DataTypeUpdated[i] = false;
            }
        }

        /// <summary>
        /// nType must lie in 0 to 6, the array's range, or this throws.
        /// </summary>
        public static void SetDataTypeUpdate(int nType)
        {
            DataTypeUpdated[nType] = true;
        }

        public static bool IsDataTypeUpdated(int nType)
        {
            return DataTypeUpdated[nType];
        }

        public static int noDataTypes
        {
            get
            {
                return nUpdateTypes;
            }
        }

        /// <summary>
        /// Windows IP Helper call that fills a buffer with the IPv4 address-to-physical-address
        /// table; pdwSize passes the buffer size in and receives the needed size back.
        /// </summary>
        [DllImport("IpHlpApi.dll", EntryPoint = "GetIpNetTable")]
        [return: MarshalAs(UnmanagedType.U4)]
        public static extern int GetIpNetTable(IntPtr pIpNetTable, [MarshalAs(UnmanagedType.U4)] ref int pdwSize, bool bOrder);

        /// <summary>
        /// Reads the whole file from the config folder below the current directory; any failure,
        /// including a missing file, gives "".
        /// </summary>
        public static string LoadFileStream(string sFile)
        {
            string sRet;
            try
            {
                sRet = File.ReadAllText(Path.Combine(FileSystem.CurDir(), "config", sFile));
            }
            catch
            {
                sRet = "";
            }
            return sRet;
        }

        /// <summary>
        /// Unlike LoadFileStream, errors propagate to the caller.
        /// </summary>
        public static void SaveFileStream(string s, string sfile)
        {
            // A name containing ":" is taken as a full path (such as one with a drive letter) and
            // written as given; any other name goes into the config folder of the current
            // directory.
            if (Strings.InStr(sfile, ":") > 0)
            {
                File.WriteAllText(sfile, s);
            }
            else
            {
                File.WriteAllText(Path.Combine(FileSystem.CurDir(), "config", sfile), s);
            }
        }
    }
}
