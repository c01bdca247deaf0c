using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Babylon.VSProject
{
	/// <summary>
	/// The .resx files of a Visual Studio project with their locale files. It is saved as a .vslp
	/// file by VSLocalizationProjectSerializer, with its texts and statuses.
	/// </summary>
	public class VSLocalizationProject : LocalizationProject
	{
		private string _visualStudioProjectFilename;
		private string _assemblyName;

		/// <summary>
		/// Needed by XmlSerializer.
		/// </summary>
		public VSLocalizationProject()
		{
		}

		public VSLocalizationProject(string visualStudioProjectFilename)
		{
			_visualStudioProjectFilename = Path.GetFullPath(visualStudioProjectFilename);
			Name = Path.GetFileNameWithoutExtension(visualStudioProjectFilename);
			Locales.Add("");
			ReadVSProject(Items, Locales);
			WatchItems();
			// A new project is not saved yet.
			Changed = true;
		}

		public string VisualStudioProjectFilename
		{
			get { return _visualStudioProjectFilename; }
			set { _visualStudioProjectFilename = value; }
		}

		/// <summary>
		/// The assembly the Visual Studio project builds; its satellite assemblies carry this name.
		/// </summary>
		public string AssemblyName
		{
			get { return _assemblyName; }
			set { _assemblyName = value; }
		}

		protected override ProjectCapabilities Capabilities
		{
			get
			{
				return ProjectCapabilities.AddRemoveLocale | ProjectCapabilities.ItemStatus | ProjectCapabilities.Synchronize
					| ProjectCapabilities.Update | ProjectCapabilities.Generate | ProjectCapabilities.Properties | ProjectCapabilities.ImportExport;
			}
		}

		/// <summary>
		/// Reads the Visual Studio project's .resx files again: new entries and locales are added,
		/// entries no longer there removed, and a changed neutral text marks its translations
		/// Changed. The translations kept in the project stay as they are.
		/// </summary>
		public void SynchronizeWithVSProject()
		{
			List<ResourceItem> items = new List<ResourceItem>();
			List<string> locales = new List<string>();
			ReadVSProject(items, locales);

			for (int i = Items.Count - 1; i >= 0; i--)
			{
				if (items.BinarySearch(Items[i]) < 0)
				{
					Items.RemoveAt(i);
					Changed = true;
				}
			}
			foreach (ResourceItem item in items)
			{
				int index = Items.BinarySearch(item);
				if (index < 0)
				{
					Items.Insert(~index, item);
					Changed = true;
					continue;
				}
				foreach (LocaleItem localeItem in item.LocaleItems)
				{
					if (localeItem.Locale == ResourceItem.NeutralLocale)
					{
						Items[index].SetLocaleText("", localeItem.Text, false);
					}
					else if (Items[index].GetLocaleItem(localeItem.Locale) == null)
					{
						Items[index].SetLocaleText(localeItem.Locale, localeItem.Text, true);
					}
				}
			}
			foreach (string locale in locales)
			{
				AddLocale(locale);
			}
			WatchItems();
		}

		/// <summary>
		/// Writes the given locales' texts into the locale file beside each resource file of the
		/// Visual Studio project, creating the missing ones.
		/// </summary>
		public void UpdateResourceFiles(List<string> locales)
		{
			string baseDir = Path.GetDirectoryName(_visualStudioProjectFilename);
			foreach (KeyValuePair<string, List<ResourceItem>> file in ResourceItemListTools.GetAllResourceItemsGroupedByFilename(Items))
			{
				foreach (string locale in locales)
				{
					WriteResourceFile(ResourceFileIO.GetLocaleResXFileName(file.Key, locale), baseDir, file.Value);
				}
			}
		}

		/// <summary>
		/// Reads the project's EmbeddedResource .resx files or, where it lists none (as SDK-style
		/// projects do), the .resx files in its folder tree.
		/// </summary>
		private void ReadVSProject(List<ResourceItem> items, List<string> locales)
		{
			if (!File.Exists(_visualStudioProjectFilename))
			{
				throw new FileNotFoundException("The Visual Studio project does not exist.", _visualStudioProjectFilename);
			}

			XmlDocument doc = new XmlDocument();
			try
			{
				doc.Load(_visualStudioProjectFilename);
			}
			catch (XmlException exc)
			{
				throw new FileReadException(exc.Message, _visualStudioProjectFilename);
			}

			XmlNode assemblyNameNode = doc.SelectSingleNode("//*[local-name()='AssemblyName']");
			_assemblyName = assemblyNameNode != null ? assemblyNameNode.InnerText : Path.GetFileNameWithoutExtension(_visualStudioProjectFilename);

			string baseDir = Path.GetDirectoryName(_visualStudioProjectFilename);
			List<string> neutralFiles = new List<string>();
			foreach (XmlNode node in doc.SelectNodes("//*[local-name()='EmbeddedResource']/@Include"))
			{
				AddNeutralFile(neutralFiles, node.Value);
			}
			if (neutralFiles.Count == 0)
			{
				foreach (string path in Directory.GetFiles(baseDir, "*.resx", SearchOption.AllDirectories))
				{
					string file = path.Substring(baseDir.Length + 1).Replace(Path.DirectorySeparatorChar, '\\');
					if (!file.StartsWith("bin\\") && !file.StartsWith("obj\\"))
					{
						AddNeutralFile(neutralFiles, file);
					}
				}
			}

			ReadResourceFiles(items, locales, baseDir, neutralFiles);
			locales.Sort();
		}

		private static void AddNeutralFile(List<string> neutralFiles, string file)
		{
			if (file.EndsWith(".resx", StringComparison.OrdinalIgnoreCase))
			{
				string neutralFile = ResourceFile.GetNeutralLanguageNameFromResXFilename(file);
				if (!neutralFiles.Contains(neutralFile))
				{
					neutralFiles.Add(neutralFile);
				}
			}
		}
	}
}
