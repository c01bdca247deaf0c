namespace Babylon
{
	/// <summary>
	/// Translation state of a text. The first five values index the project info chart's slots, so
	/// their order is fixed; NotApplicable only marks a locale that has no item for a row.
	/// </summary>
	public enum TranslationStatus
	{
		ToBeTranslated = 0,
		PartiallyTranslated = 1,
		Translated = 2,
		Changed = 3,
		DoNotTranslate = 4,
		NotApplicable = 5
	}
}
