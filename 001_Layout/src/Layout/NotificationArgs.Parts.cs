namespace layout
{
	internal partial class NotificationArgs
	{
		private void avce()
		{
		}
	}
}
