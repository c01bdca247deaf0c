using System;

namespace Babylon
{
	/// <summary>
	/// The item and locale of the focused grid cell; both null outside the text columns.
	/// </summary>
	public class FocusedLocaleItemChangedEventArgs : EventArgs
	{
		public FocusedLocaleItemChangedEventArgs(ResourceItem resourceItem, string locale)
		{
			ResourceItem = resourceItem;
			Locale = locale;
		}

		public ResourceItem ResourceItem { get; private set; }

		public string Locale { get; private set; }
	}
}
