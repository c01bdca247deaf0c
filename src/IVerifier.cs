namespace Babylon
{
	/// <summary>
	/// Checks translations and marks what is wrong in their LocaleItem.
	/// </summary>
	public interface IVerifier
	{
		void Verify();
	}
}
