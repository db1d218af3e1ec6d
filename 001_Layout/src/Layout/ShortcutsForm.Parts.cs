/*
 * Lets the user give the main form's menu commands keyboard shortcuts. The list shows the commands
 * whose text matches the filter box, and each row keeps its command key in Tag. KeyDown stores the
 * pressed key and modifiers, and PressedShortcut turns them into a menu Shortcut. Adding and
 * removing both go through SetShortcut, which changes the menu item, the Shortcuts preference map
 * and the shown text. EnableButtons runs after every selection, key or shortcut change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace layout
{
    public partial class ShortcutsForm
    {
        /// <summary>A command as the list shows it: "Menu > Command".</summary>
        private static string CommandText(MenuItem command)
        {
            return ((MenuItem)command.Parent).Text + " > " + command.Text;
        }

        private static string ShortcutText(Keys keys)
        {
            // Keys.None becomes an empty cell rather than the text "None".
            return keys == Keys.None ? "" : TypeDescriptor.GetConverter(typeof(Keys)).ConvertToString(keys);
        }

        /// <summary>The main form's commands whose text holds the filter, whatever the case.</summary>
        private void PopulateMenuItems()
        {
            menuItemsView.BeginUpdate();
            menuItemsView.Items.Clear();
            foreach (KeyValuePair<string, MenuItem> command in m_pMainForm.GetCommandItems())
            {
                string text = CommandText(command.Value);
                // An empty filter matches at index 0, so every command is listed.
                if (text.IndexOf(filterTB.Text, StringComparison.CurrentCultureIgnoreCase) < 0)
                    continue;
                ListViewItem item = menuItemsView.Items.Add(text);
                // The command's dictionary key is kept so SelectedCommand and the button handlers
                // can look the command up again.
                item.Tag = command.Key;
                item.SubItems.Add(ShortcutText((Keys)command.Value.Shortcut));
            }
            menuItemsView.EndUpdate();
            EnableButtons();
        }

        /// <summary>The keys pressed, as a menu shortcut; None when a menu can't take them.</summary>
        private Shortcut PressedShortcut()
        {
            // A Shortcut value is the Keys modifier flags ORed with the key code, so Control
            // (0x20000) | S (0x53) gives CtrlS.
            Shortcut shortcut = (Shortcut)(m_Modifiers | m_wVirtKey);
            // A zero key means nothing has been pressed yet. IsDefined rejects combinations with
            // no Shortcut member, such as a plain letter.
            return m_wVirtKey != 0 && Enum.IsDefined(typeof(Shortcut), shortcut) ? shortcut : Shortcut.None;
        }

        private MenuItem SelectedCommand()
        {
            // Only the first selected row counts.
            return menuItemsView.SelectedItems.Count == 0 ? null : m_pMainForm.GetCommandItems()[(string)menuItemsView.SelectedItems[0].Tag];
        }

        private void EnableButtons()
        {
            MenuItem command = SelectedCommand();
            addShortcutB.Enabled = command != null && PressedShortcut() != Shortcut.None;
            removeShortcutB.Enabled = command != null && command.Shortcut != Shortcut.None;
        }

        private void menuItemsView_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnableButtons();
        }

        /// <summary>Gives the command the shortcut (None takes it away) and keeps it in the preferences.</summary>
        private void SetShortcut(string key, Shortcut shortcut)
        {
            MenuItem command = m_pMainForm.GetCommandItems()[key];
            command.Shortcut = shortcut;
            if (shortcut == Shortcut.None)
                Preferences.Shortcuts.Remove(key);
            else
                Preferences.Shortcuts[key] = (int)shortcut;
            UpdateShortcutString(CommandText(command), ShortcutText((Keys)shortcut));
        }

        private void removeShortcutB_Click(object sender, EventArgs e)
        {
            SetShortcut((string)menuItemsView.SelectedItems[0].Tag, Shortcut.None);
            EnableButtons();
        }

        /// <summary>A shortcut runs one command: the command that had it loses it.</summary>
        private void addShortcutB_Click(object sender, EventArgs e)
        {
            Shortcut shortcut = PressedShortcut();
            // Every command that already holds this shortcut is cleared first, so afterwards only
            // the selected command has it.
            foreach (KeyValuePair<string, MenuItem> command in m_pMainForm.GetCommandItems())
                if (command.Value.Shortcut == shortcut)
                    SetShortcut(command.Key, Shortcut.None);
            SetShortcut((string)menuItemsView.SelectedItems[0].Tag, shortcut);
            ResetKey();
            EnableButtons();
        }

        private void shortcutTB_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typed characters never reach the box; it shows only the text that KeyDown writes.
            e.Handled = true;
        }

        /// <summary>The key with its modifiers becomes the shortcut to add; modifiers alone wait for a key.</summary>
        private void shortcutTB_KeyDown(object sender, KeyEventArgs e)
        {
            e.SuppressKeyPress = true;
            // Keys.Menu is Alt. Pressing a modifier alone keeps the previous key until a real key
            // arrives.
            if (e.KeyCode == Keys.ShiftKey || e.KeyCode == Keys.ControlKey || e.KeyCode == Keys.Menu)
                return;
            m_Modifiers = (uint)e.Modifiers;
            m_wVirtKey = (ushort)e.KeyCode;
            // KeyData holds the key together with its modifiers, so the box shows text such as
            // "Ctrl+S".
            shortcutTB.Text = ShortcutText(e.KeyData);
            EnableButtons();
        }
    }
}
