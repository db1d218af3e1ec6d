namespace layout
{
	/// <summary>
	/// Modifier-key bits as the view expects them (Module1.Clipboard.cs MakeKeyFlags).
	/// </summary>
	public enum KeyFlags : uint
	{
		ShiftKeyDown = 4,
		ControlKeyDown = 8,
		AltKeyDown = 32,
	}
}
