using System;
using SEGATools.DiscFileSystem;

namespace SEGATools.FileFormat {
	/// <summary>
	/// An image file format plug-in: the extensions it opens and the converter that reads them
	/// </summary>
	public abstract class AbstractImageFileFormat {
		/// <summary>
		/// Extensions with their dot, e.g. ".gdi"
		/// </summary>
		public abstract String[] FileExtentions { get; }

		/// <summary>
		/// One description for each extension
		/// </summary>
		public abstract String[] FileExtentionDescriptions { get; }

		public abstract IDiscFileSystemConverter ImageFileConverter { get; }
	}
}
