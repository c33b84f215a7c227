using System;
using System.Collections.Generic;

namespace ImageReader.ISO9660.DirectoryRecords
{
	/// <summary>
	/// One file or folder of the image, as read from its ECMA-119 directory record, linked to its
	/// parent folder and, for a folder, to the records it holds.
	/// </summary>
	public class DirectoryRecord
	{
		/// <summary>
		/// The name of the root folder, which is also the start of every full path
		/// </summary>
		public static readonly string ROOT_DIRECTORY_NAME = System.IO.Path.DirectorySeparatorChar.ToString();
		public static readonly string SELF_DIRECTORY_NAME = ".";
		public static readonly string PARENT_DIRECTORY_NAME = "..";
		/// <summary>
		/// The identifier byte of the root and of each folder's self entry
		/// </summary>
		public const byte ROOT_OR_SELF_DIRECTORY_FILE_IDENTIFIER = 0x00;
		/// <summary>
		/// The identifier byte of each folder's parent entry
		/// </summary>
		public const byte PARENT_DIRECTORY_FILE_IDENTIFIER = 0x01;

		/// <summary>
		/// The name without its ";1" version
		/// </summary>
		public string Name { get; internal set; }

		/// <summary>
		/// The first sector of the data
		/// </summary>
		public uint Extent { get; internal set; }

		/// <summary>
		/// The data length in bytes
		/// </summary>
		public uint ExtentSize { get; internal set; }

		public DirectoryRecordFlags Flags { get; internal set; }

		/// <summary>
		/// The recording date, or null when the record holds none or an invalid one
		/// </summary>
		public DateTime? RecordingDateTime { get; internal set; }

		public bool IsDirectory
		{
			get { return (Flags & DirectoryRecordFlags.DIRECTORY) == DirectoryRecordFlags.DIRECTORY; }
		}

		public DirectoryRecord ParentDirectory
		{
			get { return parent; }
		}

		/// <summary>
		/// ROOT_DIRECTORY_NAME for the root, otherwise the parent's full path combined with the name
		/// </summary>
		public string FullPath
		{
			get { return parent == null ? ROOT_DIRECTORY_NAME : System.IO.Path.Combine(parent.FullPath, Name); }
		}

		/// <summary>
		/// The folder holding this record, null for the root
		/// </summary>
		public DirectoryRecord parent;

		/// <summary>
		/// The records held by this folder, without its self and parent entries
		/// </summary>
		public List<DirectoryRecord> children = new List<DirectoryRecord>();

		public override string ToString()
		{
			return FullPath;
		}
	}
}
