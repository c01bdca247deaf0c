namespace Babylon
{
	/// <summary>
	/// Which status colours the translation cells' background.
	/// </summary>
	public enum StatusBackcolor
	{
		None,
		QualityStatus,
		TranslationStatus
	}
}
