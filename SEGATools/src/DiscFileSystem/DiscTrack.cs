using System;
using System.IO;
using ImageReader.DiscSectors;

namespace SEGATools.DiscFileSystem {
	public class DiscTrack : IDiscTrack {
		public String FileName { get; private set; }
		public Int32 Offset { get; private set; }
		public Int64 Length { get; private set; }
		public UInt32 LogicalBlockAddress { get; private set; }
		public Int32 Index { get; private set; }
		public TrackModeType TrackData { get; private set; }
		public IDiscSector TrackSector { get; private set; }
		public IDiscSession Session { get; set; }

		public Stream FileInputStream {
			get { return new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.Read); }
		}

		public DiscTrack(String fileName, Int32 offset, Int64 length, UInt32 lba, Int32 index, TrackModeType trackType, IDiscSector sector) {
			FileName = fileName;
			Offset = offset;
			Length = length;
			LogicalBlockAddress = lba;
			Index = index;
			TrackData = trackType;
			TrackSector = sector;
		}

		/// <summary>
		/// The track file name, as validation messages print it
		/// </summary>
		public override String ToString() {
			return Path.GetFileName(FileName);
		}
	}
}
