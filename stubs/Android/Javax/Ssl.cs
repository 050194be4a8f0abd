// Stand-in of Javax.Net.Ssl and Java.Security of Mono.Android: the HTTPS defaults of the process.
// No connection is made on this device, so trust checks accept and nothing is encrypted here.
using Android.Runtime;

namespace Javax.Net.Ssl
{
	public interface ITrustManager : IJavaObject
	{
	}

	public interface IX509TrustManager : ITrustManager
	{
		void CheckClientTrusted(Java.Security.Cert.X509Certificate[] chain, string authType);
		void CheckServerTrusted(Java.Security.Cert.X509Certificate[] chain, string authType);
		Java.Security.Cert.X509Certificate[] GetAcceptedIssuers();
	}

	public interface ISSLSession : IJavaObject
	{
	}

	public interface IHostnameVerifier : IJavaObject
	{
		bool Verify(string hostname, ISSLSession session);
	}

	public class SSLSocketFactory : Java.Lang.Object
	{
	}

	/// <summary>An SSL context.</summary>
	public class SSLContext : Java.Lang.Object
	{
		/// <summary>
		/// Any protocol name is accepted; Android throws for an unknown one.
		/// </summary>
		public static SSLContext GetInstance(string protocol)
		{
			return new SSLContext();
		}

		public void Init(object keyManagers, ITrustManager[] trustManagers, Java.Security.SecureRandom random)
		{
		}

		public SSLSocketFactory SocketFactory { get; } = new SSLSocketFactory();
	}

	/// <summary>The system's trust manager: it accepts every chain.</summary>
	internal class SystemTrustManager : Java.Lang.Object, IX509TrustManager
	{
		public void CheckClientTrusted(Java.Security.Cert.X509Certificate[] chain, string authType)
		{
		}

		/// <summary>
		/// Returns without any check, where Android throws CertificateException for a chain it does
		/// not trust.
		/// </summary>
		public void CheckServerTrusted(Java.Security.Cert.X509Certificate[] chain, string authType)
		{
		}

		public Java.Security.Cert.X509Certificate[] GetAcceptedIssuers()
		{
			return new Java.Security.Cert.X509Certificate[0];
		}
	}

	internal class SystemHostnameVerifier : Java.Lang.Object, IHostnameVerifier
	{
		/// <summary>
		/// Every host passes here; Android's default verifier matches the host against the peer's
		/// certificate.
		/// </summary>
		public bool Verify(string hostname, ISSLSession session)
		{
			return true;
		}
	}

	public class TrustManagerFactory : Java.Lang.Object
	{
		public static string DefaultAlgorithm
		{
			get { return "PKIX"; }
		}

		public static TrustManagerFactory GetInstance(string algorithm)
		{
			return new TrustManagerFactory();
		}

		public void Init(Java.Security.KeyStore keyStore)
		{
		}

		public ITrustManager[] GetTrustManagers()
		{
			return new ITrustManager[] { new SystemTrustManager() };
		}
	}

	/// <summary>The process-wide HTTPS defaults.</summary>
	public static class HttpsURLConnection
	{
		public static SSLSocketFactory DefaultSSLSocketFactory { get; set; } = new SSLSocketFactory();
		public static IHostnameVerifier DefaultHostnameVerifier { get; set; } = new SystemHostnameVerifier();
	}
}

namespace Java.Security
{
	public class KeyStore : Java.Lang.Object
	{
	}

	public class SecureRandom : Java.Lang.Object
	{
	}
}

namespace Java.Security.Cert
{
	public class X509Certificate : Java.Lang.Object
	{
	}
}
