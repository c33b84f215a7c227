using System;
using System.Collections.Generic;

namespace SEGATools.DiscFileSystem {
	/// <summary>
	/// A disc session and its tracks in disc order
	/// </summary>
	public interface IDiscSession {
		Int32 Index { get; }
		String Name { get; }
		List<IDiscTrack> Tracks { get; }
		/// <summary>
		/// The first data track, or null if the session holds only audio
		/// </summary>
		IDiscTrack FirstDataTrack { get; }
	}
}
