using System;

namespace SEGATools.DiscFileSystem {
	/// <summary>
	/// Raised when an image file or one of its tracks does not describe a valid disc
	/// </summary>
	public class DiscFormatException : Exception {
		public DiscFormatException(String message) : base(message) {
		}

		public DiscFormatException(String message, Exception innerException) : base(message, innerException) {
		}
	}
}
