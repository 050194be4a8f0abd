using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Android.OS;
using Android.Util;

using com.mivalin.android.core;

namespace com.mivalin.android.checkpoint
{
	/// <summary>
	/// The CheckpointEulaLocalization is a IEulaLocalization and generates the Eula in DE.
	/// </summary>
	public class CheckpointEulaLocalization : IEulaLocalization
	{
		/// <summary>
		/// Sets the default Eula and DE, because our Applications native language is german.
		/// Sets the Title of the Eula, the button and the location of the html-file.
		/// 
		/// </summary>
		/// <param name="view">View.</param>
		// Hier wird die Eula in Deutsch gesetzt
		public void HandleEulaLanguage (View view)
		{
			// The WebView id is textView1 and the title id is TextView1; they differ only by case,
			// so a rename that unifies them would make both lookups return the same view.
			WebView myWebView = view.FindViewById<WebView> (Resource.Id.textView1);
			// The agreement is always German here, whatever the device locale.
			myWebView.LoadUrl ("file:///android_asset/eula_de.html");

			TextView title = view.FindViewById<TextView> (Resource.Id.TextView1);
			title.Text = "EULA";

			Button closeButton = view.FindViewById<Button> (Resource.Id.button1);
			// Close button label is hard-coded German rather than taken from string resources.
			closeButton.Text = "Schließen";

			// Setze Größe der Überschrift
			title.SetTextSize(ComplexUnitType.Dip, 30);
		}
	}
}
