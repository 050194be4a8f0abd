/*
 * Static front for localisation. Each method resolves the platform ILanguageUtil from the Mvx
 * container on its first use, caches it, and forwards the call to it. So an implementation must be
 * registered with the container before any of these methods runs.
 */
using Cirrious.CrossCore;

namespace Shared
{
	public class LanguageUtils
	{
		/// <summary>
		/// Shared by every method. Once it is set it is never cleared, so a different
		/// implementation registered later is not picked up here.
		/// </summary>
		private static ILanguageUtil nativeLanguageUtil;
		public static string LocalizedString(string key)
		{
            if (nativeLanguageUtil == null)
            {
                nativeLanguageUtil = Mvx.Resolve<ILanguageUtil>();
            }
            // How a key is looked up, and what comes back for an unknown key, is left to the
            // platform implementation.
            return nativeLanguageUtil.LocalizedString(key);
		}

		public static  void SetLanguage(string language){
            if (nativeLanguageUtil == null)
            {
                nativeLanguageUtil = Mvx.Resolve<ILanguageUtil>();
            }
            nativeLanguageUtil.SetLanguage (language);
        }

        public static string GetLanguage()
        {
            if (nativeLanguageUtil == null)
            {
                nativeLanguageUtil = Mvx.Resolve<ILanguageUtil>();
            }
            return nativeLanguageUtil.GetLanguage();
        }
        
		public static void SetLocalLanguage(){
            if (nativeLanguageUtil == null)
            {
                nativeLanguageUtil = Mvx.Resolve<ILanguageUtil>();
            }
            nativeLanguageUtil.SetLocalLanguage();
        }

		public static void SetInternationalLanguage(){
            if (nativeLanguageUtil == null)
            {
                nativeLanguageUtil = Mvx.Resolve<ILanguageUtil>();
            }
            nativeLanguageUtil.SetInternationalLanguage();
        }

        public static bool HasManyLanguages()
        {
            if (nativeLanguageUtil == null)
            {
                nativeLanguageUtil = Mvx.Resolve<ILanguageUtil>();
            }
            return nativeLanguageUtil.HasManyLanguages();
        }
    }
}
