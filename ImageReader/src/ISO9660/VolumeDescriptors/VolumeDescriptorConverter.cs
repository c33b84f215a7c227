using System;
using ImageReader.ISO9660.DirectoryRecords;

namespace ImageReader.ISO9660.VolumeDescriptors
{
	public class VolumeDescriptorConverter
	{
		/// <summary>
		/// Convert a byte buffer into a PrimaryVolumeDescriptor: the path table size is read at
		/// 132, the type L path table location at 140 and the root directory record at 156.
		/// </summary>
		/// <param name="buffer">the byte buffer</param>
		/// <param name="startIndex">the start index of the descriptor in the buffer</param>
		/// <exception cref="ArgumentOutOfRangeException">if the buffer is shorter than a volume descriptor</exception>
		public static PrimaryVolumeDescriptor ToPrimaryVolumeDescriptor(byte[] buffer, int startIndex)
		{
			if (buffer.Length < startIndex + VolumeDescriptor.VolumeDescriptorSize)
				throw new ArgumentOutOfRangeException("startIndex", "the buffer is shorter than a volume descriptor");
			PrimaryVolumeDescriptor pvd = new PrimaryVolumeDescriptor();
			pvd.PathTableSize = BitConverter.ToUInt32(buffer, startIndex + 132);
			pvd.PathTableLocation = BitConverter.ToUInt32(buffer, startIndex + 140);
			pvd.RootDirectoryRecord = DirectoryRecordConverter.ToDirectoryRecord(buffer, startIndex + 156);
			pvd.RootDirectoryRecord.Name = DirectoryRecord.ROOT_DIRECTORY_NAME;
			return pvd;
		}
	}
}
