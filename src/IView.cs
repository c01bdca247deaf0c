using System;
using System.Collections.Generic;

namespace Babylon
{
	/// <summary>
	/// Shows a project in the main window: it asks for the control to live in through
	/// BaseControlRequest when it is set up.
	/// </summary>
	public interface IView
	{
		event EventHandler<ViewBaseControlRequestEventArgs> BaseControlRequest;

		void Setup(IProject project);

		void Teardown();

		/// <summary>
		/// Reads the project's files and items again.
		/// </summary>
		void ReloadData();

		/// <summary>
		/// Shows the project's current items, locales and statuses.
		/// </summary>
		void Refresh();

		void FindText(string text, bool continueFind, bool selectAll, bool exactMatch, bool caseSensitive);

		/// <summary>
		/// "" for the status over all locales, or one locale's name.
		/// </summary>
		string StatusScope { set; }

		StatusBackcolor StatusBackcolor { get; set; }

		bool EnableHorizontalScrolling { get; set; }

		List<ResourceItem> DisplayedResourceItems { get; }
	}
}
