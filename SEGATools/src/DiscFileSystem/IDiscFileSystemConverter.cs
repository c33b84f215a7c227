using System;

namespace SEGATools.DiscFileSystem {
	/// <summary>
	/// Reads an image file into a disc
	/// </summary>
	public interface IDiscFileSystemConverter {
		/// <exception cref="DiscFormatException">if the image does not describe a valid disc</exception>
		IDiscFileSystem ToDiscFileSystem(String imageFileName);
	}
}
