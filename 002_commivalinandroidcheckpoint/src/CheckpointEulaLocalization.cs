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
			// The WebView, the title and the close button are looked up by the ids of the
			// read-only EULA layout (eula_read_only) that the caller hands in.
			WebView myWebView = view.FindViewById<WebView> (Resource.Id.eulaReadOnlyWebView);
			// The agreement is always German here, whatever the device locale.
			myWebView.LoadUrl ("file:///android_asset/eula_de.html");

			TextView title = view.FindViewById<TextView> (Resource.Id.eulaTitle);
			title.Text = "EULA";

			Button closeButton = view.FindViewById<Button> (Resource.Id.eulaCloseBtn);
			// Close button label is hard-coded German rather than taken from string resources.
			closeButton.Text = "Schließen";

			// Setze Größe der Überschrift
			title.SetTextSize(ComplexUnitType.Dip, 30);
		}
	}
}
