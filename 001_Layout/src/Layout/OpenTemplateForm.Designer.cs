namespace layout
{
    partial class OpenTemplateForm {
        private System.Windows.Forms.Panel recentContentPanel;
        private System.Windows.Forms.Panel recoveredContentPanel;
        private System.Windows.Forms.Panel recoveredFilesScrollPanel;
        private dorviza.tableui.ImageChooserPanel recoveredFilesChooserPanel;
        private System.Windows.Forms.TabPage recoverTab;
        private System.Windows.Forms.Button saveAsButton;
        private System.Windows.Forms.Button deleteButton;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage templatesTab;
        private System.Windows.Forms.TreeView templatesTreeView;
        private System.Windows.Forms.Splitter templateSpliter;
        private System.Windows.Forms.Panel templateListPanel;
        private System.Windows.Forms.Panel templatesScrollPanel;
        private dorviza.tableui.ImageChooserPanel templatesChooserPanel;
        private System.Windows.Forms.CheckBox alwaysUseCB;
        private System.Windows.Forms.TabPage filesTab;
        private System.Windows.Forms.Panel recentFilesScrollPanel;
        private dorviza.tableui.ImageChooserPanel recentFilesChooserPanel;
        private System.Windows.Forms.Button chooseBtn;
        private System.Windows.Forms.ImageList blankDocImage;
        private System.Windows.Forms.Button openFileBtn;
        private System.Windows.Forms.Button cancelBtn;
        private System.ComponentModel.IContainer components;
        private bool m_initializing;
        private int m_openMode;
        private OpenFileType m_selectionFileType;
        private System.Collections.ArrayList m_selectionFileNames;
        private System.Collections.Specialized.StringCollection m_templatefileNames;
        private System.Collections.ArrayList m_templatesImageList;
        private System.Collections.Specialized.StringCollection m_recentFileNames;
        private System.Collections.ArrayList m_recentFilesImageList;
        private System.Collections.Specialized.StringCollection m_recoveredFileNames;
        private System.Collections.ArrayList m_recoveredFilesImageList;
        private MainForm m_mainForm;
        private bool m_templatePanelInitDone;
        private bool m_MRUPanelInitDone;
        private bool m_recoverPanelInitDone;
        private bool m_showTOTD;
    }
}
