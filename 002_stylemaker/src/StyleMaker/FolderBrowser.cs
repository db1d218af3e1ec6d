using System.Drawing.Design;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace StyleMaker
{
    /// <summary>
    /// Wrapper class for the FolderNameEditor class. All this to create a folder
    /// browser dialog where user can actually input in the text box.
    /// </summary>
    public class FolderBrowser : FolderNameEditor
    {
        /// <summary>
        /// FolderNameEditor.FolderBrowser is a protected nested type, so deriving from
        /// FolderNameEditor is what allows this class to hold and create one.
        /// </summary>
        FolderNameEditor.FolderBrowser dialog;

        public FolderBrowser()
        {
            dialog = new FolderNameEditor.FolderBrowser();
        }

        public DialogResult BrowseDialog(string title)
        {
            dialog.Description = title;
            dialog.StartLocation = FolderBrowserFolder.MyComputer;
            // ShowTextBox gives the user a box to type a path into; the style is reassigned on
            // every call.
            dialog.Style = FolderBrowserStyles.RestrictToFilesystem | FolderBrowserStyles.RestrictToDomain | FolderBrowserStyles.ShowTextBox;

            //result will equal OK if user hits ok button.
            return (dialog.ShowDialog());
        }

        /// <summary>
        /// Holds whatever the one shared dialog last returned.
        /// </summary>
        public string DirectoryPath
        {
            get 
            {
                return (dialog.DirectoryPath);
            }

        }
    }
}
