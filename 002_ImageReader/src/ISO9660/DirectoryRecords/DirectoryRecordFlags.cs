using System;

namespace ImageReader.ISO9660.DirectoryRecords
{
	[Flags]
	public enum DirectoryRecordFlags : byte
	{
		NONE = 0x00,
		HIDDEN_FILE = 0x01,
		DIRECTORY = 0x02,
		ASSOCIATED_FILE = 0x04,
		EXTENDED_ATTRIBUTE_RECORD = 0x08,
		/// <summary>
		/// This value overlaps HIDDEN_FILE through EXTENDED_ATTRIBUTE_RECORD, so a flag test with
		/// it matches any of those bits.
		/// </summary>
		OWNER_AND_GROUP_PERMISSIONS = 0x0F,
		RESERVED_FLAGS = 0x30,
		NOT_FINAL_RECORD = 0x40,
		ANY = 0xFF
	}
}
