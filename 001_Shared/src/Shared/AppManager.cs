using System.Collections.Generic;
using Shared.MivaLin.Model;

namespace Shared
{
	/// <summary>
	/// The app's state while it runs: settings, the signed-in app user, the active order and what
	/// the screens hand on to each other. This static state is lost when the process is recreated
	/// and is rebuilt from the splash screen.
	/// </summary>
	public class AppManager
	{
		public static string DidChooseBagsKey = "DidChooseBags";
		public static string DidShowRatingScreenKey = "DidShowRatingScreen";

		public static AppManager instance = new AppManager();

		private readonly Dictionary<string, object> additionalAttributes = new Dictionary<string, object>();

		public Settings settings {get;set;}
		public AppUser appUser {get;set;}
		public SmartOrder activeOrder {get;set;}
		public Cart Cart {get;set;}
		public User sampler {get;set;}
		public ItemSampleResponse itemSampleResponse {get;set;}
		public string LastScanned {get;set;}
		public string BoxId {get;set;}

		private AppManager()
		{
			settings = new Settings();
			CleanAdditionalAttributes();
		}

		public void AddObjectToAdditionalAttributes(string key, object value)
		{
			lock (additionalAttributes)
			{
				additionalAttributes[key] = value;
			}
		}

		/// <summary>
		/// Returns null for a key that holds nothing.
		/// </summary>
		public object GetObjectFromAdditionalAttributes(string key)
		{
			lock (additionalAttributes)
			{
				object value;
				return additionalAttributes.TryGetValue(key, out value) ? value : null;
			}
		}

		/// <summary>
		/// Starts the attributes anew: the screens read both flags as booleans, so they start false.
		/// </summary>
		public void CleanAdditionalAttributes()
		{
			lock (additionalAttributes)
			{
				additionalAttributes.Clear();
				additionalAttributes[DidChooseBagsKey] = false;
				additionalAttributes[DidShowRatingScreenKey] = false;
			}
		}
	}
}
