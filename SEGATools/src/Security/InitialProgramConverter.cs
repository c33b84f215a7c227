using System;
using System.Text;

namespace SEGATools.Security {
	public class InitialProgramConverter {
		private static readonly String HARDWARE_ID = "SEGA SEGAKATANA ";

		/// <summary>
		/// Convert a byte buffer into an InitialProgram
		/// </summary>
		/// <param name="buffer">the byte buffer</param>
		/// <param name="startIndex">the start index of the boot sector in the buffer</param>
		/// <exception cref="ArgumentOutOfRangeException">if the buffer is shorter than startIndex + IP_FILESIZE</exception>
		/// <exception cref="FormatException">if the hardware ID is not the expected one</exception>
		public static InitialProgram ToInitialProgram(byte[] buffer, Int32 startIndex) {
			if(buffer.Length < startIndex + InitialProgram.IP_FILESIZE) {
				throw new ArgumentOutOfRangeException("startIndex", "the buffer is shorter than a boot sector");
			}
			if(!HARDWARE_ID.Equals(Encoding.ASCII.GetString(buffer, startIndex, HARDWARE_ID.Length))) {
				throw new FormatException("the hardware ID is not " + HARDWARE_ID);
			}
			return new InitialProgram(buffer, startIndex);
		}
	}
}
