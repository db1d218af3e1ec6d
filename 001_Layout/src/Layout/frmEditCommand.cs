/*
 * Lets the user edit one stream's command text. The constructor finds the stream by name and loads
 * its command, and the buttons rewrite or restore the text. Save returns the name and text through
 * cCode.sParam, then closes the form. An enabled Save button marks unsaved changes, which
 * FormClosing checks.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using FFMPeg;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Parser;

namespace Layout {
    [DesignerGenerated()]
    public partial class frmEditCommand : Form {
        private string sName;
        private string sText;

        private ClsParser cparse;

        private clsFFMPeg fx;
        private const int OPTIONFILE = 1;
        private const int OPTIONFILES = 5;

        public frmEditCommand(string sCommand, clsFFMPeg fxin, ClsParser cparsein) {
            FormClosing += frmEditCommand_FormClosing;
            InitializeComponent();
            fx = fxin;
            cparse = cparsein;
            // Only the part before the first tab is used; if it holds a space, the second word
            // becomes the name, so "2 Audio\t-c copy" gives "Audio".
            var parts = Strings.Split(sCommand, "\t");
            sName = parts[0];
            parts = Strings.Split(sName, " ");
            if (Information.UBound(parts, 1) > 0)
                sName = parts[1];
            fx.ActiveStream = fx.GetStreamIndexbyName(sName);
            sText = fx.StreamCommand;
            DoInit();
        }

        private void DoInit() {
            edtCmd.Text = sText;
            bbnSave.Enabled = true;
            // Cleared so that closing without saving leaves no result; DoSave is the only method
            // here that fills it.
            cCode.sParam = "";
            Text = "Processing Updates for " + sName;
        }

        private void DoExit() {
            Close();
        }

        private void DoSetFiles() {
            string sCmd = edtCmd.Text;
            sCmd = cparse.CheckPartStr(OPTIONFILES, true, sCmd, "$FILES", "$FILES$");
            sCmd = cparse.CheckPartStr(OPTIONFILE, true, sCmd, "$FILE", "$FILE$");
            // An empty result from the parser leaves the edit box unchanged.
            if (Operators.CompareString(sCmd, "", false) != 0)
                edtCmd.Text = sCmd;
        }

        private void DoSetAll() {
            string sCmd = edtCmd.Text;
            sCmd = cparse.ReplaceProsigns(sCmd);
            if (Operators.CompareString(sCmd, "", false) != 0)
                edtCmd.Text = sCmd;
        }

        private void DoSave() {
            cCode.sParam = sName + "\t" + edtCmd.Text;
            // Disabled before closing so that the FormClosing check does not ask about losing
            // changes.
            bbnSave.Enabled = false;
            DoExit();
        }

        private void bbnSave_Click(object sender, EventArgs e) {
            DoSave();
        }

        private void frmEditCommand_FormClosing(object sender, FormClosingEventArgs e) {
            if (bbnSave.Enabled) {
                // Any answer other than No lets the form close; No cancels the close and keeps the
                // dialog open.
                if (cparse.MyMsgBox("Do you wish to Exit and lose changes?", "User Message", MessageBoxButtons.YesNo) != DialogResult.No)
                    return;
                e.Cancel = true;
            }
        }

        private void edtCmd_TextChanged(object sender, EventArgs e) {
            bbnSave.Enabled = true;
        }

        private void bbnReset_Click(object sender, EventArgs e) {
            edtCmd.Text = sText;
            // Set after the text because that assignment can raise TextChanged, which would
            // re-enable Save.
            bbnSave.Enabled = false;
        }

        private void bbnCancel_Click(object sender, EventArgs e) {
            DoExit();
        }

        private void bbnFiles_Click(object sender, EventArgs e) {
            DoSetFiles();
        }

        private void bbnAll_Click(object sender, EventArgs e) {
            DoSetAll();
        }
    }
}
