using System;
using System.Windows.Forms;

namespace Babylon
{
	/// <summary>
	/// The receiver sets Control to the control the view places its content in.
	/// </summary>
	public class ViewBaseControlRequestEventArgs : EventArgs
	{
		public Control Control { get; set; }
	}
}
