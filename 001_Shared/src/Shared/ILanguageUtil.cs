namespace Shared
{
	/// <summary>
	/// The platform's language service: localized strings and the language the app shows.
	/// </summary>
	public interface ILanguageUtil
	{
		string LocalizedString(string key);
		void SetLanguage(string language);
		string GetLanguage();
		void SetLocalLanguage();
		void SetInternationalLanguage();
		bool HasManyLanguages();
	}
}
