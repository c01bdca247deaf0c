using System;

namespace Babylon
{
	/// <summary>
	/// What a kind of project can serve; MainForm enables its commands from these.
	/// </summary>
	[Flags]
	public enum ProjectCapabilities
	{
		AddRemoveLocale = 1,
		ItemStatus = 2,
		Synchronize = 4,
		Update = 8,
		Generate = 16,
		Properties = 32,
		ImportExport = 64
	}
}
