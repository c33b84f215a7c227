/*
 * Bit flags of a directory record; RESERVED_FLAGS covers bits 0x20 and 0x40, and ANY sets all
 * eight.
 */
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
		OWNER_AND_GROUP_PERMISSIONS = 0x10,
		RESERVED_FLAGS = 0x60,
		NOT_FINAL_RECORD = 0x80,
		ANY = 0xFF
	}
}
