using Android.Views;

namespace com.mivalin.android.core
{
    /// <summary>
    /// Sets the read-only EULA's page and texts in the app's own language.
    /// </summary>
    public interface IEulaLocalization
    {
        void HandleEulaLanguage(View view);
    }
}
