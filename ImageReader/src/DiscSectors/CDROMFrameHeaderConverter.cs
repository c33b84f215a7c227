using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace ImageReader.DiscSectors
{
	public enum CDROMDataModeType : byte
	{
		MODE1_RAW = 0x01,
		MODE2_RAW = 0x02,
	}

	/// <summary>
	/// Reads the 16-byte raw CD frame header and returns its data mode after checking the sync
	/// pattern.
	/// </summary>
	public class CDROMFrameHeaderConverter
	{
		/// <summary>
		/// The cdrom frame header size
		/// </summary>
		public static readonly UInt16 CDROM_FRAME_HEADER_SIZE = 16;

		/// <summary>
		/// The cdrom frame header
		/// </summary>
		[StructLayout(
			LayoutKind.Explicit,
			Size = 16)]
		private struct CDROMFrameHeader
		{
			[FieldOffset(0)]
			public byte Sync;
			[FieldOffset(12)]
			public byte Address;
			[FieldOffset(15)]
			public CDROMDataModeType Mode;
		}

		/// <summary>
		/// The CDROM Header sync byte array
		/// </summary>
		private static readonly byte[] CDROM_FRAME_HEADER_SYNC = { 0x00, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x00 };


		/// <summary>
		/// Convert a byte buffer into a CDROMDataModeType structure
		/// </summary>
		/// <param name="buffer">the byte buffer</param>
		/// <param name="startIndex">the start index in the buffer</param>
		/// <returns>a CDROMDataModeType</returns>
		/// <exception cref="ArgumentOutOfRangeException">if the buffer size is shorter that the offset value + CDROM_FRAME_HEADER_SIZE</exception>
		/// <exception cref="FormatException">if the buffer does not contain a valid iso image</exception>

		public static CDROMDataModeType ToCDROMFrameHeader(byte[] buffer, int startIndex)
		{
			if (buffer.Length < startIndex + CDROM_FRAME_HEADER_SIZE)
				throw new ArgumentOutOfRangeException();

			GCHandle gch = GCHandle.Alloc(buffer, GCHandleType.Pinned);
			CDROMFrameHeader cdromFrameHeader = (CDROMFrameHeader)Marshal.PtrToStructure(gch.AddrOfPinnedObject() + startIndex, typeof(CDROMFrameHeader));
			gch.Free();
			if (CDROM_FRAME_HEADER_SYNC.Where((t, i) => t != buffer[startIndex + i]).Any())
				throw new FormatException();
			// Modes other than 1 and 2 are rejected with FormatException.
			if (!Enum.IsDefined(typeof(CDROMDataModeType), cdromFrameHeader.Mode))
				throw new FormatException();
			return cdromFrameHeader.Mode;
		}
	}
}
