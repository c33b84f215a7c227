/*
 * A 2352-byte raw sector layout whose 2048 data bytes begin 8 bytes past the 16-byte frame header.
 */
namespace ImageReader.DiscSectors
{
	public class CDROMXAMode2Form1RawSector : DiscSectorBase
	{
		public override int Size
		{
			get{ return DiscSectorCommon.RawSectorSize; }
		}

		public override int DataOffset
		{
			get{ return 24; }
		}

		public override int DataLength
		{
			get{ return DiscSectorCommon.LogicalSectorSize; }
		}
	}
}
