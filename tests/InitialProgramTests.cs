/*
 * Tests reading a boot sector (IP) with InitialProgramConverter, and the rounding choice the
 * general settings viewer makes from the libraries it is given. The IP bytes come from
 * TestImages.BuildIp, with the CRC, area and peripheral strings varied. The viewer's radio buttons
 * are private, so they are read through reflection.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Windows.Forms;
using SEGATools.Binary;
using SEGATools.Security;
using Xunit;

namespace Tests
{
    public class InitialProgramTests
    {
        [Fact]
        public void ToInitialProgram_ReadsFieldsFlagsAndCrc()
        {
            // The IP is copied in at offset 5, which leaves exactly 0x8000 bytes after the start
            // index. This checks both that the offset is honoured and that this length is enough.
            var buffer = new byte[0x8000 + 5];
            TestImages.BuildIp(null).CopyTo(buffer, 5);
            var ip = InitialProgramConverter.ToInitialProgram(buffer, 5);
            Assert.Equal("SEGA SEGAKATANA ", ip.HardwareID);
            Assert.Equal("SEGA ENTERPRISES", ip.MakerID);
            Assert.Equal("T-12345", ip.ProductID.Trim());
            Assert.Equal("V1.000", ip.ProductVersion);
            // The eight-digit date text 20011224 in the IP becomes 24 December 2001.
            Assert.Equal(new DateTime(2001, 12, 24), ip.ReleaseDate);
            Assert.Equal("1ST_READ.BIN", ip.MainBinary.Trim());
            Assert.Equal("TEST COMPANY", ip.CompanyName.Trim());
            Assert.Equal("TEST GAME", ip.SoftwareName.Trim());
            Assert.Equal("GD-ROM1/1", ip.DeviceInformation.Trim());
            Assert.Equal(TestImages.ProductCrc, ip.CRC);
            Assert.True(ip.IsCRCValid);
            Assert.Equal(new[] { true, true, true, true, true }, new[] { ip.SupportJapanArea, ip.SupportUsaArea, ip.SupportEuropeArea, ip.UseWindowsCE, ip.SupportVga });

            // The stored CRC "1234" does not match, so IsCRCValid is false. ComputedCRC is still
            // the value worked out from the product fields. The area "J E" drops the USA, and the
            // last peripheral digit going from 1 to 0 turns only UseWindowsCE off.
            var other = InitialProgramConverter.ToInitialProgram(TestImages.BuildIp(null, "1234", "J E     ", "0000010"), 0);
            Assert.False(other.IsCRCValid);
            Assert.Equal(TestImages.ProductCrc, other.ComputedCRC);
            Assert.Equal(new[] { true, false, true, false, true }, new[] { other.SupportJapanArea, other.SupportUsaArea, other.SupportEuropeArea, other.UseWindowsCE, other.SupportVga });
        }

        [Fact]
        public void ToInitialProgram_RejectsShortBufferAndWrongHardwareId()
        {
            var ip = TestImages.BuildIp(null);
            // Starting at 1 leaves only 0x7FFF bytes, one short of a full IP.
            Assert.Throws<ArgumentOutOfRangeException>(() => InitialProgramConverter.ToInitialProgram(ip, 1));
            // Byte 15 is the last character (a space) of "SEGA SEGAKATANA ". Changing it makes the
            // hardware ID wrong.
            ip[15] = (byte)'_';
            Assert.Throws<FormatException>(() => InitialProgramConverter.ToInitialProgram(ip, 0));
        }

        [Fact]
        public void Viewer_ChoosesRoundingFromAipVersionAndFlashManager()
        {
            var ip = InitialProgramConverter.ToInitialProgram(TestImages.BuildIp(null), 0);
            // The libraries come from a scan of the main binary, as the program joins them
            var cases = new (List<SEGALibrary> libraries, bool roundZero)[]
            {
                (new List<SEGALibrary> { SEGALibrary.AIP_103 }, true),
                (DesAndScannerTests.Scan(Encoding.ASCII.GetBytes("x AIP Ver1.04 x")), false),
                (DesAndScannerTests.Scan(Encoding.ASCII.GetBytes("x AIP Ver1.04 x FMM Ver1.00 x")), true),
            };
            // One viewer is reused for all three cases. Both buttons are checked after each load,
            // so every load must set the rounding again: zero for AIP 1.03, nearest for AIP 1.04
            // alone, and zero again when FMM 1.00 is present.
            using (var viewer = new InitialProgramGeneralSettingsViewer())
            {
                foreach (var c in cases)
                {
                    viewer.LoadInitialProgram(new InitialProgramExtended(ip, c.libraries));
                    Assert.Equal(c.roundZero, Radio(viewer, "rbSegaLibraryRoundZero").Checked);
                    Assert.Equal(!c.roundZero, Radio(viewer, "rbSegaLibraryRoundNearest").Checked);
                }
            }
        }

        /// <summary>
        /// The radio button is looked up by the name of its private instance field, so renaming the
        /// field breaks this helper.
        /// </summary>
        private static RadioButton Radio(InitialProgramGeneralSettingsViewer viewer, string name)
        {
            return (RadioButton)typeof(InitialProgramGeneralSettingsViewer).GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(viewer);
        }
    }
}
