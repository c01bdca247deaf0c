using System;
using System.Collections.Generic;

namespace Babylon
{
	/// <summary>
	/// A localization project: resource items with their texts in a list of locales.
	/// </summary>
	public interface IProject
	{
		string Name { get; }

		/// <summary>
		/// True while the project has changes that are not saved.
		/// </summary>
		bool Changed { get; }

		/// <summary>
		/// Raised when Changed turns true.
		/// </summary>
		event EventHandler HasChanged;

		/// <summary>
		/// The project's locales; "" is the neutral language.
		/// </summary>
		List<string> Locales { get; }

		bool HasCapability(ProjectCapabilities capability);

		void AddLocale(string locale);

		void RemoveLocale(string locale);
	}
}
