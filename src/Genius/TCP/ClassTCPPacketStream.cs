using System;
using System.IO;
using System.Text;

namespace Genius.TCP
{
    /// <summary>
    /// Payload of one frame: [Int32 ProtocolVersion][2-byte Type][Int32 Data length][Data], so the
    /// readers of ClassTCP_Helper find the data length at offset 6 and the data at offset 10.
    /// </summary>
    public class ClassTCPPacketStream
    {
        public int ProtocolVersion { get; set; }
        public ClassTCPPacketType.PacketType Type { get; set; }
        public ClassTCPPacketTypeServerCommands.ServerCommands Command { get; set; }
        public byte[] Data { get; set; }

        public byte[] Serialize()
        {
            byte[] data = Data ?? new byte[0];
            using (MemoryStream stream = new MemoryStream())
            using (BinaryWriter writer = new BinaryWriter(stream))
            {
                writer.Write(ProtocolVersion);
                writer.Write((short)Type);
                writer.Write(data.Length);
                writer.Write(data);
                return stream.ToArray();
            }
        }
    }

    /// <summary>
    /// Data of a FileTransfer packet: [Int32 header length][header "Filename:..\r\nFileLength:.."]
    /// and, when asked for, the file's bytes.
    /// </summary>
    public class ClassTCPPacketFile
    {
        public string FileName { get; set; }
        // Path the bytes are read from; FileName is what the header names.
        public string FilePath { get; set; }

        public byte[] Serialize(bool WithFile)
        {
            byte[] file = File.ReadAllBytes(FilePath ?? FileName);
            byte[] header = Encoding.ASCII.GetBytes("Filename:" + FileName + "\r\nFileLength:" + file.Length);
            using (MemoryStream stream = new MemoryStream())
            using (BinaryWriter writer = new BinaryWriter(stream))
            {
                writer.Write(header.Length);
                writer.Write(header);
                if (WithFile)
                    writer.Write(file);
                return stream.ToArray();
            }
        }
    }
}
