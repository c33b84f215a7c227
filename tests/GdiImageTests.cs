using System;
using System.IO;
using System.Linq;
using ImageReader.DiscSectors;
using SEGATools.DiscFileSystem;
using SEGATools.FileFormat;
using Xunit;

namespace Tests
{
    public class GdiImageTests
    {
        /// <summary>
        /// Header line is the track count. Each line gives index, start sector, type (4 data, 0
        /// audio), sector size, file and offset. Sector 45000 starts the second session.
        /// </summary>
        private const string Text = "3\n1 0 4 2352 track01.bin 0\n2 450 0 2352 track02.raw 0\n3 45000 4 2352 track03.bin 0\n";

        private static IDiscFileSystem Open(string gdi)
        {
            // CodeBase is a URI. LocalPath turns it into the test folder, where the image plug-ins
            // are loaded from.
            string folder = Path.GetDirectoryName(new Uri(typeof(GdiImageTests).Assembly.CodeBase).LocalPath);
            return new ImageFileFormatLoader(folder).GetImageFileFormat("x.gdi").ImageFileConverter.ToDiscFileSystem(gdi);
        }

        private static Action<string> Edit(string file, Func<byte[], byte[]> change)
        {
            // Rewrites a file already placed in the built image folder, after BuildGdi and before
            // opening.
            return dir => File.WriteAllBytes(Path.Combine(dir, file), change(File.ReadAllBytes(Path.Combine(dir, file))));
        }

        private static Action<string> Gdi(string text)
        {
            return dir => File.WriteAllText(Path.Combine(dir, "disc.gdi"), text);
        }

        [Fact]
        public void LoadedPlugIn_OpensGdiAsTwoSessions()
        {
            string gdi = TestImages.BuildGdi();
            var disc = Open(gdi);
            var tracks = disc.Sessions.SelectMany(s => s.Tracks).ToList();
            // Tracks 1 and 2 lie below sector 45000 and form the first session; track 3 forms the
            // second.
            Assert.Equal(new[] { 2, 1 }, disc.Sessions.Select(s => s.Tracks.Count));
            Assert.Equal(new[] { 1, 2, 3 }, tracks.Select(t => t.Index));
            Assert.Equal(new uint[] { 0, 450, 45000 }, tracks.Select(t => t.LogicalBlockAddress));
            Assert.Equal(new[] { TrackModeType.Cdrom, TrackModeType.Audio, TrackModeType.Cdrom }, tracks.Select(t => t.TrackData).ToArray());
            Assert.Equal(new[] { typeof(CDROMMode1RawSector), typeof(RawSector), typeof(CDROMMode1RawSector) }, tracks.Select(t => t.TrackSector.GetType()));
            Assert.Equal(new[] { disc.Sessions[0], disc.Sessions[0], disc.Sessions[1] }, tracks.Select(t => t.Session));
            Assert.Same(tracks[0], disc.Sessions[0].FirstDataTrack);
            Assert.Same(tracks[2], disc.Sessions[1].FirstDataTrack);
            // Reached only when every assert passes; a failing run leaves its folder behind.
            Directory.Delete(Path.GetDirectoryName(gdi), true);
        }

        [Fact]
        public void Validator_RejectsEachBrokenRule()
        {
            // Each case sets either a boot sector or a file change, and names the message part it
            // must raise.
            var cases = new (byte[] ip, Action<string> change, string message)[]
            {
                (null, Gdi("x" + Text.Substring(1)), "Wrong track index at line 1"),
                (null, Gdi("4" + Text.Substring(1)), "doesn't match: expected 4, got 3"),
                (null, Gdi(Text.Replace("2 450 0", "2 450 7")), "Unable to parse track at line 3"),
                (null, Gdi(Text.Replace("track02.raw", "track09.raw")), "File missing: "),
                (null, Edit("track02.raw", b => b.Take(b.Length - 1).ToArray()), "Invalid track size: track02.raw must be at least 300 sectors"),
                (null, Edit("track02.raw", b => b.Take(299 * 2352).ToArray()), "Invalid track size: track02.raw must be at least 300 sectors"),
                (TestImages.BuildIp(new[] { 150, 150 }), null, "boot sector indicates 2 tracks whereas the High Density contains 1"),
                (TestImages.BuildIp(new[] { 301 }), null, "track03.bin must be 301 sectors long"),
                (TestImages.BuildIp(null), null, "does not contain a valid TOC"),
                (null, Edit("track03.bin", b => { b[16 + 15] = (byte)'_'; return b; }), "track03.bin does not contain a valid boot sector"),
                (null, Gdi(Text.Replace("3 45000", "4 45000")), "track with index 3 is missing"),
                (null, Gdi(Text.Replace("2 450", "2 451")), "tracks track01.bin and track02.raw are not continuous"),
                (null, Gdi(Text.Replace("2 450", "2 449")), "track track01.bin overlaps track track02.raw"),
            };
            foreach (var c in cases)
            {
                // Each case builds a fresh image so one case's edits never reach the next.
                string gdi = TestImages.BuildGdi(null, c.ip);
                c.change?.Invoke(Path.GetDirectoryName(gdi));
                var ex = Record.Exception(() => Open(gdi));
                // The failure text shows the expected message and the actual exception, which may
                // be null.
                Assert.True(ex is DiscFormatException && ex.Message.Contains(c.message), c.message + " <> " + ex);
                Directory.Delete(Path.GetDirectoryName(gdi), true);
            }
        }
    }
}
