using System.Collections.Generic;

namespace Babylon
{
	/// <summary>
	/// Selects and groups resource items by the file they come from.
	/// </summary>
	public class ResourceItemListTools
	{
		/// <summary>
		/// A file's name as the file tree shows it: folders joined by dots, e.g. "Forms\Main.resx"
		/// gives "Forms.Main.resx".
		/// </summary>
		public static string GetDottedFilename(string resourceName)
		{
			return resourceName.Replace('\\', '.').Replace('/', '.');
		}

		/// <summary>
		/// The items of one file ("Forms.Main.resx") or of every file in a folder ("Forms").
		/// </summary>
		public static List<ResourceItem> GetResourceItemsByFilename(List<ResourceItem> items, string path)
		{
			return items.FindAll(delegate(ResourceItem item)
			{
				string filename = GetDottedFilename(item.ResourceName);
				return filename == path || filename.StartsWith(path + ".");
			});
		}

		/// <summary>
		/// The items of each resource file, by the file's name.
		/// </summary>
		public static Dictionary<string, List<ResourceItem>> GetAllResourceItemsGroupedByFilename(List<ResourceItem> items)
		{
			Dictionary<string, List<ResourceItem>> groups = new Dictionary<string, List<ResourceItem>>();
			foreach (ResourceItem item in items)
			{
				if (!groups.ContainsKey(item.ResourceName))
				{
					groups.Add(item.ResourceName, new List<ResourceItem>());
				}
				groups[item.ResourceName].Add(item);
			}
			return groups;
		}
	}
}
