namespace Babylon
{
	/// <summary>
	/// Review state of a translation. AutoTranslated to Approved are 1..5 and index the quality
	/// chart as value - 1; NotApplicable (an empty text) is the same value as None, so neither
	/// reaches that index.
	/// </summary>
	public enum QualityStatus
	{
		None = 0,
		NotApplicable = 0,
		AutoTranslated = 1,
		ToReview = 2,
		Warning = 3,
		Error = 4,
		Approved = 5
	}
}
