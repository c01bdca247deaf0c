using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Babylon
{
	/// <summary>
	/// What the kinds of project share: the sorted items, the locales ("" for the neutral one),
	/// the change tracking, and reading .resx files with their locale siblings.
	/// </summary>
	public abstract class LocalizationProject : IProject
	{
		private string _name;
		private List<ResourceItem> _items = new List<ResourceItem>();
		private List<string> _locales = new List<string>();
		private bool _changed;

		public event EventHandler HasChanged;

		public string Name
		{
			get { return _name; }
			set { _name = value; }
		}

		/// <summary>
		/// Sorted in ResourceItem's order, for BinarySearch.
		/// </summary>
		public List<ResourceItem> Items
		{
			get { return _items; }
			set { _items = value; }
		}

		public List<string> Locales
		{
			get { return _locales; }
			set { _locales = value; }
		}

		[XmlIgnore]
		public bool Changed
		{
			get { return _changed; }
			set
			{
				bool turnedOn = value && !_changed;
				_changed = value;
				if (turnedOn && HasChanged != null)
				{
					HasChanged(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// The names of the neutral resource files, folders joined by dots ("Forms.Main.resx"),
		/// sorted so that a folder's files stand together.
		/// </summary>
		public List<string> GetResourceFilenamesSorted()
		{
			List<string> filenames = new List<string>();
			foreach (string resourceName in ResourceItemListTools.GetAllResourceItemsGroupedByFilename(Items).Keys)
			{
				filenames.Add(ResourceItemListTools.GetDottedFilename(resourceName));
			}
			filenames.Sort(StringComparer.OrdinalIgnoreCase);
			return filenames;
		}

		protected abstract ProjectCapabilities Capabilities { get; }

		public bool HasCapability(ProjectCapabilities capability)
		{
			return (Capabilities & capability) == capability;
		}

		public void AddLocale(string locale)
		{
			if (!_locales.Contains(locale))
			{
				_locales.Add(locale);
				Changed = true;
			}
		}

		public void RemoveLocale(string locale)
		{
			if (_locales.Remove(locale))
			{
				foreach (ResourceItem item in _items)
				{
					item.RemoveLocaleItem(locale);
				}
				Changed = true;
			}
		}

		/// <summary>
		/// Follows the changes of every item; called once the items are read or deserialized.
		/// </summary>
		public void WatchItems()
		{
			foreach (ResourceItem item in _items)
			{
				item.Changed -= this.item_Changed;
				item.Changed += this.item_Changed;
			}
		}

		private void item_Changed(object sender, EventArgs e)
		{
			Changed = true;
		}

		/// <summary>
		/// Reads each neutral file (a path relative to baseDir) and the locale files beside it into
		/// items, and adds the locales found to locales. Read errors become Babylon's file
		/// exceptions.
		/// </summary>
		protected static void ReadResourceFiles(List<ResourceItem> items, List<string> locales, string baseDir, IEnumerable<string> neutralFiles)
		{
			foreach (string neutralFile in neutralFiles)
			{
				List<string> files = new List<string>();
				if (File.Exists(Path.Combine(baseDir, neutralFile)))
				{
					files.Add(neutralFile);
				}

				string folder = neutralFile.Substring(0, neutralFile.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
				string pattern = Path.GetFileNameWithoutExtension(neutralFile.Substring(folder.Length)) + ".*.resx";
				if (Directory.Exists(Path.Combine(baseDir, folder)))
				{
					foreach (string path in Directory.GetFiles(Path.Combine(baseDir, folder), pattern))
					{
						string file = folder + Path.GetFileName(path);
						string locale = ResourceFile.GetLocaleNameFromResXFilename(file);
						if (locale.Length > 0 && ResourceFile.GetNeutralLanguageNameFromResXFilename(file) == neutralFile)
						{
							files.Add(file);
							if (!locales.Contains(locale))
							{
								locales.Add(locale);
							}
						}
					}
				}

				foreach (string file in files)
				{
					try
					{
						ResourceFileIO.ReadResourceFile(items, file, baseDir);
					}
					catch (System.Xml.XmlException exc)
					{
						throw new FileReadException(exc.Message, Path.Combine(baseDir, file));
					}
					catch (IOException exc)
					{
						throw new FileAccessException(exc.Message, Path.Combine(baseDir, file));
					}
					catch (UnauthorizedAccessException exc)
					{
						throw new FileAccessException(exc.Message, Path.Combine(baseDir, file));
					}
				}
			}
		}

		/// <summary>
		/// Writes the texts of items into a resource file (its locale follows from its name)
		/// through ResourceFileIO; write errors become FileAccessException.
		/// </summary>
		protected static void WriteResourceFile(string filename, string baseDir, List<ResourceItem> items)
		{
			try
			{
				ResourceFileIO.UpdateResourceFile(filename, baseDir, items);
			}
			catch (IOException exc)
			{
				throw new FileAccessException(exc.Message, Path.Combine(baseDir, filename));
			}
			catch (UnauthorizedAccessException exc)
			{
				throw new FileAccessException(exc.Message, Path.Combine(baseDir, filename));
			}
		}
	}
}
