using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using SEGATools.Binary;
using SEGATools.Encrypt;
using SEGATools.Scanner;
using SEGATools.UserProcess;
using Xunit;

namespace Tests
{
    public class DesAndScannerTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own folder; Dispose
        /// removes it.
        /// </summary>
        private readonly string dir = TestImages.NewFolder();

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        private string P(string name) => Path.Combine(dir, name);

        private UserProcessCompletedEventArgs Des(bool encrypt, string input, string output)
        {
            var tool = new DesEncryptDecryptTool();
            var key = DESKey.Parse("133457799BBCDFF1");
            // The cast gives the conditional one delegate type; two bare method groups have no
            // common type.
            return TaskTests.Run(tool, id => (encrypt ? (Action<string, string, DESKey, Guid>)tool.EncryptAsync : tool.DecryptAsync)(P(input), P(output), key, id));
        }

        [Fact]
        public void EncryptThenDecrypt_MatchesKnownVector_AndGivesFileBack()
        {
            // 8 + 70000 = 70008 bytes, a multiple of 8, so the file is whole DES blocks and must
            // come back unchanged.
            var plain = new byte[] { 0x01, 0x23, 0x45, 0x67, 0x89, 0xAB, 0xCD, 0xEF }.Concat(TestImages.Bytes(70000, 5)).ToArray();
            File.WriteAllBytes(P("plain"), plain);
            Assert.Null(Des(true, "plain", "enc").Error);
            Assert.Null(Des(false, "enc", "dec").Error);
            // Only the first block is checked against the known vector; the round trip covers the
            // rest.
            Assert.Equal("85-E8-13-54-0F-0A-B4-05", BitConverter.ToString(File.ReadAllBytes(P("enc")), 0, 8));
            Assert.Equal(plain, File.ReadAllBytes(P("dec")));
        }

        [Fact]
        public void BadKeyText_Throws_AndPartialBlockFile_EndsWithError()
        {
            // The key text must be exactly 16 hex digits: too short, a non-hex digit and a
            // trailing newline all fail.
            Assert.Throws<FormatException>(() => DESKey.Parse("133457799BBCDFF"));
            Assert.Throws<FormatException>(() => DESKey.Parse("133457799BBCDFFG"));
            Assert.Throws<FormatException>(() => DESKey.Parse("133457799BBCDFF1\n"));
            // 13 bytes is not a multiple of 8. The task must end with an error naming the input
            // file instead of throwing.
            File.WriteAllBytes(P("odd"), new byte[13]);
            var result = Des(true, "odd", "out");
            Assert.IsType<InvalidDataException>(result.Error);
            Assert.Equal(P("odd"), result.ResourceName);
        }

        internal static List<SEGALibrary> Scan(byte[] bytes)
        {
            var scanner = new FileScanner();
            Assert.Null(TaskTests.Run(scanner, id => scanner.ScanAsync("x.bin", new MemoryStream(bytes), id)).Error);
            return scanner.Libraries;
        }

        [Fact]
        public void Scan_FindsEachLibraryOnce_WithTypeAndVersion()
        {
            // AIP appears twice but is reported once, in order of first appearance.
            var libraries = Scan(Encoding.ASCII.GetBytes("hello AIP Ver1.04 world FMM Ver1.00 AIP Ver1.04"));
            var expected = new[] { "AIP 1.04 AIP", "FMM 1.00 FLASH_MEMORY_MANAGER" };
            Assert.Equal(expected, libraries.Select(l => l.Name + " " + l.Version + " " + l.GetLibraryType()));
        }

        [Fact]
        public void Scan_FindsMarkAcrossBufferBoundary()
        {
            var bytes = new byte[1048576 + 100];
            // Starting 5 bytes before the 1 MiB point splits the 11-byte mark 5/6 across a buffer
            // boundary, so it is found only if reads overlap or carry over.
            Encoding.ASCII.GetBytes("AIP Ver1.04").CopyTo(bytes, 1048576 - 5);
            Assert.Equal("AIP Ver1.04", Scan(bytes).Single().ToString());
        }
    }
}
