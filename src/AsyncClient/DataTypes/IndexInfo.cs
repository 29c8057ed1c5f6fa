/*
 * How far the engine has indexed the opened file for search: Total objects, Indexed so far,
 * Left to index and the engine's text about it.
 */
namespace AsyncClient.DataTypes
{
	public class IndexInfo
	{
		public ulong Total;
		public ulong Indexed;
		public int Left;
		public string Text = "";
	}
}
