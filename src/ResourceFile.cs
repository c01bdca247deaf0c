using System;
using System.Collections.Generic;

namespace Babylon
{
	/// <summary>
	/// A .resx file name with an optional locale part before the extension, e.g. "Form1.de.resx".
	/// </summary>
	public class ResourceFile
	{
		/// <summary>
		/// The culture names, read once: every entry of a file being read asks for its locale.
		/// </summary>
		private static HashSet<string> _localeNames;

		/// <summary>
		/// The locale part of the name, "de" for "Form1.de.resx", or "" (neutral) when the part
		/// before the extension is no culture name, e.g. "Form1.resx" or "My.Resources.resx".
		/// </summary>
		public static string GetLocaleNameFromResXFilename(string filename)
		{
			if (filename == null)
			{
				throw new ArgumentNullException("filename");
			}

			string name = filename.Substring(0, filename.Length - System.IO.Path.GetExtension(filename).Length);
			int dot = name.LastIndexOf('.');
			if (dot < 0 || name.IndexOfAny(new char[] { '\\', '/' }, dot) >= 0)
			{
				return "";
			}

			if (_localeNames == null)
			{
				_localeNames = new HashSet<string>(GlobalizationTools.Instance.GetAllLocaleNames(), StringComparer.OrdinalIgnoreCase);
			}
			string locale = name.Substring(dot + 1);
			return _localeNames.Contains(locale) ? locale : "";
		}

		/// <summary>
		/// The neutral file of a locale file, with its folder: "Forms\Form1.de.resx" gives
		/// "Forms\Form1.resx"; a neutral name is returned as it is.
		/// </summary>
		public static string GetNeutralLanguageNameFromResXFilename(string filename)
		{
			string locale = GetLocaleNameFromResXFilename(filename);
			if (locale.Length == 0)
			{
				return filename;
			}

			string extension = System.IO.Path.GetExtension(filename);
			return filename.Substring(0, filename.Length - extension.Length - locale.Length - 1) + extension;
		}
	}
}
