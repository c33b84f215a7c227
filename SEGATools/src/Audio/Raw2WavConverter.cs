using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using ImageReader.Stream;
using SEGATools.DiscFileSystem;
using SEGATools.UserProcess;

namespace SEGATools.Audio {
	/// <summary>
	/// Converts raw audio tracks (16-bit little-endian stereo samples at 44,100 Hz) into .wav
	/// files named after the track files
	/// </summary>
	public class Raw2WavConverter : UserProcessBase {
		private static readonly Int16 CHANNELS = 2;
		private static readonly Int32 SAMPLE_RATE = 44100;
		private static readonly Int16 BITS_PER_SAMPLE = 16;

		/// <summary>
		/// Convert each track into outputPath, e.g. track02.raw into track02.wav
		/// </summary>
		public void ConvertAsync(IList<IDiscTrack> tracks, String outputPath, Guid taskId) {
			StartTask(taskId, id => Convert(tracks, outputPath, id));
		}

		private void Convert(IList<IDiscTrack> tracks, String outputPath, Guid taskId) {
			NotifyUpdateUIView(taskId, UserProcessUpdateUIViewEventArgs.UserProgressUIStyle.TWO_BARS_WITH_PERCENTAGE);
			// The samples are the user data of the track's sectors.
			Int64 totalSize = tracks.Sum(track => track.Length / track.TrackSector.Size * track.TrackSector.DataLength);
			Int64 totalRead = 0;
			foreach(IDiscTrack track in tracks) {
				if(IsCancelled(taskId)) {
					return;
				}
				SetResourceName(taskId, track.FileName);
				String wavFileName = Path.Combine(outputPath, Path.GetFileNameWithoutExtension(track.FileName) + ".wav");
				using(DiscSectorStream input = new DiscSectorStream(track.FileInputStream, track.TrackSector))
				using(FileStream output = File.Create(wavFileName)) {
					WriteHeader(output, (UInt32)input.Length);
					if(!CopyWithProgress(taskId, input, output, input.Length, ref totalRead, totalSize, track.FileName, wavFileName)) {
						return;
					}
				}
			}
		}

		/// <summary>
		/// The RIFF/WAVE header of PCM samples
		/// </summary>
		private static void WriteHeader(Stream stream, UInt32 dataLength) {
			BinaryWriter output = new BinaryWriter(stream);
			Int16 blockAlign = (Int16)(CHANNELS * BITS_PER_SAMPLE / 8);
			output.Write(Encoding.ASCII.GetBytes("RIFF"));
			output.Write(36 + dataLength);
			output.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
			output.Write(16);
			output.Write((Int16)1);
			output.Write(CHANNELS);
			output.Write(SAMPLE_RATE);
			output.Write(SAMPLE_RATE * blockAlign);
			output.Write(blockAlign);
			output.Write(BITS_PER_SAMPLE);
			output.Write(Encoding.ASCII.GetBytes("data"));
			output.Write(dataLength);
			output.Flush();
		}
	}
}
