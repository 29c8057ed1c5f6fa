/*
 * Plain holder pairing an ObjectInfo with an integer range.
 */
namespace WELVATOR.UserControls
{
    public class SearchItemID
    {
        public AsyncClient.DataTypes.Full.ObjectInfo ObjInfo;
        public int Range;
    }
}
