using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Tests
{
    /// <summary>
    /// Builds small disc images in code: an ISO9660 file system, raw Mode 1 sectors, a boot
    /// sector (IP) and a three-track .gdi disc.
    /// </summary>
    internal static class TestImages
    {
        public static readonly DateTime FileDate = new DateTime(2001, 2, 3, 4, 5, 6);
        public const string ProductCrc = "4CFD"; // CRC of "T-12345   V1.000"

        /// <summary>
        /// The files of the test file system: a root file, a folder and a nested folder.
        /// </summary>
        public static Dictionary<string, byte[]> DefaultFiles()
        {
            return new Dictionary<string, byte[]>
            {
                { "1ST_READ.BIN", Bytes(3000, 1) },
                { "DATA/A.TXT", Encoding.ASCII.GetBytes("hello AIP Ver1.04 world") },
                { "DATA/SUB/B.BIN", Bytes(5000, 7) },
            };
        }

        public static byte[] Bytes(int length, int seed)
        {
            return Enumerable.Range(0, length).Select(i => (byte)(i * seed + seed)).ToArray();
        }

        /// <summary>
        /// An ISO9660 image of 2048-byte sectors whose extents start at baseLba; its first 16
        /// sectors hold systemArea (e.g. an IP). Folders come from the file paths.
        /// </summary>
        public static byte[] BuildIso(uint baseLba, Dictionary<string, byte[]> files, byte[] systemArea = null)
        {
            var dirs = new List<string> { "" };
            foreach (var path in files.Keys)
                for (var d = Path.GetDirectoryName(path).Replace('\\', '/'); d != "" && !dirs.Contains(d); d = Path.GetDirectoryName(d).Replace('\\', '/'))
                    dirs.Add(d);
            dirs = dirs.OrderBy(d => d.Count(c => c == '/') + (d == "" ? 0 : 1)).ThenBy(d => d, StringComparer.Ordinal).ToList();
            var dirSector = dirs.ToDictionary(d => d, d => 19 + dirs.IndexOf(d));
            var fileSector = new Dictionary<string, int>();
            int next = 19 + dirs.Count;
            foreach (var f in files) { fileSector[f.Key] = next; next += (f.Value.Length + 2047) / 2048; }

            var image = new byte[next * 2048];
            if (systemArea != null) Array.Copy(systemArea, image, systemArea.Length);
            int pvd = 16 * 2048;
            image[pvd] = 1; Encoding.ASCII.GetBytes("CD001").CopyTo(image, pvd + 1); image[pvd + 6] = 1;
            image[17 * 2048] = 0xFF; Encoding.ASCII.GetBytes("CD001").CopyTo(image, 17 * 2048 + 1);

            var pathTable = new List<byte>();
            foreach (var d in dirs)
            {
                var id = d == "" ? new byte[] { 0 } : Encoding.ASCII.GetBytes(Path.GetFileName(d));
                pathTable.Add((byte)id.Length); pathTable.Add(0);
                pathTable.AddRange(BitConverter.GetBytes((uint)(baseLba + dirSector[d])));
                pathTable.AddRange(BitConverter.GetBytes((ushort)(d == "" ? 1 : dirs.IndexOf(Parent(d)) + 1)));
                pathTable.AddRange(id);
                if (id.Length % 2 == 1) pathTable.Add(0);
            }
            pathTable.CopyTo(image, 18 * 2048);
            BitConverter.GetBytes((uint)pathTable.Count).CopyTo(image, pvd + 132);
            BitConverter.GetBytes(baseLba + 18).CopyTo(image, pvd + 140);
            Record(image, pvd + 156, new byte[] { 0 }, baseLba + (uint)dirSector[""], 2048, true);

            foreach (var d in dirs)
            {
                int at = dirSector[d] * 2048;
                at += Record(image, at, new byte[] { 0 }, baseLba + (uint)dirSector[d], 2048, true);
                at += Record(image, at, new byte[] { 1 }, baseLba + (uint)dirSector[d == "" ? "" : Parent(d)], 2048, true);
                foreach (var sub in dirs.Where(s => s != "" && Parent(s) == d))
                    at += Record(image, at, Encoding.ASCII.GetBytes(Path.GetFileName(sub)), baseLba + (uint)dirSector[sub], 2048, true);
                foreach (var f in files.Where(f => Parent(f.Key) == d))
                    at += Record(image, at, Encoding.ASCII.GetBytes(Path.GetFileName(f.Key) + ";1"), baseLba + (uint)fileSector[f.Key], (uint)f.Value.Length, false);
            }
            foreach (var f in files) f.Value.CopyTo(image, fileSector[f.Key] * 2048);
            return image;
        }

        private static string Parent(string path)
        {
            return Path.GetDirectoryName(path).Replace('\\', '/');
        }

        private static int Record(byte[] image, int at, byte[] id, uint extent, uint size, bool directory)
        {
            int length = 33 + id.Length + (id.Length % 2 == 0 ? 1 : 0);
            image[at] = (byte)length;
            BitConverter.GetBytes(extent).CopyTo(image, at + 2);
            BitConverter.GetBytes(size).CopyTo(image, at + 10);
            new byte[] { (byte)(FileDate.Year - 1900), (byte)FileDate.Month, (byte)FileDate.Day, (byte)FileDate.Hour, (byte)FileDate.Minute, (byte)FileDate.Second, 0 }.CopyTo(image, at + 18);
            image[at + 25] = (byte)(directory ? 2 : 0);
            image[at + 32] = (byte)id.Length;
            id.CopyTo(image, at + 33);
            return length;
        }

        /// <summary>
        /// 2048-byte sectors as raw 2352-byte Mode 1 sectors (sync, header, data, zero EDC/ECC),
        /// padded to at least minSectors sectors.
        /// </summary>
        public static byte[] ToMode1Raw(byte[] iso, int minSectors = 0)
        {
            int sectors = Math.Max(iso.Length / 2048, minSectors);
            var raw = new byte[sectors * 2352];
            for (int s = 0; s < sectors; s++)
            {
                int at = s * 2352;
                for (int i = 1; i < 11; i++) raw[at + i] = 0xFF;
                raw[at + 15] = 1;
                if (s * 2048 < iso.Length) Array.Copy(iso, s * 2048, raw, at + 16, 2048);
            }
            return raw;
        }

        /// <summary>
        /// A boot sector (IP) with its fields, CRC and, unless tocSizes is null, a TOC whose
        /// high-density tracks have these sizes in sectors.
        /// </summary>
        public static byte[] BuildIp(int[] tocSizes, string crc = ProductCrc, string area = "JUE     ", string peripherals = "0000011")
        {
            var ip = new byte[0x8000];
            Action<int, string> put = (at, s) => Encoding.ASCII.GetBytes(s).CopyTo(ip, at);
            put(0x00, "SEGA SEGAKATANA SEGA ENTERPRISES" + crc + " GD-ROM1/1  " + area + peripherals);
            put(0x3F, " T-12345   V1.00020011224        1ST_READ.BIN    TEST COMPANY    TEST GAME");
            for (int i = 0x80 + 9; i < 0x100; i++) ip[i] = 0x20;
            if (tocSizes != null)
            {
                put(0x100, "TOC1");
                for (int i = 0; i < 97; i++) BitConverter.GetBytes(0xFFFFFFFF).CopyTo(ip, 0x104 + i * 4);
                int fad = 45150;
                for (int i = 0; i < tocSizes.Length; i++, fad += tocSizes[i - 1])
                    BitConverter.GetBytes(0x41000000 | fad).CopyTo(ip, 0x104 + i * 4);
                BitConverter.GetBytes(0x41000000 | fad).CopyTo(ip, 0x104 + 99 * 4);
            }
            return ip;
        }

        /// <summary>
        /// A .gdi disc in a new folder: track01 data (a small ISO) and track02 audio in the
        /// single-density area, track03 data at LBA 45000 holding the IP and the file system.
        /// </summary>
        /// <returns>the path of disc.gdi</returns>
        public static string BuildGdi(Dictionary<string, byte[]> files = null, byte[] ip = null)
        {
            string dir = NewFolder();
            File.WriteAllBytes(Path.Combine(dir, "track01.bin"), ToMode1Raw(BuildIso(0, new Dictionary<string, byte[]>()), 300));
            File.WriteAllBytes(Path.Combine(dir, "track02.raw"), Bytes(300 * 2352, 3));
            File.WriteAllBytes(Path.Combine(dir, "track03.bin"), ToMode1Raw(BuildIso(45000, files ?? DefaultFiles(), ip ?? BuildIp(new[] { 300 })), 300));
            string gdi = Path.Combine(dir, "disc.gdi");
            File.WriteAllText(gdi, "3\n1 0 4 2352 track01.bin 0\n2 450 0 2352 track02.raw 0\n3 45000 4 2352 track03.bin 0\n");
            return gdi;
        }

        public static string NewFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "gdtests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }
    }
}
