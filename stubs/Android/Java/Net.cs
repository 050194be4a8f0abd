// Stand-in of Java.Net.URL of Mono.Android: this device has no network, so a URL's stream comes
// from the stream opener that the app's own backend registers (Opener).
using System;
using System.IO;

namespace Java.Net
{
	/// <summary>A URL whose OpenStream asks the registered opener (the device's only way to a server).</summary>
	public class URL : Java.Lang.Object
	{
		private readonly string spec;

		static URL()
		{
			Android.OS.DeviceProcess.OnStart(() => Opener = null);
		}

		public URL(string spec)
		{
			this.spec = spec;
		}

		/// <summary>Opens a URL's content; a missing resource throws Java.IO.FileNotFoundException, as HTTP 404 does.</summary>
		public static Func<string, Stream> Opener { get; set; }

		public Stream OpenStream()
		{
			if (Opener == null)
			{
				throw new IOException("no network: " + spec);
			}
			return Opener(spec);
		}

		public override string ToString()
		{
			return spec;
		}
	}
}
