using System;
using System.IO;
using ImageReader.DiscSectors;

namespace SEGATools.DiscFileSystem {
	/// <summary>
	/// One track of a disc image, stored in its own file
	/// </summary>
	public interface IDiscTrack {
		String FileName { get; }
		/// <summary>
		/// The offset given by the image index
		/// </summary>
		Int32 Offset { get; }
		/// <summary>
		/// The track file length in bytes
		/// </summary>
		Int64 Length { get; }
		UInt32 LogicalBlockAddress { get; }
		Int32 Index { get; }
		TrackModeType TrackData { get; }
		IDiscSector TrackSector { get; }
		/// <summary>
		/// The session holding the track, set when the session is created
		/// </summary>
		IDiscSession Session { get; set; }
		/// <summary>
		/// A new read-only stream on the track file at each call, to be disposed by the caller
		/// </summary>
		Stream FileInputStream { get; }
	}
}
