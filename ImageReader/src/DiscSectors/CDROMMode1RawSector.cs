namespace ImageReader.DiscSectors
{
	/// <summary>
	/// Raw 2352-byte sector; user data follows the 16-byte frame header.
	/// </summary>
	public class CDROMMode1RawSector : DiscSectorBase
	{
		public override int Size
		{
			get{ return 2352; }
		}

		public override int DataOffset
		{
			get{ return 16; }
		}

		public override int DataLength
		{
			get{ return 2048; }
		}
	}
}
