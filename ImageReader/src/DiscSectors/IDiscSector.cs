/*
 * Stored sector size plus offset and length of its user data.
 */
namespace ImageReader.DiscSectors
{
	public interface IDiscSector
	{
		int Size { get; }
		int DataOffset { get; }
		int DataLength { get; }
	}
}
