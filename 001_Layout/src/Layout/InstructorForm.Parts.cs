namespace layout
{
	public partial class InstructorForm
	{
		/// <summary>The instructor: the current tool's help page, in a web view filling the panel.</summary>
		public unsafe InstructorForm()
		{
			InitializeComponent();
			m_webview = WebEngineModule.webgine_create_module(contentPanel, Module1.GetInstructorPage());
		}
	}
}
