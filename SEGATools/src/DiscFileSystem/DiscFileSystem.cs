using System;
using System.Collections.Generic;

namespace SEGATools.DiscFileSystem {
	public class DiscFileSystem : IDiscFileSystem {
		public String FileName { get; private set; }
		public List<IDiscSession> Sessions { get; private set; }
		public Boolean SupportDataExtraction { get; private set; }
		public Boolean SupportCueExport { get; private set; }
		public Boolean SupportGdiExport { get; private set; }

		public DiscFileSystem(String fileName, List<IDiscSession> sessions, Boolean supportDataExtraction, Boolean supportCueExport, Boolean supportGdiExport) {
			FileName = fileName;
			Sessions = sessions;
			SupportDataExtraction = supportDataExtraction;
			SupportCueExport = supportCueExport;
			SupportGdiExport = supportGdiExport;
		}
	}
}
