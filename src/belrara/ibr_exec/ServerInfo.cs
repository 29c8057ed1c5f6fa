/*
 * Plain holder of three strings and a ServerType, with no logic.
 */
using belrara;

namespace belrara.ibr_exec
{
    public class ServerInfo
    {
        public string sRegKey;

        public string sRegValue;

        public string sIsqlPath;

        public ServerType nServerType;

    }
}
