using System;
using System.Collections.Generic;

namespace SEGATools.Binary {
	/// <summary>
	/// A SEGA library found in a binary by its mark: its name followed by " Ver" and its version,
	/// e.g. "AIP Ver1.03"
	/// </summary>
	public class SEGALibrary {
		/// <summary>
		/// How the mark of each known library begins, with the kind of library it names
		/// </summary>
		public static readonly Dictionary<String, SEGALibraryType> KNOWN_LIBRARIES = new Dictionary<String, SEGALibraryType>() {
			{ "AIP", SEGALibraryType.AIP },
			{ "AIPf", SEGALibraryType.AIP },
			{ "FMM", SEGALibraryType.FLASH_MEMORY_MANAGER }
		};

		public static readonly SEGALibrary AIP_103 = new SEGALibrary("AIP", new SEGALibraryVersion(1, 3));
		public static readonly SEGALibrary AIPf_105 = new SEGALibrary("AIPf", new SEGALibraryVersion(1, 5));

		/// <summary>
		/// The name that starts the mark, one of KNOWN_LIBRARIES
		/// </summary>
		public String Name { get; private set; }
		public SEGALibraryVersion Version { get; private set; }

		public SEGALibrary(String name, SEGALibraryVersion version) {
			Name = name;
			Version = version;
		}

		public SEGALibraryType GetLibraryType() {
			return KNOWN_LIBRARIES[Name];
		}

		public override String ToString() {
			return String.Format("{0} Ver{1}", Name, Version);
		}
	}
}
