using System;
using System.Collections.Generic;

namespace SEGATools.DiscFileSystem {
	/// <summary>
	/// A disc read from an image file, with what its format lets the program do with it
	/// </summary>
	public interface IDiscFileSystem {
		String FileName { get; }
		List<IDiscSession> Sessions { get; }
		Boolean SupportDataExtraction { get; }
		Boolean SupportCueExport { get; }
		Boolean SupportGdiExport { get; }
	}
}
