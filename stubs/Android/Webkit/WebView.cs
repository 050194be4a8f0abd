// Stand-in of Android.Webkit: a WebView that records the page it loads and calls its client's
// callbacks on the UI thread; pages are not rendered.
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Webkit
{
	/// <summary>Settings of a web view (kept, not used).</summary>
	public class WebSettings : Java.Lang.Object
	{
		/// <summary>Render priority.</summary>
		public enum RenderPriority
		{
			High = 1
		}

		public bool JavaScriptEnabled { get; set; }
		public bool LoadWithOverviewMode { get; set; }
		public bool UseWideViewPort { get; set; }
		public bool BuiltInZoomControls { get; set; }

		public void SetRenderPriority(RenderPriority priority) { }
	}

	/// <summary>Told by a web view about its page loads.</summary>
	public class WebViewClient : Java.Lang.Object
	{
		public virtual bool ShouldOverrideUrlLoading(WebView view, string url)
		{
			return false;
		}

		public virtual void OnPageStarted(WebView view, string url, Android.Graphics.Bitmap favicon)
		{
		}

		public virtual void OnPageFinished(WebView view, string url)
		{
		}

		public virtual bool ShouldOverrideKeyEvent(WebView view, KeyEvent e)
		{
			return false;
		}
	}

	/// <summary>A web page view: it records the URL it loads and calls its client.</summary>
	public class WebView : ViewGroup
	{
		private WebViewClient client;

		public WebView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			Settings = new WebSettings();
		}

		public WebSettings Settings { get; private set; }

		/// <summary>The URL of the page loaded last (a data load gives its base URL or "data:").</summary>
		public string Url { get; private set; }

		public bool VerticalScrollBarEnabled { get; set; }

		public bool HorizontalScrollBarEnabled { get; set; }

		public void SetScrollContainer(bool isScrollContainer)
		{
		}

		public void SetWebViewClient(WebViewClient client)
		{
			this.client = client;
		}

		public virtual void LoadUrl(string url)
		{
			Url = url;
			Loaded(url);
		}

		private void Loaded(string url)
		{
			var c = client;
			if (c == null)
			{
				return;
			}
			new Android.OS.Handler(Android.OS.Looper.MainLooper).Post(() =>
			{
				c.OnPageStarted(this, url, null);
				c.OnPageFinished(this, url);
			});
		}
	}
}
