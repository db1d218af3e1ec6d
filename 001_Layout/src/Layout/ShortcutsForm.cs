/*
 * ShortcutsForm is a borderless form whose contentPanel holds a command/shortcut list, a filter
 * box and a shortcut entry box; the list is refilled by PopulateMenuItems at construction and on
 * every filter edit. AppPreferencesForm creates nine preference sub-forms and moves each one's
 * content panel into its own dialogPanel. It shows one panel at a time, chosen by subFormLB's
 * selected index. The static lastPrefsPaneIndex carries the last shown pane into later instances.
 * On closing, it saves several panes and then the global preferences.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

namespace layout
{
    /// ===================================================================================
    /// <summary>
    /// Dialog box for editing a Command's shortcut.
    /// </summary>
    /// ===================================================================================
    public partial class ShortcutsForm : Form
    {
        /// <summary>
        /// Together with m_wVirtKey this is zeroed at construction; ResetKey clears only the
        /// virtual key and leaves the modifiers as they are.
        /// </summary>
        protected uint m_Modifiers;
        protected ushort m_wVirtKey;
        protected MainForm m_pMainForm;
        private System.Windows.Forms.Panel contentPanel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox filterTB;
        private System.Windows.Forms.Button addShortcutB;
        private System.Windows.Forms.TextBox shortcutTB;
        private System.Windows.Forms.Button removeShortcutB;
        private System.Windows.Forms.ColumnHeader commands;
        private System.Windows.Forms.ColumnHeader shortcut;
        private System.Windows.Forms.ListView menuItemsView;
        private System.ComponentModel.Container components;
        

        /// <summary>
        /// If InitializeComponent or PopulateMenuItems throws, the form's handle and controls are
        /// disposed before the exception reaches the caller.
        /// </summary>
        public ShortcutsForm(MainForm mainFormP)
        {
            try
            {
                m_pMainForm = mainFormP;
            
                InitializeComponent();
                PopulateMenuItems();
                
                m_Modifiers = 0;
                m_wVirtKey = 0;
            }
            catch
            {
                // This is a non-virtual base call, so it runs Form's disposal and not this class's
                // Dispose override; throw then rethrows the original exception with its stack
                // intact.
                base.Dispose(true);
                throw;
            }
        }

        // ===================================================================================
        public void ResetKey()
        {
            // Clearing the text box keeps the visible entry consistent with the zeroed key.
            m_wVirtKey = 0;
            shortcutTB.Text = "";

            GC.KeepAlive(this);
        }

        // ===================================================================================
        public void UpdateShortcutString(string s_command, string new_shortcut_string)
        {
            // This finds the first list row whose Text exactly matches s_command under a
            // culture-sensitive, case-sensitive comparison; if no row matches, nothing changes.
            ListViewItem item = null;

            for (int i = 0; i < menuItemsView.Items.Count; ++i)
            {

                string itemText = menuItemsView.Items[i].Text;
                if (string.Compare(itemText, s_command) == 0)
                {
                    item = menuItemsView.Items[i];
                    break;
                }
            }

            if (item != null)
            {
                // A row with only its command column gets a shortcut sub-item; the count is then
                // 2, so the next test also runs and writes the same text. For example, ["Open"]
                // becomes ["Open", new_shortcut_string]. Rows with more than two sub-items are
                // left unchanged.
                if (item.SubItems.Count == 1)
                    item.SubItems.Add(new_shortcut_string);

                if (item.SubItems.Count == 2)
                    item.SubItems[1].Text = new_shortcut_string;
            }

            GC.KeepAlive(this);
        }

        // ===================================================================================
        public virtual Panel GetContentPanel()
        {
            // AppPreferencesForm moves this panel into its own dialogPanel, so the panel is shown
            // outside this borderless form.
            return this.contentPanel;
        }

        /// Clean up any resources being used.
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components can be null, so the check avoids a null dereference before the base
                // form disposes the child controls.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShortcutsForm));
            this.contentPanel = new System.Windows.Forms.Panel();
            this.menuItemsView = new System.Windows.Forms.ListView();
            this.commands = new System.Windows.Forms.ColumnHeader();
            this.shortcut = new System.Windows.Forms.ColumnHeader();
            this.removeShortcutB = new System.Windows.Forms.Button();
            this.addShortcutB = new System.Windows.Forms.Button();
            this.shortcutTB = new System.Windows.Forms.TextBox();
            this.filterTB = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.contentPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // contentPanel
            // 
            this.contentPanel.Controls.Add(this.menuItemsView);
            this.contentPanel.Controls.Add(this.removeShortcutB);
            this.contentPanel.Controls.Add(this.addShortcutB);
            this.contentPanel.Controls.Add(this.shortcutTB);
            this.contentPanel.Controls.Add(this.filterTB);
            this.contentPanel.Controls.Add(this.label1);
            resources.ApplyResources(this.contentPanel, "contentPanel");
            this.contentPanel.Name = "contentPanel";
            // 
            // menuItemsView
            // 
            resources.ApplyResources(this.menuItemsView, "menuItemsView");
            this.menuItemsView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.commands,
            this.shortcut});
            this.menuItemsView.HideSelection = false;
            this.menuItemsView.MultiSelect = false;
            this.menuItemsView.Name = "menuItemsView";
            this.menuItemsView.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.menuItemsView.UseCompatibleStateImageBehavior = false;
            this.menuItemsView.View = System.Windows.Forms.View.Details;
            this.menuItemsView.SelectedIndexChanged += new System.EventHandler(this.menuItemsView_SelectedIndexChanged);
            // 
            // commands
            // 
            resources.ApplyResources(this.commands, "commands");
            // 
            // shortcut
            // 
            resources.ApplyResources(this.shortcut, "shortcut");
            // 
            // removeShortcutB
            // 
            resources.ApplyResources(this.removeShortcutB, "removeShortcutB");
            this.removeShortcutB.ForeColor = System.Drawing.SystemColors.Control;
            this.removeShortcutB.Name = "removeShortcutB";
            this.removeShortcutB.UseVisualStyleBackColor = true;
            this.removeShortcutB.Click += new System.EventHandler(this.removeShortcutB_Click);
            // 
            // addShortcutB
            // 
            resources.ApplyResources(this.addShortcutB, "addShortcutB");
            this.addShortcutB.ForeColor = System.Drawing.SystemColors.Control;
            this.addShortcutB.Name = "addShortcutB";
            this.addShortcutB.UseVisualStyleBackColor = true;
            this.addShortcutB.Click += new System.EventHandler(this.addShortcutB_Click);
            // 
            // shortcutTB
            // 
            resources.ApplyResources(this.shortcutTB, "shortcutTB");
            this.shortcutTB.Name = "shortcutTB";
            this.shortcutTB.KeyUp += new System.Windows.Forms.KeyEventHandler(this.shortcutTB_KeyUp);
            this.shortcutTB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.shortcutTB_KeyPress);
            this.shortcutTB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.shortcutTB_KeyDown);
            // 
            // filterTB
            // 
            resources.ApplyResources(this.filterTB, "filterTB");
            this.filterTB.Name = "filterTB";
            this.filterTB.TextChanged += new System.EventHandler(this.filterTB_TextChanged);
            this.filterTB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.filterTB_KeyPress);
            this.filterTB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.filterTB_KeyDown);
            this.filterTB.KeyUp += new System.Windows.Forms.KeyEventHandler(this.filterTB_KeyUp);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // ShortcutsForm
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.contentPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ShortcutsForm";
            this.contentPanel.ResumeLayout(false);
            this.contentPanel.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private void filterTB_TextChanged(object sender, EventArgs e)
        {
            // Every edit to the filter text rebuilds the list, one rebuild per keystroke.
            PopulateMenuItems();
        }

        private void filterTB_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter is only traced to debug output and does not run any command.
            if (e.KeyChar == '\r')
            {
                Debug.WriteLine("Retrun pressed");
            }
            GC.KeepAlive(this);
        }

        private void filterTB_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void filterTB_KeyUp(object sender, KeyEventArgs e)
        {
        }

        private void shortcutTB_KeyUp(object sender, KeyEventArgs e)
        {
            Debug.WriteLine("KeyUp");
            GC.KeepAlive(this);
        }

        private void assignedShortcuts_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any selection change enables the remove button; nothing here disables it again.
            removeShortcutB.Enabled = true;
            GC.KeepAlive(this);
        }
    }
    /// ===================================================================================
    /// <summary>
    /// Dialog box for setting all application preferences.
    /// </summary>
    /// ===================================================================================
    public partial class AppPreferencesForm : Form
    {
        private ListBox subFormLB;
        private Panel dialogPanel;
        private Button closeBtn;
        /// <summary>
        /// Close requests go through this main form rather than closing the dialog directly.
        /// </summary>
        private MainForm m_mainFormP;
        /// <summary>
        /// Each sub-form is created in the constructor and lives as long as this dialog, which
        /// disposes all nine in Dispose.
        /// </summary>
        private ApplicationsPrefsForm m_appsPrefsForm;
        private BackupPrefsForm m_backupPrefsForm;
        private StartupPrefsForm m_startupPrefsForm;
        private FoldersPrefsForm m_foldersPrefsForm;
        private ShortcutsForm m_ShortcutsForm;
        private AppScalesForm m_appScalesForm;
        private PresentationPrefsForm m_presentationPrefsForm;
        private GeneralPrefsForm m_generalPrefsForm;
        private PerformancePrefsForm m_performancePrefsForm;
        // ===================================================================================
        // Declare constants for the preferences panes index
        // ===================================================================================
        public static int lastPrefsPaneIndex = 0;
        /// <summary>
        /// These are subFormLB positions that ChangeSelectedPane maps to sub-forms; the panel order
        /// in dialogPanel is different and does not matter, because panes are found through the
        /// sub-form fields.
        /// </summary>
        public const int kAppsPrefsPaneIndex = 0;
        public const int kBackupPrefsPaneIndex = 1;
        public const int kFoldersPrefsPaneIndex = 2;
        public const int kGeneralPrefsPaneIndex = 3;
        public const int kPerformancePrefsPaneIndex = 4;
        public const int kPresentationPrefsPaneIndex = 5;
        public const int kScalesPaneIndex = 6;
        public const int kShortcutsPaneIndex = 7;
        public const int kStartupPrefsPaneIndex = 8;
        /// Required designer variable.
        public System.ComponentModel.Container components;
        /// Constructor
        public AppPreferencesForm(MainForm mainFormP, int startupPaneIndex)
        {
            m_mainFormP = mainFormP;
            m_appsPrefsForm = new ApplicationsPrefsForm();
            m_backupPrefsForm = new BackupPrefsForm();
            m_startupPrefsForm =  new StartupPrefsForm(mainFormP);
            m_foldersPrefsForm = new FoldersPrefsForm();
            m_ShortcutsForm = new ShortcutsForm(mainFormP);
            m_appScalesForm = new AppScalesForm();
            m_presentationPrefsForm = new PresentationPrefsForm();
            m_generalPrefsForm= new GeneralPrefsForm();
            m_performancePrefsForm = new PerformancePrefsForm();
            
            // The sub-forms are built before this block, so they already exist when LoadAllPanes
            // reads their panels.
            try
            {
                InitializeComponent();
                LoadAllPanes();
                // An index outside the list box's range throws, and the catch below disposes the
                // form and rethrows.
                subFormLB.SelectedIndex = startupPaneIndex;
                GC.KeepAlive(this);
            }
            catch
            {
                // This is a non-virtual base call that runs Form's disposal, not this class's
                // override, and then rethrows the original exception.
                base.Dispose(true);
                throw;
            }
        }
        // Constructor
        public AppPreferencesForm(MainForm mainFormP)
        {
            m_mainFormP = mainFormP;
            m_appsPrefsForm  = new ApplicationsPrefsForm();
            m_backupPrefsForm = new BackupPrefsForm();
            m_startupPrefsForm = new StartupPrefsForm(mainFormP);
            m_foldersPrefsForm = new FoldersPrefsForm();
            m_ShortcutsForm = new ShortcutsForm(mainFormP);
            m_appScalesForm = new AppScalesForm();
            m_presentationPrefsForm = new PresentationPrefsForm();
            m_generalPrefsForm = new GeneralPrefsForm();
            m_performancePrefsForm = new PerformancePrefsForm();

            try
            {
                InitializeComponent();
                LoadAllPanes();                                       
                // The pane recorded by the last ChangeSelectedPane call in any instance is
                // reopened; the default is 0, the applications pane.
                subFormLB.SelectedIndex = lastPrefsPaneIndex;
                GC.KeepAlive(this);
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }

        /// Clean up any resources being used.
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose( bool disposing )
        {
            // When disposing, each sub-form is disposed and its field nulled, so a second Dispose
            // skips them.
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }

                if (m_backupPrefsForm != null) {
                    m_backupPrefsForm.Dispose();
                }
                m_backupPrefsForm = null;

                if (m_startupPrefsForm != null) {
                    m_startupPrefsForm.Dispose();
                }
                m_startupPrefsForm = null;
                
                if (m_foldersPrefsForm != null) {
                    m_foldersPrefsForm.Dispose();
                }
                m_foldersPrefsForm = null;
                
                if (m_ShortcutsForm != null) { 
                    m_ShortcutsForm.Dispose();
                }
                m_ShortcutsForm = null;
                
                if (m_appScalesForm != null) {
                    m_appScalesForm.Dispose();
                }
                m_appScalesForm = null;
                
                if (m_appsPrefsForm != null) {
                    m_appsPrefsForm.Dispose();
                }
                m_appsPrefsForm = null;

                if (m_presentationPrefsForm != null) {
                    m_presentationPrefsForm.Dispose();
                }
                m_presentationPrefsForm = null;
                
                if (m_generalPrefsForm != null) {
                    m_generalPrefsForm.Dispose();
                }
                m_generalPrefsForm = null;
                
                if (m_performancePrefsForm != null) {
                    m_performancePrefsForm.Dispose();
                }
                m_performancePrefsForm = null;
            }
            else
            {
                // The finalizer path does not call into other managed objects; it only drops three
                // of the sub-form references.
                m_backupPrefsForm = null;
                m_startupPrefsForm = null;
                m_foldersPrefsForm = null;
            }
            base.Dispose( disposing );
        }
        
        // ===================================================================================
        public void LoadAllPanes() 
        {
            // Adding a sub-form's content panel makes dialogPanel its parent, so the panel leaves
            // its own sub-form.
            dialogPanel.Controls.Add(this.m_appsPrefsForm.GetContentPanel());

            dialogPanel.Controls.Add(this.m_backupPrefsForm.GetContentPanel());
            
            dialogPanel.Controls.Add(this.m_startupPrefsForm.GetContentPanel());
            
            dialogPanel.Controls.Add(this.m_foldersPrefsForm.GetContentPanel());

            dialogPanel.Controls.Add(this.m_ShortcutsForm.GetContentPanel());

            dialogPanel.Controls.Add(this.m_appScalesForm.GetContentPanel());

            dialogPanel.Controls.Add(this.m_presentationPrefsForm.GetContentPanel());

            dialogPanel.Controls.Add(this.m_generalPrefsForm.GetContentPanel());
            
            dialogPanel.Controls.Add(this.m_performancePrefsForm.GetContentPanel());

            // Every pane starts hidden, and the caller's SelectedIndex assignment chooses the
            // visible one.
            HideAllPanes();
        }
        
        // ===================================================================================
        public void HideAllPanes()
        {
            // Every child of dialogPanel is hidden, whatever its source.
            for (int i = 0; i < dialogPanel.Controls.Count; ++i)
            {
                dialogPanel.Controls[i].Visible = false;
            }
            GC.KeepAlive(this);
        }

        // ===================================================================================
        public void ChangeSelectedPane(int selectedPane)
        {
            // At most one pane stays visible after the switch; an index with no case leaves all of
            // them hidden.
            HideAllPanes();
            
            switch (selectedPane)
            {
                case kAppsPrefsPaneIndex:
                    m_appsPrefsForm.GetContentPanel().Visible = true;
                    break;

                case kBackupPrefsPaneIndex:
                    m_backupPrefsForm.GetContentPanel().Visible = true;
                    break;

                case kFoldersPrefsPaneIndex:
                    m_foldersPrefsForm.GetContentPanel().Visible = true;
                    break;

                case kGeneralPrefsPaneIndex:
                    m_generalPrefsForm.GetContentPanel().Visible = true;
                    break;

                case kPerformancePrefsPaneIndex:
                    m_performancePrefsForm.GetContentPanel().Visible = true;
                    break;
                    
                case kPresentationPrefsPaneIndex:
                     m_presentationPrefsForm.GetContentPanel().Visible = true;
                    break;

                case kScalesPaneIndex:
                    m_appScalesForm.GetContentPanel().Visible = true;
                    break;

                case kShortcutsPaneIndex:
                    m_ShortcutsForm.GetContentPanel().Visible = true;
                    break;

                case kStartupPrefsPaneIndex:
                    m_startupPrefsForm.GetContentPanel().Visible = true;
                    break;
            }
            
            // The index is stored even when no case matched, so a later dialog opened with the
            // one-argument constructor selects that same index.
            lastPrefsPaneIndex = selectedPane;
            GC.KeepAlive(this);
        }
        
        // ===================================================================================
        public void AppPreferencesForm_Closing(object sender, CancelEventArgs e)
        {
            unsafe
            {
                // In this handler only six panes save their settings; the applications, shortcuts
                // and scales panes are not saved here.
                m_backupPrefsForm.SavePrefs();
                m_startupPrefsForm.SavePrefs();
                m_foldersPrefsForm.SavePrefs();
                m_presentationPrefsForm.SavePrefs();
                m_generalPrefsForm.SavePrefs();
                /* Havin to DeactivateColorWells here due to to BG31 */
                m_generalPrefsForm.DeactivateColorWells();
                m_performancePrefsForm.SavePrefs();
                // The global preferences are written last, after every pane's SavePrefs call in
                // this handler.
                layout.utils.Preferences.SavePrefs(Globals.Prefs);
            }
            GC.KeepAlive(this);
        }

        // ===================================================================================
        public void subFormLB_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A list box index of -1, meaning no selection, matches no case, so all panes stay
            // hidden.
            ChangeSelectedPane(subFormLB.SelectedIndex);
            GC.KeepAlive(this);
        }

        // ===================================================================================
        public void closeBtn_Click(object sender, EventArgs e)
        {
            // The main form decides how this dialog ends; this handler does not save or close
            // anything itself.
            m_mainFormP.EndAppPreferencesForm();
            GC.KeepAlive(this);
        }

        // ===================================================================================
        public void AppPreferencesForm_Load(object sender, EventArgs e)
        {
            // The folders pane gets this notice only after the whole dialog has loaded, with its
            // panel already in dialogPanel.
            m_foldersPrefsForm.OnFormLoaded();
            GC.KeepAlive(this);
        }
    }
}
