using System;
using System.IO;
using System.Xml.Serialization;

namespace Babylon
{
	/// <summary>
	/// Writes a project as XML and reads it back, turning failures into Babylon's file exceptions.
	/// </summary>
	internal static class ProjectSerializer
	{
		public static void Serialize<T>(string filename, T project) where T : LocalizationProject
		{
			try
			{
				using (StreamWriter writer = new StreamWriter(filename))
				{
					new XmlSerializer(typeof(T)).Serialize(writer, project);
				}
			}
			catch (IOException exc)
			{
				throw new FileAccessException(exc.Message, filename);
			}
			catch (UnauthorizedAccessException exc)
			{
				throw new FileAccessException(exc.Message, filename);
			}
			project.Changed = false;
		}

		/// <summary>
		/// A missing file throws FileNotFoundException, one that is no such project
		/// FileReadException.
		/// </summary>
		public static T Deserialize<T>(string filename) where T : LocalizationProject
		{
			if (!File.Exists(filename))
			{
				throw new FileNotFoundException("The project file does not exist.", filename);
			}

			T project;
			try
			{
				using (StreamReader reader = new StreamReader(filename))
				{
					project = (T)new XmlSerializer(typeof(T)).Deserialize(reader);
				}
			}
			catch (InvalidOperationException exc)
			{
				throw new FileReadException(exc.InnerException != null ? exc.InnerException.Message : exc.Message, filename);
			}
			catch (IOException exc)
			{
				throw new FileAccessException(exc.Message, filename);
			}
			catch (UnauthorizedAccessException exc)
			{
				throw new FileAccessException(exc.Message, filename);
			}
			project.Items.Sort();
			project.WatchItems();
			return project;
		}
	}
}
