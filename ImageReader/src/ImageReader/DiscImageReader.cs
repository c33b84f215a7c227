using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

using ImageReader.DiscSectors;
using ImageReader.ISO9660.DirectoryRecords;
using ImageReader.Stream;
using ImageReader.ISO9660.VolumeDescriptors;
using log4net;

namespace ImageReader.ImageReader
{
	/// <summary>
	/// Reads an optical disc image through a sector layout: it checks the primary volume
	/// descriptor, walks every directory record, and keeps a map from folder paths to their
	/// records.
	/// </summary>
	public class DiscImageReader : IDisposable
	{
		/// <summary>
		/// The status of the reader
		/// </summary>
		public DiscImageReaderStatus Status { get { return status; } }

		/// <summary>
		/// Return true if the path table will be parsed, default value is false to speed up the loading
		/// </summary>
		public bool ParsePathTable { get; set; }

		/// <summary>
		/// Getter
		/// </summary>
		public uint NumberOfFiles
		{
			// Every public getter needs the OPENED status, so a reader that is closed or failed to
			// open throws ObjectDisposedException rather than returning stale counts.
			get { ValidateStatus(DiscImageReaderStatus.OPENED); return numberOfFiles; }
		}

		/// <summary>
		/// Getter
		/// </summary>
		public List<string> Paths
		{
			// A new list is returned each time, so callers can change it without touching the
			// internal path table.
			get { ValidateStatus(DiscImageReaderStatus.OPENED); return new List<string>(pathTable.Keys); }
		}

		/// <summary>
		/// Getter
		/// </summary>
		public UInt64 TotalFileSize
		{
			get { ValidateStatus(DiscImageReaderStatus.OPENED); return totalFileSize; }
		}

		/// <summary>
		/// Getter
		/// </summary>
		public PrimaryVolumeDescriptor PrimaryVolumeDescriptor
		{
			get { ValidateStatus(DiscImageReaderStatus.OPENED); return primaryVolumeDescriptor; }
		}

		/// <summary>
		/// Getter
		/// </summary>
		public DirectoryRecord RootDirectoryRecord
		{
			get { ValidateStatus(DiscImageReaderStatus.OPENED); return primaryVolumeDescriptor.RootDirectoryRecord; }
		}

		/// <summary>
		/// Ctor
		/// </summary>
		public DiscImageReader()
		{
			disposed = false;
			ParsePathTable = false;
			status = DiscImageReaderStatus.CLOSED;
		}

		/// <summary>
		/// Open an iso image
		/// </summary>
		/// <param name="imageStream">the iso image as stream</param>
		/// <param name="imagePreGap">the eventual gap offset in sectors</param>
		/// <exception cref="DiscImageReaderException">If the image content is not valid</exception>
		/// <exception cref="ArgumentOutOfRangeException">If the preGap argument is negative</exception>
		/// <exception cref="ObjectDisposedException">If the reader is yet opened</exception>
		public void Open(System.IO.Stream imageStream, uint imagePreGap, IDiscSector discSector)
		{
			// Opening twice without Close throws, because the status must be CLOSED here.
			ValidateStatus(DiscImageReaderStatus.CLOSED);
			// The sector layout has to be stored before ValidateImage, because the minimum-length
			// check uses its Size.
			this.discSector = discSector;
			image = ValidateImage(imageStream);
			preGap = ValidatePreGap(imagePreGap);
			// On any failure ReadImageContent calls Close, so the passed stream is disposed even
			// when opening throws.
			ReadImageContent();
		}

		/// <summary>
		/// Close the iso image and release the resources, you can reopen the reader for another image
		/// </summary>
		public void Close()
		{
			// Close disposes the caller's stream, so the stream passed to Open is owned by the
			// reader.
			if (image != null)
			{
				image.Dispose();
				image = null;
			}
			discSector = null;
			pathTable = null;
			primaryVolumeDescriptor = null;
			numberOfFiles = 0;
			totalFileSize = 0;
			status = DiscImageReaderStatus.CLOSED;
		}

		/// <summary>
		/// Check if the the path exist or not
		/// </summary>
		/// <param name="Path">path to search</param>
		/// <returns>true if the path is found otherwise false</returns>
		/// <exception cref="ObjectDisposedException">If the reader is yet closed</exception>
		public bool PathExist(string Path)
		{
			ValidateStatus(DiscImageReaderStatus.OPENED);
			return GetDirectoryRecord(Path) != null;
		}

		/// <summary>
		/// Return the directoy record or file as identified by the path if found otherwise null
		/// </summary>
		/// <param name="Path">path to search</param>
		/// <returns>the directory record if the path has been found or null</returns>
		/// <exception cref="ObjectDisposedException">If the reader is yet closed</exception>
		/// <exception cref="NotSupportedException">If the path is relative</exception>
		public DirectoryRecord GetDirectoryRecord(string Path)
		{
			ValidateStatus(DiscImageReaderStatus.OPENED);
			if (string.IsNullOrEmpty(Path))
				return null;
			// Only rooted paths are looked up; keys are built by Path.Combine from the root name,
			// so relative input would never match.
			if (!System.IO.Path.IsPathRooted(Path))
				throw new NotSupportedException("relative path are not supported");
			if (DirectoryRecord.ROOT_DIRECTORY_NAME.Equals(Path))
				return primaryVolumeDescriptor.RootDirectoryRecord;
			// Folders come straight from the path table; files are found by name among the
			// children of their parent folder.
			if (pathTable.ContainsKey(Path))
				return pathTable[Path];
			string parentDirectory = System.IO.Path.GetDirectoryName(Path);
			if (!pathTable.ContainsKey(parentDirectory))
				return null;
			string FileName = System.IO.Path.GetFileName(Path);
			// Only direct children are searched, with an ordinal, case-sensitive comparison on the
			// record name.
			return pathTable[parentDirectory].children.Find(delegate(DirectoryRecord directoryRecord)
				{
					return directoryRecord.Name.Equals(FileName);
				});
		}

		//
		// private
		//

		private static readonly ILog logger = LogManager.GetLogger(typeof(DiscImageReader));

		/// <summary>
		/// True if the reader has been disposed, otherwise false
		/// </summary>
		private bool disposed;
		/// <summary>
		/// Map of the sector use
		/// </summary>
		private IDiscSector discSector;
		/// <summary>
		/// Stream on the opened image
		/// </summary>
		private System.IO.Stream image;
		/// <summary>
		/// Number of files in the image
		/// </summary>
		private UInt32 numberOfFiles = 0;
		/// <summary>
		/// Map of the image paths
		/// </summary>
		private Dictionary<string, DirectoryRecord> pathTable;
		/// <summary>
		/// The gaps in sectors
		/// </summary>
		private UInt32 preGap = 0;
		/// <summary>
		/// The primary volume descriptor of the iso image
		/// </summary>
		private PrimaryVolumeDescriptor primaryVolumeDescriptor;
		/// <summary>
		/// Latest status of the reader
		/// </summary>
		private DiscImageReaderStatus status;
		/// <summary>
		/// The cumulative files length
		/// </summary>
		private UInt64 totalFileSize = 0;

		/// <summary>
		/// Validate the iso image stream
		/// </summary>
		/// <param name="imageStream">a non null iso image as stream</param>
		/// <returns>a non null iso image as stream</returns>
		/// <exception cref="DiscImageReaderException">if the iso image can't be read otherwise</exception>
		private System.IO.Stream ValidateImage(System.IO.Stream imageStream)
		{
			if (imageStream == null || !imageStream.CanRead || !imageStream.CanSeek)
				throw new DiscImageReaderException($"invalid image stream: {imageStream}");
			// The image must reach the end of the first volume descriptor, measured in physical
			// sectors of the chosen layout.
			if (imageStream.Length < VolumeDescriptor.VolumeDescriptorStartLba * discSector.Size + VolumeDescriptor.VolumeDescriptorSize)
				throw new DiscImageReaderException($"image stream too small: {imageStream}");
			return imageStream;
		}

		/// <summary>
		/// Validate the pre gap value
		/// </summary>
		/// <param name="preGap">positive value otherwise</param>
		/// <returns></returns>
		/// <exception cref="ArgumentOutOfRangeException">if the preGap is negative</exception>
		private UInt32 ValidatePreGap(uint preGap)
		{
			if (preGap < 0) throw new ArgumentOutOfRangeException("preGap", "must be positive");
			return preGap;
		}

		/// <summary>
		/// Validate the redear status
		/// </summary>
		/// <param name="expectedStatus">the expected status of the reader</param>
		/// <exception cref="ObjectDisposedException">if the statuses does not match</exception>
		private void ValidateStatus(DiscImageReaderStatus expectedStatus)
		{
			if (status != expectedStatus)
				throw new ObjectDisposedException(GetType().FullName);
		}

		/// <summary>
		/// Read the image content
		/// </summary>
		/// <exception cref="DiscImageReaderException">if the image is not valid</exception>
		private void ReadImageContent()
		{
			try
			{
				primaryVolumeDescriptor = ReadPrimaryVolumeDescriptor();
				numberOfFiles = 0;
				totalFileSize = 0;
				// The counters are reset before the walk because ReadDirectories adds to them
				// directly.
				Dictionary<string, List<DirectoryRecord>> directories = ReadDirectories(primaryVolumeDescriptor, pathTable);
				logger.DebugFormat("{0} {1} found in the file table", numberOfFiles, numberOfFiles > 1 ? "files" : "file");
				// With ParsePathTable set, the map is filled from the on-disc table, each path
				// pointing at its record from the directory walk above.
				if (ParsePathTable)
  					pathTable = ReadPathTable(primaryVolumeDescriptor);
				else // build the pathTable
					pathTable = ComputePathTable(directories);
				logger.DebugFormat("{0} {1} found in the path table", pathTable.Count, pathTable.Count > 1 ? "paths" : "path");

				status = DiscImageReaderStatus.OPENED;
				logger.Debug("Image content successfully read");
			}
			catch (Exception exception)
			{
				logger.DebugFormat("Unable to read the image content: {0}", exception);
				// Close runs before the wrap, so a failed Open leaves the reader CLOSED and
				// reusable.
				Close();
				throw new DiscImageReaderException("the image content is not valid", exception);
			}
		}

		/// <summary>
		/// Read the primary volume descriptor
		/// </summary>
		/// <returns>the primary volume descriptor if found otherwise raise an exception</returns>
		/// <exception cref="DiscImageReaderException">if the standard identifier or the volume version or voulme type is invalid</exception>
		private PrimaryVolumeDescriptor ReadPrimaryVolumeDescriptor()
		{
			byte[] sectorBuffer = new byte[VolumeDescriptor.VolumeDescriptorSize];
			using (DiscSectorStream discReader = new DiscSectorStream(image, discSector, VolumeDescriptor.VolumeDescriptorStartLba, VolumeDescriptor.VolumeDescriptorSize, false))
			{
				discReader.Read(sectorBuffer, 0 , sectorBuffer.Length);

				// The buffer is pinned so that its bytes can be marshalled into the
				// VolumeDescriptor struct layout.
				GCHandle gch = GCHandle.Alloc(sectorBuffer, GCHandleType.Pinned);
				VolumeDescriptor volumeDescriptor = (VolumeDescriptor)Marshal.PtrToStructure(gch.AddrOfPinnedObject(), typeof(VolumeDescriptor));
				gch.Free();

				string standardIdentifier;
				try { standardIdentifier = Encoding.ASCII.GetString(volumeDescriptor.StandardIdentifier); }
				catch (DecoderFallbackException) { throw new DiscImageReaderException("wrong standard identifer"); }
				// The descriptor is accepted only if the identifier reads "CD001" and both version
				// and type match the primary descriptor.
				if ("CD001".Equals(standardIdentifier) &&
						VolumeDescriptor.VolumeDescriptorVersion == volumeDescriptor.Version &&
						VolumeDescriptorType.PRIMARY_VOLUME_DESCRIPTOR == volumeDescriptor.Type)
				{
					//OK
				}
				else throw new DiscImageReaderException("primary volume descriptor not found");
			}
			PrimaryVolumeDescriptor pVD = VolumeDescriptorConverter.ToPrimaryVolumeDescriptor(sectorBuffer, 0);
			// Extents are absolute sector numbers; subtracting preGap later would underflow a uint
			// if the extent were below it.
			if (pVD.RootDirectoryRecord.Extent < preGap)
			{
				throw new DiscImageReaderException("the root directory record extent must be positive");
			}
			return pVD;
		}

		/// <summary>
		/// Read the record paths
		/// </summary>
		/// <param name="PrimVolDesc">the primary volume descriptor</param>
		/// <returns>the address of a directory record</returns>
		private Dictionary<string, DirectoryRecord> ReadPathTable(PrimaryVolumeDescriptor PrimVolDesc)
		{
			int index = 0;
			Dictionary<string, DirectoryRecord> paths = new Dictionary<string, DirectoryRecord>();
			List<string> parentDirectoryPathIndex = new List<string>();
			ValidateExtent(PrimVolDesc.PathTableLocation, PrimVolDesc.PathTableSize);
			byte[] pathTable = new byte[PrimVolDesc.PathTableSize];
			DiscSectorStream discReader = new DiscSectorStream(image, discSector, PrimVolDesc.PathTableLocation - preGap, PrimVolDesc.PathTableSize, false);
			discReader.Read(pathTable, 0, pathTable.Length);
			// Path table records are a length byte, an extended-attribute byte, a 4-byte extent, a
			// 2-byte parent index and then the name, padded to even length.
			while (index < PrimVolDesc.PathTableSize)
			{
				byte recordLength = pathTable[index];
				ushort parentDirectoryIndex = 0;
				if (recordLength > 0)
				{
					uint extentLocation = BitConverter.ToUInt32(pathTable, index + 2);
					parentDirectoryIndex = BitConverter.ToUInt16(pathTable, index + 6);
					string directoryName = Encoding.Default.GetString(pathTable, index + 8, recordLength);
					if (!string.IsNullOrEmpty(directoryName))
					{
						if (DirectoryRecord.ROOT_OR_SELF_DIRECTORY_FILE_IDENTIFIER == (byte)directoryName[0])
						{
							directoryName = DirectoryRecord.ROOT_DIRECTORY_NAME;
						}
						// Parent indexes start at 1; index 1 is the root, so it and 0 map to the
						// root name.
						string parentPath = parentDirectoryIndex > 1 ? parentDirectoryPathIndex[parentDirectoryIndex - 1] : DirectoryRecord.ROOT_DIRECTORY_NAME;
						string directoryPath = System.IO.Path.Combine(parentPath, directoryName);
						// The root is the descriptor's record; a folder is found by name among its parent's children.
						paths.Add(directoryPath, DirectoryRecord.ROOT_DIRECTORY_NAME.Equals(directoryPath) ? PrimVolDesc.RootDirectoryRecord
							: paths[parentPath].children.Find(directoryRecord => directoryRecord.Name.Equals(directoryName)));
						parentDirectoryPathIndex.Add(directoryPath);
						logger.DebugFormat("Path {0} located at LBA {1}", directoryPath, extentLocation);
					}
				}
				// A record with name length 3 moves index by 8 + 3 + 1 pad = 12 bytes.
				index += recordLength + 8;
				if (recordLength % 2 > 0) index++;
				if (recordLength == 0) index++;
				if (parentDirectoryIndex == 0) index++;
			}
			// An empty table still yields the root so lookups of the root path succeed.
			if (paths.Count == 0)
				paths.Add(DirectoryRecord.ROOT_DIRECTORY_NAME, PrimVolDesc.RootDirectoryRecord);
			return paths;
		}

		/// <summary>
		/// Read the directory records from the root one
		/// </summary>
		/// <param name="pvd">the primary volume descriptor</param>
		/// <param name="pathTable">the path table</param>
		/// <exception cref="NullReferenceException"></exception>
		private Dictionary<string, List<DirectoryRecord>> ReadDirectories(PrimaryVolumeDescriptor pvd, Dictionary<string, DirectoryRecord> pathTable)
		{
			Dictionary<string, List<DirectoryRecord>> directories = new Dictionary<string, List<DirectoryRecord>>();
			ReadDirectoriesRec(primaryVolumeDescriptor, primaryVolumeDescriptor.RootDirectoryRecord.Name, pvd.RootDirectoryRecord, directories);
			return directories;
		}

		/// <summary>
		/// Read the directory records from a parent one
		/// </summary>
		/// <param name="Pvd">the primary volume descriptor</param>
		/// <param name="parentPath">the path of the directory where to search</param>
		/// <param name="directoryRecord">the directory record to read</param>
		/// <exception cref="NullReferenceException"></exception>
		private void ReadDirectoriesRec(PrimaryVolumeDescriptor Pvd, string parentPath, DirectoryRecord directoryRecord, Dictionary<string, List<DirectoryRecord>> directories)
		{
			// Visited extents stop loops when directory records point back to an already read
			// extent.
			HashSet<long> visitedExtents = new HashSet<long>();
			// An explicit stack is used instead of recursion so deep trees cannot overflow the
			// call stack.
			Stack<KeyValuePair<string, DirectoryRecord>> pending = new Stack<KeyValuePair<string, DirectoryRecord>>();
			pending.Push(new KeyValuePair<string, DirectoryRecord>(parentPath, directoryRecord));
			while (pending.Count > 0)
			{
				KeyValuePair<string, DirectoryRecord> current = pending.Pop();
				string currentPath = current.Key;
				DirectoryRecord currentRecord = current.Value;
				if (!visitedExtents.Add(currentRecord.Extent))
					continue;
				// Checked before the buffer is allocated, so a corrupt size cannot request more
				// bytes than the image holds.
				ValidateExtent(currentRecord.Extent, currentRecord.ExtentSize);

				byte[] directoryBuffer = new byte[currentRecord.ExtentSize];
				List<DirectoryRecord> subDirectoryRecords = new List<DirectoryRecord>();
				DiscSectorStream discReader = new DiscSectorStream(image, discSector, currentRecord.Extent - preGap, currentRecord.ExtentSize, false);
				discReader.Read(directoryBuffer, 0, (int)currentRecord.ExtentSize);
				int index = 0;
				while (index < currentRecord.ExtentSize)
				{
					ushort recordLength = directoryBuffer[index];
					// A zero length byte means padding to the sector end; stepping one byte moves
					// on to the next record.
					if (recordLength > 0)
					{
						DirectoryRecord tmpDirRecord = DirectoryRecordConverter.ToDirectoryRecord(directoryBuffer, index);
						// The self and parent entries are skipped; following them would revisit
						// the same extents.
						if (DirectoryRecord.SELF_DIRECTORY_NAME.Equals(tmpDirRecord.Name) || DirectoryRecord.PARENT_DIRECTORY_NAME.Equals(tmpDirRecord.Name))
						{
							// ignore
						}
						else
						{
							if (tmpDirRecord.IsDirectory)
							{
								string nextDirectoryPath = Path.Combine(currentPath, tmpDirRecord.Name);
								subDirectoryRecords.Add(tmpDirRecord);
								if (!directories.ContainsKey(nextDirectoryPath))
									directories.Add(nextDirectoryPath, new List<DirectoryRecord>());
							}
							else
							{
								totalFileSize += tmpDirRecord.ExtentSize;
								numberOfFiles++;
							}
							if (!directories.ContainsKey(currentPath))
								directories.Add(currentPath, new List<DirectoryRecord>());
							directories[currentPath].Add(tmpDirRecord);
							tmpDirRecord.parent = currentRecord;
							currentRecord.children.Add(tmpDirRecord);
						}
						index += recordLength;
					}
					else index++;
				}

				// Pushing in reverse order makes the subfolders come off the stack in their
				// on-disc order.
				for (int i = subDirectoryRecords.Count - 1; i >= 0; i--)
				{
					DirectoryRecord subDirectoryRecord = subDirectoryRecords[i];
					string nextDirectoryPath = Path.Combine(currentPath, subDirectoryRecord.Name);
					pending.Push(new KeyValuePair<string, DirectoryRecord>(nextDirectoryPath, subDirectoryRecord));
				}
			}
		}

		/// <summary>
		/// Check that an extent lies within the image
		/// </summary>
		/// <param name="extent">the extent location in sectors</param>
		/// <param name="extentSize">the extent size in bytes</param>
		/// <exception cref="DiscImageReaderException">if the extent lies outside the image</exception>
		private void ValidateExtent(long extent, long extentSize)
		{
			if (extent < preGap)
				throw new DiscImageReaderException("extent located before the pre gap");
			// Only the start sector is checked against the image length; an extent that starts
			// inside but runs past the end passes this check.
			if (extentSize > image.Length || (extent - preGap) * discSector.Size >= image.Length)
				throw new DiscImageReaderException("extent located outside the image");
		}

		/// <summary>
		/// Compute the path table
		/// </summary>
		Dictionary<string, DirectoryRecord> ComputePathTable(Dictionary<string, List<DirectoryRecord>> directories)
		{
			Dictionary<string, DirectoryRecord> pathTable = new Dictionary<string, DirectoryRecord> { { DirectoryRecord.ROOT_DIRECTORY_NAME, primaryVolumeDescriptor.RootDirectoryRecord } };
			foreach(var dir in directories)
			{
				// The root is in the table from the start, even when it holds only files; every
				// folder adds itself and its parent.
				foreach (var directory in dir.Value.FindAll(dr => dr.IsDirectory))
				{
					if (!pathTable.Keys.Contains(directory.ParentDirectory.FullPath))
						pathTable.Add(directory.ParentDirectory.FullPath, directory.ParentDirectory);
					if (!pathTable.Keys.Contains(directory.FullPath))
						pathTable.Add(directory.FullPath, directory);
				}
			}
			return pathTable;
		}

		#region IDisposable

		public virtual void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Dispose can be called more than once; only the first call closes the reader.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposed)
				return;
			if (disposing)
			{
				Close();
			}
			disposed = true;
		}
		#endregion

	}

	/// <summary>
	/// The DiscImageReaderException class error codes
	/// </summary>
	public class DiscImageReaderException : Exception
	{
		public DiscImageReaderException(string message) : base(string.Format("ISOReader Error: {0}", message)) { }

		public DiscImageReaderException(string message, Exception innerException) : base(string.Format("ISOReader Error: {0}", message), innerException) { }
	}
}
