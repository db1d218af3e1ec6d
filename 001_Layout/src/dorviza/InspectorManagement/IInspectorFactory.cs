using System;
using System.Xml;

namespace Dorviza.InspectorManagement
{
	/// <summary>
	/// Builds the inspectors that an InspectorManager places in its trays.
	/// </summary>
	public interface IInspectorFactory : IDisposable
	{
		ucInspector GetInspector(string key, InspectorManager manager);
		XmlElement GetDefaultConfig();
		string[] GetInspectorKeys();
	}
}
