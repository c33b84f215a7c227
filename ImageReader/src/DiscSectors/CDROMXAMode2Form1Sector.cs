/*
 * A 2336-byte sector layout whose 2048 data bytes start at offset 8.
 */
namespace ImageReader.DiscSectors
{
	public class CDROMXAMode2Form1Sector : DiscSectorBase
	{
		public override int Size
		{
			get{ return 2336; }
		}

		public override int DataOffset
		{
			get{ return 8; }
		}

		public override int DataLength
		{
			get{ return DiscSectorCommon.LogicalSectorSize; }
		}
	}
}
