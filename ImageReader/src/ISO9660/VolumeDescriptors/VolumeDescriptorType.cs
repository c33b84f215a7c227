/*
 * Volume descriptor type codes; the reader accepts only PRIMARY_VOLUME_DESCRIPTOR at the
 * descriptor start.
 */
namespace ImageReader.ISO9660.VolumeDescriptors
{
	public enum VolumeDescriptorType : byte
	{
		BOOT_RECORD = 0x00,
		PRIMARY_VOLUME_DESCRIPTOR = 0x01,
		SUPPLEMENTARY_VOLUME_DESCRIPTOR = 0x02,
		VOLUME_PARTITION_DESCRIPTOR = 0x03,
		VOLUME_DESCRIPTION_SET_TERMINATOR = 0xFF,
	}
}
