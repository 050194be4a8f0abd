namespace Shared
{
	/// <summary>
	/// What differs between the apps: their fonts and the screen that follows the sign-in.
	/// </summary>
	public interface ILocalizationUtil
	{
		string GetBoldFontName();
		string GetRegularFontName();
		void SignInCompleted();
	}
}
