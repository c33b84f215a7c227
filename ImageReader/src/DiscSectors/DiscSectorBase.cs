/*
 * Base for sector layouts: two are equal, and hash alike, when size, data offset and data length
 * all match, whatever their class.
 */
using System;

namespace ImageReader.DiscSectors
{
	public abstract class DiscSectorBase : IDiscSector
	{
		public abstract int Size { get; }

		public abstract int DataOffset { get; }

		public abstract int DataLength { get; }

		public override bool Equals(object obj)
		{
			if (obj == null) return false;
			if (this == obj) return true;
			if (!(obj is IDiscSector)) return false;
			IDiscSector other = obj as IDiscSector;
			return Size.Equals(other.Size) && DataOffset.Equals(other.DataOffset) && DataLength.Equals(other.DataLength);
		}

		public override int GetHashCode()
		{
			// For ISO9660Sector's 2048, 0, 2048 this yields 1292279.
			int hash = 17;
			hash = hash * 23 + Size;
			hash = hash * 23 + DataOffset;
			hash = hash * 23 + DataLength;
			return hash;
		}
	}
}
