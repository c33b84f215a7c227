using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace SEGATools.FileFormat {
	/// <summary>
	/// Loads the image file format plug-ins: every concrete AbstractImageFileFormat of the
	/// assemblies named GDRomExplorer.ImageFileFormat.*.dll in a folder
	/// </summary>
	public class ImageFileFormatLoader {
		private static readonly String PLUGIN_SEARCH_PATTERN = "GDRomExplorer.ImageFileFormat.*.dll";

		public List<AbstractImageFileFormat> ImageFileFormats { get; private set; }

		public ImageFileFormatLoader(String pluginDirectory) {
			ImageFileFormats = new List<AbstractImageFileFormat>();
			foreach(String assemblyFile in Directory.GetFiles(pluginDirectory, PLUGIN_SEARCH_PATTERN)) {
				Assembly assembly = Assembly.LoadFrom(assemblyFile);
				foreach(Type type in assembly.GetTypes().Where(type => !type.IsAbstract && typeof(AbstractImageFileFormat).IsAssignableFrom(type))) {
					ImageFileFormats.Add((AbstractImageFileFormat)Activator.CreateInstance(type, true));
				}
			}
		}

		/// <summary>
		/// The format whose extension matches the file name, or null
		/// </summary>
		public AbstractImageFileFormat GetImageFileFormat(String fileName) {
			String extension = Path.GetExtension(fileName);
			return ImageFileFormats.Find(format => format.FileExtentions.Any(ext => ext.Equals(extension, StringComparison.OrdinalIgnoreCase)));
		}

		/// <summary>
		/// The filter of a file dialog, one entry for each extension of each format
		/// </summary>
		public String GetFileDialogFilter() {
			return String.Join("|", ImageFileFormats.SelectMany(format => format.FileExtentions.Select(
				(ext, i) => String.Format("{0} (*{1})|*{1}", format.FileExtentionDescriptions[i], ext))));
		}
	}
}
