using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using SEGATools.DiscFileSystem;
using SEGATools.UserProcess;

namespace SEGATools.GDEmu {
	/// <summary>
	/// Exports a disc into a folder in the layout that GDEmu reads: disc.gdi and each track as
	/// trackNN.bin (data) or trackNN.raw (audio), NN being its two-digit index
	/// </summary>
	public class GDEmuConverter : UserProcessBase {
		private static readonly String GDI_FILE_NAME = "disc.gdi";

		/// <summary>
		/// Export the disc into outputPath, asking first if some of its files exist
		/// </summary>
		public void ConvertAsync(IDiscFileSystem disc, String outputPath, Guid taskId) {
			StartTask(taskId, id => Convert(disc, outputPath, id));
		}

		private void Convert(IDiscFileSystem disc, String outputPath, Guid taskId) {
			List<IDiscTrack> tracks = disc.Sessions.SelectMany(session => session.Tracks).ToList();
			List<String> outputFiles = tracks.Select(track => Path.Combine(outputPath, GetTrackFileName(track))).ToList();
			String gdiFile = Path.Combine(outputPath, GDI_FILE_NAME);

			String[] existingFiles = outputFiles.Concat(new String[] { gdiFile }).Where(File.Exists).Select(Path.GetFileName).ToArray();
			if(existingFiles.Length > 0 && !WaitForUserConsent(taskId, new UserProcessWaitingForUserConsentFileConflictEventArgs(
					"GDEmuExporterFileConflictQuestionTitle", "GDEmuExporterFileConflictQuestionContent", existingFiles))) {
				return;
			}

			NotifyUpdateUIView(taskId, UserProcessUpdateUIViewEventArgs.UserProgressUIStyle.TWO_BARS_WITH_PERCENTAGE);
			Int64 totalSize = tracks.Sum(track => track.Length);
			Int64 totalCopied = 0;
			StringBuilder gdi = new StringBuilder().Append(tracks.Count).Append("\n");
			for(Int32 i = 0; i < tracks.Count; i++) {
				IDiscTrack track = tracks[i];
				SetResourceName(taskId, track.FileName);
				using(Stream input = track.FileInputStream)
				using(FileStream output = File.Create(outputFiles[i])) {
					if(!CopyWithProgress(taskId, input, output, track.Length, ref totalCopied, totalSize, track.FileName, outputFiles[i])) {
						return;
					}
				}
				gdi.AppendFormat("{0} {1} {2} {3} {4} {5}\n", track.Index, track.LogicalBlockAddress, track.TrackData == TrackModeType.Cdrom ? 4 : 0,
					track.TrackSector.Size, Path.GetFileName(outputFiles[i]), track.Offset);
			}
			SetResourceName(taskId, gdiFile);
			File.WriteAllText(gdiFile, gdi.ToString());
		}

		private static String GetTrackFileName(IDiscTrack track) {
			return String.Format("track{0:00}.{1}", track.Index, track.TrackData == TrackModeType.Cdrom ? "bin" : "raw");
		}
	}
}
