namespace SEGATools.DiscFileSystem {
	/// <summary>
	/// What a track holds: audio samples or CD-ROM data
	/// </summary>
	public enum TrackModeType {
		Audio,
		Cdrom
	}
}
