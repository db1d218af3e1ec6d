/*
 * Keeps an in-memory table of named layouts read from Layouts.txt in the config folder and writes
 * it back on request. Each layout holds a screen location, an item list, item locations, output
 * scripts and a description. The constructor loads the table at once. Most accessors then work on
 * the entry picked by ActiveLayout, a 1-based number where 0 means none, while others take an
 * explicit 1-based nPlay. ExpandLayout replaces layout names found in an item list with their
 * items, and EditLayout opens an editing form that receives this object and the three constructor
 * services.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FFMPeg;
using Parser;
using Play;
using System.Runtime.CompilerServices;

using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
namespace Layout
{
    public class ClsLayout
    {
        /// <summary>
        /// Stored 0-based; the public methods take 1-based numbers and subtract one before
        /// indexing.
        /// </summary>
        private SetLayout[] Layouts;
        /// <summary>
        /// Holds the upper bound (last index), not the count: for three layouts it is 2, which is
        /// why loops run from 0 to nxLayouts inclusive.
        /// </summary>
        private int nxLayouts;
        /// <summary>
        /// 1-based position of the current layout, with 0 meaning none selected.
        /// </summary>
        private int nxActiveLayout;

        private clsFFMPeg fx;
        private ClsParser cParse;
        private clsPlay cPlay;

        /// <summary>
        /// Stored without a range check, so a number past the table makes the string properties
        /// below return "" and the other methods throw.
        /// </summary>
        public int ActiveLayout
        {
            set
            {
                nxActiveLayout = value;
            }
            get
            {
                return nxActiveLayout;
            }
        }

        /// <summary>
        /// Like the five properties after it, the setter ignores writes while no layout is active
        /// (0), but a number past the end still throws; the getter turns any failure (index -1,
        /// past the end, table never loaded) into "".
        /// </summary>
        public string LayOutName
        {
            set
            {
                if (nxActiveLayout > 0)
                    Layouts[nxActiveLayout - 1].Name = value;
            }
            get
            {
                string l;
                try
                {
                    l = Layouts[nxActiveLayout - 1].Name;
                }
                catch
                {
                    l = "";
                }
                return l;
            }
        }

        public string LayOutLocation
        {
            set
            {
                if (nxActiveLayout > 0)
                    Layouts[nxActiveLayout - 1].sLoc = value;
            }
            get
            {
                string l;
                try
                {
                    l = Layouts[nxActiveLayout - 1].sLoc;
                }
                catch
                {
                    l = "";
                }
                return l;
            }
        }

        public string LayOutDescription
        {
            set
            {
                if (nxActiveLayout > 0)
                    Layouts[nxActiveLayout - 1].sDesc = value;
            }
            get
            {
                string l;
                try
                {
                    l = Layouts[nxActiveLayout - 1].sDesc;
                }
                catch
                {
                    l = "";
                }
                return l;
            }
        }

        public string LayOutItems
        {
            set
            {
                if (nxActiveLayout > 0)
                    Layouts[nxActiveLayout - 1].items = value;
            }
            get
            {
                string l;
                try
                {
                    l = Layouts[nxActiveLayout - 1].items;
                }
                catch
                {
                    l = "";
                }
                return l;
            }
        }
        public string LayOutItemLocation
        {
            set
            {
                if (nxActiveLayout > 0)
                    Layouts[nxActiveLayout - 1].itemloc = value;
            }
            get
            {
                string l;
                try
                {
                    l = Layouts[nxActiveLayout - 1].itemloc;
                }
                catch
                {
                    l = "";
                }
                return l;
            }
        }

        public string LayOutItemscript
        {
            set
            {
                if (nxActiveLayout > 0)
                    Layouts[nxActiveLayout - 1].outputscripts = value;
            }
            get
            {
                string l;
                try
                {
                    l = Layouts[nxActiveLayout - 1].outputscripts;
                }
                catch
                {
                    l = "";
                }
                return l;
            }
        }

        /// <summary>
        /// Loading starts here, and because LoadLayouts swallows its errors a missing or malformed
        /// file leaves a partly filled table instead of throwing.
        /// </summary>
        public ClsLayout(clsFFMPeg fxin, ClsParser cParseIn, clsPlay cPlayin)
        {
            fx = fxin;
            cParse = cParseIn;
            cPlay = cPlayin;

            LoadLayouts();
        }
        /// <summary>
        /// The on-disk column order is Name, sLoc, itemloc, items, outputscripts, sDesc, which is
        /// not the declaration order.
        /// </summary>
        public struct SetLayout
        {
            public string Name;
            public string sLoc;
            public string sDesc;
            public string items;
            // layout locations based on display items requirements
            public string itemloc;
            public string outputscripts;
        }
        /// <summary>
        /// Each line of the file becomes one layout, with columns separated by "$$"; any existing
        /// table is replaced.
        /// </summary>
        public int LoadLayouts()
        {
            int hr = 0;
            Information.Err().Clear();
            string[] s;
            string[] s1;
            int i;

            try
            {
                // LoadFileStream returns "" when the file can't be read, so this split still
                // produces one (empty) line.
                s = Strings.Split(cCode.LoadFileStream("Layouts.txt"), "\r\n");
                // UBound is the last index, so for two lines nxLayouts becomes 1 and the array
                // gets two slots.
                nxLayouts = Information.UBound(s, 1);
                Layouts = new SetLayout[nxLayouts + 1];

                // A line with fewer than four "$$" parts throws on s1[1], s1[2] or s1[3]; the
                // catch ends loading there, leaving later entries with null fields.
                for (i = 0; i <= nxLayouts; i++)
                {
                    s1 = Strings.Split(s[i], "$$");
                    Layouts[i].Name = s1[0];
                    Layouts[i].sLoc = s1[1];
                    Layouts[i].itemloc = s1[2];
                    Layouts[i].items = s1[3];
                    Layouts[i].outputscripts = "";
                    Layouts[i].sDesc = "";
                    // UBound above 3 means at least five parts, so scripts are read; above 4 means
                    // a description column is present too.
                    if (Information.UBound(s1, 1) > 3)
                    {
                        Layouts[i].outputscripts = s1[4];
                        if (Information.UBound(s1, 1) > 4)
                            Layouts[i].sDesc = s1[5];
                    }
                    else
                        Layouts[i].outputscripts = "";

                }
            }
            catch
            {
            }

            // hr is never changed, so callers always get 0 whatever happened.
            return hr;
        }

        /// <summary>
        /// Writes every entry as Name$$sLoc$$itemloc$$items$$outputscripts$$sDesc$$ followed by a
        /// line break, which LoadLayouts reads back; any write error is caught and reported as
        /// false.
        /// </summary>
        public bool SaveLayouts()
        {
            bool bok = false;
            Information.Err().Clear();
            try
            {
                string s = "";
                int i;

                for (i = 0; i <= nxLayouts; i++)
                    s = s + Layouts[i].Name + "$$" + Layouts[i].sLoc + "$$" + Layouts[i].itemloc + "$$" + Layouts[i].items + "$$" + Layouts[i].outputscripts + "$$" + Layouts[i].sDesc + "$$" + "\r\n";
                // Removes exactly one character, the last line feed of the final record.
                s = Strings.Left(s, Strings.Len(s) - 1);

                cCode.SaveFileStream(s, "Layouts.txt");
                bok = true;
            }
            catch
            {
            }
            return bok;
        }

        /// <summary>
        /// Returns the names in table order joined by commas, for example "Main,Side" for two
        /// layouts; an empty name still adds its comma.
        /// </summary>
        public string GetLayouts()
        {
            string s;
            int i;
            s = "";
            for (i = 0; i <= nxLayouts; i++)
            {
                s = s + Layouts[i].Name + ",";
            }

            if (s != "")
                return Strings.Mid(s, 1, Strings.Len(s) - 1);
            else
            {
                return "";
                
            }

        }
        public string[] GetLayoutItems()
        {
            // A non-empty string compares greater than "", and VB comparison treats null as "", so
            // both empty and null items give null instead of an array.
            if (Operators.CompareString(Layouts[nxActiveLayout - 1].items, "", false) > 0)
                return Strings.Split(Layouts[nxActiveLayout - 1].items, ",");
            else
                return null;
        }
        /// <summary>
        /// nPlay is 1-based; the location text is parsed as "x,y,height,width" by
        /// Convertlocationtoset-style parsing in cCode, and only the point part is returned here.
        /// </summary>
        public Point GetLayoutLoc(int nPlay)
        {
            cCode.LocationSet l = cCode.Convertlocationtostr(Layouts[nPlay - 1].sLoc);

            return l.pLoc;
        }

        /// <summary>
        /// Same parse as GetLayoutLoc, returning the height and width part.
        /// </summary>
        public Size GetLayoutsize(int nPlay)
        {
            cCode.LocationSet l = cCode.Convertlocationtostr(Layouts[nPlay - 1].sLoc);

            return l.pSize;
        }

        /// <summary>
        /// Splits itemloc on commas and returns the nItem-th part (1-based): with "a,b,c", nItem 2
        /// gives "b" and nItem 4 gives ""; nItem 0 indexes -1 and throws.
        /// </summary>
        public string GetLayoutItemSize(int nPlay, int nItem)
        {
            string s = "";

            if (Operators.CompareString(Layouts[nPlay - 1].itemloc, "", false) != 0)
            {
                string[] si = Strings.Split(Layouts[nPlay - 1].itemloc, ",");
                if (nItem - 1 <= Information.UBound(si, 1))
                    s = si[nItem - 1];
            }

            return s;
        }
        /// <summary>
        /// Both arguments are late-bound objects: nPlay is converted and reduced by one to index
        /// the table, sLoc is converted to a string.
        /// </summary>
        public bool SetLayoutItemSize(object nPlay, object sLoc)
        {
            Layouts[Conversions.ToInteger(Operators.SubtractObject(nPlay, 1))].itemloc = Conversions.ToString(sLoc);
            return true;
        }


        public string GetLayoutLocationStr(int nPlay)
        {
            return Layouts[nPlay - 1].sLoc;
        }
        public void SetLayoutLocationStr(int nPlay, string sLoc)
        {
            Layouts[nPlay - 1].sLoc = sLoc;
        }

        /// <summary>
        /// Reads properties named "ploc" and "psize" from any object by late binding; a null result
        /// falls back to (0,0) for that part before the active layout's location text is rebuilt.
        /// </summary>
        public bool SetLayoutLocation(object sLoc)
        {
            ref SetLayout v = ref Layouts[nxActiveLayout - 1];

            object ploc = NewLateBinding.LateGet(sLoc, null, "ploc", new object[] { }, null, null, null);
            Point o;
            if (ploc != null)
            {
                o = (Point)ploc;
            }
            else
            {
                o = default(Point);
            }
            object psize = NewLateBinding.LateGet(sLoc, null, "psize", new object[] { }, null, null, null);
            Size size;
            if (psize != null)
            {
                size = (Size)psize;
            }
            else
            {
                size = default(Size);
            }
            v.sLoc = cCode.ConvertLocationtoString(o, size);
            return true;
        }

        /// <summary>
        /// True when the active layout has no item locations stored.
        /// </summary>
        public bool IstLayoutPlayList()
        {
            return Operators.CompareString(Layouts[nxActiveLayout - 1].itemloc, "", false) == 0;
        }
        /// <summary>
        /// Returns the active layout's items as one comma list, replacing each item that names
        /// another layout by that layout's own expanded items: if A holds "cam1,B" and B holds
        /// "cam2,cam3", expanding A gives "cam1,cam2,cam3".
        /// </summary>
        public string ExpandLayout(int nPlay)
        {
            string[] s;
            string sRet = "";
            int i, j;
            s = GetLayoutItems() ?? new string[0];
            for (i = 0; i <= Information.UBound(s, 1); i++)
            {
                j = GetLayoutIndexByName(s[i]);
                if (j > 0)
                {
                    // GetLayoutItems reads nxActiveLayout, so the nested layout must be made
                    // active for the recursive call and the caller's choice restored afterwards.
                    int nSaved = nxActiveLayout;
                    nxActiveLayout = j;
                    sRet = sRet + ExpandLayout(j) + ",";
                    nxActiveLayout = nSaved;
                }
                else
                {
                    sRet = sRet + s[i] + ",";
                }
            }
            if (Operators.CompareString(sRet, "", false) != 0)
                sRet = Strings.Mid(sRet, 1, Strings.Len(sRet) - 1);
            return sRet;
        }

        /// <summary>
        /// Appends an empty layout with the given name and makes it the active one.
        /// </summary>
        public void AddLayout(string sName)
        {
            nxLayouts = nxLayouts + 1;
            Array.Resize(ref Layouts, nxLayouts + 1);
            ref SetLayout sL = ref Layouts[nxLayouts];
            sL.Name = sName;
            sL.sLoc = "";
            sL.items = "";
            sL.itemloc = "";
            // The new entry sits at 0-based index nxLayouts, which is 1-based nxLayouts + 1; its
            // outputscripts and sDesc stay null until set.
            nxActiveLayout = nxLayouts + 1;
        }
        /// <summary>
        /// Shows the editor modally and, once it closes, returns whatever cCode.sParam holds at
        /// that moment.
        /// </summary>
        public string EditLayout(bool bPlayList, string sItem)
        {
            frmEditLayout frmEditLayout = new frmEditLayout(this, fx, cParse, cPlay);

            frmEditLayout.bPlayList = bPlayList;
            frmEditLayout.MyLayout = sItem;
            frmEditLayout.ShowDialog();
            return cCode.sParam;
        }

        /// <summary>
        /// Unlike most methods here, nLayout is a 0-based array index: with three entries and n =
        /// 1, entry 2 moves into slot 1 and the array shrinks to two. ActiveLayout is not adjusted.
        /// </summary>
        public bool DeleteLayoutItem(object nLayout)
        {
            int i;
            int n;

            n = Conversions.ToInteger(nLayout);
            for (i = n; i <= Information.UBound(Layouts, 1) - 1; i++)
                Layouts[i] = Layouts[i + 1];

            Array.Resize(ref Layouts, Information.UBound(Layouts, 1) - 1 + 1);
            nxLayouts = Information.UBound(Layouts, 1);

            return true;
        }
        /// <summary>
        /// Returns the 1-based position of the first layout whose name matches exactly
        /// (case-sensitive), or 0 when none does.
        /// </summary>
        public int GetLayoutIndexByName(string sName)
        {
            int i;

            string s;
            // Text after the first space is used as the name, so "Layout Main" is looked up as
            // "Main".
            int k = Strings.InStr(sName, " ");
            if (k > 0)
                s = Strings.Right(sName, Strings.Len(sName) - k);
            else
            {
                s = sName;
            }

            for (i = 0; i <= nxLayouts; i++)
                if (Operators.CompareString(s, Layouts[i].Name, false) == 0)
                    return i + 1;
            return 0;
        }
        public void SetLayoutScripts(object sOutputScripts)
        {
            string s;
            if (Operators.ConditionalCompareObjectEqual(sOutputScripts, "None", false))
            {
                s = "";
            }
            else
            {
                s = Conversions.ToString(sOutputScripts);
            }

        }
        /// <summary>
        /// Stores the item list and item locations on the active layout; an invalid ActiveLayout
        /// throws inside the try and the method returns false.
        /// </summary>
        public bool SetLayoutItems(string sLayouts, string sLayOutSize)
        {
            bool bok = false;
            Information.Err().Clear();
            try
            {
                string[] s;

                s = Strings.Split(sLayouts, ",");
                ref SetLayout l = ref Layouts[nxActiveLayout - 1];
                l.items = sLayouts;
                l.itemloc = sLayOutSize;
                bok = true;
            }
            catch
            {
            }
            return bok;
        }

        /// <summary>
        /// Swaps the texts at positions i and n and moves the selection from i to n, so the moved
        /// item stays selected.
        /// </summary>
        public void SwapItem(ListBox c, int i, int n)
        {
            string s;
            s = Conversions.ToString(c.Items[i]);
            c.Items[i] = RuntimeHelpers.GetObjectValue(c.Items[n]);
            c.Items[n] = s;
            c.SetSelected(i, false);
            c.SetSelected(n, true);
        }
        /// <summary>
        /// Moves the selected entry up one place; nothing happens at the top or when no entry is
        /// selected (SelectedIndex -1).
        /// </summary>
        public void ListBoxitemsUp(object l)
        {
            int i;
            int n;

            i = Conversions.ToInteger(NewLateBinding.LateGet(l, null, "SelectedIndex", new object[] { }, null, null, null));
            if (i > 0)
            {
                n = i - 1;
                SwapItem((ListBox)l, i, n);
            }
        }
        /// <summary>
        /// Moves the selected entry down one place only when one is selected and it is not the
        /// last, i.e. 0 &lt;= index &lt; Count - 1.
        /// </summary>
        public void ListBoxitemsDn(object l)
        {
            int i;
            int n;

            i = Conversions.ToInteger(NewLateBinding.LateGet(l, null, "SelectedIndex", new object[] { }, null, null, null));
            if (Conversions.ToBoolean(Operators.AndObject(i >= 0, Operators.CompareObjectLess(i, Operators.SubtractObject(NewLateBinding.LateGet(NewLateBinding.LateGet(l, null, "Items", new object[] { }, null, null, null), null, "Count", new object[] { }, null, null, null), 1), false))))
            {
                n = i + 1;
                SwapItem((ListBox)l, i, n);
            }
        }
    }
}
