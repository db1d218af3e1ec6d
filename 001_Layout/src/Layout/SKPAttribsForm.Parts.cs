namespace layout
{
	public partial class SKPAttribsForm
	{
		/// <summary>
		/// The 3D model inspector: its sections show the model selected in the active view. They
		/// follow the selection and model notifications while the inspector shows them, and catch
		/// up when it shows them again.
		/// </summary>
		public unsafe SKPAttribsForm(MainForm mainForm)
		{
			m_mainForm = mainForm;
			InitializeComponent();
			m_pSKPLayoutSettings = new SKPLayoutSettings(this);
			LayoutPanel.Controls.Add(m_pSKPLayoutSettings.GetContentPanel());
			LayoutPanel.VisibleChanged += delegate { SyncForSelection(false); };
			Module1.ObserveWhileAlive(this, Module1.PageViewControllerChangedNotification, OnNotification);
			Module1.ObserveWhileAlive(this, Module1.ModelChangedNotification, OnModelChange);
			Disposed += delegate
			{
				ReleaseResources();
				m_pSKPLayoutSettings.Dispose();
			};
		}

		/// <summary>Shows the selected model when it changed (or always, when forced) while the panel is visible.</summary>
		private unsafe void SyncForSelection(bool force)
		{
			if (!LayoutPanel.Visible)
				return;
			PageViewController* controller = GetPageViewController();
			SkpModelRef* model = controller == null ? null : Module1.GetSelectedModel(controller);
			if (force || model != m_LastSUModel)
			{
				m_LastSUModel = model;
				m_pSKPLayoutSettings.SetModel(controller, model);
				m_pSKPLayoutSettings.AdjustFormHeight();
			}
			System.GC.KeepAlive(this);
		}
	}
}
