using ImageReader.ISO9660.DirectoryRecords;

namespace ImageReader.ISO9660.VolumeDescriptors
{
	/// <summary>
	/// The primary volume descriptor: where the root folder and the type L path table lie.
	/// </summary>
	public class PrimaryVolumeDescriptor
	{
		/// <summary>
		/// The root folder, named DirectoryRecord.ROOT_DIRECTORY_NAME
		/// </summary>
		public DirectoryRecord RootDirectoryRecord { get; internal set; }

		/// <summary>
		/// The path table size in bytes
		/// </summary>
		public uint PathTableSize { get; internal set; }

		/// <summary>
		/// The sector of the type L path table
		/// </summary>
		public uint PathTableLocation { get; internal set; }
	}
}
