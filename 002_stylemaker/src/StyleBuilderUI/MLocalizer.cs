namespace StyleBuilderUI
{
	/// <summary>
	/// The program's text in the user's language, from the engine's message table.
	/// </summary>
	public class MLocalizer
	{
		private static MLocalizer s_localizer = new MLocalizer();

		public static MLocalizer TheLocalizer
		{
			get { return s_localizer; }
		}

		public string LocalizedString(string key)
		{
			return Module1.gm(key);
		}
	}
}
