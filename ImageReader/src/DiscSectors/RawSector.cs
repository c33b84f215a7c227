/*
 * A 2352-byte layout that exposes all its bytes as data, starting at offset 0.
 */
namespace ImageReader.DiscSectors
{
	public class RawSector : DiscSectorBase
	{
		public override int Size
		{
			get{ return DiscSectorCommon.RawSectorSize; }
		}

		public override int DataOffset
		{
			get{ return 0; }
		}

		public override int DataLength
		{
			get{ return DiscSectorCommon.RawSectorSize; }
		}
	}
}
