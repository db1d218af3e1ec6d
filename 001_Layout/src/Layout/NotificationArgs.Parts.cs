namespace layout
{
	internal partial class NotificationArgs
	{
		/// <summary>Frees the copy of the dictionary that the constructor made.</summary>
		private unsafe void FreeDictionary()
		{
			if (dictionary_ != null)
			{
				Module1.delete(dictionary_, 88uL);
				dictionary_ = null;
			}
		}
	}
}
