using Android.App;
using Android.OS;

namespace com.mivalin.android.core
{
    /// <summary>
    /// What depends on the device's Android version: the dialogs' creation and the version test.
    /// </summary>
    public static class VersionCheck
    {
        public static AlertDialog CreateDialog(Activity activity)
        {
            return new AlertDialog.Builder(activity).Create();
        }

        public static bool IsVersionSdkAbove(BuildVersionCodes version)
        {
            return Build.VERSION.SdkInt > version;
        }
    }
}
