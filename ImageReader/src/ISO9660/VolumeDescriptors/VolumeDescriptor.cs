using System.Runtime.InteropServices;

namespace ImageReader.ISO9660.VolumeDescriptors
{
	/// <summary>
	/// The header shared by every volume descriptor: its type, the "CD001" identifier and its version.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct VolumeDescriptor
	{
		/// <summary>
		/// The sector of the first volume descriptor
		/// </summary>
		public const int VolumeDescriptorStartLba = 16;
		/// <summary>
		/// The size of a volume descriptor in bytes
		/// </summary>
		public const int VolumeDescriptorSize = 2048;
		public const byte VolumeDescriptorVersion = 1;

		public VolumeDescriptorType Type;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
		public byte[] StandardIdentifier;
		public byte Version;
	}
}
