using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ImageReader.ISO9660.DirectoryRecords;
using ImageReader.Stream;
using SEGATools.DiscFileSystem;
using SEGATools.UserProcess;

namespace SEGATools.Disc {
	/// <summary>
	/// Extracts files and folders of a data track's file system into an output folder, keeping
	/// the folder names
	/// </summary>
	public class DiscExtractor : UserProcessBase {
		private readonly IDiscTrack dataTrack;

		/// <param name="dataTrack">the track holding the file system</param>
		public DiscExtractor(IDiscTrack dataTrack) {
			this.dataTrack = dataTrack;
		}

		/// <summary>
		/// Extract the records: a file, or a folder with all below it
		/// </summary>
		public void ExtractAsync(List<DirectoryRecord> records, String outputPath, Guid taskId) {
			StartTask(taskId, id => Extract(records, outputPath, id));
		}

		private void Extract(List<DirectoryRecord> records, String outputPath, Guid taskId) {
			NotifyUpdateUIView(taskId, UserProcessUpdateUIViewEventArgs.UserProgressUIStyle.TWO_BARS_WITH_PERCENTAGE);
			List<KeyValuePair<DirectoryRecord, String>> files = new List<KeyValuePair<DirectoryRecord, String>>();
			foreach(DirectoryRecord record in records) {
				AddRecord(record, outputPath, files, taskId);
			}
			Int64 totalSize = Math.Max(1L, files.Sum(file => (Int64)file.Key.ExtentSize));
			Int64 totalWritten = 0;
			using(Stream image = dataTrack.FileInputStream) {
				foreach(KeyValuePair<DirectoryRecord, String> file in files) {
					if(IsCancelled(taskId)) {
						return;
					}
					DirectoryRecord record = file.Key;
					SetResourceName(taskId, record.FullPath);
					using(DiscSectorStream input = new DiscSectorStream(image, dataTrack.TrackSector, record.Extent - dataTrack.LogicalBlockAddress, record.ExtentSize, false))
					using(FileStream output = File.Create(file.Value)) {
						NotifyProgressChanged(taskId, 0, (Int32)(totalWritten * 100 / totalSize), record.FullPath, file.Value);
						if(!CopyWithProgress(taskId, input, output, record.ExtentSize, ref totalWritten, totalSize, record.FullPath, file.Value)) {
							return;
						}
					}
				}
			}
		}

		/// <summary>
		/// Create the folders and list the files of a record with their output paths
		/// </summary>
		private void AddRecord(DirectoryRecord record, String outputPath, List<KeyValuePair<DirectoryRecord, String>> files, Guid taskId) {
			String path = Path.Combine(outputPath, record.Name);
			if(!record.IsDirectory) {
				files.Add(new KeyValuePair<DirectoryRecord, String>(record, path));
				return;
			}
			if(record.ParentDirectory == null) {
				path = outputPath;
			}
			SetResourceName(taskId, record.FullPath);
			Directory.CreateDirectory(path);
			foreach(DirectoryRecord child in record.children) {
				AddRecord(child, path, files, taskId);
			}
		}
	}
}
