/*
 * Which icon the shell gives for a file or folder (SHGetFileInfo flags): the large icon, or the
 * small one.
 */
namespace RenriRel.IconPack
{
	public enum IconFlags
	{
		Icon = 0x100,
		SmallIcon = 0x101
	}
}
