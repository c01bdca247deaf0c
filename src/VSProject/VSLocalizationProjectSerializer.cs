namespace Babylon.VSProject
{
	/// <summary>
	/// Reads and writes the .vslp file of a VSLocalizationProject as XML.
	/// </summary>
	public class VSLocalizationProjectSerializer
	{
		public static void SerializeProject(string filename, VSLocalizationProject project)
		{
			ProjectSerializer.Serialize(filename, project);
		}

		public static VSLocalizationProject DeserializeProject(string filename)
		{
			return ProjectSerializer.Deserialize<VSLocalizationProject>(filename);
		}
	}
}
