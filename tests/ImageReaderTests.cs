/*
 * Tests the disc image reader against ISO9660 images that TestImages builds in memory. It covers
 * opening images with plain 2048-byte sectors and with raw Mode 1 sectors, listing folder paths,
 * finding records by absolute path, counting files and summing their sizes, refusing an image
 * without its volume descriptor, and reading the sync and mode of a raw frame header. Each test
 * opens its own reader over a MemoryStream, and the reader is disposed when the test ends.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using ImageReader.DiscSectors;
using ImageReader.ImageReader;
using ImageReader.ISO9660.DirectoryRecords;
using ImageReader.Stream;
using Xunit;

namespace Tests
{
    public class ImageReaderTests
    {
        /// <summary>
        /// All lookups in these tests start from this root name, because a path without it is
        /// refused with NotSupportedException.
        /// </summary>
        private static readonly string Root = DirectoryRecord.ROOT_DIRECTORY_NAME;
        /// <summary>
        /// This file sits two folders down, and DefaultFiles gives it 5000 bytes.
        /// </summary>
        private static readonly string NestedFile = Path.Combine(Root, "DATA", "SUB", "B.BIN");

        /// <summary>
        /// ParsePathTable is set in the initializer, so the option is already in place when Open
        /// reads the image. preGap is passed on as the LBA that the image's extents start from. The
        /// caller owns the returned reader and must dispose it.
        /// </summary>
        private static DiscImageReader Open(byte[] image, IDiscSector sector, uint preGap = 0, bool parsePathTable = false)
        {
            var reader = new DiscImageReader { ParsePathTable = parsePathTable };
            reader.Open(new MemoryStream(image), preGap, sector);
            return reader;
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void Open_ListsFolderPathsAndFindsTheirRecords(bool parsePathTable)
        {
            // The test runs once with the path table and once without it. Both runs must give the
            // same folders and the same records.
            using (var reader = Open(TestImages.BuildIso(0, TestImages.DefaultFiles()), new ISO9660Sector(), 0, parsePathTable))
            {
                var expected = new[] { Root, Path.Combine(Root, "DATA"), Path.Combine(Root, "DATA", "SUB") };
                // The paths are sorted ordinally, so the assertion does not depend on the order
                // the reader lists them in.
                Assert.Equal(expected, reader.Paths.OrderBy(p => p, StringComparer.Ordinal));
                Assert.True(reader.GetDirectoryRecord(expected[2]).IsDirectory);
                Assert.Equal(5000u, reader.GetDirectoryRecord(NestedFile).ExtentSize);
                // Asking for a name that does not exist in an existing folder gives null, not an
                // exception.
                Assert.Null(reader.GetDirectoryRecord(Path.Combine(Root, "NOPE")));
                Assert.False(reader.PathExist(Path.Combine(Root, "DATA", "NOPE")));
            }
        }

        [Fact]
        public void Open_CountsFilesAndFindsNestedRecord_RejectsRelativePath()
        {
            using (var reader = Open(TestImages.BuildIso(0, TestImages.DefaultFiles()), new ISO9660Sector()))
            {
                // DefaultFiles holds three files, and the count leaves out the three folders
                // (root, DATA and DATA/SUB).
                Assert.Equal(3u, reader.NumberOfFiles);
                // The expected total is 3000 + 23 + 5000 = 8023 bytes.
                Assert.Equal((ulong)TestImages.DefaultFiles().Values.Sum(f => f.Length), reader.TotalFileSize);
                var record = reader.GetDirectoryRecord(NestedFile);
                Assert.Equal(5000u, record.ExtentSize);
                Assert.Equal(TestImages.FileDate, record.RecordingDateTime);
                Assert.Throws<NotSupportedException>(() => reader.GetDirectoryRecord(Path.Combine("DATA", "A.TXT")));
            }
            // Three files of 3 GiB each, as a DVD image may hold: the total passes 4 GiB
            var image = TestImages.BuildIso(0, TestImages.DefaultFiles());
            // Each file identifier is found as ASCII text in the image. ASCII decoding gives one
            // char per byte, so the index is also a byte offset. A record has 33 bytes before its
            // identifier, so index − 33 + 10 is the record's size field. That field is overwritten
            // with 3 << 30 = 3,221,225,472 bytes, and the total, 9 << 30, only matches if the sum
            // does not wrap at 32 bits.
            foreach (var name in new[] { "1ST_READ.BIN;1", "A.TXT;1", "B.BIN;1" })
                BitConverter.GetBytes(3u << 30).CopyTo(image, Encoding.ASCII.GetString(image).IndexOf(name, StringComparison.Ordinal) - 33 + 10);
            using (var reader = Open(image, new ISO9660Sector()))
                Assert.Equal(9ul << 30, reader.TotalFileSize);
        }

        [Fact]
        public void Open_Mode1RawWithPreGap_ReadsNestedFileContent()
        {
            var files = TestImages.DefaultFiles();
            // The extents are built to start at LBA 45000 and are then wrapped in 2352-byte raw
            // sectors. The reader is given the same 45000, so it can map the extents back to
            // sectors in the stream.
            var image = new MemoryStream(TestImages.ToMode1Raw(TestImages.BuildIso(45000, files)));
            using (var reader = new DiscImageReader())
            {
                reader.Open(image, 45000, new CDROMMode1RawSector());
                var record = reader.GetDirectoryRecord(NestedFile);
                var content = new byte[record.ExtentSize];
                // Subtracting the pre-gap turns the record's absolute extent into a sector index
                // within the stream. A single Read must then return all 5000 bytes for the
                // comparison to pass.
                new DiscSectorStream(image, new CDROMMode1RawSector(), record.Extent - 45000, record.ExtentSize, false).Read(content, 0, content.Length);
                Assert.Equal(files["DATA/SUB/B.BIN"], content);
            }
        }

        [Fact]
        public void Open_WithoutCD001_Throws_ThenReaderOpensValidImage()
        {
            var iso = TestImages.BuildIso(0, TestImages.DefaultFiles());
            var bad = (byte[])iso.Clone();
            // Zeroing sector 16 removes the primary volume descriptor and its CD001 mark.
            Array.Clear(bad, 16 * 2048, 2048);
            using (var reader = new DiscImageReader())
            {
                Assert.Throws<DiscImageReaderException>(() => reader.Open(new MemoryStream(bad), 0, new ISO9660Sector()));
                // The same reader opens a valid image right after the failed Open, so a failure
                // does not leave the reader unusable.
                reader.Open(new MemoryStream(iso), 0, new ISO9660Sector());
                Assert.Equal(DiscImageReaderStatus.OPENED, reader.Status);
            }
        }

        [Fact]
        public void GetDirectoryRecord_FindsFileOfRootWithoutFolders()
        {
            // With no folders, the root is the only directory and the only path table entry.
            var files = new Dictionary<string, byte[]> { { "ONLY.BIN", TestImages.Bytes(100, 5) } };
            using (var reader = Open(TestImages.BuildIso(0, files), new ISO9660Sector()))
            {
                var record = reader.GetDirectoryRecord(Path.Combine(Root, "ONLY.BIN"));
                Assert.NotNull(record);
                Assert.Equal(100u, record.ExtentSize);
            }
        }

        /// <summary>
        /// The buffer is at + 16 bytes long. Bytes at..at+11 hold the sync pattern: 00, ten 0xFF
        /// bytes, then 00. The mode byte is at at + 15, and the three address bytes stay zero.
        /// </summary>
        private static byte[] Header(byte mode, int at)
        {
            var buffer = new byte[at + 16];
            for (int i = 1; i < 11; i++) buffer[at + i] = 0xFF;
            buffer[at + 15] = mode;
            return buffer;
        }

        [Fact]
        public void ToCDROMFrameHeader_ReadsModeAtStartIndex_RejectsBadSync()
        {
            Assert.Equal(CDROMDataModeType.MODE1_RAW, CDROMFrameHeaderConverter.ToCDROMFrameHeader(Header(1, 0), 0));
            // The header starts at offset 5 here, so this call checks that the start index is
            // honoured.
            Assert.Equal(CDROMDataModeType.MODE2_RAW, CDROMFrameHeaderConverter.ToCDROMFrameHeader(Header(2, 5), 5));
            var bad = Header(1, 0);
            // Clearing one of the 0xFF sync bytes makes the header invalid.
            bad[3] = 0;
            Assert.Throws<FormatException>(() => CDROMFrameHeaderConverter.ToCDROMFrameHeader(bad, 0));
        }
    }
}
