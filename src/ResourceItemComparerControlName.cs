using System.Collections.Generic;

namespace Babylon
{
	/// <summary>
	/// Compares items by resource file and control name, the name part before the first dot, so
	/// that "button1.Size" finds an item of "button1" such as "button1.Text". Items sorted by name
	/// are also sorted by control name, since '.' sorts before the characters of a name.
	/// </summary>
	public class ResourceItemComparerControlName : IComparer<ResourceItem>
	{
		public int Compare(ResourceItem x, ResourceItem y)
		{
			int result = string.CompareOrdinal(x.ResourceName, y.ResourceName);
			return result != 0 ? result : string.CompareOrdinal(GetControlName(x.Name), GetControlName(y.Name));
		}

		private static string GetControlName(string name)
		{
			int dot = name.IndexOf('.');
			return dot < 0 ? name : name.Substring(0, dot);
		}
	}
}
