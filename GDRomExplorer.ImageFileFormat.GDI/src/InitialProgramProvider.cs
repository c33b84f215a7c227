/*
 * Reads the first InitialProgram.IP_FILESIZE bytes of a track through a sector-aware stream, which
 * uses the track's sector type, and converts them into an InitialProgram.
 */
using ImageReader.Stream;
using SEGATools.DiscFileSystem;
using SEGATools.Security;
using System;

namespace GDRomExplorer.ImageFileFormat.GDI
{
    public class InitialProgramProvider : IInitialProgramProvider
    {
        public InitialProgram GetInitialProgram(IDiscTrack track)
        {
            try
            {
                using (DiscSectorStream binaryReader = new DiscSectorStream(track.FileInputStream, track.TrackSector))
                {
                    Byte[] ipBytes = new byte[InitialProgram.IP_FILESIZE];
                    binaryReader.Read(ipBytes, 0, ipBytes.Length);
                    return InitialProgramConverter.ToInitialProgram(ipBytes, 0);
                }
            }
            catch (Exception ex)
            {
                // Any failure while opening, reading or converting is thrown again as a
                // DiscFormatException with the original as its inner exception, so callers only
                // need to catch one exception type.
                throw new DiscFormatException(String.Format("Invalid boot sector: {0} does not contain a valid boot sector (IP)", track), ex);
            }
        }
    }
}
