/*
 * Describes a 2352-byte raw Mode 1 sector: 2048 user bytes following the 16-byte frame header.
 */
namespace ImageReader.DiscSectors
{
	public class CDROMMode1RawSector : DiscSectorBase
	{
		public override int Size
		{
			get{ return DiscSectorCommon.RawSectorSize; }
		}

		public override int DataOffset
		{
			get{ return CDROMFrameHeaderConverter.CDROM_FRAME_HEADER_SIZE; }
		}

		public override int DataLength
		{
			get{ return DiscSectorCommon.LogicalSectorSize; }
		}
	}
}
