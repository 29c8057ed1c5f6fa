/*
 * Two classes with identical public fields, each pairing a checked flag and an integer range with
 * an ItemInfo.
 */
namespace WELVATOR.UserControls
{
    public class SearchItemFullInfo
    {
        public bool Checked;
        public int Range;
        public AsyncClient.DataTypes.Full.ItemInfo ItemInfo;
    }
    public class WaitSearchItemFullInfo
    {
        public bool Checked;
        public int Range;
        public AsyncClient.DataTypes.Full.ItemInfo ItemInfo;
    }
}
