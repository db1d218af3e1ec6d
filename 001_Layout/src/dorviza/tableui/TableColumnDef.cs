namespace dorviza.tableui
{
	/// <summary>
	/// Base of a table's column definitions.
	/// </summary>
	public class TableColumnDef
	{
		public const int kTextAlign_Left = 0;
	}
}
