using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using SEGATools.Binary;
using SEGATools.UserProcess;

namespace SEGATools.Scanner {
	/// <summary>
	/// Scans the bytes of a file for the marks of the known SEGA libraries, e.g. "AIP Ver1.03"
	/// </summary>
	public class FileScanner : UserProcessBase {
		private static readonly Int32 BUFFER_SIZE = 1024 * 1024;
		/// <summary>
		/// Kept from one buffer to the next, so that a mark across two buffers is found
		/// </summary>
		private static readonly Int32 OVERLAP_SIZE = 32;
		private static readonly Regex MARK_REGEX = new Regex(String.Format(@"({0}) Ver(\d)\.(\d\d)",
			String.Join("|", SEGALibrary.KNOWN_LIBRARIES.Keys.Select(Regex.Escape))));
		private static readonly Encoding LATIN1 = Encoding.GetEncoding(28591);

		/// <summary>
		/// The libraries found by the last scan
		/// </summary>
		public List<SEGALibrary> Libraries { get; private set; }

		public FileScanner() {
			Libraries = new List<SEGALibrary>();
		}

		/// <summary>
		/// Scan the stream, which is disposed at the end
		/// </summary>
		/// <param name="inputName">the name of the scanned file</param>
		public void ScanAsync(String inputName, Stream input, Guid taskId) {
			StartTask(taskId, id => Scan(inputName, input, id));
		}

		private void Scan(String inputName, Stream input, Guid taskId) {
			SetResourceName(taskId, inputName);
			NotifyUpdateUIView(taskId, UserProcessUpdateUIViewEventArgs.UserProgressUIStyle.ONE_BAR_WITH_PERCENTAGE);
			List<SEGALibrary> libraries = new List<SEGALibrary>();
			using(input) {
				byte[] buffer = new byte[BUFFER_SIZE + OVERLAP_SIZE];
				Int32 kept = 0;
				Int64 scanned = 0;
				for(Int32 read; (read = input.Read(buffer, kept, BUFFER_SIZE)) > 0; ) {
					if(IsCancelled(taskId)) {
						return;
					}
					Int32 length = kept + read;
					foreach(Match match in MARK_REGEX.Matches(LATIN1.GetString(buffer, 0, length))) {
						SEGALibrary library = new SEGALibrary(match.Groups[1].Value,
							new SEGALibraryVersion(Int32.Parse(match.Groups[2].Value), Int32.Parse(match.Groups[3].Value)));
						if(!libraries.Any(found => found.ToString().Equals(library.ToString()))) {
							libraries.Add(library);
						}
					}
					kept = Math.Min(OVERLAP_SIZE, length);
					Array.Copy(buffer, length - kept, buffer, 0, kept);
					scanned += read;
					NotifyProgressChanged(taskId, (Int32)(scanned * 100 / Math.Max(1L, input.Length)), 0, inputName, String.Empty);
				}
			}
			Libraries = libraries;
		}
	}
}
