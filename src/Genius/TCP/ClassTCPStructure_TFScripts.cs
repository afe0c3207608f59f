using System.Collections.Generic;

namespace Genius.TCP
{
    /// <summary>
    /// Typed body of a Response_LUA_Functions reply: the Lua functions the server offers.
    /// </summary>
    public class ClassTCPStructureJSON_TF_LUAFunctions
    {
        public List<ScriptMethod> ListScriptMethods = new List<ScriptMethod>();
    }

    /// <summary>
    /// Typed body of a Response_FileTransfer reply.
    /// </summary>
    public class ClassTCPStructureJSON_TF_FileTransferInfo
    {
        public string Filename;
        public int FileLength;
    }
}
