namespace Babylon.BinaryProject
{
	/// <summary>
	/// Reads and writes the .vblp file of a BinaryLocalizationProject as XML.
	/// </summary>
	public class BinaryLocalizationProjectSerializer
	{
		public static void SerializeProject(string filename, BinaryLocalizationProject project)
		{
			ProjectSerializer.Serialize(filename, project);
		}

		public static BinaryLocalizationProject DeserializeProject(string filename)
		{
			return ProjectSerializer.Deserialize<BinaryLocalizationProject>(filename);
		}
	}
}
