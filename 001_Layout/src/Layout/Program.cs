using System;
using FFMPeg;
using Parser;
using Play;

namespace Layout
{
    internal static class Program
    {
        /// <summary>
        /// Edits the layout named by the first argument, or a new one whose name is asked for, and
        /// writes config\Layouts.txt after a save.
        /// </summary>
        [STAThread]
        internal static void Main(string[] args)
        {
            ClsLayout lay = new ClsLayout(new clsFFMPeg(), new ClsParser(), new clsPlay());
            if (lay.EditLayout(false, args.Length > 0 && lay.GetLayoutIndexByName(args[0]) > 0 ? args[0] : "") == "Update")
                lay.SaveLayouts();
        }
    }
}
