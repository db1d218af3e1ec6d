/*
 * Main window of a style editor: it sets the thread culture, builds the menus and panes, and hands
 * most document work to an ApplicationController created once in the constructor. Menu clicks go
 * to thin handlers that call Do* methods. Those methods show file dialogs, ask
 * AskUserAndSaveChanges before replacing a document that has unsaved changes, and route exceptions
 * to HandleException. The Load event runs DoSetupOnLoad, which must load a preview model before it
 * creates a blank document, and the application exits if no model loads. The idle hook and
 * Shutdown both go through the controller, and Shutdown clears it so later idle calls do nothing.
 */
namespace StyleMaker
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Runtime.InteropServices;
	using StyleBuilderUI;
	using style_maker;

	//   class StyleMakerForm
	//
	//   A dialog that lets the user set up the style's parameters.
	//
	public partial class StyleMakerForm : System.Windows.Forms.Form
	{
		// store the user's license
		style_maker.StyleMakerLicense m_license = null;

		// odds and ends
		private ApplicationController m_appController = null;
		static protected int kTimeBetweenUpdatePrompts = 14;

		/// <summary>
		/// Outcome of an update check; DoMenuCheckForUpdate treats kUpdate and kExpire alike by
		/// offering the download, and anything else shows the up-to-date dialog.
		/// </summary>
		protected enum UpdateResult { kNoUpdate, kUpdate, kExpire };

		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.MainMenu menuMain;
		private System.Windows.Forms.MenuItem menuFile;
		private System.Windows.Forms.MenuItem menuItemExit;
		private System.Windows.Forms.MenuItem menuItemNew;
		private System.Windows.Forms.MenuItem menuItemLoadStyle;
		private System.Windows.Forms.MenuItem menuItemLoadModel;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem menuItemSaveStyleAs;
		private System.Windows.Forms.MenuItem menuItemSaveStyle;
		private System.Windows.Forms.MenuItem menuEdit;
		private System.Windows.Forms.MenuItem menuItemUndo;
		private System.Windows.Forms.MenuItem menuItemRedo;
		private System.Windows.Forms.MenuItem menuItemSep2;
		private System.Windows.Forms.MenuItem menuItemPreferences;
		private System.Windows.Forms.MenuItem menuItemOpenCollection;
		private System.Windows.Forms.MenuItem menuItemCollectionFromStyle;
		private System.Windows.Forms.MenuItem menuPreview;
		private System.Windows.Forms.MenuItem menuCollection;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItemGenTemplate;
		private System.Windows.Forms.MenuItem menuItemLoadTemplate;
		private System.Windows.Forms.MenuItem menuItemFromTemplate;
		private System.Windows.Forms.Panel panelRightHS;
		private System.Windows.Forms.Splitter splitter1;
		private StyleBuilderUI.StylePreviewPane stylePreviewPane;
		private StyleBuilderUI.SMTreeView m_smTreeView1;
		private StyleBuilderUI.StyleDesignPane m_styleDesignPane;
		private StyleBuilderUI.SettingsInspector m_settingsInspector1;
		private System.Windows.Forms.MenuItem menuHelp;
		private System.Windows.Forms.MenuItem menuItemHelpCenter;
		private System.Windows.Forms.MenuItem menuItemFeedback;
		private System.Windows.Forms.MenuItem menuItem8;
		private System.Windows.Forms.MenuItem menuItemAbout;
		private System.Windows.Forms.MenuItem menuItem10;
		private System.Windows.Forms.MenuItem menuItemWebUpdate;
		private System.Windows.Forms.ErrorProvider errorProvider1;
		/// <summary>
		/// Designer container that owns the main menu and the error provider; Dispose calls
		/// Shutdown only when this is non-null.
		/// </summary>
		private System.ComponentModel.IContainer components;


		/// <summary>
		/// When the user-level StyleBuilderCulture environment variable is set, it sets both the UI
		/// and the formatting culture; otherwise only the UI culture is reset from the current
		/// culture's name. InitializeComponent must run before InitAppController, because the
		/// controller wiring uses the panes it creates. Any exception goes to HandleException
		/// rather than out of the constructor, so the form can exist with m_appController still
		/// null.
		/// </summary>
		public StyleMakerForm()
		{
			// Style Builder GWS Localization
			// Added a System.Environment check to jump out of locale detection in case environment variable is set from outside.
			try
			{
				System.Console.WriteLine("CurrentCulture is {0}.", System.Globalization.CultureInfo.CurrentCulture.Name);
				if(System.Environment.GetEnvironmentVariable("StyleBuilderCulture", System.EnvironmentVariableTarget.User) != null)
				{
					System.Threading.Thread.CurrentThread.CurrentUICulture = 
						new System.Globalization.CultureInfo(System.Environment.GetEnvironmentVariable("StyleBuilderCulture", System.EnvironmentVariableTarget.User), false);
					System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(System.Environment.GetEnvironmentVariable("StyleBuilderCulture", System.EnvironmentVariableTarget.User), false);
					System.Console.WriteLine("CurrentCulture is now {0}.", System.Globalization.CultureInfo.CurrentCulture.Name);
				} else
				{
					// Passing false for useUserOverride gives the culture's default settings and
					// ignores the user's regional overrides.
					System.Threading.Thread.CurrentThread.CurrentUICulture = 
						new System.Globalization.CultureInfo(
						System.Globalization.CultureInfo.CurrentCulture.Name, false);
				}
				InitializeComponent();

				InitAppController();
			}

			catch( System.Exception ex )
			{
				// catch any unhandled exceptions, and just warn the programmer
				StyleMakerForm.HandleException( ex );
			}
		}

		public StyleDesignPane StyleDesignPane
		{
		    get { return m_styleDesignPane; }
		}

		public SMTreeView CollectionView
		{
		    get { return m_smTreeView1; }
		}

		public IStyleMakerApp AppInterface
		{
		    // Null before InitAppController has run and again after Shutdown, so callers must
		    // check the result.
		    get { return m_appController == null ? null : m_appController.AppInterface; }
		}


		public int PreviewSplitPosition
		{
		    // Reads as 100 while the splitter does not exist, and a value set at that time is
		    // dropped.
		    get { return splitter1?.SplitPosition ?? 100; }
		    set { if( splitter1 != null ) splitter1.SplitPosition = value; }
		}


		public StyleMakerLicense License
		{
			get { return m_license; }

			set { m_license = value; }
		}


		public ApplicationController AppController
		{
			get { return m_appController; }
		}


		public void Startup()
		{
			Module1.SMApp_Start();
		}


		public void Shutdown()
		{
		    // The null check makes a second call do nothing, and clearing the field also stops
		    // IdleEventHandler from reaching a controller that has been shut down.
		    if( m_appController != null )
		    {
				m_appController.AppInterface.ShutDown();
				m_appController = null;
		    }
		}


		public void SaveApplicationConfiguration()
		{
			try
			{
				// Any exception, including one from a null controller, is reported through
				// HandleException and is not rethrown.
				m_appController.AppInterface.SaveApplicationConfiguration();
			}
			catch (System.Exception exc)
			{
				HandleException(exc, this);
			}
		}


		public void RestoreApplicationConfiguration()
		{
			try
			{
				m_appController.AppInterface.RestoreApplicationConfiguration();
			}
			catch (System.Exception exc)
			{
				HandleException(exc, this);
			}
		}


		/// <summary>
		/// Returns false only when no preview model could be loaded, and StyleMakerForm_Load then
		/// exits the application. An exception later in setup is reported and still returns true.
		/// MarshalAs U1 marshals the bool as a single byte.
		/// </summary>
		[ return : MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1) ]
	    public bool DoSetupOnLoad()
		{
			try
			{
				if (!LoadDefaultModel())
				{
					return false;
				}

				// set up the initial data for the scene and style
				m_appController.AppInterface.CreateNewBlankDocument();
				// Index 0 is the tab that holds the collection tree, because it was added to the
				// tab control first.
				tabControl1.SelectedIndex = 0;
			}
			catch (System.Exception exc)
			{
				HandleException(exc, this);
			}

			return true;
		}


		/// <summary>
		/// The preview pane and the license are each skipped when null, and the license gets false
		/// for its noNewStyle argument.
		/// </summary>
		public void DoPreviewStyle( string styleFilename )
		{
			try
			{
				if (stylePreviewPane != null)
				{
					stylePreviewPane.PreviewStyle( styleFilename );
				}
				if (m_license != null)
				{
					bool noNewStyle = false;
					m_license.UpdateEvalTime( noNewStyle );
				}
			}
			catch (System.Exception exc)
			{
				HandleException(exc, this);
			}
		}


		/// <summary>
		/// SetupAppEnvironment runs before the UIManager is built. The controller wraps that
		/// manager and is then handed to the design pane, the collection tree, the settings
		/// inspector and the preview pane, in that order. Debug.Assert is only compiled into debug
		/// builds.
		/// </summary>
		protected void InitAppController()
		{
		    UIManager.SetupAppEnvironment( "StyleBuilder" );

		    var uiManager = new UIManager( this, stylePreviewPane );
		    m_appController = new ApplicationController(uiManager);

		    // Catch the idle event
		    System.Windows.Forms.Application.Idle += new System.EventHandler(this.IdleEventHandler);

		    System.Diagnostics.Debug.Assert( m_styleDesignPane != null );
		    m_styleDesignPane.SetAppController( m_appController );

		    this.CollectionView.Init( m_appController );
		    m_settingsInspector1.Init( m_appController );
		    stylePreviewPane.Init(m_appController);
		}

		/// <summary>
		/// Inserts the string Module1.gm returns for GWS_CULTURE between a fixed prefix and page
		/// path, so the result changes with the localized text.
		/// </summary>
		protected static string DownloadURL
		{
			get
			{
				string downloadUrl = "http://sketchup.google.com/intl/";
				downloadUrl += Module1.gm("GWS_CULTURE");
				downloadUrl += "/gsu7/download.html";

				return downloadUrl;
			}
		}

		/// <summary>
		/// Close goes through OnClosing, so unsaved changes still prompt and can cancel the exit.
		/// </summary>
		protected void DoExitApplication()
		{
			Close();
		}


		protected void DoNewStyle()
		{
			try
			{
				// Short-circuit order skips the prompt when nothing is unsaved; when
				// AskUserAndSaveChanges returns false, no new document is created.
				if (!m_appController.AppInterface.GetDocumentIsDirtyState() ||
					m_appController.AskUserAndSaveChanges())
				{
					// make a new document
					m_appController.AppInterface.CreateNewBlankDocument();
				}
			}
			catch (System.Exception exc)
			{
				HandleException(exc);
			}
		}


		protected void DoLoadStyleFile()
		{
			try
			{
				OpenFileDialog opendStyleDialog = new OpenFileDialog();
				opendStyleDialog.Filter = Module1.gm("Style files (*.style)|*.style");

				// The file is chosen before the dirty check, so cancelling the dialog never
				// triggers a save prompt.
				if (opendStyleDialog.ShowDialog( this ) == DialogResult.OK)
				{
					if (!m_appController.AppInterface.GetDocumentIsDirtyState()
						|| m_appController.AskUserAndSaveChanges())
					{
						LoadStyleFile( opendStyleDialog.FileName );
					}
				}
			}
			catch (System.Exception exc)
			{
				HandleException(exc);
			}
		}


		protected void DoLoadSketchUpModel()
		{
			try
			{
				OpenFileDialog opendDialog = new OpenFileDialog();
				opendDialog.Filter = Module1.gm("SketchUp models (*.skp)|*.skp");

				if( opendDialog.ShowDialog( this ) == DialogResult.OK )
				{
					// The preview is refreshed only when the model loaded; on failure the user
					// gets a warning and nothing else runs.
					if( this.stylePreviewPane.LoadSketchupModel( opendDialog.FileName ) )
					{
						m_appController.AppInterface.RefreshStylePreview();
					}
					else
					{
						MessageBox.Show(
							Module1.gm("Unable to load the SketchUp model. The file appears to be invalid or corrupted."),
							Module1.gm("Model not changed"),
							MessageBoxButtons.OK,
							MessageBoxIcon.Warning );
					}
				}
			}
			catch (System.Exception exc)
			{
				HandleException(exc);
			}
		}


		protected void DoOpenStyleAsCollection()
		{
			try
			{
				OpenFileDialog opendStyleDialog = new OpenFileDialog();
				opendStyleDialog.Filter = Module1.gm("Style files (*.style)|*.style");

				if (opendStyleDialog.ShowDialog( this ) == DialogResult.OK)
				{
					// No dirty-state check is made before this call, unlike in DoLoadStyleFile. On
					// failure, the message shows only the file name, without its folder.
					if( !m_appController.AppInterface.OpenStyleAsCollection( opendStyleDialog.FileName ) )
					{
						string filename = System.IO.Path.GetFileName( opendStyleDialog.FileName );
						ShowStyleOpenErrorMessage( filename );
					}
				}
			}
			catch (System.Exception exc)
			{
				HandleException(exc);
			}
		}


		protected void DoGenerateTemplate()
		{
			// The dialog gets the controller and is shown modally without an owner window; its
			// result is not read.
			DlgGenerateTemplate dlg = new DlgGenerateTemplate( m_appController );
			dlg.ShowDialog();
		}


		protected void DoLoadTemplate( [MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool toDocument )
		{
			try
			{
				OpenFileDialog opendTemplateDialog = new OpenFileDialog();
				opendTemplateDialog.Filter = Module1.gm("Template Image Files(*.png;*.tif;*.bmp)|*.png;*.tif;*.bmp");

				if( opendTemplateDialog.ShowDialog( this ) == DialogResult.OK )
				{
					if( toDocument )
					{
						if( !m_appController.AppInterface.NewDocumentFromTemplate( opendTemplateDialog.FileName ) )
						{
							// load failed, start new blank file
							MessageBox.Show(
								Module1.gm("The template failed to load. (Did you alter the UPC code in the template image?)"),
								"",
								MessageBoxButtons.OK,
								MessageBoxIcon.Error );
							m_appController.AppInterface.CreateNewBlankDocument();
						}
					}
					else
					{
						m_appController.AppInterface.OpenTemplateAsCollection( opendTemplateDialog.FileName );
					}
				}
			}
			catch (System.Exception exc)
			{
				HandleException(exc);
			}
		}


		protected void DoOpenHelpTopicUrl( String helpTopic )
		{
			m_appController.AppInterface.OpenUrl( helpTopic );
		}


		protected void DoMenuCheckForUpdate()
		{
			// Passes true to CheckForUpdates. On kUpdate or kExpire, accepting the notification
			// sends DownloadURL to DoShellExecute and closes the form, which still runs the save
			// prompt in OnClosing.
			UpdateResult result = CheckForUpdates( true );

			if( result == UpdateResult.kUpdate || result == UpdateResult.kExpire )
			{
				UpdateNotification update = new UpdateNotification();

				if( update.ShowDialog( this ) == DialogResult.OK )
				{
					DoShellExecute( DownloadURL );
					DoExitApplication();
				}
			}
			else
			{
				UpdateCurrent updated = new UpdateCurrent();
				updated.ShowDialog(this);
			}
		}

		/// <summary>
		/// Tries DefaultModel.skp in the startup folder first. If the file is missing or fails to
		/// load, the user picks a model; cancelling returns false, and so does a picked file that
		/// fails to load.
		/// </summary>
		[ return : MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 ) ]
		protected bool LoadDefaultModel()
		{
			string path = System.IO.Path.Combine( Application.StartupPath, "DefaultModel.skp" );

			if( System.IO.File.Exists( path ) )
			{
				if( stylePreviewPane.LoadSketchupModel( path ) )
				{
					return true;
				}
			}

			OpenFileDialog opendDialog = new OpenFileDialog();
			opendDialog.Filter = Module1.gm("sketchup files (*.skp)|*.skp");

			if( opendDialog.ShowDialog() == DialogResult.OK )
			{
				return stylePreviewPane.LoadSketchupModel( opendDialog.FileName );
			}

			return false;
		}


		/// <summary>
		/// On failure, a blank document replaces whatever was open before the error message
		/// appears.
		/// </summary>
		protected void LoadStyleFile( string filePath )
		{
			if( !m_appController.AppInterface.NewDocumentFromStyleFile( filePath ) )
			{
				m_appController.AppInterface.CreateNewBlankDocument();

				string filename = System.IO.Path.GetFileName( filePath );
				ShowStyleOpenErrorMessage( filename );
			}
		}


		/// <summary>
		/// The localized format string takes the file name as {0} through string.Format.
		/// </summary>
		protected void ShowStyleOpenErrorMessage( string filename )
		{
			// give user an error message
			string fmt = Module1.gm("Style-file open error format string [Win]");
			string msg = string.Format( fmt, filename );

			MessageBox.Show (msg,
				Module1.gm("File Open Error"),
				MessageBoxButtons.OK,
				MessageBoxIcon.Warning);
		}


		protected void IdleEventHandler(Object sender, EventArgs e)
		{
		    if( m_appController != null )
		    {
				m_appController.AppInterface.DoIdleTasks();
		    }
		}


		protected void OnMenuPopup(object sender, System.EventArgs e)
		{
			// Validating the form first commits any pending edit in a control, so the dirty
			// state and the undo/redo availability read below include it.
			Validate();

			// The File and Edit menus share this handler, so sender selects which items to
			// refresh. Undo and redo use the controller's menu text when available, and otherwise
			// show the plain localized word, disabled.
			if (sender == menuEdit)
			{
				// Undo
				if (m_appController.AppInterface.CanUndo())
				{
					menuItemUndo.Enabled = true;
					menuItemUndo.Text = m_appController.AppInterface.UndoMenuText;
				}
				else
				{
					menuItemUndo.Enabled = false;
					menuItemUndo.Text = Module1.gm("Undo");
				}
				// Redo
				if (m_appController.AppInterface.CanRedo())
				{
					menuItemRedo.Enabled = true;
					menuItemRedo.Text = m_appController.AppInterface.RedoMenuText;
				}
				else
				{
					menuItemRedo.Enabled = false;
					menuItemRedo.Text = Module1.gm("Redo");
				}
			}
			else if (sender == menuFile)
			{
				// Save is enabled only while there are unsaved changes; Save As is left as it is.
				menuItemSaveStyle.Enabled = m_appController.AppInterface.GetDocumentIsDirtyState();
			}
		}


		protected void DoUndo()
		{
			try
			{
				m_appController.AppInterface.Undo();
			}
			catch (System.Exception exc)
			{
				HandleException(exc);
			}
		}


		protected void DoRedo()
		{
			try
			{
				m_appController.AppInterface.Redo();
			}
			catch (System.Exception exc)
			{
				HandleException(exc);
			}
		}


		/// <summary>
		/// Current settings are loaded into the dialog first and read back only on OK, so Cancel
		/// writes nothing.
		/// </summary>
		protected void DoPreferences()
		{
			try
			{
				Preferences prefsDlg = new Preferences();

				prefsDlg.Setup( AppInterface );

				if( prefsDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					prefsDlg.ReadOut( AppInterface );
				}
			}
			catch (System.Exception exc)
			{
				HandleException(exc);
			}
		}


		/// <summary>
		/// base.OnClosing runs first, then an unsaved document prompts, and a false answer sets
		/// Cancel to keep the window open. This covers File &gt; Exit, the update path and the
		/// window's own close box.
		/// </summary>
		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			base.OnClosing(e);

			if (m_appController.AppInterface.GetDocumentIsDirtyState())
			{
				if (!m_appController.AskUserAndSaveChanges())
				{
					e.Cancel = true;
				}
			}
		}


		/// Clean up any resources being used.
		protected override void Dispose( [MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing )
		{
			// Shutdown runs only when disposing and components is set, after the container itself
			// has been disposed.
			if( disposing )
			{
			    if( components != null )
			    {
			        components.Dispose();
                    Shutdown();
			    }
			}
			base.Dispose( disposing );
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StyleMakerForm));
			this.menuMain = new System.Windows.Forms.MainMenu(this.components);
			this.menuFile = new System.Windows.Forms.MenuItem();
			this.menuItemNew = new System.Windows.Forms.MenuItem();
			this.menuItemLoadStyle = new System.Windows.Forms.MenuItem();
			this.menuItemSaveStyle = new System.Windows.Forms.MenuItem();
			this.menuItemSaveStyleAs = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuItemLoadTemplate = new System.Windows.Forms.MenuItem();
			this.menuItemGenTemplate = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItemExit = new System.Windows.Forms.MenuItem();
			this.menuEdit = new System.Windows.Forms.MenuItem();
			this.menuItemUndo = new System.Windows.Forms.MenuItem();
			this.menuItemRedo = new System.Windows.Forms.MenuItem();
			this.menuItemSep2 = new System.Windows.Forms.MenuItem();
			this.menuItemPreferences = new System.Windows.Forms.MenuItem();
			this.menuCollection = new System.Windows.Forms.MenuItem();
			this.menuItemOpenCollection = new System.Windows.Forms.MenuItem();
			this.menuItemCollectionFromStyle = new System.Windows.Forms.MenuItem();
			this.menuItemFromTemplate = new System.Windows.Forms.MenuItem();
			this.menuPreview = new System.Windows.Forms.MenuItem();
			this.menuItemLoadModel = new System.Windows.Forms.MenuItem();
			this.menuHelp = new System.Windows.Forms.MenuItem();
			this.menuItem10 = new System.Windows.Forms.MenuItem();
			this.menuItemHelpCenter = new System.Windows.Forms.MenuItem();
			this.menuItemFeedback = new System.Windows.Forms.MenuItem();
			this.menuItem8 = new System.Windows.Forms.MenuItem();
			this.menuItemWebUpdate = new System.Windows.Forms.MenuItem();
			this.menuItemAbout = new System.Windows.Forms.MenuItem();
			this.panelRightHS = new System.Windows.Forms.Panel();
			this.stylePreviewPane = new StyleBuilderUI.StylePreviewPane();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.m_styleDesignPane = new StyleBuilderUI.StyleDesignPane();
			this.m_smTreeView1 = new StyleBuilderUI.SMTreeView();
			this.m_settingsInspector1 = new StyleBuilderUI.SettingsInspector();
			this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.panelRightHS.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
			this.tabControl1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.tabPage3.SuspendLayout();
			//
// SuspendLayout
//
			this.SuspendLayout();
			//
// menuMain
//
			this.menuMain.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																				 this.menuFile,
																				 this.menuEdit,
																				 this.menuCollection,
																				 this.menuPreview,
																				 this.menuHelp});
			//
// menuFile
//
			this.menuFile.Index = 0;
			this.menuFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.menuItemNew,
																					 this.menuItemLoadStyle,
																					 this.menuItemSaveStyle,
																					 this.menuItemSaveStyleAs,
																					 this.menuItem3,
																					 this.menuItemLoadTemplate,
																					 this.menuItemGenTemplate,
																					 this.menuItem1,
																					 this.menuItemExit});
			resources.ApplyResources(this.menuFile, "menuFile");
			this.menuFile.Popup += new System.EventHandler(this.OnMenuPopup);
			//
// menuItemNew
//
			this.menuItemNew.Index = 0;
			resources.ApplyResources(this.menuItemNew, "menuItemNew");
			this.menuItemNew.Click += new System.EventHandler(this.menuItemNew_Click);
			//
// menuItemLoadStyle
//
			this.menuItemLoadStyle.Index = 1;
			resources.ApplyResources(this.menuItemLoadStyle, "menuItemLoadStyle");
			this.menuItemLoadStyle.Click += new System.EventHandler(this.menuItemLoadStyle_Click);
			//
// menuItemSaveStyle
//
			this.menuItemSaveStyle.Index = 2;
			resources.ApplyResources(this.menuItemSaveStyle, "menuItemSaveStyle");
			this.menuItemSaveStyle.Click += new System.EventHandler(this.menuItemSaveStyle_Click);
			//
// menuItemSaveStyleAs
//
			this.menuItemSaveStyleAs.Index = 3;
			resources.ApplyResources(this.menuItemSaveStyleAs, "menuItemSaveStyleAs");
			this.menuItemSaveStyleAs.Click += new System.EventHandler(this.menuItemSaveStyleAs_Click);
			//
// menuItem3
//
			this.menuItem3.Index = 4;
			resources.ApplyResources(this.menuItem3, "menuItem3");
			//
// menuItemLoadTemplate
//
			this.menuItemLoadTemplate.Index = 5;
			resources.ApplyResources(this.menuItemLoadTemplate, "menuItemLoadTemplate");
			this.menuItemLoadTemplate.Click += new System.EventHandler(this.menuItemLoadTemplate_Click);
			//
// menuItemGenTemplate
//
			this.menuItemGenTemplate.Index = 6;
			resources.ApplyResources(this.menuItemGenTemplate, "menuItemGenTemplate");
			this.menuItemGenTemplate.Click += new System.EventHandler(this.menuItemGenTemplate_Click);
			//
// menuItem1
//
			this.menuItem1.Index = 7;
			resources.ApplyResources(this.menuItem1, "menuItem1");
			//
// menuItemExit
//
			this.menuItemExit.Index = 8;
			resources.ApplyResources(this.menuItemExit, "menuItemExit");
			this.menuItemExit.Click += new System.EventHandler(this.menuItemExit_Click);
			//
// menuEdit
//
			this.menuEdit.Index = 1;
			this.menuEdit.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.menuItemUndo,
																					 this.menuItemRedo,
																					 this.menuItemSep2,
																					 this.menuItemPreferences});
			resources.ApplyResources(this.menuEdit, "menuEdit");
			this.menuEdit.Popup += new System.EventHandler(this.OnMenuPopup);
			//
// menuItemUndo
//
			resources.ApplyResources(this.menuItemUndo, "menuItemUndo");
			this.menuItemUndo.Index = 0;
			this.menuItemUndo.Click += new System.EventHandler(this.menuItemUndo_Click);
			//
// menuItemRedo
//
			resources.ApplyResources(this.menuItemRedo, "menuItemRedo");
			this.menuItemRedo.Index = 1;
			this.menuItemRedo.Click += new System.EventHandler(this.menuItemRedo_Click);
			//
// menuItemSep2
//
			this.menuItemSep2.Index = 2;
			resources.ApplyResources(this.menuItemSep2, "menuItemSep2");
			//
// menuItemPreferences
//
			this.menuItemPreferences.Index = 3;
			resources.ApplyResources(this.menuItemPreferences, "menuItemPreferences");
			this.menuItemPreferences.Click += new System.EventHandler(this.menuItemPreferences_Click);
			//
// menuCollection
//
			this.menuCollection.Index = 2;
			this.menuCollection.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						   this.menuItemOpenCollection,
																						   this.menuItemCollectionFromStyle,
																						   this.menuItemFromTemplate});
			resources.ApplyResources(this.menuCollection, "menuCollection");
			//
// menuItemOpenCollection
//
			this.menuItemOpenCollection.Index = 0;
			resources.ApplyResources(this.menuItemOpenCollection, "menuItemOpenCollection");
			this.menuItemOpenCollection.Click += new System.EventHandler(this.menuItemOpenCollection_Click);
			//
// menuItemCollectionFromStyle
//
			this.menuItemCollectionFromStyle.Index = 1;
			resources.ApplyResources(this.menuItemCollectionFromStyle, "menuItemCollectionFromStyle");
			this.menuItemCollectionFromStyle.Click += new System.EventHandler(this.menuItemCollectionFromStyle_Click);
			//
// menuItemFromTemplate
//
			this.menuItemFromTemplate.Index = 2;
			resources.ApplyResources(this.menuItemFromTemplate, "menuItemFromTemplate");
			this.menuItemFromTemplate.Click += new System.EventHandler(this.menuItemFromTemplate_Click);
			//
// menuPreview
//
			this.menuPreview.Index = 3;
			this.menuPreview.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						this.menuItemLoadModel});
			resources.ApplyResources(this.menuPreview, "menuPreview");
			//
// menuItemLoadModel
//
			this.menuItemLoadModel.Index = 0;
			resources.ApplyResources(this.menuItemLoadModel, "menuItemLoadModel");
			this.menuItemLoadModel.Click += new System.EventHandler(this.menuItemLoadModel_Click);
			//
// menuHelp
//
			this.menuHelp.Index = 4;
			this.menuHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.menuItemHelpCenter,
																					 this.menuItem8,
																					 this.menuItemFeedback,
																					 this.menuItemWebUpdate,
																					 this.menuItem10,
																					 this.menuItemAbout});
			resources.ApplyResources(this.menuHelp, "menuHelp");
			//
// menuItem10
//
			this.menuItem10.Index = 4;
			resources.ApplyResources(this.menuItem10, "menuItem10");
			//
// menuItemHelpCenter
//
			this.menuItemHelpCenter.Index = 0;
			resources.ApplyResources(this.menuItemHelpCenter, "menuItemHelpCenter");
			this.menuItemHelpCenter.Click += new System.EventHandler(this.menuItemHelpCenter_Click);
			//
// menuItemFeedback
//
			this.menuItemFeedback.Index = 2;
			resources.ApplyResources(this.menuItemFeedback, "menuItemFeedback");
			this.menuItemFeedback.Click += new System.EventHandler(this.menuItemSuggestion_Click);
			//
// menuItem8
//
			this.menuItem8.Index = 1;
			resources.ApplyResources(this.menuItem8, "menuItem8");
			//
// menuItemWebUpdate
//
			this.menuItemWebUpdate.Index = 3;
			resources.ApplyResources(this.menuItemWebUpdate, "menuItemWebUpdate");
			this.menuItemWebUpdate.Click += new System.EventHandler(this.menuItemCheckUpdate_Click);
			//
// menuItemAbout
//
			this.menuItemAbout.Index = 5;
			resources.ApplyResources(this.menuItemAbout, "menuItemAbout");
			this.menuItemAbout.Click += new System.EventHandler(this.menuItemAbout_Click);
			//
// panelRightHS
//
			resources.ApplyResources(this.panelRightHS, "panelRightHS");
			this.panelRightHS.BackColor = System.Drawing.SystemColors.InactiveBorder;
			this.panelRightHS.Controls.Add(this.stylePreviewPane);
			this.panelRightHS.Controls.Add(this.splitter1);
			this.panelRightHS.Controls.Add(this.m_styleDesignPane);
			this.panelRightHS.Name = "panelRightHS";
			//
// stylePreviewPane
//
			this.stylePreviewPane.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.stylePreviewPane, "stylePreviewPane");
			this.stylePreviewPane.ForeColor = System.Drawing.SystemColors.WindowText;
			this.stylePreviewPane.Name = "stylePreviewPane";
			this.stylePreviewPane.TabStop = false;
			//
// splitter1
//
			this.splitter1.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			this.splitter1.Cursor = System.Windows.Forms.Cursors.HSplit;
			resources.ApplyResources(this.splitter1, "splitter1");
			this.splitter1.Name = "splitter1";
			this.splitter1.TabStop = false;
			//
// m_styleDesignPane
//
			this.m_styleDesignPane.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.m_styleDesignPane, "m_styleDesignPane");
			this.m_styleDesignPane.Name = "m_styleDesignPane";
			this.m_styleDesignPane.TabStop = false;
			//
// m_smTreeView1
//
			resources.ApplyResources(this.m_smTreeView1, "m_smTreeView1");
			this.m_smTreeView1.Name = "m_smTreeView1";
			//
// m_settingsInspector1
//
			resources.ApplyResources(this.m_settingsInspector1, "m_settingsInspector1");
			this.m_settingsInspector1.Name = "m_settingsInspector1";
			//
// errorProvider1
//
			this.errorProvider1.ContainerControl = this;
			resources.ApplyResources(this.errorProvider1, "errorProvider1");
			//
// tabControl1
//
			resources.ApplyResources(this.tabControl1, "tabControl1");
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			//
// tabPage2
//
			this.tabPage2.Controls.Add(this.m_smTreeView1);
			resources.ApplyResources(this.tabPage2, "tabPage2");
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.UseVisualStyleBackColor = true;
			//
// tabPage3
//
			this.tabPage3.Controls.Add(this.m_settingsInspector1);
			resources.ApplyResources(this.tabPage3, "tabPage3");
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.UseVisualStyleBackColor = true;
			//
// $this
//
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.panelRightHS);
			this.Menu = this.menuMain;
			this.Name = "StyleMakerForm";
			this.Load += new System.EventHandler(this.StyleMakerForm_Load);
			this.panelRightHS.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
			this.tabControl1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.tabPage3.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion


		#region Event Handlers


		/// <summary>
		/// Menu handlers stay thin and delegate to Do* methods, which carry their own exception
		/// handling.
		/// </summary>
		private void menuItemExit_Click(object sender, System.EventArgs e)
		{
			DoExitApplication();
		}


		private void menuItemNew_Click(object sender, System.EventArgs e)
		{
			DoNewStyle();
		}


		private void menuItemLoadStyle_Click(object sender, System.EventArgs e)
		{
			DoLoadStyleFile();
		}


		private void menuItemLoadModel_Click(object sender, System.EventArgs e)
		{
			DoLoadSketchUpModel();
		}


		/// <summary>
		/// Save As and Save call the controller directly, so the try/catch lives in the handler.
		/// </summary>
		private void menuItemSaveStyleAs_Click(object sender, System.EventArgs e)
		{
			try
			{
				m_appController.DoSaveAs();
			}
			catch (System.Exception exc)
			{
				HandleException(exc);
			}
		}


		private void menuItemSaveStyle_Click(object sender, System.EventArgs e)
		{
			try
			{
				m_appController.DoSave();
			}
			catch (System.Exception exc)
			{
				HandleException(exc);
			}
		}


		/// <summary>
		/// Exits when DoSetupOnLoad returns false, for example when the default model is missing
		/// and the user cancels the model dialog.
		/// </summary>
		private void StyleMakerForm_Load(object sender, System.EventArgs e)
		{
			if (!DoSetupOnLoad())
				Application.Exit();
		}


		private void menuItemUndo_Click(object sender, System.EventArgs e)
		{
			DoUndo();
		}


		private void menuItemRedo_Click(object sender, System.EventArgs e)
		{
			DoRedo();
		}


		private void menuItemPreferences_Click(object sender, System.EventArgs e)
		{
			DoPreferences();
		}


		private void menuItemOpenCollection_Click(object sender, System.EventArgs e)
		{
			DoOpenCollection();
		}


		private void menuItemCollectionFromStyle_Click(object sender, System.EventArgs e)
		{
			DoOpenStyleAsCollection();
		}


		private void menuItemGenTemplate_Click(object sender, System.EventArgs e)
		{
			DoGenerateTemplate();
		}


		private void menuItemLoadTemplate_Click(object sender, System.EventArgs e)
		{
			// true builds a new document from the template image; the Collection menu's handler
			// below passes false.
			DoLoadTemplate( true );
		}


		private void menuItemFromTemplate_Click(object sender, System.EventArgs e)
		{
			DoLoadTemplate( false );
		}


		private void menuItemHelp_Click(object sender, System.EventArgs e)
		{
			DoOpenHelpTopicUrl( "HELP_CONTENTS" );
		}


		private void menuItemHelpCenter_Click(object sender, System.EventArgs e)
		{
			// The topic key string goes to OpenUrl unchanged.
			DoOpenHelpTopicUrl("HELP_CENTER");
		}


		private void menuItemSuggestion_Click(object sender, System.EventArgs e)
		{
			DoOpenHelpTopicUrl("FEEDBACK");
		}


		private void menuItemCommunity_Click(object sender, System.EventArgs e)
		{
			DoOpenHelpTopicUrl("COMMUNITY");
		}


		private void menuItemCheckUpdate_Click(object sender, System.EventArgs e)
		{
			// Wired to the Help menu's update item.
			DoMenuCheckForUpdate();
		}


		private void menuItemAbout_Click(object sender, System.EventArgs e)
		{
			// The About dialog is owned by this form, so it stays on top of it while shown.
			AboutForm dlg = new AboutForm();
			dlg.ShowDialog( this );
		}
		#endregion Event Handlers
	}
}
