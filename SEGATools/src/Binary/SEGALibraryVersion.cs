using System;

namespace SEGATools.Binary {
	/// <summary>
	/// A library version such as 1.03, ordered by major then minor number
	/// </summary>
	public class SEGALibraryVersion : IComparable<SEGALibraryVersion> {
		public Int32 Major { get; private set; }
		public Int32 Minor { get; private set; }

		public SEGALibraryVersion(Int32 major, Int32 minor) {
			Major = major;
			Minor = minor;
		}

		public Int32 CompareTo(SEGALibraryVersion other) {
			return Major != other.Major ? Major.CompareTo(other.Major) : Minor.CompareTo(other.Minor);
		}

		/// <summary>
		/// The version as its mark writes it, e.g. "1.03"
		/// </summary>
		public override String ToString() {
			return String.Format("{0}.{1:00}", Major, Minor);
		}
	}
}
