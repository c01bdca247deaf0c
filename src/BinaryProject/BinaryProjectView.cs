using Babylon.VSProject;

namespace Babylon.BinaryProject
{
	/// <summary>
	/// Shows a BinaryLocalizationProject with the grid and the panels of a Visual Studio project's
	/// view: its resources in the file tree, the item edit panel and the project info.
	/// </summary>
	public class BinaryProjectView : VSProjectView
	{
	}
}
