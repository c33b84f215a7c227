namespace ImageReader.DiscSectors
{
	/// <summary>
	/// Shared sector sizes in bytes.
	/// </summary>
	public class DiscSectorCommon
	{
		public static readonly int RawSectorSize = 2352; /* 2352 bytes per raw sector */
		public static readonly int LogicalSectorSize = 2048; /* 2048 bytes per logical sector */
	}
}
