// Stand-in for the robot-PC server that the Genius program uploads its projects to and asks about
// IOs, cameras, streams and Lua functions. It speaks the program's own protocol through its own
// classes (Server.ClassTCPConnection, Genius.TCP.ClassTCP_Helper, ClassTCPStructureJSON...), answers
// from its own small data set and keeps uploaded projects in a folder. It drives no real devices.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Genius.TCP;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Server;

namespace RobotServer
{
    /// <summary>
    /// Accepts loopback TCP connections on a background thread and makes itself the observer of
    /// each ClassTCPConnection, so every complete message comes back to onEventMsgComplete. File
    /// transfers are written into the upload folder, and a zip is unpacked as the current project.
    /// JSON requests are parsed and answered, under one lock, from fixed in-memory tables of IO
    /// types, camera devices and their start and run parameters. Stream, project and script state
    /// are single fields shared by all connections, not kept per client.
    /// </summary>
    public class ClassRobotServer : InterfaceTCPConnectionObserver
    {
        private readonly object _lock = new object();
        private TcpListener _listener = null;
        private Thread _threadAccept = null;
        private readonly List<ClassTCPConnection> _connections = new List<ClassTCPConnection>();
        private string _folder;

        // IO types offered, each with its parameters (name -> type)
        private readonly Dictionary<string, Dictionary<string, string>> _ioTypes = new Dictionary<string, Dictionary<string, string>>
        {
            { "DigitalOutput", new Dictionary<string, string> { { "Pin", "int" }, { "State", "bool" } } },
            { "Timer", new Dictionary<string, string> { { "Interval", "int" }, { "Repeat", "bool" } } }
        };

        // Device types offered, each with its connected devices
        private readonly Dictionary<string, string[]> _devices = new Dictionary<string, string[]>
        {
            { "USB Camera", new[] { "UsbCam 1" } },
            { "GigE Camera", new[] { "GigECam 1" } }
        };

        // Parameters per "type|device": start parameters and run parameters
        private readonly Dictionary<string, List<ClassTCPStructureJSON_TF_DevicesParameter>> _startParams = new Dictionary<string, List<ClassTCPStructureJSON_TF_DevicesParameter>>();
        private readonly Dictionary<string, List<ClassTCPStructureJSON_TF_DevicesParameter>> _runParams = new Dictionary<string, List<ClassTCPStructureJSON_TF_DevicesParameter>>();

        // Stream state
        private string _streamDevice = null;
        private bool _streamInited = false;
        private bool _streamStarted = false;

        // Uploaded project
        private string _projectZip = null;
        private string _projectDir = null;
        private bool _scriptRunning = false;

        public ClassRobotServer()
        {
            foreach (KeyValuePair<string, string[]> type in _devices)
            {
                foreach (string device in type.Value)
                {
                    _startParams[type.Key + "|" + device] = new List<ClassTCPStructureJSON_TF_DevicesParameter>
                    {
                        _para("Width", "640", "int"), _para("Height", "480", "int"), _para("PixelFormat", "Mono8", "string")
                    };
                    _runParams[type.Key + "|" + device] = new List<ClassTCPStructureJSON_TF_DevicesParameter>
                    {
                        _para("ExposureTime", "10000", "int"), _para("Gain", "1.0", "double"), _para("FrameRate", "30", "int")
                    };
                }
            }
        }

        /// <summary>
        /// Listens on 127.0.0.1:Port (0 picks a free port) and keeps uploads in Folder; returns the port.
        /// </summary>
        public int Start(int Port, string Folder)
        {
            _folder = Path.GetFullPath(Folder);
            Directory.CreateDirectory(_folder);
            _listener = new TcpListener(IPAddress.Loopback, Port);
            _listener.Start();
            _threadAccept = new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        Socket socket = _listener.AcceptSocket();
                        ClassTCPConnection connection = new ClassTCPConnection(false);
                        connection.setObserver(this);
                        connection.init("RobotServer", socket);
                        lock (_lock)
                        {
                            _connections.Add(connection);
                        }
                        connection.start();
                    }
                }
                catch (Exception)
                {
                    // listener stopped
                }
            });
            _threadAccept.IsBackground = true;
            _threadAccept.Start();
            return ((IPEndPoint)_listener.LocalEndpoint).Port;
        }

        public void onEventMsgComplete(ClassTCPConnection Connection, char MsgType, byte[] Msg)
        {
            try
            {
                if (MsgType == (char)ClassTCPPacketType.PacketType.FileTransfer)
                {
                    _receiveFile(Msg);
                }
                else if (MsgType == (char)ClassTCPPacketType.PacketType.JSON)
                {
                    // ProcessJSON types only replies, so a request is read here with its body kept
                    int length = BitConverter.ToInt32(Msg, 6);
                    ClassTCPStructureJSON request = JsonConvert.DeserializeObject<ClassTCPStructureJSON>(Encoding.ASCII.GetString(Msg, 10, length));
                    lock (_lock)
                    {
                        _answer(Connection, request);
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("RobotServer: cannot handle message: " + e.Message);
            }
        }

        public void onEventConnectionClosed(ClassTCPConnection Connection)
        {
            Console.WriteLine("RobotServer: client disconnected");
            lock (_lock)
            {
                if (_connections.Remove(Connection))
                {
                    Connection.stop();
                    Connection.destroy();
                }
            }
        }

        public void onEventConnectionEstablished(ClassTCPConnection Connection)
        {
            Console.WriteLine("RobotServer: client connected from " + Connection.getAddressRemote());
        }

        public void onEventMsgReceivePart(ClassTCPConnection Connection, char MsgType, int Length, int CompleteLength)
        {
        }

        public void onEventRawDataReceived(ClassTCPConnection Connection, byte[] RawData)
        {
        }

        private void _answer(ClassTCPConnection Connection, ClassTCPStructureJSON Request)
        {
            Console.WriteLine("RobotServer: " + Request.Type + (Request.Type == ClassTCPPacketTypeJSON.PacketTypeJSON.CommandServer ? " " + Request.ServerCommand : "") + " #" + Request.TranferIDStructure);
            ClassTCPStructureJSON_TF_Devices dev = _body<ClassTCPStructureJSON_TF_Devices>(Request);
            ClassTCPStructureJSON_TF_Devices answer = new ClassTCPStructureJSON_TF_Devices();
            string key = dev.DeviceType + "|" + dev.DeviceConnected;
            answer.DeviceType = dev.DeviceType;
            answer.DeviceConnected = dev.DeviceConnected;
            switch (Request.Type)
            {
                case ClassTCPPacketTypeJSON.PacketTypeJSON.CommandServer:
                    _answerCommand(Connection, Request);
                    break;

                case ClassTCPPacketTypeJSON.PacketTypeJSON.Devices:
                    answer.DevicesConnected = dev.DeviceType != null && _devices.ContainsKey(dev.DeviceType) ? _devices[dev.DeviceType] : new string[0];
                    _reply(Connection, Request, ClassTCPPacketTypeJSON.PacketTypeJSON.Response_Type_Available_Devices, answer);
                    break;

                case ClassTCPPacketTypeJSON.PacketTypeJSON.DeviceParameterStartGet:
                case ClassTCPPacketTypeJSON.PacketTypeJSON.DeviceParameterGet:
                    Dictionary<string, List<ClassTCPStructureJSON_TF_DevicesParameter>> source = Request.Type == ClassTCPPacketTypeJSON.PacketTypeJSON.DeviceParameterGet ? _runParams : _startParams;
                    if (source.ContainsKey(key))
                    {
                        answer.ListDevicePara = source[key];
                    }
                    _reply(Connection, Request, ClassTCPPacketTypeJSON.PacketTypeJSON.Response_Device_Params, answer);
                    break;

                case ClassTCPPacketTypeJSON.PacketTypeJSON.DeviceParameterSet:
                    answer.DeviceParameterSetOK = _runParams.ContainsKey(key) && _setParams(_runParams[key], dev.ListDevicePara);
                    _reply(Connection, Request, ClassTCPPacketTypeJSON.PacketTypeJSON.Response_Client_Set_Device_Params, answer);
                    break;

                case ClassTCPPacketTypeJSON.PacketTypeJSON.StreamInit:
                    answer.StreamInitOK = _streamInit(key, dev.ListDevicePara);
                    _reply(Connection, Request, ClassTCPPacketTypeJSON.PacketTypeJSON.Response_Client_Init_Data_Stream, answer);
                    break;

                case ClassTCPPacketTypeJSON.PacketTypeJSON.StreamStart:
                    answer.StreamStartOK = _streamInited;
                    _streamStarted = _streamInited;
                    _reply(Connection, Request, ClassTCPPacketTypeJSON.PacketTypeJSON.Response_Client_Start_Data_Stream, answer);
                    break;

                case ClassTCPPacketTypeJSON.PacketTypeJSON.StreamInitAndStart:
                    answer.StreamInitAndStartOK = _streamInit(key, dev.ListDevicePara);
                    _streamStarted = answer.StreamInitAndStartOK;
                    _reply(Connection, Request, ClassTCPPacketTypeJSON.PacketTypeJSON.Response_Client_Init_And_Start_Data_Stream, answer);
                    break;

                case ClassTCPPacketTypeJSON.PacketTypeJSON.StreamStop:
                    answer.StreamStopOK = _streamStarted;
                    _streamStarted = false;
                    _reply(Connection, Request, ClassTCPPacketTypeJSON.PacketTypeJSON.Response_Client_Stop_Data_Stream, answer);
                    break;

                case ClassTCPPacketTypeJSON.PacketTypeJSON.StreamDestroy:
                case ClassTCPPacketTypeJSON.PacketTypeJSON.StreamStopAndDestroy:
                    answer.StreamDestroyOK = _streamInited;
                    answer.StreamStopAndDestroyOK = _streamInited;
                    _streamInited = false;
                    _streamStarted = false;
                    _streamDevice = null;
                    _reply(Connection, Request, Request.Type == ClassTCPPacketTypeJSON.PacketTypeJSON.StreamDestroy
                        ? ClassTCPPacketTypeJSON.PacketTypeJSON.Response_Client_Destroy_Data_Stream
                        : ClassTCPPacketTypeJSON.PacketTypeJSON.Response_Client_Stop_And_Destroy_Data_Stream, answer);
                    break;

                case ClassTCPPacketTypeJSON.PacketTypeJSON.StreamIsSarted:
                    answer.StreamIsStarted = _streamStarted && _streamDevice == key;
                    _reply(Connection, Request, ClassTCPPacketTypeJSON.PacketTypeJSON.Response_Client_Start_Data_Stream, answer);
                    break;

                case ClassTCPPacketTypeJSON.PacketTypeJSON.IOSingle:
                    ClassTCPStructureJSON_TF_IOSinlge io = _body<ClassTCPStructureJSON_TF_IOSinlge>(Request);
                    io.ParameterAsStr = io.IOName != null && _ioTypes.ContainsKey(io.IOName) ? _ioTypes[io.IOName] : new Dictionary<string, string>();
                    _reply(Connection, Request, ClassTCPPacketTypeJSON.PacketTypeJSON.Response_IO_Single, io);
                    break;

                case ClassTCPPacketTypeJSON.PacketTypeJSON.GetLUAFunctions:
                    ClassTCPStructureJSON_TF_LUAFunctions lua = new ClassTCPStructureJSON_TF_LUAFunctions();
                    lua.ListScriptMethods = _luaFunctions();
                    _reply(Connection, Request, ClassTCPPacketTypeJSON.PacketTypeJSON.Response_LUA_Functions, lua);
                    break;

                default:
                    Console.WriteLine("RobotServer: " + Request.Message);
                    break;
            }
        }

        private void _answerCommand(ClassTCPConnection Connection, ClassTCPStructureJSON Request)
        {
            switch (Request.ServerCommand)
            {
                case ClassTCPPacketTypeServerCommands.ServerCommands.GetIOs:
                    ClassTCPStructureJSON_TF_IOs ios = new ClassTCPStructureJSON_TF_IOs();
                    ios.IONames.AddRange(_ioTypes.Keys);
                    _reply(Connection, Request, ClassTCPPacketTypeJSON.PacketTypeJSON.Response_IO, ios);
                    break;

                case ClassTCPPacketTypeServerCommands.ServerCommands.GetAvailableDeviceTypes:
                    ClassTCPStructureJSON_TF_Devices types = new ClassTCPStructureJSON_TF_Devices();
                    types.DeviceTypes = new List<string>(_devices.Keys).ToArray();
                    _reply(Connection, Request, ClassTCPPacketTypeJSON.PacketTypeJSON.Response_Type_Available_Devices, types);
                    break;

                case ClassTCPPacketTypeServerCommands.ServerCommands.GetServerPCInfos:
                    ClassTCPStructureJSON_TF_PC pc = new ClassTCPStructureJSON_TF_PC();
                    pc.MachineName = Environment.MachineName;
                    pc.Is64BitOperatingSystem = Environment.Is64BitOperatingSystem;
                    pc.Is64BitProcess = Environment.Is64BitProcess;
                    pc.VersionString = Environment.OSVersion.VersionString;
                    pc.Platform = Environment.OSVersion.Platform.ToString();
                    pc.ProcessorCount = Environment.ProcessorCount;
                    pc.ServerPath = _folder;
                    pc.ProductInfo = "RobotServer stand-in";
                    _reply(Connection, Request, ClassTCPPacketTypeJSON.PacketTypeJSON.Response_PC, pc);
                    break;

                case ClassTCPPacketTypeServerCommands.ServerCommands.ScriptStart:
                    _scriptRunning = _projectDir != null && File.Exists(_mainScript());
                    _reply(Connection, Request, ClassTCPPacketTypeJSON.PacketTypeJSON.Response_ServerCommand, null, _scriptRunning);
                    break;

                case ClassTCPPacketTypeServerCommands.ServerCommands.ScriptDestroy:
                    bool wasRunning = _scriptRunning;
                    _scriptRunning = false;
                    _reply(Connection, Request, ClassTCPPacketTypeJSON.PacketTypeJSON.Response_ServerCommand, null, wasRunning);
                    break;

                case ClassTCPPacketTypeServerCommands.ServerCommands.ScriptDeletMainOSF:
                    bool mainExists = _projectDir != null && File.Exists(_mainScript());
                    if (mainExists)
                    {
                        File.Delete(_mainScript());
                    }
                    _reply(Connection, Request, ClassTCPPacketTypeJSON.PacketTypeJSON.Response_ServerCommand, null, mainExists);
                    break;

                case ClassTCPPacketTypeServerCommands.ServerCommands.ProjectDelet:
                    bool projectExists = _projectDir != null && Directory.Exists(_projectDir);
                    if (projectExists)
                    {
                        Directory.Delete(_projectDir, true);
                        File.Delete(_projectZip);
                    }
                    _projectDir = null;
                    _projectZip = null;
                    _scriptRunning = false;
                    _reply(Connection, Request, ClassTCPPacketTypeJSON.PacketTypeJSON.Response_ServerCommand, null, projectExists);
                    break;

                default:
                    // Test, Trigger, ObserverClient: acknowledged only
                    _reply(Connection, Request, ClassTCPPacketTypeJSON.PacketTypeJSON.Response_ServerCommand, null, true);
                    break;
            }
        }

        /// <summary>
        /// Stores the uploaded file by the header's Filename and FileLength and unpacks a project zip.
        /// </summary>
        private void _receiveFile(byte[] Msg)
        {
            string fileName = Path.GetFileName(new ClassTCP_Helper().ProcessFileHeader(Msg));
            int headerLength = BitConverter.ToInt32(Msg, 10);
            int fileLength = 0;
            foreach (string line in Encoding.ASCII.GetString(Msg, 14, headerLength).Split(new[] { "\r\n" }, StringSplitOptions.None))
            {
                if (line.StartsWith("FileLength:"))
                {
                    fileLength = Convert.ToInt32(line.Substring(11));
                }
            }
            byte[] file = new byte[fileLength];
            Array.Copy(Msg, 14 + headerLength, file, 0, fileLength);
            lock (_lock)
            {
                string path = Path.Combine(_folder, fileName);
                File.WriteAllBytes(path, file);
                Console.WriteLine("RobotServer: received " + fileName + " (" + fileLength + " bytes)");
                if (Path.GetExtension(fileName).ToLower() == ".zip")
                {
                    _projectZip = path;
                    _projectDir = Path.Combine(_folder, Path.GetFileNameWithoutExtension(fileName));
                    if (Directory.Exists(_projectDir))
                    {
                        Directory.Delete(_projectDir, true);
                    }
                    ZipFile.ExtractToDirectory(path, _projectDir);
                    _scriptRunning = File.Exists(_mainScript());
                }
            }
        }

        private string _mainScript()
        {
            return Path.Combine(_projectDir, "scripts", "opdra_main.osf");
        }

        private bool _streamInit(string Key, List<ClassTCPStructureJSON_TF_DevicesParameter> Parameters)
        {
            _streamInited = _startParams.ContainsKey(Key) && (Parameters == null || _setParams(_startParams[Key], Parameters));
            _streamDevice = _streamInited ? Key : null;
            return _streamInited;
        }

        /// <summary>
        /// Takes over the values of known parameter names; false when a name is unknown.
        /// </summary>
        private static bool _setParams(List<ClassTCPStructureJSON_TF_DevicesParameter> Target, List<ClassTCPStructureJSON_TF_DevicesParameter> Values)
        {
            bool ok = true;
            foreach (ClassTCPStructureJSON_TF_DevicesParameter value in Values ?? new List<ClassTCPStructureJSON_TF_DevicesParameter>())
            {
                ClassTCPStructureJSON_TF_DevicesParameter para = Target.Find(p => p.ParaName == value.ParaName);
                if (para == null)
                {
                    ok = false;
                }
                else
                {
                    para.ParaValue = value.ParaValue;
                }
            }
            return ok;
        }

        private static void _reply(ClassTCPConnection Connection, ClassTCPStructureJSON Request, ClassTCPPacketTypeJSON.PacketTypeJSON Type, object Body, bool Status = false)
        {
            ClassTCPStructureJSON reply = new ClassTCPStructureJSON();
            reply.Type = Type;
            reply.TranferIDStructure = Request.TranferIDStructure;
            reply.ServerCommand = Request.ServerCommand;
            reply.SimpleStatus = Status;
            reply.TranferJSONObj = Body;
            byte[] packet = new ClassTCP_Helper().GetPacketStreamForSend(ClassTCPPacketType.PacketType.JSON, reply);
            Connection.send(packet, (char)ClassTCPPacketType.PacketType.JSON, false);
        }

        private static T _body<T>(ClassTCPStructureJSON Request) where T : new()
        {
            JObject body = Request.TranferJSONObj as JObject;
            return body != null ? body.ToObject<T>() : new T();
        }

        private static ClassTCPStructureJSON_TF_DevicesParameter _para(string Name, string Value, string Type)
        {
            return new ClassTCPStructureJSON_TF_DevicesParameter { ParaName = Name, ParaValue = Value, ParaType = Type };
        }

        /// <summary>
        /// The Opdra functions the scripts generated by ClassProject call.
        /// </summary>
        private static List<ScriptMethod> _luaFunctions()
        {
            return new List<ScriptMethod>
            {
                _lua("deviceInit", "", "Initialises a device of a type with start parameters \"name=value\".", "Opdra:deviceInit(\"USB Camera\", \"UsbCam 1\", \"Width=640\")", "deviceType", "string", "device", "string", "parameters", "string..."),
                _lua("deviceOpen", "", "Opens the initialised devices.", "Opdra:deviceOpen()"),
                _lua("deviceSetParams", "", "Sets run parameters \"name=value\" of the open device.", "Opdra:deviceSetParams(\"Gain=1.0\", \"FrameRate=30\")", "parameters", "string..."),
                _lua("deviceStart", "", "Starts image acquisition.", "Opdra:deviceStart()"),
                _lua("deviceCapture", "", "Captures one image and evaluates the active screen.", "Opdra:deviceCapture()"),
                _lua("deviceStop", "", "Stops image acquisition.", "Opdra:deviceStop()"),
                _lua("deviceClose", "", "Closes the device.", "Opdra:deviceClose()"),
                _lua("IOAdd", "", "Adds an IO of a type under a name with parameters \"name=value\".", "Opdra:IOAdd(\"Timer\", \"Timer1\", \"Interval=1000\")", "ioType", "string", "ioName", "string", "parameters", "string..."),
                _lua("IOInit", "", "Starts the IO added under the name.", "Opdra:IOInit(\"Timer1\")", "ioName", "string"),
                _lua("IODestroy", "", "Removes the IO of the name.", "Opdra:IODestroy(\"Timer1\")", "ioName", "string"),
                _lua("screenAdd", "", "Adds a screen with its reference image.", "Opdra:screenAdd(\"Screen1\", \"Project/screens/Screen1/a.png\")", "screenName", "string", "imagePath", "string"),
                _lua("screenSetActive", "", "Makes the screen the one viewports and ROIs attach to.", "Opdra:screenSetActive(\"Screen1\")", "screenName", "string"),
                _lua("viewportAdd", "", "Adds a viewport with four relative corner points and its size.", "Opdra:viewportAdd(12, \"VP1\", {0,0,1,0,1,1,0,1}, {640, 480})", "id", "int", "name", "string", "points", "table", "size", "table"),
                _lua("roiAdd", "", "Adds a ROI with four relative corner points to a parent viewport id (-1: none).", "Opdra:roiAdd(13, \"Bolt\", {0.1,0.1,0.2,0.1,0.2,0.2,0.1,0.2}, -1)", "id", "int", "name", "string", "points", "table", "parentId", "int"),
                _lua("roiNameToId", "int", "Returns the id of the ROI with the name.", "roiBoltID = Opdra:roiNameToId(\"Bolt\")", "name", "string")
            };
        }

        private static ScriptMethod _lua(string Name, string ReturnType, string Description, string Example, params string[] Parameters)
        {
            ScriptMethod method = new ScriptMethod();
            method.methodName = Name;
            method.returnType = ReturnType;
            method.description = Description;
            method.example = Example;
            method.parameters = new Dictionary<string, string>();
            for (int i = 0; i + 1 < Parameters.Length; i += 2)
            {
                method.parameters.Add(Parameters[i], Parameters[i + 1]);
            }
            return method;
        }
    }
}
