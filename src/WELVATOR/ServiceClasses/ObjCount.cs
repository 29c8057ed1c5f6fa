/*
 * Pairs an object id with a count and a state, default -1.
 */
using AsyncClient;
using DataTypes = AsyncClient.DataTypes;

namespace WELVATOR.ServiceClasses
{
    public class ObjCount
    {
        public DataTypes.Full.ObjId obj_id;
        public ulong count = 0;
        public int state = -1;
    }
}
