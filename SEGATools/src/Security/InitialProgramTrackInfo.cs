using System;

namespace SEGATools.Security {
	/// <summary>
	/// A track of the boot sector's table of contents
	/// </summary>
	public class InitialProgramTrackInfo {
		/// <summary>
		/// The track size in sectors
		/// </summary>
		public Int32 Size { get; private set; }

		public InitialProgramTrackInfo(Int32 size) {
			Size = size;
		}
	}
}
