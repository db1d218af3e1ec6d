// Stand-in for the native engine's UTF-16 string (dorviza::ustring): an unmanaged block whose
// data() points at NUL-terminated UTF-16 characters. Shared by LayoutApp and StyleBuilder.
namespace dorviza.utils
{
	public unsafe partial struct dorviza_ustring
	{
		public char* chars;

		public char* data() { return chars; }
	}
}
