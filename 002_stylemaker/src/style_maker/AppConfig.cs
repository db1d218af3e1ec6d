namespace style_maker
{
    /// <summary>
    /// Misc. constants associated with the configuration of this app
    /// </summary>
    public class AppConfig
    {
        public static string AppLongName
        {
            // Only the long name goes through Module1.gm; the short name and config file name are
            // fixed literals.
            get { return global::Module1.gm("Google SketchUp Pro Style Builder"); }
        }

        public static string AppShortName
        {
            get { return ("StyleBuilder"); }
        }
        public static string AppConfigFileName
		{
            get { return ("StyleBuilderConfig.xml"); }
        }
    }
}
