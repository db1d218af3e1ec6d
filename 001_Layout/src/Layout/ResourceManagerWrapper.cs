using System.Reflection;
using System.Resources;

namespace layout
{
	/// <summary>
    /// This class is a wrapper to handle the resource manager that 
    /// has all localized resources for the application
	/// </summary>
	internal class ResourceManagerWrapper
	{
        public static ResourceManager resource_manager;

        static ResourceManagerWrapper()
        {
			// Reads the "Localizable" resources in this assembly. A missing resource fails at the
			// first lookup, not here.
			resource_manager = new ResourceManager("Localizable", Assembly.GetExecutingAssembly());
        }
    }
}
