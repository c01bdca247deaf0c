using System;

namespace Babylon
{
	public class ResourceTools
	{
		/// <summary>
		/// The display text of an enum value, kept in the resources as "Type_Value"; the value's
		/// name when there is none.
		/// </summary>
		public static string GetEnumItemText(Type enumType, string name)
		{
			string text = Babylon.Properties.Resources.ResourceManager.GetString(enumType.Name + "_" + name, Babylon.Properties.Resources.Culture);
			return text ?? name;
		}
	}
}
