using Android.Content;
using Java.Util;
using Shared;

namespace com.mivalin.android.core
{
    /// <summary>
    /// Reads the app's string resources by name and keeps the chosen language in the preferences.
    /// The local language is German; the international one is English.
    /// </summary>
    public class LanguageUtil : ILanguageUtil
    {
        protected const string LocalLanguage = "de";
        protected const string InternationalLanguage = "en";

        protected Context context;

        public LanguageUtil(Context context)
        {
            this.context = context;
        }

        /// <summary>
        /// A key with no string resource comes back as itself.
        /// </summary>
        public string LocalizedString(string key)
        {
            int id = context.Resources.GetIdentifier(key, "string", context.PackageName);
            return id == 0 ? key : context.Resources.GetString(id);
        }

        /// <summary>
        /// Stores the language and applies it to the resources.
        /// </summary>
        public void SetLanguage(string language)
        {
            var editor = context.GetSharedPreferences("Language", FileCreationMode.Private).Edit();
            editor.PutString("language", language);
            editor.Commit();

            var locale = new Locale(language);
            Locale.Default = locale;
            var config = context.Resources.Configuration;
            config.Locale = locale;
            context.Resources.UpdateConfiguration(config, context.Resources.DisplayMetrics);
        }

        public string GetLanguage()
        {
            return context.GetSharedPreferences("Language", FileCreationMode.Private).GetString("language", LocalLanguage);
        }

        public void SetLocalLanguage()
        {
            SetLanguage(LocalLanguage);
        }

        public void SetInternationalLanguage()
        {
            SetLanguage(InternationalLanguage);
        }

        public bool HasManyLanguages()
        {
            return true;
        }
    }
}
