// Stand-in of Glide (image loading from URLs): with no network here, a load puts its placeholder
// into the view and keeps the URL as the view's content description for the screen print.
using Android.Content;
using Android.Widget;

namespace Com.Bumptech.Glide
{
	/// <summary>Starts image loads.</summary>
	public static class Glide
	{
		public static RequestManager With(Context context)
		{
			return new RequestManager();
		}
	}

	/// <summary>Makes a request for a URL.</summary>
	public class RequestManager : Java.Lang.Object
	{
		public RequestBuilder Load(string url)
		{
			return new RequestBuilder(url);
		}
	}

	/// <summary>A load of one URL into a view.</summary>
	public class RequestBuilder : Java.Lang.Object
	{
		private readonly string url;
		private int placeholder;

		internal RequestBuilder(string url)
		{
			this.url = url;
		}

		public RequestBuilder Placeholder(int resourceId)
		{
			placeholder = resourceId;
			return this;
		}

		public RequestBuilder Error(int resourceId)
		{
			return this;
		}

		/// <summary>Shows the placeholder (blank art) and records the URL on the view.</summary>
		public void Into(ImageView view)
		{
			view.SetImageResource(placeholder);
			view.ContentDescription = url;
		}
	}
}
