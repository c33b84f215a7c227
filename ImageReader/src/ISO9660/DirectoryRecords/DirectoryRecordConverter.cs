using System;
using System.Text;

namespace ImageReader.ISO9660.DirectoryRecords
{
	/// <summary>
	/// Reads one ECMA-119 directory record: its length at 0, the extent (little-endian) at 2, the
	/// data length at 10, the 7-byte recording date at 18, the flags at 25, the identifier length
	/// at 32 and the identifier at 33.
	/// </summary>
	public class DirectoryRecordConverter
	{
		/// <summary>
		/// Convert a byte buffer into a DirectoryRecord
		/// </summary>
		/// <param name="buffer">the byte buffer</param>
		/// <param name="index">the index of the record in the buffer</param>
		/// <returns>a DirectoryRecord without parent nor children</returns>
		/// <exception cref="ArgumentOutOfRangeException">if the record runs past the buffer</exception>
		public static DirectoryRecord ToDirectoryRecord(byte[] buffer, int index)
		{
			byte identifierLength = buffer[index + 32];
			if (buffer.Length < index + 33 + identifierLength)
				throw new ArgumentOutOfRangeException("index", "the directory record runs past the buffer");
			DirectoryRecord record = new DirectoryRecord();
			record.Extent = BitConverter.ToUInt32(buffer, index + 2);
			record.ExtentSize = BitConverter.ToUInt32(buffer, index + 10);
			record.RecordingDateTime = ToDateTime(buffer, index + 18);
			record.Flags = (DirectoryRecordFlags)buffer[index + 25];
			if (identifierLength == 1 && buffer[index + 33] == DirectoryRecord.ROOT_OR_SELF_DIRECTORY_FILE_IDENTIFIER)
				record.Name = DirectoryRecord.SELF_DIRECTORY_NAME;
			else if (identifierLength == 1 && buffer[index + 33] == DirectoryRecord.PARENT_DIRECTORY_FILE_IDENTIFIER)
				record.Name = DirectoryRecord.PARENT_DIRECTORY_NAME;
			else
				record.Name = Encoding.ASCII.GetString(buffer, index + 33, identifierLength).Split(';')[0];
			return record;
		}

		/// <summary>
		/// Read the years since 1900, month, day, hour, minute and second bytes
		/// </summary>
		/// <returns>the date or null if it is zero or invalid</returns>
		private static DateTime? ToDateTime(byte[] buffer, int index)
		{
			try
			{
				return new DateTime(1900 + buffer[index], buffer[index + 1], buffer[index + 2], buffer[index + 3], buffer[index + 4], buffer[index + 5]);
			}
			catch (ArgumentOutOfRangeException)
			{
				return null;
			}
		}
	}
}
