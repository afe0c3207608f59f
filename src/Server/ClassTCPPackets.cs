/*
 * Turns strings into bytes and back, and packs a file into one byte packet or unpacks it and saves
 * it. The packet is a 4-byte name length, the ASCII name, a 4-byte content length and then the
 * contents. BitConverter writes the lengths in the machine's byte order.
 */
using System;
using System.IO;
using System.Text;

namespace Server
{
	class ClassTCPPackets
	{
		/// <summary>
		/// ASCII encoding turns characters outside that range into a replacement byte; a null
		/// string gives null.
		/// </summary>
		static public byte[] parseMsg(string Msg)
		{
			if (Msg != null) 
			{
				return Encoding.ASCII.GetBytes(Msg);
			}
			return null;
		}
		
		/// <summary>
		/// A null array gives null, as in the string overload.
		/// </summary>
		static public string parseMsg(byte[] Msg)
		{
			if (Msg != null) 
			{
				return Encoding.Default.GetString (Msg);
			}
			return null;
		}
		
		/// <summary>
		/// Logs and returns null when the path is null or no file exists there. Only the final name
		/// component goes into the packet. Example: a.txt holding 3 bytes gives 4 + 5 + 4 + 3 = 16
		/// bytes.
		/// </summary>
		static public byte[] getFileBytes (string FilePath)
		{
			if(FilePath == null)
			{
				Console.WriteLine ("ClassTCPPackets::sendString: Cannot send, FilePath is null!");
				return null;
			}
			if(!File.Exists (FilePath))
			{
				Console.WriteLine ("ClassTCPPackets::sendString: Cannot send, File does not exist!");
				return null;
			}
			
			// prepare file name
			string FileNameExtension = Path.GetFileName (FilePath);
			byte[] FileNameExtensionBytes = Encoding.ASCII.GetBytes (FileNameExtension);
			
			// prepare file name length
			byte[] FileNameExtensionBytesLenBytes = BitConverter.GetBytes(FileNameExtension.Length);
			
			// prepare file
			byte[] FileBytes = File.ReadAllBytes(FilePath);
			byte[] FileBytesLenBytes = BitConverter.GetBytes(FileBytes.Length);
			
			// combine
			byte[] Packet = new byte[FileNameExtensionBytesLenBytes.Length + FileNameExtensionBytes.Length + FileBytesLenBytes.Length + FileBytes.Length];
			int Offset = 0;
			Array.Copy(FileNameExtensionBytesLenBytes, 0, Packet, Offset, FileNameExtensionBytesLenBytes.Length);
			Offset += FileNameExtensionBytesLenBytes.Length;
			
			Array.Copy(FileNameExtensionBytes, 0, Packet, Offset, FileNameExtensionBytes.Length);
			Offset += FileNameExtensionBytes.Length;
			
			Array.Copy(FileBytesLenBytes, 0, Packet, Offset, FileBytesLenBytes.Length);
			Offset += FileBytesLenBytes.Length;
			
			Array.Copy(FileBytes, 0, Packet, Offset, FileBytes.Length);
			
			return Packet;
		}
		
		/// <summary>
		/// Reads the getFileBytes layout in the same order. A negative length, or one that runs
		/// past the array, throws, and nothing here catches it.
		/// </summary>
		static public bool saveFileBytes (byte[] FileBytes)
		{
			// extract file name
			int PacketOffset = 0;
			byte[] FileNameExtensionLenBytes = new byte[4];
			Array.Copy (FileBytes, PacketOffset, FileNameExtensionLenBytes, 0, 4);
			PacketOffset += 4;
			
			int FileNameExtensionLen = BitConverter.ToInt32(FileNameExtensionLenBytes, 0);
			byte[] FileNameExtensionBytes = new byte[FileNameExtensionLen];
			Array.Copy (FileBytes, PacketOffset, FileNameExtensionBytes, 0, FileNameExtensionLen);
			PacketOffset += FileNameExtensionLen;
			string FileNameExtensionTemp = Encoding.Default.GetString(FileNameExtensionBytes);
			
			// extract file
			byte[] FileBytesLenBytes = new byte[4];
			Array.Copy (FileBytes, PacketOffset, FileBytesLenBytes, 0, 4);
			PacketOffset += 4;
			
			int FileBytesLen = BitConverter.ToInt32(FileBytesLenBytes, 0);
			byte[] FileBytesTemp = new byte[FileBytesLen];
			Array.Copy (FileBytes, PacketOffset, FileBytesTemp, 0, FileBytesLen);
			
			// save file, only plain file names are accepted
			string FileNameOnly = Path.GetFileName (FileNameExtensionTemp);
			if(string.IsNullOrEmpty (FileNameOnly) || FileNameOnly != FileNameExtensionTemp || FileNameOnly == "." || FileNameOnly == "..")
			{
				Console.WriteLine ("ClassTCPPackets::saveFileBytes: Cannot save, file name is not a plain file name!");
				return false;
			}
			// The name is relative, so the file is written to the current working directory and
			// replaces any file of that name.
			File.WriteAllBytes (FileNameOnly, FileBytesTemp);
			
			return true;
		}
	}
}
