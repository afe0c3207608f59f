/*
 * Holds the payloads for IO replies: a list of IO names for Response_IO and GetIOs, and one named
 * IO with text parameters for Response_IO_Single.
 */
using System.Collections.Generic;

namespace Genius.TCP
{
    public class ClassTCPStructureJSON_TF_IOs
    {
        // IOs
        public List<string> IONames = new List<string>();

        public ClassTCPStructureJSON_TF_IOs()
        { }
    }

    public class ClassTCPStructureJSON_TF_IOSinlge
    {
        public string IOName;
        public Dictionary<string, string> ParameterAsStr;

        public ClassTCPStructureJSON_TF_IOSinlge()
        { }
    }
}
