/*
 * Lets the user arrange one child window per layout item inside a borderless MDI container, then
 * writes the arrangement back to a ClsLayout. On load, the layout number is read from
 * cCode.sParam. Each item then gets a window placed from its stored "left-top-width-height"
 * string, from the matching stream's location, or from a default. Moving the container or the
 * newest child enables Save. Saving collects each child's bounds into the comma-separated location
 * list, stores the container's own bounds as well, and closes the form. The lay field must be set
 * before the form loads.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Play;

namespace Layout
{
    public partial class frmOutputDesign
    {
        /// <summary>
        /// Must be assigned before the form is shown, because Load uses it with no null check.
        /// </summary>
        public ClsLayout lay;
        int nPlay;
        bool bCtlProcess;
        bool bFlowControl;
        FFMPeg.clsFFMPeg fx;
        /// <summary>
        /// Parallel arrays filled by DoSave: iTemLocs[j] holds the "left-top-width-height" string
        /// for the item named iTemNames[j].
        /// </summary>
        string[] iTemLocs;
        string[] iTemNames;
        Parser.ClsParser cParse;

        /// <summary>
        /// l and t become the container's position. The Load, LocationChanged and FormClosing
        /// handlers are attached before InitializeComponent runs.
        /// </summary>
        public frmOutputDesign(FFMPeg.clsFFMPeg fxin, Parser.ClsParser cParsein, int l, int t)
        {
            Load += Me_Load;
            LocationChanged += Me_LocationChanged;
            FormClosing += MyOutput_FormClosing;
            // This call is required by the designer.
            InitializeComponent();
            // Add any initialization after the InitializeComponent() call.
            fx = fxin;
            cParse = cParsein;
            Left = l;
            Top = t;
        }

        void DoInit()
        {
            bCtlProcess = false;
            // On entry cCode.sParam holds the layout number, so " 2 " gives nPlay 2. A non-numeric
            // string gives 0.
            nPlay = checked((int)Math.Round(Conversion.Val(Strings.Trim(cCode.sParam))));
            Visible = false;
            DoOpenWindows();
            Visible = true;
            bCtlProcess = true;
        }

        void DoExit()
        { Close(); }


        /// <summary>
        /// Applies sData to the first MDI child whose title matches sname exactly, case included.
        /// Here the parts are read as top then left, and then height and width when more than two
        /// parts exist. That is a different order from DoShowWindow.
        /// </summary>
        void DoSetLoc(string sname, string sData)
        {
            foreach (var f in MdiChildren)
            {
                if (string.Compare(sname, f.Text, false) == 0)
                {
                    string[] s = Strings.Split(sData, "-", -1, CompareMethod.Binary);
                    f.Top = checked((int)Math.Round(Conversion.Val(s[0])));
                    f.Left = checked((int)Math.Round(Conversion.Val(s[1])));
                    if (Information.UBound(s, 1) > 1)
                    {
                        f.Height = checked((int)Math.Round(Conversion.Val(s[2])));
                        f.Width = checked((int)Math.Round(Conversion.Val(s[3])));
                    }

                    break;
                }
            }
        }


        void DoOpenWindows()
        {
            string[] sa;
            string sloc;
            string sName;
            int i, n;
            // A null item list is treated as empty, so no windows open. Item i is paired with
            // stored size entry i + 1, so size entries are numbered from one.
            sa = lay.GetLayoutItems() ?? new string[0];
            bCtlProcess = false;
            n = Information.UBound(sa, 1);
            for (i = 0; i <= n; i++)
            {
                sName = sa[i];
                sloc = lay.GetLayoutItemSize(nPlay, checked(i + 1));
                // With no stored size, the stream's location is used instead: its commas become
                // the dashes DoShowWindow splits on. A stream index of 0 or less counts as not
                // found and gives a 300 by 200 window at (1,1).
                if (string.Compare(sloc, "", false) == 0)
                {
                    // load from the stream...
                    int k = fx.GetStreamIndexbyName(sName);
                    if (k > 0)
                    {
                        fx.ActiveStream = k;
                        sloc = fx.StreamLocation.Replace(",", "-");
                    }
                    else
                    {
                        sloc = "1-1-300-200";
                    }
                }

                DoShowWindow(sName, sloc);
            }

            // Freshly opened windows leave nothing to save.
            SaveToolStripMenuItem.Enabled = false;
            bCtlProcess = true;
        }

        void DoShowWindow(string sname, string sData)
        {
            bCtlProcess = false;
            // Assigning c moves the event handlers off the previous window, so only the newest
            // child reports moves and resizes.
            c = new Form();
            c.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            // Manual start position keeps the Left and Top set below, instead of letting Windows
            // pick a position.
            c.StartPosition = FormStartPosition.Manual;
            c.Text = sname;
            // For example, "1-1-300-200" gives a 300 by 200 window at (1,1).
            string[] s = Strings.Split(sData, "-", -1, CompareMethod.Binary);
            c.Left = checked((int)Math.Round(Conversion.Val(s[0])));
            c.Top = checked((int)Math.Round(Conversion.Val(s[1])));
            c.Width = checked((int)Math.Round(Conversion.Val(s[2])));
            c.Height = checked((int)Math.Round(Conversion.Val(s[3])));
            c.BringToFront();
            c.MdiParent = this;
            c.Visible = true;
            bCtlProcess = true;
        }

        void DoUpdate()
        {
            SaveToolStripMenuItem.Enabled = true;
        }

        void DoSave()
        {
            string sl;
            lay.ActiveLayout = nPlay;
            iTemNames = Strings.Split(lay.LayOutItems, ",", -1, CompareMethod.Binary);
            iTemLocs = Strings.Split(lay.LayOutItemLocation, ",", -1, CompareMethod.Binary);
            // When fewer locations than names are stored, the array is grown to the names' length
            // and existing entries are kept. With three names and two locations, the third slot
            // starts as null.
            if (Information.UBound(iTemLocs, 1) < Information.UBound(iTemNames, 1))
            {
                iTemLocs = (string[])Utils.CopyArray(iTemLocs, new string[checked(Information.UBound(iTemNames, 1) + 1)]);
            }

            // Only children whose title matches an item name overwrite a slot. Items without an
            // open window keep their previous location.
            foreach (var f in MdiChildren)
                DoStoreLocation(f);
            sl = "";
            int n = Information.UBound(iTemLocs, 1);
            // Joins the entries with commas, then drops the last character. Two entries give
            // "1-1-300-200,301-1-300-200".
            for (int i = 0; i <= n; i++)
                sl = sl + iTemLocs[i] + ",";
            lay.SetLayoutItemSize(nPlay, Strings.Mid(sl, 1, checked(Strings.Len(sl) - 1)));
            // The container's own bounds are saved too, passed as "left,top,width,height" through
            // cCode.Convertlocationtostr.
            lay.SetLayoutLocation(cCode.Convertlocationtostr(Strings.Trim(Conversion.Str(Left)) + "," + Strings.Trim(Conversion.Str(Top)) + "," + Strings.Trim(Conversion.Str(Width)) + "," + Strings.Trim(Conversion.Str(Height))));
            // Replaces the "Updated" set by the Save click, so after a save the caller sees
            // "Update".
            cCode.sParam = "Update";
            // Must be cleared before DoExit, so that FormClosing neither prompts nor calls
            // lay.LoadLayouts.
            SaveToolStripMenuItem.Enabled = false;
            DoExit();
        }

        void DoStoreLocation(Form f)
        {
            string sloc;
            int j, left;
            // Left and top below 1 are clamped to 1. A window dragged to (-40, 12) is stored as
            // "1-12-width-height".
            if (f.Left > 0) left = f.Left; else left = 1;
            int top;
            if (f.Top > 0) top = f.Top; else top = 1;
            sloc = Strings.Trim(Conversion.Str(left)) + "-" + Strings.Trim(Conversions.ToString(top)) + "-" + Strings.Trim(Conversion.Str(f.Width)) + "-" + Strings.Trim(Conversion.Str(f.Height));
            int n = Information.UBound(iTemNames, 1);
            for (j = 0; j <= n; j++)
            {
                // The first exact, case-sensitive name match wins.
                if (string.Compare(f.Text, iTemNames[j], false) == 0)
                {
                    iTemLocs[j] = sloc;
                    break;
                }
            }
        }

        void DoAutoSave()
        {
            // Only moves windows, saving nothing. Children are tiled left to right from (1,1), and
            // bany tracks the lowest bottom edge in the current row.
            if (cParse.MyMsgBox("Do you wish to recalculate all window locations?", "User Message", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                int x = 1, y = 1, bany = 1;
                foreach (var f in MdiChildren)
                {
                    f.Left = x;
                    f.Top = y;
                    if (checked(f.Top + f.Height) > bany)
                        bany = checked(f.Top + f.Height);
                    x = checked(x + f.Width);
                    // The wrap test runs after a window is placed, so the window that crosses the
                    // limit stays in its row. With the menu at x 1451 the limit is 1431, and five
                    // 300-wide windows end the row at x 1501.
                    if (x > checked(MenuStrip1.Left - 20))
                    {
                        x = 1;
                        // The next row starts below the lowest bottom edge of the row just
                        // finished.
                        y = bany;
                        bany = 1;
                    }
                }
            }
        }

        void DoReset()
        {
            // Windows are rebuilt from lay's stored sizes, so moves made since the last save are
            // not kept.
            DoCloseWindows();
            DoOpenWindows();
        }


        void Me_Load(object sender, EventArgs e)
        {
            DoInit();
        }

        void Me_LocationChanged(object sender, EventArgs e)
        {
            // The container's bounds are part of what DoSave stores, so moving it counts as a
            // layout change.
            SaveToolStripMenuItem.Enabled = true;
        }

        void MyOutput_FormClosing(object sender, FormClosingEventArgs e)
        {
            // An enabled Save item is the only sign of unsaved changes.
            if (SaveToolStripMenuItem.Enabled)
            {
                if (cParse.MyMsgBox("Do You wish to Exit and Lose All Layout Changes?", "User Message", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }
                else
                {
                    lay.LoadLayouts();
                }
            }

            // The newest item window cancels its own Closing, and that cancel reaches this form.
            e.Cancel = false;
            DoCloseWindows();
        }

        void c_Closing(object sender, CancelEventArgs e)
        {
            e.Cancel = true;
        }

        void SaveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            cCode.sParam = "Updated";
            DoSave();
        }

        void DoneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Clears sParam so it holds neither the layout number nor a save status. Closing still
            // prompts if Save is enabled.
            cCode.sParam = "";
            DoExit();
        }

        void AutoSizeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (cParse.MyMsgBox("Do you wish to Reset All Windows to Default Positions?", "User Message", MessageBoxButtons.YesNo) == DialogResult.Yes)
                DoReset();
        }

        /// <summary>
        /// Moves and resizes both go to DoUpdate, which only enables Save.
        /// </summary>
        void c_LocationChanged(object sender, EventArgs e)
        {
            DoUpdate();
        }

        void c_SizeChanged(object sender, EventArgs e)
        {
            DoUpdate();
        }

        void ReorderToolStriptItem_Click(object sender, EventArgs e)
        {
            DoAutoSave();
        }

        /// <summary>
        /// Holds the most recently created child window. Its setter detaches the three handlers
        /// from the old window before attaching them to the new one.
        /// </summary>
        Form c
        {
            get
            {
                return _c;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                CancelEventHandler value_Closing = new CancelEventHandler(c_Closing);
                EventHandler value_LocationChanged = new EventHandler(c_LocationChanged);
                EventHandler value_SizeChanged = new EventHandler(c_SizeChanged);
                if (_c is object)
                {
                    _c.Closing -= value_Closing;
                    _c.LocationChanged -= value_LocationChanged;
                    _c.SizeChanged -= value_SizeChanged;
                }

                _c = value;
                if (_c is object)
                {
                    _c.Closing += value_Closing;
                    _c.LocationChanged += value_LocationChanged;
                    _c.SizeChanged += value_SizeChanged;
                }
            }
        }

        Form _c;
    }
}
