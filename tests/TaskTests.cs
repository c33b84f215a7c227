/*
 * Tests the background tasks on a .gdi disc built by TestImages. It covers extracting files from
 * the data track, converting the audio track to WAV, cancelling from a progress handler, and
 * exporting for GDEmu with and without an overwrite question. Disc loads the image through the
 * format plugins. Run makes the task's events run inline on the posting thread and waits for
 * completion. Every temporary folder is recorded and deleted in Dispose, which xUnit calls after
 * each test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using ImageReader.ImageReader;
using ImageReader.ISO9660.DirectoryRecords;
using SEGATools.Audio;
using SEGATools.Disc;
using SEGATools.DiscFileSystem;
using SEGATools.FileFormat;
using SEGATools.GDEmu;
using SEGATools.UserProcess;
using Xunit;

namespace Tests
{
    public class TaskTests : IDisposable
    {
        /// <summary>
        /// Folders created by this test instance, removed by Dispose.
        /// </summary>
        private readonly List<string> folders = new List<string>();

        // Starts a task raising its events inline, so a handler acts before the task goes on
        internal static UserProcessCompletedEventArgs Run(UserProcessBase task, Action<Guid> start)
        {
            UserProcessCompletedEventArgs result = null;
            var done = new ManualResetEvent(false);
            // The handler is attached before start so that a completion raised during start is not
            // missed.
            task.AsyncOperationCompleted += (sender, e) => { result = e; done.Set(); };
            var previous = SynchronizationContext.Current;
            // The inline context is current only while start runs. The finally block restores the
            // previous context even if start throws.
            SynchronizationContext.SetSynchronizationContext(new InlineContext());
            try
            {
                start(Guid.NewGuid());
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(previous);
            }
            // The wait gives up after 30 seconds and fails the test instead of hanging.
            Assert.True(done.WaitOne(30000), "the task did not complete");
            return result;
        }

        private class InlineContext : SynchronizationContext
        {
            /// <summary>
            /// The callback runs at once on the posting thread instead of being queued. A handler
            /// can therefore act, for example by cancelling or answering, before the task goes on.
            /// </summary>
            public override void Post(SendOrPostCallback d, object state) => d(state);
        }

        public void Dispose()
        {
            // Only folders that still exist are deleted, so a test may remove one itself.
            foreach (var dir in folders.Where(Directory.Exists))
                Directory.Delete(dir, true);
        }

        private string Folder()
        {
            folders.Add(TestImages.NewFolder());
            return folders.Last();
        }

        private IDiscFileSystem Disc(string gdi = null)
        {
            gdi = gdi ?? TestImages.BuildGdi();
            folders.Add(Path.GetDirectoryName(gdi));
            // Plugins are loaded from the folder of the test assembly.
            string plugIns = Path.GetDirectoryName(new Uri(typeof(TaskTests).Assembly.CodeBase).LocalPath);
            // The format is looked up with a name that only carries the .gdi extension. The real
            // path goes to the converter.
            return new ImageFileFormatLoader(plugIns).GetImageFileFormat("x.gdi").ImageFileConverter.ToDiscFileSystem(gdi);
        }

        /// <summary>
        /// Tracks from all sessions are flattened, so with BuildGdi index 0 is track01, 1 is the
        /// audio track02 and 2 is track03.
        /// </summary>
        private static List<IDiscTrack> Tracks(IDiscFileSystem disc) => disc.Sessions.SelectMany(s => s.Tracks).ToList();

        private static List<DirectoryRecord> Records(IDiscTrack track, params string[] paths)
        {
            using (var reader = new DiscImageReader())
            {
                // The track's LBA is passed as the pre-gap, so the reader can map the record
                // extents back into the track file.
                reader.Open(track.FileInputStream, track.LogicalBlockAddress, track.TrackSector);
                // Each path is prefixed with the root name, because the reader only takes absolute
                // paths. The records stay in use after the reader is disposed.
                return paths.Select(p => reader.GetDirectoryRecord(Path.Combine(DirectoryRecord.ROOT_DIRECTORY_NAME, p))).ToList();
            }
        }

        [Fact]
        public void Extract_FolderAndRootFile_KeepsFoldersAndBytes()
        {
            // track03 holds the file system at LBA 45000.
            var track = Tracks(Disc())[2];
            string output = Folder();
            var extractor = new DiscExtractor(track);
            Assert.Null(Run(extractor, id => extractor.ExtractAsync(Records(track, "DATA", "1ST_READ.BIN"), output, id)).Error);
            // Extracting the DATA folder plus the root file must recreate all three DefaultFiles
            // byte for byte, including DATA/SUB/B.BIN.
            foreach (var file in TestImages.DefaultFiles())
                Assert.Equal(file.Value, File.ReadAllBytes(Path.Combine(output, file.Key)));
        }

        [Fact]
        public void Extract_IntoUnwritableFolder_ReportsErrorWithRecordPath()
        {
            var track = Tracks(Disc())[2];
            // The output path is an existing file, so the extractor cannot write a folder there.
            string output = Path.Combine(Folder(), "file");
            File.WriteAllText(output, "");
            var records = Records(track, "DATA");
            var extractor = new DiscExtractor(track);
            var result = Run(extractor, id => extractor.ExtractAsync(records, output, id));
            Assert.IsAssignableFrom<IOException>(result.Error);
            // The error names the record that failed through its full path.
            Assert.Equal(records[0].FullPath, result.ResourceName);
        }

        [Fact]
        public void ConvertAudioTrack_WritesPcmWavHeaderAndRawSamples()
        {
            var track = Tracks(Disc())[1];
            string output = Folder();
            var converter = new Raw2WavConverter();
            Assert.Null(Run(converter, id => converter.ConvertAsync(new[] { track }, output, id)).Error);
            var wav = File.ReadAllBytes(Path.Combine(output, "track02.wav"));
            Assert.Equal("RIFFWAVEfmt ", Encoding.ASCII.GetString(wav, 0, 4) + Encoding.ASCII.GetString(wav, 8, 8));
            Assert.Equal("data", Encoding.ASCII.GetString(wav, 36, 4));
            Func<int, int> i16 = at => BitConverter.ToInt16(wav, at), i32 = at => BitConverter.ToInt32(wav, at);
            // The expected header values: the RIFF size is 36 + data, PCM format 1, 2 channels and
            // 44100 Hz. The byte rate is 44100 × 4 = 176400, block align is 4 and there are 16
            // bits per sample. Data is 300 × 2352 = 705600 bytes, so the RIFF size is 705636.
            Assert.Equal(new[] { 36 + 300 * 2352, 1, 2, 44100, 176400, 4, 16, 300 * 2352 }, new[] { i32(4), i16(20), i16(22), i32(24), i32(28), i16(32), i16(34), i32(40) });
            // The raw samples follow the 44-byte header unchanged.
            Assert.Equal(File.ReadAllBytes(track.FileName), wav.Skip(44).ToArray());
        }

        [Fact]
        public void CancelAsync_FromFirstProgress_StopsAtNextBlockAsCancelled()
        {
            var track = Tracks(Disc())[1];
            string output = Folder();
            var converter = new Raw2WavConverter();
            int progressEvents = 0;
            // UserState carries the task id, which is passed back to CancelAsync.
            converter.AsyncOperationProgressChanged += e => { progressEvents++; converter.CancelAsync((Guid)e.UserState); };
            var result = Run(converter, id => converter.ConvertAsync(new[] { track, track }, output, id));
            Assert.True(result.Cancelled);
            // Exactly one progress event and a file of header plus 65536 bytes show that the
            // cancel takes effect once the first 64 KiB block has been written.
            Assert.Equal(1, progressEvents);
            Assert.Equal(44 + 64 * 1024, new FileInfo(Path.Combine(output, "track02.wav")).Length);
        }

        [Fact]
        public void GDEmuExport_ReopensWithSameTracks_WithoutQuestion()
        {
            var disc = Disc();
            string output = Folder();
            var converter = new GDEmuConverter();
            bool asked = false;
            // Setting ResetEvent releases the task if it asks anything. The flag must stay false
            // when the output folder is empty.
            converter.AsyncOperationWaitForUserConsent += e => { asked = true; e.ResetEvent.Set(); };
            Assert.Null(Run(converter, id => converter.ConvertAsync(disc, output, id)).Error);
            var copy = Tracks(Disc(Path.Combine(output, "disc.gdi")));
            Assert.False(asked);
            // The exported disc.gdi is reopened, and its tracks must match the source in index,
            // LBA and data kind.
            Assert.Equal(Tracks(disc).Select(t => (t.Index, t.LogicalBlockAddress, t.TrackData)), copy.Select(t => (t.Index, t.LogicalBlockAddress, t.TrackData)));
        }

        [Fact]
        public void GDEmuExport_AsksWhenDiscGdiExists_OverwritesOrCancels()
        {
            var disc = Disc();
            // The first pass answers by overwriting, and the second cancels from inside the
            // question handler.
            foreach (bool cancel in new[] { false, true })
            {
                string gdi = Path.Combine(Folder(), "disc.gdi");
                File.WriteAllText(gdi, "old");
                var converter = new GDEmuConverter();
                Guid task = Guid.Empty;
                string[] question = null;
                converter.AsyncOperationWaitForUserConsent += e =>
                {
                    question = e.QuestionContentArgs;
                    if (cancel)
                        converter.CancelAsync(task);
                    // ResetEvent is set in both passes so the waiting task resumes and then sees
                    // whether it was cancelled.
                    e.ResetEvent.Set();
                };
                // task is assigned inside the start lambda, so the handler can cancel the id the
                // task was started with.
                var result = Run(converter, id => converter.ConvertAsync(disc, Path.GetDirectoryName(gdi), task = id));
                Assert.Equal(new[] { "disc.gdi" }, question);
                Assert.Equal(cancel, result.Cancelled);
                // On overwrite, the first line is the track count 3 written by the export. On
                // cancel, the old text stays.
                Assert.Equal(cancel ? "old" : "3", File.ReadAllText(gdi).Split('\n')[0]);
            }
        }
    }
}
