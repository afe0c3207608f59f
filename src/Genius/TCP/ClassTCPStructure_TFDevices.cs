/*
 * Holds the payload for device and data-stream replies. ProcessJSON reads this class for the
 * device-type list, for device parameters and for each stream init, start, stop, destroy and
 * parameter response. It also reads it for the GetAvailableDeviceTypes command.
 */
using System.Collections.Generic;


namespace Genius.TCP
{
    public class ClassTCPStructureJSON_TF_Devices
    {
        // Data streaming
        public bool StreamInitOK;
        public bool StreamStartOK;
        public bool StreamStopOK;
        public bool StreamInitAndStartOK;
        public bool StreamStopAndDestroyOK;
        public bool StreamDestroyOK;
        public bool StreamParameterSetOK;
        public bool StreamIsStarted;
        public string MulticastAddress;
        public int Port;
        public int Delay;

        // Device Handling
        public string[] DeviceTypes;
        public string[] DevicesConnected;
        public string DeviceType;
        public string DeviceConnected;
        public string DeviceParameter;
        public bool DeviceParameterSetOK;
        /// <summary>
        /// Starts as an empty list, so it is not null when the JSON leaves it out.
        /// </summary>
        public List<ClassTCPStructureJSON_TF_DevicesParameter> ListDevicePara = new List<ClassTCPStructureJSON_TF_DevicesParameter>();

        public ClassTCPStructureJSON_TF_Devices()
        { }
    }

    /// <summary>
    /// Holds one device parameter, with its name, value and type all kept as text.
    /// </summary>
    public class ClassTCPStructureJSON_TF_DevicesParameter
    {
        public string ParaName;
        public string ParaValue;
        public string ParaType;
    }
}
