/*
 * Application exception that carries a message plus a required, read-only file name; a null file
 * name throws ArgumentNullException.
 */
using System;


namespace Babylon {
  public class InvalidAssemblyException : ApplicationException {
    private string _filename;
    public string Filename {
      get { return this._filename ; }
    }

    public InvalidAssemblyException(string message, string filename) : base(message) {
      if(filename == null )
        throw new ArgumentNullException ( "filename" ) ;
      
      this._filename = filename;     
    }
  }
}
