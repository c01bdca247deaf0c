using System;
using System.IO;

namespace Babylon
{
	/// <summary>
	/// One .resx file with its locale files in the same folder; Save writes the texts back into
	/// them.
	/// </summary>
	public class ResourceFileProject : LocalizationProject
	{
		private string _baseDir;
		private string _filename;

		/// <summary>
		/// Opens the neutral file of filename ("Form1.de.resx" opens "Form1.resx") and its
		/// siblings.
		/// </summary>
		public ResourceFileProject(string filename)
		{
			if (!File.Exists(filename))
			{
				throw new FileAccessException("The file does not exist.", filename);
			}

			_baseDir = Path.GetDirectoryName(Path.GetFullPath(filename));
			_filename = ResourceFile.GetNeutralLanguageNameFromResXFilename(Path.GetFileName(filename));
			Name = _filename;
			Locales.Add("");
			ReadResourceFiles(Items, Locales, _baseDir, new string[] { _filename });
			Locales.Sort();
			WatchItems();
		}

		protected override ProjectCapabilities Capabilities
		{
			get { return ProjectCapabilities.AddRemoveLocale | ProjectCapabilities.ItemStatus | ProjectCapabilities.ImportExport; }
		}

		/// <summary>
		/// Writes the texts of every locale into its file, creating a missing one.
		/// </summary>
		public void Save()
		{
			foreach (string locale in Locales)
			{
				WriteResourceFile(ResourceFileIO.GetLocaleResXFileName(_filename, locale), _baseDir, Items);
			}
			Changed = false;
		}
	}
}
