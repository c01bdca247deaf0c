using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Resources;

namespace Babylon.BinaryProject
{
	/// <summary>
	/// The string resources of a built .NET assembly, with the satellite assemblies in the locale
	/// folders beside it as its locales. It is saved as a .vblp file by
	/// BinaryLocalizationProjectSerializer.
	/// </summary>
	public class BinaryLocalizationProject : LocalizationProject
	{
		private string _assemblyFilename;

		/// <summary>
		/// Needed by XmlSerializer.
		/// </summary>
		public BinaryLocalizationProject()
		{
		}

		/// <summary>
		/// Reads the assembly; a file that is no .NET assembly throws InvalidAssemblyException.
		/// </summary>
		public BinaryLocalizationProject(string assemblyFilename)
		{
			if (!File.Exists(assemblyFilename))
			{
				throw new FileNotFoundException("The assembly does not exist.", assemblyFilename);
			}
			_assemblyFilename = Path.GetFullPath(assemblyFilename);
			Name = Path.GetFileNameWithoutExtension(assemblyFilename);
			Locales.Add("");

			ReadAssembly(_assemblyFilename, "");
			string baseDir = Path.GetDirectoryName(_assemblyFilename);
			string satelliteName = Path.GetFileNameWithoutExtension(_assemblyFilename) + ".resources.dll";
			foreach (string folder in Directory.GetDirectories(baseDir))
			{
				string locale = Path.GetFileName(folder);
				if (File.Exists(Path.Combine(folder, satelliteName)) && GlobalizationTools.Instance.GetAllLocaleNames().Contains(locale))
				{
					ReadAssembly(Path.Combine(folder, satelliteName), locale);
					Locales.Add(locale);
				}
			}
			Locales.Sort();
			WatchItems();
			// A new project is not saved yet.
			Changed = true;
		}

		public string AssemblyFilename
		{
			get { return _assemblyFilename; }
			set { _assemblyFilename = value; }
		}

		protected override ProjectCapabilities Capabilities
		{
			get { return ProjectCapabilities.AddRemoveLocale | ProjectCapabilities.ItemStatus | ProjectCapabilities.ImportExport; }
		}

		/// <summary>
		/// Adds the string entries of every embedded .resources of the assembly as texts of the
		/// locale; a satellite's "X.de.resources" belongs to the item of "X.resources".
		/// </summary>
		private void ReadAssembly(string filename, string locale)
		{
			Assembly assembly;
			try
			{
				AssemblyName.GetAssemblyName(filename);
				assembly = Assembly.Load(File.ReadAllBytes(filename));
			}
			catch (BadImageFormatException exc)
			{
				throw new InvalidAssemblyException(exc.Message, filename);
			}
			catch (IOException exc)
			{
				throw new FileAccessException(exc.Message, filename);
			}

			string suffix = locale.Length == 0 ? ".resources" : "." + locale + ".resources";
			foreach (string resource in assembly.GetManifestResourceNames())
			{
				if (!resource.EndsWith(suffix))
				{
					continue;
				}
				string resourceName = resource.Substring(0, resource.Length - suffix.Length) + ".resources";
				using (ResourceReader reader = new ResourceReader(assembly.GetManifestResourceStream(resource)))
				{
					IDictionaryEnumerator entry = reader.GetEnumerator();
					while (entry.MoveNext())
					{
						if (entry.Value is string)
						{
							AddText(resourceName, (string)entry.Key, locale, (string)entry.Value);
						}
					}
				}
			}
		}

		private void AddText(string resourceName, string name, string locale, string text)
		{
			ResourceItem item = new ResourceItem(resourceName, name, true);
			int index = Items.BinarySearch(item);
			if (index < 0)
			{
				index = ~index;
				Items.Insert(index, item);
			}
			Items[index].SetLocaleText(locale, text, true);
		}
	}
}
