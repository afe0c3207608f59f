namespace Genius.TCP
{
    /// <summary>
    /// Kind of a framed packet; its number is the type char of the frame, so JSON is char 1.
    /// </summary>
    public class ClassTCPPacketType
    {
        public enum PacketType
        {
            None,
            JSON,
            FileTransfer
        }
    }

    /// <summary>
    /// Type of a JSON message (ClassTCPStructureJSON.Type); a message without Type reads as UNKNOWN.
    /// </summary>
    public class ClassTCPPacketTypeJSON
    {
        public enum PacketTypeJSON
        {
            UNKNOWN = 0,

            // Requests of the client
            Message,
            CommandServer,
            Devices,
            DeviceParameterGet,
            DeviceParameterSet,
            DeviceParameterStartGet,
            StreamInit,
            StreamStart,
            StreamInitAndStart,
            StreamStopAndDestroy,
            StreamStop,
            StreamDestroy,
            StreamIsSarted,
            IOSingle,
            GetLUAFunctions,

            // Replies of the server
            Response_PC,
            Response_IO,
            Response_IO_Single,
            Response_Type_Available_Devices,
            Response_Device_Params,
            Response_Client_Init_Data_Stream,
            Response_Client_Start_Data_Stream,
            Response_Client_Init_And_Start_Data_Stream,
            Response_Client_Stop_Data_Stream,
            Response_Client_Set_Device_Stream_Params,
            Response_Client_Stop_And_Destroy_Data_Stream,
            Response_Client_Destroy_Data_Stream,
            Response_Client_Set_Device_Params,
            Response_Client_Set_Devices_Params_Collective,
            Command_Client,
            Response_FileTransfer,
            Response_LUA_Functions,
            Response_ServerCommand,
            Response_LUAScriptignText
        }
    }

    /// <summary>
    /// Command of a CommandServer message (ClassTCPStructureJSON.ServerCommand).
    /// </summary>
    public class ClassTCPPacketTypeServerCommands
    {
        public enum ServerCommands
        {
            Test,
            Trigger,
            ObserverClient,
            ScriptDestroy,
            ScriptStart,
            GetServerPCInfos,
            GetIOs,
            GetAvailableDeviceTypes,
            ScriptDeletMainOSF,
            ProjectDelet
        }
    }
}
