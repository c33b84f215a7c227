/*
 * Links the ".gdi" extension and its description to this format, and returns a new GDImageBuilder
 * each time ImageFileConverter is read, so no parser state carries over between images.
 */
using SEGATools.DiscFileSystem;
using SEGATools.FileFormat;
using System;

namespace GDRomExplorer.ImageFileFormat.GDI
{
    class GDImageFormat : AbstractImageFileFormat
    {
        public override String[] FileExtentions
        {
            get
            {
                return new String[] { ".gdi" };
            }
        }

        public override String[] FileExtentionDescriptions
        {
            get
            {
                return new String[] { "GDROM image file" };
            }
        }

        public override IDiscFileSystemConverter ImageFileConverter
        {
            get
            {
                return new GDImageBuilder();
            }
        }
    }
}
