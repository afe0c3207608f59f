/*
 * Defines the JSON envelope exchanged with the server and the payload that describes the server
 * machine. The envelope carries a packet type, an error code, a message, a simple status and tag,
 * a transfer ID, a server command and an untyped payload. ProcessJSON reads the envelope first,
 * then reads the payload again as the class chosen by Type.
 */
using System;

namespace Genius.TCP
{
    public class ClassTCPStructureJSON
    {
        public ClassTCPPacketTypeJSON.PacketTypeJSON Type
        {
            get;
            set;
        }

        public int Error_code
        {
            get;
            set;
        }

        public string Message
        {
            get;
            set;
        }

        public bool SimpleStatus
        {
            get;
            set;
        }

        public int SimpleTag
        {
            get;
            set;
        }

        // Transfer ID
        public int TranferIDStructure
        {
            get;
            set;
        }

        /// <summary>
        /// This is a public field rather than a property, and Json.NET writes and reads it the same
        /// way as the properties.
        /// </summary>
        public ClassTCPPacketTypeServerCommands.ServerCommands ServerCommand;

        // JSON Object which could be transfered 
        public object TranferJSONObj
        {
            get;
            set;
        }

    }

    /// <summary>
    /// ProcessJSON reads the payload into this class for Response_PC and for the GetServerPCInfos
    /// command.
    /// </summary>
    public class ClassTCPStructureJSON_TF_PC
    {
        public int Id { get; set; }

        public string IdStr { get; set; }

        public string ServerPath { get; set; }

        public string MachineName { get; set; }

        public bool Is64BitOperatingSystem { get; set; }

        public bool Is64BitProcess { get; set; }

        public string VersionString { get; set; }

        public string Platform { get; set; }

        public int ProcessorCount { get; set; }

        public string ProductInfo { get; set; }      
    }
}
