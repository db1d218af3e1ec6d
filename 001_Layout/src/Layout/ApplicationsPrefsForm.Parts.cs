/*
 * Shows the text, image and table editor programs stored in the preferences, and lets the user
 * replace each one. The three buttons all go through ChooseEditor, passing the label that shows
 * the path and the preference constant that stores it, so the label and the stored value always
 * change together.
 */
using System;
using System.Windows.Forms;

namespace layout {
  public partial class ApplicationsPrefsForm {
    public ApplicationsPrefsForm() {
      InitializeComponent();
      text_editor_filename.Text = Preferences.getPreferenceString(PreferenceConstants.TextEditorString);
      image_editor_filename.Text = Preferences.getPreferenceString(PreferenceConstants.ImageEditorString);
      table_editor_filename.Text = Preferences.getPreferenceString(PreferenceConstants.TableEditorString);
    }

    /// <summary>Lets the user pick the editor program; the choice is shown and kept.</summary>
    private void ChooseEditor(Label filename, int preference) {
      using (OpenFileDialog dialog = new OpenFileDialog()) {
        // The dialog opens on the currently stored path, so the user starts from the present
        // choice.
        dialog.FileName = filename.Text;
        // A cancelled dialog returns before either write, so the label and the preference both
        // keep their old value.
        if (dialog.ShowDialog(applicationPrefsContentPanel.FindForm()) != DialogResult.OK)
          return;
        filename.Text = dialog.FileName;
        Preferences.setPreference(preference, dialog.FileName);
      }
    }

    private void textButton_Click(object sender, EventArgs e) {
      ChooseEditor(text_editor_filename, PreferenceConstants.TextEditorString);
    }

    private void imageButton_Click(object sender, EventArgs e) {
      ChooseEditor(image_editor_filename, PreferenceConstants.ImageEditorString);
    }

    private void tableButton_Click(object sender, EventArgs e) {
      ChooseEditor(table_editor_filename, PreferenceConstants.TableEditorString);
    }
  }
}
