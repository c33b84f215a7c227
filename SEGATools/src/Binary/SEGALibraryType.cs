namespace SEGATools.Binary {
	/// <summary>
	/// The kinds of SEGA library that a binary can be linked with
	/// </summary>
	public enum SEGALibraryType {
		AIP,
		FLASH_MEMORY_MANAGER
	}
}
