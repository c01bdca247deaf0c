using System;

namespace Babylon
{
	/// <summary>
	/// Carries the path of the file that could not be read; a null filename is rejected at
	/// construction, so Filename is never null.
	/// </summary>
	public class FileReadException : ApplicationException
	{
		private string _filename = null ;
		
		public string Filename
		{
			get { return _filename ; }
		}
		
		public FileReadException(string message, string filename) : base(message)
		{
			if (filename == null)
			{
				throw new ArgumentNullException("filename") ;
			}
			
			_filename = filename ;
		}		
	}
}
