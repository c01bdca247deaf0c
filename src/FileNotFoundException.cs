using System;

namespace Babylon
{
	/// <summary>
	/// Carries the path of the file that could not be found; a null filename is rejected at
	/// construction, so Filename is never null.
	/// </summary>
	public class FileNotFoundException : ApplicationException
	{
		private string _filename = null ;
		
		public string Filename
		{
			get { return _filename ; }
		}
		
		public FileNotFoundException(string message, string filename) : base(message)
		{
			if (filename == null)
			{
				throw new ArgumentNullException("filename") ;
			}
			
			_filename = filename ;
		}		
	}
}
