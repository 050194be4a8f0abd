/*
 * IEulaLocalization implementation whose HandleEulaLanguage does nothing with the view it
 * receives.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace com.mivalin.android.core
{
	public class EulaLocalization : IEulaLocalization
	{
		public void HandleEulaLanguage(View view)
		{
		}
    }
}
