/*
 * Reader lifecycle: Open needs CLOSED; queries throw ObjectDisposedException unless OPENED.
 */
namespace ImageReader.ImageReader
{
	public enum DiscImageReaderStatus
	{
		CLOSED,
		OPENED
	}
}
