using System;
using System.Windows.Forms;

namespace layout
{
	/// <summary>
	/// The styles section of the 3D model inspector.
	/// </summary>
	public partial class SKPStyleSettings : Form
	{
		/// <summary>Frees what the section holds of the engine.</summary>
		public void ReleaseResources()
		{
		}
	}
}
