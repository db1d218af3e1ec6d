namespace layout
{
	public partial class InstructorForm
	{
		public InstructorForm()
		{
			InitializeComponent();
		}
	}
}
