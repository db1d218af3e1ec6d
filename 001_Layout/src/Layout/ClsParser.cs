using System.IO;
using System.Windows.Forms;
using Layout;
using Microsoft.VisualBasic;

namespace Parser
{
    /// <summary>
    /// Fills the prosigns of a stream's command line. An empty result tells the caller to leave
    /// the command as it was.
    /// </summary>
    public class ClsParser
    {
        private const int OPTIONFILE = 1;
        private const int OPTIONFILES = 5;

        /// <summary>
        /// Replaces sTagEnd, or else sTag, with the file the user picks (several, joined by ";",
        /// for OPTIONFILES). Without the tag the command comes back unchanged; a cancelled pick
        /// gives "". Both callers ask (bAsk true).
        /// </summary>
        public string CheckPartStr(int nOption, bool bAsk, string sCmd, string sTag, string sTagEnd)
        {
            string sFind = Strings.InStr(sCmd, sTagEnd) > 0 ? sTagEnd : sTag;
            if (Strings.InStr(sCmd, sFind) == 0)
                return sCmd;
            string sFiles = GetFiles(nOption == OPTIONFILES);
            return sFiles == "" ? "" : sCmd.Replace(sFind, sFiles);
        }

        /// <summary>
        /// $MEDIA and $CONFIG become the Media and config folders of the current directory, then
        /// $FILES and $FILE are asked for as in CheckPartStr.
        /// </summary>
        public string ReplaceProsigns(string sCmd)
        {
            sCmd = sCmd.Replace("$MEDIA", Path.Combine(FileSystem.CurDir(), "Media")).Replace("$CONFIG", Path.Combine(FileSystem.CurDir(), "config"));
            sCmd = CheckPartStr(OPTIONFILES, true, sCmd, "$FILES", "$FILES$");
            return CheckPartStr(OPTIONFILE, true, sCmd, "$FILE", "$FILE$");
        }

        protected virtual string GetFiles(bool bMultiple)
        {
            return cCode.GetFileName(bMultiple, "", "", "All files (*.*)|*.*");
        }

        public virtual DialogResult MyMsgBox(string sText, string sCaption, MessageBoxButtons buttons)
        {
            return MessageBox.Show(sText, sCaption, buttons);
        }
    }
}
