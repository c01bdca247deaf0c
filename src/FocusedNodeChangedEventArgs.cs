using System;

namespace Babylon
{
	/// <summary>
	/// The dotted path of the file or folder chosen in the file tree; null for the project root.
	/// </summary>
	public class FocusedNodeChangedEventArgs : EventArgs
	{
		public FocusedNodeChangedEventArgs(string filepath)
		{
			Filepath = filepath;
		}

		public string Filepath { get; private set; }
	}
}
