/*
 * Builds outgoing packet bytes and parses incoming ones. Each GetPacketStreamForSend overload
 * makes a protocol-version-1 ClassTCPPacketStream and passes it to _Router. _Router chooses by
 * type and calls _PacketGen, which fills Data with a serialized ClassTCPPacketFile or with ASCII
 * JSON before ClassTCPPacketStream.Serialize gives the bytes. On receipt, ProcessMsg and
 * ProcessFileHeader read a length-prefixed single-byte text, while ProcessJSON reads the JSON
 * envelope and swaps its raw payload for a typed object, using _processServerCommad for commands.
 * Each public method except _processServerCommad catches exceptions, writes them to Debug output
 * and returns null.
 */
using System;
using System.Diagnostics;
using System.Text;
using System.IO;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Genius.TCP
{
    public class ClassTCP_Helper
    {
        /// <summary>
        /// Passed on to ClassTCPPacketFile.Serialize each time a file-transfer packet is built.
        /// </summary>
        public bool SerializeFile = false;

        /// <summary>
        /// For FileTransfer, Msg_FileName is the file path. For the JSON type this overload gives
        /// the JSON text null as payload, and for any other type it returns null.
        /// </summary>
        public byte[] GetPacketStreamForSend(ClassTCPPacketType.PacketType packetType, string Msg_FileName)
        {
            try
            {
                ClassTCPPacketStream packet = new ClassTCPPacketStream
                {
                    ProtocolVersion = 1,
                    Type = packetType
                };
                return this._Router(packet, Msg_FileName, null);
            }
            catch (Exception e)
            {
                Debug.WriteLine("ClassTCP_Helper::GetPacketStreamForSend: Exception: {0}", e.ToString());
                return null;
            }
        }

        /// <summary>
        /// JsonObj only reaches the packet when packetType is JSON. With FileTransfer it is ignored
        /// and a file packet with no name is built.
        /// </summary>
        public byte[] GetPacketStreamForSend(ClassTCPPacketType.PacketType packetType, ClassTCPStructureJSON JsonObj)
        {
            try
            {
                ClassTCPPacketStream packet = new ClassTCPPacketStream
                {
                    ProtocolVersion = 1,
                    Type = packetType
                };
                return this._Router(packet, null, JsonObj);
            }
            catch (Exception e)
            {
                Debug.WriteLine("ClassTCP_Helper::GetPacketStreamForSend: Exception: {0}", e.ToString());
                return null;
            }
        }

        /// <summary>
        /// The command travels only in the packet's Command field. Data is then filled by _Router
        /// according to packetType, with no file name and no JSON object.
        /// </summary>
        public byte[] GetPacketStreamForSend(ClassTCPPacketType.PacketType packetType, ClassTCPPacketTypeServerCommands.ServerCommands Command)
        {
            try
            {
                ClassTCPPacketStream packet = new ClassTCPPacketStream
                {
                    ProtocolVersion = 1,
                    Type = packetType,
                    Command = Command
                };

                return this._Router(packet, null, null);
            }
            catch (Exception e)
            {
                Debug.WriteLine("ClassTCP_Helper::GetPacketStreamForSend: Exception: {0}", e.ToString());
                return null;
            }
        }

        /// <summary>
        /// Only JSON and FileTransfer are built, and any other type leaves result null. The JSON
        /// branch drops the file name and the FileTransfer branch drops JsonObj.
        /// </summary>
        private byte[] _Router(ClassTCPPacketStream packet, string Msg_FileName = null, ClassTCPStructureJSON JsonObj = null)
        {
            try
            {
                byte[] result = null;

                switch (packet.Type)
                {
                    // JSON
                    case ClassTCPPacketType.PacketType.JSON:
                        result = this._PacketGen(packet, null, JsonObj);
                        break;

                    // FileTranfer 
                    case ClassTCPPacketType.PacketType.FileTransfer:
                        result = this._PacketGen(packet, Msg_FileName);
                        break;
                }

                return result;
            }
            catch (Exception e)
            {
                Debug.WriteLine("ClassTCP_Helper::_CreateDAQPacket: Exception: {0}", e.ToString());
                return null;
            }
        }

        private byte[] _PacketGen(ClassTCPPacketStream packet, string Msg_FileName = null, ClassTCPStructureJSON JsonObj = null)
        {
            try
            {
                string filename = Msg_FileName;
                // If there is a filename convert to data
                if (!string.IsNullOrEmpty(Msg_FileName))
                {
                    packet.Data = Encoding.ASCII.GetBytes(Msg_FileName);
                    // FileName keeps only the last part of the path while FilePath keeps all of
                    // it; for example, "/tmp/data/log.txt" gives "log.txt".
                    filename = Path.GetFileName(Msg_FileName);
                }

                if (packet.Type == ClassTCPPacketType.PacketType.FileTransfer)
                {
                    ClassTCPPacketFile ftPacket = new ClassTCPPacketFile
                    {
                        FileName = filename,
                        FilePath = Msg_FileName
                    };
                    packet.Data = ftPacket.Serialize(this.SerializeFile);
                }
                else if (packet.Type == ClassTCPPacketType.PacketType.JSON)
                {
                    // A null JsonObj is written as the text null. ASCII encoding turns each
                    // non-ASCII character into '?', which matches ProcessJSON reading one char per
                    // byte.
                    string jsonstr = JsonConvert.SerializeObject(JsonObj);
                    packet.Data = Encoding.ASCII.GetBytes(jsonstr);
                }

                return packet.Serialize();
            }
            catch (Exception e)
            {
                Debug.WriteLine("ClassTCP_Helper::_PacketGen: Exception: {0}", e.ToString());
                return null;

            }
        }

        // Process Message
        public string ProcessMsg(byte[] DataBuffer)
        {
            // Reads the four length bytes at offset 6, as ProcessJSON does; the text starts at
            // offset 10.
            try
            {
                //Number of bytes
                int message_length = BitConverter.ToInt32(DataBuffer, 6);

                // Message
                StringBuilder strbld = new StringBuilder();

                // Each byte becomes one char. For a length of 5, bytes 10 to 14 are read. A length
                // beyond the end of the buffer throws, and the catch then returns null.
                for (int i = 0; i < message_length; i++)
                {
                    char ch = (char)DataBuffer[i + 10];
                    strbld.Append(ch);
                }

                return strbld.ToString();
            }
            catch (Exception e)
            {
                Debug.WriteLine("ClassTCP_Helper::ProcessMsg: Exception: {0}", e.ToString());
                return null;
            }
        }

        // Process Message
        public ClassTCPStructureJSON ProcessJSON(byte[] DataBuffer)
        {
            try
            {
                //Length[0]
                byte[] bytesLength = new byte[4];
                // Copies the four length bytes at offsets 6 to 9. BitConverter reads them in the
                // machine's byte order.
                for (int i = 0; i < 4; i++)
                {
                    bytesLength[i] = DataBuffer[6 + i];
                }
                Int32 message_length = BitConverter.ToInt32(bytesLength, 0);


                // JSON
                StringBuilder strbld = new StringBuilder();

                // Reads the JSON text from offset 10 onward, one char per byte, so the length
                // counts bytes.
                for (int i = 0; i < message_length; i++)
                {
                    char ch = (char)DataBuffer[i + 10];
                    strbld.Append(ch);
                }

                // ClassTCPStructureJSON from json (server)
                ClassTCPStructureJSON classJsonResult = JsonConvert.DeserializeObject<ClassTCPStructureJSON>(strbld.ToString());
                object jsonTransferClass = null;

                // A JSON text of null deserializes to null, and that null is returned unchanged
                // below.
                if(classJsonResult != null)
                {
                    // Each listed response type picks the class used to read the raw payload
                    // again; ToString on the Json.NET token gives its JSON text back. If such a
                    // response has no payload, ToString on null throws, and the whole call returns
                    // null.
                    switch (classJsonResult.Type)
                    {
                        // Initial Response from Server e.g. ServerPC
                        case ClassTCPPacketTypeJSON.PacketTypeJSON.Response_PC:
                            jsonTransferClass = JsonConvert.DeserializeObject<ClassTCPStructureJSON_TF_PC>(classJsonResult.TranferJSONObj.ToString());
                            break;

                        // IO
                        case ClassTCPPacketTypeJSON.PacketTypeJSON.Response_IO:
                            jsonTransferClass = JsonConvert.DeserializeObject<ClassTCPStructureJSON_TF_IOs>(classJsonResult.TranferJSONObj.ToString());
                            break;

                        // IO Single
                        case ClassTCPPacketTypeJSON.PacketTypeJSON.Response_IO_Single:
                            jsonTransferClass = JsonConvert.DeserializeObject<ClassTCPStructureJSON_TF_IOSinlge>(classJsonResult.TranferJSONObj.ToString());
                            break;

                        // DeviceType
                        case ClassTCPPacketTypeJSON.PacketTypeJSON.Response_Type_Available_Devices:
                        // All device and stream responses share one payload class, and each fills
                        // only the fields it needs.
                        case ClassTCPPacketTypeJSON.PacketTypeJSON.Response_Device_Params:
                        case ClassTCPPacketTypeJSON.PacketTypeJSON.Response_Client_Init_Data_Stream:
                        case ClassTCPPacketTypeJSON.PacketTypeJSON.Response_Client_Start_Data_Stream:
                        case ClassTCPPacketTypeJSON.PacketTypeJSON.Response_Client_Init_And_Start_Data_Stream:
                        case ClassTCPPacketTypeJSON.PacketTypeJSON.Response_Client_Stop_Data_Stream:
                        case ClassTCPPacketTypeJSON.PacketTypeJSON.Response_Client_Set_Device_Stream_Params:
                        case ClassTCPPacketTypeJSON.PacketTypeJSON.Response_Client_Stop_And_Destroy_Data_Stream:
                        case ClassTCPPacketTypeJSON.PacketTypeJSON.Response_Client_Destroy_Data_Stream:
                        case ClassTCPPacketTypeJSON.PacketTypeJSON.Response_Client_Set_Device_Params:
                        case ClassTCPPacketTypeJSON.PacketTypeJSON.Response_Client_Set_Devices_Params_Collective:
                            jsonTransferClass = JsonConvert.DeserializeObject<ClassTCPStructureJSON_TF_Devices>(classJsonResult.TranferJSONObj.ToString());
                            break;

                        // Server Command
                        case ClassTCPPacketTypeJSON.PacketTypeJSON.Command_Client:
                            // The payload type depends on ServerCommand instead of Type. An
                            // exception rethrown there reaches this method's catch.
                            jsonTransferClass = _processServerCommad(classJsonResult);
                            break;

                        // File Transfer
                        case ClassTCPPacketTypeJSON.PacketTypeJSON.Response_FileTransfer:
                            jsonTransferClass = JsonConvert.DeserializeObject<ClassTCPStructureJSON_TF_FileTransferInfo>(classJsonResult.TranferJSONObj.ToString());
                            break;

                        // LUA Functions
                        case ClassTCPPacketTypeJSON.PacketTypeJSON.Response_LUA_Functions:
                            jsonTransferClass = JsonConvert.DeserializeObject<ClassTCPStructureJSON_TF_LUAFunctions>(classJsonResult.TranferJSONObj.ToString());
                            break;

                        // NotSupported
                        case ClassTCPPacketTypeJSON.PacketTypeJSON.UNKNOWN:
                        // These types, and any type not listed, leave jsonTransferClass null, so
                        // their raw payload is dropped when it is written back.
                        case ClassTCPPacketTypeJSON.PacketTypeJSON.Response_ServerCommand:
                        case ClassTCPPacketTypeJSON.PacketTypeJSON.Response_LUAScriptignText:
                            break;

                        default:
                            jsonTransferClass = null;
                            break;
                    }
                    // Callers then cast TranferJSONObj to the class that matches Type, or find it
                    // null.
                    classJsonResult.TranferJSONObj = jsonTransferClass;
                    return classJsonResult;
                }


                return classJsonResult;
            }
            catch (Exception e)
            {
                Debug.WriteLine("ClassTCP_Helper::ProcessJSON: Exception: {0}", e.ToString());
                return null;
            }
        }

        // Header of the Datastream from the FileUploadServer - TF via TCP
        public string ProcessFileHeader(byte[] DataBuffer)
        {
            try
            {
                // Msg
                StringBuilder strbld = new StringBuilder();
                // Unlike ProcessMsg, the four length bytes sit at offset 10 and the text starts at
                // 14.
                int messageLength = BitConverter.ToInt32(DataBuffer, 10);

                {
                    // Reads the header text from offset 14 onward, one char per byte.
                    for (int i = 0; i < messageLength; i++)
                    {
                        char ch = (char)DataBuffer[i + 14];
                        strbld.Append(ch);
                    }
                }

                string[] paraSplit = strbld.ToString().Split(new string[] { "\r\n" }, StringSplitOptions.None);
                Dictionary<string, string> dic_Header = new Dictionary<string, string>();

                // String in Dictionary<string, string> and parse to strings
                foreach (string str in paraSplit)
                {
                    // Splits at the first colon and keeps any spaces, so "Filename: log.txt" gives
                    // the key "Filename" and the value " log.txt". A repeated key makes Add throw,
                    // and null is returned.
                    if (str.Contains(":"))
                        dic_Header.Add(str.Substring(0, str.IndexOf(":")), str.Substring(str.IndexOf(":") + 1));
                }

                // Convert
                int fileDataSize = Convert.ToInt32(dic_Header["FileLength"]);

                // FileLength must be present and numeric, and Filename must be present. Otherwise
                // an exception leads to null. Only the file name is returned.
                return dic_Header["Filename"];
            }
            catch (Exception e)
            {
                Debug.WriteLine("ClassTCP_Helper::ProcessMsg: Exception: {0}", e.ToString());
                return null;
            }
        }

        /// <summary>
        /// Types the payload of a server command by ServerCommand; commands without a payload give
        /// null, and a payload that fails to read throws.
        /// </summary>
        public object _processServerCommad(ClassTCPStructureJSON classJsonResult)
        {
            try
            {
                object jsonTransferClass = null;
                if (classJsonResult != null)
                {
                    // A null envelope or a null payload gives null before the command is looked
                    // at.
                    if (classJsonResult.TranferJSONObj != null)
                    {
                        // Returns JSON for the specific command
                        switch (classJsonResult.ServerCommand)
                        {
                            // These commands are given no typed payload, so ProcessJSON drops
                            // whatever payload came with them.
                            case ClassTCPPacketTypeServerCommands.ServerCommands.Test:
                            case ClassTCPPacketTypeServerCommands.ServerCommands.Trigger:
                            case ClassTCPPacketTypeServerCommands.ServerCommands.ObserverClient:
                            case ClassTCPPacketTypeServerCommands.ServerCommands.ScriptDestroy:
                            case ClassTCPPacketTypeServerCommands.ServerCommands.ScriptStart:
                                break;

                            // Only three commands are typed, each to the same class that the
                            // matching Response type uses in ProcessJSON.
                            case ClassTCPPacketTypeServerCommands.ServerCommands.GetServerPCInfos:
                                jsonTransferClass = JsonConvert.DeserializeObject<ClassTCPStructureJSON_TF_PC>(classJsonResult.TranferJSONObj.ToString());
                                break;

                            case ClassTCPPacketTypeServerCommands.ServerCommands.GetIOs:
                                jsonTransferClass = JsonConvert.DeserializeObject<ClassTCPStructureJSON_TF_IOs>(classJsonResult.TranferJSONObj.ToString());
                                break;

                            case ClassTCPPacketTypeServerCommands.ServerCommands.GetAvailableDeviceTypes:
                                jsonTransferClass = JsonConvert.DeserializeObject<ClassTCPStructureJSON_TF_Devices>(classJsonResult.TranferJSONObj.ToString());
                                break;

                            default:
                                break;

                        }
                        return jsonTransferClass;
                    }
                    return null;
                }
                return null;
            }
            catch(Exception e)
            {
                // Rethrown so that ProcessJSON gives null, as for any other payload that fails to
                // read, instead of a command with an empty payload.
                Debug.WriteLine("ClassTCP_Helper::_processServerCommad: Exception: {0}", e.ToString());
                throw;
            }


        }
    }
}
