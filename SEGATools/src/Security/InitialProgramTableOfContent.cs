using System;
using System.Collections.Generic;
using System.Text;

namespace SEGATools.Security {
	/// <summary>
	/// The table of contents of the high-density area, as the boot sector holds it
	/// </summary>
	public class InitialProgramTableOfContent {
		private static readonly String TOC_IDENTIFIER = "TOC1";
		private static readonly Int32 NUMBER_OF_ENTRIES = 97;

		/// <summary>
		/// The tracks from the first high-density track on
		/// </summary>
		public List<InitialProgramTrackInfo> Tracks { get; private set; }

		/// <summary>
		/// Read "TOC1", then 97 entries (low 24 bits: the start frame address; high byte: control
		/// and ADR, 0xFF after the last track), then the first-track, last-track and lead-out
		/// entries
		/// </summary>
		/// <returns>the table or null if "TOC1" does not stand at startIndex</returns>
		internal static InitialProgramTableOfContent ToTableOfContent(byte[] buffer, Int32 startIndex) {
			if(!TOC_IDENTIFIER.Equals(Encoding.ASCII.GetString(buffer, startIndex, TOC_IDENTIFIER.Length))) {
				return null;
			}
			Int32 entriesIndex = startIndex + TOC_IDENTIFIER.Length;
			Int32 leadOutAddress = ReadFrameAddress(buffer, entriesIndex + (NUMBER_OF_ENTRIES + 2) * 4);
			List<Int32> addresses = new List<Int32>();
			for(Int32 i = 0; i < NUMBER_OF_ENTRIES && buffer[entriesIndex + i * 4 + 3] != 0xFF; i++) {
				addresses.Add(ReadFrameAddress(buffer, entriesIndex + i * 4));
			}
			InitialProgramTableOfContent toc = new InitialProgramTableOfContent();
			toc.Tracks = new List<InitialProgramTrackInfo>();
			for(Int32 i = 0; i < addresses.Count; i++) {
				Int32 nextAddress = i + 1 < addresses.Count ? addresses[i + 1] : leadOutAddress;
				toc.Tracks.Add(new InitialProgramTrackInfo(nextAddress - addresses[i]));
			}
			return toc;
		}

		private static Int32 ReadFrameAddress(byte[] buffer, Int32 index) {
			return BitConverter.ToInt32(buffer, index) & 0xFFFFFF;
		}
	}
}
