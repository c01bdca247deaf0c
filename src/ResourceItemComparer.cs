using System.Collections.Generic;

namespace Babylon
{
	/// <summary>
	/// Orders items as they sort by default (resource file, then name), so it finds an item of
	/// another project in a project's sorted list.
	/// </summary>
	public class ResourceItemComparer : IComparer<ResourceItem>
	{
		public int Compare(ResourceItem x, ResourceItem y)
		{
			return x.CompareTo(y);
		}
	}
}
