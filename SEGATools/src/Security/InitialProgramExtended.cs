using System.Collections.Generic;
using SEGATools.Binary;

namespace SEGATools.Security {
	/// <summary>
	/// An initial program with the SEGA libraries found in its main binary
	/// </summary>
	public class InitialProgramExtended : InitialProgram {
		/// <summary>
		/// The libraries of the main binary, null if it has not been scanned
		/// </summary>
		public List<SEGALibrary> Libraries { get; private set; }

		public InitialProgramExtended(InitialProgram ip, List<SEGALibrary> libraries) : base(ip) {
			Libraries = libraries;
		}
	}
}
