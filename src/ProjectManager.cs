/*
 * Holds the one project the application has open and the file it was last read from or written to.
 * A project is one of three kinds: a resource file project, a Visual Studio localization project,
 * or a binary localization project built from an assembly. Each open or create method checks its
 * filename argument and then builds or deserializes a project. On success it replaces both fields;
 * on a caught file error it shows an error message box and returns false, leaving the earlier
 * project and filename as they were. SaveProject writes the current project according to its
 * runtime type, and CloseProject clears both fields.
 */
using System;
using System.Xml.Serialization;
using Babylon.VSProject;
using DevExpress.XtraEditors;


namespace Babylon
{
    /// <summary>
    /// Manages the open project.
    /// </summary>
    public class ProjectManager
    {
        /// <summary>
        /// Null until Instance is first read; after that every caller shares this one object and
        /// therefore the same open project.
        /// </summary>
        private static ProjectManager _instance;

        /// <summary>
        /// Null whenever no project is open, before the first open or create and after
        /// CloseProject.
        /// </summary>
        private IProject _project;
        /// <summary>
        /// Path of the project file the current project was deserialized from or last serialized
        /// to. It is null for resource file projects and for newly created projects until
        /// SaveProject writes them.
        /// </summary>
        private string _projectFilename;

        /// <summary>
        /// Get singleton instance of project manager
        /// </summary>
        public static ProjectManager Instance
        {
            get
            {
                // The instance is created lazily on first access and returned unchanged on every
                // later access.
                if (_instance == null)
                {
                    _instance = new ProjectManager();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Being private, the constructor leaves Instance as the only way to get a ProjectManager.
        /// </summary>
        private ProjectManager() { }

        /// <summary>
        /// The project open in memory
        /// </summary>
        public IProject Project
        {
            get { return _project; }
        }

        /// <summary>
        /// True if a project has been opened.
        /// </summary>
        /// <returns></returns>
        public bool IsProjectOpen()
        {
            // Open means only that _project is non-null; an open project can still have a null
            // ProjectFilename.
            return (_project != null);
        }

        /// <summary>
        /// The file name of the current project loaded.
        /// </summary>
        public string ProjectFilename
        {
            get { return _projectFilename; }
        }

        /// <summary>
        /// Open a resource file
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public bool OpenResourceFile(string filename)
        {
            if (filename == null)
            {
                throw new ArgumentNullException("filename");
            }
            // Whitespace-only names count as empty: "  ".Trim() has length 0, so they throw here
            // instead of reaching the constructor.
            if (filename.Trim().Length == 0)
            {
                throw new ArgumentException("filename cannot be empty string");
            }

            try
            {
                // If the constructor throws, the assignment never happens and the previously open
                // project stays current. The project filename is cleared, because resource file
                // projects are saved through their own Save.
                _project = new ResourceFileProject(filename);
                _projectFilename = null;
            }
            catch (FileAccessException faex)
            {
                // Read and access failures are shown to the user and turned into a false result.
                // Any other exception type from the constructor propagates to the caller.
                XtraMessageBox.Show(
                    string.Format(Babylon.Properties.Resources.txt_ErrorReadingFile, faex.Filename, faex.Message), 
                    Babylon.Properties.Resources.txt_Error, 
                    System.Windows.Forms.MessageBoxButtons.OK, 
                    System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
            catch (FileReadException frex)
            {
                // Each message formats the failing file's name as argument 0 and the exception
                // message as argument 1 of a localized resource string.
                XtraMessageBox.Show(string.Format(Babylon.Properties.Resources.txt_FileReadError, frex.Filename, frex.Message),
                    Babylon.Properties.Resources.txt_Error, 
                    System.Windows.Forms.MessageBoxButtons.OK, 
                    System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
            // Reached only when construction finished without throwing, so _project now holds the
            // new project.
            return true;
        }

        /// <summary>
        /// Open Visual Studio localization project.
        /// </summary>
        /// <param name="filename">Visual Studio localization project filename</param>
        public bool OpenVSLocalizationProject(string filename)
        {
            if (filename == null)
            {
                throw new ArgumentNullException("filename");
            }
            if (filename.Trim().Length == 0)
            {
                throw new ArgumentException("filename cannot be empty string");
            }

            try
            {
                // The filename is recorded only after deserialization succeeds, so a failed open
                // keeps both the old project and its old filename.
                _project = VSLocalizationProjectSerializer.DeserializeProject(filename);
                _projectFilename = filename;
            }
            catch (FileAccessException faex)
            {
                XtraMessageBox.Show(string.Format(Babylon.Properties.Resources.txt_ErrorReadingFile, faex.Filename, faex.Message),
                    Babylon.Properties.Resources.txt_Error, 
                    System.Windows.Forms.MessageBoxButtons.OK, 
                    System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
            catch (FileNotFoundException fnfex)
            {
                // Unlike OpenResourceFile, this method also catches FileNotFoundException and
                // reports it as false.
                XtraMessageBox.Show(string.Format(Babylon.Properties.Resources.txt_FileNotFound, fnfex.Filename, fnfex.Message),
                    Babylon.Properties.Resources.txt_Error, 
                    System.Windows.Forms.MessageBoxButtons.OK, 
                    System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
            catch (FileReadException frex)
            {
                XtraMessageBox.Show(string.Format(Babylon.Properties.Resources.txt_FileReadError, frex.Filename, frex.Message),
                    Babylon.Properties.Resources.txt_Error, 
                    System.Windows.Forms.MessageBoxButtons.OK, 
                    System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Create visual studio localization project connected to the project given by the filename
        /// </summary>
        /// <param name="visualStudioProjectFilename"></param>
        public bool CreateVSLocalizationProject(string visualStudioProjectFilename)
        {
            if (visualStudioProjectFilename == null)
            {
                throw new ArgumentNullException("visualStudioProjectFilename");
            }
            if (visualStudioProjectFilename.Trim().Length == 0)
            {
                throw new ArgumentException("visualStudioProjectFilename cannot be empty string");
            }

            try
            {
                // A newly created project has no project file yet. ProjectFilename stays null until
                // SaveProject writes the project.
                _project = new VSLocalizationProject(visualStudioProjectFilename);
                // After this, SaveProject must be given an explicit filename, because the project
                // is not a ResourceFileProject.
                _projectFilename = null;
            }
            catch (FileAccessException faex)
            {
                XtraMessageBox.Show(string.Format(Babylon.Properties.Resources.txt_ErrorReadingFile, faex.Filename, faex.Message),
                    Babylon.Properties.Resources.txt_Error, 
                    System.Windows.Forms.MessageBoxButtons.OK, 
                    System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
            catch (FileNotFoundException fnfex)
            {
                XtraMessageBox.Show(string.Format(Babylon.Properties.Resources.txt_FileNotFound, fnfex.Filename, fnfex.Message),
                    Babylon.Properties.Resources.txt_Error, 
                    System.Windows.Forms.MessageBoxButtons.OK, 
                    System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
            catch (FileReadException frex)
            {
                XtraMessageBox.Show(string.Format(Babylon.Properties.Resources.txt_FileReadError, frex.Filename, frex.Message),
                    Babylon.Properties.Resources.txt_Error, 
                    System.Windows.Forms.MessageBoxButtons.OK, 
                    System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Create a Binary Localization Project from a .NET Assembly.
        /// </summary>
        /// <param name="assemblyFilename"></param>
        public bool CreateBinaryLocalizationProject(string assemblyFilename)
        {
            if (assemblyFilename == null)
            {
                throw new ArgumentNullException("assemblyFilename");
            }
            if (assemblyFilename.Trim().Length == 0)
            {
                throw new ArgumentException("assemblyFilename cannot be empty string");
            }

            try
            {
                // The assembly is only the source of the new project, not where it is saved, so
                // ProjectFilename is cleared and a later SaveProject needs a filename.
                _project = new BinaryProject.BinaryLocalizationProject(assemblyFilename);
                _projectFilename = null;
            }
            catch (FileAccessException faex)
            {
                XtraMessageBox.Show(string.Format(Babylon.Properties.Resources.txt_ErrorReadingFile, faex.Filename, faex.Message),
                    Babylon.Properties.Resources.txt_Error,
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
            catch (FileNotFoundException fnfex)
            {
                XtraMessageBox.Show(string.Format(Babylon.Properties.Resources.txt_FileNotFound, fnfex.Filename, fnfex.Message),
                    Babylon.Properties.Resources.txt_Error,
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
            catch (FileReadException frex)
            {
                XtraMessageBox.Show(string.Format(Babylon.Properties.Resources.txt_FileReadError, frex.Filename, frex.Message),
                    Babylon.Properties.Resources.txt_Error,
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
            catch (InvalidAssemblyException iaex)
            {
                // InvalidAssemblyException is handled only by this create method; like the other
                // caught errors, it yields false with the previous project unchanged.
                XtraMessageBox.Show(string.Format(Babylon.Properties.Resources.txt_InvalidAssemblyError, iaex.Filename, iaex.Message),
                    Babylon.Properties.Resources.txt_Error,
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Open existing binary localization project
        /// </summary>
        /// <param name="filename"></param>
        public bool OpenBinaryLocalizationProject(string filename)
        {
            if (filename == null)
            {
                throw new ArgumentNullException("filename");
            }
            if (filename.Trim().Length == 0)
            {
                throw new ArgumentException("filename cannot be empty string");
            }

            try
            {
                // Reads the file that SaveProject writes for binary projects through the same
                // serializer class, and on success that path becomes ProjectFilename.
                _project = BinaryProject.BinaryLocalizationProjectSerializer.DeserializeProject(filename);
                _projectFilename = filename;
            }
            catch (FileAccessException faex)
            {
                XtraMessageBox.Show(string.Format(Babylon.Properties.Resources.txt_ErrorReadingFile, faex.Filename, faex.Message),
                    Babylon.Properties.Resources.txt_Error,
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
            catch (FileNotFoundException fnfex)
            {
                XtraMessageBox.Show(string.Format(Babylon.Properties.Resources.txt_FileNotFound, fnfex.Filename, fnfex.Message),
                    Babylon.Properties.Resources.txt_Error,
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
            catch (FileReadException frex)
            {
                XtraMessageBox.Show(string.Format(Babylon.Properties.Resources.txt_FileReadError, frex.Filename, frex.Message),
                    Babylon.Properties.Resources.txt_Error,
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Save project in memory.
        /// </summary>
        /// <param name="filename">Project filename for Visual Studio localization and binary localization projects.
        /// Ignored for resource file projects</param>
        public bool SaveProject(string filename)
        {
            // With nothing open this throws a plain Exception rather than returning false.
            if (_project == null)
            {
                throw new Exception("Cannot save project. No project open!");
            }
            // An unchanged project is not written at all, and filename is not even validated. For
            // example, saving an unchanged VS project under a new name returns true but leaves
            // ProjectFilename and the disk untouched.
            if (_project.Changed == false)
            {
                return true;
            }

            // The filename check here applies to Visual Studio and binary localization projects.
            // Resource file projects ignore the filename.
            if (!(_project is ResourceFileProject) && (filename == null || filename.Trim().Length == 0))
            {
                // For example, with a VS project open, SaveProject("  ") throws here before
                // anything is written. With a resource file project open, the same call saves
                // normally.
                throw new ArgumentNullException("filename cannot be null or empty string if the open project is a LocalizationProject");
            }

            try
            {
                // The runtime type selects the writer. Anything that is neither a
                // ResourceFileProject nor a VSLocalizationProject goes to the binary serializer
                // branch.
                if (_project is ResourceFileProject)
                {
                    (_project as ResourceFileProject).Save();
                }
                else if (_project is VSLocalizationProject)
                {
                    VSLocalizationProjectSerializer.SerializeProject(filename, (_project as VSLocalizationProject));
                    // ProjectFilename changes only after serialization returns, so a failed write
                    // keeps the previous name.
                    _projectFilename = filename;
                }
                else
                {
                    BinaryProject.BinaryLocalizationProjectSerializer.SerializeProject(filename,
                        (_project as BinaryProject.BinaryLocalizationProject));
                    _projectFilename = filename;
                }
            }
            catch (FileAccessException faex)
            {
                // Only FileAccessException is handled while saving, reported with the writing-file
                // message. Other exceptions from Save or the serializers reach the caller.
                XtraMessageBox.Show(string.Format(Babylon.Properties.Resources.txt_ErrorWritingFile, faex.Filename,
                                                  faex.Message),
                                    Babylon.Properties.Resources.txt_Error,
                                    System.Windows.Forms.MessageBoxButtons.OK,
                                    System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
            // Returned after a successful write; the unchanged case earlier also returns true
            // without writing.
            return true;
        }

        /// <summary>
        /// Close project in memory. Does not prompt the user about saving the project.
        /// </summary>
        public void CloseProject()
        {
            // Changed is not consulted and nothing is written, so unsaved edits are discarded
            // unless SaveProject was called first.
            _project = null;
            _projectFilename = null;
        }
    }
}
