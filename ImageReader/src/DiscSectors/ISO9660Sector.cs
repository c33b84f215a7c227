/*
 * A plain 2048-byte sector layout: data fills the whole sector starting at offset 0.
 */
namespace ImageReader.DiscSectors
{
	public class ISO9660Sector : DiscSectorBase
	{
		public override int Size
		{
			get{ return DiscSectorCommon.LogicalSectorSize; }
		}

		public override int DataOffset
		{
			get{ return 0; }
		}

		public override int DataLength
		{
			get{ return DiscSectorCommon.LogicalSectorSize; }
		}
	}
}
