/*
 * Routes packets that arrive at the client side by their packet type. JSON packets are parsed
 * through ClassTCP_Helper. When both a connection and a client object are supplied, the parsed
 * structure is dispatched on its JSON Type to per-type handlers, and file-transfer packets go to
 * their own handler. The PC-info handler writes every property of the received structure and of
 * its TranferJSONObj to the workflow observer box, then gathers this machine's environment details
 * and logs them with an MD5-based ID. The Get…_ProcessCientJSON methods cast TranferJSONObj to one
 * transfer type each, returning null on absence or any caught exception.
 */
using Genius.TCP;
using Newtonsoft.Json;
using Server;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Net.Sockets;
using static Genius.ClassJSON.ClassJSON_DevicesDefinitions;
using static Genius.ClassJSON.ClassJSON_IO_stateDefinition;
using static Genius.ClassJSON.ClassJSON_ParameterDefinitions;
using static Genius.ClassJSON.ClassJSON_ScriptDefinitions;
using static Genius.TCP.ClassTCPPacketType;

namespace Genius.TCP
{
    class ClassTCPInterpreterClinet
    {
        /// <summary>
        /// Lock object taken only while _instance is first being created inside Instance.
        /// </summary>
        private static readonly object _padlock = new object();
        /// <summary>
        /// Shared instance, created on the first read of Instance; the public constructor can still
        /// create separate instances.
        /// </summary>
        private static ClassTCPInterpreterClinet _instance = null;

        public ClassTCPInterpreterClinet() { }
        ~ClassTCPInterpreterClinet() { }

        /// <summary>
        /// Double-checked locking: the outer null test skips the lock once the instance exists, and
        /// the inner test stops two threads that both passed the outer test from each creating one.
        /// </summary>
        public static ClassTCPInterpreterClinet Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (_padlock) // thread safty
                    {
                        if (_instance == null)
                        {
                            _instance = new ClassTCPInterpreterClinet();
                        }
                    }
                }
                return _instance;
            }
        }

        /// <summary>
        /// Packets of type None, or of any type other than JSON or FileTransfer, are ignored. Every
        /// exception thrown while handling is caught and dropped here, so a bad buffer never
        /// reaches the caller.
        /// </summary>
        public void ReceivedInterpreterClient(byte[] DataBuffer, ClassTCPPacketType.PacketType PTyp, Socket Socket = null, ClassTCPConnection Connection = null, ClassTCPGeniusClient classTCPGeniusClient = null)
        {
            try
            {
                if (PTyp != PacketType.None)
                {
                    ClassTCP_Helper mClassTCP_Helper = new ClassTCP_Helper();



                    if (PTyp == PacketType.JSON)
                    {
                        Console.WriteLine("Client Interpreter JSON Process # ");

                        // Parses the buffer on its own; _ProcessClientJSON below parses the same
                        // buffer again to get the structure it switches on.
                        mClassTCP_Helper.ProcessJSON(DataBuffer);


                        // The typed dispatch needs both Connection and classTCPGeniusClient;
                        // Socket is only passed along, so it may be null here.
                        if (Connection != null && classTCPGeniusClient != null)
                        {
                            _ProcessClientJSON(Socket, DataBuffer, Connection, classTCPGeniusClient);
                        }
                    }
                    else if (PTyp == PacketType.FileTransfer)
                    {
                        Console.WriteLine("Client Interpreter File Process # ");

                        _ProcessClientFileTransfer(Socket, DataBuffer);
                    }
                }


            }
            catch (System.Exception e)
            {
            }
        }

        /// <summary>
        /// Hands the buffer to ClassTCP_Helper.ProcessMsg and discards any exception it throws.
        /// </summary>
        static void _ProcessClientMsg(Socket Socket, byte[] DataBuffer)
        {
            try
            {
                ClassTCP_Helper helper = new ClassTCP_Helper();
                helper.ProcessMsg(DataBuffer);
            }
            catch (System.Exception ex)
            {

            }
        }

        static void _ProcessClientFileTransfer(Socket Socket, byte[] DataBuffer)
        {

        }

        /// <summary>
        /// A null result from ProcessJSON means no handler runs. Only Response_PC and
        /// Response_IO_Single are matched; every other JSON Type leaves the switch with no action.
        /// Exceptions are reported only as a stack trace on the Debug output.
        /// </summary>
        static void _ProcessClientJSON(Socket Socket, byte[] DataBuffer, ClassTCPConnection Connection, ClassTCPGeniusClient classTCPGeniusClient)
        {
            try
            {
                ClassTCP_Helper helper = new ClassTCP_Helper();
                ClassTCPStructureJSON classTCPStructureJSON = helper.ProcessJSON(DataBuffer);


                if (classTCPStructureJSON != null)
                {
                    switch (classTCPStructureJSON.Type)
                    {

                        case ClassTCPPacketTypeJSON.PacketTypeJSON.Response_PC:
                            {
                                _ProcessCientJSON_PCinfo(classTCPStructureJSON);
                            }
                                break;

                        case ClassTCPPacketTypeJSON.PacketTypeJSON.Response_IO_Single:
                            {
                                _ProcessCientJSON_IOSingle(classTCPStructureJSON);
                            }
                                break;



                    }
                }


            }
            catch (System.Exception ex)
            {
                Debug.WriteLine(ex.StackTrace);
            }
        }

        /// <summary>
        /// Works in two stages: first it dumps the received structure and its payload to the
        /// observer box as name = value lines, then it builds a PC description of the local machine
        /// and logs it with a hashed ID.
        /// </summary>
        static void _ProcessCientJSON_PCinfo(ClassTCPStructureJSON classTCPStructureJSON)
        {
            try
            {
                // Debug all JSON
                if (classTCPStructureJSON != null)
                {
                    // TypeDescriptor reflects the public properties of the structure's runtime
                    // type; a null value is replaced by the text NULL so that ToString can be
                    // called on every entry.
                    PropertyDescriptorCollection props = TypeDescriptor.GetProperties(classTCPStructureJSON);
                    foreach (PropertyDescriptor prop in props)
                    {
                        string varname = prop.Name;
                        object varobj = prop.GetValue(classTCPStructureJSON);
                        if (varobj == null)
                        {
                            varobj = "NULL";
                        }

                        // Checked again for each property, so lines are written only while the
                        // observer text box exists.
                        if (ClassWorkflowManagement.Instance.TB_Server_observ != null)
                        {
                            string _msg = "Client JSONt-> " + varname + " = " + varobj.ToString();
                            ClassWorkflowManagement.Instance.Append_TB_Server_observ(_msg);
                        }
                    }

                    // Same dump for the payload object, prefixed with TranferJSONObj so its lines
                    // can be told apart from those of the outer structure.
                    PropertyDescriptorCollection tranferProps = TypeDescriptor.GetProperties(classTCPStructureJSON.TranferJSONObj);
                    foreach (PropertyDescriptor prop in tranferProps)
                    {
                        string varname = prop.Name;
                        object varobj = prop.GetValue(classTCPStructureJSON.TranferJSONObj);
                        if (varobj == null)
                        {
                            varobj = "NULL";
                        }


                        if (ClassWorkflowManagement.Instance.TB_Server_observ != null)
                        {
                            string _msg = "Client JSONt TranferJSONObj-> " + varname + " = " + varobj.ToString();
                            ClassWorkflowManagement.Instance.Append_TB_Server_observ(_msg);
                        }
                    }
                }


                // Filled from this process's Environment, not from the received JSON, so it
                // describes the machine running this code.
                ClassTCPStructureJSON_TF_PC classTCPStructureJSON_TF_PC = new ClassTCPStructureJSON_TF_PC();

                classTCPStructureJSON_TF_PC.MachineName = Environment.MachineName;
                classTCPStructureJSON_TF_PC.Is64BitOperatingSystem = Environment.Is64BitOperatingSystem;
                classTCPStructureJSON_TF_PC.Is64BitProcess = Environment.Is64BitProcess;
                classTCPStructureJSON_TF_PC.VersionString = Environment.OSVersion.VersionString;
                classTCPStructureJSON_TF_PC.Platform = Environment.OSVersion.Platform.ToString();
                classTCPStructureJSON_TF_PC.ProcessorCount = Environment.ProcessorCount;
                classTCPStructureJSON_TF_PC.ServerPath = Environment.CurrentDirectory;

                //machine name, version

                ClassWorkflowManagement.Instance.Append_TB_Server_observ("*******************************************");

                ClassWorkflowManagement.Instance.Append_TB_Server_observ("Genius MachineName: -> " + classTCPStructureJSON_TF_PC.MachineName);

                ClassWorkflowManagement.Instance.Append_TB_Server_observ("Genius VersionString: -> " + classTCPStructureJSON_TF_PC.VersionString);
                ClassWorkflowManagement.Instance.Append_TB_Server_observ("Genius ProcessorCount: -> " + classTCPStructureJSON_TF_PC.ProcessorCount.ToString());
                // The ID input is the three values joined with no separator, e.g. machine name
                // PC1, version string V and 8 processors give PC1V8, which md5Crypt then hashes; a
                // change in any of the three, such as an OS update altering VersionString, changes
                // the ID.
                string pcidmd5 = ClassCrypto.Instance.md5Crypt(
                    classTCPStructureJSON_TF_PC.MachineName +
                    classTCPStructureJSON_TF_PC.VersionString +
                    classTCPStructureJSON_TF_PC.ProcessorCount.ToString());
                string s = "Genius PC ID_Sting: -> " + pcidmd5;
                ClassWorkflowManagement.Instance.Append_TB_Server_observ(s);

            }
            catch (System.Exception ex)
            {

            }
        }

        static void _ProcessCientJSON_IOSingle(ClassTCPStructureJSON classTCPStructureJSON)
        {

        }

        /////

        public ClassTCPStructureJSON_TF_Devices GetDevices_ProcessCientJSON(ClassTCPStructureJSON classTCPStructureJSON)
        {

            // Returns the payload typed as a device transfer object. The null check covers a
            // missing payload, and a null argument throws inside the try and also ends in null.
            try
            {
                if (classTCPStructureJSON.TranferJSONObj != null)
                {
                    // A direct cast: if the payload holds any other type, the InvalidCastException
                    // is caught below, so null can mean a missing payload, a wrong type or a null
                    // argument.
                    return (ClassTCPStructureJSON_TF_Devices)classTCPStructureJSON.TranferJSONObj;
                }
                else
                {
                    return null;
                }
            }
            catch (System.Exception ex)
            {
                Debug.WriteLine(ex.StackTrace);

                return null;
            }
        }

        /// <summary>
        /// Same pattern as the devices getter, typed to the device-parameter transfer object.
        /// </summary>
        public ClassTCPStructureJSON_TF_DevicesParameter GetDevicesParameter_ProcessCientJSON(ClassTCPStructureJSON classTCPStructureJSON)
        {

            try
            {
                if (classTCPStructureJSON.TranferJSONObj != null)
                {
                    return (ClassTCPStructureJSON_TF_DevicesParameter)classTCPStructureJSON.TranferJSONObj;
                }
                else
                {
                    return null;
                }
            }
            catch (System.Exception ex)
            {
                Debug.WriteLine(ex.StackTrace);

                return null;
            }
        }

        /// <summary>
        /// Same pattern, typed to the IO-list transfer object.
        /// </summary>
        public ClassTCPStructureJSON_TF_IOs GetIOs_ProcessCientJSON(ClassTCPStructureJSON classTCPStructureJSON)
        {

            try
            {
                if (classTCPStructureJSON.TranferJSONObj != null)
                {

                    return (ClassTCPStructureJSON_TF_IOs)classTCPStructureJSON.TranferJSONObj;
                }
                else
                {
                    return null;
                }
            }
            catch (System.Exception ex)
            {
                Debug.WriteLine(ex.StackTrace);

                return null;
            }
        }

        /// <summary>
        /// Same pattern, typed to the single-IO transfer object.
        /// </summary>
        public ClassTCPStructureJSON_TF_IOSinlge GetIOSinlge_ProcessClientJSON(ClassTCPStructureJSON classTCPStructureJSON)
        {
            try
            {
                if (classTCPStructureJSON.TranferJSONObj != null)
                {
                    return (ClassTCPStructureJSON_TF_IOSinlge)classTCPStructureJSON.TranferJSONObj;
                }
                else
                {
                    return null;
                }
            }
            catch (System.Exception ex)
            {
                Debug.WriteLine(ex.StackTrace);

                return null;
            }
        }

        /// <summary>
        /// Same pattern, typed to the PC transfer object that _ProcessCientJSON_PCinfo builds
        /// locally.
        /// </summary>
        public ClassTCPStructureJSON_TF_PC GetPC_ProcessCientJSON(ClassTCPStructureJSON classTCPStructureJSON)
        {

            try
            {
                if (classTCPStructureJSON.TranferJSONObj != null)
                {

                    return (ClassTCPStructureJSON_TF_PC)classTCPStructureJSON.TranferJSONObj;
                }
                else
                {
                    return null;
                }
            }
            catch (System.Exception ex)
            {
                Debug.WriteLine(ex.StackTrace);

                return null;
            }
        }

        /// <summary>
        /// Same pattern, typed to the LUA-function transfer object.
        /// </summary>
        public ClassTCPStructureJSON_TF_LUAFunctions GetLUAFunctions_ProcessCientJSON(ClassTCPStructureJSON classTCPStructureJSON)
        {

            try
            {
                if (classTCPStructureJSON.TranferJSONObj != null)
                {

                    return (ClassTCPStructureJSON_TF_LUAFunctions)classTCPStructureJSON.TranferJSONObj;
                }
                else
                {
                    return null;
                }
            }
            catch (System.Exception ex)
            {
                Debug.WriteLine(ex.StackTrace);

                return null;
            }
        }
        /////
    }


}
