using System;
using Microsoft.VisualBasic;

namespace Play
{
    public class clsPlay
    {
        /// <summary>
        /// sFile without the leading folder sDir and its separator; either separator and any case
        /// match, as on Windows. Other names come back unchanged.
        /// </summary>
        public string StripFileDirectory(string sDir, string sFile)
        {
            string s = sDir.Replace('\\', '/') + "/";
            if (sFile.Replace('\\', '/').StartsWith(s, StringComparison.OrdinalIgnoreCase))
                return Strings.Mid(sFile, Strings.Len(s) + 1);
            return sFile;
        }
    }
}
