/*
 * Checks a parsed GDI disc layout and throws DiscFormatException at the first inconsistency it
 * finds. The builder calls CheckDiscTrackSize on each track as it reads it, then calls
 * CheckDiscFileSystem once on the assembled disc. That second check reads the boot data (IP) of
 * the high-density session through the injected provider and compares its table of contents with
 * the high-density tracks. It then walks the tracks of both sessions in order to check index
 * numbering and LBA layout.
 */
using SEGATools.DiscFileSystem;
using SEGATools.Security;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace GDRomExplorer.ImageFileFormat.GDI
{
    internal class GDIFileSystemValidator : IGDIFileSystemValidator
    {
        /// <summary>
        /// A track must hold at least this many whole sectors; CheckDiscTrackSize rejects anything
        /// shorter.
        /// </summary>
        private static readonly Int32 TRACK_MINIMUM_SIZE_IN_SECTORS = 300;
        /// <summary>
        /// Number of LBAs expected between two neighbouring tracks whose TrackData values differ;
        /// neighbours with equal TrackData need no gap.
        /// </summary>
        private static readonly Int32 SHORT_GAP_LBA_SIZE = 150;
        private IInitialProgramProvider IpProvider;

        public GDIFileSystemValidator(IInitialProgramProvider IpProvider)
        {
            this.IpProvider = IpProvider;
        }

        public void CheckDiscFileSystem(IDiscFileSystem disc)
        {
            // Sessions are indexed directly, so the disc must have at least two sessions, with the
            // single-density one first.
            IDiscSession singleDensity = disc.Sessions[0],
                         highDensity = disc.Sessions[1];

            // The IP is read from the first data track of the high-density session, and its table
            // of contents drives the next two checks.
            InitialProgram initialProgram = this.IpProvider.GetInitialProgram(highDensity.FirstDataTrack);

            // This check runs before the total-size check and first confirms the TOC exists and
            // that the track counts agree.
            this.CheckInitialProgramAndHighDensityTracksMatch(initialProgram, highDensity);
            this.CheckInitialProgramAndHighDensitySizesMatch(initialProgram, highDensity);

            // Single-density tracks come before high-density ones, so the index and LBA checks
            // below run across the session boundary too.
            var tracks = singleDensity.Tracks.Concat(highDensity.Tracks).ToList();

            this.CheckTrackIndexesAreConsecutive(tracks);
            this.CheckTrackGapAndOverlap(tracks);
        }

        public void CheckDiscTrackSize(IDiscTrack track)
        {
            // Example: a 2352-byte sector track of 705600 bytes is exactly 300 sectors and passes,
            // while 705599 bytes fails the multiple test.
            if (track.Length % track.TrackSector.Size != 0
                || track.Length / track.TrackSector.Size < TRACK_MINIMUM_SIZE_IN_SECTORS)
            {
                throw new DiscFormatException(String.Format("Invalid track size: {0} must be at least {1} sectors long and its size must a multiple of {2}.",
                    Path.GetFileName(track.FileName), TRACK_MINIMUM_SIZE_IN_SECTORS, track.TrackSector.Size));
            }
        }

        private void CheckTrackIndexesAreConsecutive(IList<IDiscTrack> tracks)
        {
            IDiscTrack previousTrack = null;
            foreach (IDiscTrack track in tracks)
            {
                // Any break in the sequence, including a repeated index, is reported as the
                // missing previous index + 1.
                if (previousTrack != null && previousTrack.Index + 1 != track.Index)
                {
                    throw new DiscFormatException(String.Format("Track indexes are not consecutive: track with index {0} is missing", previousTrack.Index + 1));
                }

                previousTrack = track;
            }
        }

        /// <summary>
        /// Compares each track with the one before it, in list order; the first track is only
        /// remembered.
        /// </summary>
        private void CheckTrackGapAndOverlap(IList<IDiscTrack> tracks)
        {
            IDiscTrack previousTrack = null;
            foreach (IDiscTrack track in tracks)
            {
                if (previousTrack != null)
                {
                    // This is the last LBA the previous track uses. Example: LBA 45000 with 1000
                    // sectors ends at 45999.
                    Int64 previousTrackEndLBA = previousTrack.LogicalBlockAddress + (previousTrack.Length / previousTrack.TrackSector.Size) - 1;
                    Int32 extraSize = (previousTrack.TrackData != track.TrackData) ? SHORT_GAP_LBA_SIZE : 0;

                    // Continuing the example with differing TrackData gives 45999 + 150 = 46149,
                    // so any next start at or below 46149 is an overlap.
                    if (this.AreTracksOverlapping(previousTrackEndLBA + extraSize, track.LogicalBlockAddress))
                    {
                        throw new DiscFormatException(String.Format("Tracks overlap detected: track {0} overlaps track {1}",
                            Path.GetFileName(previousTrack.FileName), Path.GetFileName(track.FileName)));
                    }

                    // Continuity is enforced only inside one session, so in the example a
                    // same-session track must start exactly at 46150. Across sessions only overlap
                    // is rejected.
                    if (previousTrack.Session == track.Session
                        && !this.AreTracksContinuous(previousTrackEndLBA + extraSize, track.LogicalBlockAddress))
                    {
                        throw new DiscFormatException(String.Format("Gap between tracks: tracks {0} and {1} are not continuous",
                            Path.GetFileName(previousTrack.FileName), Path.GetFileName(track.FileName)));
                    }
                }

                previousTrack = track;
            }
        }

        private void CheckInitialProgramAndHighDensityTracksMatch(InitialProgram initialProgram, IDiscSession highDensity)
        {
            this.CheckInitialProgramAndHighDensityTrackCountsMatch(initialProgram, highDensity);

            // The count check above guarantees both lists have the same length, so indexing
            // highDensity.Tracks by i stays in range.
            for (Int32 i = 0; i < initialProgram.TableOfContent.Tracks.Count; i++)
            {
                InitialProgramTrackInfo track = initialProgram.TableOfContent.Tracks[i];
                IDiscTrack highDensityTrack = highDensity.Tracks[i];

                // The track's sector count must equal the size the TOC gives for the track at the
                // same position.
                if (highDensityTrack.Length / highDensityTrack.TrackSector.Size != track.Size)
                {
                    throw new DiscFormatException(String.Format("Invalid track size: {0} must be {1} sectors long", highDensityTrack, track.Size));
                }
            }
        }

        private void CheckInitialProgramAndHighDensitySizesMatch(InitialProgram initialProgram, IDiscSession highDensity)
        {
            Int64 highDensitySize = 0L;

            foreach (IDiscTrack track in highDensity.Tracks)
            {
                // Integer division counts whole sectors only, so any trailing partial sector is
                // ignored in the session total.
                highDensitySize += track.Length / track.TrackSector.Size;
            }

            // The session total must equal the sum of the TOC track sizes.
            Int64 initialProgramSize = initialProgram.TableOfContent.Tracks.Sum(track => track.Size);

            if (highDensitySize != initialProgramSize)
            {
                throw new DiscFormatException(String.Format("Invalid session size: the high density session must be {0} sectors long", initialProgramSize));
            }
        }

        private void CheckInitialProgramAndHighDensityTrackCountsMatch(InitialProgram initialProgram, IDiscSession highDensity)
        {
            if (initialProgram.TableOfContent == null)
            {
                throw new DiscFormatException("Invalid boot sector: the boot sector does not contain a valid TOC");
            }

            if (initialProgram.TableOfContent.Tracks.Count != highDensity.Tracks.Count)
            {
                throw new DiscFormatException(String.Format("Invalid number of tracks: the boot sector indicates {0} tracks whereas the {1} contains {2}",
                    initialProgram.TableOfContent.Tracks.Count, highDensity.Name, highDensity.Tracks.Count));
            }
        }

        /// <summary>
        /// True when the second track starts at or before the (gap-adjusted) end of the first.
        /// </summary>
        private Boolean AreTracksOverlapping(Int64 firstTrackEndLBA, Int64 secondTrackStartLBA)
        {
            return firstTrackEndLBA >= secondTrackStartLBA;
        }

        /// <summary>
        /// True only when the second track starts on the LBA right after the (gap-adjusted) end of
        /// the first.
        /// </summary>
        private Boolean AreTracksContinuous(Int64 firstTrackEndLBA, Int64 secondTrackStartLBA)
        {
            return firstTrackEndLBA + 1 == secondTrackStartLBA;
        }
    }
}
