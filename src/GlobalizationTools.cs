using System.Collections.Generic;
using System.Globalization;

namespace Babylon
{
	public class GlobalizationTools
	{
		private static GlobalizationTools _instance;
		private List<string> _localeNames;

		public static GlobalizationTools Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new GlobalizationTools();
				}
				return _instance;
			}
		}

		/// <summary>
		/// The names of every culture the system knows, the invariant one left out, sorted.
		/// </summary>
		public List<string> GetAllLocaleNames()
		{
			if (_localeNames == null)
			{
				_localeNames = new List<string>();
				foreach (CultureInfo culture in CultureInfo.GetCultures(CultureTypes.AllCultures))
				{
					if (culture.Name.Length > 0)
					{
						_localeNames.Add(culture.Name);
					}
				}
				_localeNames.Sort();
			}
			return new List<string>(_localeNames);
		}
	}
}
