/*
 * Parses a .gdi text descriptor into a two-session disc file system. The first line gives the
 * expected track count. Each later non-blank line is matched against a regex and becomes a
 * DiscTrack whose data file must exist, with relative names resolved next to the .gdi file. Tracks
 * are split into sessions by LBA, the count is checked, and the assembled disc goes through the
 * validator before it is returned; every rejection is a DiscFormatException.
 */
using ImageReader.DiscSectors;
using SEGATools.DiscFileSystem;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace GDRomExplorer.ImageFileFormat.GDI
{
    public class GDImageBuilder : IDiscFileSystemConverter
    {
        /// <summary>
        /// Fields in order are index, LBA, type, sector mode, file name (quoted if it contains
        /// spaces) and offset, e.g. "3 45000 4 2352 track03.bin 0". The type pattern also accepts
        /// an empty value and the mode pattern also accepts "204"; the branches below reject both.
        /// </summary>
        private static readonly Regex gdiRegex = new Regex(@"^(?<index>[1-9]|[1-9][0-9]?)[ \t]+(?<lba>[0-9]{1,6}?)[ \t]+(?<type>0|4?)[ \t]+(?<mode>2352|2048?)[ \t]+(?<filename>"".+\.\S{1,4}""|\S+\.\S{1,4}?)[ \t]+(?<offset>[+-]*[0-9]{1,6}?)[ \t]*$",
                                                                  RegexOptions.Compiled | RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
        private static readonly String FIRST_SESSION_NAME = "Single Density";
        private static readonly String SECOND_SESSION_NAME = "High Density";
        /// <summary>
        /// Tracks starting below this LBA go to the single-density session, and tracks at or above
        /// it go to the high-density session.
        /// </summary>
        private static readonly Int32 HIGH_DENSITY_START_LBA = 45000;
        private static readonly Boolean SUPPORT_DATA_EXTRACTION = true;
        private static readonly Boolean SUPPORT_CUE_EXPORT = true;
        private static readonly Boolean SUPPORT_GDI_EXPORT = true;

        protected IGDIFileSystemValidator Validator;
        protected IInitialProgramProvider IpProvider;

        /// <summary>
        /// The provider is shared with the validator, which uses it to read the IP during
        /// CheckDiscFileSystem.
        /// </summary>
        public GDImageBuilder()
        {
            this.IpProvider = new InitialProgramProvider();
            this.Validator = new GDIFileSystemValidator(IpProvider);
        }

        public IDiscFileSystem ToDiscFileSystem(String imageFileName)
        {
            Int16 expectedNbTracks = 0;
            Int16 actualNbTracks = 0;

            List<IDiscTrack> firstSessionTracks = new List<IDiscTrack>();
            List<IDiscTrack> secondSessionTracks = new List<IDiscTrack>();

            // Counts physical lines, including blank ones, so parse errors report the right line.
            Int16 currentLine = 1;

            using (StreamReader reader = new StreamReader(imageFileName))
            {
                // The first line must be the track count alone, and it is compared with the parsed
                // total at the end.
                if (!Int16.TryParse(reader.ReadLine().Trim(), out expectedNbTracks))
                {
                    throw new DiscFormatException(String.Format("Wrong track index at line {0}", currentLine));
                }

                currentLine++;

                // A .gdi file can hold at most 99 tracks, which also matches the index pattern's
                // one or two digits.
                if (expectedNbTracks > 99)
                {
                    throw new DiscFormatException(String.Format("Too many tracks: maximum is 99, got {0}", expectedNbTracks));
                }

                while (!reader.EndOfStream)
                {
                    String line = reader.ReadLine().Trim();

                    // Blank lines are skipped and do not count as tracks.
                    if (String.IsNullOrEmpty(line))
                    {
                        currentLine++;
                        continue;
                    }

                    Match match = gdiRegex.Match(line);

                    if (!match.Success)
                    {
                        throw new DiscFormatException(String.Format("Unable to parse track at line {0}", currentLine));
                    }

                    TrackModeType trackType;

                    if (match.Groups["type"].Value == "4")
                    {
                        trackType = TrackModeType.Cdrom;
                    }
                    else if (match.Groups["type"].Value == "0")
                    {
                        trackType = TrackModeType.Audio;
                    }
                    else
                    {
                        throw new DiscFormatException(String.Format("Wrong track type: got {0} whereas 0 for audio or 4 for data was expected", match.Groups["type"].Value));
                    }

                    IDiscSector trackSector;

                    // Raw 2352-byte sectors get a mode-1 reader for data tracks and a plain raw
                    // reader for audio tracks; 2048-byte tracks always use the ISO 9660 sector
                    // type.
                    if (match.Groups["mode"].Value == "2352")
                    {
                        trackSector = (trackType == TrackModeType.Cdrom) ? new CDROMMode1RawSector() : (IDiscSector)new RawSector();
                    }
                    else if (match.Groups["mode"].Value == "2048")
                    {
                        trackSector = new ISO9660Sector();
                    }
                    else
                    {
                        throw new DiscFormatException(String.Format("Wrong track mode: got {0} whereas 2352 or 2048 was expected", match.Groups["mode"].Value));
                    }

                    Int32 trackIndex;
                    if (!Int32.TryParse(match.Groups["index"].Value, out trackIndex))
                    {
                        throw new DiscFormatException(String.Format("Wrong track index: {0}", match.Groups["index"].Value));
                    }

                    UInt32 lba;
                    if (!UInt32.TryParse(match.Groups["lba"].Value, out lba))
                    {
                        throw new DiscFormatException(String.Format("Wrong logical block address: {0}", match.Groups["lba"].Value));
                    }

                    Int32 offset;
                    if (!Int32.TryParse(match.Groups["offset"].Value, out offset))
                    {
                        throw new DiscFormatException(String.Format("Wrong offset: {0}", match.Groups["offset"].Value));
                    }

                    // Quotes are removed so that a quoted name with spaces becomes a plain path.
                    String trackFileName = match.Groups["filename"].Value.Trim().Replace("\"", "");

                    // Relative names are resolved against the directory of the .gdi file, not the
                    // working directory.
                    if (!Path.IsPathRooted(trackFileName))
                    {
                        trackFileName = Path.Combine(Path.GetDirectoryName(imageFileName), trackFileName);
                    }

                    if (!File.Exists(trackFileName))
                    {
                        throw new DiscFormatException(String.Format("File missing: {0}", trackFileName));
                    }

                    FileInfo trackFileInfo = new FileInfo(trackFileName);

                    IDiscTrack track = new DiscTrack(trackFileName, offset, trackFileInfo.Length, lba, trackIndex, trackType, trackSector);
                    // Size is checked per track before it is added to a session, so a bad file
                    // fails here with its own name.
                    this.Validator.CheckDiscTrackSize(track);

                    if (track.LogicalBlockAddress < GDImageBuilder.HIGH_DENSITY_START_LBA)
                    {
                        firstSessionTracks.Add(track);
                    }
                    else
                    {
                        secondSessionTracks.Add(track);
                    }

                    actualNbTracks++;
                    currentLine++;
                }
            }

            // Compares the header count with the number of track lines actually parsed; a mismatch
            // in either direction fails.
            if (expectedNbTracks != actualNbTracks)
            {
                throw new DiscFormatException(String.Format("Number of tracks doesn't match: expected {0}, got {1}", expectedNbTracks, actualNbTracks));
            }

            // Both sessions are always created, even if one of them received no tracks.
            List<IDiscSession> sessions = new List<IDiscSession>()
            {
                new DiscSession(1, GDImageBuilder.FIRST_SESSION_NAME, firstSessionTracks),
                new DiscSession(2, GDImageBuilder.SECOND_SESSION_NAME, secondSessionTracks)
            };

            IDiscFileSystem result = new DiscFileSystem(imageFileName, sessions, GDImageBuilder.SUPPORT_DATA_EXTRACTION, GDImageBuilder.SUPPORT_CUE_EXPORT, GDImageBuilder.SUPPORT_GDI_EXPORT);
            // Whole-disc checks need both sessions built, so they run only after the
            // DiscFileSystem exists.
            this.Validator.CheckDiscFileSystem(result);

            return result;
        }
    }
}
