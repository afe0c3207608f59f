/*
 * Coordinates the WinForms UI, the local licence files and one TCP client to a server through a
 * single shared object. Callers reach it through Instance and assign the UI control and licence
 * key properties. They then call Init to create the licence folder, and TCPGeniusClient_Init or
 * TCPGeniusClient_Start to create and start the client held in _classTCPGeniusClient. Most server
 * requests share one shape: build a ClassTCPStructureJSON with a type, an optional payload and a
 * random transfer id, and send it through the JSON overload of SendPacketStreamtoServer with a
 * callback. That callback stores the reply with the matching id into a captured local, which the
 * method then returns. Nearly every method catches all exceptions and reports failure as false or
 * null instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using Genius.JSON;
using Genius.TCP;
using Server;

namespace Genius
{
    /// <summary>
    /// The constructor is private, so the only object comes from Instance. The TCP client, the key
    /// values and the UI control references are therefore shared by every caller.
    /// </summary>
    public sealed class ClassWorkflowManagement
    {
        /// <summary>
        /// Only the creation step in Instance takes this lock. No other member locks on it, so it
        /// does not serialise calls made on the instance itself.
        /// </summary>
        private static readonly object _padlock = new object();
        private static ClassWorkflowManagement _instance = null;

        private ClassWorkflowManagement()
        {
        }

        /// <summary>
        /// The static _instance field keeps the single object reachable, so this finalizer cannot
        /// run while that reference is held. When it does run, it stops and releases the TCP client
        /// through the same method callers use for an explicit shutdown.
        /// </summary>
        ~ClassWorkflowManagement()
        {
            TCPGeniusClient_StopDestroyNull();
        }

        public static ClassWorkflowManagement Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (_padlock)
                    {
                        // The outer null test skips the lock once the object exists. This second
                        // test, inside the lock, stops two threads that both saw null from each
                        // creating an object.
                        if (_instance == null)
                        {
                            _instance = new ClassWorkflowManagement();
                        }
                    }
                }

                return _instance;
            }
        }

        /// <summary>
        /// Creates the licence subfolder of the configured working directory when it is missing;
        /// Directory.CreateDirectory also creates any missing parent folders. Any error, such as an
        /// unusable working_dir, is swallowed, so a failure here is silent.
        /// </summary>
        public void Init()
        {
            try
            {
                if (!Directory.Exists(Properties.Settings.Default.working_dir + @"/licence/"))
                    Directory.CreateDirectory(Properties.Settings.Default.working_dir + @"/licence/");
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The one TCP client. It is null until TCPGeniusClient_Init runs and null again after
        /// TCPGeniusClient_StopDestroyNull, and every send and status method checks it for null
        /// first.
        /// </summary>
        private ClassTCPGeniusClient _classTCPGeniusClient;

        /// <summary>
        /// In this class the four key values are read only by AsyncActivateLicence, which does
        /// nothing unless all four are non-null.
        /// </summary>
        public string keyName { get; set; }
        public string keyCompany { get; set; }
        public string keyLicence { get; set; }
        public string keyUrl { get; set; }
        public ClassJSONResult classJSONResult { get; set; }
        public bool jsonWorkDone { get; set; }

        /// <summary>
        /// These controls are assigned from outside. AsyncActivateLicence and
        /// Append_TB_Server_observ use them, and TCPGeniusClient_Init hands
        /// main_ToolStripStatusLabelConnect to the client, so they must be set before those calls.
        /// A null control makes the using call throw, and its catch hides the exception.
        /// </summary>
        public Label LBL_licence_activationDateResult { get; set; }
        public Label LBL_licence_expirationDateResult { get; set; }
        public TextBox TB_licence_key { get; set; }
        public TextBox TB_Server_observ { get; set; }
        public StatusStrip main_StatusStrip { get; set; }
        public ToolStripStatusLabel main_ToolStripStatusLabelConnect { get; set; }

        /// <summary>
        /// The field initialiser reads the loc_allReady setting once, when Instance builds the
        /// singleton, so GetAllReady never sees later changes to that setting. If the stored value
        /// is not a bool, the cast throws out of the first Instance read.
        /// </summary>
        private bool _allReady = (bool) Properties.Settings.Default["loc_allReady"];

        public bool GetAllReady()
        {
            return _allReady;
        }

        /// <summary>
        /// Joins working_dir, "/licence/" and FileName as plain strings; for example working_dir
        /// "C:/g" and "k.xml" give "C:/g/licence/k.xml". If reading the setting throws, the bare
        /// FileName is returned instead.
        /// </summary>
        private String _getCombinPath(string FileName)
        {
            try
            {
                return Properties.Settings.Default.working_dir + @"/licence/" + FileName;
            }
            catch (Exception)
            {
                return FileName;
            }
        }

        /// <summary>
        /// Returns null both when Path does not exist and when reading it throws, so callers cannot
        /// tell a missing file from an unreadable one. Decrypt is passed straight through to
        /// ClassXML.
        /// </summary>
        public ClassLicence GetLicence(string Path, bool Decrypt)
        {
            try
            {
                ClassLicence licence = null;
                if (File.Exists(Path))
                    licence = ClassXML.Instance.GetLicenceObjByFile(Path, Decrypt);

                return licence;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Resolves the ip setting, creates a fresh client, gives it the status label and
        /// initialises it with the port setting, passing true as the third argument to init. Each
        /// call puts a new client in the field and does not call stop or destroy on one already
        /// held there. Returns init's result, or false when resolving, converting or init throws.
        /// </summary>
        public bool TCPGeniusClient_Init()
        {
            try
            {
                var classTCPIPAddress = ClassTCPIPAddress.getIPAddress(Properties.Settings.Default["ip"].ToString());
                // The field is assigned before init runs. If init then fails or throws, the field
                // still holds this client, and TCPGeniusClient_Start will call start() on it.
                _classTCPGeniusClient = new ClassTCPGeniusClient();
                // The label reference is handed over before init, so the client has it from the
                // first status update it may make.
                _classTCPGeniusClient.main_ToolStripStatusLabelConnect = main_ToolStripStatusLabelConnect;
                var ret = _classTCPGeniusClient.init(classTCPIPAddress,
                    Convert.ToInt32(Properties.Settings.Default["port"]), true);

                return ret;
            }
            catch (Exception)
            {
                return false;
            }
        }


        /// <summary>
        /// Starts the existing client, or first creates one through TCPGeniusClient_Init and then
        /// calls itself once more. Init's bool result is not checked; only whether the field became
        /// non-null matters. Example: with no client and Init succeeding, the first call runs Init,
        /// the nested call finds the field set and returns start()'s result. Any exception gives
        /// false.
        /// </summary>
        public bool TCPGeniusClient_Start(int TimeoutInMS = 0)
        {
            try
            {
                if (_classTCPGeniusClient != null)
                    return _classTCPGeniusClient.start();
                else
                {
                    TCPGeniusClient_Init();
                    // The recursion ends once Init has set the client. If Init failed before the
                    // assignment, the field stays null and false is returned.
                    // TimeoutInMS is only passed along; start() does not receive it.
                    return _classTCPGeniusClient != null && TCPGeniusClient_Start(TimeoutInMS);
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Calls stop and then destroy on the client, clears the field and returns true only when
        /// both calls returned true. Destroy runs even when stop returns false, and the field is
        /// cleared in either case. If stop or destroy throws, the field keeps its client and false
        /// is returned. With no client, false is also returned, so false alone does not mean a
        /// client was left running.
        /// </summary>
        public bool TCPGeniusClient_StopDestroyNull()
        {
            try
            {
                if (_classTCPGeniusClient != null)
                {
                    bool retStop = _classTCPGeniusClient.stop();
                    bool retDestroy = _classTCPGeniusClient.destroy();
                    // Clearing the field lets a later TCPGeniusClient_Start build a new client
                    // through TCPGeniusClient_Init.
                    _classTCPGeniusClient = null;
                    if (retStop && retDestroy)
                        return true;
                    else
                        return false;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Gives false both when there is no client and when the client's own check throws. The
        /// send methods below use this same check as their guard before building any packet.
        /// </summary>
        public bool TCPGeniusClient_isConnected()
        {
            try
            {
                if (_classTCPGeniusClient != null)
                    return _classTCPGeniusClient.isConnected();
                else
                    return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Zips a folder and returns the zip path; the first argument to CompresFrom is the same
        /// path that is returned. Given PathFolder, the archive sits beside the folder under its
        /// name plus ".zip", so "C:/p/out" gives "C:/p/out.zip". With null or empty, the
        /// licence_folder setting is zipped into working_dir + "/licence.zip". Any exception gives
        /// null, so the path must be checked before use.
        /// </summary>
        public String MakeZip(string PathFolder = null)
        {
            try
            {
                if (!string.IsNullOrEmpty(PathFolder))
                {
                    ClassZIP.Instance.CompresFrom(PathFolder + ".zip", PathFolder);
                    return PathFolder + ".zip";
                }
                else
                {
                    ClassZIP.Instance.CompresFrom(Properties.Settings.Default.working_dir + "/licence.zip",
                        Properties.Settings.Default["licence_folder"].ToString());
                    return Properties.Settings.Default.working_dir + "/licence.zip";
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Awaits ClassJSON.SendToUrl, and only on true writes the licence XML to its default path,
        /// shows a modal notice, disables the key box and turns the expiry label green. As async
        /// void it cannot be awaited and reports no outcome to its caller. The try around the await
        /// catches exceptions raised after it, so they do not reach the synchronisation context.
        /// When any key is null nothing happens and no message appears.
        /// </summary>
        public async void AsyncActivateLicence()
        {
            try
            {
                if (keyName != null && keyCompany != null && keyLicence != null && keyUrl != null)
                    if (await ClassJSON.Instance.SendToUrl(keyName, keyCompany, keyLicence, keyUrl))
                    {
                        // The bool result is ignored, so the steps below run whether or not the
                        // file was written.
                        _createXMlFileLicence();
                        // The dialog is modal, so the key box is disabled and the label recoloured
                        // only after the user presses OK.
                        Instance.CallDialogInformationOK("Verify Done!");
                        // Invoke runs the change on the text box's owning thread and waits for it.
                        // The label colour below is set without Invoke, so that line is valid only
                        // on the UI thread. After the await, execution resumes there when the
                        // method was started from the UI thread, because the WinForms
                        // synchronisation context is captured.
                        TB_licence_key.Invoke(new Action(() =>
                        {
                            TB_licence_key.Enabled = false;
                        }));
                        LBL_licence_expirationDateResult.ForeColor = Color.Green;
                    }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// With a FileName, writes the file there and passes false as the second argument. Without
        /// one, writes to working_dir + "/licence/" + the key_xmlFile setting and passes true.
        /// Example: working_dir "C:/g" and key_xmlFile "k.xml" give "C:/g/licence/k.xml", inside
        /// the folder Init creates. Exceptions, including a missing or null key_xmlFile setting,
        /// give false.
        /// </summary>
        public bool _createXMlFileLicence(string FileName = null)
        {
            try
            {
                if (FileName != null)
                    return ClassXML.Instance.CreateFileLicence(FileName, false);
                else
                    return ClassXML.Instance.CreateFileLicence(Properties.Settings.Default.working_dir + @"/licence/" +
                                                               Properties.Settings.Default["key_xmlFile"].ToString(), true);
            }
            catch (Exception)
            {
                return false;
            }
        }


        /// <summary>
        /// Sends either a text message or a file, chosen by packetType. For JSON, a new
        /// Message-type structure carries Msg_FileName as its text and goes through the JSON
        /// overload with WaitContidtion. For FileTransfer, Msg_FileName is used as a file path for
        /// sendFile. The name differs from the overloads below only by a capital T, and C# treats
        /// these as separate methods.
        /// </summary>
        public bool SendPacketStreamToServer(
            ClassTCPPacketType.PacketType packetType, string Msg_FileName,
            ClassTCPStructureJSON JsonObj,
            Func<char, byte[], bool> WaitContidtion = null)
        {
            try
            {
                // The seed is the current tick count cast to int. Next(0, 500) then gives a
                // transfer id from 0 to 499 inclusive.
                Random rnd = new Random((int) DateTime.Now.Ticks);
                bool ret = false;
                if (_classTCPGeniusClient != null)
                {
                    if (_classTCPGeniusClient.isConnected())
                    {
                        if (packetType == ClassTCPPacketType.PacketType.JSON)
                        {
                            ClassTCPStructureJSON json = new ClassTCPStructureJSON();
                            json.Type = ClassTCPPacketTypeJSON.PacketTypeJSON.Message;
                            json.Message = Msg_FileName;
                            json.TranferIDStructure = rnd.Next(0, 500);
                            // The ClassTCPStructureJSON overload frames it as JSON and returns
                            // the send result.
                            ret = SendPacketStreamtoServer(packetType, json, WaitContidtion);
                            return ret;
                        }
                        else if (packetType == ClassTCPPacketType.PacketType.FileTransfer)
                        {
                            // sendFile receives null as its second argument; WaitContidtion is not
                            // passed on in this branch.
                            ret = _classTCPGeniusClient.sendFile(Msg_FileName, null);
                            return ret;
                        }
                    }
                    else
                        return false;
                }

                // Reached only when there is no client, or when the client is connected but
                // packetType is neither JSON nor FileTransfer. ret is still false in both cases.
                return ret;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Sends a bare server command by wrapping Command in a CommandServer structure with a
        /// fresh transfer id and passing it to the JSON overload. It returns nothing, so neither
        /// the send result nor anything the callback stores reaches the caller. With no client or
        /// no connection it does nothing at all.
        /// </summary>
        public void SendPacketStreamtoServer(ClassTCPPacketType.PacketType packetType,
            ClassTCPPacketTypeServerCommands.ServerCommands Command, Func<char, byte[], bool> WaitContidtion = null)
        {
            try
            {
                Random rnd = new Random((int) DateTime.Now.Ticks);
                if (_classTCPGeniusClient != null)
                    if (_classTCPGeniusClient.isConnected())
                    {
                        ClassTCPStructureJSON json = new ClassTCPStructureJSON();
                        json.Type = ClassTCPPacketTypeJSON.PacketTypeJSON.CommandServer;
                        json.ServerCommand = Command;
                        json.TranferIDStructure = rnd.Next(0, 500);
                        // The bool result of the send is dropped here.
                        SendPacketStreamtoServer(packetType, json, WaitContidtion);
                    }
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// A new ClassTCP_Helper frames JsonObj into a byte packet, which goes to sendBytes
        /// together with the wait condition. Every request helper below reads its captured result
        /// right after calling this. It therefore sees a reply only if the callback has accepted
        /// one by the time sendBytes returns.
        /// </summary>
        public bool SendPacketStreamtoServer(ClassTCPPacketType.PacketType packetType,
            ClassTCPStructureJSON JsonObj,
            Func<char, byte[], bool> WaitContidtion = null)
        {
            try
            {
                // When there is no client or it is not connected, nothing is sent and false is
                // returned; the request helpers' result variables keep their defaults.
                if (_classTCPGeniusClient != null)
                    if (_classTCPGeniusClient.isConnected())
                    {
                        ClassTCP_Helper _classTCP_Helper = new ClassTCP_Helper();
                        byte[] PacketStream = _classTCP_Helper.GetPacketStreamForSend(ClassTCPPacketType.PacketType.JSON,
                            JsonObj);
                        // The callback is handed to sendBytes unchanged; a null WaitContidtion is
                        // passed as null.
                        return _classTCPGeniusClient.sendBytes(PacketStream, WaitContidtion);
                    }
            }
            catch (Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// Asks the server for its IO names with the GetIOs command and returns the list from the
        /// matching reply. Null covers no client, no connection, no accepted reply before the send
        /// returned, a null interpreter result, and any exception.
        /// </summary>
        public List<string> GetServerIOsList()
        {
            try
            {
                // The callback below captures and writes this local. The value returned at the end
                // is whatever the callback stored before SendPacketStreamtoServer returned.
                List<string> IONames = null;
                Random rnd = new Random((int) DateTime.Now.Ticks);
                ClassTCPStructureJSON classJSONStructureTCP_GetIOs = new ClassTCPStructureJSON();
                classJSONStructureTCP_GetIOs.Type = ClassTCPPacketTypeJSON.PacketTypeJSON.CommandServer;
                classJSONStructureTCP_GetIOs.ServerCommand = ClassTCPPacketTypeServerCommands.ServerCommands.GetIOs;
                // This id ties a reply to this request; the callback compares each reply's
                // TranferIDStructure with it.
                classJSONStructureTCP_GetIOs.TranferIDStructure = rnd.Next(0, 500);
                // The callback receives the packet type as a char. Returning true marks the reply
                // as found. Returning false lets other packets pass and keeps waiting.
                Func<char, byte[], bool> func = (Type, Msg) =>
                {
                    // Casting the enum to char compares its underlying number with the type code
                    // the callback receives.
                    if (Type == (char)ClassTCPPacketType.PacketType.JSON) //Packet Type JSON message arrived
                    {
                        ClassTCP_Helper _classTCP_Helper = new ClassTCP_Helper();
                        // A new helper parses the raw bytes on every call. The parsed structure is
                        // used only when its id matches.
                        ClassTCPStructureJSON recvJSON = _classTCP_Helper.ProcessJSON(Msg);
                        //If Packet Id Structure is the same
                        if (recvJSON.TranferIDStructure == classJSONStructureTCP_GetIOs.TranferIDStructure)
                        {
                            // A reply with the right id whose interpretation is null returns
                            // false, so that reply does not end the wait and does not set a
                            // result.
                            ClassTCPStructureJSON_TF_IOs ret =
                                ClassTCPInterpreterClinet.Instance.GetIOs_ProcessCientJSON(recvJSON);
                            if (ret != null)
                            {
                                IONames = ret.IONames;
                                return true; //Finish Telegramm, Got Reponse 
                            }

                            return false;
                        }

                        return false;
                    }
                    else
                        return false;
                };
                // The send result is discarded; success is judged only by whether IONames was
                // filled.
                SendPacketStreamtoServer(ClassTCPPacketType.PacketType.JSON, classJSONStructureTCP_GetIOs,
                    func);
                //Result
                return IONames;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Same request and reply shape as GetServerIOsList, with the GetAvailableDeviceTypes
        /// server command. Returns the DeviceTypes array from the matching reply; null covers every
        /// failure, including an interpreted result of null.
        /// </summary>
        public string[] GetAvailableDeviceTypes()
        {
            try
            {
                string[] DeviceTypes = null;
                Random rnd = new Random((int) DateTime.Now.Ticks);
                ClassTCPStructureJSON classJSONStructureTCP_GetAvailableDeviceTypes = new ClassTCPStructureJSON();
                classJSONStructureTCP_GetAvailableDeviceTypes.Type = ClassTCPPacketTypeJSON.PacketTypeJSON.CommandServer;
                classJSONStructureTCP_GetAvailableDeviceTypes.ServerCommand =
                    ClassTCPPacketTypeServerCommands.ServerCommands.GetAvailableDeviceTypes;
                classJSONStructureTCP_GetAvailableDeviceTypes.TranferIDStructure = rnd.Next(0, 500);
                Func<char, byte[], bool> func = (Type, Msg) =>
                {
                    if (Type == (char)ClassTCPPacketType.PacketType.JSON) //Packet Type JSON message arrived
                    {
                        ClassTCP_Helper _classTCP_Helper = new ClassTCP_Helper();
                        ClassTCPStructureJSON recvJSON = _classTCP_Helper.ProcessJSON(Msg);
                        //If Packet Id Structure is the same
                        if (recvJSON.TranferIDStructure == classJSONStructureTCP_GetAvailableDeviceTypes
                                .TranferIDStructure)
                        {
                            // GetDevices_ProcessCientJSON interprets the replies to this and to
                            // all the device and stream requests below. Each request then reads a
                            // different field from the result.
                            ClassTCPStructureJSON_TF_Devices ret = ClassTCPInterpreterClinet.Instance
                                .GetDevices_ProcessCientJSON(recvJSON);
                            if (ret != null)
                            {
                                DeviceTypes = ret.DeviceTypes;
                                return true; //Finish Telegramm, Got Reponse 
                            }

                            return false;
                        }

                        return false;
                    }
                    else
                        return false;
                };
                SendPacketStreamtoServer(ClassTCPPacketType.PacketType.JSON, classJSONStructureTCP_GetAvailableDeviceTypes,
                    func);
                //Result
                return DeviceTypes;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Unlike the two command requests above, this sends a Devices-type structure whose payload
        /// names the device type, and returns DevicesConnected from the matching reply. DevType is
        /// sent as given, including null.
        /// </summary>
        public string[] GetConnectedDevice(string DevType)
        {
            try
            {
                string[] DevicesConnected = null;
                Random rnd = new Random((int) DateTime.Now.Ticks);
                ClassTCPStructureJSON classJSONStructureTCP_GetConnectedDevice = new ClassTCPStructureJSON();
                classJSONStructureTCP_GetConnectedDevice.Type = ClassTCPPacketTypeJSON.PacketTypeJSON.Devices;
                // TranferJSONObj is first given a ClassTCPStructureJSON_TF_Devices, so the cast on
                // the next line succeeds. The cast is a reference conversion, so setting
                // DeviceType fills the very object that is sent.
                classJSONStructureTCP_GetConnectedDevice.TranferJSONObj = new ClassTCPStructureJSON_TF_Devices();
                ((ClassTCPStructureJSON_TF_Devices) classJSONStructureTCP_GetConnectedDevice.TranferJSONObj).DeviceType =
                    DevType;
                classJSONStructureTCP_GetConnectedDevice.TranferIDStructure = rnd.Next(0, 500);
                Func<char, byte[], bool> func = (Type, Msg) =>
                {
                    if (Type == (char)ClassTCPPacketType.PacketType.JSON) //Packet Type JSON message arrived
                    {
                        ClassTCP_Helper _classTCP_Helper = new ClassTCP_Helper();
                        ClassTCPStructureJSON recvJSON = _classTCP_Helper.ProcessJSON(Msg);
                        //If Packet Id Structure is the same
                        if (recvJSON.TranferIDStructure == classJSONStructureTCP_GetConnectedDevice.TranferIDStructure)
                        {
                            ClassTCPStructureJSON_TF_Devices ret = ClassTCPInterpreterClinet.Instance
                                .GetDevices_ProcessCientJSON(recvJSON);
                            if (ret != null)
                            {
                                DevicesConnected = ret.DevicesConnected;
                                return true; //Finish Telegramm, Got Reponse 
                            }

                            return false;
                        }

                        return false;
                    }
                    else
                        return false;
                };
                SendPacketStreamtoServer(ClassTCPPacketType.PacketType.JSON, classJSONStructureTCP_GetConnectedDevice,
                    func);
                //Result
                return DevicesConnected;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Requests the parameter list of one connected device, named by both type and connected
        /// name, with a DeviceParameterGet structure. Returns ListDevicePara from the matching
        /// reply, or null.
        /// </summary>
        public List<ClassTCPStructureJSON_TF_DevicesParameter> GetConnectedDeviceParameter(string DevType,
            string DevConnected)
        {
            try
            {
                List<ClassTCPStructureJSON_TF_DevicesParameter> DevicesParameterList = null;
                Random rnd = new Random((int) DateTime.Now.Ticks);
                ClassTCPStructureJSON classJSONStructureTCP_DeviceParameterGet = new ClassTCPStructureJSON();
                classJSONStructureTCP_DeviceParameterGet.Type =
                    ClassTCPPacketTypeJSON.PacketTypeJSON.DeviceParameterGet;
                classJSONStructureTCP_DeviceParameterGet.TranferJSONObj = new ClassTCPStructureJSON_TF_Devices();
                ((ClassTCPStructureJSON_TF_Devices) classJSONStructureTCP_DeviceParameterGet.TranferJSONObj)
                    .DeviceType = DevType;
                ((ClassTCPStructureJSON_TF_Devices) classJSONStructureTCP_DeviceParameterGet.TranferJSONObj)
                    .DeviceConnected = DevConnected;
                classJSONStructureTCP_DeviceParameterGet.TranferIDStructure = rnd.Next(0, 500);
                Func<char, byte[], bool> func = (Type, Msg) =>
                {
                    if (Type == (char)ClassTCPPacketType.PacketType.JSON) //Packet Type JSON message arrived
                    {
                        ClassTCP_Helper _classTCP_Helper = new ClassTCP_Helper();
                        ClassTCPStructureJSON recvJSON = _classTCP_Helper.ProcessJSON(Msg);
                        //If Packet Id Structure is the same
                        if (recvJSON.TranferIDStructure ==
                            classJSONStructureTCP_DeviceParameterGet.TranferIDStructure)
                        {
                            ClassTCPStructureJSON_TF_Devices ret = ClassTCPInterpreterClinet.Instance
                                .GetDevices_ProcessCientJSON(recvJSON);
                            if (ret != null)
                            {
                                // If the reply's ListDevicePara is null, the wait still ends and
                                // null is returned, the same value as when no reply arrives.
                                DevicesParameterList = ret.ListDevicePara;
                                return true; //Finish Telegramm, Got Reponse 
                            }

                            return false;
                        }

                        return false;
                    }
                    else
                        return false;
                };
                SendPacketStreamtoServer(ClassTCPPacketType.PacketType.JSON,
                    classJSONStructureTCP_DeviceParameterGet, func);
                //Result
                return DevicesParameterList;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Sends the given parameter list for one device as a DeviceParameterSet request and
        /// returns the server's DeviceParameterSetOK.
        /// </summary>
        public bool SetConnectedDeviceParameter(string DevType, string DevConnected,
            List<ClassTCPStructureJSON_TF_DevicesParameter> DevParameter)
        {
            try
            {
                // Starts false, so a false result does not separate a refusal by the server from
                // no connection, no matching reply or an exception.
                bool DevParameterSetOK = false;
                Random rnd = new Random((int) DateTime.Now.Ticks);
                ClassTCPStructureJSON classJSONStructureTCP_DeviceParameterSet = new ClassTCPStructureJSON();
                classJSONStructureTCP_DeviceParameterSet.Type =
                    ClassTCPPacketTypeJSON.PacketTypeJSON.DeviceParameterSet;
                classJSONStructureTCP_DeviceParameterSet.TranferJSONObj = new ClassTCPStructureJSON_TF_Devices();
                ((ClassTCPStructureJSON_TF_Devices) classJSONStructureTCP_DeviceParameterSet.TranferJSONObj)
                    .DeviceType = DevType;
                ((ClassTCPStructureJSON_TF_Devices) classJSONStructureTCP_DeviceParameterSet.TranferJSONObj)
                        .DeviceConnected =
                    DevConnected;
                ((ClassTCPStructureJSON_TF_Devices) classJSONStructureTCP_DeviceParameterSet.TranferJSONObj)
                    .ListDevicePara = DevParameter;
                classJSONStructureTCP_DeviceParameterSet.TranferIDStructure = rnd.Next(0, 500);
                Func<char, byte[], bool> func = (Type, Msg) =>
                {
                    if (Type == (char)ClassTCPPacketType.PacketType.JSON) //Packet Type JSON message arrived
                    {
                        ClassTCP_Helper _classTCP_Helper = new ClassTCP_Helper();
                        ClassTCPStructureJSON recvJSON = _classTCP_Helper.ProcessJSON(Msg);
                        //If Packet Id Structure is the same
                        if (recvJSON.TranferIDStructure ==
                            classJSONStructureTCP_DeviceParameterSet.TranferIDStructure)
                        {
                            ClassTCPStructureJSON_TF_Devices ret = ClassTCPInterpreterClinet.Instance
                                .GetDevices_ProcessCientJSON(recvJSON);
                            if (ret != null)
                            {
                                DevParameterSetOK = ret.DeviceParameterSetOK;
                                return true; //Finish Telegramm, Got Reponse 
                            }

                            return false;
                        }

                        return false;
                    }
                    else
                        return false;
                };
                SendPacketStreamtoServer(ClassTCPPacketType.PacketType.JSON,
                    classJSONStructureTCP_DeviceParameterSet, func);
                //Result
                return DevParameterSetOK;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Same as GetConnectedDeviceParameter except that the structure type is
        /// DeviceParameterStartGet. The reply is read from the same ListDevicePara field.
        /// </summary>
        public List<ClassTCPStructureJSON_TF_DevicesParameter> GetConnectedDeviceParameterStart(string DevType,
            string DevConnected)
        {
            try
            {
                List<ClassTCPStructureJSON_TF_DevicesParameter> DevicesParameterList = null;
                Random rnd = new Random((int) DateTime.Now.Ticks);
                ClassTCPStructureJSON classJSONStructureTCP_DeviceParameterStartGet = new ClassTCPStructureJSON();
                classJSONStructureTCP_DeviceParameterStartGet.Type =
                    ClassTCPPacketTypeJSON.PacketTypeJSON.DeviceParameterStartGet;
                classJSONStructureTCP_DeviceParameterStartGet.TranferJSONObj = new ClassTCPStructureJSON_TF_Devices();
                ((ClassTCPStructureJSON_TF_Devices) classJSONStructureTCP_DeviceParameterStartGet.TranferJSONObj)
                    .DeviceType = DevType;
                ((ClassTCPStructureJSON_TF_Devices) classJSONStructureTCP_DeviceParameterStartGet.TranferJSONObj)
                    .DeviceConnected = DevConnected;
                classJSONStructureTCP_DeviceParameterStartGet.TranferIDStructure = rnd.Next(0, 500);
                Func<char, byte[], bool> func = (Type, Msg) =>
                {
                    if (Type == (char)ClassTCPPacketType.PacketType.JSON) //Packet Type JSON message arrived
                    {
                        ClassTCP_Helper _classTCP_Helper = new ClassTCP_Helper();
                        ClassTCPStructureJSON recvJSON = _classTCP_Helper.ProcessJSON(Msg);
                        //If Packet Id Structure is the same
                        if (recvJSON.TranferIDStructure ==
                            classJSONStructureTCP_DeviceParameterStartGet.TranferIDStructure)
                        {
                            ClassTCPStructureJSON_TF_Devices ret = ClassTCPInterpreterClinet.Instance
                                .GetDevices_ProcessCientJSON(recvJSON);
                            if (ret != null)
                            {
                                DevicesParameterList = ret.ListDevicePara;
                                return true; //Finish Telegramm, Got Reponse 
                            }

                            return false;
                        }

                        return false;
                    }
                    else
                        return false;
                };
                SendPacketStreamtoServer(ClassTCPPacketType.PacketType.JSON,
                    classJSONStructureTCP_DeviceParameterStartGet, func);
                //Result
                return DevicesParameterList;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Sends StreamInit with device type, connected name and the parameter list, which stays
        /// null when omitted, and returns StreamInitOK. A call with only two arguments resolves to
        /// this overload, because only it has a default for the third parameter. Passing a literal
        /// null as the third argument is ambiguous between the two overloads and does not compile.
        /// </summary>
        public bool StreamInit(string DevType, string DevConnected,
            List<ClassTCPStructureJSON_TF_DevicesParameter> DevParameter = null)
        {
            try
            {
                bool StreamInitOK = false;
                Random rnd = new Random((int) DateTime.Now.Ticks);
                ClassTCPStructureJSON classJSONStructureTCP_StreamInit = new ClassTCPStructureJSON();
                classJSONStructureTCP_StreamInit.Type = ClassTCPPacketTypeJSON.PacketTypeJSON.StreamInit;
                classJSONStructureTCP_StreamInit.TranferJSONObj = new ClassTCPStructureJSON_TF_Devices();
                ((ClassTCPStructureJSON_TF_Devices) classJSONStructureTCP_StreamInit.TranferJSONObj).DeviceType =
                    DevType;
                ((ClassTCPStructureJSON_TF_Devices) classJSONStructureTCP_StreamInit.TranferJSONObj)
                    .DeviceConnected = DevConnected;
                ((ClassTCPStructureJSON_TF_Devices) classJSONStructureTCP_StreamInit.TranferJSONObj)
                    .ListDevicePara = DevParameter;
                classJSONStructureTCP_StreamInit.TranferIDStructure = rnd.Next(0, 500);
                Func<char, byte[], bool> func = (Type, Msg) =>
                {
                    if (Type == (char)ClassTCPPacketType.PacketType.JSON) //Packet Type JSON message arrived
                    {
                        ClassTCP_Helper _classTCP_Helper = new ClassTCP_Helper();
                        ClassTCPStructureJSON recvJSON = _classTCP_Helper.ProcessJSON(Msg);
                        //If Packet Id Structure is the same
                        if (recvJSON.TranferIDStructure == classJSONStructureTCP_StreamInit.TranferIDStructure)
                        {
                            ClassTCPStructureJSON_TF_Devices ret = ClassTCPInterpreterClinet.Instance
                                .GetDevices_ProcessCientJSON(recvJSON);
                            if (ret != null)
                            {
                                StreamInitOK = ret.StreamInitOK;
                                return true; //Finish Telegramm, Got Reponse 
                            }

                            return false;
                        }

                        return false;
                    }
                    else
                        return false;
                };
                SendPacketStreamtoServer(ClassTCPPacketType.PacketType.JSON, classJSONStructureTCP_StreamInit,
                    func);
                //Result
                return StreamInitOK;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Turns each key and value pair into a parameter entry, then sends the same StreamInit
        /// request as the list overload and returns StreamInitOK.
        /// </summary>
        public bool StreamInit(string DevType, string DevConnected, Dictionary<string, string> cameraParameters)
        {
            try
            {
                bool StreamInitOK = false;
                Random rnd = new Random((int) DateTime.Now.Ticks);
                List<ClassTCPStructureJSON_TF_DevicesParameter>
                    DevParameter = new List<ClassTCPStructureJSON_TF_DevicesParameter>();
                // A null dictionary leaves DevParameter as an empty list, so this overload sends
                // an empty list where the other overload sends null. Example: {"A":"1","B":"2"}
                // becomes two entries, ParaName A with ParaValue 1 and ParaName B with ParaValue
                // 2, in the dictionary's enumeration order.
                if (cameraParameters != null)
                {
                    foreach (var cP in cameraParameters)
                    {
                        ClassTCPStructureJSON_TF_DevicesParameter TDP =
                            new ClassTCPStructureJSON_TF_DevicesParameter();
                        TDP.ParaName = cP.Key;
                        TDP.ParaValue = cP.Value;
                        DevParameter.Add(TDP);
                    }
                }

                ClassTCPStructureJSON classJSONStructureTCP_StreamInit = new ClassTCPStructureJSON();
                classJSONStructureTCP_StreamInit.Type = ClassTCPPacketTypeJSON.PacketTypeJSON.StreamInit;
                classJSONStructureTCP_StreamInit.TranferJSONObj = new ClassTCPStructureJSON_TF_Devices();
                ((ClassTCPStructureJSON_TF_Devices) classJSONStructureTCP_StreamInit.TranferJSONObj).DeviceType =
                    DevType;
                ((ClassTCPStructureJSON_TF_Devices) classJSONStructureTCP_StreamInit.TranferJSONObj)
                    .DeviceConnected = DevConnected;
                ((ClassTCPStructureJSON_TF_Devices) classJSONStructureTCP_StreamInit.TranferJSONObj)
                    .ListDevicePara = DevParameter;
                classJSONStructureTCP_StreamInit.TranferIDStructure = rnd.Next(0, 500);
                Func<char, byte[], bool> func = (Type, Msg) =>
                {
                    if (Type == (char)ClassTCPPacketType.PacketType.JSON) //Packet Type JSON message arrived
                    {
                        ClassTCP_Helper _classTCP_Helper = new ClassTCP_Helper();
                        ClassTCPStructureJSON recvJSON = _classTCP_Helper.ProcessJSON(Msg);
                        //If Packet Id Structure is the same
                        if (recvJSON.TranferIDStructure == classJSONStructureTCP_StreamInit.TranferIDStructure)
                        {
                            ClassTCPStructureJSON_TF_Devices ret = ClassTCPInterpreterClinet.Instance
                                .GetDevices_ProcessCientJSON(recvJSON);
                            if (ret != null)
                            {
                                StreamInitOK = ret.StreamInitOK;
                                return true; //Finish Telegramm, Got Reponse 
                            }

                            return false;
                        }

                        return false;
                    }
                    else
                        return false;
                };
                SendPacketStreamtoServer(ClassTCPPacketType.PacketType.JSON, classJSONStructureTCP_StreamInit,
                    func);
                //Result
                return StreamInitOK;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Sends StreamStart carrying only a multicast address and a port, with no device fields,
        /// and returns StreamStartOK. Neither value is parsed or checked here.
        /// </summary>
        public bool StreamStart(string MulticastAddress, int Port)
        {
            try
            {
                bool StreamStartOK = false;
                Random rnd = new Random((int) DateTime.Now.Ticks);
                ClassTCPStructureJSON classJSONStructureTCP_StreamStart = new ClassTCPStructureJSON();
                classJSONStructureTCP_StreamStart.Type = ClassTCPPacketTypeJSON.PacketTypeJSON.StreamStart;
                classJSONStructureTCP_StreamStart.TranferJSONObj = new ClassTCPStructureJSON_TF_Devices();
                ((ClassTCPStructureJSON_TF_Devices) classJSONStructureTCP_StreamStart.TranferJSONObj).MulticastAddress =
                    MulticastAddress;
                ((ClassTCPStructureJSON_TF_Devices) classJSONStructureTCP_StreamStart.TranferJSONObj).Port = Port;
                classJSONStructureTCP_StreamStart.TranferIDStructure = rnd.Next(0, 500);
                Func<char, byte[], bool> func = (Type, Msg) =>
                {
                    if (Type == (char)ClassTCPPacketType.PacketType.JSON) //Packet Type JSON message arrived
                    {
                        ClassTCP_Helper _classTCP_Helper = new ClassTCP_Helper();
                        ClassTCPStructureJSON recvJSON = _classTCP_Helper.ProcessJSON(Msg);
                        //If Packet Id Structure is the same
                        if (recvJSON.TranferIDStructure == classJSONStructureTCP_StreamStart.TranferIDStructure)
                        {
                            ClassTCPStructureJSON_TF_Devices ret = ClassTCPInterpreterClinet.Instance
                                .GetDevices_ProcessCientJSON(recvJSON);
                            if (ret != null)
                            {
                                StreamStartOK = ret.StreamStartOK;
                                return true; //Finish Telegramm, Got Reponse 
                            }

                            return false;
                        }

                        return false;
                    }
                    else
                        return false;
                };
                SendPacketStreamtoServer(ClassTCPPacketType.PacketType.JSON, classJSONStructureTCP_StreamStart,
                    func);
                //Result
                return StreamStartOK;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Puts the StreamInit and StreamStart payloads into one StreamInitAndStart request: device
        /// type, connected name, multicast address, port and the optional parameter list. Returns
        /// StreamInitAndStartOK from the matching reply.
        /// </summary>
        public bool StreamInitAndStart(string DevType, string DevConnected, string MulticastAddress, int Port,
            List<ClassTCPStructureJSON_TF_DevicesParameter> DevParameter = null)
        {
            try
            {
                bool StreamInitAndStartOK = false;
                Random rnd = new Random((int) DateTime.Now.Ticks);
                ClassTCPStructureJSON classJSONStructureTCP_StreamInitAndStart = new ClassTCPStructureJSON();
                classJSONStructureTCP_StreamInitAndStart.Type = ClassTCPPacketTypeJSON.PacketTypeJSON.StreamInitAndStart;
                classJSONStructureTCP_StreamInitAndStart.TranferJSONObj = new ClassTCPStructureJSON_TF_Devices();
                ((ClassTCPStructureJSON_TF_Devices) classJSONStructureTCP_StreamInitAndStart.TranferJSONObj).DeviceType =
                    DevType;
                ((ClassTCPStructureJSON_TF_Devices) classJSONStructureTCP_StreamInitAndStart.TranferJSONObj)
                    .DeviceConnected = DevConnected;
                ((ClassTCPStructureJSON_TF_Devices) classJSONStructureTCP_StreamInitAndStart.TranferJSONObj)
                        .MulticastAddress =
                    MulticastAddress;
                ((ClassTCPStructureJSON_TF_Devices) classJSONStructureTCP_StreamInitAndStart.TranferJSONObj).Port = Port;
                ((ClassTCPStructureJSON_TF_Devices) classJSONStructureTCP_StreamInitAndStart.TranferJSONObj)
                    .ListDevicePara = DevParameter;
                classJSONStructureTCP_StreamInitAndStart.TranferIDStructure = rnd.Next(0, 500);
                Func<char, byte[], bool> func = (Type, Msg) =>
                {
                    if (Type == (char)ClassTCPPacketType.PacketType.JSON) //Packet Type JSON message arrived
                    {
                        ClassTCP_Helper _classTCP_Helper = new ClassTCP_Helper();
                        ClassTCPStructureJSON recvJSON = _classTCP_Helper.ProcessJSON(Msg);
                        //If Packet Id Structure is the same
                        if (recvJSON.TranferIDStructure == classJSONStructureTCP_StreamInitAndStart.TranferIDStructure)
                        {
                            ClassTCPStructureJSON_TF_Devices ret = ClassTCPInterpreterClinet.Instance
                                .GetDevices_ProcessCientJSON(recvJSON);
                            if (ret != null)
                            {
                                StreamInitAndStartOK = ret.StreamInitAndStartOK;
                                return true; //Finish Telegramm, Got Reponse 
                            }

                            return false;
                        }

                        return false;
                    }
                    else
                        return false;
                };
                SendPacketStreamtoServer(ClassTCPPacketType.PacketType.JSON, classJSONStructureTCP_StreamInitAndStart,
                    func);
                //Result
                return StreamInitAndStartOK;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Sends StreamStopAndDestroy with Delay in the payload and returns StreamStopAndDestroyOK.
        /// Delay is only carried in the message; nothing in this method waits for it.
        /// </summary>
        public bool StreamStopAndDestroy(int Delay = 0)
        {
            try
            {
                bool StreamStopAndDestroyOK = false;
                Random rnd = new Random((int) DateTime.Now.Ticks);
                ClassTCPStructureJSON classJSONStructureTCP_StreamStopAndDestroy = new ClassTCPStructureJSON();
                classJSONStructureTCP_StreamStopAndDestroy.Type =
                    ClassTCPPacketTypeJSON.PacketTypeJSON.StreamStopAndDestroy;
                classJSONStructureTCP_StreamStopAndDestroy.TranferJSONObj = new ClassTCPStructureJSON_TF_Devices();
                ((ClassTCPStructureJSON_TF_Devices) classJSONStructureTCP_StreamStopAndDestroy.TranferJSONObj).Delay =
                    Delay;
                classJSONStructureTCP_StreamStopAndDestroy.TranferIDStructure = rnd.Next(0, 500);
                Func<char, byte[], bool> func = (Type, Msg) =>
                {
                    if (Type == (char)ClassTCPPacketType.PacketType.JSON) //Packet Type JSON message arrived
                    {
                        ClassTCP_Helper _classTCP_Helper = new ClassTCP_Helper();
                        ClassTCPStructureJSON recvJSON = _classTCP_Helper.ProcessJSON(Msg);
                        //If Packet Id Structure is the same
                        if (recvJSON.TranferIDStructure ==
                            classJSONStructureTCP_StreamStopAndDestroy.TranferIDStructure)
                        {
                            ClassTCPStructureJSON_TF_Devices ret = ClassTCPInterpreterClinet.Instance
                                .GetDevices_ProcessCientJSON(recvJSON);
                            if (ret != null)
                            {
                                StreamStopAndDestroyOK = ret.StreamStopAndDestroyOK;
                                return true; //Finish Telegramm, Got Reponse 
                            }

                            return false;
                        }

                        return false;
                    }
                    else
                        return false;
                };
                SendPacketStreamtoServer(ClassTCPPacketType.PacketType.JSON,
                    classJSONStructureTCP_StreamStopAndDestroy, func);
                //Result
                return StreamStopAndDestroyOK;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Like StreamStopAndDestroy but with the StreamStop type, and it returns the StreamStopOK
        /// field of the reply.
        /// </summary>
        public bool StreamStop(int Delay = 0)
        {
            try
            {
                bool StreamStopOK = false;
                Random rnd = new Random((int) DateTime.Now.Ticks);
                ClassTCPStructureJSON classJSONStructureTCP_StreamStop = new ClassTCPStructureJSON();
                classJSONStructureTCP_StreamStop.Type = ClassTCPPacketTypeJSON.PacketTypeJSON.StreamStop;
                classJSONStructureTCP_StreamStop.TranferJSONObj = new ClassTCPStructureJSON_TF_Devices();
                ((ClassTCPStructureJSON_TF_Devices) classJSONStructureTCP_StreamStop.TranferJSONObj).Delay = Delay;
                classJSONStructureTCP_StreamStop.TranferIDStructure = rnd.Next(0, 500);
                Func<char, byte[], bool> func = (Type, Msg) =>
                {
                    if (Type == (char)ClassTCPPacketType.PacketType.JSON) //Packet Type JSON message arrived
                    {
                        ClassTCP_Helper _classTCP_Helper = new ClassTCP_Helper();
                        ClassTCPStructureJSON recvJSON = _classTCP_Helper.ProcessJSON(Msg);
                        //If Packet Id Structure is the same
                        if (recvJSON.TranferIDStructure == classJSONStructureTCP_StreamStop.TranferIDStructure)
                        {
                            ClassTCPStructureJSON_TF_Devices ret = ClassTCPInterpreterClinet.Instance
                                .GetDevices_ProcessCientJSON(recvJSON);
                            if (ret != null)
                            {
                                StreamStopOK = ret.StreamStopOK;
                                return true; //Finish Telegramm, Got Reponse 
                            }

                            return false;
                        }

                        return false;
                    }
                    else
                        return false;
                };
                SendPacketStreamtoServer(ClassTCPPacketType.PacketType.JSON, classJSONStructureTCP_StreamStop,
                    func);
                //Result
                return StreamStopOK;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Sends StreamDestroy with an empty device payload, so the request names no device, and
        /// returns StreamDestroyOK.
        /// </summary>
        public bool StreamDestroy()
        {
            try
            {
                bool StreamDestroyOK = false;
                Random rnd = new Random((int) DateTime.Now.Ticks);
                ClassTCPStructureJSON classJSONStructureTCP_StreamDestroy = new ClassTCPStructureJSON();
                classJSONStructureTCP_StreamDestroy.Type = ClassTCPPacketTypeJSON.PacketTypeJSON.StreamDestroy;
                classJSONStructureTCP_StreamDestroy.TranferJSONObj = new ClassTCPStructureJSON_TF_Devices();
                classJSONStructureTCP_StreamDestroy.TranferIDStructure = rnd.Next(0, 500);
                Func<char, byte[], bool> func = (Type, Msg) =>
                {
                    if (Type == (char)ClassTCPPacketType.PacketType.JSON) //Packet Type JSON message arrived
                    {
                        ClassTCP_Helper _classTCP_Helper = new ClassTCP_Helper();
                        ClassTCPStructureJSON recvJSON = _classTCP_Helper.ProcessJSON(Msg);
                        //If Packet Id Structure is the same
                        if (recvJSON.TranferIDStructure == classJSONStructureTCP_StreamDestroy.TranferIDStructure)
                        {
                            ClassTCPStructureJSON_TF_Devices ret = ClassTCPInterpreterClinet.Instance
                                .GetDevices_ProcessCientJSON(recvJSON);
                            if (ret != null)
                            {
                                StreamDestroyOK = ret.StreamDestroyOK;
                                return true; //Finish Telegramm, Got Reponse 
                            }

                            return false;
                        }

                        return false;
                    }
                    else
                        return false;
                };
                SendPacketStreamtoServer(ClassTCPPacketType.PacketType.JSON, classJSONStructureTCP_StreamDestroy,
                    func);
                //Result
                return StreamDestroyOK;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Asks whether the stream of one device is running, using the StreamIsSarted type, and
        /// returns StreamIsStarted from the reply. False covers both a stopped stream and no
        /// answer.
        /// </summary>
        public bool StreamIsStarted(string DevType, string DevConnected)
        {
            try
            {
                // This local has the method's name. Inside the body the name refers to this bool,
                // which the lambda captures and sets.
                bool StreamIsStarted = false;
                Random rnd = new Random((int) DateTime.Now.Ticks);
                ClassTCPStructureJSON classJSONStructureTCP_StreamIsSarted = new ClassTCPStructureJSON();
                classJSONStructureTCP_StreamIsSarted.Type = ClassTCPPacketTypeJSON.PacketTypeJSON.StreamIsSarted;
                classJSONStructureTCP_StreamIsSarted.TranferJSONObj = new ClassTCPStructureJSON_TF_Devices();
                ((ClassTCPStructureJSON_TF_Devices) classJSONStructureTCP_StreamIsSarted.TranferJSONObj).DeviceType =
                    DevType;
                ((ClassTCPStructureJSON_TF_Devices) classJSONStructureTCP_StreamIsSarted.TranferJSONObj)
                    .DeviceConnected = DevConnected;
                classJSONStructureTCP_StreamIsSarted.TranferIDStructure = rnd.Next(0, 500);
                Func<char, byte[], bool> func = (Type, Msg) =>
                {
                    if (Type == (char)ClassTCPPacketType.PacketType.JSON) //Packet Type JSON message arrived
                    {
                        ClassTCP_Helper _classTCP_Helper = new ClassTCP_Helper();
                        ClassTCPStructureJSON recvJSON = _classTCP_Helper.ProcessJSON(Msg);
                        //If Packet Id Structure is the same
                        if (recvJSON.TranferIDStructure == classJSONStructureTCP_StreamIsSarted.TranferIDStructure)
                        {
                            ClassTCPStructureJSON_TF_Devices ret = ClassTCPInterpreterClinet.Instance
                                .GetDevices_ProcessCientJSON(recvJSON);
                            if (ret != null)
                            {
                                StreamIsStarted = ret.StreamIsStarted;
                                return true; //Finish Telegramm, Got Reponse 
                            }

                            return false;
                        }

                        return false;
                    }
                    else
                        return false;
                };
                SendPacketStreamtoServer(ClassTCPPacketType.PacketType.JSON, classJSONStructureTCP_StreamIsSarted,
                    func);
                //Result
                return StreamIsStarted;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Sends an IOSingle structure naming one IO and returns the whole interpreted reply. It
        /// uses GetIOSinlge_ProcessClientJSON rather than the device interpreter; null means no
        /// accepted reply or a failure.
        /// </summary>
        public ClassTCPStructureJSON_TF_IOSinlge GetServerIOParametersForType(string IOName)
        {
            try
            {
                ClassTCPStructureJSON_TF_IOSinlge TF_IOSinlge = null;
                Random rnd = new Random((int) DateTime.Now.Ticks);
                ClassTCPStructureJSON classJSONStructureTCP_IOSingle = new ClassTCPStructureJSON();
                classJSONStructureTCP_IOSingle.Type = ClassTCPPacketTypeJSON.PacketTypeJSON.IOSingle;
                classJSONStructureTCP_IOSingle.TranferJSONObj = new ClassTCPStructureJSON_TF_IOSinlge();
                ((ClassTCPStructureJSON_TF_IOSinlge) classJSONStructureTCP_IOSingle.TranferJSONObj).IOName = IOName;
                classJSONStructureTCP_IOSingle.TranferIDStructure = rnd.Next(0, 500);
                Func<char, byte[], bool> func = (Type, Msg) =>
                {
                    if (Type == (char)ClassTCPPacketType.PacketType.JSON) //Packet Type JSON message arrived
                    {
                        ClassTCP_Helper _classTCP_Helper = new ClassTCP_Helper();
                        ClassTCPStructureJSON recvJSON = _classTCP_Helper.ProcessJSON(Msg);
                        //If Packet Id Structure is the same
                        if (recvJSON.TranferIDStructure == classJSONStructureTCP_IOSingle.TranferIDStructure)
                        {
                            ClassTCPStructureJSON_TF_IOSinlge ret =
                                ClassTCPInterpreterClinet.Instance.GetIOSinlge_ProcessClientJSON(recvJSON);
                            if (ret != null)
                            {
                                TF_IOSinlge = ret;
                                return true; //Finish Telegramm, Got Reponse 
                            }

                            return false;
                        }

                        return false;
                    }
                    else
                        return false;
                };
                SendPacketStreamtoServer(ClassTCPPacketType.PacketType.JSON, classJSONStructureTCP_IOSingle,
                    func);
                //Result
                return TF_IOSinlge;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Sends the ScriptDestroy server command. There is no interpreter step here: any JSON
        /// reply with the matching id ends the wait, and its SimpleStatus becomes the result. A
        /// matching reply with SimpleStatus false therefore returns the same false as no reply at
        /// all.
        /// </summary>
        public bool ScriptDestroy()
        {
            try
            {
                bool ret = false;
                Random rnd = new Random((int) DateTime.Now.Ticks);
                ClassTCPStructureJSON classJSONStructureTCP_ScriptDestroy = new ClassTCPStructureJSON();
                classJSONStructureTCP_ScriptDestroy.Type = ClassTCPPacketTypeJSON.PacketTypeJSON.CommandServer;
                classJSONStructureTCP_ScriptDestroy.ServerCommand = ClassTCPPacketTypeServerCommands.ServerCommands
                    .ScriptDestroy;
                classJSONStructureTCP_ScriptDestroy.TranferIDStructure = rnd.Next(0, 500);
                Func<char, byte[], bool> func = (Type, Msg) =>
                {
                    if (Type == (char)ClassTCPPacketType.PacketType.JSON) //Packet Type JSON message arrived
                    {
                        ClassTCP_Helper _classTCP_Helper = new ClassTCP_Helper();
                        ClassTCPStructureJSON recvJSON = _classTCP_Helper.ProcessJSON(Msg);
                        //If Packet Id Structure is the same
                        if (recvJSON.TranferIDStructure ==
                            classJSONStructureTCP_ScriptDestroy.TranferIDStructure)
                        {
                            // SimpleStatus is read straight from the parsed structure, so a reply
                            // with a matching id is always accepted, whatever its content.
                            ret = recvJSON.SimpleStatus;
                            return true; //Finish Telegramm, Got Reponse 
                        }

                        return false;
                    }
                    else
                        return false;
                };
                SendPacketStreamtoServer(ClassTCPPacketType.PacketType.JSON, classJSONStructureTCP_ScriptDestroy,
                    func);
                //Result
                return ret;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Same pattern as ScriptDestroy with the ScriptDeletMainOSF command; the result is the
        /// SimpleStatus of the matching reply.
        /// </summary>
        public bool ScriptDeletMainOSF()
        {
            try
            {
                bool ret = false;
                Random rnd = new Random((int) DateTime.Now.Ticks);
                ClassTCPStructureJSON classJSONStructureTCP_ScriptDeletFiles = new ClassTCPStructureJSON();
                classJSONStructureTCP_ScriptDeletFiles.Type = ClassTCPPacketTypeJSON.PacketTypeJSON.CommandServer;
                classJSONStructureTCP_ScriptDeletFiles.ServerCommand =
                    ClassTCPPacketTypeServerCommands.ServerCommands.ScriptDeletMainOSF;
                classJSONStructureTCP_ScriptDeletFiles.TranferIDStructure = rnd.Next(0, 500);
                Func<char, byte[], bool> func = (Type, Msg) =>
                {
                    if (Type == (char)ClassTCPPacketType.PacketType.JSON) //Packet Type JSON message arrived
                    {
                        ClassTCP_Helper _classTCP_Helper = new ClassTCP_Helper();
                        ClassTCPStructureJSON recvJSON = _classTCP_Helper.ProcessJSON(Msg);
                        //If Packet Id Structure is the same
                        if (recvJSON.TranferIDStructure ==
                            classJSONStructureTCP_ScriptDeletFiles.TranferIDStructure)
                        {
                            ret = recvJSON.SimpleStatus;
                            return true; //Finish Telegramm, Got Reponse 
                        }

                        return false;
                    }
                    else
                        return false;
                };
                SendPacketStreamtoServer(ClassTCPPacketType.PacketType.JSON, classJSONStructureTCP_ScriptDeletFiles,
                    func);
                //Result
                return ret;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Same pattern as ScriptDestroy with the ProjectDelet command; the result is the
        /// SimpleStatus of the matching reply.
        /// </summary>
        public bool ProjecDelet()
        {
            try
            {
                bool ret = false;
                Random rnd = new Random((int) DateTime.Now.Ticks);
                ClassTCPStructureJSON classJSONStructureTCP_ProjectDelet = new ClassTCPStructureJSON();
                classJSONStructureTCP_ProjectDelet.Type = ClassTCPPacketTypeJSON.PacketTypeJSON.CommandServer;
                classJSONStructureTCP_ProjectDelet.ServerCommand =
                    ClassTCPPacketTypeServerCommands.ServerCommands.ProjectDelet;
                classJSONStructureTCP_ProjectDelet.TranferIDStructure = rnd.Next(0, 500);
                Func<char, byte[], bool> func = (Type, Msg) =>
                {
                    if (Type == (char)ClassTCPPacketType.PacketType.JSON) //Packet Type JSON message arrived
                    {
                        ClassTCP_Helper _classTCP_Helper = new ClassTCP_Helper();
                        ClassTCPStructureJSON recvJSON = _classTCP_Helper.ProcessJSON(Msg);
                        //If Packet Id Structure is the same
                        if (recvJSON.TranferIDStructure ==
                            classJSONStructureTCP_ProjectDelet.TranferIDStructure)
                        {
                            ret = recvJSON.SimpleStatus;
                            return true; //Finish Telegramm, Got Reponse 
                        }

                        return false;
                    }
                    else
                        return false;
                };
                SendPacketStreamtoServer(ClassTCPPacketType.PacketType.JSON, classJSONStructureTCP_ProjectDelet,
                    func);
                //Result
                return ret;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Sends a GetLUAFunctions structure with an empty ClassTCPStructureJSON_TF_LUAFunctions
        /// payload and returns the interpreted reply object whole, or null.
        /// </summary>
        public ClassTCPStructureJSON_TF_LUAFunctions GetLUAFunctions()
        {
            try
            {
                ClassTCPStructureJSON_TF_LUAFunctions ret = null;
                Random rnd = new Random((int) DateTime.Now.Ticks);
                ClassTCPStructureJSON classJSONStructureTCP_GetLUAFunctions = new ClassTCPStructureJSON();
                classJSONStructureTCP_GetLUAFunctions.Type = ClassTCPPacketTypeJSON.PacketTypeJSON.GetLUAFunctions;
                classJSONStructureTCP_GetLUAFunctions.TranferJSONObj = new ClassTCPStructureJSON_TF_LUAFunctions();
                classJSONStructureTCP_GetLUAFunctions.TranferIDStructure = rnd.Next(0, 500);
                Func<char, byte[], bool> func = (Type, Msg) =>
                {
                    if (Type == (char)ClassTCPPacketType.PacketType.JSON) //Packet Type JSON message arrived
                    {
                        ClassTCP_Helper _classTCP_Helper = new ClassTCP_Helper();
                        ClassTCPStructureJSON recvJSON = _classTCP_Helper.ProcessJSON(Msg);
                        //If Packet Id Structure is the same
                        if (recvJSON.TranferIDStructure == classJSONStructureTCP_GetLUAFunctions.TranferIDStructure)
                        {
                            ClassTCPStructureJSON_TF_LUAFunctions JRet =
                                ClassTCPInterpreterClinet.Instance.GetLUAFunctions_ProcessCientJSON(recvJSON);
                            if (JRet != null)
                            {
                                ret = JRet;
                                return true; //Finish Telegramm, Got Reponse 
                            }

                            return false;
                        }

                        return false;
                    }
                    else
                        return false;
                };
                SendPacketStreamtoServer(ClassTCPPacketType.PacketType.JSON, classJSONStructureTCP_GetLUAFunctions,
                    func);
                //Result
                return ret;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// MessageBox.Show is modal and blocks the calling thread until the user presses OK. Any
        /// exception from showing it is swallowed.
        /// </summary>
        public void CallDialogWarningOK(string Msg)
        {
            try
            {
                MessageBox.Show(Msg, "WARNING", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same as CallDialogWarningOK, but with the ERROR caption and the error icon.
        /// </summary>
        public void CallDialogErrorOK(string Msg)
        {
            try
            {
                MessageBox.Show(Msg, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same as CallDialogWarningOK, but with the INFORMATION caption and the information icon;
        /// AsyncActivateLicence shows its success notice through it.
        /// </summary>
        public void CallDialogInformationOK(string Msg)
        {
            try
            {
                MessageBox.Show(Msg, "INFORMATION", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Control.Invoke runs the append on the thread that owns the text box and waits for it, so
        /// this can be called from any thread. Each message is preceded by CRLF, so an empty box
        /// starts with a blank line. If the control is null or its handle is not created yet, the
        /// exception is swallowed and the message is lost.
        /// </summary>
        public void Append_TB_Server_observ(string Msg)
        {
            try
            {
                TB_Server_observ.Invoke(new Action(() =>
                {
                    TB_Server_observ.AppendText("\r\n" + Msg);
                }));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Copies the file at FileName into FolderPath under the same file name, overwriting any
        /// existing copy. The folder is checked first, so when both are missing only the folder
        /// warning appears. Exceptions from the copy return false with no dialog.
        /// </summary>
        public bool CopyLicenceInProjectFolder(string FolderPath, string FileName)
        {
            try
            {
                if (Directory.Exists(FolderPath))
                {
                    if (File.Exists(FileName))
                    {
                        // Path.GetFileName keeps only the name part. For example, FolderPath
                        // "C:/p" and FileName "C:/g/licence/k.xml" give "C:/p/k.xml".
                        var licencePath = FolderPath + "/" + Path.GetFileName(FileName);
                        File.Copy(FileName, licencePath, true);
                        return true;
                    }
                    else
                    {
                        CallDialogWarningOK("Licence don't exists!");
                        return false;
                    }
                }
                else
                {
                    CallDialogWarningOK("Project Folder don't exists!");
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
